// Replacement for the MITAB .tab reader: a MapInfo layer (TAB or MIF) read through GDAL/OGR,
// with only the members the map controls call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace MapInfo
{
    /// <summary>MapInfo object kinds, numbered as in MITAB.</summary>
    public enum FeatureType
    {
        TABFC_NoGeom = 0,
        TABFC_Point = 1,
        TABFC_FontPoint = 2,
        TABFC_CustomPoint = 3,
        TABFC_Text = 4,
        TABFC_Polyline = 5,
        TABFC_Arc = 6,
        TABFC_Region = 7,
        TABFC_Rectangle = 8,
        TABFC_Ellipse = 9,
        TABFC_MultiPoint = 10,
        TABFC_Collection = 11
    }

    public partial class Layer
    {
        private static bool registered;
        private IntPtr ds, layer;

        private Layer(IntPtr ds)
        {
            this.ds = ds;
            layer = Ogr.OGR_DS_GetLayer(ds, 0);
        }

        /// <summary>Opens the layer file read-only.</summary>
        public static Layer GetByName(string fileName)
        {
            if (!registered) { Ogr.OGRRegisterAll(); registered = true; }
            // The map controls join Windows paths ("dir\KK.tab"); GDAL takes them with this system's separator.
            IntPtr ds = Ogr.OGROpen(fileName.Replace('\\', Path.DirectorySeparatorChar), 0, IntPtr.Zero);
            if (ds == IntPtr.Zero) throw new IOException("Cannot open MapInfo layer " + fileName);
            return new Layer(ds);
        }

        public IEnumerable<Feature> Features
        {
            get
            {
                Ogr.OGR_L_ResetReading(layer);
                IntPtr f;
                while ((f = Ogr.OGR_L_GetNextFeature(layer)) != IntPtr.Zero)
                {
                    Feature feature;
                    try { feature = new Feature(f); }
                    finally { Ogr.OGR_F_Destroy(f); }
                    yield return feature;
                }
            }
        }

        /// <summary>The layer's columns declared as MapBasic does: "ID Integer", "KN Char(50)".</summary>
        internal IEnumerable<string> ColumnDeclarations()
        {
            IntPtr defn = Ogr.OGR_L_GetLayerDefn(layer);
            for (int i = 0; i < Ogr.OGR_FD_GetFieldCount(defn); i++)
            {
                IntPtr f = Ogr.OGR_FD_GetFieldDefn(defn, i);
                int type = Ogr.OGR_Fld_GetType(f), width = Ogr.OGR_Fld_GetWidth(f);
                yield return Ogr.Text(Ogr.OGR_Fld_GetNameRef(f)) + (type == 0 ? " Integer" : type == 2 ? " Float" : " Char(" + (width > 0 ? width : 254) + ")");
            }
        }

        public void Close()
        {
            if (ds != IntPtr.Zero) Ogr.OGR_DS_Destroy(ds);
            ds = layer = IntPtr.Zero;
        }
    }

    public class Feature
    {
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly string style;

        public FeatureType Type { get; private set; }
        public List<Part> Parts { get; private set; }
        internal IDictionary<string, string> Fields { get { return fields; } }
        /// <summary>The text of a text object.</summary>
        public string Text { get; private set; }

        internal Feature(IntPtr f)
        {
            for (int i = 0; i < Ogr.OGR_F_GetFieldCount(f); i++)
                fields[Ogr.Text(Ogr.OGR_Fld_GetNameRef(Ogr.OGR_F_GetFieldDefnRef(f, i)))] = Ogr.Text(Ogr.OGR_F_GetFieldAsString(f, i));
            style = Ogr.Text(Ogr.OGR_F_GetStyleString(f));
            Text = StyleValue("LABEL", "t:\"((?:[^\"\\\\]|\\\\.)*)\"") ?? string.Empty;
            Parts = new List<Part>();
            IntPtr g = Ogr.OGR_F_GetGeometryRef(f);
            if (g == IntPtr.Zero) { Type = FeatureType.TABFC_NoGeom; return; }
            // The type comes only from the OGR geometry kind, so arcs come out as polylines,
            // rectangles and ellipses as regions, and font or custom symbols as points, where
            // MITAB reports each of these as its own kind.
            switch (Ogr.OGR_GT_Flatten(Ogr.OGR_G_GetGeometryType(g)))
            {
                case 1: Type = style.Contains("LABEL(") ? FeatureType.TABFC_Text : FeatureType.TABFC_Point; break;
                case 2: case 5: Type = FeatureType.TABFC_Polyline; break;
                case 3: case 6: Type = FeatureType.TABFC_Region; break;
                case 4: Type = FeatureType.TABFC_MultiPoint; break;
                default: Type = FeatureType.TABFC_Collection; break;
            }
            AddParts(g);
        }

        /// <summary>Each ring, line or point of the geometry is one part.</summary>
        private void AddParts(IntPtr g)
        {
            int n = Ogr.OGR_G_GetGeometryCount(g);
            if (n > 0) { for (int i = 0; i < n; i++) AddParts(Ogr.OGR_G_GetGeometryRef(g, i)); return; }
            var part = new Part();
            for (int i = 0; i < Ogr.OGR_G_GetPointCount(g); i++)
                part.Vertices.Add(new Vertex(Ogr.OGR_G_GetX(g, i), Ogr.OGR_G_GetY(g, i)));
            Parts.Add(part);
        }

        /// <summary>The field's value as text; empty when the layer has no such field.</summary>
        public string GetValueField(string name)
        {
            string value;
            return fields.TryGetValue(name, out value) ? value : string.Empty;
        }

        /// <summary>The brush background colour as 0xRRGGBB (white when the brush names none).</summary>
        public int GetColorBG()
        {
            string bc = StyleValue("BRUSH", "bc:#([0-9A-Fa-f]{6})");
            return bc == null ? 0xFFFFFF : int.Parse(bc, NumberStyles.HexNumber);
        }

        /// <summary>The MapInfo brush pattern; 1 is no fill.</summary>
        public int GetFillBG()
        {
            string id = StyleValue("BRUSH", "id:\"mapinfo-brush-(\\d+)");
            return id == null ? 1 : int.Parse(id);
        }

        private string StyleValue(string tool, string pattern)
        {
            Match m = Regex.Match(style, tool + "\\((?:[^\"()]|\"(?:[^\"\\\\]|\\\\.)*\")*?" + pattern);
            return m.Success ? m.Groups[1].Value.Replace("\\\"", "\"") : null;
        }
    }

    public class Part
    {
        public List<Vertex> Vertices { get; private set; }

        public Part() { Vertices = new List<Vertex>(); }
    }

    public class Vertex
    {
        public double X { get; private set; }
        public double Y { get; private set; }

        public Vertex(double x, double y) { X = x; Y = y; }
    }
}
