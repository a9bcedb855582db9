using System;

namespace QUAVENOR
{
    public class CMakeDLL
    {
        /// <summary>
        /// Makes the program's own folder, where MFC_IF_LicMonitor.dll lies beside QUAVENOR.exe, the
        /// working directory, so the licence monitor DLL is found whatever folder the program was
        /// started from.
        /// </summary>
        public void MakeUmgebungDLL()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
