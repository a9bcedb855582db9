/*
 * Builds a small fixed dialog in code with one message and an OK button, which ends a modal
 * showing with DialogResult.OK. The dialog keeps no state.
 */
using System.Windows.Forms;

namespace QUAVENOR
{
    /// <summary>
    /// Shown just before the licence monitor starts.
    /// </summary>
    public class frmInfo : Form
    {
        private Label LInfo;
        private Button ButOK;

        public frmInfo()
        {
            LInfo = new Label();
            ButOK = new Button();
            LInfo.Location = new System.Drawing.Point(12, 12);
            LInfo.Size = new System.Drawing.Size(300, 40);
            LInfo.Text = "Der Lizenzmonitor wird jetzt gestartet.";
            ButOK.DialogResult = DialogResult.OK;
            ButOK.Location = new System.Drawing.Point(237, 60);
            ButOK.Name = "ButOK";
            ButOK.Text = "OK";
            // Enter presses OK, so the dialog can be dismissed from the keyboard.
            AcceptButton = ButOK;
            ClientSize = new System.Drawing.Size(324, 95);
            Controls.Add(LInfo);
            Controls.Add(ButOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Text = "Info";
        }
    }
}
