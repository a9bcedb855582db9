/*
 * Enables visual styles, then runs the installation form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace QUAVENOR
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmInsallation());
        }
    }
}
