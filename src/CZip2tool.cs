using System;
using System.IO;
using System.IO.Compression;

namespace QUAVENOR
{
    public class CZip2tool
    {
        /// <summary>
        /// Extracts every entry of the ZIP into sTargetDir, replacing files already there. Returns 1
        /// with sMessage set to sTargetDir, or -1 with the exception's message.
        /// </summary>
        public int ExtractToDir(string sZipFile, string sTargetDir, ref string sMessage)
        {
            int iRet = 0;
            try
            {
                Directory.CreateDirectory(sTargetDir);
                using (ZipArchive oZip = ZipFile.OpenRead(sZipFile))
                {
                    foreach (ZipArchiveEntry oEntry in oZip.Entries)
                    {
                        string sPath = Path.Combine(sTargetDir, oEntry.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(sPath));
                        if (oEntry.Name.Length > 0)
                        {
                            oEntry.ExtractToFile(sPath, true);
                        }
                    }
                }
                sMessage = sTargetDir;
                iRet = 1;
            }
            catch (Exception ex)
            {
                sMessage = ex.Message;
                iRet = -1;
            }
            return iRet;
        }
    }
}
