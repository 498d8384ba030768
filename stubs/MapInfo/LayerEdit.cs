// Replacement for the MITAB .tab reader: the edits the map part makes to MapInfo layers
// (removing objects by a field value, appending the objects of another layer), through GDAL/OGR.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace MapInfo
{
    public partial class Layer
    {
        private static IntPtr OpenOrThrow(string fileName, bool update)
        {
            if (!registered) { Ogr.OGRRegisterAll(); registered = true; }
            IntPtr ds = Ogr.OGROpen(fileName, update ? 1 : 0, IntPtr.Zero);
            if (ds == IntPtr.Zero) throw new IOException("Cannot open MapInfo layer " + fileName);
            return ds;
        }

        /// <summary>Deletes the objects whose field holds one of the values; returns how many.</summary>
        public static int Erase(string fileName, string field, ICollection<string> values)
        {
            IntPtr ds = OpenOrThrow(fileName, true);
            try
            {
                IntPtr layer = Ogr.OGR_DS_GetLayer(ds, 0);
                var fids = new List<long>();
                Ogr.OGR_L_ResetReading(layer);
                IntPtr f;
                while ((f = Ogr.OGR_L_GetNextFeature(layer)) != IntPtr.Zero)
                {
                    int i = Ogr.OGR_F_GetFieldIndex(f, field);
                    if (i >= 0 && values.Contains(Ogr.Text(Ogr.OGR_F_GetFieldAsString(f, i)))) fids.Add(Ogr.OGR_F_GetFID(f));
                    Ogr.OGR_F_Destroy(f);
                }
                foreach (long fid in fids) Ogr.OGR_L_DeleteFeature(layer, fid);
                return fids.Count;
            }
            finally { Ogr.OGR_DS_Destroy(ds); }
        }

        /// <summary>
        /// Appends every object of fromFile (geometry, style and the fields of the same name) to the
        /// layer fileName, which is made as a MapInfo TAB with fromFile's fields when missing.
        /// Returns how many objects were appended.
        /// </summary>
        public static int Append(string fileName, string fromFile)
        {
            IntPtr src = OpenOrThrow(fromFile, false);
            IntPtr dst = IntPtr.Zero;
            try
            {
                IntPtr srcLayer = Ogr.OGR_DS_GetLayer(src, 0);
                IntPtr dstLayer;
                if (File.Exists(fileName))
                {
                    dst = OpenOrThrow(fileName, true);
                    dstLayer = Ogr.OGR_DS_GetLayer(dst, 0);
                }
                else
                {
                    dst = Ogr.OGR_Dr_CreateDataSource(Ogr.OGRGetDriverByName("MapInfo File"), fileName, IntPtr.Zero);
                    if (dst == IntPtr.Zero) throw new IOException("Cannot create MapInfo layer " + fileName);
                    // bounds 1000 km around the objects keep coordinates to 0.5 mm (GDAL's default grid is ~1 cm)
                    var e = new double[4];
                    Ogr.OGR_L_GetExtent(srcLayer, e, 1);
                    string bounds = string.Format(CultureInfo.InvariantCulture, "BOUNDS={0},{1},{2},{3}", e[0] - 1e6, e[2] - 1e6, e[1] + 1e6, e[3] + 1e6);
                    dstLayer = Ogr.OGR_DS_CreateLayer(dst, Path.GetFileNameWithoutExtension(fileName), IntPtr.Zero, 0, new[] { bounds, null });
                    IntPtr srcDefn = Ogr.OGR_L_GetLayerDefn(srcLayer);
                    for (int i = 0; i < Ogr.OGR_FD_GetFieldCount(srcDefn); i++)
                        Ogr.OGR_L_CreateField(dstLayer, Ogr.OGR_FD_GetFieldDefn(srcDefn, i), 1);
                }
                IntPtr dstDefn = Ogr.OGR_L_GetLayerDefn(dstLayer);
                int count = 0;
                Ogr.OGR_L_ResetReading(srcLayer);
                IntPtr f;
                while ((f = Ogr.OGR_L_GetNextFeature(srcLayer)) != IntPtr.Zero)
                {
                    IntPtr nf = Ogr.OGR_F_Create(dstDefn);
                    Ogr.OGR_F_SetGeometry(nf, Ogr.OGR_F_GetGeometryRef(f));
                    for (int i = 0; i < Ogr.OGR_FD_GetFieldCount(dstDefn); i++)
                    {
                        int j = Ogr.OGR_F_GetFieldIndex(f, Ogr.Text(Ogr.OGR_Fld_GetNameRef(Ogr.OGR_FD_GetFieldDefn(dstDefn, i))));
                        if (j >= 0) Ogr.OGR_F_SetFieldString(nf, i, Ogr.OGR_F_GetFieldAsString(f, j));
                    }
                    Ogr.OGR_F_SetStyleString(nf, Ogr.OGR_F_GetStyleString(f));
                    if (Ogr.OGR_L_CreateFeature(dstLayer, nf) == 0) count++;
                    Ogr.OGR_F_Destroy(nf);
                    Ogr.OGR_F_Destroy(f);
                }
                return count;
            }
            finally
            {
                if (dst != IntPtr.Zero) Ogr.OGR_DS_Destroy(dst);
                Ogr.OGR_DS_Destroy(src);
            }
        }
    }
}
