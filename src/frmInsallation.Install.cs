/*
 * Silently installs the program modules that a serial number grants. RunInstallThread takes a
 * setup ZIP, either downloaded or picked by the user, unpacks it, reinstalls a licence MSI and
 * each granted MSI module, then copies tool files and creates shortcuts. Progress text goes
 * through MakeOutputText into the dtMeldung table instead of straight to the text box. The TimWork
 * timer animates the bar, renders that table through MakeDisplyText and, once bTh_RunInstall
 * drops, reports success or failure from bMake. Form handlers fill the fields the install reads,
 * such as sSetupZIPFile and sIntallPath, and helpers write ini files and HKLM values under
 * SOFTWARE\GARTENIA.
 */
using System;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace QUAVENOR
{
    public partial class frmInsallation : Form
    {
        /// <summary>
        /// The while loop serves as a breakable block: every path either breaks or clears
        /// bTh_RunInstall after "Installation abgeschlossen", so the body runs at most once. On
        /// exit bMake tells TimWork_Tick whether the run succeeded, and each early break leaves it
        /// false. The repeated DoEvents-then-check pairs let UI events handled in between stop the
        /// run by clearing bTh_RunInstall.
        /// </summary>
        public void RunInstallThread()
        {
            int iR = 0;
            string sSnrFull = "";
            string sSetUpZipTemp = "";
            string sLocalSetup  ="";
            string sLocFile = "";
            // bMake starts false so that a stop before any step succeeds is reported as a failure
            // by TimWork_Tick.
            bMake = false;
            while (bTh_RunInstall == true)
            {
                // The serial number must be exactly 19 characters long, for example four groups of
                // four joined by three dashes (4×4+3 = 19). Any other length stops the run before
                // anything is downloaded or extracted.
                sSnrFull = GetSN_FromBlock();
                if( sSnrFull.Length != 19 ) 
                {
                    MakeOutputText("Seriennummer nicht da oder unvolständig!");
                    MakeOutputText("Bitte Ihre Seriennummer eingeben!");
                    this.bMake= false;
                    bTh_RunInstall = false;
                    break;
                }
                MakeOutputText("Installation mit " + sSnrFull + " gestartet.");
                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;
              
                // Network source: DownloadGARTENIA fills sSetUpZipTemp with the local path of the
                // archive. Only a positive return together with an existing file counts as
                // success; anything else stops the run with bMake false.
                if( RBNetz.Checked == true )
                {
                    MakeOutputText("Start Download");
                    sLocFile = "QUAVENOR_SPED_Install.zip";
                    iR = DownloadGARTENIA(sLocFile, ref sSetUpZipTemp);
                    if( iR > 0 && System.IO.File.Exists(sSetUpZipTemp) == true )
                    {
                        bMake = true;
                        sLocalSetup = sSetUpZipTemp;
                        MakeOutputText("Download ZIP File ist: " + System.IO.Path.GetFileName(sLocFile));
                    }
                    else 
                    {
                        bMake = false;
                        sLocalSetup = "";
                        bTh_RunInstall = false;
                        break;
                    }
                }
                // Local source uses sSetupZIPFile chosen in rbZIP_CheckedChanged. If neither radio
                // button is checked, sLocalSetup stays empty, bMake stays false and extraction
                // below is skipped. The later steps then work on whatever sZielPath already holds.
                if( rbZIP.Checked  == true)
                {
                    // Lokal
                    if( System.IO.File.Exists(sSetupZIPFile) == true )
                    {
                        sLocalSetup = sSetupZIPFile;
                        MakeOutputText("Auswählter ZIP File ist: " + System.IO.Path.GetFileName(sSetupZIPFile));
                        bMake = true;
                    }
                    else
                    {
                        MakeOutputText("gewählter ZIP File nicht korrekt");
                        this.bMake= false;
                        bTh_RunInstall = false;
                        break;
                    }
                }
                
                iR = 0;
                
                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;

                // Extraction only happens when a source step above succeeded. Assigning the field
                // sZielPath here also fixes the folder that DirectoryCopyRun deletes and refills.
                // ExtractToDir signals failure with a result of zero or less and puts its reason
                // in sMessage.
                if( bMake == true && System.IO.File.Exists(sLocalSetup) == true )
                {
                    string sMessage = "";
                    sZielPath = @"C:\GARTENIA\QUAVENOR_CD";
                    MakeOutputText("Bitte warten Dateien werden vorbereitet ...");
                    iR = this.oCZip2tool.ExtractToDir(sLocalSetup, this.sZielPath,ref sMessage);
                    if( iR <= 0 )
                    {
                        MakeOutputText("ZIP File nicht entpackt: " + sMessage);
                        this.bMake= false;
                        bTh_RunInstall = false;
                        break;
                    }
                }

                // unistall MSI(QUAVENORLicence) - wenn ist das setupQUAVENORLicence.msi aus mcdlicser da 
                string sLicPackage="";
                // The licence MSI may sit at the top of the extracted tree or in its
                // QUAVENOR-Setup subfolder, and the top-level copy wins. If neither exists,
                // sLicPackage stays empty and the File.Exists check below skips the licence step.
                if( System.IO.File.Exists(sZielPath+"\\setupQUAVENORLicence.msi") == false)
                {
                    string sLicSetupFile;
                    sLicSetupFile = System.IO.Path.Combine(sZielPath,"QUAVENOR-Setup\\setupQUAVENORLicence.msi");
                    if( System.IO.File.Exists(sLicSetupFile) == true )
                        sLicPackage = sLicSetupFile;
                }
                else 
                    sLicPackage = sZielPath + "\\setupQUAVENORLicence.msi";

                // Every msiexec log of this run goes into this folder, which is created on demand.
                string sLogPath ="C:\\QUAVENOR\\Installlog";
                if( System.IO.Directory.Exists(sLogPath) == false)
                    System.IO.Directory.CreateDirectory(sLogPath);
                string sLogFile = "";
                if( System.IO.File.Exists(sLicPackage) == true) 
                {
                    MakeOutputText("Install / Auffrischen Basissystem");
                    // The licence package is first uninstalled (/x) and then installed (/i), both
                    // quietly (/qn), through WaitShell. Only the install is logged, under the
                    // package's base name: setupQUAVENORLicence.msi logs to
                    // C:\QUAVENOR\Installlog\setupQUAVENORLicence.log.
                    string sMsiPrg = "msiexec"; 
                    sLogFile = System.IO.Path.Combine(sLogPath,System.IO.Path.GetFileNameWithoutExtension(sLicPackage)+".log");
                    string sPack1 = "";
                    sPack1 =" /qn /x \"" + sLicPackage + "\"";
                    this.WaitShell(sMsiPrg,sPack1);
                    sPack1 =" /qn /i \"" + sLicPackage + "\" /log \"" + sLogFile + "\"";
                    this.WaitShell(sMsiPrg,sPack1);
                }
                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;

                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;

                DataTable dtProg;
                dtProg = new DataTable();
                string sMess = "";
                // GetModuleBySN fills dtProg with the modules of the serial number, and
                // MakeProgListModulDT turns that into dtSetup. dtSetup must offer the columns
                // Module, SetupName and ModuleName used below. iR is reassigned right away, so
                // only MakeProgListModulDT's result decides: zero or less stops with "no program
                // modules".
                iR = this.GetModuleBySN(sSnrFull,ref dtProg,ref sMess);

                DataTable dtSetup;
                dtSetup = new DataTable ();
                iR = MakeProgListModulDT(dtProg,ref dtSetup);
                if( iR <= 0 )
                {
                    MakeOutputText("Seriennummer ohne Programmmudule!");
                    bMake = false;
                    bTh_RunInstall = false;
                    break;
                }
                else 
                    bMake = true;

                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;

                string sPrg;
                string sPack;
                string sSetupPath;
                // This local sSetupPath hides the field of the same name. It resolves to the
                // folder that holds the setup files, by the same top-level-or-QUAVENOR-Setup rule
                // as the licence MSI. Example: when the MSI exists only in the subfolder, it
                // becomes C:\GARTENIA\QUAVENOR_CD\QUAVENOR-Setup.
                sSetupPath = this.sZielPath;
                if( System.IO.File.Exists(sSetupPath+"\\setupQUAVENORLicence.msi") == false )
                {
                    string sLicSetupFile;
                    sLicSetupFile = System.IO.Path.Combine(sSetupPath,"QUAVENOR-Setup\\setupQUAVENORLicence.msi");
                    if( System.IO.File.Exists(sLicSetupFile) == true )
                        sSetupPath = System.IO.Path.GetDirectoryName(sLicSetupFile);
                }

                // The root and log folders are ensured again before the module installs write
                // their logs.
                string sRootPath = "C:\\QUAVENOR";
                if( System.IO.Directory.Exists(sRootPath) == false)
                    System.IO.Directory.CreateDirectory(sRootPath);
                sLogPath ="C:\\QUAVENOR\\Installlog";
                if( System.IO.Directory.Exists(sLogPath) == false)
                    System.IO.Directory.CreateDirectory(sLogPath);


                sLogFile = "";
                sPack = "";
                string sModul ="";
                int iModul = 0;
                // Rows whose Module value parses to 20 or more are MSI packages. Each one found
                // under sSetupPath is quietly uninstalled and reinstalled, with a log named after
                // the package. A Module text that does not parse leaves iModul at 0, so the tool
                // step below treats that row as a plain file.
                for(int i=0;i<dtSetup.Rows.Count;i++)
                {
                    sModul = dtSetup.Rows[i]["Module"].ToString();
                    iModul = 0;
                    Int32.TryParse(sModul, out iModul);

                    if( iModul >= 20 )
                    {
                        sPack = System.IO.Path.Combine(sSetupPath,dtSetup.Rows[i]["SetupName"].ToString());
                        sLogFile = System.IO.Path.Combine(sLogPath,System.IO.Path.GetFileNameWithoutExtension(sPack)+".log");
                        if( System.IO.File.Exists(sPack) == true) 
                        {
                            MakeOutputText("Install " + dtSetup.Rows[i]["ModuleName"].ToString());
                            sPrg = "msiexec"; 
                            // The old log is removed first, so the file afterwards holds only this
                            // run's install.
                            if( System.IO.File.Exists(sLogFile) )
                                System.IO.File.Delete(sLogFile);
                            string sPack1 = "";
                            sPack1 =" /qn /x \"" + sPack + "\"";
                            this.WaitShell(sPrg,sPack1);
                            sPack1 =" /qn /i \"" + sPack + "\" /log \"" + sLogFile + "\"";
                            this.WaitShell(sPrg,sPack1);
                        }     
                    }
                }

                sPack = "";
                bool bIsQUAVENORTools = false;
                // A row with Module 1 anywhere in the list turns on the tool step. Without it,
                // rows with modules 0 to 3 are ignored.
                for(int i=0;i<dtSetup.Rows.Count;i++)
                {
                    sModul = dtSetup.Rows[i]["Module"].ToString();
                    iModul = 0;
                    Int32.TryParse(sModul, out iModul);
                    if( iModul == 1)
                    {
                        bIsQUAVENORTools = true;
                        break;
                    }
                }
                // Tool step: the files of modules 0 to 3 are copied into C:\QUAVENOR\Tool,
                // replacing existing copies. Module 1 supplies the program, and the last .EXE seen
                // becomes sFileEName. Module 2 supplies the icon, the last .ICO seen. Modules 0
                // and 3 are only copied. A missing source file is skipped with continue, which
                // also skips the shortcut check for that row.
                if( bIsQUAVENORTools == true)
                {
                    MakeOutputText("Install Quavenor Toools");
                    string sInstallPath = "C:\\QUAVENOR\\Tool";
                    string sFullSetupPath = "";
                    string sFileNewName = "";
                    string sFileEName = "";
                    string sIconFile = "";
                    string sFullIconPath = "";
                    string sLinkPath = "";
                    string sParam = "";
                    if( System.IO.Directory.Exists(sInstallPath) == false )
                        System.IO.Directory.CreateDirectory(sInstallPath);

                    // Setup Dateien
                    for(int i=0;i<dtSetup.Rows.Count; i++)
                    {
                        sModul = dtSetup.Rows[i]["Module"].ToString();
                        iModul = 0;
                        Int32.TryParse(sModul, out iModul);
                        if( iModul == 0 )
                        {
                            sFullSetupPath = System.IO.Path.Combine(sSetupPath,dtSetup.Rows[i]["SetupName"].ToString());
                            sFileNewName = System.IO.Path.Combine(sInstallPath,System.IO.Path.GetFileName(sFullSetupPath));
                            if (!( System.IO.File.Exists(sFullSetupPath) ) )
                                continue;
                            if( System.IO.File.Exists(sFileNewName) == true)
                                System.IO.File.Delete(sFileNewName);
                            System.IO.File.Copy(sFullSetupPath,sFileNewName);
                        }
                        if( iModul == 1 )
                        {
                            sFullSetupPath = System.IO.Path.Combine(sSetupPath,dtSetup.Rows[i]["SetupName"].ToString());
                            sFileNewName = System.IO.Path.Combine(sInstallPath,System.IO.Path.GetFileName(sFullSetupPath));
                            if (!( System.IO.File.Exists(sFullSetupPath) ) )
                                continue;
                            if( System.IO.File.Exists(sFileNewName) == true)
                                System.IO.File.Delete(sFileNewName);
                            System.IO.File.Copy(sFullSetupPath,sFileNewName);
                            if( System.IO.Path.GetExtension(sFullSetupPath).ToUpper() == ".EXE" )
                                sFileEName = sFileNewName;
                        }
                        if( iModul == 2 ) 
                        {
                            sFullSetupPath = System.IO.Path.Combine(sSetupPath,dtSetup.Rows[i]["SetupName"].ToString());
                            sFileNewName = System.IO.Path.Combine(sInstallPath,System.IO.Path.GetFileName(sFullSetupPath));
                            if (!( System.IO.File.Exists(sFullSetupPath) ) )
                                continue;
                            if( System.IO.File.Exists(sFileNewName) == true)
                                System.IO.File.Delete(sFileNewName);
                            System.IO.File.Copy(sFullSetupPath,sFileNewName);
                            if( System.IO.Path.GetExtension(sFullSetupPath).ToUpper() == ".ICO" )
                            {
                                sFullIconPath = sFileNewName;
                                sIconFile = System.IO.Path.GetFileNameWithoutExtension(sFileNewName);
                            }
                        }
                        if( iModul == 3 )
                        {
                            sFullSetupPath = System.IO.Path.Combine(sSetupPath,dtSetup.Rows[i]["SetupName"].ToString());
                            sFileNewName = System.IO.Path.Combine(sInstallPath,System.IO.Path.GetFileName(sFullSetupPath));
                            if (!( System.IO.File.Exists(sFullSetupPath) ) )
                                continue;
                            if( System.IO.File.Exists(sFileNewName) == true)
                                System.IO.File.Delete(sFileNewName);
                            System.IO.File.Copy(sFullSetupPath,sFileNewName);
                        }

                        // The shortcut check runs for each row but fires only on a module 2 row
                        // once both copied files exist. The module 1 .EXE row must therefore come
                        // earlier in dtSetup than the module 2 .ICO row.
                        // C:\QUAVENOR\Tool\LinkCreate.exe must already exist, for example copied
                        // from an earlier row. Each later module 2 row repeats the shortcuts.
                        if( System.IO.File.Exists(sFileEName) == true &&
                            System.IO.File.Exists(sFullIconPath) == true &&
                            iModul == 2 )
                        {
                            sPrg = "C:\\QUAVENOR\\Tool\\LinkCreate.exe"; 
                            if( System.IO.File.Exists(sPrg) == true )
                            {
                                sLinkPath = "C:\\QUAVENOR\\Tool";
                                // The shortcut name is the program's base name and replaces the
                                // icon name stored earlier. For example, C:\QUAVENOR\Tool\Quav.exe
                                // gives N:Quav.
                                sIconFile = System.IO.Path.GetFileNameWithoutExtension(sFileEName);
                                sParam = "";
                                // LinkCreate receives one space-separated string of prefixed
                                // arguments: E: program, I: icon, P: target folder, N: name. The
                                // call is made twice with the same program, icon and name, first
                                // for the Tool folder and then for the all-users desktop.
                                System.Text.StringBuilder sSB = new System.Text.StringBuilder();
                                sSB.Append("E:" + sFileEName + " ");
                                sSB.Append("I:" + sFullIconPath + " ");
                                sSB.Append("P:" + sLinkPath + " ");
                                sSB.Append("N:" + sIconFile + " ");
                                sParam = sSB.ToString();
                                WaitShell(sPrg,sParam);

                                // CommonDesktopDirectory is the desktop shared by all users, not
                                // the current user's own desktop.
                                sLinkPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
                                sSB.Clear();
                                sSB.Append("E:" + sFileEName + " ");
                                sSB.Append("I:" + sFullIconPath + " ");
                                sSB.Append("P:" + sLinkPath + " ");
                                sSB.Append("N:" + sIconFile + " ");
                                sParam = sSB.ToString();
                                WaitShell(sPrg,sParam);

                            }
                        }

                    }
                }
                bIsQUAVENORTools = false;
                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;

                
                sPack = "";
                
                // Reaching this point means success: bMake true together with bTh_RunInstall false
                // sends TimWork_Tick down its completion branch.
                this.bMake = true;
                Application.DoEvents();
                if(bTh_RunInstall == false)
                    break;
                
                MakeOutputText("Installation abgeschlossen.");
                bTh_RunInstall = false;
                
            }
            Application.DoEvents();
            return;
        }

        /// <summary>
        /// Only the text box is cleared. The rows in dtMeldung stay, so the next MakeDisplyText
        /// call shows them again.
        /// </summary>
        private void ClearOutputText()
        {
            this.TBAusgabe.Text = "";
            return;
        }
   
        /// <summary>
        /// The text becomes the first column value of a new dtMeldung row. Nothing reaches the
        /// screen until MakeDisplyText builds the text box content from the table.
        /// </summary>
        private void MakeOutputText(string sOutput)
        {
            dtMeldung.Rows.Add(sOutput);
            return;
        }

        /// <summary>
        /// Lets the user pick a Setup.exe. Its path becomes sIntallPath and its folder sSetupPath,
        /// and DirectoryCopyRun copies from that folder. A cancelled dialog or a missing file
        /// leaves both fields unchanged.
        /// </summary>
        private void ButSLW_Click(object sender, System.EventArgs e)
        {
            this.ButExit.BackColor = ColPass;
            this.ButFree.BackColor = ColPass;

            this.OFile.Title = "Quelle der Installation";
            this.OFile.Filter =  "Setup.exe *.exe|*exe";
            this.OFile.FileName = "Setup.exe";
            this.OFile.InitialDirectory = "C:\\GARTENIA";
            if( this.OFile.ShowDialog() == DialogResult.OK )
                if( File.Exists(this.OFile.FileName) == true )
                {
                    this.sIntallPath = this.OFile.FileName;
                    this.sSetupPath = Path.GetDirectoryName(this.OFile.FileName);
                    this.MakeOutputText("Quelle der Installation ist: " + this.sIntallPath);
                }
        }


        /// <summary>
        /// Appends the product version to the title and enables Start only for an administrator.
        /// The licence manager button shows only when CheckGARTENIA returns 1 and reports a path in
        /// sLicMonitor. TimWork_Tick starts that same path after a successful install.
        /// </summary>
        private void frmInsallation_Shown(object sender, System.EventArgs e)
        {
            string sTitle = this.Text;
            string sProgVer = Application.ProductVersion;

            this.ButTest.Visible = false;

            sTitle = sTitle + " [" + sProgVer + "] ";
            Point oP1 = this.ButExit.Location;
            Size oS1 =  this.ButExit.Size;
            // The form ends 50 pixels to the right of and below ButExit. Example: ButExit at (400,
            // 300) with size 80×30 gives a form size of 530×380.
            Size oSF = new Size(oP1.X+oS1.Width+50,oP1.Y+oS1.Height+50);
            this.Size = oSF;
            this.Text =sTitle;

            if( this.bAdmin == false )
            {
                this.ButStart.Enabled = false;
                this.MakeOutputText("Straten die dieses Proramm neu.");
                this.MakeOutputText("Bitte melden Sie sich als  Administrat auf diesen PC an."); 
                this.MakeOutputText("Sie haben keine Administrationsrechte!");
            }
            else
            {
                this.ButStart.Enabled = true;
            }
            int iDak = 0;
            this.sLicMonitor = "";
            iDak = this.CheckGARTENIA(ref sLicMonitor);
            
            if( iDak == 1 && sLicMonitor.Length > 0 )
            {
                this.ButLicMan.Visible = true;
            }
            else
            {
                this.ButLicMan.Visible = false;
            }
            this.ButLicMan.Text = "Seriennummer" ;

        }

        #region extendet


        /// <summary>
        /// Writes a default Setup.ini into sInstPath. It starts with commented key descriptions,
        /// followed by sections with fixed values. Any existing file is deleted and replaced, and
        /// sInstPath is not checked for existence.
        /// </summary>
        private void MakeSetupIni(string sInstPath)
        {
            string sPath = System.IO.Path.Combine(sInstPath,"Setup.ini");

            System.Text.StringBuilder sTX;
            sTX = new System.Text.StringBuilder();

            sTX.Append(";5TageTest=5 Tage Testfreischaltung sofort aktivieren\r\n");
            sTX.Append(";DDDFormat=DDD-Format für Container-Download einstellen (0=nein, 1=ja)\r\n");
            sTX.Append(";Autostart=Termin-Warner in den Autostart aufnehmen (0=nein, 1=ja, 2=wird nicht installiert)\r\n");
            sTX.Append(";Buland=Bundesland für GARTENIA-Pol einstellen\r\n");
            sTX.Append(";Standort=Standort der TachoStation einstellen\r\n");
            sTX.Append(";Provider=ProviderID bei der TaNIC-TachoStation vorgeben\r\n");
            sTX.Append(";Delete=SecureDelete bei TachoStation einstellen (0=nein, 1=ja)\r\n");
            sTX.Append(";TSUpdate=Update-Einstellungen der TachoStaion (0=ku/km, 1=u/km, 2=ku/m, 3=u/m)\r\n");
            sTX.Append(";Install=TachoCalendar (1=wird installiert, 0=wird nicht installiert)\r\n");
            sTX.Append("\r\n");

            sTX.Append("[SetupManager]\r\n");
            sTX.Append("SetupSprache=DE\r\n");
            sTX.Append("ProgrammSprache=DE\r\n");
            sTX.Append("MDAC=0\r\n");
            sTX.Append("DOTNET=0\r\n");
            sTX.Append("BeispielContainer=0\r\n");
            sTX.Append("Treiber=1\r\n");
            sTX.Append("5TageTest=0\r\n");
            sTX.Append("\r\n");
            sTX.Append("[Key]\r\n");
            sTX.Append("DDDFormat=1\r\n");
            sTX.Append("\r\n");
            sTX.Append("[TachoView]\r\n");
            sTX.Append("Buland=\r\n");
            sTX.Append("\r\n");
            sTX.Append("[Termin]\r\n");
            sTX.Append("Autostart=0\r\n");
            sTX.Append("\r\n");
            sTX.Append("[TachoCalender]\r\n");
            sTX.Append("Install=0\r\n");
            sTX.Append("\r\n");
            sTX.Append("[Trans]\r\n");
            sTX.Append("\r\n");
            sTX.Append("\r\n");
            sTX.Append("[Pol]\r\n");
            sTX.Append("Buland=\r\n");
            sTX.Append("\r\n");
            sTX.Append("[Station]\r\n");
            sTX.Append("Standort=Jena\r\n");
            sTX.Append("Provider=100\r\n");
            sTX.Append("Delete=0\r\n");
            sTX.Append("TSUpdate=0\r\n");



            string sTX2 = sTX.ToString();

            // Each char is narrowed to one byte, so ü in "für" (U+00FC) is written as byte 0xFC,
            // and a character above U+00FF keeps only its low byte. The array is one byte longer
            // than the text, so the file ends with one zero byte.
            byte []Dat1 = new byte[sTX2.Length + 1];
            for(int i = 0; i< sTX2.Length+1;i++)
            {
                Dat1[i] = 0;
            }   
            for(int i = 0; i< sTX2.Length;i++)
            {
                Dat1[i] = (byte)sTX2[i];
            }
            if( System.IO.File.Exists(sPath) == true )
                System.IO.File.Delete(sPath);
            System.IO.File.WriteAllBytes(sPath,Dat1);

        }

        /// <summary>
        /// Writes DKPreConfig.ini, holding fixed install paths and the given serial number, and
        /// returns without writing when sInstPath does not exist. Licence keys are written in three
        /// ways. A non-empty path to an existing file writes its folder and full path. An empty
        /// sLicFile writes both keys blank. A non-empty path to a missing file writes neither key.
        /// </summary>
        private void MakeDKPreConfig(string sInstPath,string sSerialNr,string sLicFile)
        {

            if( System.IO.Directory.Exists(sInstPath) == false )
                return;

            string sPath = System.IO.Path.Combine(sInstPath,"DKPreConfig.ini");

            System.Text.StringBuilder sTX;
            sTX = new System.Text.StringBuilder();

            sTX.Append("[DKPreConfig]\r\n");
            sTX.Append("InstTyp=UNT\r\n");
            sTX.Append("MainDir=C:\\Program Files (x86)\\GARTENIA\r\n");
            sTX.Append("DatenDir=C:\\GARTENIA\\Daten\r\n");
            sTX.Append("VP=GARTENIA\r\n");
            sTX.Append("Land=DE\r\n");
            sTX.Append("SetupFile1=\r\n");
            sTX.Append("SetupStart=1\r\n");
            sTX.Append("CustomerID=1000000-0000\r\n");
            sTX.Append("SerialNumber=" + sSerialNr + "\r\n");
            sTX.Append("Company=*\r\n");
            sTX.Append("Town=*\r\n");

            if( sLicFile.Length > 0 )
            {
                if( System.IO.File.Exists(sLicFile) == true )
                {
                    sTX.Append("LicenceTxtPath1=" + System.IO.Path.GetDirectoryName(sLicFile) + "\r\n");
                    sTX.Append("LicenceTxtFile=" + sLicFile + "\r\n");
                }
            }
            else 
            {
                sTX.Append("LicenceTxtPath1=\r\n");
                sTX.Append("LicenceTxtFile=" + sLicFile + "\r\n");
            }

            string sTX2 = sTX.ToString();

            // Same conversion as in MakeSetupIni: one byte per char plus a trailing zero byte.
            byte []Dat1 = new byte[sTX2.Length + 1];
            int i = 0;
            for(i = 0; i< sTX2.Length+1;i++)
            {
                Dat1[i] = 0;
            }   
            for( i = 0; i< sTX2.Length;i++)
            {
                Dat1[i] = (byte)sTX2[i];
            }
            if( System.IO.File.Exists(sPath) == true )
                System.IO.File.Delete(sPath);
            System.IO.File.WriteAllBytes(sPath,Dat1);
            // copy File

            string sLicPath = "";
            // A non-empty sLicFile is copied into C:\GARTENIA\Daten\Lic, overwriting a file of the
            // same name. Copy errors, such as a missing source, are swallowed, and the ini file
            // has already been written by then.
            if( sLicFile.Length > 0 )
            {
                if( System.IO.Directory.Exists("C:\\GARTENIA\\Daten\\Lic") == false )
                    System.IO.Directory.CreateDirectory("C:\\GARTENIA\\Daten\\Lic");
                string sLicName = "";
                sLicName = System.IO.Path.GetFileName(sLicFile);
                sLicPath = System.IO.Path.Combine("C:\\GARTENIA\\Daten\\Lic",sLicName);
                try
                {
                    System.IO.File.Copy(sLicFile,sLicPath,true);
                }
                catch
                {
                }
            }
            return;
        }


        /// <summary>
        /// Writes install settings to HKLM\SOFTWARE\GARTENIA\Tachograph, creating GARTENIA and
        /// Tachograph if they are absent. It writes nothing when sInstFile is empty or missing, or
        /// when the serial number is not 19 characters. The raw length must be at least 19 and the
        /// trimmed length at most 19. So "1234-5678-9012-3456 " with a trailing space passes, but
        /// it is stored untrimmed.
        /// </summary>
        private void MakeRegenty(string sLicFile,string sInstFile,string sSN)
        {
            string sErr = "";
            Microsoft.Win32.RegistryKey RKey = null;
            Microsoft.Win32.RegistryKey GARTENIA = null;
            Microsoft.Win32.RegistryKey myKeyGARTENIATacho = null;
            if( sInstFile.Length <=0 )
                return;
            if( File.Exists(sInstFile) == false )
                return;
            if( sSN.Length < 19 )
                return;
            if( sSN.Trim().Length > 19 )
                return;

            System.Windows.Forms.Application.DoEvents();

            sErr="";
            try
            {
                RKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",true);
                if( RKey == null )
                    return;
                GARTENIA = RKey.OpenSubKey("GARTENIA",true);
                if( GARTENIA == null )
                    GARTENIA = RKey.CreateSubKey("GARTENIA");
                if( GARTENIA == null )
                    return;
                myKeyGARTENIATacho = GARTENIA.OpenSubKey("Tachograph",true);
                if( myKeyGARTENIATacho == null )
                    myKeyGARTENIATacho = GARTENIA.CreateSubKey("Tachograph");
                if( myKeyGARTENIATacho == null )
                    return;
                System.Windows.Forms.Application.DoEvents();
                // Each value has its own try block. A failed write is reported through
                // MakeOutputText, and the remaining values are still attempted.
                try{
                    myKeyGARTENIATacho.SetValue("InstTyp","",RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("InstTyp Error:" + sErr);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("MAINDIR","C:\\Program Files (x86)\\GARTENIA",RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                        MakeOutputText("MAINDIR Error:" + sErr);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("DATENDIR","C:\\GARTENIA\\Daten",RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("DATENDIR Error:" + sErr);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("VP","GARTENIA",RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("VP Error:" + sErr);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("Land","DE",RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("Land Error:" + sErr);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("SetupFile1",sInstFile,RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("SetupFile1 Error:" + sErr + " " + sInstFile);
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    myKeyGARTENIATacho.SetValue("SerialNumber",sSN,RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("SerialNumber Error:" + sErr + " " + sSN);
                }
                System.Windows.Forms.Application.DoEvents();
                try
                {
                    // An empty sLicFile stores an empty LicenceTxtFile, so a value left from an
                    // earlier install is cleared rather than kept.
                    if( sLicFile.Length <=0 )
                        myKeyGARTENIATacho.SetValue("LicenceTxtFile","",RegistryValueKind.String);
                    else
                        myKeyGARTENIATacho.SetValue("LicenceTxtFile",sLicFile,RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    
                    sErr = ex.Message;
                    MakeOutputText("LicenceTxtFile Error:" + sErr + " |" +sLicFile +"|" );
                }
                System.Windows.Forms.Application.DoEvents();
                string sPath ="";
                try
                {
                    sPath = "";
                    // LicenceTxtPath1 is the folder of sLicFile, or empty when none is given.
                    // Unlike MakeDKPreConfig, this step does not check that the file exists.
                    if( sLicFile.Length > 0)
                        sPath = System.IO.Path.GetDirectoryName(sLicFile);
                    myKeyGARTENIATacho.SetValue("LicenceTxtPath1",sPath,RegistryValueKind.String);
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("LicenceTxtPath1 Error:" + sErr + " |" +sPath +"|");
                }
                System.Windows.Forms.Application.DoEvents();
                try{
                    // SetupStart is stored as DWORD 1, while the other values here are strings.
                    myKeyGARTENIATacho.SetValue("SetupStart",1,RegistryValueKind.DWord); 
                }
                catch(Exception ex)
                {
                    sErr = ex.Message;
                    MakeOutputText("SetupStart Error:" + sErr + " " + sPath);
                }
                System.Windows.Forms.Application.DoEvents();
                myKeyGARTENIATacho.Close();
                GARTENIA.Close();
                RKey.Close();
            }
            catch(Exception ex)
            {
                // If the keys cannot be opened or created, the method ends here and also skips the
                // DKLicenceMonitor step.
                sErr = ex.Message;
                MakeOutputText("MakeRegenty Error:" + sErr  );
                return;
            }

            try
            {
                // Under DKLicenceMonitor, CustomerID is set to the default only when it is missing
                // or empty; an existing ID is kept. Errors in this step are ignored.
                RKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\GARTENIA\\DKLicenceMonitor",true);
                if( RKey == null )
                    RKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GARTENIA\\DKLicenceMonitor");
                if( RKey != null )
                {
                    sErr = "";
                    sErr =RKey.GetValue("CustomerID","").ToString();
                    if( sErr == "")
                    {
                        SetDefReg(RKey,"CustomerID","1000000-0001");
                        sErr = "";
                    }
                    RKey.Close();
                }
            }
            catch(Exception ex)
            {
                sErr = ex.Message;
                sErr = "";
            }
            System.Windows.Forms.Application.DoEvents();
            
        }

        /// <summary>
        /// Rebuilds the whole text on each call, newest first. The rows of dtMeldung are walked
        /// from last to first through column Meld and joined with line breaks. Rows "A", "B", "C"
        /// show as C, B, A.
        /// </summary>
        private void MakeDisplyText()
        {
            string sMessage = "";
            for(int i=dtMeldung.Rows.Count-1;i>=0;i--)
            {
                  if( sMessage.Length > 0 )
                        sMessage = sMessage + "\r\n";
                  sMessage = sMessage + dtMeldung.Rows[i]["Meld"].ToString();
            }

            TBAusgabe.Text = sMessage;
            TBAusgabe.Refresh();
            return;
        }




        #endregion

        /// <summary>
        /// The timer is disabled on entry and re-enabled only while bTh_RunInstall is true. So
        /// after the install stops, the success or failure branch runs once, until the timer is
        /// started again.
        /// </summary>
        private void TimWork_Tick(object sender, System.EventArgs e)
        {
            this.TimWork.Enabled = false;
            int iPos = this.PBarWork.Value;
            if( bTh_RunInstall == true )
            {
                // The bar moves 2 steps per tick and wraps. With Minimum 0 and Maximum 100, the
                // value 98 becomes 100, reaches the limit and restarts at 1.
                iPos = iPos + 2;
                if( iPos >= PBarWork.Maximum) 
                    iPos = PBarWork.Minimum + 1;
                PBarWork.Value = iPos;
                PBarWork.Refresh();
                this.MakeDisplyText();
                this.TimWork.Enabled = true;
                return;
            }
            // On success it shows the completion text and marks the buttons. It gives the serial
            // number to the activation dialog and shows that dialog modally. Then it rereads the
            // registry and, if the licence monitor path from frmInsallation_Shown exists, starts
            // it.
            if( bMake == true )
            {
                MakeOutputText("");
                MakeOutputText("Installation beendet\r\nSie können das Programm beenden." );
                this.MakeDisplyText();
                PBarWork.Value = PBarWork.Maximum;
                ButStart.BackColor = this.ColGreen;
                ButFree.BackColor = this.ColAct;
                ButFree.ForeColor = ColWhite;
                PBarWork.Refresh();
                oActivationMail.sSN  = this.GetSN_FromBlock();

                oActivationMail.ShowDialog();
                ReadReg();
                if( System.IO.File.Exists(this.sLicMonitor) == true)
                    this.WaitShell(sLicMonitor,"");
            }
            else
            { 
                // On failure the Start button turns red and the full bar marks the end, so the
                // user can start again after fixing the cause.
                MakeOutputText("");
                MakeOutputText("Installation hat einen Fehler erkannt.\r\n");
                MakeOutputText("Sie können die Installation erneut statren\r\nwenn die Fehlerquelle behoben ist, \r\noder das Programm beenden.");
                MakeDisplyText();
                ButStart.BackColor = ColRed;
                PBarWork.Value = PBarWork.Maximum;
                PBarWork.Refresh();
            }

        }
        /// <summary>
        /// Copies a directory's files into destDirName, creating it if needed and overwriting
        /// existing files. It recurses into subdirectories when copySubDirs is true. A missing
        /// source throws DirectoryNotFoundException.
        /// </summary>
        private void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }
            // Subdirectories are listed before the destination is created, so a destination newly
            // created inside the source is not copied into itself.
            DirectoryInfo[] dirs = dir.GetDirectories("*");
            // If the destination directory doesn't exist, create it. 
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, true);
            }
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
        /// <summary>
        /// Copies the folder of sIntallPath into sZielPath. sZielPath is deleted first so no files
        /// of an earlier setup remain, and errors from that delete are ignored. bFileCopy is true
        /// while copying. If the source folder is missing, the flag is reset and nothing is copied.
        /// </summary>
        private void DirectoryCopyRun()
        {
            this.bFileCopy = true;
            string sSource = Path.GetDirectoryName(this.sIntallPath);
            if( Directory.Exists(sSource) == false)
            {
                this.bFileCopy = false;
                return; 
            }
            try
            {
                if( Directory.Exists(this.sZielPath) == true)
                    Directory.Delete(this.sZielPath,true);
            }
            catch
            {
            }

            this.DirectoryCopy(sSource,this.sZielPath,true);
            this.bFileCopy = false;
            return;
        }

        /// <summary>
        /// Choosing the network source clears sSetupZIPFile, so a ZIP picked earlier is not used.
        /// </summary>
        private void RBNetz_CheckedChanged(object sender, System.EventArgs e)
        {
            this.sSetupZIPFile = "";
        }

        /// <summary>
        /// Choosing this source also clears sSetupZIPFile, for the same reason.
        /// </summary>
        private void rbCD_CheckedChanged(object sender, System.EventArgs e)
        {
            this.sSetupZIPFile = "";
        }

        /// <summary>
        /// The handler fires on both check and uncheck, and only checking opens the dialog. The ZIP
        /// path is cleared before the dialog. Cancelling therefore leaves it empty, and
        /// RunInstallThread then stops with the "not correct" message.
        /// </summary>
        private void rbZIP_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.rbZIP.Checked == true)
            {
                this.sSetupZIPFile = "";
                this.ButExit.BackColor = ColPass;
                this.OFile.Title = "Quelle der Installation";
                this.OFile.Filter =  "QUAVENORSetup.zip *.zip|*zip";
                this.OFile.FileName = "QUAVENORSetup.zip";
                this.OFile.InitialDirectory = "C:\\GARTENIA";
                if( this.OFile.ShowDialog() == DialogResult.OK )
                {
                    if( File.Exists(this.OFile.FileName) == true )
                    {
                        this.sIntallPath = this.OFile.FileName;
                        this.sSetupPath = Path.GetDirectoryName(this.OFile.FileName);
                        this.sSetupZIPFile = this.OFile.FileName;
                        this.MakeOutputText("Quelle der Installation ist: " + this.sIntallPath);
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a .lic file into TBLicFile. When CBLic is checked, the serial number
        /// is read from the full path, even after a cancelled dialog. The text between the first
        /// and second underscore must be 19 characters with three dashes.
        /// "C:\Lic\L_1234-5678-9012-3456_x.lic" gives 1234-5678-9012-3456, while an underscore in a
        /// folder name shifts the split.
        /// </summary>
        private void ButSearchLic_Click(object sender, System.EventArgs e)
        {
            string sPath ="";
            string sLicenceFileSN ="";
            this.ButExit.BackColor = ColPass;
            this.OFile.Title = "Lizens File Suchen";
            this.OFile.Filter =  "Lizens.lic *.LIC|*LIC";
            this.OFile.FileName = "";
            this.OFile.InitialDirectory = "C:\\GARTENIA";
            if( this.OFile.ShowDialog() == DialogResult.OK )
            {
                this.TBLicFile.Text = this.OFile.FileName;
            }

            if( this.CBLic.Checked == true)
            {
                sPath = this.TBLicFile.Text;
                if( File.Exists(sPath) == true)
                {
                    string [] sPool = sPath.Split('_');
                    if( sPool.Length < 2 )
                        return;
                    string sG = sPool[1];
                    sPool = sG.Split('-');
                    if( sPool.Length == 4 && sG.Length == 19 )
                    {
                        sLicenceFileSN = sG;
                        this.TBSN1.Text = sLicenceFileSN;
                        TBSN1.Refresh();
                    }
                
                }
            }
        }

        /// <summary>
        /// Checking CBLic enables the search button and opens the search at once.
        /// </summary>
        private void CBLic_CheckedChanged(object sender, System.EventArgs e)
        {
            if( this.CBLic.Checked == true )
            {
                this.ButSearchLic.Enabled = true;
                this.ButSearchLic_Click(this,e);
            }
            else
            {
                this.ButSearchLic.Enabled = false;
            }
        }


        /// <summary>
        /// Opens only existing keys. If SOFTWARE\GARTENIA\Tachograph is absent, it returns false
        /// without changing anything. It returns true once all path values have been set.
        /// </summary>
        private bool GetRegTachoPrev()
        {

            bool bR = false;
            Microsoft.Win32.RegistryKey RKey = null;
            Microsoft.Win32.RegistryKey GARTENIA = null;
            Microsoft.Win32.RegistryKey myKeyGARTENIATacho = null;
            try
            {
                RKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",true);
                if( RKey == null )
                    return bR;
                GARTENIA = RKey.OpenSubKey("GARTENIA",true);
                if( GARTENIA == null )
                    return bR;
                myKeyGARTENIATacho = GARTENIA.OpenSubKey("Tachograph",true);
                if( myKeyGARTENIATacho == null )
                    return bR;
                
                
                // SetDefReg overwrites any differing value, so these calls force each listed path
                // to its fixed value under C:\GARTENIA\Daten or C:\ProgramData\GARTENIA.
                this.SetDefReg(myKeyGARTENIATacho,"DATENDIR","C:\\GARTENIA\\Daten");
                this.SetDefReg(myKeyGARTENIATacho,"SETTINGSPATH","C:\\ProgramData\\GARTENIA");

                this.SetDefReg(myKeyGARTENIATacho,"LogPath","C:\\GARTENIA\\Daten\\LogPath");
                this.SetDefReg(myKeyGARTENIATacho,"WatchPath","C:\\GARTENIA\\Daten\\Container");

                // The previous ContainerPath is saved to sSaveContainer before SetDefReg replaces
                // it. On any exception, sSaveContainer is reset to empty.
                sSaveContainer = myKeyGARTENIATacho.GetValue("ContainerPath","").ToString();
                this.SetDefReg(myKeyGARTENIATacho,"ContainerPath","C:\\GARTENIA\\Daten\\Container");

                this.SetDefReg(myKeyGARTENIATacho,"DBPath","C:\\GARTENIA\\Daten\\Datenbanken");
                this.SetDefReg(myKeyGARTENIATacho,"ListPath","C:\\GARTENIA\\Daten\\Export");
                this.SetDefReg(myKeyGARTENIATacho,"StorePath","C:\\GARTENIA\\Daten\\Store");
                this.SetDefReg(myKeyGARTENIATacho,"DocumentsPath","C:\\GARTENIA\\Daten\\DocumentsPath");
                this.SetDefReg(myKeyGARTENIATacho,"ProtocolHeadDB","C:\\GARTENIA\\Daten\\Datenbanken\\ProtocolHead.mdb");
                this.SetDefReg(myKeyGARTENIATacho,"RecordSheetsArchive","C:\\GARTENIA\\Daten\\RecordSheetsArchive");
                this.SetDefReg(myKeyGARTENIATacho,"OWIPath","C:\\GARTENIA\\Daten\\OWI");
                this.SetDefReg(myKeyGARTENIATacho,"RecordSheetsPath","C:\\GARTENIA\\Daten\\RecordSheets");
                this.SetDefReg(myKeyGARTENIATacho,"ImagePilePath","C:\\GARTENIA\\Daten\\Scans");
                this.SetDefReg(myKeyGARTENIATacho,"EditPath","C:\\GARTENIA\\Daten\\ETC");

                myKeyGARTENIATacho.Close();
                GARTENIA.Close();
                RKey.Close();
                bR = true;
            }
            catch(Exception ex)
            {
                sSaveContainer = "";
                string sErr = ex.Message;
                MakeOutputText("Fehler in GetRegTachoPrev");
                MakeOutputText(sErr);
            }
            
            return bR;
        }
        /// <summary>
        /// Writes sItemNameValue whenever the current value differs, including when it is missing
        /// and so read as "". An existing different value is therefore replaced, not kept. A string
        /// passed to SetValue without a kind is stored as a registry string. Exceptions are
        /// swallowed, and DoEvents keeps the UI responsive before and after.
        /// </summary>
        private void SetDefReg(Microsoft.Win32.RegistryKey myKeyGARTENIATacho,string sItemName, string sItemNameValue)
        {
            string sPath = "";
            Application.DoEvents();
            try
            {
                sPath = myKeyGARTENIATacho.GetValue(sItemName,"").ToString();
                if( sPath != sItemNameValue )
                    myKeyGARTENIATacho.SetValue(sItemName,sItemNameValue);
            }
            catch
            {
            }
            Application.DoEvents();
        }
    }
}
