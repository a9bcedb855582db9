/*
 * Test helpers that open the installation form as Program does, reach its non-public fields and
 * methods by reflection, and read its message table. They also cancel modal dialogs on a timer and
 * build a setup ZIP. Parallel runs are turned off so tests that delete and fill the same fixed
 * folders never overlap.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAVENOR.Tests
{
    /// <summary>
    /// Creates and shows the form as Program does, reads what it keeps to itself, and cleans the
    /// folders that the program's Windows paths name in the working directory.
    /// </summary>
    static class FormHost
    {
        /// <summary>
        /// A serial that GetModuleBySN accepts, yielding modules 25, 50 and 501400 beside the fixed
        /// ones.
        /// </summary>
        public const string Serial = "51B8-52B8-55AB-CDEF";
        /// <summary>
        /// The module packages that must each leave an install log. The Bridge package is also put
        /// in the ZIP but must get none.
        /// </summary>
        public static readonly string[] Packages = { "setupQUAVENORTermin.msi", "setupQUAVENORTachoStation.msi",
            "setupQUAVENORTachoView.msi", "setupQUAVENORTachoViewBasic.msi", "setupQUAVENORUrlaub.msi" };
        public static readonly string[] Tools = { "LinkCreate.exe", "TeamViewerQS.exe", "QuavenorTeamViewer.ico", "Treiber.exe" };

        public static frmInsallation Start()
        {
            frmInsallation oForm = new frmInsallation();
            // Runs before Show to remove leftovers of earlier runs. sZielPath is read from the
            // freshly built form.
            foreach (string sDir in new[] { oForm.sZielPath, "C:\\GARTENIA\\SW", "C:\\QUAVENOR", "C:\\QUAVENOR\\Install", "C:\\QUAVENOR\\Installlog", "C:\\QUAVENOR\\Tool" })
            {
                if (Directory.Exists(sDir))
                    Directory.Delete(sDir, true);
            }
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        public static T Get<T>(Form oForm, string sName) where T : Control
        {
            // Searches nested controls too, such as the radio buttons in the panel. Single throws
            // unless exactly one control has that name.
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        public static object Field(object oObj, string sName)
        {
            return oObj.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oObj);
        }

        public static object Call(object oObj, string sName, params object[] oArgs)
        {
            // Finds only non-public instance methods, unlike Field. Ref or out results are written
            // back into oArgs.
            return oObj.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oObj, oArgs);
        }

        public static string[] Messages(frmInsallation oForm)
        {
            DataTable dt = (DataTable)Field(oForm, "dtMeldung");
            return dt.Rows.Cast<DataRow>().Select(r => r["Meld"].ToString()).ToArray();
        }

        /// <summary>
        /// Cancels the next modal dialog that opens, as a user would who closes it.
        /// </summary>
        public static void CancelNextDialog()
        {
            Timer oTimer = new Timer();
            oTimer.Interval = 100;
            oTimer.Tick += (s, e) =>
            {
                // ToList snapshots OpenForms, because closing a dialog changes that collection.
                // The timer stops on the first tick that finds a modal form.
                foreach (Form oDialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    oTimer.Stop();
                    oDialog.DialogResult = DialogResult.Cancel;
                }
            };
            oTimer.Start();
        }

        /// <summary>
        /// A setup ZIP holding the module packages, the Bridge package and the four tools.
        /// </summary>
        public static string MakeSetupZip()
        {
            string sZip = Path.Combine(Path.GetTempPath(), "QUAVENORSetup-" + Guid.NewGuid().ToString("N") + ".zip");
            using (ZipArchive oZip = ZipFile.Open(sZip, ZipArchiveMode.Create))
            {
                foreach (string sName in Packages.Concat(Tools).Concat(new[] { "setupQUAVENORBridge.msi" }))
                {
                    // Each entry holds its own name as text, which AssertInstalled compares
                    // against the copied tool files.
                    using (StreamWriter oWriter = new StreamWriter(oZip.CreateEntry(sName).Open()))
                        oWriter.Write(sName);
                }
            }
            return sZip;
        }
    }
}
