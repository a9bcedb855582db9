// Stand-in for the maker's licence monitor interface MFC_IF_LicMonitor.dll, which cannot be had.
// It is a licence check that accepts no serial: every check refuses and no licence data exists.
namespace QUAVENOR
{
    public class MainIFMonitor
    {
        public int InitDLLEnviroment()
        {
            return 1;
        }

        public int SNCheck(string sSN)
        {
            return 0;
        }

        public int SN_GetCollectionNr(string sSN)
        {
            return 0;
        }

        public void GetLicencData(ref string sFile)
        {
            sFile = "";
        }
    }

    public class IFSNCheck
    {
    }
}
