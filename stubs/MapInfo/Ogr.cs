// Replacement for the MITAB .tab reader: the calls into GDAL/OGR (Debian's libgdal32), which
// reads and writes MapInfo TAB and MIF layers.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MapInfo
{
    internal static class Ogr
    {
        private const string Gdal = "libgdal.so.32";

        [DllImport(Gdal)] public static extern void OGRRegisterAll();
        [DllImport(Gdal)] public static extern IntPtr OGROpen(string pszName, int bUpdate, IntPtr pahDriverList);
        [DllImport(Gdal)] public static extern IntPtr OGR_DS_GetLayer(IntPtr hDS, int iLayer);
        [DllImport(Gdal)] public static extern void OGR_DS_Destroy(IntPtr hDS);
        [DllImport(Gdal)] public static extern void OGR_L_ResetReading(IntPtr hLayer);
        [DllImport(Gdal)] public static extern IntPtr OGR_L_GetNextFeature(IntPtr hLayer);
        [DllImport(Gdal)] public static extern void OGR_F_Destroy(IntPtr hFeat);
        [DllImport(Gdal)] public static extern IntPtr OGR_F_GetGeometryRef(IntPtr hFeat);
        [DllImport(Gdal)] public static extern IntPtr OGR_F_GetStyleString(IntPtr hFeat);
        [DllImport(Gdal)] public static extern int OGR_F_GetFieldCount(IntPtr hFeat);
        [DllImport(Gdal)] public static extern IntPtr OGR_F_GetFieldDefnRef(IntPtr hFeat, int i);
        [DllImport(Gdal)] public static extern IntPtr OGR_Fld_GetNameRef(IntPtr hDefn);
        [DllImport(Gdal)] public static extern int OGR_Fld_GetType(IntPtr hDefn);
        [DllImport(Gdal)] public static extern int OGR_Fld_GetWidth(IntPtr hDefn);
        [DllImport(Gdal)] public static extern IntPtr OGR_F_GetFieldAsString(IntPtr hFeat, int i);
        [DllImport(Gdal)] public static extern int OGR_G_GetGeometryType(IntPtr hGeom);
        [DllImport(Gdal)] public static extern int OGR_GT_Flatten(int eType);
        [DllImport(Gdal)] public static extern int OGR_G_GetGeometryCount(IntPtr hGeom);
        [DllImport(Gdal)] public static extern IntPtr OGR_G_GetGeometryRef(IntPtr hGeom, int i);
        [DllImport(Gdal)] public static extern int OGR_G_GetPointCount(IntPtr hGeom);
        [DllImport(Gdal)] public static extern double OGR_G_GetX(IntPtr hGeom, int i);
        [DllImport(Gdal)] public static extern double OGR_G_GetY(IntPtr hGeom, int i);
        [DllImport(Gdal)] public static extern long OGR_F_GetFID(IntPtr hFeat);
        [DllImport(Gdal)] public static extern int OGR_L_DeleteFeature(IntPtr hLayer, long nFID);
        [DllImport(Gdal)] public static extern int OGR_F_GetFieldIndex(IntPtr hFeat, string pszName);
        [DllImport(Gdal)] public static extern IntPtr OGR_L_GetLayerDefn(IntPtr hLayer);
        [DllImport(Gdal)] public static extern int OGR_FD_GetFieldCount(IntPtr hDefn);
        [DllImport(Gdal)] public static extern IntPtr OGR_FD_GetFieldDefn(IntPtr hDefn, int i);
        [DllImport(Gdal)] public static extern int OGR_L_CreateField(IntPtr hLayer, IntPtr hField, int bApproxOK);
        [DllImport(Gdal)] public static extern IntPtr OGR_F_Create(IntPtr hDefn);
        [DllImport(Gdal)] public static extern int OGR_F_SetGeometry(IntPtr hFeat, IntPtr hGeom);
        [DllImport(Gdal)] public static extern void OGR_F_SetFieldString(IntPtr hFeat, int i, IntPtr pszValue);
        [DllImport(Gdal)] public static extern void OGR_F_SetStyleString(IntPtr hFeat, IntPtr pszStyle);
        [DllImport(Gdal)] public static extern int OGR_L_CreateFeature(IntPtr hLayer, IntPtr hFeat);
        [DllImport(Gdal)] public static extern IntPtr OGRGetDriverByName(string pszName);
        [DllImport(Gdal)] public static extern IntPtr OGR_Dr_CreateDataSource(IntPtr hDriver, string pszName, IntPtr papszOptions);
        [DllImport(Gdal)] public static extern IntPtr OGR_DS_CreateLayer(IntPtr hDS, string pszName, IntPtr hSRS, int eType, string[] papszOptions);
        [DllImport(Gdal)] public static extern int OGR_L_GetExtent(IntPtr hLayer, [Out] double[] psExtent, int bForce);

        /// <summary>OGR hands strings out as UTF-8.</summary>
        public static string Text(IntPtr p)
        {
            if (p == IntPtr.Zero) return string.Empty;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            byte[] bytes = new byte[n];
            Marshal.Copy(p, bytes, 0, n);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
