// Replacement for the MITAB .tab reader: the calls into GDAL/OGR (Debian's libgdal32), which
// reads MapInfo TAB and MIF layers.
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
        [DllImport(Gdal)] public static extern IntPtr OGR_F_GetFieldAsString(IntPtr hFeat, int i);
        [DllImport(Gdal)] public static extern int OGR_G_GetGeometryType(IntPtr hGeom);
        [DllImport(Gdal)] public static extern int OGR_GT_Flatten(int eType);
        [DllImport(Gdal)] public static extern int OGR_G_GetGeometryCount(IntPtr hGeom);
        [DllImport(Gdal)] public static extern IntPtr OGR_G_GetGeometryRef(IntPtr hGeom, int i);
        [DllImport(Gdal)] public static extern int OGR_G_GetPointCount(IntPtr hGeom);
        [DllImport(Gdal)] public static extern double OGR_G_GetX(IntPtr hGeom, int i);
        [DllImport(Gdal)] public static extern double OGR_G_GetY(IntPtr hGeom, int i);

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
