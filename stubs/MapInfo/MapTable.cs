// Part of the MapInfo Professional stand-in: the open tables it keeps (rows of an object and
// column values), read from and committed to MapInfo TAB files through the GDAL reader beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace MapInfo
{
    /// <summary>A MapBasic object: 5 point, 4 polyline or 7 region, as ObjectInfo(obj, 1) numbers them.</summary>
    internal class MapObject
    {
        public int Type;
        public List<List<double[]>> Parts = new List<List<double[]>>();

        public IEnumerable<double[]> Nodes { get { return Parts.SelectMany(p => p); } }

        /// <summary>A ring that lies inside another ring of the region is a hole.</summary>
        public double Area()
        {
            if (Type != 7) return 0;
            double s = 0;
            foreach (var ring in Parts)
            {
                double a = 0;
                for (int i = 0; i < ring.Count; i++)
                {
                    double[] p = ring[i], q = ring[(i + 1) % ring.Count];
                    a += p[0] * q[1] - q[0] * p[1];
                }
                s += Parts.Any(r => r != ring && Inside(ring[0], r)) ? -Math.Abs(a) / 2 : Math.Abs(a) / 2;
            }
            return s;
        }

        private static bool Inside(double[] p, List<double[]> ring)
        {
            bool inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
                if ((ring[i][1] > p[1]) != (ring[j][1] > p[1]) &&
                    p[0] < (ring[j][0] - ring[i][0]) * (p[1] - ring[i][1]) / (ring[j][1] - ring[i][1]) + ring[i][0])
                    inside = !inside;
            return inside;
        }
    }

    internal class MapRow
    {
        public MapObject Obj;
        public Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    internal class MapTable
    {
        public string Name, File;
        public bool ReadOnly, Dirty;
        /// <summary>Column declarations as MapBasic writes them: "KN Char(50)", "ID Integer".</summary>
        public List<string> Columns = new List<string>();
        public List<MapRow> Rows = new List<MapRow>();

        /// <summary>The file as named, or the one of the same name in another letter case (MapInfo ignores case and takes a backslash as the separator).</summary>
        public static string Resolve(string file)
        {
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            if (System.IO.File.Exists(file) || !Directory.Exists(Path.GetDirectoryName(file))) return file;
            return Directory.GetFiles(Path.GetDirectoryName(file)).FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(file), StringComparison.OrdinalIgnoreCase)) ?? file;
        }

        public static MapTable Open(string file, bool readOnly)
        {
            file = Resolve(file);
            var t = new MapTable { Name = Path.GetFileNameWithoutExtension(file), File = file, ReadOnly = readOnly };
            Layer layer = Layer.GetByName(file);
            try
            {
                t.Columns.AddRange(layer.ColumnDeclarations());
                foreach (Feature f in layer.Features)
                {
                    var row = new MapRow();
                    foreach (var v in f.Fields) row.Values[v.Key] = v.Value;
                    // Only regions, polylines and points keep their object; text, multipoint,
                    // collection and other features are loaded as rows with no object at all.
                    int type = f.Type == FeatureType.TABFC_Region ? 7 : f.Type == FeatureType.TABFC_Polyline ? 4 : f.Type == FeatureType.TABFC_Point ? 5 : 0;
                    if (type != 0)
                    {
                        row.Obj = new MapObject { Type = type };
                        foreach (Part p in f.Parts) row.Obj.Parts.Add(p.Vertices.Select(v => new[] { v.X, v.Y }).ToList());
                    }
                    t.Rows.Add(row);
                }
            }
            finally { layer.Close(); }
            return t;
        }

        /// <summary>Removes the table's files (TAB, DAT, MAP, ID, IND).</summary>
        public void DeleteFiles()
        {
            string dir = Path.GetDirectoryName(File), name = Path.GetFileNameWithoutExtension(File);
            if (!Directory.Exists(dir)) return;
            foreach (string f in Directory.GetFiles(dir))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase) &&
                    new[] { ".tab", ".dat", ".map", ".id", ".ind" }.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    System.IO.File.Delete(f);
        }

        /// <summary>Writes the rows as a MIF/MID pair and makes the TAB file from it anew.</summary>
        public void Commit()
        {
            string mif = Path.Combine(Path.GetTempPath(), "mi-" + Guid.NewGuid().ToString("N") + ".mif");
            var names = Columns.Select(c => c.Trim().Split(' ')[0]).ToList();
            // Every commit writes a non-earth coordinate system in metres with fixed bounds and no
            // pen, brush or symbol clauses, so the rebuilt table loses its former projection and
            // object styles, which a MapInfo commit keeps.
            var m = new StringBuilder("Version 300\nCharset \"Neutral\"\nDelimiter \",\"\nCoordSys NonEarth Units \"m\" Bounds (-1000000000, -1000000000) (1000000000, 1000000000)\n");
            m.Append("Columns " + Columns.Count + "\n" + string.Concat(Columns.Select(c => "  " + c.Trim() + "\n")) + "Data\n\n");
            var mid = new StringBuilder();
            foreach (MapRow r in Rows)
            {
                mid.Append(string.Join(",", names.Select((n, i) => Columns[i].IndexOf("Char", StringComparison.OrdinalIgnoreCase) >= 0
                    ? "\"" + Value(r, n).Replace("\"", "\"\"") + "\"" : (Value(r, n) == "" ? "0" : Value(r, n)))) + "\n");
                MapObject o = r.Obj;
                if (o == null || o.Parts.Count == 0) { m.Append("none\n"); continue; }
                if (o.Type == 5) { m.Append("Point " + Num(o.Parts[0][0][0]) + " " + Num(o.Parts[0][0][1]) + "\n"); continue; }
                m.Append(o.Type == 7 ? "Region " + o.Parts.Count + "\n" : o.Parts.Count == 1 ? "Pline " : "Pline Multiple " + o.Parts.Count + "\n");
                foreach (var part in o.Parts)
                {
                    m.Append("  " + part.Count + "\n");
                    foreach (double[] p in part) m.Append(Num(p[0]) + " " + Num(p[1]) + "\n");
                }
            }
            System.IO.File.WriteAllText(mif, m.ToString());
            System.IO.File.WriteAllText(Path.ChangeExtension(mif, ".mid"), mid.ToString());
            try
            {
                DeleteFiles();
                Layer.Append(File, mif);
                Dirty = false;
            }
            finally
            {
                System.IO.File.Delete(mif);
                System.IO.File.Delete(Path.ChangeExtension(mif, ".mid"));
            }
        }

        private static string Value(MapRow r, string name)
        {
            string v;
            return r.Values.TryGetValue(name, out v) ? v ?? "" : "";
        }

        public static string Num(double d) { return d.ToString("R", CultureInfo.InvariantCulture); }
    }
}
