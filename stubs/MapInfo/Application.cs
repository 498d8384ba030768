// A plain stand-in for MapInfo Professional (the host program driven through COM as
// "MapInfo.Application"). It keeps the callback object, and does the real work of only the
// MapBasic statements and expressions that the map module (renvoBex.FormMap, KDMapInfoClass)
// sends to put objects on its layers, zoom, select, fetch, measure, clear and import tables:
// tables are opened, created and committed as TAB files (MapTable); the map window is a list of
// layers with a centre and a zoom. Every other statement is accepted and does nothing; every
// other expression is answered with "0" (no layers, no selection, zero size, "not T").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace MapInfo
{
    [ProgId("MapInfo.Application")]
    public class Application
    {
        private object callback;
        private readonly Dictionary<string, MapTable> tables = new Dictionary<string, MapTable>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> layers = new List<string>();
        private string lastTable = "";
        private MapTable selTable;
        private List<MapRow> selection = new List<MapRow>();
        private int selRow;
        private double centerX, centerY, zoom;

        /// <summary>
        /// The callback object is only stored, and this stub never calls it, whereas MapInfo sends
        /// its status and menu notifications to the object set here.
        /// </summary>
        public void SetCallback(object callbackObject) { callback = callbackObject; }

        public void Do(string command)
        {
            string c = command.Trim();
            Match m;
            if ((m = On(c, "^Open Table \"([^\"]+)\"( ReadOnly)?")).Success)
                Add(MapTable.Open(m.Groups[1].Value, m.Groups[2].Success));
            else if ((m = On(c, "^Create Table \"([^\"]+)\" \\((.*)\\) file \"([^\"]+)\"")).Success)
            {
                var t = new MapTable { Name = m.Groups[1].Value, File = MapTable.Resolve(m.Groups[3].Value) };
                t.Columns.AddRange(m.Groups[2].Value.Split(','));
                t.Commit();
                Add(t);
            }
            else if ((m = On(c, "^Map From \"?([^\"]+)\"?$")).Success) { layers.Clear(); layers.Add(m.Groups[1].Value); }
            else if ((m = On(c, "^Add Map (Auto )?Layer \"?([^\"]+)\"?$")).Success)
            {
                // A table that is not open is ignored, and a new layer goes to the end of the
                // list, so it gets the highest layer number; MapInfo raises an error for a table
                // that is not open and puts a layer added without Auto on top.
                if (tables.ContainsKey(m.Groups[2].Value) && !layers.Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase)) layers.Add(m.Groups[2].Value);
            }
            else if ((m = On(c, "^Close Table (\\S+)")).Success) Close(m.Groups[1].Value);
            else if (On(c, "^Close All$").Success) foreach (string n in tables.Keys.ToList()) Close(n);
            else if ((m = On(c, "^Commit Table (\\S+)$")).Success) { if (Table(m.Groups[1].Value).Dirty) Table(m.Groups[1].Value).Commit(); }
            else if ((m = On(c, "^Drop Table (\\S+)$")).Success) { MapTable t = Table(m.Groups[1].Value); Close(t.Name); t.DeleteFiles(); }
            else if ((m = On(c, "^Delete From (\\S+)$")).Success)
            {
                bool fromSelection = m.Groups[1].Value.Equals("Selection", StringComparison.OrdinalIgnoreCase);
                MapTable t = fromSelection ? selTable : Table(m.Groups[1].Value);
                if (t == null) return;
                t.Rows.RemoveAll(r => !fromSelection || selection.Contains(r));
                t.Dirty = true;
                if (t == selTable) selection = new List<MapRow>();
            }
            else if ((m = On(c, "^Insert Into (\\S+) \\(([^)]*)\\) Values \\((.*)\\)$")).Success) Insert(m);
            else if ((m = On(c, "^Insert Into ([^\\s(]+) ?(\\(Obj\\))? ?Select (\\*|Obj) From (\\S+)$")).Success)
            {
                MapTable to = Table(m.Groups[1].Value);
                List<MapRow> from = m.Groups[4].Value.Equals("Selection", StringComparison.OrdinalIgnoreCase) ? selection : Table(m.Groups[4].Value).Rows;
                foreach (MapRow r in from.ToList())
                    to.Rows.Add(new MapRow { Obj = r.Obj, Values = m.Groups[3].Value == "*" ? new Dictionary<string, string>(r.Values, StringComparer.OrdinalIgnoreCase) : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) });
                to.Dirty = true;
            }
            else if ((m = On(c, "^Select \\* from (\\S+)( Fetch First From Selection)?$")).Success)
            {
                selTable = Table(m.Groups[1].Value);
                selection = selTable.Rows.ToList();
                selRow = 0;
            }
            else if ((m = On(c, "^Fetch (First|Rec (\\d+)) From (\\S+)(.*)$")).Success) Fetch(m);
            else if ((m = On(c, "^Create (Region|Pline|Point) Into Variable (\\w+) (.*)$")).Success)
            {
                double[] n = Numbers(m.Groups[3].Value);
                var o = new MapObject { Type = m.Groups[1].Value == "Region" ? 7 : m.Groups[1].Value == "Pline" ? 4 : 5 };
                if (o.Type == 5) o.Parts.Add(new List<double[]> { new[] { n[0], n[1] } });
                if (o.Type == 7)
                    for (int i = 1, p = 0; p < (int)n[0]; p++, i += 1 + 2 * (int)n[i])
                    {
                        var ring = Enumerable.Range(0, (int)n[i]).Select(k => new[] { n[i + 1 + 2 * k], n[i + 2 + 2 * k] }).ToList();
                        if (ring.Count > 0 && (ring[0][0] != ring.Last()[0] || ring[0][1] != ring.Last()[1])) ring.Add(ring[0]);
                        o.Parts.Add(ring);
                    }
                vars[m.Groups[2].Value] = o;
            }
            else if ((m = On(c, "^Alter Object (\\w+) Node Add \\((.*)\\)$")).Success)
            {
                var o = (MapObject)vars[m.Groups[1].Value];
                if (o.Parts.Count == 0) o.Parts.Add(new List<double[]>());
                o.Parts.Last().Add(Numbers(m.Groups[2].Value));
            }
            else if ((m = On(c, "^Create Object as Merge From (\\S+) Into Variable (\\w+)$")).Success)
            {
                var objs = Table(m.Groups[1].Value).Rows.Where(r => r.Obj != null).Select(r => r.Obj).ToList();
                // The parts of the source objects are only put together, so their shared
                // boundaries stay, unlike a MapInfo merge, which dissolves them; the result is a
                // region if any source object is one, otherwise a polyline.
                vars[m.Groups[2].Value] = new MapObject { Type = objs.Any(o => o.Type == 7) ? 7 : 4, Parts = objs.SelectMany(o => o.Parts).ToList() };
            }
            else if ((m = On(c, "^Set Map Zoom Entire( Layer (\\d+))?$")).Success)
            {
                int id = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
                if (id > layers.Count) return;
                var nodes = layers.Where((l, i) => id == 0 || i == id - 1).SelectMany(l => Table(l).Rows).Where(r => r.Obj != null).SelectMany(r => r.Obj.Nodes).ToList();
                if (nodes.Count == 0) return;
                centerX = (nodes.Min(p => p[0]) + nodes.Max(p => p[0])) / 2;
                centerY = (nodes.Min(p => p[1]) + nodes.Max(p => p[1])) / 2;
                // The zoom becomes only the width of the extent, leaving out its height and the
                // window's shape, which MapInfo also weighs when it fits the whole extent into the
                // window.
                zoom = nodes.Max(p => p[0]) - nodes.Min(p => p[0]);
            }
            else if ((m = On(c, "^Set Map\\s+Zoom (\\S+) Units")).Success) zoom = Numbers(m.Groups[1].Value)[0];
            else if ((m = On(c, "^Set Map\\s+Center \\((.*)\\)$")).Success) { double[] n = Numbers(m.Groups[1].Value); centerX = n[0]; centerY = n[1]; }
        }

        public string Eval(string expression)
        {
            string e = expression.Trim();
            Match m;
            if ((m = On(e, "^TableInfo\\((.+?),\\s*(\\d+)\\)$")).Success)
            {
                string name = m.Groups[1].Value.Trim('"', ' ');
                if (name == "0" && m.Groups[2].Value == "1") return lastTable;
                MapTable t;
                // A table that is not open gives "0" here, unlike MapInfo, which raises an error.
                if (!tables.TryGetValue(name, out t)) return "0";
                var nodes = t.Rows.Where(r => r.Obj != null).SelectMany(r => r.Obj.Nodes).ToList();
                switch (m.Groups[2].Value)
                {
                    case "6": return t.ReadOnly ? "T" : "F";
                    case "8": return t.Rows.Count.ToString();
                    case "25": return nodes.Count == 0 ? "0" : MapTable.Num(nodes.Min(p => p[0]));
                    case "26": return nodes.Count == 0 ? "0" : MapTable.Num(nodes.Min(p => p[1]));
                    case "27": return nodes.Count == 0 ? "0" : MapTable.Num(nodes.Max(p => p[0]));
                    case "28": return nodes.Count == 0 ? "0" : MapTable.Num(nodes.Max(p => p[1]));
                }
            }
            else if ((m = On(e, "^MapperInfo\\(FrontWindow\\(\\),\\s*(\\d+)\\)$")).Success)
            {
                switch (m.Groups[1].Value)
                {
                    case "1": return MapTable.Num(zoom);
                    case "3": return MapTable.Num(centerX);
                    case "4": return MapTable.Num(centerY);
                    case "9": return layers.Count.ToString();
                }
            }
            else if ((m = On(e, "^LayerInfo\\(FrontWindow\\(\\),\\s*(\\d+),\\s*1\\)$")).Success)
            {
                int i = int.Parse(m.Groups[1].Value);
                return i >= 1 && i <= layers.Count ? layers[i - 1] : "";
            }
            else if ((m = On(e, "^SelectionInfo\\(([13])\\)$")).Success)
                return m.Groups[1].Value == "1" ? (selTable == null ? "" : selTable.Name) : selection.Count.ToString();
            else if ((m = On(e, "^Area\\(([\\w.]+),")).Success) return MapTable.Num(Obj(m.Groups[1].Value).Area());
            else if ((m = On(e, "^ObjectInfo\\((\\w+),\\s*(\\d+)\\)$")).Success)
            {
                MapObject o = Obj(m.Groups[1].Value);
                int code = int.Parse(m.Groups[2].Value);
                return code == 1 ? o.Type.ToString() : code == 21 ? o.Parts.Count.ToString() : code > 21 && code - 22 < o.Parts.Count ? o.Parts[code - 22].Count.ToString() : "0";
            }
            else if ((m = On(e, "^ObjectNode([XY])\\((\\w+),\\s*(\\d+),\\s*(\\d+)\\)$")).Success)
                return MapTable.Num(Obj(m.Groups[2].Value).Parts[int.Parse(m.Groups[3].Value) - 1][int.Parse(m.Groups[4].Value) - 1][m.Groups[1].Value == "X" ? 0 : 1]);
            else if ((m = On(e, "^ObjectGeography\\((\\w+),\\s*([1-4])\\)$")).Success)
            {
                var nodes = Obj(m.Groups[1].Value).Nodes.ToList();
                int code = int.Parse(m.Groups[2].Value), axis = (code - 1) % 2;
                return MapTable.Num(code <= 2 ? nodes.Min(p => p[axis]) : nodes.Max(p => p[axis]));
            }
            else if (vars.ContainsKey(e)) return Convert.ToString(vars[e], CultureInfo.InvariantCulture);
            return "0";
        }

        private static Match On(string text, string pattern) { return Regex.Match(text, pattern, RegexOptions.IgnoreCase); }

        private static double[] Numbers(string text)
        {
            return Regex.Matches(text, "[-+]?[0-9]*\\.?[0-9]+(?:[Ee][-+]?[0-9]+)?").Cast<Match>().Select(x => double.Parse(x.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>A table that is not open is an error, as in MapInfo.</summary>
        private MapTable Table(string name)
        {
            MapTable t;
            if (!tables.TryGetValue(name.Trim('"'), out t)) throw new COMException("Table " + name + " is not open.");
            return t;
        }

        private void Add(MapTable t)
        {
            if (tables.ContainsKey(t.Name)) Close(t.Name);
            tables[t.Name] = t;
            lastTable = t.Name;
        }

        /// <summary>Closing discards the edits not committed and takes the table's layer off the map.</summary>
        private void Close(string name)
        {
            MapTable t;
            // A table that is not open is passed over silently here, whereas MapInfo reports it as
            // an error.
            if (!tables.TryGetValue(name, out t)) return;
            tables.Remove(name);
            layers.RemoveAll(l => l.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (selTable == t) { selTable = null; selection = new List<MapRow>(); }
        }

        private MapObject Obj(string name)
        {
            if (name.Equals("Selection.obj", StringComparison.OrdinalIgnoreCase))
                return selRow < selection.Count ? selection[selRow].Obj : new MapObject();
            object o;
            return vars.TryGetValue(name, out o) && o is MapObject ? (MapObject)o : new MapObject();
        }

        private void Insert(Match m)
        {
            MapTable t = Table(m.Groups[1].Value);
            string[] cols = m.Groups[2].Value.Split(',').Select(s => s.Trim()).ToArray();
            string[] vals = Regex.Matches(m.Groups[3].Value, "\"((?:[^\"]|\"\")*)\"|[^,]+").Cast<Match>()
                .Select(x => x.Groups[1].Success ? x.Groups[1].Value.Replace("\"\"", "\"") : x.Value.Trim()).ToArray();
            var row = new MapRow();
            for (int i = 0; i < cols.Length; i++)
                if (cols[i].Equals("Obj", StringComparison.OrdinalIgnoreCase) || cols[i].Equals("Object", StringComparison.OrdinalIgnoreCase)) row.Obj = Obj(vals[i]);
                else row.Values[cols[i]] = vals[i];
            t.Rows.Add(row);
            t.Dirty = true;
        }

        /// <summary>Fetch First|Rec n From Selection|table  var=Selection.obj var=Selection.column …</summary>
        private void Fetch(Match m)
        {
            bool fromSelection = m.Groups[3].Value.Equals("Selection", StringComparison.OrdinalIgnoreCase);
            List<MapRow> rows = fromSelection ? selection : Table(m.Groups[3].Value).Rows;
            int n = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) - 1 : 0;
            if (fromSelection) selRow = n;
            if (n >= rows.Count) return;
            foreach (Match a in Regex.Matches(m.Groups[4].Value, "(\\w+)=\\S+?\\.(\\w+)"))
            {
                string v;
                vars[a.Groups[1].Value] = a.Groups[2].Value.Equals("obj", StringComparison.OrdinalIgnoreCase) ? (object)rows[n].Obj
                    : rows[n].Values.TryGetValue(a.Groups[2].Value, out v) ? v : "";
            }
        }
    }
}
