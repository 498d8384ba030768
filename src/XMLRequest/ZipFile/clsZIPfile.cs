using Ionic.Zip;

namespace XMLRequest.ZipFile
{
    /// <summary>
    /// Zip package of a statement, on DotNetZip. Under XMLRequest so that ZipFile stays free for Ionic.Zip.ZipFile elsewhere.
    /// </summary>
    public class clsZIPfile
    {
        private string fileName = string.Empty;
        private Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();

        public clsZIPfile()
        {
        }

        public clsZIPfile(string filename)
        {
            fileName = filename;
        }

        public void AddFiles(string[] files)
        {
            foreach (string f in files)
                zip.AddFile(f, string.Empty);
        }

        public void Save(string filename)
        {
            zip.Save(filename);
        }

        public void Extract(string dir)
        {
            using (Ionic.Zip.ZipFile z = Ionic.Zip.ZipFile.Read(fileName))
                z.ExtractAll(dir, ExtractExistingFileAction.OverwriteSilently);
        }
    }
}
