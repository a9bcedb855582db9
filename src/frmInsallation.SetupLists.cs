/*
 * Builds the list of installer files that a serial number's licensed modules need, and in the
 * click handler also unpacks those files, copies them and starts the install program. MyTestClick
 * checks a 19-character serial through oMonitor.SNCheck and GetModulBySN. It maps each module
 * number in the returned list to a display name and a setup file in a three-column DataTable
 * (Module, ModuleName, SetupName). It then gets a ZIP either by download or from sSetupZIPFile,
 * extracts it to sZielPath, copies the listed files into C:\QUAVENOR and C:\QUAVENOR\Install, and
 * runs the copied .exe. MakeProgListBySN and MakeProgListModulDT build the same kind of table from
 * a serial's module list or from a table with a ModulNr column, dropping modules whose non-empty
 * setup file is already listed. ButStart_Click starts RunInstallThread on a new thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace QUAVENOR {
    public partial class frmInsallation : Form {

        /// <summary>
        /// Runs the whole serial-to-install sequence in one handler. Every failure writes a message
        /// with MakeOutputText and then either jumps to LabExit or falls through to it, so the
        /// closing button reset runs on every path. It sets Cursor and progress-bar values
        /// directly, so it has to run on the thread that owns the form.
        /// </summary>
        private void MyTestClick(object sender, EventArgs e) {

            ClearQuavenorCD();
            int iRes = 0;
            string sMeld = "";
            string sSN = "";
            string sModulelist = "";
            bool bOk = true;
            string sZipFile = "";
            string sLocalPath = "";
            string sDownFile = "";

            // The serial must be exactly 19 characters before any check is tried; a shorter or
            // longer value only prints the two prompts.
            sSN = GetSN_FromBlock();
            if (sSN.Length != 19) {
                MakeOutputText("Seriennummer nicht da oder unvolständig!");
                MakeOutputText("Bitte Ihre Seriennummer eingeben!");
                bOk = false;
            } else {
                // SNCheck must return exactly 1; any other value, including 0 or a negative one,
                // counts as an invalid serial.
                iRes = oMonitor.SNCheck(sSN);
                if (iRes != 1) {
                    bOk = false;
                    MakeOutputText("Seriennummer nickt korreckt!");
                } else {
                    //Get SN for Load Files
                    sMeld = "";
                    sModulelist = "";
                    // GetModulBySN fills sModulelist with the serial's modules; a result below 1
                    // is reported as an invalid serial even though the length and SNCheck tests
                    // passed.
                    iRes = GetModulBySN(sSN, ref sMeld, ref sModulelist);
                    if (iRes < 1) {
                        bOk = false;
                        MakeOutputText("Seriennummer nickt korreckt!");
                    } else {
                        string[] sArrData, sArrDataSub;

                        // One row per file to fetch: Module holds the module number (or "0"/"1"
                        // for the fixed entries), ModuleName a display name, and SetupName the
                        // file name looked up in the extracted folder.
                        DataTable dtDataInstall = new DataTable();
                        dtDataInstall.Columns.Add("Module");
                        dtDataInstall.Columns.Add("ModuleName");
                        dtDataInstall.Columns.Add("SetupName");
                        string sModuleNr = "";
                        string sSetupName = "";

                        bool bFind;
                        int i, i1;
                        string sSetupDir, sMessage, sTestPath, sRootPath, sCopyFrom, sCopyTo, sRunSetupFile;
                        int j;

                        // The list is made of '|'-separated entries with two ';'-separated fields,
                        // and only the second field, the module number, is used. Entries with any
                        // other field count are skipped, so an empty list or a trailing '|' adds
                        // nothing.
                        sArrData = sModulelist.Split('|');

                        // Module "0" is special in the copy loop below: its file goes to the root
                        // folder instead of Install, and an .exe there becomes the program that is
                        // launched.
                        dtDataInstall.Rows.Add("0", "Kraft Install", "QuavenorInstall.exe");

                        // These three files are listed for every serial, ahead of any module rows,
                        // so the duplicate check below also sees setupQUAVENORLicence.msi.
                        dtDataInstall.Rows.Add("1", "Licenc/AdminTool", "setupQUAVENORLicence.msi");
                        dtDataInstall.Rows.Add("1", "Licenc/AdminTool", "collections.cdf");
                        dtDataInstall.Rows.Add("1", "Licenc/AdminTool", "modules.mdf");

                        bFind = false;

                        for (i = 0; i < sArrData.Length; i++) {
                            sArrDataSub = sArrData[i].Split(';');
                            if (sArrDataSub.Length == 2) {
                                sModuleNr = ""; sSetupName = "";
                                // Unknown numbers leave both names empty and still produce a row
                                // with blank ModuleName and SetupName. Several numbers share one
                                // setup file; for example 50, 250 and 500050 all map to
                                // setupQUAVENORTachoStation.msi.
                                if (sArrDataSub[1] == "75") { sModuleNr = "GARTENIA-View"; sSetupName = ""; }
                                if (sArrDataSub[1] == "25") { sModuleNr = "TerminWarmer"; sSetupName = "setupQUAVENORTermin.msi"; }
                                if (sArrDataSub[1] == "50") { sModuleNr = "KeyDownload"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "500050") { sModuleNr = "KeyDownload"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "250") { sModuleNr = "KeyDownload"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "1200") { sModuleNr = "CardReader"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "501200") { sModuleNr = "CardReader"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "501100") { sModuleNr = "TachoScann"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510200") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510300") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510400") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510500") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510700") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "510600") { sModuleNr = "TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                                if (sArrDataSub[1] == "1400") { sModuleNr = "TachoViewTrans"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "501400") { sModuleNr = "TachoViewTrans"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "501500") { sModuleNr = "TachoViewPolice"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "501600") { sModuleNr = "TachoViewExpert"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "503300") { sModuleNr = "TachoViewSozial"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "503100") { sModuleNr = "TachoViewDB"; sSetupName = "setupQUAVENORTachoView.msi"; }
                                if (sArrDataSub[1] == "507101") { sModuleNr = "TachoViewBasic"; sSetupName = "setupQUAVENORTachoViewBasic.msi"; }
                                if (sArrDataSub[1] == "503800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                                if (sArrDataSub[1] == "3800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                                if (sArrDataSub[1] == "507700") { sModuleNr = "QuickView Transport"; sSetupName = ""; }
                                if (sArrDataSub[1] == "507800") { sModuleNr = "QuickView Transport Professional"; sSetupName = ""; }
                                if (sArrDataSub[1] == "506600") { sModuleNr = "TachoArchiv I"; sSetupName = ""; }
                                if (sArrDataSub[1] == "506700") { sModuleNr = "TachoArchiv II"; sSetupName = ""; }
                                if (sArrDataSub[1] == "509700") { sModuleNr = "OrasioBridge"; sSetupName = "setupQUAVENORBridge.msi"; }
                                if (sArrDataSub[1] == "3600") { sModuleNr = "GARTENIA-Time/Dienstlpan"; sSetupName = ""; }
                                if (sArrDataSub[1] == "520100") { sModuleNr = "TachoCalibration"; sSetupName = ""; }
                                if (sArrDataSub[1] == "500070") { sModuleNr = "QUAVENOR-TachoCalendar"; sSetupName = ""; }
                                bFind = false;
                                // Looks for the setup file among the rows already added, including
                                // the fixed ones. An empty sSetupName never sets bFind, so modules
                                // without a setup file are always added, even repeatedly. Example:
                                // the list "a;50|b;250" adds the TachoStation row for 50 and skips
                                // 250 because its file is already present.
                                for (i1 = 0; i1 < dtDataInstall.Rows.Count; i1++) {
                                    if (sSetupName != "") { //bei View nicht zweimal Download
                                        if (dtDataInstall.Rows[i1]["SetupName"].ToString() == sSetupName) {
                                            bFind = true;
                                            break;
                                        }
                                        else bFind = false;
                                    }
                                }
                                if (!bFind) {//kein zweimal Eintrag
                                    dtDataInstall.Rows.Add(sArrDataSub[1], sModuleNr, sSetupName);
                                    //add anpassungen
                                    if (sSetupName == "setupQUAVENORTachoView.msi") {
                                        dtDataInstall.Rows.Add(sArrDataSub[1], sModuleNr, "setupQUAVENORTachoViewBasic.msi");
                                        dtDataInstall.Rows.Add(sArrDataSub[1], sModuleNr, "setupQUAVENORUrlaub.msi");
                                    }
                                }
                                bFind = false;
                            }
                        }

                        iRes = 0;

                        // The radio buttons choose where the ZIP comes from: RBNetz downloads
                        // QUAVENOR_SPED_Install.zip, and rbZIP uses the file already picked in
                        // sSetupZIPFile. If neither is checked, sZipFile stays empty, extraction
                        // is skipped and copying works from sZielPath as it is.
                        if (RBNetz.Checked) {
                            sDownFile = "QUAVENOR_SPED_Install.zip";
                            MakeOutputText("Download ZIP File");
                            // A download counts only if it returns a positive value and the local
                            // file it reports actually exists.
                            iRes=DownloadGARTENIA(sDownFile, ref sLocalPath);
                            if (iRes > 0 && File.Exists(sLocalPath)) {
                                bOk = true;
                                sZipFile = sLocalPath;
                            }
                            else {
                                bOk = false;
                                sZipFile = "";
                                goto LabExit;
                            }
                        }
                        if (rbZIP.Checked) {
                            //install File?
                            if (File.Exists(sSetupZIPFile)) {
                                sZipFile = sSetupZIPFile;
                                bOk = true;
                            }
                            else {
                                MakeOutputText("gewählter ZIP File nicht korrekt;");
                                bOk = false;
                                goto LabExit;
                            }
                        }

                        //Install Unzip and Execute
                        if (bOk && File.Exists(sZipFile)) {
                            sMessage = "";
                            // The wait cursor and the timer-driven progress bar cover the blocking
                            // ExtractToDir call; afterwards the bar is set to its maximum and the
                            // timer stops.
                            Cursor = Cursors.WaitCursor;
                            MakeOutputText("Bitte warten Dateien werden vorbereitet ...");
                            Cursor = Cursors.WaitCursor;
                            PBarWork.Value = PBarWork.Minimum;
                            TimWork.Enabled = true;
                            // Success is judged by whether the sMessage that ExtractToDir fills in
                            // names an existing directory; the returned iRes is not used for that.
                            iRes = oCZip2tool.ExtractToDir(sZipFile, sZielPath, ref sMessage);
                            Cursor = Cursors.Default;
                            PBarWork.Value = PBarWork.Maximum;
                            TimWork.Enabled = false;
                            MakeOutputText("Dateien IO!");

                            Cursor = Cursors.Default;
                            if (Directory.Exists(sMessage)) {
                                bOk = true;
                            } else {
                                bOk = false;
                                MakeOutputText("Install Verzeichnis nicht erkannt.");
                                goto LabExit;
                            }
                        }

                        // Both target folders are fixed paths on drive C. The top-level files in
                        // Install are deleted, while its subfolders are left, so only this run's
                        // setup files are added there.
                        sRootPath = "C:\\QUAVENOR";
                        if (!Directory.Exists(sRootPath)) {
                            Directory.CreateDirectory(sRootPath);
                        }

                        sTestPath = "C:\\QUAVENOR\\Install";
                        if (!Directory.Exists(sTestPath)) {
                            Directory.CreateDirectory(sTestPath);
                        } else { //alle Files Löschen
                            sCopyFrom = "";
                            foreach (string d in Directory.GetFiles(sTestPath)) {
                                sCopyFrom = d;
                                if (File.Exists(sCopyFrom)) {
                                    File.Delete(sCopyFrom);
                                }
                            }
                        }

                        //Copy Licenc and other files
                        sCopyFrom = "";
                        sCopyTo = "";
                        sRunSetupFile = "";
                        // Setup files are expected directly in sZielPath. If the licence MSI is
                        // not there but sits in a QUAVENOR-Setup subfolder, that subfolder becomes
                        // the source for every file.
                        sSetupDir = sZielPath;
                        if (!File.Exists(sSetupDir + "\\setupQUAVENORLicence.msi")) {
                            string ss=System.IO.Path.Combine(sSetupDir, "QUAVENOR-Setup", "setupQUAVENORLicence.msi");
                            if (File.Exists(ss)) sSetupDir=Path.GetDirectoryName(ss);
                        }
                        // Rows with Module "0" go to the root folder, and an .exe among them
                        // becomes sRunSetupFile; all other rows go to Install. Rows whose file is
                        // missing from the source are skipped without a message. This includes
                        // rows with an empty SetupName, whose combined path is the folder itself.
                        for (j = 0; j < dtDataInstall.Rows.Count; j++) {
                            if (dtDataInstall.Rows[j]["Module"].ToString() != "0") {
                                sCopyFrom = System.IO.Path.Combine(sSetupDir, dtDataInstall.Rows[j]["SetupName"].ToString());
                                sCopyTo = System.IO.Path.Combine(sTestPath, dtDataInstall.Rows[j]["SetupName"].ToString());
                            }
                            else {
                                sCopyFrom = System.IO.Path.Combine(sSetupDir, dtDataInstall.Rows[j]["SetupName"].ToString());
                                sCopyTo = System.IO.Path.Combine(sRootPath, dtDataInstall.Rows[j]["SetupName"].ToString());
                                if (Path.GetExtension(sCopyTo).ToUpper() == ".EXE") sRunSetupFile = sCopyTo;
                            }
                            if (File.Exists(sCopyFrom)) {
                                // File.Copy without overwrite throws when the target exists, hence
                                // the delete first.
                                if (File.Exists(sCopyTo)) File.Delete(sCopyTo);
                                File.Copy(sCopyFrom, sCopyTo);
                            }
                        }

                        sCopyFrom = "";
                        // WaitShell is called with /msg only if the root .exe exists at its target
                        // path. That path is set even when the source file was missing, so a file
                        // left there by an earlier run would still be launched.
                        if (File.Exists(sRunSetupFile) && Directory.Exists(sTestPath)) {
                            WaitShell(sRunSetupFile, "/msg");
                        }
                    }
                }
            }

        // Reached on every path: after success, by falling through from the validation failures,
        // and by the goto jumps. It resets the buttons to their finished look and clears bRun.
        LabExit:
            bOk = false;
            ClearQuavenorCD();
            MakeOutputText("");
            MakeOutputText("********************************");
            MakeOutputText("Sie können das Programm beenden.");
            MakeOutputText("Installation ist abgeschossen!");
            ButExit.Text = "Abschließen";
            ButStart.BackColor = SystemColors.Control;
            ButStart.ForeColor = SystemColors.ControlText;
            ButLicMan.BackColor = SystemColors.Control;
            ButLicMan.ForeColor = SystemColors.ControlText;
            ButFree.BackColor = SystemColors.Control;
            ButExit.BackColor = ColActFinish;
            ButExit.ForeColor = ColWhite;
            ButStart.Refresh();
            bRun = false;
        }

        /// <summary>
        /// Builds the file list from a table whose ModulNr column holds module numbers, with the
        /// same mapping and duplicate rules as the serial-based version; the tool entries 0 to 3
        /// are mapped like any other number. Returns -1 for a null table, -2 for an empty one, and
        /// otherwise the number of rows created. dtModule is passed by ref so a null can be
        /// replaced by a new table. An existing table is emptied of rows and columns first, so
        /// after an error return it has the three columns and no rows.
        /// </summary>
        int MakeProgListModulDT(DataTable DTPropModule, ref DataTable dtModule) {
            int iRes = 0;
            if (dtModule == null) dtModule = new DataTable(); else { dtModule.Rows.Clear(); dtModule.Columns.Clear(); }
            dtModule.Columns.Add("Module");
            dtModule.Columns.Add("ModuleName");
            dtModule.Columns.Add("SetupName");

            bool bFind;
            string sModuleNr = "";
            string sSetupName = "";
            string sModulNr = "";

            if (DTPropModule == null) {
                iRes = -1;
                return iRes;
            }
            if (DTPropModule.Rows.Count <= 0) {
                iRes = -2;
                return iRes;
            }

            for (int i2 = 0; i2 < DTPropModule.Rows.Count; i2++) {

                // ModulNr is trimmed so padded values such as " 50 " still match; a row set
                // without a ModulNr column makes the indexer throw.
                sModulNr = DTPropModule.Rows[i2]["ModulNr"].ToString().Trim();
                sModuleNr = ""; sSetupName = "";
                if (sModulNr == "0") { sModuleNr = "QUAVENORTool"; sSetupName = "LinkCreate.exe"; }
                if (sModulNr == "1") { sModuleNr = "QUAVENORTeamViewer"; sSetupName = "TeamViewerQS.exe"; }
                if (sModulNr == "2") { sModuleNr = "QuavenorTeamViewer"; sSetupName = "QuavenorTeamViewer.ico"; }
                if (sModulNr == "3") { sModuleNr = "QUAVENORTool"; sSetupName = "Treiber.exe"; }
                if (sModulNr == "75") { sModuleNr = "GARTENIA-View"; sSetupName = ""; }
                if (sModulNr == "25") { sModuleNr = "QUAVENOR-TerminWarmer"; sSetupName = "setupQUAVENORTermin.msi"; }
                if (sModulNr == "50") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "500050") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "250") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "1200") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "501200") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "501100") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510200") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510300") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510400") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510500") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510700") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "510600") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                if (sModulNr == "1400") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "501400") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "501500") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "501600") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "503300") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "503100") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                // 507800 matches twice: this line sets the TachoView setup, and the later
                // QuickView line changes only the name. The result is a row named "QuickView
                // Transport Professional" with setupQUAVENORTachoView.msi, followed by the Basic
                // and Urlaub rows.
                if (sModulNr == "507800") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                if (sModulNr == "507101") { sModuleNr = "QUAVENOR-TachoViewBasic"; sSetupName = "setupQUAVENORTachoViewBasic.msi"; }
                if (sModulNr == "509700") { sModuleNr = "QUAVENOR-Bridge"; sSetupName = "setupQUAVENORBridge.msi"; }
                if (sModulNr == "503800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                if (sModulNr == "3800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                if (sModulNr == "507700") { sModuleNr = "QuickView Transport"; sSetupName = ""; }
                if (sModulNr == "507800") { sModuleNr = "QuickView Transport Professional"; }
                if (sModulNr == "506600") { sModuleNr = "TachoArchiv I"; sSetupName = ""; }
                if (sModulNr == "506700") { sModuleNr = "TachoArchiv II"; sSetupName = ""; }
                if (sModulNr == "3600") { sModuleNr = "GARTENIA-Time/Dienstlpan"; sSetupName = ""; }
                if (sModulNr == "520100") { sModuleNr = "TachoCalibration"; sSetupName = ""; }
                if (sModulNr == "500070") { sModuleNr = "QUAVENOR-TachoCalendar"; sSetupName = ""; }

                bFind = false;
                // Same duplicate check as in MyTestClick: only a non-empty setup file already in
                // the table causes a module to be skipped.
                for (int i = 0; i < dtModule.Rows.Count; i++) {
                    if (sSetupName != "")
                    {
                        if (dtModule.Rows[i]["SetupName"].ToString() == sSetupName) {
                            bFind = true;
                            break;
                        }
                        else bFind = false;
                    }
                }
                if (!bFind) {
                    dtModule.Rows.Add(sModulNr, sModuleNr, sSetupName);
                    // The extra Basic and Urlaub rows are added without the duplicate check and
                    // carry the TachoView row's module number.
                    if (sSetupName == "setupQUAVENORTachoView.msi") {
                        dtModule.Rows.Add(sModulNr, "QUAVENOR-TachoViewBasic", "setupQUAVENORTachoViewBasic.msi");
                        dtModule.Rows.Add(sModulNr, "QUAVENOR-Urlaub", "setupQUAVENORUrlaub.msi");
                    }
                }
            }
            // The count includes the extra Basic and Urlaub rows, so it can be higher than the
            // number of input rows.
            iRes = dtModule.Rows.Count;
            return iRes;
        }//MakeProgListModulDT

        /// <summary>
        /// Fetches a serial's module list with GetModulBySN and turns it into the file table.
        /// Returns -1 for a serial that is not 19 characters long, leaving dtModule untouched, and
        /// -2 when GetModulBySN reports less than 1, leaving the table with its columns and no
        /// rows. Otherwise it returns the row count. Unlike MyTestClick, it does not call SNCheck.
        /// </summary>
        int MakeProgListBySN(string sSN, ref DataTable dtModule) {
            int iRes = 0;
            int iRead = 0;
            string sMeld = "";
            if (sSN.Length != 19) { //SN korrekt
                return -1;
            }
            if (dtModule == null) dtModule = new DataTable(); else { dtModule.Rows.Clear(); dtModule.Columns.Clear(); }
            dtModule.Columns.Add("Module");
            dtModule.Columns.Add("ModuleName");
            dtModule.Columns.Add("SetupName");
            string sModulelist = "";
            bool bFind;
            string sModuleNr = "";
            string sSetupName = "";
            string[] sArrData, sArrDataSub;

            //Get SN for Load Files
            iRead = GetModulBySN(sSN, ref sMeld, ref sModulelist);
            if (iRead < 1) {
                MakeOutputText("Seriennummer nickt korreckt!");
                iRes = -2;
                return iRes;
            } else {
                // Same list format as in MyTestClick: only the second ';' field of each '|' entry
                // is used, and entries with another field count are ignored.
                sArrData = sModulelist.Split('|');

                //setup files
                dtModule.Rows.Add("0", "QUAVENORTool", "LinkCreate.exe");
                // The four tool files for 0 to 3 head every list and take part in the duplicate
                // check like module rows.
                dtModule.Rows.Add("1", "QUAVENORTool", "TeamViewerQS.exe");
                dtModule.Rows.Add("2", "QUAVENORTool", "QuavenorTeamViewer.ico");
                dtModule.Rows.Add("3", "QUAVENORTool", "Treiber.exe");

                bFind = false;

                for (int i = 0; i < sArrData.Length; i++) {
                    sArrDataSub = sArrData[i].Split(';');
                    if (sArrDataSub.Length == 2) {
                        sModuleNr = ""; sSetupName = "";
                        if (sArrDataSub[1] == "75") { sModuleNr = "GARTENIA-View"; sSetupName = ""; }
                        if (sArrDataSub[1] == "25") { sModuleNr = "QUAVENOR-TerminWarmer"; sSetupName = "setupQUAVENORTermin.msi"; }
                        if (sArrDataSub[1] == "50") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "500050") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "250") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "1200") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "501200") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "501100") { sModuleNr = "QUAVENOR-TachoStation"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510200") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510300") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510400") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510500") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510700") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "510600") { sModuleNr = "QUAVENOR-TachoStatio"; sSetupName = "setupQUAVENORTachoStation.msi"; }
                        if (sArrDataSub[1] == "1400") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "501400") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "501500") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "501600") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "503300") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "503100") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        // As in MakeProgListModulDT, 507800 first gets the TachoView setup, and
                        // the later QuickView line only renames it. It therefore also brings in
                        // the Basic and Urlaub rows.
                        if (sArrDataSub[1] == "507800") { sModuleNr = "QUAVENOR-TachoView"; sSetupName = "setupQUAVENORTachoView.msi"; }
                        if (sArrDataSub[1] == "507101") { sModuleNr = "QUAVENOR-TachoViewBasic"; sSetupName = "setupQUAVENORTachoViewBasic.msi"; }
                        if (sArrDataSub[1] == "509700") { sModuleNr = "QUAVENOR-Bridge"; sSetupName = "setupQUAVENORBridge.msi"; }
                        if (sArrDataSub[1] == "503800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                        if (sArrDataSub[1] == "3800") { sModuleNr = "TachoEdit"; sSetupName = ""; }
                        if (sArrDataSub[1] == "507700") { sModuleNr = "QuickView Transport"; sSetupName = ""; }
                        if (sArrDataSub[1] == "507800") { sModuleNr = "QuickView Transport Professional"; }
                        if (sArrDataSub[1] == "506600") { sModuleNr = "TachoArchiv I"; sSetupName = ""; }
                        if (sArrDataSub[1] == "506700") { sModuleNr = "TachoArchiv II"; sSetupName = ""; }
                        if (sArrDataSub[1] == "3600") { sModuleNr = "GARTENIA-Time/Dienstlpan"; sSetupName = ""; }
                        if (sArrDataSub[1] == "520100") { sModuleNr = "TachoCalibration"; sSetupName = ""; }
                        if (sArrDataSub[1] == "500070") { sModuleNr = "QUAVENOR-TachoCalendar"; sSetupName = ""; }

                        bFind = false;
                        // A module is skipped only when its non-empty setup file is already in the
                        // table; modules without a setup file are always added.
                        for (int i2 = 0; i2 < dtModule.Rows.Count; i2++) {
                            if (sSetupName != "")//bei View nicht zweimal Download
                            {
                                if (dtModule.Rows[i2]["SetupName"].ToString() == sSetupName) {
                                    bFind = true;
                                    break;
                                }
                                else bFind = false;
                            }
                        }
                        if (!bFind) {//kein zweimal Eintrag
                            dtModule.Rows.Add(sArrDataSub[1], sModuleNr, sSetupName);
                            //add anpassungen
                            if (sSetupName == "setupQUAVENORTachoView.msi") {
                                dtModule.Rows.Add(sArrDataSub[1], "QUAVENOR-TachoViewBasic", "setupQUAVENORTachoViewBasic.msi");
                                dtModule.Rows.Add(sArrDataSub[1], "QUAVENOR-Urlaub", "setupQUAVENORUrlaub.msi");
                            }
                        }
                    }
                }//for alle Datensätze
                bFind = false;
            }
            // The count covers the four tool rows plus every module and extra row, so a successful
            // call returns at least 4.
            iRes = dtModule.Rows.Count;
            return iRes;
        }//MakeProgListBySN

        /// <summary>
        /// Starts a new worker thread running RunInstallThread on each click. bTh_RunInstall and
        /// TimWork are set, and old entries in dtMeldung are cleared, before the thread starts, so
        /// the thread sees these values from its first step.
        /// </summary>
        private void ButStart_Click(object sender, EventArgs e) {
            bTh_RunInstall = true;
            TimWork.Enabled = true;
            dtMeldung.Rows.Clear();
            Th_Install = new Thread(RunInstallThread);
            Th_Install.Start();
        }
    }
}
