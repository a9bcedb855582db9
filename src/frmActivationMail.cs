/*
 * Builds a fixed dialog in code that shows the serial held in sSN in a read-only text box with one
 * OK button. The box is filled only when the form loads.
 */
using System;
using System.Windows.Forms;

namespace QUAVENOR
{
    /// <summary>
    /// Shown after a successful install: the serial, ready to be copied into the activation mail.
    /// </summary>
    public class frmActivationMail : Form
    {
        /// <summary>
        /// The caller sets this before showing the dialog. Later changes never reach the text box,
        /// because it is filled once on Load.
        /// </summary>
        public string sSN = "";
        private Label LInfo;
        private TextBox TBSN;
        private Button ButOK;

        public frmActivationMail()
        {
            LInfo = new Label();
            TBSN = new TextBox();
            ButOK = new Button();
            LInfo.Location = new System.Drawing.Point(12, 12);
            LInfo.Size = new System.Drawing.Size(360, 20);
            LInfo.Text = "Bitte senden Sie diese Seriennummer mit der Aktivierungsmail:";
            TBSN.Location = new System.Drawing.Point(12, 40);
            TBSN.Name = "TBSN";
            // Read-only still lets the user select the serial and copy it.
            TBSN.ReadOnly = true;
            TBSN.Size = new System.Drawing.Size(360, 20);
            ButOK.DialogResult = DialogResult.OK;
            ButOK.Location = new System.Drawing.Point(297, 72);
            ButOK.Name = "ButOK";
            ButOK.Text = "OK";
            AcceptButton = ButOK;
            ClientSize = new System.Drawing.Size(384, 107);
            Controls.Add(LInfo);
            Controls.Add(TBSN);
            Controls.Add(ButOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Aktivierung";
            Load += new EventHandler(frmActivationMail_Load);
        }

        /// <summary>
        /// Runs at first display, so the box shows whatever sSN held at that moment.
        /// </summary>
        private void frmActivationMail_Load(object sender, EventArgs e)
        {
            TBSN.Text = sSN;
        }
    }
}
