using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QUAVENOR.Tests
{
    /// <summary>
    /// Creates and shows the form as Program does, and reads what it keeps to itself.
    /// </summary>
    static class FormHost
    {
        public static frmInsallation Start()
        {
            frmInsallation oForm = new frmInsallation();
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        public static T Get<T>(Form oForm, string sName) where T : Control
        {
            return (T)oForm.Controls.Find(sName, true).Single();
        }

        public static object Field(object oObj, string sName)
        {
            return oObj.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oObj);
        }

        public static string[] Messages(frmInsallation oForm)
        {
            DataTable dt = (DataTable)Field(oForm, "dtMeldung");
            return dt.Rows.Cast<DataRow>().Select(r => r["Meld"].ToString()).ToArray();
        }
    }
}
