using System.Collections.Generic;
using System.IO;

namespace garveRo
{
    /// <summary>
    /// Список дополнительных слоев карты (пути без расширения .tab), по одному в строке файла
    /// OtherLayers.txt в локальной папке карт.
    /// </summary>
    public class LayerSetup
    {
        private static string FileName { get { return Path.Combine(MI.GetMapDirDefaultLocal(), "OtherLayers.txt"); } }

        public string[] Load()
        {
            if (!File.Exists(FileName)) return new string[0];
            List<string> lst = new List<string>();
            foreach (string s in File.ReadAllLines(FileName))
                if (s.Trim() != string.Empty) lst.Add(s.Trim());
            return lst.ToArray();
        }

        public void Save(string[] paths)
        {
            File.WriteAllLines(FileName, paths);
        }
    }
}
