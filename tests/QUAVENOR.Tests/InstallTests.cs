/*
 * xUnit tests that drive the installation form by calling RunInstallThread directly with a serial
 * and a ZIP or download source. They then check log files, tool copies, the message table and
 * bMake. Downloads come from an HttpListener on a fixed local port. Other tests reach
 * GetModuleBySN, MakeProgListModulDT and GetRegTachoPrev by reflection and press the hidden Test
 * button.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QUAVENOR.Tests
{
    public class InstallTests
    {
        /// <summary>
        /// Must match the download address the form uses when ZIP is not chosen, or the download
        /// tests find no server.
        /// </summary>
        const string DownloadPrefix = "http://127.0.0.1:18473/";

        static void AssertInstalled(frmInsallation oForm)
        {
            foreach (string sPackage in FormHost.Packages)
            {
                // Each log is named after its package without the extension and must mention the
                // package name.
                string sLog = Path.Combine("C:\\QUAVENOR\\Installlog", Path.GetFileNameWithoutExtension(sPackage) + ".log");
                Assert.Contains(sPackage, File.ReadAllText(sLog));
            }
            // The Bridge package lies in the ZIP but must not be installed.
            Assert.False(File.Exists(Path.Combine("C:\\QUAVENOR\\Installlog", "setupQUAVENORBridge.log")));
            foreach (string sTool in FormHost.Tools)
                Assert.Equal(sTool, File.ReadAllText(Path.Combine("C:\\QUAVENOR\\Tool", sTool)));
            Assert.Equal("Installation abgeschlossen.", FormHost.Messages(oForm).Last());
            Assert.True(oForm.bMake);
        }

        static frmInsallation StartWithSerial(string sSerial)
        {
            frmInsallation oForm = FormHost.Start();
            // The whole serial, dashes included, goes into the first box alone.
            FormHost.Get<TextBox>(oForm, "TBSN1").Text = sSerial;
            oForm.bTh_RunInstall = true;
            return oForm;
        }

        static void ChooseZip(frmInsallation oForm, string sZip)
        {
            // Armed before rbZIP is checked, because choosing ZIP opens a modal dialog that would
            // block the test. The ZIP path is then set directly.
            FormHost.CancelNextDialog();
            FormHost.Get<RadioButton>(oForm, "rbZIP").Checked = true;
            oForm.sSetupZIPFile = sZip;
        }

        [Fact]
        public void InstallFromLocalZip()
        {
            frmInsallation oForm = StartWithSerial(FormHost.Serial);
            ChooseZip(oForm, FormHost.MakeSetupZip());
            // Runs on the test thread, so the install is over when this returns.
            oForm.RunInstallThread();
            AssertInstalled(oForm);
            oForm.Dispose();
        }

        [Fact]
        public void InstallThroughDownload()
        {
            string sZip = FormHost.MakeSetupZip();
            using (HttpListener oServer = new HttpListener())
            {
                oServer.Prefixes.Add(DownloadPrefix);
                oServer.Start();
                // Answers exactly one request with the whole ZIP, then the task ends.
                Task.Run(() =>
                {
                    HttpListenerContext oContext = oServer.GetContext();
                    byte[] bData = File.ReadAllBytes(sZip);
                    oContext.Response.ContentLength64 = bData.Length;
                    oContext.Response.OutputStream.Write(bData, 0, bData.Length);
                    oContext.Response.Close();
                });
                frmInsallation oForm = StartWithSerial(FormHost.Serial);
                oForm.RunInstallThread();
                AssertInstalled(oForm);
                Assert.Contains("Start Download", FormHost.Messages(oForm));
                oForm.Dispose();
            }
        }

        [Fact]
        public void IncompleteSerialMissingOrDamagedZipOrFailedDownloadStopsTheInstall()
        {
            // Only two of four groups, so the install must stop before sZielPath exists.
            frmInsallation oForm = StartWithSerial("51B8-52B8");
            oForm.RunInstallThread();
            Assert.Equal("Seriennummer nicht da oder unvolständig!", FormHost.Messages(oForm)[0]);
            Assert.False(oForm.bMake);
            Assert.False(Directory.Exists(oForm.sZielPath));
            oForm.Dispose();

            oForm = StartWithSerial(FormHost.Serial);
            ChooseZip(oForm, Path.Combine(Path.GetTempPath(), "missing.zip"));
            oForm.RunInstallThread();
            Assert.Equal("gewählter ZIP File nicht korrekt", FormHost.Messages(oForm).Last());
            Assert.False(oForm.bMake);
            Assert.False(Directory.Exists(oForm.sZielPath));
            oForm.Dispose();

            // The test config's download address, with nothing listening there.
            oForm = StartWithSerial(FormHost.Serial);
            oForm.RunInstallThread();
            Assert.Contains("Fehler oder Abbruch des Download!", FormHost.Messages(oForm));
            Assert.False(oForm.bMake);
            Assert.False(Directory.Exists(oForm.sZielPath));
            oForm.Dispose();

            string sDamaged = Path.Combine(Path.GetTempPath(), "damaged.zip");
            // The file exists but is no archive; only the missing final message and bMake are
            // checked.
            File.WriteAllText(sDamaged, "no ZIP archive");
            oForm = StartWithSerial(FormHost.Serial);
            ChooseZip(oForm, sDamaged);
            oForm.RunInstallThread();
            Assert.DoesNotContain("Installation abgeschlossen.", FormHost.Messages(oForm));
            Assert.False(oForm.bMake);
            oForm.Dispose();
        }

        [Fact]
        public void GetRegTachoPrevWritesMissingDefaults()
        {
            const string sTacho = "SOFTWARE\\GARTENIA\\Tachograph";
            // throwOnMissing false lets this pass when no key exists. The empty key then makes
            // GetRegTachoPrev write both defaults.
            Registry.LocalMachine.DeleteSubKeyTree(sTacho, false);
            Registry.LocalMachine.CreateSubKey(sTacho).Close();
            frmInsallation oForm = FormHost.Start();
            Assert.True((bool)FormHost.Call(oForm, "GetRegTachoPrev"));
            // sSaveContainer stays empty even though ContainerPath is written.
            Assert.Equal("", oForm.sSaveContainer);
            using (RegistryKey oKey = Registry.LocalMachine.OpenSubKey(sTacho))
            {
                Assert.Equal("C:\\GARTENIA\\Daten", oKey.GetValue("DATENDIR"));
                Assert.Equal("C:\\GARTENIA\\Daten\\Container", oKey.GetValue("ContainerPath"));
            }
            Registry.LocalMachine.DeleteSubKeyTree(sTacho);
            oForm.Dispose();
        }

        [Fact]
        public void ExitWhileTheDownloadWaitsCancelsIt()
        {
            using (HttpListener oServer = new HttpListener())
            {
                oServer.Prefixes.Add(DownloadPrefix);
                oServer.Start();
                // The request is accepted but never answered, so the download hangs. Wait then
                // proves it has begun before Exit is pressed.
                Task<HttpListenerContext> oRequest = oServer.GetContextAsync();
                frmInsallation oForm = StartWithSerial(FormHost.Serial);
                // A background thread cannot keep the test process alive if the install hangs.
                // Join with a timeout shows that Exit ended it.
                Thread oInstall = new Thread(oForm.RunInstallThread) { IsBackground = true };
                oInstall.Start();
                Assert.True(oRequest.Wait(20000));

                // Exit during a download must cancel it while leaving the form open and
                // undisposed.
                FormHost.Get<Button>(oForm, "ButExit").PerformClick();
                Assert.True(oInstall.Join(20000));
                Assert.False(oForm.IsDisposed);
                Assert.True(oForm.Visible);
                Assert.Contains("Abbruch des Downloads!", FormHost.Messages(oForm));
                Assert.False(oForm.bMake);
                // Drops the unanswered request so the listener can close.
                oRequest.Result.Response.Abort();
                oForm.Dispose();
            }
        }

        [Fact]
        public void GetModuleBySNRules()
        {
            frmInsallation oForm = FormHost.Start();
            DataTable dt = null;
            string sMeld = "";
            // Ref arguments come back through oArgs, so dt and sMeld are read from it after each
            // call.
            Func<string, int> GetModule = s =>
            {
                object[] oArgs = { s, dt, sMeld };
                int iRet = (int)FormHost.Call(oForm, "GetModuleBySN", oArgs);
                dt = (DataTable)oArgs[1];
                sMeld = (string)oArgs[2];
                return iRet;
            };
            Func<string[]> Modules = () => dt.Rows.Cast<DataRow>().Select(r => r["ModulNr"].ToString()).ToArray();
            // The modules every table starts with, whatever the serial.
            string[] sFixed = { "0", "1", "2", "3" };

            // One character short, or a trailing blank, gives -1.
            Assert.Equal(-1, GetModule("51B8-52B8-55AB-CDE"));
            Assert.Equal("Seriennummer nicht korrekt", sMeld);
            Assert.Equal(sFixed, Modules());
            Assert.Equal(-1, GetModule(FormHost.Serial + " "));

            // Lowercase first groups give -2 with the product message, yet the fixed modules are
            // still filled.
            Assert.Equal(-2, GetModule("51b8-52b8-55AB-CDEF"));
            Assert.Equal("Produke der SN umbekasnnt oder nicht unterstüzt", sMeld);
            Assert.Equal(sFixed, Modules());

            Assert.Equal(1, GetModule(FormHost.Serial));
            Assert.Equal("", sMeld);
            Assert.Equal(sFixed.Concat(new[] { "25", "50", "501400" }), Modules());

            // A different first group yields only module 50 beside the fixed ones.
            Assert.Equal(1, GetModule("50B8-52B8-L2AA-AAAA"));
            Assert.Equal(sFixed.Concat(new[] { "50" }), Modules());
            oForm.Dispose();
        }

        [Fact]
        public void MakeProgListModulDTRules()
        {
            frmInsallation oForm = FormHost.Start();
            DataTable dtProp = new DataTable();
            dtProp.Columns.Add("ModulNr");
            foreach (string sNr in new[] { "0", "25", "50", "510200", "1400", "501600" })
                dtProp.Rows.Add(sNr);
            // oArgs is reused below, and the out table is read back through it.
            object[] oArgs = { dtProp, null };
            // Six module numbers give six setup rows, in the order asserted below.
            Assert.Equal(6, (int)FormHost.Call(oForm, "MakeProgListModulDT", oArgs));
            DataTable dt = (DataTable)oArgs[1];
            Assert.Equal(new[] { "LinkCreate.exe", "setupQUAVENORTermin.msi", "setupQUAVENORTachoStation.msi",
                "setupQUAVENORTachoView.msi", "setupQUAVENORTachoViewBasic.msi", "setupQUAVENORUrlaub.msi" },
                dt.Rows.Cast<DataRow>().Select(r => r["SetupName"].ToString()));
            // An empty module table gives -2.
            Assert.Equal(-2, (int)FormHost.Call(oForm, "MakeProgListModulDT", new DataTable(), null));

            dtProp.Rows.Clear();
            dtProp.Rows.Add("25");
            dtProp.Rows.Add("501400\t");
            // Two numbers, one with a trailing tab, give a count of 4.
            Assert.Equal(4, (int)FormHost.Call(oForm, "MakeProgListModulDT", oArgs));
            oForm.Dispose();
        }

        [Fact]
        public void HiddenTestButtonStopsAtTheLicenceMonitorsCheck()
        {
            frmInsallation oForm = FormHost.Start();
            FormHost.Get<TextBox>(oForm, "TBSN1").Text = FormHost.Serial;
            Button oTest = FormHost.Get<Button>(oForm, "ButTest");
            // PerformClick does nothing on a hidden button. The monitor's refusal then ends the
            // run before sZielPath is created.
            oTest.Visible = true;
            oTest.PerformClick();
            Assert.Contains("Seriennummer nickt korreckt!", FormHost.Messages(oForm));
            Assert.False(Directory.Exists(oForm.sZielPath));
            oForm.Dispose();
        }
    }
}
