// Stand-in for the update server's release files, which ucMain.UpdateSearch downloads: as
// dllInformation.dll it tells the versions of the release and its database script (none); as
// dllContainer.exe it is the installer that the program starts before it exits (this one ends at once).
namespace dllInformation
{
    public class dllInfo
    {
        const string Release = "1.0.0.0";

        public string GetVersionBD() { return Release; }
        public string GetUpdate() { return ""; }
        public string GetVersion_allGeoMap() { return Release; }
        public string GetVersion_exeAdministrator() { return Release; }
        public string GetVersion_allCommonType() { return Release; }
        public string GetVersion_allControl() { return Release; }
        public string GetVersion_allCrypto() { return Release; }
        public string GetVersion_allGeomControl() { return Release; }
        public string GetVersion_zuRegister() { return Release; }
        public string GetVersion_zuWordObmen() { return Release; }
        public string GetVersion_zuXMLOut() { return Release; }

        static void Main() { }
    }
}
