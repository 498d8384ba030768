/*
 * Extends the geometry form with print settings and acts as a thin facade over its mapControl. The
 * region properties, ReturnMap, PrintUO, the format switch and the label methods all read or
 * forward straight to that control, so the form keeps no copy of their state. Only the plain
 * fields and _server hold values here. Setting _server also pushes the path into KDMapInfo.
 */
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;

namespace garveRo
{
    /// <summary>
    /// Окно настройки печати схем и чертежей, которое печать (norviVo) заполняет через подписи и
    /// регионы чертежа. Карта рисуется своим контролом (_ctrlMap); KDMapInfo дает папку карт.
    /// </summary>
    public class _formGeomMI : _formGeom
    {
        /// <summary>
        /// Built with an empty path. The _server setter fills PathMapServer later.
        /// </summary>
        public KDMapInfoClass KDMapInfo = new KDMapInfoClass(string.Empty);
        public bool Used;               // окно уже показывалось для этого документа
        public bool VisibleGrid;        // сетка координат на листе
        public int MapSize;             // размер листа (TypeMapSize)
        public bool SXM;                // схема расположения
        public string param1 = string.Empty;  // папка документа
        public string param4 = string.Empty;  // подпись листа
        public string param6 = string.Empty;  // номер листа

        public _formGeomMI(ALLObjectInfoItem[] DrawObject) : base(DrawObject)
        {
        }

        public string _server
        {
            get { return PathServer; }
            // Setting _server keeps PathServer and KDMapInfo.PathMapServer equal, but the getter
            // reads only PathServer.
            set { PathServer = value; KDMapInfo.PathMapServer = value; }
        }

        public DocMapRegion objMapData { get { return mapControl.objMapData; } }
        public DocMapRegion objMapPoint { get { return mapControl.objMapPoint; } }
        public DocMapRegion objMapProl { get { return mapControl.objMapProl; } }
        public DocMapRegion objMapOMC { get { return mapControl.objMapOMC; } }

        public ImageMapFile ReturnMap
        {
            get { return mapControl.ReturnMap; }
            set { mapControl.ReturnMap = value; }
        }

        public bool PrintUO
        {
            get { return mapControl.PrintUO; }
            set { mapControl.PrintUO = value; }
        }

        // формат листа можно менять
        public bool FormatEdit
        {
            // FormatEdit has no field of its own. It is the Enabled state of the tsFormat button,
            // so changing that button elsewhere changes what this returns.
            get { return mapControl.tsFormat.Enabled; }
            set { mapControl.tsFormat.Enabled = value; }
        }

        /// <summary>
        /// Returns the control's tsSaveCurrentImage button itself, so callers can hook its events
        /// or change it directly.
        /// </summary>
        public ToolStripButton tsDocCreate { get { return mapControl.tsSaveCurrentImage; } }

        public void SetLabelMap(string aLabel, Color aColor, double px, double py)
        {
            // Both SetLabelMap overloads pass int.MinValue as the first argument; this one always
            // passes IsDel as false.
            mapControl.SetLabelMap(int.MinValue, aLabel, aColor, px, py, false);
        }

        public void SetLabelMap(string aLabel, Color aColor, double px, double py, bool IsDel)
        {
            mapControl.SetLabelMap(int.MinValue, aLabel, aColor, px, py, IsDel);
        }

        public void SetLabelPromer(string aLabel, Color aColor, double px, double py, bool IsDel = false)
        {
            // Unlike the other forwarding methods, this call passes no int.MinValue argument.
            mapControl.SetLabelPromer(aLabel, aColor, px, py, IsDel);
        }

        public void SetDelPointMap(string aLabel, Color aColor, double px, double py, bool IsDel)
        {
            mapControl.SetDelPointMap(int.MinValue, aLabel, aColor, px, py, IsDel);
        }
    }
}
