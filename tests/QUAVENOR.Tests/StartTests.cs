/*
 * Checks that a freshly opened installer window shows the assembly's informational version in its
 * title, has the start button enabled and has "Init DLL IO" in its output box.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QUAVENOR.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithVersionStartButtonAndLicenceMonitorDll()
        {
            frmInsallation oForm = FormHost.Start();
            try
            {
                string sVersion = typeof(frmInsallation).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                // The expected title ends with a space after the closing bracket, and Assert.Equal
                // needs that space to match.
                Assert.Equal("QUAVENOR Installation [" + sVersion + "] ", oForm.Text);
                Assert.True(FormHost.Get<Button>(oForm, "ButStart").Enabled);
                Assert.Equal("Init DLL IO", FormHost.Get<TextBox>(oForm, "TBAusgabe").Text);
            }
            finally
            {
                oForm.Dispose();
            }
        }
    }
}
