/*
 * Drives the installer form through the FormHost helper and checks how its controls react to
 * edits, clicks, the clipboard, a licence file and a registry entry. Key presses are fed in
 * through reflection rather than a real keyboard. The test-local Blocks helper reads the four
 * serial number boxes back as one dash-joined string for comparison. The registry test changes a
 * machine-wide value and puts it back in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QUAVENOR.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Calls the protected Control.OnKeyPress through reflection so the form's KeyPress
        /// handlers run without a real keystroke. It returns KeyChar as the handlers left it, so
        /// '\0' means the key was replaced.
        /// </summary>
        static char Press(TextBox oBlock, char cKey)
        {
            KeyPressEventArgs oArgs = new KeyPressEventArgs(cKey);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oBlock, new object[] { oArgs });
            return oArgs.KeyChar;
        }

        /// <summary>
        /// Joins the four block texts with "-". When every block is empty the result is "---".
        /// </summary>
        static string Blocks(Form oForm)
        {
            return string.Join("-", new[] { "TBSN1", "TBSN2", "TBSN3", "TBSN4" }.Select(s => FormHost.Get<TextBox>(oForm, s).Text));
        }

        [Fact]
        public void SerialKeysAreFilteredAndCopiedOrCleared()
        {
            frmInsallation oForm = FormHost.Start();
            TextBox oBlock = FormHost.Get<TextBox>(oForm, "TBSN3");
            // Digits and the letters A, M, R and Z pass through unchanged, and lowercase letters
            // come back in upper case. N to Q, the dash, the underscore and the space are turned
            // into '\0'.
            Assert.Equal("09AMRZ", new string("09AMRZ".Select(c => Press(oBlock, c)).ToArray()));
            Assert.Equal("AMRZ", new string("amrz".Select(c => Press(oBlock, c)).ToArray()));
            Assert.All("NOPQnopq-_ ", c => Assert.Equal('\0', Press(oBlock, c)));
            // Backspace is let through so a block can still be edited.
            Assert.Equal('\b', Press(oBlock, '\b'));

            FormHost.Get<TextBox>(oForm, "TBSN1").Text = FormHost.Serial;
            // The clipboard is first set to other text, so the next assert proves that Ctrl+C
            // (char 3) wrote the serial.
            Clipboard.SetText("empty");
            Assert.Equal((char)3, Press(oBlock, (char)3));
            Assert.Equal(FormHost.Serial, Clipboard.GetText());
            // Ctrl+V is char 22. With the serial on the clipboard, the test expects all four
            // blocks to end up empty.
            Press(oBlock, (char)22);
            Assert.Equal("---", Blocks(oForm));
            oForm.Dispose();
        }

        [Fact]
        public void PastedSerialIsSplitOverTheBlocksAndHighlightsStart()
        {
            frmInsallation oForm = FormHost.Start();
            // Putting the whole serial into the second block spreads it over all four blocks, and
            // the start button takes the colour 17, 96, 162.
            FormHost.Get<TextBox>(oForm, "TBSN2").Text = FormHost.Serial;
            Assert.Equal(FormHost.Serial, Blocks(oForm));
            Assert.Equal(Color.FromArgb(255, 17, 96, 162), FormHost.Get<Button>(oForm, "ButStart").BackColor);
            oForm.Dispose();
        }

        [Fact]
        public void LicenceFileGivesItsSerialToTheBlocks()
        {
            // The licence file is empty and sits in a fresh temporary folder. Any serial that
            // reaches the blocks must therefore come from the "Firma_<serial>_1.LIC" file name.
            string sDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            string sLic = Path.Combine(sDir, "Firma_" + FormHost.Serial + "_1.LIC");
            File.WriteAllText(sLic, "");
            frmInsallation oForm = FormHost.Start();
            Button oSearch = FormHost.Get<Button>(oForm, "ButSearchLic");
            CheckBox oLic = FormHost.Get<CheckBox>(oForm, "CBLic");
            FormHost.CancelNextDialog();
            // Ticking CBLic enables the search button, and unticking it disables the button again.
            oLic.Checked = true;
            Assert.True(oSearch.Enabled);

            FormHost.Get<TextBox>(oForm, "TBLicFile").Text = sLic;
            FormHost.CancelNextDialog();
            oSearch.PerformClick();
            Assert.Equal(FormHost.Serial, Blocks(oForm));
            oLic.Checked = false;
            Assert.False(oSearch.Enabled);
            oForm.Dispose();
        }

        [Fact]
        public void LicenceMonitorButtonsStartItAndTakeTheSerialFromTheClipboard()
        {
            // The PATH is split on ':'. First throws, and so fails the test, if no PATH folder
            // holds a DKLicenceMonitor file.
            string sMonitor = Environment.GetEnvironmentVariable("PATH").Split(':')
                .Select(s => Path.Combine(s, "DKLicenceMonitor")).First(File.Exists);
            // This writes under HKLM, so the test needs write access there. The old value is kept
            // in oOld and restored in the finally block, or deleted if there was none before.
            RegistryKey oKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GARTENIA\\DKLicence");
            object oOld = oKey.GetValue("DKLicenceMonitor");
            oKey.SetValue("DKLicenceMonitor", sMonitor);
            try
            {
                frmInsallation oForm = FormHost.Start();
                string sLog = Path.Combine(Environment.CurrentDirectory, "DKLicenceMonitor.log");
                // The log is deleted so the line count starts at zero. The asserts expect one new
                // line for each launch of the monitor.
                File.Delete(sLog);
                Button oFree = FormHost.Get<Button>(oForm, "ButFree");
                Button oLicMan = FormHost.Get<Button>(oForm, "ButLicMan");
                Assert.True(oFree.Visible);
                Assert.True(oLicMan.Visible);
                oFree.PerformClick();
                Assert.Single(File.ReadAllLines(sLog));

                FormHost.CancelNextDialog();
                oLicMan.PerformClick();
                Assert.Equal(2, File.ReadAllLines(sLog).Length);
                // The first click on ButLicMan changes its caption to "Seriennummer einfügen". The
                // second click, made with the serial on the clipboard, fills the blocks and
                // changes the caption back.
                Assert.Equal("Seriennummer einfügen", oLicMan.Text);
                Clipboard.SetText(FormHost.Serial);
                oLicMan.PerformClick();
                Assert.Equal(FormHost.Serial, Blocks(oForm));
                Assert.Equal("Seriennummer", oLicMan.Text);
                oForm.Dispose();
            }
            finally
            {
                if (oOld == null)
                    oKey.DeleteValue("DKLicenceMonitor");
                else
                    oKey.SetValue("DKLicenceMonitor", oOld);
                oKey.Close();
            }
        }

        [Fact]
        public void OutputViewSwitchesBetweenTextAndPicture()
        {
            frmInsallation oForm = FormHost.Start();
            CheckBox oText = FormHost.Get<CheckBox>(oForm, "CBText");
            TextBox oOutput = FormHost.Get<TextBox>(oForm, "TBAusgabe");
            Button oClear = FormHost.Get<Button>(oForm, "ButClearText");
            PictureBox oPicture = FormHost.Get<PictureBox>(oForm, "PicBild");
            oText.Checked = false;
            Assert.False(oOutput.Visible);
            Assert.False(oClear.Visible);
            Assert.True(oPicture.Visible);

            FormHost.Get<ProgressBar>(oForm, "PBarWork").Value = 100;
            // The sleep and DoEvents let pending messages run after the progress bar reaches 100.
            // Assert.Same then checks that PicBild shows the very same Image object as
            // PBBildFinished.
            Thread.Sleep(600);
            Application.DoEvents();
            Assert.Same(FormHost.Get<PictureBox>(oForm, "PBBildFinished").Image, oPicture.Image);

            oText.Checked = true;
            Assert.True(oOutput.Visible);
            Assert.False(oPicture.Visible);
            oClear.PerformClick();
            Assert.Equal("", oOutput.Text);
            oForm.Dispose();
        }

        [Fact]
        public void ExitAndMenuBeendenRemoveTheLeftoverSetupFolderAndClose()
        {
            frmInsallation oForm = FormHost.Start();
            // sZielPath is read straight off the form. The first case leaves an .msi file in the
            // folder and the second case leaves the folder empty; both must delete it and dispose
            // the form.
            Directory.CreateDirectory(oForm.sZielPath);
            File.WriteAllText(Path.Combine(oForm.sZielPath, "setupQUAVENORTermin.msi"), "");
            FormHost.Get<Button>(oForm, "ButExit").PerformClick();
            Assert.False(Directory.Exists(oForm.sZielPath));
            Assert.True(oForm.IsDisposed);

            oForm = FormHost.Start();
            Directory.CreateDirectory(oForm.sZielPath);
            ToolStripMenuItem oDatei = (ToolStripMenuItem)FormHost.Get<MenuStrip>(oForm, "menuStrip1").Items["dateiToolStripMenuItem"];
            oDatei.DropDownItems["beendenToolStripMenuItem"].PerformClick();
            Assert.False(Directory.Exists(oForm.sZielPath));
            Assert.True(oForm.IsDisposed);
        }
    }
}
