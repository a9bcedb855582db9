/*
 * Drives an installer dialog for a licensed product: the constructor builds helper objects, reads
 * licence-monitor and licence-file paths from the registry, loads the monitor DLL when present,
 * checks for administrator rights and deletes a leftover extraction folder. The serial number is
 * typed into four four-character boxes whose KeyPress and TextChanged handlers filter and
 * uppercase input, spread a pasted serial across the boxes, advance focus and highlight the Start
 * button. The setup archive is fetched with an asynchronous WebClient call while the caller blocks
 * in a loop that pumps messages, so bRun and iRunDL are shared between that loop, the completion
 * handler and the Exit button. A separate routine checks a serial through the licence monitor and
 * reads a module list from its licence XML.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.Net;
using System.Data;
using System.Drawing;

using System.Xml;

namespace QUAVENOR
{
    public partial class frmInsallation : System.Windows.Forms.Form
    {
		#region Member

        /// <summary>
        /// All colour fields start as system colours and are reassigned in the constructor;
        /// ColActSerialnumber is the colour ChangedText paints the Start button with once all four
        /// serial boxes are full.
        /// </summary>
        private System.Drawing.Color ColAct = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColPass = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColRed = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColGreen = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColWhite = System.Drawing.SystemColors.ControlText;
        private System.Drawing.Color ColActSerialnumber = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColActStartSetup = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColActActivation = System.Drawing.SystemColors.Control;
        private System.Drawing.Color ColActFinish = System.Drawing.SystemColors.Control;


        /// <summary>
        /// True only while the download wait loop runs; ButExit_Click reads it to choose between
        /// cancelling the download and closing the form, and the download's exit path resets it to
        /// false.
        /// </summary>
        private bool bRun;
        /// <summary>
        /// Download state written by the download wait loop, DLCompleted and ButExit_Click, and
        /// read by the loop to decide when to stop waiting.
        /// </summary>
        private int iRunDL;
        public bool bFileCopy;
        /// <summary>
        /// Result of the administrator check made once in the constructor.
        /// </summary>
        private bool bAdmin;
        public bool bTh_RunInstall;
        public bool bMake;
        public bool bHaveReg;
        private CZip2tool oCZip2tool;
        public frmActivationMail oActivationMail;
        public frmInfo oInfo;
        public frmResult oResult;
        public int timBildCounter;
        public frmMakeFree oDLGFree;
        public MainIFMonitor oMonitor;
        public IFSNCheck oSNCheck;
        public CMakeDLL oMakeDLL;
        public string sIntallPath = "";
        public string sSetupPath = "";
        public string sSetupZIPFile = "";
        /// <summary>
        /// Extraction target folder; the constructor, ClearQuavenorCD and the finalizer strip its
        /// file attributes and delete it recursively whenever it exists.
        /// </summary>
        public string sZielPath = "C:\\GARTENIA\\QUAVENOR_CD";
        public string sSaveContainer = "";
        public bool bMonitor = true;
        /// <summary>
        /// wo liegt die DLL für den Lic. Monitor
        /// </summary>
        public string sLicMonitor = "";

        /// <summary>
        /// Folder of sLicMonitor, set by ReadReg together with it and left empty when the registry
        /// value is missing or names no existing file.
        /// </summary>
        public string sLicMonitorPath = "";
        /// <summary>
        /// Path from the registry's LicenceFile value, kept only when that file exists.
        /// </summary>
        public string sLicenceFile = "";
        public string sWohin = "";
        public string sWas = "";
        private bool bSilence;
        /// <summary>
        /// Message table; the constructor gives it a single column named Meld.
        /// </summary>
        System.Data.DataTable dtMeldung =new DataTable();
        private System.Threading.Thread Th_Install;
        #endregion Member


        #region Designer

        private System.ComponentModel.IContainer components;
        private TextBox TBSN4;
        private Label lTr13;
        private TextBox TBSN1;
        private TextBox TBSN3;
        private Label lTr11;
        private Label lTr12;
        private TextBox TBSN2;
        private Label LSN;
        private Button ButStart;
        private ProgressBar PBarWork;
        private TextBox TBAusgabe;
        private Button ButExit;
        private System.Windows.Forms.Timer TimWork;
        private Button ButTest;
        private Panel panel1;
        private RadioButton RBNetz;
        private Label LQuelle;
        private OpenFileDialog OFile;
        private CheckBox CBSilence;
        private CheckBox CBLic;
        private TextBox TBLicFile;
        private Button ButSearchLic;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private Button ButClearText;
        private Button ButLicMan;
        private PictureBox PicBild;
        private CheckBox CBText;
        private RadioButton rbZIP;
        private PictureBox PBBild1;
        private PictureBox PBBild2;
        private PictureBox PBBild0;
        private System.Windows.Forms.Timer timBild;
        private PictureBox PBBildFinished;
        private Button ButFree;
        #endregion Designer

        /// <summary>
        /// Builds the form and prepares its environment in a fixed order: the CMakeDLL helper, the
        /// registry paths, the serial checker and licence monitor, the child dialogs, the admin
        /// check, the button colours and finally removal of a leftover extraction folder. Failures
        /// are reported in TBAusgabe or the output text instead of being thrown.
        /// </summary>
        public frmInsallation()
        {
            //
            // Kostruktoren
            //
            InitializeComponent();
            int iRet = 0;
            oMakeDLL = new CMakeDLL();
            if (oMakeDLL != null)
            {
                oMakeDLL.MakeUmgebungDLL();
            }
            else
            {
                ButFree.Visible = false;
            }
            Thread.Sleep(500);
            iRet = 0;

            // Fills sLicMonitor, sLicMonitorPath and sLicenceFile; its return value is overwritten
            // below, so only those fields carry the result forward.
            iRet = ReadReg();

            oSNCheck = new IFSNCheck();
            // Looked up in Environment.CurrentDirectory, which depends on how the process was
            // started and need not be the executable's folder.
            string sLicMonDLL = System.IO.Path.Combine(Environment.CurrentDirectory.ToString(), "MFC_IF_LicMonitor.dll");

            if (File.Exists(sLicMonDLL) == true)
            {
                oMonitor = new MainIFMonitor();
                if (oMonitor != null)
                {
                    // A result of 1 or more counts as success in the check below.
                    iRet = oMonitor.InitDLLEnviroment();
                }
            }
            else
            {
                iRet = 0;
            }
            // iRet would still hold the ReadReg result when the DLL is missing, but the else branch
            // above resets it to 0, so a missing DLL always reports an error.
            if (iRet < 1)
            {
                TBAusgabe.Text = "Error  Init DLL";
            }
            else
            {
                TBAusgabe.Text = "Init DLL IO";
            }
            // ButFree is offered only when both the registry-named monitor file and the local
            // monitor DLL exist; this overrides the visibility set earlier.
            if ((System.IO.File.Exists(sLicMonitor) == true) && (File.Exists(sLicMonDLL) == true))
            {
                ButFree.Visible = true;
            }
            else
            {
                ButFree.Visible = false;
            }
            oActivationMail = new frmActivationMail();

            oResult = new frmResult();
            oDLGFree = new frmMakeFree(this);
            dtMeldung.Columns.Add("Meld");
            // A user without administrator rights only gets a message; construction continues and
            // bAdmin records the outcome.
            bool bLocAdmin = CheckUser();
            if (bLocAdmin == false)
            {
                MakeOutputText("Admin Rechte NOT io");

            }
            bAdmin = bLocAdmin;
            TBLicFile.Text = "";

            ColAct = ButStart.BackColor;
            ColPass = SystemColors.Control;

            ColRed = System.Drawing.Color.Red;
            ColGreen = System.Drawing.Color.Green;
            ColWhite = System.Drawing.Color.White;

            // Replaces the colour read from ButStart a few lines earlier with a fixed opaque blue
            // (RGB 17, 96, 162), which three of the step colours below use as well.
            ColAct = System.Drawing.Color.FromArgb(255, 17, 96, 162);   //https://htmlcolorcodes.com/
            ColPass = SystemColors.Control;

            ColActSerialnumber = System.Drawing.Color.FromArgb(255, 17, 96, 162);
            ColActStartSetup = System.Drawing.Color.FromArgb(255, 17, 96, 162);
            // Only the activation step keeps the plain system colour.
            ColActActivation = SystemColors.Control;
            ColActFinish = System.Drawing.Color.FromArgb(255, 17, 96, 162);

            oCZip2tool = new CZip2tool();
            try
            {
                // Attrib clears the read-only, archive, system and hidden attributes on every file
                // and, through /S /D, on subfolders too, because Directory.Delete fails on
                // read-only entries. WaitShell keeps the window responsive while attrib runs. Any
                // failure is swallowed, so a locked folder simply stays.
                if (System.IO.Directory.Exists(sZielPath) == true)
                {
                    string sPath;
                    string sAttr;
                    sPath = "attrib";
                    sAttr = "-R -A -S -H \"" + sZielPath + "\\*.*\" /S /D";
                    WaitShell(sPath, sAttr);
                    Directory.Delete(sZielPath, true);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Repeats the folder cleanup when the garbage collector finalizes the form, at a time that
        /// is not deterministic; exceptions are swallowed because an exception escaping a finalizer
        /// terminates the process.
        /// </summary>
        ~frmInsallation()
        {
            try
            {
                if (System.IO.Directory.Exists(sZielPath) == true)
                {
                    string sPath;
                    string sAttr;
                    sPath = "attrib";
                    sAttr = "-R -A -S -H \"" + sZielPath + "\\*.*\" /S /D";
                    // Not WaitShell: no message pumping or message box on the finalizer thread.
                    using (System.Diagnostics.Process oProcess = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(sPath, sAttr) { UseShellExecute = false, CreateNoWindow = true }))
                        oProcess.WaitForExit();
                    Directory.Delete(sZielPath, true);
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// Reads two values from the DKLicence key under HKEY_LOCAL_MACHINE. iRet becomes 1 when a
        /// named file exists and -1 when a lookup throws, otherwise it stays 0; the second lookup
        /// can turn a 1 into -1. The key is opened writable, which throws without write permission
        /// and so yields -1. A missing key, an empty monitor value or an exception in the first
        /// lookup jumps to the end and skips the LicenceFile lookup.
        /// </summary>
        public int ReadReg()
        {
            RegistryKey regist = null;
            string sVar = "";
            int iRet = 0;

            sLicMonitorPath = "";
            sLicMonitor = "";
            try
            {
                regist = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GARTENIA\\DKLicence", true);
                if (regist == null)
                    goto Ende;
                sVar = regist.GetValue("DKLicenceMonitor", "").ToString();
                if (sVar.Length < 1)
                {
                    goto Ende;
                }


                // Only an existing file is accepted; a value naming a missing file leaves
                // sLicMonitor empty and iRet unchanged.
                if (System.IO.File.Exists(sVar) == true)
                {
                    sLicMonitor = sVar;
                    sLicMonitorPath = Path.GetDirectoryName(sLicMonitor);
                    iRet = 1;
                }
            }
            catch (Exception ex)
            {
                sVar = ex.Message;
                sLicMonitor = "";
                iRet = -1;
                goto Ende;
            }

            // Reset only on this path; the early jumps above bypass it and leave sLicenceFile as
            // it was.
            sLicenceFile = "";
            try
            {
                regist = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GARTENIA\\DKLicence", true);
                if (regist == null)
                    goto Ende;
                sVar = regist.GetValue("LicenceFile", "").ToString();
                if (sVar.Length < 1)
                {
                    goto Ende;
                }
               
               
                if (System.IO.File.Exists(sVar) == true)
                {
                    sLicenceFile = sVar;
                    iRet = 1;
                }
            }
            catch (Exception ex)
            {
                sVar = ex.Message;
                sLicenceFile = "";
                iRet = -1;
            }
        Ende:
            return iRet;
        }


        /// <summary>
        /// Runs a program hidden and without a window, then waits for it to exit, polling every 50
        /// ms and pumping UI messages in between so the form keeps repainting and its buttons stay
        /// clickable. It returns true once the process has exited, whatever its exit code, and
        /// false after a warning box if starting fails. Because of DoEvents, handlers such as
        /// ButExit_Click can run before it returns.
        /// </summary>
        public bool WaitShell(string ApplicationString, string Parameters)
        {
            bool bRet;
            bRet = true;
            try
            {
                System.Diagnostics.ProcessStartInfo oProcInfo = new System.Diagnostics.ProcessStartInfo(ApplicationString, Parameters);
                oProcInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                oProcInfo.UseShellExecute = false;
                oProcInfo.CreateNoWindow = true;
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();

                oProcess.StartInfo = oProcInfo;
                oProcess.Start();
                Application.DoEvents();
                while (!oProcess.WaitForExit(50))
                {
                    Application.DoEvents();
                }
                oProcess.Close();

            }
            catch
            {
                string sMSG;
                sMSG = "Fehler beim Aufrufprogramm";
                sMSG += "\n";
                sMSG += ApplicationString;
                sMSG += "\n";
                sMSG += Parameters;
                MessageBox.Show(sMSG, "Extern Call", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bRet = false;
            }
            return bRet;
        }

        public bool CheckUser()
        {
            bool bRet = false;
            bRet = IsAnAdministrator();

            return bRet;
        }

        /// <summary>
        /// True when the current Windows token is in the built-in Administrators role; under UAC a
        /// non-elevated process reports false even for an administrator account.
        /// </summary>
        private bool IsAnAdministrator()
        {
            WindowsIdentity oId = WindowsIdentity.GetCurrent();
            WindowsPrincipal oPrinz = new WindowsPrincipal(oId);
            return oPrinz.IsInRole(WindowsBuiltInRole.Administrator);
        }

        #region Control

        /// <summary>
        /// Maps a typed character code to the code the serial boxes accept. Codes 8 (Backspace), 3
        /// (Ctrl+C, which also copies the whole serial), 22 (Ctrl+V, which first empties all four
        /// boxes) and 24 (Ctrl+X) pass through. Digits pass, capitals pass only in A–M (65–77) and
        /// R–Z (82–90), lowercase letters in the matching ranges are shifted down by 32 to
        /// capitals, and anything else becomes 0. Example: 'k' is 107, inside 97–109, so it returns
        /// 75, 'K'; 'o' is 111 and returns 0.
        /// </summary>
        int CheckKey(string sObjName, object sender, int iKeyNr)
        {
            int iRet = 0;
            if (iKeyNr == 8)
            {
                iRet = iKeyNr;
            }
            else if (iKeyNr == 3)
            {
                CopytoClipbord(sObjName, sender);
                iRet = iKeyNr;
            }
            else if (iKeyNr == 22)
            {
                // Emptying all four boxes before the paste goes through lets a pasted full serial
                // land in an empty box, where ChangedText splits it.
                TBSN1.Text = "";
                TBSN2.Text = "";
                TBSN3.Text = "";
                TBSN4.Text = "";
                iRet = iKeyNr;
            }
            else if (iKeyNr == 24)
            {
                iRet = iKeyNr;
            }
            else if ((iKeyNr >= 48) && (iKeyNr <= 57))
            {
                iRet = iKeyNr;
            }
            else if ((iKeyNr >= 65) && (iKeyNr <= 77))
            {
                iRet = iKeyNr;
            }
            else if ((iKeyNr >= 82) && (iKeyNr <= 90))
            {
                iRet = iKeyNr;
            }
            else if ((iKeyNr >= 97) && (iKeyNr <= 109))
            {
                iRet = iKeyNr - 32;
            }
            else if ((iKeyNr >= 114) && (iKeyNr <= 122))
            {
                iRet = iKeyNr - 32;
            }
            else
            {
                iRet = 0;
            }
            return iRet;
        }

        #region Copy
        /// <summary>
        /// Copyto clipboard
        /// </summary>
        void CopytoClipbord(string sObjName, object sender)
        {
            // Copies the serial as four groups joined by dashes. Four full groups give 16
            // characters plus 3 dashes, so 19; anything shorter, or a call from a control other
            // than the four serial boxes (which leaves the string empty), copies nothing.
            string sSN = "";

            if ((sObjName == "TBSN1") || (sObjName == "TBSN2") || (sObjName == "TBSN3") || (sObjName == "TBSN4"))
            {
                sSN += TBSN1.Text;
                sSN += "-";
                sSN += TBSN2.Text;
                sSN += "-";
                sSN += TBSN3.Text;
                sSN += "-";
                sSN += TBSN4.Text;
            }

            sSN = sSN.Trim().ToUpper();
            if (sSN.Length >= 19)
            {
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(sSN);
            }
            return;
        }

        /// <summary>
        /// Runs after every text change in a serial box. It trims the box text and removes dashes,
        /// spreads a 16-character value over the four boxes, moves focus to the next box once one
        /// holds 4 characters and recolours the buttons when all four are full. Assigning to the
        /// boxes raises their TextChanged handlers, so this method re-enters itself for each box it
        /// fills.
        /// </summary>
        private void ChangedText(string sObjName, object sender, EventArgs e)
        {
            TextBox oTB = (TextBox)sender;
            string sVar = "";
            sVar = oTB.Text.Trim();
            sVar = sVar.Replace("-", "");
            // Pasted text does not pass through CheckKey, so it arrives unfiltered. Example:
            // pasting 1234-5678-9ABC-DEFR leaves 16 characters without the dashes, split into
            // 1234, 5678, 9ABC and DEFR at offsets 0, 4, 8 and 12.
            if (sVar.Length == 16)
            {
                if ((sObjName == "TBSN1") || (sObjName == "TBSN2") || (sObjName == "TBSN3") || (sObjName == "TBSN4"))
                {
                    try
                    {
                        TBSN1.Text = sVar.Substring(0, 4);
                        TBSN2.Text = sVar.Substring(4, 4);
                        TBSN3.Text = sVar.Substring(8, 4);
                        TBSN4.Text = sVar.Substring(12, 4);
                    }
                    catch { };
                }
            }

            if ((sVar.Length == 4) && (sObjName == "TBSN1"))
            {
                TBSN2.Focus();
            }

            if ((sVar.Length == 4) && (sObjName == "TBSN2"))
            {
                TBSN3.Focus();
            }

            if ((sVar.Length == 4) && (sObjName == "TBSN3"))
            {
                TBSN4.Focus();
            }
            // Writes the normalised text back, so the last box ends up without surrounding spaces
            // or dashes; for example " AB-CD" becomes "ABCD".
            if ((sVar.Length == 4) && (sObjName == "TBSN4"))
            {
                TBSN4.Text = sVar.Substring(0, 4);
            }

            string sSN = "";

            if ((sObjName == "TBSN1") || (sObjName == "TBSN2") || (sObjName == "TBSN3") || (sObjName == "TBSN4"))
            {
                // Only when every box holds exactly four characters is the Start button painted in
                // the serial-number step colour with white text while the other buttons return to
                // system colours.
                if ((TBSN1.Text.Length == 4) && (TBSN2.Text.Length == 4) && (TBSN3.Text.Length == 4) && (TBSN4.Text.Length == 4))
                {
                    sSN += TBSN1.Text;
                    sSN += "-";
                    sSN += TBSN2.Text;
                    sSN += "-";
                    sSN += TBSN3.Text;
                    sSN += "-";
                    sSN += TBSN4.Text;
                    if (sSN.Length == 19)
                    {
                        ButStart.BackColor = ColActSerialnumber;
                        ButStart.ForeColor = ColWhite;
                        ButLicMan.BackColor = SystemColors.Control;
                        ButLicMan.ForeColor = SystemColors.ControlText;
                        ButExit.BackColor = SystemColors.Control;
                        ButExit.ForeColor = SystemColors.ControlText;
                        ButFree.BackColor = SystemColors.Control;
                        ButFree.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        ButStart.BackColor = SystemColors.Control;
                        ButStart.ForeColor = SystemColors.ControlText;
                        ButLicMan.BackColor = SystemColors.Control;
                        ButLicMan.ForeColor = SystemColors.ControlText;
                        ButExit.BackColor = SystemColors.Control;
                        ButExit.ForeColor = SystemColors.ControlText;
                        ButFree.BackColor = SystemColors.Control;
                        ButFree.ForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the serial as XXXX-XXXX-XXXX-XXXX (19 characters) when all four boxes hold
        /// exactly four characters, otherwise an empty string, which GetModulBySN rejects by its
        /// length check.
        /// </summary>
        private string GetSN_FromBlock()
        {
            string sVal = "";

            if ((TBSN1.Text.Length == 4) && (TBSN2.Text.Length == 4) && (TBSN3.Text.Length == 4) && (TBSN4.Text.Length == 4))
            {
                sVal += TBSN1.Text;
                sVal += "-";
                sVal += TBSN2.Text;
                sVal += "-";
                sVal += TBSN3.Text;
                sVal += "-";
                sVal += TBSN4.Text;
            }

            return sVal;
        }
        #endregion Copy
        #region CheckInput

        #region N1

        /// <summary>
        /// Each box passes its own name so ChangedText can tell which box changed and which one to
        /// focus next.
        /// </summary>
        private void TBSN1_TextChanged(object sender, EventArgs e)
        {
            ChangedText("TBSN1", sender, e);
        }

        private void TBSN2_TextChanged(object sender, EventArgs e)
        {
            ChangedText("TBSN2", sender, e);
        }

        private void TBSN3_TextChanged(object sender, EventArgs e)
        {
            ChangedText("TBSN3", sender, e);
        }

        private void TBSN4_TextChanged(object sender, EventArgs e)
        {
            ChangedText("TBSN4", sender, e);
        }

        #endregion N1

        #region N2

        /// <summary>
        /// Replacing e.KeyChar with CheckKey's result turns lowercase into uppercase and rejected
        /// keys into character code 0 before the box handles the key.
        /// </summary>
        private void TBSN1_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)CheckKey("TBSN1", sender, e.KeyChar);
        }

        private void TBSN2_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)CheckKey("TBSN2", sender, e.KeyChar);
        }

        private void TBSN3_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)CheckKey("TBSN3", sender, e.KeyChar);
        }

        private void TBSN4_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)CheckKey("TBSN4", sender, e.KeyChar);
        }

        #endregion N2


        #endregion CheckInput

        #region ButExit
        /// <summary>
        /// Clears bTh_RunInstall and removes the extraction folder first, then either cancels a
        /// running download or closes the form. Setting iRunDL to -1 ends the download wait loop,
        /// which is still on the call stack beneath this handler because that loop pumps messages;
        /// the loop then cancels the WebClient transfer. In the cancel case the form stays open.
        /// </summary>
        private void ButExit_Click(object sender, EventArgs e)
        {
            bTh_RunInstall = false;
            ClearQuavenorCD();
            if (bRun == true)
            {
                ButExit.Text = "Beenden";
                bRun = false;
                iRunDL = -1;
                MakeOutputText("Abbruch des Downloads!");
            }
            else
                this.Close();
        }
        #endregion ButExit

        #endregion Control

        #region Download

        /// <summary>
        /// Downloads the setup archive to C:\GARTENIA\SW and blocks while pumping UI messages.
        /// iRunDL is 1 while running, 2 when DLCompleted fires without error and 0 or -1 when the
        /// download fails or is cancelled. The method returns 1 with sSaveFilePath set on success
        /// and -1 on failure or cancel.
        /// </summary>
        private int DownloadGARTENIA(string sSaveFile, ref string sSaveFilePath)
        {
            int iRet = 0;
            string sMeld = "";
            string sDownloadUrl = "";
            // The address comes from the DownloadUrl entry in the appSettings section of the
            // application configuration file.
            sDownloadUrl = System.Configuration.ConfigurationManager.AppSettings["DownloadUrl"];
            // Adds TLS 1.2 to the protocols already enabled for the process instead of replacing
            // them.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            string sBasePath = "C:\\GARTENIA\\SW";
            sSaveFilePath = "";
            string sSaveFile1 = System.IO.Path.Combine(sBasePath, "QUAVENOR_SPED_Install.zip");
            WebClient client1 = new WebClient();
            if (client1 == null)
            {
                iRet = -1;
                goto Ende;
            }
            client1.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DLChanged);
            client1.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DLCompleted);
            // Removing an old archive first means an archive found after the wait comes from this
            // download.
            if (File.Exists(sSaveFile1) == true)
                File.Delete(sSaveFile1);
            if (System.IO.Directory.Exists(sBasePath) == false)
            {
                System.IO.Directory.CreateDirectory(sBasePath);
            }
            if (System.IO.Directory.Exists(sBasePath) == false)
            {
                iRet = -1;
                goto Ende;
            }
            iRunDL = 1;
            bRun = true;
            if (File.Exists(sSaveFile1) == true)
                File.Delete(sSaveFile1);
            // An exception from starting the transfer, such as the Uri constructor throwing on a
            // missing DownloadUrl, is only stored in sMeld.
            try
            {
                client1.DownloadFileAsync(new Uri(sDownloadUrl), sSaveFile1);
            }
            catch (Exception ex)
            {
                sMeld = ex.Message;
            }
            // Polls every 20 ms while pumping messages; WebClient raises DownloadFileCompleted
            // through the UI thread's synchronization context, so DLCompleted sets iRunDL to 2 or
            // -1 during these DoEvents calls, and ButExit_Click can set it to -1 here as well.
            while (iRunDL == 1)
            {
                Application.DoEvents();
                Thread.Sleep(20);
                Application.DoEvents();
            }
            // Any non-positive state, from an error reported by DLCompleted or a cancel by
            // ButExit_Click, cancels the transfer and returns -1.
            if (iRunDL <= 0)
            {
                client1.CancelAsync();
                MakeOutputText("Fehler oder Abbruch des Download!");
                iRet = -1;
                goto Ende;
            }
            if (File.Exists(sSaveFile1) == false)
            {
                client1.CancelAsync();
                MakeOutputText("Download File No existe!");
                iRet = -1;
                goto Ende;
            }
            if (File.Exists(sSaveFile1) == true)
            {
                sSaveFilePath = sSaveFile1;
                iRet = 1;
                goto Ende;
            }
            iRet = -2;
           
        // Every path resets bRun and iRunDL, so a later click on the Exit button closes the form
        // instead of cancelling.
        Ende:
            bRun = false;
            iRunDL = 0;
            return iRet;


        }

        private void DLChanged(object sender, DownloadProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Maps the completion event to iRunDL: 2 without an error, -1 with one. When the state is
        /// already 0 or -1 the wait has ended or been cancelled, so a late event, such as the one
        /// CancelAsync raises, leaves the state untouched.
        /// </summary>
        private void DLCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (iRunDL <= 0)
                return;
            iRunDL = (e.Error == null) ? 2 : -1;
        }

        #endregion Download


        /// <summary>
        /// Same attribute stripping and recursive delete as in the constructor, run on the UI
        /// thread through WaitShell; errors are ignored, so the folder may remain.
        /// </summary>
        private void ClearQuavenorCD()
        {
            try
            {
                if (System.IO.Directory.Exists(sZielPath) == true)
                {
                    string sPath;
                    string sAttr;
                    sPath = "attrib";
                    sAttr = "-R -A -S -H \"" + sZielPath + "\\*.*\" /S /D";
                    WaitShell(sPath, sAttr);
                    Directory.Delete(sZielPath, true);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Validates a serial and returns the module list stored in the licence monitor's data.
        /// Return codes: 1 success with sModulelist filled, -1 wrong length or no collection
        /// number, -2 no licence file, -4 empty file, -5 unparsable XML or wrong root, -6 no Lic
        /// element or no Mobul attribute; sMeld carries a short text for each failure. oMonitor
        /// must have been created in the constructor.
        /// </summary>
        int GetModulBySN(string sSN, ref string sMeld, ref string sModulelist)
        {
            int iRet = 0;
            string sTmpFile = "";
            string sFilename = "";
            sMeld = "";
            string sTmp = "";
            int iColNr;
            XmlDocument xDoc = null;
            XmlNode xNodeCollection = null;
            XmlNode xNode = null;
            sModulelist = "";
            if (sSN.Length != 19)
            {
                iRet = -1;
                sMeld = "SN érror";
                goto Ende;
            }
            // Only a positive collection number lets the serial pass.
            iColNr = oMonitor.SN_GetCollectionNr(sSN);
            if (iColNr <= 0)
            {
                iRet = -1;
                sMeld = "SN érror";
                goto Ende;
            }
            // GetLicencData fills sTmpFile with a path; the file at that path holds the licence
            // XML read next.
            oMonitor.GetLicencData(ref sTmpFile);
            if (File.Exists(sTmpFile) == false)
            {
                iRet = -2;
                sMeld = "NoLic Info";
                goto Ende;
            }
            byte[] sBuffer;
            sBuffer = System.IO.File.ReadAllBytes(sTmpFile);
            if (sBuffer.Length <= 0)
            {
                iRet = -4;
                sMeld = "NoLic No read";
                goto Ende;
            }
            sSN = "";
            // Each byte becomes one char with the same code, without any text encoding, and the
            // result reuses sSN.
            for (int i = 0; i < sBuffer.Length; i++)
            {
                sSN += (char)sBuffer[i];
            }
            try
            {
                xDoc = new XmlDocument();
                // A null resolver stops the parser from fetching external DTDs or entities.
                xDoc.XmlResolver = null;
                xDoc.LoadXml(sSN);
                xNodeCollection = xDoc.DocumentElement;
            }
            catch (Exception ex)
            {
                sTmp = ex.Message;
                iRet = -5;
                sMeld = "NoLic No read";
                goto Ende;
            }
            // Expected shape: a LicData root with a Lic child whose Mobul attribute holds the
            // module list, e.g. <LicData><Lic Mobul="..."/></LicData>.
            if (xNodeCollection.Name != "LicData")
            {
                iRet = -5;
                sMeld = "No Lic No read";
                goto Ende;
            }
            xNode = xNodeCollection.SelectSingleNode("Lic");
            if (xNode == null)
            {
                iRet = -6;
                sMeld = "No Module read";
                goto Ende;
            }
            try
            {
                // A missing attribute makes the indexer return null, and the resulting
                // NullReferenceException is caught and reported as -6.
                sModulelist = xNode.Attributes["Mobul"].Value.ToString();
            }
            catch (Exception ex)
            {
                sTmp = ex.Message;
                iRet = -6;
                sMeld = "No Module read";
                goto Ende;
            }
            iRet = 1;



        Ende:

            if (((sTmpFile.Length > 0)) && (File.Exists(sTmpFile) == false))
            {
                File.Delete(sTmpFile);
            }
            if (((sFilename.Length > 0)) && (File.Exists(sFilename) == false))
            {
                File.Delete(sFilename);
            }
            if (sTmp.Length > 0)
            {
                sTmp = "";
            }
            return iRet;
        }
    }
}
