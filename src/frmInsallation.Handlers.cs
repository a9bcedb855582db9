/*
 * Event handlers and registry helpers for the installation form, sharing form fields such as
 * sLicMonitor, bMonitor, bSilence, bTh_RunInstall and dtMeldung. CheckGARTENIA fills sLicMonitor
 * from HKLM only when the stored path names an existing file. ButLicMan_Click alternates between
 * pasting a serial number from the clipboard and launching that monitor through WaitShell.
 * ButFree_Click calls ReadReg first and then launches whatever sLicMonitor names, if that file
 * exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Microsoft.Win32;
namespace QUAVENOR
{
    public partial class frmInsallation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the same folder to ContainerPath and WatchPath under
        /// HKLM\SOFTWARE\GARTENIA\Tachograph. Returns true only if all three keys open; missing keys
        /// are not created, and an empty sSaveContainer gives false.
        /// </summary>
        private Boolean SetRegAfterSetup()
        {
            Boolean bRet = false;
            RegistryKey rkHKLM = null;
            RegistryKey rkGartenia = null;
            RegistryKey rkTacho = null;
            if (!sSaveContainer.Equals(""))
            {
                // Software,, dann GARTENIA Ordner, dann Tachograph
                rkHKLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                if (rkHKLM!=null)
                {
                rkGartenia= rkHKLM.OpenSubKey("GARTENIA", true);
                    if (rkGartenia != null)
                        {
                        rkTacho = rkGartenia.OpenSubKey("Tachograph", true);
                        if (rkTacho != null)
                        {
                            SetDefReg(rkTacho, "ContainerPath", sSaveContainer);
                            SetDefReg(rkTacho, "WatchPath", sSaveContainer);
                            rkTacho.Close();
                            bRet = true;
                        }
                        // Reached whether or not Tachograph opened, so each key that opened is
                        // closed, innermost first.
                        rkGartenia.Close();
                    }
                    rkHKLM.Close();
                }
            }
            return bRet;
        }

	    private void beendenToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	    {
		    // The menu entry reuses the exit button's handler and passes a fresh, empty EventArgs.
		    ButExit_Click(sender, new System.EventArgs());
	    }

        private void ButClearText_Click(System.Object sender, System.EventArgs e)
        {
            TBAusgabe.Text = "";
        }

	    private int CheckGARTENIA(ref string sLicMonitor)
	    {
        // Returns 1 for an existing licence-monitor file, 0 when the key, the value or the file is
        // missing, and -1 on any exception; sLicMonitor is reset first so the caller never sees an
        // earlier value.
        int nRet = 0;
        sLicMonitor = "";
        String sTemp = "";
        RegistryKey rkDKLicence = null;
        try
        {
            // Software, dann GARTENIA Ordner, dann DKLicence
            rkDKLicence = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\GARTENIA\\DKLicence", true);
            if (rkDKLicence != null)
            {
                // The default "" makes a missing value an empty string rather than null, so the
                // Length check below is enough.
                sTemp = rkDKLicence.GetValue("DKLicenceMonitor", "").ToString();
                if (sTemp.Length > 0 && File.Exists(sTemp)) //Prüfung, ob Licence monitor vorhanden und gültiger Registryeintrag.
                {
                    sLicMonitor = sTemp; // Licence monitor Mit pfad überschreiben damit nichtmehr hrdcodiert im Reg eingetragen werden muss.
                    nRet = 1;
                }
            }
        }
        catch (Exception)
        {
            sLicMonitor="";
            nRet = -1;
        }
        return nRet;
	    }

	    private void ButLicMan_Click(System.Object sender, System.EventArgs e)
	    {
		    // The exit button gets ColPass on every click, in either state.
		    ButExit.BackColor = ColPass;
		    // bMonitor flips on each click: the true state launches the monitor, the false state
		    // tries a paste, and the button text changes to match.
		    if (bMonitor)
		    {
			    bMonitor = false;
			    if (sLicMonitor.Length > 0 && System.IO.File.Exists(sLicMonitor))
			    {
				    oInfo = new frmInfo();
				    oInfo.StartPosition = FormStartPosition.CenterParent;
				    oInfo.ShowDialog();
				    // ShowDialog is modal, so the monitor starts only after the info dialog is
				    // closed.
				    WaitShell(sLicMonitor, "");
			    }
			    ButLicMan.Text = "Seriennummer einfügen";
		    }
		    else
		    {
			    bMonitor = true;
			    String sClip = Clipboard.GetText();
			    // Only length and dash count are checked, not the characters:
			    // "ABCD-EFGH-IJKL-MNOP" has 19 characters and splits into 4 parts, so it is pasted
			    // into TBSN1. Text that fails either check leaves TBSN1 unchanged.
			    if (sClip.Length == 19)
			    {
				    //Prüfen ob Clipboard einer gültigen Seriennummer entspricht.
				    String[] sSpl = sClip.Split('-');
				    if (sSpl.Length == 4)
				    {
					    TBSN1.Text = sClip;
				    }
			    }
			    TBLicFile.Focus();
			    ButLicMan.Text = "Seriennummer";
		    }
	    }

	    private void CBText_CheckedChanged(System.Object sender, System.EventArgs e)
	    {
		    // The text output (with its clear button) and the picture are shown one at a time.
		    if (CBText.Checked)
		    {
			    ButClearText.Visible = true;
			    TBAusgabe.Visible = true;
			    PicBild.Visible = false;
		    }
		    else
		    {
			    ButClearText.Visible = false;
			    TBAusgabe.Visible = false;
			    PicBild.Visible = true;
		    }
	    }

	    private void timBild_Tick(System.Object sender, System.EventArgs e)
	    {
		    // The timer stays off while the picture changes. The counter cycles 0, 1, 2, and the
		    // finished picture wins once the progress bar reaches its maximum.
		    timBild.Enabled = false;
		    timBildCounter++;
		    timBildCounter %= 3;
		    switch (timBildCounter)
		    {
			    case 0:
				    PicBild.Image = PBBild0.Image;
				    break;
			    case 1:
				    PicBild.Image = PBBild1.Image;
				    break;
			    case 2:
				    PicBild.Image = PBBild2.Image;
				    break;
		    }
		    if (PBarWork.Value == PBarWork.Maximum)
		    {
			    PicBild.Image = PBBildFinished.Image;
		    }
		    timBild.Enabled = true;
	    }

	    private void frmInsallation_Load(System.Object sender, System.EventArgs e)
	    {
		    // On a repeated load the existing table is emptied rather than replaced, so either way
		    // it ends with the single column "Meld" and no rows.
		    if (dtMeldung != null)
		    {
			    dtMeldung.Rows.Clear();
			    dtMeldung.Columns.Clear();
		    }
		    else
		    {
			    dtMeldung = new DataTable();
		    }
		    dtMeldung.Columns.Add("Meld");
	    }

	    private void ButFree_Click(System.Object sender, System.EventArgs e)
	    {
		    ReadReg();
		    // File.Exists gives false for an empty or null path, so nothing is launched then.
		    if (File.Exists(sLicMonitor))
		    {
			    WaitShell(sLicMonitor, "");
		    }
	    }

	    private void frmInsallation_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
	    {
		    // The flag is cleared for every close reason, and the close is never cancelled.
		    bTh_RunInstall = false;
	    }

	    private void CBSilence_CheckedChanged(System.Object sender, System.EventArgs e)
	    {
		    // bSilence always mirrors the checkbox state.
		    if (CBSilence.Checked)
		    {
			    bSilence = true;
		    }
		    else
		    {
			    bSilence = false;
		    }
	    }

	    private void ButTest_Click(System.Object sender, System.EventArgs e)
	    {
	    }
    }
}
