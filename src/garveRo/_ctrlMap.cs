/*
 * Shows geographic layers on a WinForms PictureBox and lets the user zoom, pan, move labels and
 * points, and export the view as images. MapInfo .tab files, a control-point raster and in-memory
 * document regions are loaded into grLayer objects kept in arrLayer, whose order is the draw
 * order. The visible extent xmin..ymax comes from the Zoom* methods through _zoompoint and Calc.
 * Clicks, the wheel and the scale box then change it, and the pixel pan curdx/curdy shifts it. On
 * every paint RenderPoints projects map coordinates to pixels before each layer draws, and
 * UnRenderPoints maps pixels back. InitMapLayer must run first and builds either a preview sheet
 * of document layers or an editing map of supplied regions.
 */
namespace garveRo
{
    using kiCommonType;
    using garveRo.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.IO;
    using System.Reflection;
    using System.Security;
    using System.Security.Permissions;
    using System.Text;
    using System.Windows.Forms;
    using MapInfo;

    /// <summary>
    /// All view state lives in fields that the paint, mouse and toolbar handlers read and write
    /// directly: the extent, the pan and raster offsets, the current selection and the layer list.
    /// No handler takes that state as parameters, so a new handler that changes the extent or an
    /// offset only needs to call RefreshMap for the change to show.
    /// </summary>
    public class _ctrlMap : UserControl
    {
        /// <summary>
        /// Map points the extent is fitted to; set by the Zoom* methods.
        /// </summary>
        private PointD[] _zoompoint;
        /// <summary>
        /// Visible map extent in map units; every zoom, pan and scale step works on these four.
        /// </summary>
        private double xmin;
        private double xmax;
        private double ymin;
        private double ymax;
        public Bitmap _btm;
        /// <summary>
        /// Kept from the constructor argument. In the shown code only its null state is used, to
        /// decide whether the "Сформировать лист" button is visible.
        /// </summary>
        public kiCommonType.ALLObjectInfoItem[] _DrawObject;
        /// <summary>
        /// The same grLayer fields hold different content per mode. In preview, InitMapLayer puts
        /// the ОMС document layer in objPOST, Проложения in objСZU_FORM, Точки in objCZU_ISX,
        /// Данные in objZU_FORM, Подписи in objZU_ISX and Промеры in objOMC. In edit mode these
        /// fields hold Построения, ЧЗУ_формируемые, ЧЗУ_исходные, ЗУ_формируемые, ЗУ_исходные and
        /// the ОМС file layer.
        /// </summary>
        public grLayer objPOST;
        public grLayer objOMC;
        /// <summary>
        /// Only preview mode creates this layer, as Углы from objMapArc. In edit mode it is never
        /// assigned and stays null.
        /// </summary>
        public grLayer objArc;
        public grLayer objСZU_FORM;
        public grLayer objCZU_ISX;
        public grLayer objCZU_UCH;
        public grLayer objZU_FORM;
        public grLayer objZU_ISX;
        public grLayer objZU_UCH;
        public grLayer objOKC_UCH;
        public grLayer objZU_SXM;
        public grLayer objZOUIT;
        public grLayer objTZ;
        public grLayer objKK;
        /// <summary>
        /// Made by GetLayerRastr. Its first grRastr is the one that the raster dialog, raster
        /// dragging, SetRastrDXDY and the simple-mode branch of RenderPoints work on.
        /// </summary>
        public grLayer objRastr;

        /// <summary>
        /// Region sets handed in through SetRegionObjecttoLayer. In edit mode InitMapLayer turns
        /// them into the editable layers, so they have to be assigned before that call.
        /// </summary>
        public allCommonTypeObmen.actListRegion DobjPOST;
        public allCommonTypeObmen.actListRegion DobjСZU_FORM;
        public allCommonTypeObmen.actListRegion DobjCZU_ISX;
        public allCommonTypeObmen.actListRegion DobjZU_FORM;
        public allCommonTypeObmen.actListRegion DobjZU_ISX;

        private ToolStrip toolStrip1;
        private ToolStripButton tsZoomIn;
        private ToolStripButton tsZoomOut;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsFont;
        private ToolStripMenuItem tsFontIn;
        private ToolStripMenuItem tsFontOut;
        private ToolStripSeparator tssAdd;
        private ToolStripButton tsAdd;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsSelect;
        private ToolStripButton tsMove;
        private ToolStripMenuItem tsOpenTab;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private OpenFileDialog openFileDlg;
        private Panel panelParent;
        /// <summary>
        /// The drawing surface. It is docked to fill the panel in edit mode and undocked in
        /// preview, where it is sized to the sheet format. Its ClientSize feeds every pixel
        /// conversion in RenderPoints, UnRenderPoints and SetUserScale.
        /// </summary>
        public PictureBox panMap;
        /// <summary>
        /// The selected index picks the sheet size in tsFormat_SelectedIndexChanged. Index 4,
        /// "Другой", asks for a custom size, and on export that size is split into sheets by
        /// DivImage instead of being saved as one file.
        /// </summary>
        public ToolStripComboBox tsFormat;
        /// <summary>
        /// The drop-down opens with four fixed items: open layer, a separator, layer order and a
        /// separator. SetAllLayerMenu and SetCurrentLayerMenu append one item per layer after them,
        /// each carrying its grLayer in Tag.
        /// </summary>
        public ToolStripDropDownButton tsLayer;
        private ToolStripButton tsSave;
        private SaveFileDialog saveFileDlg;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Shows the "1:N" text that RenderPoints writes on each render. A chosen item or a typed
        /// value plus Enter feeds SetUserScale.
        /// </summary>
        private ToolStripComboBox tscbScale;
        private ToolStripSeparator toolStripSeparator6;
        public ToolStripButton tsbRastr;
        private ToolStripButton tsMoveRastr;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsSmoot;
        private ToolStripButton tsOMSScale;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem tsSort;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// Shown only in edit mode. It opens the layer pair selection and then the intersection
        /// check.
        /// </summary>
        private ToolStripButton tsbState;

        public ToolStripButton tsExportImage;
        public ToolStripButton tsSaveCurrentImage;

        private ToolStripSplitButton tsZoom;
        private ToolStripMenuItem tsZoomAll;
        private ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// The constructor clears and hides this list, and the shown code adds no items to it.
        /// </summary>
        private ToolStripComboBox tsConturs;

        /// <summary>
        /// This text goes with each exported file to ImageMapFile.AddFile and MI.DivBitmap, so
        /// every image carries the scale of the view it was rendered from.
        /// </summary>
        public string MapScale
        {
            get
            {
                // _mapscale is already rounded in RenderPoints; before the first render this gives
                // "0".
                return Convert.ToInt32(_mapscale).ToString();
            }
        }

        /// <summary>
        /// Extra render multiplier; the shown code only ever sets it to 1.
        /// </summary>
        private double _scale = 1;
        /// <summary>
        /// Set on a left press from the Move tool's check state and cleared on release. While it is
        /// true, MouseMove recomputes the pan offset.
        /// </summary>
        private bool _move = false;
        /// <summary>
        /// Same lifetime as _move, but for the raster tool; while it is true, MouseMove updates
        /// rcurdx/rcurdy instead of the pan.
        /// </summary>
        private bool _moverastr = false;
        /// <summary>
        /// Label hit by the last press, or null. Until release it receives MouseMove and MouseUp,
        /// and on a double click it receives DoubleClick.
        /// </summary>
        private MyLabel _selectPoint = null;
        /// <summary>
        /// Point hit by the last press, used only when no label was hit on that layer. On release
        /// its pixel position is converted back to map coordinates.
        /// </summary>
        private grPoint _selectPointP = null;
        /// <summary>
        /// Screen cursor position at the press. Each drag delta is measured from this position, not
        /// from the previous move event.
        /// </summary>
        private int posX = 0;
        private int posY = 0;
        /// <summary>
        /// Committed pan offset in pixels, added to every rendered coordinate.
        /// </summary>
        private int curdx = 0;
        private int curdy = 0;
        /// <summary>
        /// Pan offset at mouse press; drag deltas are added to it.
        /// </summary>
        private int tcurdx = 0;
        private int tcurdy = 0;
        /// <summary>
        /// Raster drag offset in screen pixels, not yet committed to the raster.
        /// </summary>
        private int rcurdx = 0;
        private int rcurdy = 0;
        /// <summary>
        /// The raster drag offset rotated into raster axes by its Angle.
        /// </summary>
        private int rdcurdx = 0;
        private int rdcurdy = 0;
        /// <summary>
        /// Raster drag offset at the press, so a second drag continues from the first as long as
        /// the offset has not been committed.
        /// </summary>
        private int rtcurdx = 0;
        private int rtcurdy = 0;
        /// <summary>
        /// Cleared when the extent has zero size, so the error is not shown on every repaint.
        /// </summary>
        public bool prPaint = true;
        /// <summary>
        /// Denominator of the shown 1:N scale. RenderPoints recomputes and rounds it on every
        /// render; it stays 0 until the first render.
        /// </summary>
        private double _mapscale = 0;
        /// <summary>
        /// Passed to every layer's Draw and DrawAll. tsSmoot toggles it.
        /// </summary>
        private bool _smoot = false;
        /// <summary>
        /// Free scale for ОMС points and Проложения lines: when on, they are kept inside the panel
        /// edges.
        /// </summary>
        private bool _omsscale = true;
        /// <summary>
        /// One dialog instance is reused for every raster settings call, so values left in it
        /// persist between openings.
        /// </summary>
        private _formEditRastr _fRastr = new _formEditRastr();
        /// <summary>
        /// Key for the stored scale; SetUserScale ignores int.MinValue.
        /// </summary>
        public long objectId = int.MinValue;
        /// <summary>
        /// Collects exported images. Export and sheet saving create it if the caller left it null,
        /// and the caller reads it after the dialog closes.
        /// </summary>
        public ImageMapFile ReturnMap = null;
        /// <summary>
        /// Empty until InitMapLayer runs. Paint, every Zoom method, hit testing and the layer menus
        /// all walk this list.
        /// </summary>
        public List<grLayer> arrLayer = new List<grLayer>();
        /// <summary>
        /// Layer file names are appended to this text directly, with no separator added, for
        /// example PathServer + "KK".
        /// </summary>
        public string PathServer = string.Empty;
        /// <summary>
        /// Optional. When it is set, InitMapLayer registers this map with it and applies its stored
        /// scale for objectId, and SetXMLLabel copies its label settings onto points.
        /// </summary>
        public LabelSetup LSetup = null;
        /// <summary>
        /// Document collections that the Set* methods fill. In preview mode InitMapLayer builds the
        /// ОMС, Проложения, Точки, Данные, Подписи, Промеры and Углы layers from them.
        /// </summary>
        public DocMapRegion objMapOMC = new DocMapRegion();
        public DocMapRegion objMapProl = new DocMapRegion();
        public DocMapRegion objMapData = new DocMapRegion();
        public DocMapRegion objMapPoint = new DocMapRegion();
        public DocMapRegion objMapLabel = new DocMapRegion();
        public DocMapRegion objPromer = new DocMapRegion();
        public DocMapRegion objMapArc = new DocMapRegion();
        /// <summary>
        /// Chooses which layer set InitMapLayer builds, and is copied onto layers that are loaded
        /// later. It has to be set before InitMapLayer.
        /// </summary>
        public bool _preview = false;
        public bool prZoomIn = false;
        public bool prZoomOut = false;
        /// <summary>
        /// Chooses how export writes temp.wmf. When true the bitmap is saved as BMP data; when
        /// false the drawing is recorded as a metafile.
        /// </summary>
        public bool HTML = true;
        /// <summary>
        /// Chooses the second set of sheet sizes in tsFormat_SelectedIndexChanged and InitMapLayer,
        /// and adds 5 to the exported format code.
        /// </summary>
        public bool PrintUO = false;
        private IContainer components = null;

        /// <summary>
        /// InitMapLayer must be called before the map can show anything; until then arrLayer is
        /// empty and Paint returns at once.
        /// </summary>
        public _ctrlMap(ALLObjectInfoItem[] DrawObject)
        {
            // Creates every toolbar item, both dialogs and the panels, and wires their handlers.
            // Nothing below may touch panMap or the buttons before this runs.
            this.InitializeComponent();
            // panMap's parent is panelParent, whose parent is this control, so the wheel handler
            // sits on the user control itself. It has to follow InitializeComponent, which creates
            // panMap.
            this.panMap.Parent.Parent.MouseWheel += new MouseEventHandler(this.panMap_MouseWheel);
            this._preview = false;
            this._DrawObject = DrawObject;
            // The "Сформировать лист" button is shown only when draw objects were passed in.
            this.tsSaveCurrentImage.Visible = this._DrawObject != null;
            // The contour list starts empty and hidden.
            this.tsConturs.Items.Clear();
            this.tsConturs.Visible = false;
            if (this._DrawObject != null)
            {
                foreach (ALLObjectInfoItem item in this._DrawObject)
                {
                }
            }
        }

        /// <summary>
        /// Lets the caller override the visibility that the constructor chose from whether draw
        /// objects were passed.
        /// </summary>
        public void SetVisibleSaveImage(bool visible)
        {
            this.tsSaveCurrentImage.Visible = visible;
        }

        /// <summary>
        /// Adds one label as a new object holding a single contour with one point. Calls with a NaN
        /// coordinate are ignored.
        /// </summary>
        public void SetLabelMap(long id, string aLabel, Color aColor, double px, double py, bool IsDel = false)
        {
            if (!double.IsNaN(px) && !double.IsNaN(py))
            {
                // Each call appends a new object and then fills its last contour. The Count - 1
                // and CountContur - 1 indices always address the items just added in this same
                // call.
                this.objMapLabel.objRegion.Add(new DocMapObject(aLabel, id, (int)(2)));
                // The contour's outline and fill get the same colour, width 1, and IsDel is handed
                // over unchanged.
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(aColor, 1, aColor, IsDel, false));
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur[this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur[this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
            }
        }

        /// <summary>
        /// Same shape as SetLabelMap, but the point goes to objMapPoint.
        /// </summary>
        public void SetDelPointMap(long id, string aLabel, Color aColor, double px, double py, bool IsDel)
        {
            if (!double.IsNaN(px) && !double.IsNaN(py))
            {
                // Built the same way as a label: one object, one contour, one X/Y pair, stored in
                // the collection that becomes the Точки layer in preview.
                this.objMapPoint.objRegion.Add(new DocMapObject(aLabel, id, (int)(2)));
                this.objMapPoint.objRegion[this.objMapPoint.objRegion.Count - 1].objContur.Add(new ObjContur(aColor, 1, aColor, IsDel, false));
                this.objMapPoint.objRegion[this.objMapPoint.objRegion.Count - 1].objContur[this.objMapPoint.objRegion[this.objMapPoint.objRegion.Count - 1].CountContur - 1].X.Add(px);
                this.objMapPoint.objRegion[this.objMapPoint.objRegion.Count - 1].objContur[this.objMapPoint.objRegion[this.objMapPoint.objRegion.Count - 1].CountContur - 1].Y.Add(py);
            }
        }

        /// <summary>
        /// The NaN guard matches the other overload, so a label with an undefined coordinate is
        /// dropped without notice.
        /// </summary>
        public void SetLabelMap(long id, string aLabel, Color aColor, double px, double py, bool IsDel, bool IsItalic)
        {
            if (!double.IsNaN(px) && !double.IsNaN(py))
            {
                this.objMapLabel.objRegion.Add(new DocMapObject(aLabel, id, 2));
                // This overload passes IsItalic to the six-argument ObjContur constructor.
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur.Add(new ObjContur(aColor, 1, aColor, IsItalic, false, false));
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur[this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].CountContur - 1].X.Add(px);
                this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].objContur[this.objMapLabel.objRegion[this.objMapLabel.objRegion.Count - 1].CountContur - 1].Y.Add(py);
            }
        }

        /// <summary>
        /// Measurement labels get id -1.
        /// </summary>
        public void SetLabelPromer(string aLabel, Color aColor, double px, double py, bool IsDel = false)
        {
            // Unlike SetLabelMap, the coordinates are stored without a NaN check. Every
            // measurement label is one object with one contour and one point in objPromer.
            this.objPromer.objRegion.Add(new DocMapObject(aLabel, -1L, 2));
            this.objPromer.objRegion[this.objPromer.objRegion.Count - 1].objContur.Add(new ObjContur(aColor, 1, aColor, IsDel, false));
            this.objPromer.objRegion[this.objPromer.objRegion.Count - 1].objContur[this.objPromer.objRegion[this.objPromer.objRegion.Count - 1].CountContur - 1].X.Add(px);
            this.objPromer.objRegion[this.objPromer.objRegion.Count - 1].objContur[this.objPromer.objRegion[this.objPromer.objRegion.Count - 1].CountContur - 1].Y.Add(py);
        }

        /// <summary>
        /// Adds an angle mark at a centre. Value is in radians; only positive values are added, and
        /// an identical centre and angle is not added twice.
        /// </summary>
        public void SetAngleArc(double pcX, double pcY, double R, double Value, Color color)
        {
            if (Value > 0.0)
            {
                bool alreadyAdded = false;
                // Each stored arc is compared on the first contour's first X, Y and Angle using
                // exact equality. A centre or angle that differs only by rounding counts as new
                // and gets the next distance.
                foreach (DocMapObject arc in this.objMapArc.objRegion)
                {
                    if (((arc.objContur[0].X[0] == pcX) && (arc.objContur[0].Y[0] == pcY)) && (arc.objContur[0].Angle[0] == Value))
                    {
                        alreadyAdded = true;
                    }
                }
                if (!alreadyAdded)
                {
                    // Each new arc gets a distance 5 larger than the last, starting at 15, so
                    // marks do not overlap. The third arc gets 25.
                    int num = 15 + (5 * this.objMapArc.CountRegion);
                    // The text is in degrees, minutes and seconds; the stored Angle stays in
                    // radians.
                    this.objMapArc.objRegion.Add(new DocMapObject(this.GetAngleGrMinSec((180.0 * Value) / 3.141592653589793), -1L, 100));
                    // The arc contour uses the two-argument ObjContur with width 1.
                    this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].objContur.Add(new ObjContur(color, 1));
                    this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].objContur[this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].CountContur - 1].X.Add(pcX);
                    this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].objContur[this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].CountContur - 1].Y.Add(pcY);
                    // The Angle and Distance lists each get exactly one entry, matching the single
                    // centre point of the contour.
                    this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].objContur[this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].CountContur - 1].Angle.Add(Value);
                    this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].objContur[this.objMapArc.objRegion[this.objMapArc.objRegion.Count - 1].CountContur - 1].Distance.Add(num);
                }
            }
        }

        /// <summary>
        /// Truncates each part, it does not round. Example: 30.5125 gives 30°30'45''; a fraction
        /// just below a whole second loses that second.
        /// </summary>
        public string GetAngleGrMinSec(double aAngle)
        {
            string result = "";
            int grad = 0;
            int min = 0;
            int sec = 0;
            // Truncate rounds toward zero, so for a negative angle all three parts come out
            // negative. For example, -30.5 gives grad -30, min -30, sec 0, which prints as
            // -30°-30'0''.
            grad = Convert.ToInt32(Math.Truncate(aAngle));
            // The minutes come from the fraction left after removing the degrees. The seconds come
            // from what is left after removing the minutes, scaled by 60 again.
            min = Convert.ToInt32(Math.Truncate(60.0 * (aAngle - grad)));
            sec = Convert.ToInt32(Math.Truncate(60.0 * (60.0 * (aAngle - grad) - min)));
            result = grad.ToString() + "°" + min.ToString() + "'" + sec.ToString() + "''";
            return result;
        }

        /// <summary>
        /// Layer names match case-insensitively; an unknown name changes nothing.
        /// </summary>
        public void SetRegionObjecttoLayer(allCommonTypeObmen.actListRegion aRegionObj, string aLayer)
        {
            // Each test runs independently and only stores the reference for InitMapLayer. Calling
            // the method again with the same name replaces the earlier set.
            if (aLayer.ToLower() == "зу_исходные") this.DobjZU_ISX = aRegionObj;
            if (aLayer.ToLower() == "чзу_исходные") this.DobjCZU_ISX = aRegionObj;
            if (aLayer.ToLower() == "зу_формируемые") this.DobjZU_FORM = aRegionObj;
            if (aLayer.ToLower() == "чзу_формируемые") this.DobjСZU_FORM = aRegionObj;
            if (aLayer.ToLower() == "построения") this.DobjPOST = aRegionObj;
        }

        /// <summary>
        /// A stored colour is an ARGB integer in text form. Null or empty gives the default;
        /// non-numeric text throws.
        /// </summary>
        private Color GetColorFromParam(string _color, Color _default)
        {
            if ((_color != string.Empty) && (_color != null))
                return Color.FromArgb(Convert.ToInt32(_color));
            else
                return _default;
        }

        /// <summary>
        /// 0 means solid, any other number dotted; null or empty gives the default.
        /// </summary>
        private grLineType GetTypeLineFromParam(string _param, grLineType _default)
        {
            if ((_param != string.Empty) && (_param != null))
            {
                if (Convert.ToInt32(_param) == 0)
                    return grLineType.ltSolid;
                else
                    return grLineType.ltDot;
            }
            else
                return _default;
        }

        /// <summary>
        /// Null or empty gives the default. Any integer text is used as the width without a range
        /// check, and non-numeric text throws.
        /// </summary>
        private int GetLineWidthFromParam(string _param, int _default)
        {
            if ((_param != string.Empty) && (_param != null))
            {
                return Convert.ToInt32(_param);
            }
            else
                return _default;
        }

        /// <summary>
        /// Returns the text after the last backslash, or the whole string when there is none.
        /// </summary>
        private string GetLayerName(string _filename)
        {
            // The result becomes the grLayer name. That name is what the layer menu shows and what
            // tsMenuItem_CheckedChanged and the Zoom methods compare. For example, a path ending
            // in "\maps\KK" gives "KK", and a path without backslashes stays whole.
            string separator = "\\";
            string[] parts = _filename.Split(separator.ToCharArray());
            return parts[parts.Length - 1];
        }

        /// <summary>
        /// Standard designer pattern: the component container is disposed only on explicit
        /// disposal, and the base class then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The four tool buttons tsZoomIn, tsZoomOut, tsMove and tsMoveRastr
        /// all share tsMove_CheckedChanged for the cursor, and panMap sits inside panelParent,
        /// which fills the control under the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(_ctrlMap));
            this.toolStrip1 = new ToolStrip();
            this.tsLayer = new ToolStripDropDownButton();
            this.tsOpenTab = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tsSort = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tsbRastr = new ToolStripButton();
            this.tsMoveRastr = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tsSelect = new ToolStripButton();
            this.tsZoomIn = new ToolStripButton();
            this.tsZoomOut = new ToolStripButton();
            this.tsZoom = new ToolStripSplitButton();
            this.tsZoomAll = new ToolStripMenuItem();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tsConturs = new ToolStripComboBox();
            this.tsMove = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsFont = new ToolStripDropDownButton();
            this.tsFontIn = new ToolStripMenuItem();
            this.tsFontOut = new ToolStripMenuItem();
            this.tssAdd = new ToolStripSeparator();
            this.tsAdd = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tsSaveCurrentImage = new ToolStripButton();
            this.tsExportImage = new ToolStripButton();
            this.tsFormat = new ToolStripComboBox();
            this.tsSave = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tscbScale = new ToolStripComboBox();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tsSmoot = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.tsOMSScale = new ToolStripButton();
            this.tsbState = new ToolStripButton();
            this.openFileDlg = new OpenFileDialog();
            this.panelParent = new Panel();
            this.panMap = new PictureBox();
            this.saveFileDlg = new SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.panelParent.SuspendLayout();
            ((ISupportInitialize) this.panMap).BeginInit();
            base.SuspendLayout();
            this.toolStrip1.BackColor = Color.Transparent;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsLayer, this.toolStripSeparator5, this.tsbRastr, this.tsMoveRastr, this.toolStripSeparator6, this.tsSelect, this.tsZoomIn, this.tsZoomOut, this.tsZoom, this.tsMove, this.toolStripSeparator1, this.tsFont, this.tssAdd, this.tsAdd, this.toolStripSeparator3, this.tsSaveCurrentImage, this.tsExportImage, this.tsFormat, this.tsSave, this.toolStripSeparator2, this.tscbScale, this.toolStripSeparator7, this.tsSmoot, this.toolStripSeparator8, this.tsOMSScale, this.tsbState });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x270, 0x19);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "ts";
            this.tsLayer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsLayer.DropDownItems.AddRange(new ToolStripItem[] { this.tsOpenTab, this.toolStripSeparator4, this.tsSort, this.toolStripSeparator9 });
            this.tsLayer.Image = (Image) manager.GetObject("tsLayer.Image");
            this.tsLayer.ImageTransparentColor = Color.Magenta;
            this.tsLayer.Name = "tsLayer";
            this.tsLayer.Size = new Size(0x1d, 0x16);
            this.tsLayer.Text = "Управление слоями";
            this.tsOpenTab.Name = "tsOpenTab";
            this.tsOpenTab.Size = new Size(0x9d, 0x16);
            this.tsOpenTab.Text = "Открыть слой";
            this.tsOpenTab.Click += new EventHandler(this.tsOpenTab_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(0x9a, 6);
            this.tsSort.Name = "tsSort";
            this.tsSort.Size = new Size(0x9d, 0x16);
            this.tsSort.Text = "Порядок слоев";
            this.tsSort.Click += new EventHandler(this.tsSort_Click);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(0x9a, 6);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 0x19);
            this.tsbRastr.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbRastr.Image = (Image) manager.GetObject("tsbRastr.Image");
            this.tsbRastr.ImageTransparentColor = Color.White;
            this.tsbRastr.Name = "tsbRastr";
            this.tsbRastr.Size = new Size(0x17, 0x16);
            this.tsbRastr.Text = "Настройка растра";
            this.tsbRastr.Click += new EventHandler(this.tsbRastr_Click);
            this.tsMoveRastr.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsMoveRastr.Image = (Image) manager.GetObject("tsMoveRastr.Image");
            this.tsMoveRastr.ImageTransparentColor = Color.Magenta;
            this.tsMoveRastr.Name = "tsMoveRastr";
            this.tsMoveRastr.Size = new Size(0x17, 0x16);
            this.tsMoveRastr.Text = "Переместить растр";
            this.tsMoveRastr.CheckedChanged += new EventHandler(this.tsMove_CheckedChanged);
            this.tsMoveRastr.Click += new EventHandler(this.tsMoveRastr_Click);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 0x19);
            this.tsSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSelect.Image = (Image) manager.GetObject("tsSelect.Image");
            this.tsSelect.ImageTransparentColor = Color.Magenta;
            this.tsSelect.Name = "tsSelect";
            this.tsSelect.Size = new Size(0x17, 0x16);
            this.tsSelect.Text = "Выбор";
            this.tsSelect.Click += new EventHandler(this.tsSelect_Click);
            this.tsZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = Resources.ZoomIn;
            this.tsZoomIn.ImageTransparentColor = Color.Magenta;
            this.tsZoomIn.Name = "tsZoomIn";
            this.tsZoomIn.Size = new Size(0x17, 0x16);
            this.tsZoomIn.Tag = "ZoomIn";
            this.tsZoomIn.Text = "Увеличить";
            this.tsZoomIn.CheckedChanged += new EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomIn.Click += new EventHandler(this.tsZoomIn_Click);
            this.tsZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsZoomOut.Image = Resources.ZoomOut;
            this.tsZoomOut.ImageTransparentColor = Color.Magenta;
            this.tsZoomOut.Name = "tsZoomOut";
            this.tsZoomOut.Size = new Size(0x17, 0x16);
            this.tsZoomOut.Tag = "ZoomOut";
            this.tsZoomOut.Text = "Уменьшить";
            this.tsZoomOut.CheckedChanged += new EventHandler(this.tsMove_CheckedChanged);
            this.tsZoomOut.Click += new EventHandler(this.tsZoomOut_Click);
            this.tsZoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsZoom.DropDownItems.AddRange(new ToolStripItem[] { this.tsZoomAll, this.toolStripSeparator10, this.tsConturs });
            this.tsZoom.Image = Resources.ZoomFit;
            this.tsZoom.ImageTransparentColor = Color.Magenta;
            this.tsZoom.Name = "tsZoom";
            this.tsZoom.Size = new Size(0x20, 0x16);
            this.tsZoom.Tag = "ZoomFit";
            this.tsZoom.Text = "Показать полностью";
            this.tsZoom.Click += new EventHandler(this.tsZoom_Click);
            this.tsZoomAll.Name = "tsZoomAll";
            this.tsZoomAll.Size = new Size(220, 0x16);
            this.tsZoomAll.Text = "Показать все";
            this.tsZoomAll.Click += new EventHandler(this.tsZoomAll_Click);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(0xd9, 6);
            this.tsConturs.BackColor = SystemColors.Window;
            this.tsConturs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsConturs.Name = "tsConturs";
            this.tsConturs.Size = new Size(160, 0x17);
            this.tsConturs.ToolTipText = "Выбор контура";
            this.tsConturs.SelectedIndexChanged += new EventHandler(this.tsConturs_SelectedIndexChanged);
            this.tsMove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsMove.Image = (Image) manager.GetObject("tsMove.Image");
            this.tsMove.ImageTransparentColor = Color.Magenta;
            this.tsMove.Name = "tsMove";
            this.tsMove.Size = new Size(0x17, 0x16);
            this.tsMove.Text = "Переместить";
            this.tsMove.CheckedChanged += new EventHandler(this.tsMove_CheckedChanged);
            this.tsMove.Click += new EventHandler(this.tsMove_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x19);
            this.toolStripSeparator1.Visible = false;
            this.tsFont.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsFont.DropDownItems.AddRange(new ToolStripItem[] { this.tsFontIn, this.tsFontOut });
            this.tsFont.Image = Resources.ZoomFit1;
            this.tsFont.ImageTransparentColor = Color.Magenta;
            this.tsFont.Name = "tsFont";
            this.tsFont.Size = new Size(0x1d, 0x16);
            this.tsFont.Text = "toolStripDropDownButton1";
            this.tsFont.Visible = false;
            this.tsFontIn.Name = "tsFontIn";
            this.tsFontIn.Size = new Size(0xb4, 0x16);
            this.tsFontIn.Text = "Увеличить шрифт";
            this.tsFontIn.Click += new EventHandler(this.tsFontIn_Click);
            this.tsFontOut.Name = "tsFontOut";
            this.tsFontOut.Size = new Size(0xb4, 0x16);
            this.tsFontOut.Text = "Уменьшить шрифт";
            this.tsFontOut.Click += new EventHandler(this.tsFontOut_Click);
            this.tssAdd.Name = "tssAdd";
            this.tssAdd.Size = new Size(6, 0x19);
            this.tssAdd.Visible = false;
            this.tsAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsAdd.Image = (Image) manager.GetObject("tsAdd.Image");
            this.tsAdd.ImageTransparentColor = Color.Magenta;
            this.tsAdd.Name = "tsAdd";
            this.tsAdd.Size = new Size(0x17, 0x16);
            this.tsAdd.Text = "Добавить подпись";
            this.tsAdd.Visible = false;
            this.tsAdd.Click += new EventHandler(this.tsAdd_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 0x19);
            this.tsSaveCurrentImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSaveCurrentImage.Image = Resources.RefSel;
            this.tsSaveCurrentImage.ImageTransparentColor = Color.Magenta;
            this.tsSaveCurrentImage.Name = "tsSaveCurrentImage";
            this.tsSaveCurrentImage.Size = new Size(0x17, 0x16);
            this.tsSaveCurrentImage.Text = "Сформировать лист";
            this.tsSaveCurrentImage.Click += new EventHandler(this.tsSaveCurrentImage_Click);
            this.tsExportImage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsExportImage.Image = (Image) manager.GetObject("tsExportImage.Image");
            this.tsExportImage.ImageTransparentColor = Color.White;
            this.tsExportImage.Name = "tsExportImage";
            this.tsExportImage.Size = new Size(0x17, 0x16);
            this.tsExportImage.Text = "Передать выбранный объект";
            this.tsExportImage.Click += new EventHandler(this.tsExportImage_Click);
            this.tsFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tsFormat.Items.AddRange(new object[] { "A4 (Книжный)", "А4 (Альбомный)", "A3 (Книжный)", "А3 (Альбомный)", "Другой" });
            this.tsFormat.Name = "tsFormat";
            this.tsFormat.Size = new Size(0x79, 0x19);
            this.tsFormat.ToolTipText = "Выбор формата";
            this.tsFormat.SelectedIndexChanged += new EventHandler(this.tsFormat_SelectedIndexChanged);
            this.tsSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = (Image) manager.GetObject("tsSave.Image");
            this.tsSave.ImageTransparentColor = Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new Size(0x17, 0x16);
            this.tsSave.Text = "Сохранить картинку";
            this.tsSave.Click += new EventHandler(this.tsSave_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.tscbScale.BackColor = SystemColors.Control;
            this.tscbScale.FlatStyle = FlatStyle.Flat;
            this.tscbScale.Items.AddRange(new object[] { "1:500", "1:1000", "1:1500", "1:2000", "1:2500", "1:3000", "1:3500", "1:4000", "1:5000", "1:10000", "1:25000", "1:50000" });
            this.tscbScale.Name = "tscbScale";
            this.tscbScale.Size = new Size(0x4b, 0x19);
            this.tscbScale.ToolTipText = "Текущий масштаб";
            this.tscbScale.SelectedIndexChanged += new EventHandler(this.tscbScale_SelectedIndexChanged);
            this.tscbScale.KeyDown += new KeyEventHandler(this.tscbScale_KeyDown);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 0x19);
            this.tsSmoot.CheckOnClick = true;
            this.tsSmoot.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsSmoot.Image = (Image) manager.GetObject("tsSmoot.Image");
            this.tsSmoot.ImageTransparentColor = Color.Magenta;
            this.tsSmoot.Name = "tsSmoot";
            this.tsSmoot.Size = new Size(0x17, 0x16);
            this.tsSmoot.Text = "Включить сглаживание";
            this.tsSmoot.Click += new EventHandler(this.tsSmoot_Click);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 0x19);
            this.tsOMSScale.Checked = true;
            this.tsOMSScale.CheckOnClick = true;
            this.tsOMSScale.CheckState = CheckState.Checked;
            this.tsOMSScale.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsOMSScale.Image = (Image) manager.GetObject("tsOMSScale.Image");
            this.tsOMSScale.ImageTransparentColor = Color.Magenta;
            this.tsOMSScale.Name = "tsOMSScale";
            this.tsOMSScale.Size = new Size(0x17, 20);
            this.tsOMSScale.Text = "Свободный масштаб проложений";
            this.tsOMSScale.Click += new EventHandler(this.tsOMSScale_Click);
            this.tsbState.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbState.Image = (Image) manager.GetObject("tsbState.Image");
            this.tsbState.ImageTransparentColor = Color.Magenta;
            this.tsbState.Name = "tsbState";
            this.tsbState.Size = new Size(0x17, 20);
            this.tsbState.Text = "Выполнить проверку пересечений";
            this.tsbState.Click += new EventHandler(this.toolStripButton1_Click);
            this.openFileDlg.Filter = "MapInfo Tab|*.tab";
            this.openFileDlg.Title = "Открыть слой MapInfo";
            this.panelParent.AutoScroll = true;
            this.panelParent.BackColor = Color.White;
            this.panelParent.Controls.Add(this.panMap);
            this.panelParent.Dock = DockStyle.Fill;
            this.panelParent.Location = new Point(0, 0x19);
            this.panelParent.Name = "panelParent";
            this.panelParent.Size = new Size(0x270, 0xda);
            this.panelParent.TabIndex = 7;
            this.panMap.BackColor = Color.White;
            this.panMap.BorderStyle = BorderStyle.FixedSingle;
            this.panMap.Cursor = Cursors.Default;
            this.panMap.Dock = DockStyle.Fill;
            this.panMap.Location = new Point(0, 0);
            this.panMap.Name = "panMap";
            this.panMap.Size = new Size(0x270, 0xda);
            this.panMap.TabIndex = 7;
            this.panMap.TabStop = false;
            this.panMap.Paint += new PaintEventHandler(this.panMap_Paint);
            this.panMap.MouseDoubleClick += new MouseEventHandler(this.panMap_MouseDoubleClick);
            this.panMap.MouseDown += new MouseEventHandler(this.panMap_MouseDown);
            this.panMap.MouseMove += new MouseEventHandler(this.panMap_MouseMove);
            this.panMap.MouseUp += new MouseEventHandler(this.panMap_MouseUp);
            this.panMap.Resize += new EventHandler(this.panMap_Resize);
            this.saveFileDlg.DefaultExt = "*.jpg";
            this.saveFileDlg.FileName = "ImageMap";
            this.saveFileDlg.Filter = "JPG|*.jpg|BMP|*.bmp";
            this.saveFileDlg.Title = "Сохранить файл";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panelParent);
            base.Controls.Add(this.toolStrip1);
            base.Name = "_ctrlMap";
            base.Size = new Size(0x270, 0xf3);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelParent.ResumeLayout(false);
            ((ISupportInitialize) this.panMap).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Sets up the layer set. In preview (sheet) mode this is the document map built from the
        /// DocMapRegion collections; otherwise it is the editing map built from the Dobj* regions.
        /// Layer files are read relative to _path.
        /// </summary>
        public void InitMapLayer(string _path)
        {
            // PathServer is set first because every file layer below is named from it, and the
            // lazy loader reads it later.
            this.PathServer = _path;
            // Setting the index raises tsFormat_SelectedIndexChanged. While panMap is still
            // docked, the size it sets is overridden, which is why preview mode sets the size
            // again below.
            this.tsFormat.SelectedIndex = 0;
            if (this._preview)
            {
                ((Form)this.Parent).MaximizeBox = true;

                // The panel must be undocked to keep a fixed sheet size. These match the first
                // format entry for each PrintUO value.
                this.panMap.Dock = DockStyle.None;
                if (!PrintUO)
                {
                    this.panMap.Width = 629;
                    this.panMap.Height = 629;
                }
                else
                {
                    this.panMap.Width = 629;
                    this.panMap.Height = 814;
                }

                // Preview shows the export, add-label and format tools, and edit mode hides them
                // again in the else branch.
                this.tsExportImage.Enabled = true;
                this.tssAdd.Visible = true;
                this.tsAdd.Visible = true;
                this.tsFormat.Visible = true;

                // File layers are created with _prOpen false, so they start empty.
                // tsMenuItem_CheckedChanged reads the file when the user first ticks the layer.
                this.objCZU_UCH = this.GetLayerMapInfoTab(this.PathServer + "ЧЗУ_учтенные", false);
                this.objZU_UCH = this.GetLayerMapInfoTab(this.PathServer + "ЗУ_учтенные", false);
                this.objOKC_UCH = this.GetLayerMapInfoTab(this.PathServer + "ОКС", false);
                this.objZU_SXM = this.GetLayerMapInfoTab(this.PathServer + @"Схема_размещения_ЗУ", false);
                // ЗОУИТ, Территориальные_зоны and KK take colour, line type and width from stored
                // settings, falling back to black, solid and width 1. They pass -1 as the polygon
                // background value.
                this.objZOUIT = this.GetLayerMapInfoTab(this.PathServer + @"ЗОУИТ", false,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pZOUIT", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbZOUIT", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tZOUIT", true), 1),
                    -1);

                this.objTZ = this.GetLayerMapInfoTab(this.PathServer + @"Территориальные_зоны", false,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pTZ", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbTZ", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tTZ", true), 1), -1);

                this.objKK = this.GetLayerMapInfoTab(this.PathServer + @"KK", false,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pKK", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbKK", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tKK", true), 1), -1);

                // The raster control file is read at once, not deferred like the .tab layers, but
                // the raster layer starts hidden below.
                this.objRastr = this.GetLayerRastr(this.PathServer, MI.GetMapDirDefaultLocal(), false);
                // These names are how RenderPoints, ZoomDinamicLayerP and the Koeff helpers find
                // the document layers, so renaming one here breaks the edge clamping and the fit.
                this.objPOST = grLayer.GetLayerDocMapRegion(this.objMapOMC, "ОMС", this.panMap, true);
                this.objСZU_FORM = grLayer.GetLayerDocMapRegion(this.objMapProl, "Проложения", this.panMap, true);
                this.objCZU_ISX = grLayer.GetLayerDocMapRegion(this.objMapPoint, "Точки", this.panMap, true);
                this.objZU_FORM = grLayer.GetLayerDocMapRegion(this.objMapData, "Данные", this.panMap, true);
                this.objZU_ISX = grLayer.GetLayerDocMapRegion(this.objMapLabel, "Подписи", this.panMap, true);
                this.objOMC = grLayer.GetLayerDocMapRegion(this.objPromer, "Промеры", this.panMap, true);
                this.objArc = grLayer.GetLayerDocMapRegion(this.objMapArc, "Углы", this.panMap, true);
                // When LSetup is present it is told about this map before the layer list is built.
                if (this.LSetup != null)
                {
                    this.LSetup.AddNew(this);
                }
                // Of all layers, only Данные, Проложения, ОMС, Точки, Подписи and Промеры start
                // visible here. The file layers, the raster and Углы are hidden, and Промеры may
                // still be hidden just below.
                this.objRastr.LayerVisible = false;
                this.objKK.LayerVisible = false;
                this.objTZ.LayerVisible = false;
                this.objZOUIT.LayerVisible = false;
                this.objZU_SXM.LayerVisible = false;
                this.objZU_UCH.LayerVisible = false;
                this.objOKC_UCH.LayerVisible = false;
                this.objCZU_UCH.LayerVisible = false;
                this.objArc.LayerVisible = false;

                // The window title is checked; for a "Чертеж" window the Промеры and Углы layers
                // stay hidden.
                if (this.TopLevelControl.Text.Contains("Чертеж"))
                {
                    this.objOMC.LayerVisible = false;
                    this.objArc.LayerVisible = false;
                }

                // Every preview layer is marked Preview. tsMenuItem_CheckedChanged copies _preview
                // onto any layer it loads later, so the flag stays the same across the whole set.
                this.objRastr.Preview = true;
                this.objKK.Preview = true;
                this.objTZ.Preview = true;
                this.objZOUIT.Preview = true;
                this.objZU_SXM.Preview = true;
                this.objZU_UCH.Preview = true;
                this.objOKC_UCH.Preview = true;
                this.objCZU_UCH.Preview = true;
                this.objZU_FORM.Preview = true;
                this.objСZU_FORM.Preview = true;
                this.objPOST.Preview = true;
                this.objCZU_ISX.Preview = true;
                this.objZU_ISX.Preview = true;
                this.objOMC.Preview = true;
                this.objArc.Preview = true;
                // arrLayer order is draw order. The raster goes first so every other layer paints
                // over it.
                this.arrLayer.Add(this.objRastr);
                this.arrLayer.Add(this.objKK);
                this.arrLayer.Add(this.objTZ);
                this.arrLayer.Add(this.objZOUIT);
                this.arrLayer.Add(this.objZU_SXM);
                this.arrLayer.Add(this.objZU_UCH);
                this.arrLayer.Add(this.objOKC_UCH);
                this.arrLayer.Add(this.objCZU_UCH);
                this.arrLayer.Add(this.objZU_FORM);
                this.arrLayer.Add(this.objСZU_FORM);
                this.arrLayer.Add(this.objPOST);
                this.arrLayer.Add(this.objCZU_ISX);
                this.arrLayer.Add(this.objZU_ISX);
                this.arrLayer.Add(this.objOMC);
                this.arrLayer.Add(this.objArc);
                // The extent is fitted to the document layers before the stored scale is applied,
                // so the scale is centred on them.
                this.ZoomDinamicLayerP();
                if (this.LSetup != null)
                {
                    this.SetUserScale(this.LSetup.Scale(this.objectId));
                    this.RefreshMap();
                }
                // Preview hides the intersection check and shows the free-scale toggle; edit mode
                // does the opposite below.
                this.tsbState.Visible = false;
                this.tsOMSScale.Visible = true;
                if (this.LSetup != null)
                {
                    // SetUserScale picks the limiting panel side from the extent's current aspect.
                    // This second call runs on the square extent left by the first call, so it can
                    // pick the other side when the panel is not square.
                    this.SetUserScale(this.LSetup.Scale(this.objectId));
                }
            }
            else
            {
                this.tsExportImage.Enabled = false;
                this.tssAdd.Visible = false;
                this.tsAdd.Visible = false;
                this.tsFormat.Visible = false;
                this.tsbState.Visible = true;
                this.tsOMSScale.Visible = false;
                // слои
                this.objKK = this.GetLayerMapInfoTab(this.PathServer + "KK", true,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pKK", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbKK", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tKK", true), 1), -1);

                // Of the file layers, only KK (opened just above with _prOpen true) is read at
                // start-up and shown; the rest load on demand.
                this.objRastr = this.GetLayerRastr(this.PathServer, MI.GetMapDirDefaultLocal(), false);

                this.objTZ = this.GetLayerMapInfoTab(this.PathServer + @"Территориальные_зоны", false,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pTZ", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbTZ", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tTZ", true), 1),
                    -1);

                // The two-argument overload calls the three-argument one with _other false, so
                // these layers are not added to the menu or to arrLayer there; they are added to
                // arrLayer explicitly below.
                this.objZU_UCH = this.GetLayerMapInfoTab(this.PathServer + @"ЗУ_учтенные", false);
                this.objOKC_UCH = this.GetLayerMapInfoTab(this.PathServer + @"ОКС", false);
                this.objZU_SXM = this.GetLayerMapInfoTab(this.PathServer + @"Схема_размещения_ЗУ", false);
                this.objZOUIT = this.GetLayerMapInfoTab(this.PathServer + "ЗОУИТ", false,
                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pZOUIT", true), Color.Black),
                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbZOUIT", true), grLineType.ltSolid),
                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tZOUIT", true), 1),
                    -1);

                // In edit mode ОМС is a file layer loaded when it is first ticked, unlike the
                // in-memory ОMС layer of preview mode.
                this.objOMC = this.GetLayerMapInfoTab(this.PathServer + "ОМС", false);
                this.objCZU_UCH = this.GetLayerMapInfoTab(this.PathServer + @"ЧЗУ_учтенные", false);
                // The editable layers come from the regions handed in through
                // SetRegionObjecttoLayer. Their names must match those tested in ZoomDinamicLayer.
                this.objPOST = grLayer.GetLayerListRegionL(this.DobjPOST, "Построения", this.panMap, true);
                this.objСZU_FORM = grLayer.GetLayerListRegion(this.DobjСZU_FORM, "ЧЗУ_формируемые", this.panMap, true);
                this.objCZU_ISX = grLayer.GetLayerListRegion(this.DobjCZU_ISX, "ЧЗУ_исходные", this.panMap, true);
                this.objZU_FORM = grLayer.GetLayerListRegion(this.DobjZU_FORM, "ЗУ_формируемые", this.panMap, true);
                this.objZU_ISX = grLayer.GetLayerListRegion(this.DobjZU_ISX, "ЗУ_исходные", this.panMap, true);

                // Only KK starts visible among the file layers. The five editable layers keep
                // whatever visibility their grLayer factory gave them.
                this.objRastr.LayerVisible = false;
                this.objKK.LayerVisible = true;
                this.objTZ.LayerVisible = false;
                this.objZOUIT.LayerVisible = false;
                this.objZU_SXM.LayerVisible = false;
                this.objZU_UCH.LayerVisible = false;
                this.objOKC_UCH.LayerVisible = false;
                this.objCZU_UCH.LayerVisible = false;
                this.objOMC.LayerVisible = false;

                this.objRastr.Preview = false;
                this.objKK.Preview = false;
                this.objTZ.Preview = false;
                this.objZOUIT.Preview = false;
                this.objZU_SXM.Preview = false;
                this.objZU_UCH.Preview = false;
                this.objOKC_UCH.Preview = false;
                this.objCZU_UCH.Preview = false;
                this.objZU_FORM.Preview = false;
                this.objСZU_FORM.Preview = false;
                this.objPOST.Preview = false;
                this.objCZU_ISX.Preview = false;
                this.objZU_ISX.Preview = false;
                this.objOMC.Preview = false;
                // Edit-mode draw order differs from preview. Source parcels draw before formed
                // ones of the same kind, and the ОМС file layer sits just below Построения.
                this.arrLayer.Add(this.objRastr);
                this.arrLayer.Add(this.objKK);
                this.arrLayer.Add(this.objTZ);
                this.arrLayer.Add(this.objZOUIT);
                this.arrLayer.Add(this.objZU_SXM);
                this.arrLayer.Add(this.objZU_UCH);
                this.arrLayer.Add(this.objOKC_UCH);
                this.arrLayer.Add(this.objZU_ISX);
                this.arrLayer.Add(this.objZU_FORM);
                this.arrLayer.Add(this.objCZU_UCH);
                this.arrLayer.Add(this.objCZU_ISX);
                this.arrLayer.Add(this.objСZU_FORM);
                this.arrLayer.Add(this.objOMC);
                // The construction layer is added last and so is drawn on top of everything.
                this.arrLayer.Add(this.objPOST);
                // зум
                this.ZoomDinamicLayer();
            }
        }

        /// <summary>
        /// Parses with the invariant culture, so the decimal separator is always a dot whatever the
        /// system settings. It is used for the raster control-point numbers.
        /// </summary>
        public double ST(string _val)
        {
            return Convert.ToDouble(_val, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a MapInfo layer into a grLayer with the given line style. Regions and rectangles
        /// become polygons, points become solid points, text becomes invisible points carrying the
        /// text, and polylines become lines. With _prOpen false the layer is returned empty.
        /// </summary>
        public grLayer GetLayerMapInfoTab(string _name, bool _prOpen, Color _colorLine, grLineType _typeLine, int Width)
        {
            // With _prOpen false the returned grLayer is an empty placeholder, and
            // tsMenuItem_CheckedChanged later finds it by this name when it loads the real data.
            grLayer layer = new grLayer(false, true, this.GetLayerName(_name));
            if (_prOpen)
            {
                // This overload opens the file without an existence check, unlike the other two
                // .tab readers.
                Layer objLayer = Layer.GetByName(_name + ".tab");
                int i = 0;
                foreach (Feature ftr in objLayer.Features)
                {
                    i++;
                    // fr is reset once per feature, not per part, so it marks the first item of
                    // the feature that gets the KN label.
                    bool fr = true;
                    foreach (Part part in ftr.Parts)
                    {
                        // The type tests are separate ifs on the feature type, so each part goes
                        // through exactly one branch, and other feature types add nothing.
                        if ((ftr.Type == FeatureType.TABFC_Region) || (ftr.Type == FeatureType.TABFC_Rectangle))
                        {
                            List<PointD> _lstPoint = new List<PointD>();
                            foreach (Vertex vrt in part.Vertices)
                            {
                                // The format-and-parse round trip rounds each vertex to two
                                // decimals; both steps use the current culture.
                                double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                _lstPoint.Add(new PointD(px, py));
                            }
                            // Only a feature's first part is labelled with its KN field, so
                            // multi-part features show the label once.
                            layer._lstPolygon.Add(new grPolygon(_lstPoint.ToArray(), fr ? ftr.GetValueField("KN") : string.Empty, _typeLine, Width, false, _colorLine, this.panMap, ftr.GetColorBG()));
                            fr = false;
                        }
                        // File points get the id -2147483648L, the same value used for text items
                        // and for labels added with tsAdd. The int.MinValue and double.MinValue
                        // arguments fill the remaining grPoint values.
                        if (ftr.Type == FeatureType.TABFC_Point)
                        {
                            foreach (Vertex vrt in part.Vertices)
                            {
                                double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                layer._lstPoint.Add(new grPoint(-2147483648L, px, py, fr ? ftr.GetValueField("KN") : string.Empty, grPointType.ptSolid, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                fr = false;
                            }
                        }
                        // A text feature becomes an invisible point whose label is the feature's
                        // full Text, repeated for each vertex of the part.
                        if (ftr.Type == FeatureType.TABFC_Text)
                        {
                            foreach (Vertex vrt in part.Vertices)
                            {
                                double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                layer._lstPoint.Add(new grPoint(-2147483648L, px, py, ftr.Text, grPointType.ptInVisible, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                fr = false;
                            }
                        }
                        if (ftr.Type == FeatureType.TABFC_Polyline)
                        {
                            // Each consecutive vertex pair becomes its own grLine: n vertices give
                            // n-1 lines, and a single vertex gives none.
                            for (int j = 0; j < (part.Vertices.Count - 1); j++)
                            {
                                double px = Convert.ToDouble(part.Vertices[j].X.ToString("0.00"));
                                double py = Convert.ToDouble(part.Vertices[j].Y.ToString("0.00"));
                                double px1 = Convert.ToDouble(part.Vertices[j + 1].X.ToString("0.00"));
                                double py1 = Convert.ToDouble(part.Vertices[j + 1].Y.ToString("0.00"));
                                layer._lstLine.Add(new grLine(px, py, px1, py1, fr ? ftr.GetValueField("KN") : string.Empty, _typeLine, _colorLine, this.panMap));
                                fr = false;
                            }
                        }
                    }
                }
                // Closed once all features are copied. The returned grLayer keeps its own copies
                // of the rounded coordinates.
                objLayer.Close();
            }
            return layer;
        }

        /// <summary>
        /// As the overload above, but with a fixed background value for polygons, and with a
        /// message instead of an open when the file is missing.
        /// </summary>
        public grLayer GetLayerMapInfoTab(string _name, bool _prOpen, Color _colorLine, grLineType _typeLine, int Width, int bgcolor)
        {
            // Used for KK, Территориальные_зоны and ЗОУИТ, whose line style comes from the stored
            // settings.
            grLayer layer = new grLayer(false, true, this.GetLayerName(_name));
            if (_prOpen)
            {
                // For a missing file a message is shown and an empty layer returned. Because the
                // lazy loader treats a layer without polygons as not loaded, ticking it again
                // retries the read.
                if (System.IO.File.Exists(_name + ".tab"))
                {
                    Layer objLayer = Layer.GetByName(_name + ".tab");
                    int i = 0;
                    foreach (Feature ftr in objLayer.Features)
                    {
                        i++;
                        bool fr = true;
                        foreach (Part part in ftr.Parts)
                        {
                            if ((ftr.Type == FeatureType.TABFC_Region) || (ftr.Type == FeatureType.TABFC_Rectangle))
                            {
                                List<PointD> _lstPoint = new List<PointD>();
                                foreach (Vertex vrt in part.Vertices)
                                {
                                    double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                    double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                    _lstPoint.Add(new PointD(px, py));
                                }
                                // Every polygon here gets bgcolor, passed as -1 by InitMapLayer
                                // and the lazy loader, instead of the feature's own background as
                                // in the first overload.
                                layer._lstPolygon.Add(new grPolygon(_lstPoint.ToArray(), fr ? ftr.GetValueField("KN") : string.Empty, _typeLine, Width, false, _colorLine, this.panMap, bgcolor));
                                fr = false;
                            }
                            if (ftr.Type == FeatureType.TABFC_Point)
                            {
                                foreach (Vertex vrt in part.Vertices)
                                {
                                    double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                    double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                    layer._lstPoint.Add(new grPoint(-2147483648L, px, py, fr ? ftr.GetValueField("KN") : string.Empty, grPointType.ptSolid, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                    fr = false;
                                }
                            }
                            if (ftr.Type == FeatureType.TABFC_Text)
                            {
                                foreach (Vertex vrt in part.Vertices)
                                {
                                    double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                    double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                    layer._lstPoint.Add(new grPoint(-2147483648L, px, py, ftr.Text, grPointType.ptInVisible, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                    fr = false;
                                }
                            }
                            if (ftr.Type == FeatureType.TABFC_Polyline)
                            {
                                for (int j = 0; j < (part.Vertices.Count - 1); j++)
                                {
                                    double px = Convert.ToDouble(part.Vertices[j].X.ToString("0.00"));
                                    double py = Convert.ToDouble(part.Vertices[j].Y.ToString("0.00"));
                                    double px1 = Convert.ToDouble(part.Vertices[j + 1].X.ToString("0.00"));
                                    double py1 = Convert.ToDouble(part.Vertices[j + 1].Y.ToString("0.00"));
                                    layer._lstLine.Add(new grLine(px, py, px1, py1, fr ? ftr.GetValueField("KN") : string.Empty, _typeLine, _colorLine, this.panMap));
                                    fr = false;
                                }
                            }
                        }
                    }
                    objLayer.Close();
                }
                else
                {
                    MessageBox.Show("Файл \"" + _name + ".tab\" не найден.");
                }
            }
            return layer;
        }

        // слои объектов
        public grLayer GetLayerMapInfoTab(string _name, bool _prOpen)
        {
            // Shortcut for layers that are not user-opened, so nothing is added to the menu or to
            // arrLayer.
            return GetLayerMapInfoTab(_name, _prOpen, false);
        }

        /// <summary>
        /// Opens a layer drawn in black solid lines. Any failure is reported and the layer, empty
        /// or partly filled, is still returned. With _other true it is also added to the layer menu
        /// and arrLayer.
        /// </summary>
        public grLayer GetLayerMapInfoTab(string _name, bool _prOpen, bool _other)
        {
            grLayer layer = new grLayer(false, true, this.GetLayerName(_name), _other, _name);
            // The try covers both reading and menu registration. A failure part way through
            // returns a partly filled layer, and with _other it is then never added to the menu.
            try
            {
                if (_prOpen)
                {
                    if (System.IO.File.Exists(_name + ".tab"))
                    {
                        Layer objLayer = Layer.GetByName(_name + ".tab");
                        int i = 0;
                        foreach (Feature ftr in objLayer.Features)
                        {
                            i++;
                            bool fr = true;
                            foreach (Part part in ftr.Parts)
                            {
                                // полигоны
                                if ((ftr.Type == FeatureType.TABFC_Region) || (ftr.Type == FeatureType.TABFC_Rectangle))
                                {
                                    List<PointD> _lstPoint = new List<PointD>();
                                    foreach (Vertex vrt in part.Vertices)
                                    {
                                        double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                        double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                        _lstPoint.Add(new PointD(px, py));
                                    }

                                    // This overload draws polygons black and solid, with the
                                    // feature's own background and no width argument.
                                    layer._lstPolygon.Add(new grPolygon(_lstPoint.ToArray(),
                                            fr ? ftr.GetValueField("KN") : string.Empty,
                                            grLineType.ltSolid, false, Color.Black, panMap, ftr.GetColorBG()));
                                    fr = false;
                                }
                                if (ftr.Type == FeatureType.TABFC_Point)
                                {
                                    foreach (Vertex vrt in part.Vertices)
                                    {
                                        double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                        double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                        layer._lstPoint.Add(new grPoint(-2147483648L, px, py, fr ? ftr.GetValueField("KN") : string.Empty,
                                            grPointType.ptSolid, false, false, Color.Black, Color.Black,
                                            panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                        fr = false;
                                    }
                                }
                                if (ftr.Type == FeatureType.TABFC_Text)
                                {
                                    foreach (Vertex vrt in part.Vertices)
                                    {
                                        double px = Convert.ToDouble(vrt.X.ToString("0.00"));
                                        double py = Convert.ToDouble(vrt.Y.ToString("0.00"));
                                        layer._lstPoint.Add(new grPoint(-2147483648L, px, py, ftr.Text, grPointType.ptInVisible,
                                            false, false, Color.Black, Color.Black, panMap,
                                            int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
                                        fr = false;
                                    }
                                }
                                if (ftr.Type == FeatureType.TABFC_Polyline)
                                {
                                    for (int j = 0; j < (part.Vertices.Count - 1); j++)
                                    {
                                        double px = Convert.ToDouble(part.Vertices[j].X.ToString("0.00"));
                                        double py = Convert.ToDouble(part.Vertices[j].Y.ToString("0.00"));
                                        double px1 = Convert.ToDouble(part.Vertices[j + 1].X.ToString("0.00"));
                                        double py1 = Convert.ToDouble(part.Vertices[j + 1].Y.ToString("0.00"));
                                        layer._lstLine.Add(new grLine(px, py, px1, py1, fr ? ftr.GetValueField("KN") : string.Empty,
                                            grLineType.ltSolid, Color.Black, panMap));
                                        fr = false;
                                    }
                                }
                            }
                        }
                        objLayer.Close();
                        objLayer = null;
                        // The layer is closed and released before the forced collection.
                        System.GC.Collect();
                        // SetCurrentLayerMenu also appends to arrLayer, so tsOpenTab_Click and
                        // OpenOtherLayer need nothing more to show the layer.
                        if (_other) SetCurrentLayerMenu(layer);
                    }
                    else
                    {
                        MessageBox.Show("Файл \"" + _name + ".tab\" не найден.");
                    }
                }
            }
            catch
            {
                MessageBox.Show("Ошибка при открытии слоя!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return layer;
        }

        /// <summary>
        /// Builds the raster layer from a MapInfo .tab control-point file. The local "Растр.tab" is
        /// preferred over the server "Топоснова.tab". If neither exists, name stays empty, the
        /// reader throws, and an empty layer is returned through the catch.
        /// </summary>
        public grLayer GetLayerRastr(string _pathserver, string _pathlocal, bool _prOpen)
        {
            // fullName is the folder where the .tab was found and is handed to grRastr together
            // with the image path read from the file.
            string fullName = string.Empty;
            string name = string.Empty;
            string newName = string.Empty;
            if (System.IO.File.Exists(_pathlocal + @"Растр.tab"))
            {
                name = _pathlocal + @"Растр.tab";
                fullName = _pathlocal;
                newName = "Растр";
            }
            else if (System.IO.File.Exists(_pathserver + @"Топоснова.tab"))
            {
                name = _pathserver + @"Топоснова.tab";
                fullName = _pathserver;
                newName = "Топоснова";
            }
            // The layer name is "Растр" or "Топоснова", or empty when neither file exists.
            grLayer layer = new grLayer(false, false, newName);
            StreamReader sr = null;
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US");
            try
            {
                // The .tab is read as Windows-1251 text. Every line is upper-cased, so the stored
                // image path is upper case too.
                sr = new StreamReader(name, Encoding.GetEncoding(1251), false);
                string Path = string.Empty;
                // The minimum trackers start at MaxValue and the maximum trackers at MinValue, so
                // the first accepted row sets all four. The pixel companions start at MinValue and
                // stay there if no row has exactly four numbers.
                double maxcY = double.MinValue;
                double maxcX = double.MinValue;
                double mincY = double.MaxValue;
                double mincX = double.MaxValue;
                double minRB = double.MinValue;
                double maxRB = double.MinValue;
                double minLT = double.MinValue;
                double maxLT = double.MinValue;
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    line = line.ToUpper();
                    // The FILE line gives the image path with quotes and spaces removed. Only
                    // lines after it are read as control points.
                    if (line.Contains(@"FILE"))
                    {
                        // All "FILE" text and all spaces are removed, so an image path that
                        // contains spaces is stored without them.
                        line = line.Replace("FILE", string.Empty);
                        line = line.Replace(" ", string.Empty);
                        line = line.Replace("\"", string.Empty);
                        Path = line;
                    }
                    if (Path != string.Empty)
                    {
                        line = line.Replace(" ", string.Empty);
                        // A control point line "(x,y) (px,py) label" becomes "x,y,px,py" once
                        // spaces are dropped, ")(" is joined with a comma, "(" is removed and
                        // everything from the first ")" is cut off. Example: "(1000.5,2000)
                        // (10,20) ..." gives "1000.5,2000,10,20".
                        line = line.Replace(")(", ",");
                        line = line.Replace("(", string.Empty);
                        if (line.Contains(")"))
                        {
                            bool fr = true;
                            string strP = string.Empty;
                            for (int j = 0; j < line.Length; j++)
                            {
                                fr = fr && (line[j] != ")".ToCharArray()[0]);
                                if (fr)
                                {
                                    strP = strP + line[j].ToString();
                                }
                            }
                            // A number written with a decimal comma splits into extra parts, so
                            // the length test below skips that row.
                            string[] PCord = strP.Split(",".ToCharArray()[0]);
                            if (PCord.Length == 4)
                            {
                                // Each extreme map coordinate keeps the pixel value from the same
                                // row: leftmost and rightmost X keep the pixel X, top and bottom Y
                                // keep the pixel Y. Rows without exactly four numbers are ignored.
                                if (ST(PCord[0]) < mincX)
                                {
                                    mincX = ST(PCord[0]);
                                    minLT = ST(PCord[2]);
                                }
                                if (ST(PCord[1]) > maxcY)
                                {
                                    maxcY = ST(PCord[1]);
                                    maxLT = ST(PCord[3]);
                                }
                                if (ST(PCord[0]) > maxcX)
                                {
                                    maxcX = ST(PCord[0]);
                                    minRB = ST(PCord[2]);
                                }
                                if (ST(PCord[1]) < mincY)
                                {
                                    mincY = ST(PCord[1]);
                                    maxRB = ST(PCord[3]);
                                }
                            }
                        }
                    }
                }
                sr.Close();
                // The raster is built from the extreme map corners and their matching pixel
                // values.
                layer._lstRastr.Add(new grRastr(mincX, maxcY, maxcX, mincY, minLT, maxLT, minRB, maxRB, Path, fullName));
            }
            catch
            {

            }

            // Any read or parse error leaves the layer without a grRastr. tsbRastr_Click handles
            // that case by opening the dialog in simple mode and adding a new raster.
            return layer;
        }

        private void panMap_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the wait cursor while painting. Pixel positions are recomputed only if some layer
        /// is visible and painting has not been stopped by a zero-size extent.
        /// </summary>
        private void panMap_Paint(object sender, PaintEventArgs e)
        {
            Cursor crs = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (arrLayer.Count < 1) return;
            bool Pr = false;
            // ToArray copies the list, so a layer that is replaced or added while painting does
            // not disturb the loop.
            foreach (grLayer layer in arrLayer.ToArray())
            {
                Pr = Pr || layer.LayerVisible;
            }
            if (Pr && prPaint)
            {
                this.RenderPoints(arrLayer.ToArray());
            }
            // Every layer's Draw is called; visibility is left to each layer.
            foreach (grLayer layer in arrLayer.ToArray())
            {
                layer.Draw(e.Graphics, this._smoot);
            }
            Cursor.Current = crs;
        }

        /// <summary>
        /// Off-screen variant for export and saving. It ignores prPaint and calls DrawAll instead
        /// of Draw.
        /// </summary>
        private void panMap_PaintBtm(object sender, PaintEventArgs e)
        {
            // Used by tsSave_Click, tsExportImage_Click, tsSaveCurrentImage_Click and both
            // DivImage overloads. Its Graphics comes from an off-screen bitmap the size of panMap.
            if (arrLayer.Count < 1) return;
            bool Pr = false;
            foreach (grLayer layer in arrLayer.ToArray())
            {
                Pr = Pr || layer.LayerVisible;
            }

            // prPaint is not checked here, so on a zero-size extent RenderPoints still shows its
            // message and cancels the dialog during an export.
            if (Pr)
            {
                // расчет координат выводимых объектов
                this.RenderPoints(arrLayer.ToArray());
            }
            // вывод карты
            foreach (grLayer layer in arrLayer.ToArray())
            {
                layer.DrawAll(e.Graphics, this._smoot);
            }
        }

        private void RefreshMap()
        {
            // This only invalidates. The real work happens in panMap_Paint, so several calls in a
            // row cost one repaint.
            this.panMap.Invalidate();
        }

        /// <summary>
        /// расчет расширения карты
        /// </summary>
        /// <param name="xmin">минимальное Х</param>
        /// <param name="xmax">максимальное Х</param>
        /// <param name="ymin">минимальное Y</param>
        /// <param name="ymax">максимальное Y</param>
        private void CalcMinMax(out double xmin, out double xmax, out double ymin, out double ymax)
        {
            // Starting from the extreme doubles lets the first usable point set all four bounds.
            ymin = xmin = double.MaxValue;
            ymax = xmax = double.MinValue;
            // Without a point set, ZoomAll builds one from the visible layers first.
            if (this._zoompoint == null)
            {
                // ZoomAll ends with Calc, which enters this method again with a filled point set
                // and writes the fields. The loop below then computes the same bounds into the out
                // parameters.
                this.ZoomAll();
            }
            else if (this._zoompoint.Length == 0)
            {
                this.ZoomAll();
            }

            int i = 0;
            foreach (PointD point in this._zoompoint)
            {
                // Points at the double limits are skipped so they cannot stretch the extent.
                if (point.X > double.MinValue && point.X < double.MaxValue
                     && point.Y > double.MinValue && point.Y < double.MaxValue)
                {
                    xmin = Math.Min(point.X, xmin);
                    ymin = Math.Min(point.Y, ymin);
                    xmax = Math.Max(point.X, xmax);
                    ymax = Math.Max(point.Y, ymax);
                }
                i++;
            }
            // A zero-width or zero-height extent is widened by 1 unit each side, so scale
            // calculations do not divide by zero. Example: a single point at (5, 5) gives 4..6 on
            // both axes.
            if (xmax == xmin)
            {
                xmax = xmax + 1;
                xmin = xmin - 1;
            }
            if (ymax == ymin)
            {
                ymax = ymax + 1;
                ymin = ymin - 1;
            }
        }

        /// <summary>
        /// Recomputes xmin..ymax from _zoompoint; this discards any zoom, wheel or scale change.
        /// </summary>
        public void Calc()
        {
            this.CalcMinMax(out xmin, out xmax, out ymin, out ymax);
        }

        /// <summary>
        /// Zooms around the clicked pixel. The half-extents shrink to 0.8 (in) or grow to 1.2
        /// (out), centred on the map point under the cursor. Example: extent 0..200 with the click
        /// at 50 gives -30..130 when zooming in.
        /// </summary>
        private void CalcScale(int _px, int _py, bool _zoomIn)
        {
            // xm1..ym2 add the pixel pan to map-unit bounds. Only their differences are used, so
            // the pan cancels out, and dkx and dky are the scaled half-extents.
            double xm1 = xmin + this.curdx;
            double xm2 = xmax + this.curdx;
            double ym1 = ymin + this.curdy;
            double ym2 = ymax + this.curdy;
            double dkx = (xm2 - xm1) / 2 * (_zoomIn ? 0.8 : 1.2);
            double dky = (ym2 - ym1) / 2 * (_zoomIn ? 0.8 : 1.2);
            // The click is converted with the old extent and pan before the fields change, so the
            // map point under the cursor becomes the new centre.
            PointD point = UnRenderPoints(_px, _py);
            xmin = point.X - dkx;
            xmax = point.X + dkx;
            ymin = point.Y - dky;
            ymax = point.Y + dky;
            // The pan offset is already part of the clicked map point, so it is reset here;
            // otherwise the view would shift twice.
            this.curdx = this.curdy = 0;
        }

        /// <summary>
        /// Inverse of the RenderPoints mapping: turns a panel pixel back into map coordinates,
        /// using the same fit, the 20 px margin and the current pan offset. _scale is taken as 1,
        /// the only value the shown code assigns to it.
        /// </summary>
        private PointD UnRenderPoints(int _px, int _py)
        {
            // Forty pixels is the 20 px margin on each side. A panel narrower than 40 px gives a
            // negative usable width.
            double xW = this.panMap.ClientSize.Width - 40;
            double yW = this.panMap.ClientSize.Height - 40;

            double xDiff = xmax - xmin;
            double yDiff = ymax - ymin;

            // xmax still at double.MinValue means the last extent calculation found no usable
            // point, so the extent is recalculated first.
            if (xmax == double.MinValue)
            {
                Calc();
                xDiff = xmax - xmin;
                yDiff = ymax - ymin;
            }

            // A zero height or width would divide by zero below. The diffs are forced to 1, the
            // user is told, and the owning dialog is cancelled.
            if (yDiff == 0)
            {
                xDiff = 1;
                yDiff = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On a modal form, setting DialogResult closes the form after the current handler
                // returns.
                this.ParentForm.DialogResult = DialogResult.Cancel;
            }
            if (xDiff == 0)
            {
                xDiff = 1;
                yDiff = 1;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ParentForm.DialogResult = DialogResult.Cancel;
            }
            double MW;
            double MH;

            double dx;
            double dy;
            double scale;
            double mx;
            double S2 = 20;
            double S1 = 20;

            // These branches have to match RenderPoints line for line. If one fit changes without
            // the other, clicks, zoom centres and dropped points land off the drawn map.
            if ((xDiff / yDiff) > (xW / yW))
            {
                MW = xW;
                MH = Convert.ToInt32(yDiff * xW / xDiff);
                scale = xW / xDiff;
                // mx is built from xmin when width limits the fit, and from ymin otherwise, and it
                // is added on both axes. S2 or S1 removes it again from the other axis, leaving
                // scale*(value - min) + 20 plus the centring shift.
                mx = -scale * xmin;
                dx = 0;
                dy = Convert.ToInt32((yW - (ymax * scale - ymin * scale)) / 2);
                S2 = 20 - (ymin * scale) - mx + dy;
            }
            else
            {
                MH = yW;
                MW = Convert.ToInt32(xDiff * yW / yDiff);
                scale = yW / yDiff;
                mx = -scale * ymin;
                dy = 0;
                dx = Convert.ToInt32((xW - (xmax * scale - xmin * scale)) / 2);
                S1 = 20 - (xmin * scale) - mx + dx;
            }

            // масштабирование
            double tC1 = 1;
            double tC2 = 1;

            // This inverts pixelX = scale*x + mx + S1 + curdx. Example: with scale 2, xmin 0, a
            // width-limited fit and no pan, pixel 220 gives (220 - 20) / 2 = 100.
            double x = (((_px - this.curdx) / tC1) - S1 - mx) / scale;
            // The Y axis is flipped: panel Y grows downward, map Y upward.
            double y = ((panMap.ClientSize.Height - _py + this.curdy) / tC2 - S2 - mx) / scale;
            return new PointD(x, y);
        }

        /// <summary>
        /// Converts every visible layer's map coordinates into panel pixels and recomputes the
        /// displayed scale. It must run before Draw, because the drawing uses the pixel fields
        /// written here (Point, X1/Y1, LabelPoint.X and similar).
        /// </summary>
        private void RenderPoints(grLayer[] _arrLayer)
        {
            double xW = this.panMap.ClientSize.Width - 40;
            double yW = this.panMap.ClientSize.Height - 40;

            double xDiff = xmax - xmin;
            double yDiff = ymax - ymin;

            // Same guard as in UnRenderPoints. On a zero-size extent prPaint is cleared, so later
            // Paint calls skip this method instead of showing the message again.
            if (xmax == double.MinValue)
            {
                Calc();
                xDiff = xmax - xmin;
                yDiff = ymax - ymin;
            }
            if (yDiff == 0)
            {
                xDiff = 1;
                yDiff = 1;
                prPaint = false;
                ParentForm.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (xDiff == 0)
            {
                xDiff = 1;
                yDiff = 1;
                prPaint = false;
                ParentForm.DialogResult = DialogResult.Cancel;
                MessageBox.Show("Невозможно отобразить объекты", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                double MW;
                double MH;

                double dx;
                double dy;
                double scale;
                double mx;
                double S2 = 20;
                double S1 = 20;

                // The fit is chosen by aspect ratio, leaving 20 px on each side. Example: client
                // 640x480 gives 600x440 usable; an extent 300 wide and 100 high has ratio 3 >
                // 600/440, so width limits: scale = 600/300 = 2 px per unit and dy = (440 -
                // 100*2)/2 = 120 px to centre it vertically.
                if ((xDiff / yDiff) > (xW / yW))
                {
                    MW = xW;
                    MH = Convert.ToInt32(yDiff * xW / xDiff);
                    scale = xW / xDiff;
                    mx = -scale * xmin;
                    dx = 0;
                    dy = Convert.ToInt32((yW - (ymax * scale - ymin * scale)) / 2);
                    S2 = 20 - (ymin * scale) - mx + dy;
                }
                else
                {
                    MH = yW;
                    MW = Convert.ToInt32(xDiff * yW / yDiff);
                    scale = yW / yDiff;
                    mx = -scale * ymin;
                    dy = 0;
                    dx = Convert.ToInt32((xW - (xmax * scale - xmin * scale)) / 2);
                    S1 = 20 - (xmin * scale) - mx + dx;
                }

                // масштабирование
                double tC1 = 1;
                double tC2 = 1;

                // масштаб
                double y1;
                double y2;
                double timeX1;
                double timeX2;
                double dist1;
                double kmdist;
                y1 = 0.0;
                y2 = 100.0;

                // The two probe positions differ only by 100 * scale * _scale, because the
                // margins, mx and the pan cancel in the subtraction.
                timeX1 = tC1 * (_scale * (y1 * scale + mx)) + S1 + curdx;
                timeX2 = tC1 * (_scale * (y2 * scale + mx)) + S1 + curdx;

                dist1 = y2 - y1;
                kmdist = timeX2 - timeX1;
                // 37.8 px is one centimetre at 96 dpi. kmdist is the pixel length of 100 map
                // units. Example: scale 2 with _scale 1 gives 200 px = 5.29 cm, so 100/5.29*100 ≈
                // 1890 and the box shows "1:1890".
                _mapscale = System.Math.Round((dist1 / (kmdist / 37.8)) * 100, 0);
                tscbScale.Text = "1:" + System.Convert.ToString((int)this._mapscale);

                // Spacing in pixels between marks that free scale pushes against the panel edge.
                int del = 10;

                // Hidden layers keep the pixel values from their last visible render. They are
                // projected again on the first paint after they become visible.
                foreach (grLayer layer in _arrLayer)
                {
                    if (layer.LayerVisible)
                    {
                        // полигоны
                        foreach (grPolygon pln in layer._lstPolygon.ToArray())
                        {
                            // bPoint holds the map coordinates and Point the pixels written here.
                            // Both are indexed together up to bPoint's length.
                            int NumPoint = pln.bPoint.Length;
                            // A polygon with no vertices keeps its previous label position.
                            if (NumPoint > 0)
                            {
                                for (int i = 0; i < NumPoint; i++)
                                {
                                    timeX2 = tC1 * (_scale * (pln.bPoint[i].X * scale + mx)) + S1 + this.curdx;
                                    // Example: with a client height of 480, a projected Y of 100,
                                    // S2 of 20 and no pan, the vertex lands 480 - 120 = 360 px
                                    // from the top.
                                    timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * (pln.bPoint[i].Y * scale + mx)) + S2) + this.curdy;
                                    // Coordinates are clamped to about a tenth of the int range,
                                    // so the (int) casts below cannot overflow when zoomed far in
                                    // on a point outside the view.
                                    if (timeX2 < -214748364) timeX2 = -214748364;
                                    if (timeX2 > 214748364) timeX2 = 214748364;
                                    if (timeX1 < -214748364) timeX1 = -214748364;
                                    if (timeX1 > 214748364) timeX1 = 214748364;
                                    // After the clamp, the cast truncates toward zero.
                                    pln.Point[i].X = (int)timeX2;
                                    pln.Point[i].Y = (int)timeX1;
                                }
                                timeX2 = tC1 * (_scale * (pln.LabelPoint.bX * scale + mx)) + S1 + this.curdx;
                                timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * (pln.LabelPoint.bY * scale + mx)) + S2) + this.curdy;
                                if (timeX2 < -214748364) timeX2 = -214748364;
                                if (timeX2 > 214748364) timeX2 = 214748364;
                                if (timeX1 < -214748364) timeX1 = -214748364;
                                if (timeX1 > 214748364) timeX1 = 214748364;
                                // LabelPoint keeps doubles, so it is clamped but not cast.
                                pln.LabelPoint.X = timeX2;
                                pln.LabelPoint.Y = timeX1;
                            }
                        }
                        // линии
                        foreach (grLine lne in layer._lstLine.ToArray())
                        {
                            // Lines apply the same formula as polygons in two steps: the fit
                            // first, then _scale, the margin and the pan.
                            timeX2 = (lne.bX1 * scale + mx);
                            timeX1 = (lne.bY1 * scale + mx);
                            timeX2 = tC1 * (_scale * timeX2) + S1 + this.curdx;
                            timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * timeX1) + S2) + this.curdy;
                            if (timeX2 < -214748364) timeX2 = -214748364;
                            if (timeX2 > 214748364) timeX2 = 214748364;
                            if (timeX1 < -214748364) timeX1 = -214748364;
                            if (timeX1 > 214748364) timeX1 = 214748364;
                            lne.X1 = (int)timeX2;
                            lne.Y1 = (int)timeX1;
                            timeX2 = (lne.bX2 * scale + mx);
                            timeX1 = (lne.bY2 * scale + mx);
                            timeX2 = tC1 * (_scale * timeX2) + S1 + this.curdx;
                            timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * timeX1) + S2) + this.curdy;
                            if (timeX2 < -214748364) timeX2 = -214748364;
                            if (timeX2 > 214748364) timeX2 = 214748364;
                            if (timeX1 < -214748364) timeX1 = -214748364;
                            if (timeX1 > 214748364) timeX1 = 214748364;

                            lne.X2 = (int)timeX2;
                            lne.Y2 = (int)timeX1;

                            timeX2 = tC1 * (_scale * (lne.LabelPoint.bX * scale + mx)) + S1 + this.curdx;
                            timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * (lne.LabelPoint.bY * scale + mx)) + S2) + this.curdy;
                            if (timeX2 < -214748364) timeX2 = -214748364;
                            if (timeX2 > 214748364) timeX2 = 214748364;
                            if (timeX1 < -214748364) timeX1 = -214748364;
                            if (timeX1 > 214748364) timeX1 = 214748364;
                            lne.LabelPoint.X = timeX2;
                            lne.LabelPoint.Y = timeX1;

                            // With free scale on, line ends of the "Проложения" layer are kept
                            // inside the panel. Each end keeps a margin of del*(n+1) px, where n
                            // is the number of distinct ОMС points beyond it on that side, so
                            // stacked ends keep their order. Example: two ОMС points to the left
                            // of an end give it a minimum X of 30 px.
                            if (_omsscale)
                            {
                                if (layer.Name == "Проложения")
                                {
                                    Point k1 = KoeffLineOmsX(lne.bX1, _arrLayer);
                                    Point k2 = KoeffLineOmsY(lne.bY1, _arrLayer);
                                    Point k3 = KoeffLineOmsX(lne.bX2, _arrLayer);
                                    Point k4 = KoeffLineOmsY(lne.bY2, _arrLayer);
                                    if (lne.X1 < (del * (k1.X + 1))) lne.X1 = del * (k1.X + 1);
                                    if (lne.Y1 < del * (k2.X + 1)) lne.Y1 = del * (k2.X + 1);
                                    if (lne.X1 > (this.panMap.ClientSize.Width - del * (k1.Y + 1))) lne.X1 = (int)(this.panMap.ClientSize.Width - del * (k1.Y + 1));
                                    if (lne.Y1 > (this.panMap.ClientSize.Height - del * (k2.Y + 1))) lne.Y1 = (int)(this.panMap.ClientSize.Height - del * (k2.Y + 1));
                                    if (lne.X2 < (del * (k3.X + 1))) lne.X2 = del * (k3.X + 1);
                                    if (lne.Y2 < (del * (k4.X + 1))) lne.Y2 = del * (k4.X + 1);
                                    if (lne.X2 > (this.panMap.ClientSize.Width - del * (k3.Y + 1))) lne.X2 = (int)(this.panMap.ClientSize.Width - del * (k3.Y + 1));
                                    if (lne.Y2 > (this.panMap.ClientSize.Height - del * (k4.Y + 1))) lne.Y2 = (int)(this.panMap.ClientSize.Height - del * (k4.Y + 1));
                                    // The label is re-centred on the clamped segment; the midpoint
                                    // computed above would point at the unclamped ends.
                                    lne.LabelPoint.X = (lne.X2 + lne.X1) / 2.0;
                                    lne.LabelPoint.Y = (lne.Y2 + lne.Y1) / 2.0;
                                }
                            }
                        }
                        // растры
                        foreach (grRastr rst in layer._lstRastr.ToArray())
                        {
                            // The raster is told which map region the whole panel covers, taken
                            // from its two corner pixels.
                            PointD LT = UnRenderPoints(0, 0);
                            // The bottom-right probe uses panMap.Width and Height, the full
                            // control size including the border, while the projection itself uses
                            // ClientSize.
                            PointD RB = UnRenderPoints(this.panMap.Width, this.panMap.Height);

                            rst.SetRegionRastr(LT.X, LT.Y, RB.X, RB.Y);
                            // A non-simple raster is placed by its map corners bX1..bY2 through
                            // the same projection as the vectors, so it follows zoom and pan.
                            if (!rst.Easy)
                            {
                                timeX2 = (rst.bX1 * scale + mx);
                                timeX1 = (rst.bY1 * scale + mx);
                                rst.X1 = (int)(tC1 * (_scale * timeX2) + S1 + this.curdx);
                                rst.Y1 = (int)(panMap.ClientSize.Height - (tC2 * (_scale * timeX1) + S2) + this.curdy);
                                timeX2 = (rst.bX2 * scale + mx);
                                timeX1 = (rst.bY2 * scale + mx);
                                rst.X2 = (int)(tC1 * (_scale * timeX2) + S1 + this.curdx);
                                rst.Y2 = (int)(panMap.ClientSize.Height - (tC2 * (_scale * timeX1) + S2) + this.curdy);
                            }
                            else
                            {
                                // In the simple mode, the raster drag offset in screen pixels is
                                // rotated by the raster's Angle in degrees. With Angle 0 the
                                // offset passes unchanged; with Angle 90 a drag of (10, 0) becomes
                                // (0, -10).
                                double angl = objRastr._lstRastr[0].Angle;

                                double dist = System.Math.Sqrt(rcurdx * rcurdx + rcurdy * rcurdy);
                                double fi1 = System.Math.Atan2(rcurdx, rcurdy);
                                double fi2 = Math.PI / 2.0 - fi1 - angl * Math.PI / 180;
                                rdcurdx = (int)(dist * Math.Cos(fi2));
                                rdcurdy = (int)(dist * Math.Sin(fi2));
                                // In simple mode the raster sits at its fixed pixel offset DX/DY
                                // plus the rotated drag, at its native pixel size, so it does not
                                // follow zoom or pan.
                                rst.X1 = (int)(rst.DX + rdcurdx);
                                rst.Y1 = (int)(rst.DY + rdcurdy);
                                rst.X2 = (int)(rst.DX + rst._rastr.Width + rdcurdx);
                                rst.Y2 = (int)(rst.DY + rst._rastr.Height + rdcurdy);
                            }
                        }
                        // точки
                        foreach (grPoint pnt in layer._lstPoint.ToArray())
                        {
                            // radX projects the point shifted by its Radius, so _radiusreal is the
                            // radius in pixels at this zoom. Example: a radius of 1 map unit at 2
                            // px per unit gives 2.
                            double radX = (pnt.bX + pnt.Radius) * scale + mx;
                            timeX2 = (pnt.bX * scale + mx);
                            timeX1 = (pnt.bY * scale + mx);
                            radX = tC1 * (_scale * radX) + S1 + this.curdx;
                            timeX2 = tC1 * (_scale * timeX2) + S1 + this.curdx;
                            timeX1 = panMap.ClientSize.Height - (tC2 * (_scale * timeX1) + S2) + this.curdy;
                            if (timeX2 < -214748364) timeX2 = -214748364;
                            if (timeX2 > 214748364) timeX2 = 214748364;
                            if (timeX1 < -214748364) timeX1 = -214748364;
                            if (timeX1 > 214748364) timeX1 = 214748364;
                            pnt.X = (int)timeX2;
                            pnt.Y = (int)timeX1;
                            pnt._radiusreal = (int)(radX - pnt.X);
                            if (_omsscale)
                            {
                                // The same edge clamp for ОMС and Углы points. Here the neighbours
                                // counted are the distinct points of the same layer.
                                if ((layer.Name == "ОMС") || (layer.Name == "Углы"))
                                {
                                    // The point is counted against the distinct points of its own
                                    // layer, so it never counts itself. Points that share its X or
                                    // Y fall on neither side.
                                    Point k1 = KoeffPointOmsX(pnt.bX, layer._lstPoint.ToArray());
                                    Point k2 = KoeffPointOmsY(pnt.bY, layer._lstPoint.ToArray());
                                    if (pnt.X < (del * (k1.X + 1))) pnt.X = del * (k1.X + 1);
                                    if (pnt.Y < del * (k2.X + 1)) pnt.Y = del * (k2.X + 1);
                                    if (pnt.X > (this.panMap.ClientSize.Width - del * (k1.Y + 1))) pnt.X = (int)(this.panMap.ClientSize.Width - del * (k1.Y + 1));
                                    if (pnt.Y > (this.panMap.ClientSize.Height - del * (k2.Y + 1))) pnt.Y = (int)(this.panMap.ClientSize.Height - del * (k2.Y + 1));
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Кнопка увеличения
        /// </summary>
        private void tsZoomIn_Click(object sender, EventArgs e)
        {
            // Changing Checked raises tsMove_CheckedChanged, which sets the cursor. The zoom
            // itself runs on the next left press in panMap_MouseDown.
            this.tsMove.Checked = false;
            this.tsMoveRastr.Checked = false;
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = true;
        }

        /// <summary>
        /// Кнопка уменьшения
        /// </summary>
        private void tsZoomOut_Click(object sender, EventArgs e)
        {
            // Mirror of the zoom-in handler: it leaves only zoom-out checked.
            this.tsMove.Checked = false;
            this.tsMoveRastr.Checked = false;
            this.tsZoomOut.Checked = true;
            this.tsZoomIn.Checked = false;
        }

        private void tsZoom_Click(object sender, EventArgs e)
        {
        }

        private void tsFontIn_Click(object sender, EventArgs e)
        {
            // Releases both move tools.
            this.tsMoveRastr.Checked = false;
            this.tsMove.Checked = false;
        }

        private void tsFontOut_Click(object sender, EventArgs e)
        {
            this.tsMoveRastr.Checked = false;
            this.tsMove.Checked = false;
        }

        /// <summary>
        /// Renders the map off-screen, hands the picture to ReturnMap with the current scale and
        /// closes the owning dialog with OK. Errors are swallowed and the dialog still closes.
        /// </summary>
        private void tsExportImage_Click(object sender, EventArgs e)
        {
            this.tsMoveRastr.Checked = false;
            this.tsMove.Checked = false;
            // The bitmap has panMap's size, so in preview the export matches the chosen sheet
            // format.
            Bitmap m_Bitmap = new Bitmap(this.panMap.Width, this.panMap.Height);
            Graphics m_Graphics = Graphics.FromImage(m_Bitmap);
            m_Graphics.Clear(Color.White);
            try
            {
                PaintEventArgs eventArgs = new PaintEventArgs(m_Graphics, this.panMap.Bounds);
                this.panMap_PaintBtm(null, eventArgs);
                if (this.ReturnMap == null) this.ReturnMap = new ImageMapFile();
                if (this.tsFormat.SelectedIndex != 4)
                {
                    // The five formats map to 0..3; print mode shifts them by 5.
                    this.ReturnMap.Format = this.tsFormat.SelectedIndex + (this.PrintUO ? 5 : 0);
                    // Without HTML the map is recorded as a metafile through the bitmap's device
                    // context. With HTML the bitmap is written as BMP data under the same temp.wmf
                    // path that AddFile receives.
                    if (!this.HTML)
                    {
                        IntPtr ipHdc = m_Graphics.GetHdc();
                        EmfType emfType = EmfType.EmfPlusDual;
                        // The metafile is recorded against the bitmap's device context, and the
                        // map is rendered a second time into the metafile's Graphics.
                        Metafile mf = new Metafile(MI.GetMapDirDefaultLocal() + "temp.wmf", ipHdc, new Rectangle(0, 0, this.panMap.Width, (int)this.panMap.Height), MetafileFrameUnit.Pixel, emfType);
                        Graphics g = Graphics.FromImage(mf);
                        g.Clear(Color.White);
                        PaintEventArgs eventArgs1 = new PaintEventArgs(g, this.panMap.Bounds);
                        this.panMap_PaintBtm(null, eventArgs1);
                        // The metafile Graphics and the metafile are disposed before ReleaseHdc,
                        // so the file is finished when its path is passed to AddFile.
                        g.Dispose();
                        mf.Dispose();
                        m_Graphics.ReleaseHdc(ipHdc);
                    }
                    else
                    {
                        m_Bitmap.Save(MI.GetMapDirDefaultLocal() + "temp.wmf", System.Drawing.Imaging.ImageFormat.Bmp);

                    }
                    this.ReturnMap.AddFile(MI.GetMapDirDefaultLocal() + "temp.wmf", MapScale);
                }
                else
                {
                    // "Другой" is split into sheets by DivImage instead of saved as one file.
                    DivImage(this.ReturnMap, MI.GetMapDirDefaultLocal() + "temp.wmf");
                }
            }
            catch
            {
            }
            m_Graphics.Dispose();
            m_Bitmap.Dispose();
            ((Form)this.Parent).DialogResult = DialogResult.OK;
        }

        private void tsAdd_Click(object sender, EventArgs e)
        {
            // New labels are placed at the centre of the current extent on the Подписи layer.
            this.objZU_ISX._lstPoint.Add(new grPoint(-2147483648L, ((this.xmax + this.xmin) / 2.0), ((this.ymax + this.ymin) / 2.0), "Новая надпись", grPointType.ptInVisible, false, false, Color.Black, Color.Black, this.panMap, int.MinValue, int.MinValue, double.MinValue, double.MinValue, false));
            this.tsMoveRastr.Checked = false;
            this.tsMove.Checked = false;
            // Invalidating makes RenderPoints project the new label together with the others on
            // the next paint.
            this.panMap.Invalidate();
        }

        /// <summary>
        /// Shared by the four tool buttons. The click handlers keep only one of them checked, and
        /// the last checked one sets the cursor.
        /// </summary>
        private void tsMove_CheckedChanged(object sender, EventArgs e)
        {
            this.panMap.Cursor = Cursors.Arrow;
            if (this.tsZoomIn.Checked)
            {
                // A new Cursor is built from the embedded resource bytes on every check change.
                System.IO.MemoryStream cglass_str = new System.IO.MemoryStream(Resources.curZoomIn);
                this.panMap.Cursor = new System.Windows.Forms.Cursor(cglass_str);
            }
            if (this.tsZoomOut.Checked)
            {
                System.IO.MemoryStream cglass_str = new System.IO.MemoryStream(Resources.curZoomOut);
                this.panMap.Cursor = new System.Windows.Forms.Cursor(cglass_str);
            }
            if (this.tsMove.Checked)
            {
                System.IO.MemoryStream cglass_str = new System.IO.MemoryStream(Resources.Move);
                this.panMap.Cursor = new System.Windows.Forms.Cursor(cglass_str);
            }
            if (this.tsMoveRastr.Checked)
            {
                System.IO.MemoryStream cglass_str = new System.IO.MemoryStream(Resources.Move);
                this.panMap.Cursor = new System.Windows.Forms.Cursor(cglass_str);
            }
        }

        private void tsMove_Click(object sender, EventArgs e)
        {
            this.tsMove.Checked = true;
            this.tsMoveRastr.Checked = false;
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = false;
        }

        private void tsSelect_Click(object sender, EventArgs e)
        {
            // Select mode is the state with no tool checked, which is exactly what MouseDown tests
            // before it hit-tests.
            this.tsMove.Checked = false;
            this.tsMoveRastr.Checked = false;
            this.tsZoomIn.Checked = false;
            this.tsZoomOut.Checked = false;
        }

        private void tsOpenTab_Click(object sender, EventArgs e)
        {
            // The filter lists only .tab files, so removing the last four characters leaves the
            // path that GetLayerMapInfoTab expects.
            if (this.openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Removes ".tab", since GetLayerMapInfoTab appends it itself.
                this.GetLayerMapInfoTab(this.openFileDlg.FileName.Substring(0, this.openFileDlg.FileName.Length - 4), true, true);
            }
        }

        private void tsSmoot_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, Checked has already flipped when Click fires, so the field gets
            // the new state.
            this._smoot = this.tsSmoot.Checked;
            this.RefreshMap();
        }

        private void tsOMSScale_Click(object sender, EventArgs e)
        {
            // The extent is not refitted here, although ZoomDinamicLayerP's choice of layers
            // depends on this flag. The new choice applies on the next fit.
            this._omsscale = this.tsOMSScale.Checked;
            this.RefreshMap();
        }

        /// <summary>
        /// Sheet sizes in pixels per format; the same index selects a different set in print mode.
        /// Example: "Другой" at 20 x 15 cm gives 740 x 555 px at 37 px per cm.
        /// </summary>
        private void tsFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only panMap is resized and the extent stays as it is. The next render refits it to
            // the new pixel size, so the shown scale changes.
            if (!PrintUO)
            {
                if (this.tsFormat.SelectedIndex == 0)
                {
                    this.panMap.Width = 629;
                    this.panMap.Height = 629;
                }
                if (this.tsFormat.SelectedIndex == 1)
                {
                    this.panMap.Width = 1036;
                    this.panMap.Height = 296;
                    // Landscape A4 also sets the parent form's height to 400 px.
                    this.ParentForm.Height = 400;
                }
                if (this.tsFormat.SelectedIndex == 2)
                {
                    this.panMap.Width = 962;
                    this.panMap.Height = 1073;
                }
                if (this.tsFormat.SelectedIndex == 3)
                {
                    this.panMap.Width = 1480;
                    this.panMap.Height = 629;
                }
                if (this.tsFormat.SelectedIndex == 4)
                {
                    // If the size dialog is cancelled, the previous panel size stays.
                    _formSizeDlg _form = new _formSizeDlg();
                    if (_form.ShowDialog() == DialogResult.OK)
                    {
                        // WidthSize and HeightSize are multiplied as integers, so the size is a
                        // whole number of centimetres times 37.
                        this.panMap.Width = _form.WidthSize * 37;
                        this.panMap.Height = _form.HeightSize * 37;
                    }
                    _form.Dispose();
                    _form = null;
                }
            }
            else
            {
                if (this.tsFormat.SelectedIndex == 0)
                {
                    this.panMap.Width = 629;
                    this.panMap.Height = 814;
                }
                if (this.tsFormat.SelectedIndex == 1)
                {
                    this.panMap.Width = 962;
                    this.panMap.Height = 518;
                    this.ParentForm.Height = 400;
                }
                if (this.tsFormat.SelectedIndex == 2)
                {
                    this.panMap.Width = 962;
                    this.panMap.Height = 1258;
                }
                if (this.tsFormat.SelectedIndex == 3)
                {
                    this.panMap.Width = 1406;
                    this.panMap.Height = 814;
                }
                if (this.tsFormat.SelectedIndex == 4)
                {
                    _formSizeDlg _form = new _formSizeDlg();
                    if (_form.ShowDialog() == DialogResult.OK)
                    {
                        this.panMap.Width = _form.WidthSize * 37;
                        this.panMap.Height = _form.HeightSize * 37;
                    }
                    _form.Dispose();
                    _form = null;
                }
            }
        }

        /// <summary>
        /// Returns null when no codec matches the format.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // The list of decoders is searched by format id, and the codec found is used for
            // saving in tsSave_Click.
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        /// <summary>
        /// The map is rendered before the dialog opens, at the panel's current size.
        /// </summary>
        private void tsSave_Click(object sender, EventArgs e)
        {
            Bitmap m_Bitmap = new Bitmap(this.panMap.Width, this.panMap.Height);
            Graphics m_Graphics = Graphics.FromImage(m_Bitmap);
            m_Graphics.Clear(Color.White);
            PaintEventArgs eventArgs = new PaintEventArgs(m_Graphics, this.panMap.Bounds);
            this.panMap_PaintBtm(null, eventArgs);
            if (this.saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // MI.DivBitmapA4 handles the sheet split; the flag is true for the A3 formats.
                // Only when it returns false is the image saved as one file: BMP by extension,
                // otherwise JPEG at quality 100.
                if (!MI.DivBitmapA4(m_Bitmap, 17, 17, this.saveFileDlg.FileName, (tsFormat.SelectedIndex > 1)))
                {
                    // The extension is the text after the last dot. A name with no dot makes the
                    // whole name the extension, which selects JPEG.
                    string[] _lstFileName = this.saveFileDlg.FileName.Split(new char[] { '.' });
                    string _fileExt = _lstFileName[_lstFileName.Length - 1];
                    System.Drawing.Imaging.ImageCodecInfo myImageCodecInfo = null;
                    if (_fileExt.ToUpper() == "BMP")
                    {
                        myImageCodecInfo = GetEncoder(ImageFormat.Bmp);
                    }
                    else
                    {
                        myImageCodecInfo = GetEncoder(ImageFormat.Jpeg);
                    }
                    System.Drawing.Imaging.Encoder myEncoder =
                        System.Drawing.Imaging.Encoder.Quality;
                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                    System.Drawing.Imaging.EncoderParameter myEncoderParameter = new
                    System.Drawing.Imaging.EncoderParameter(myEncoder, 100L);
                    myEncoderParameters.Param[0] = myEncoderParameter;
                    m_Bitmap.Save(this.saveFileDlg.FileName, myImageCodecInfo, myEncoderParameters);
                }
            }
            m_Graphics.Dispose();
            m_Bitmap.Dispose();
        }


        /// <summary>
        /// Returns the sheets in a new ImageMapFile; the other overload adds them to an existing
        /// one.
        /// </summary>
        private ImageMapFile DivImage(string filename)
        {
            // Renders a fresh bitmap at panMap's size and hands it to MI.DivBitmap together with
            // the current scale text.
            ImageMapFile res;
            Bitmap m_Bitmap = new Bitmap(this.panMap.Width, this.panMap.Height);
            Graphics m_Graphics = Graphics.FromImage(m_Bitmap);
            m_Graphics.Clear(Color.White);
            PaintEventArgs eventArgs = new PaintEventArgs(m_Graphics, this.panMap.Bounds);
            this.panMap_PaintBtm(null, eventArgs);
            res = MI.DivBitmap(m_Bitmap, filename, this.MapScale);
            m_Graphics.Dispose();
            m_Bitmap.Dispose();
            return res;
        }

        private void DivImage(ImageMapFile res, string filename)
        {
            Bitmap m_Bitmap = new Bitmap(this.panMap.Width, this.panMap.Height);
            Graphics m_Graphics = Graphics.FromImage(m_Bitmap);
            m_Graphics.Clear(Color.White);
            PaintEventArgs eventArgs = new PaintEventArgs(m_Graphics, this.panMap.Bounds);
            this.panMap_PaintBtm(null, eventArgs);
            MI.DivBitmap(res, m_Bitmap, filename, this.MapScale);
            m_Graphics.Dispose();
            m_Bitmap.Dispose();
        }

        #region Inc Dec Scale
        /// <summary>
        /// Resizes the extent to a square around its current centre, so that the limiting panel
        /// side shows the requested 1:N scale. int.MinValue leaves the extent untouched.
        /// </summary>
        private void SetUserScale(int _scale)
        {
            if (_scale != int.MinValue)
            {
                double scaleMetr = System.Math.Max(panMap.ClientSize.Width / 37.8d,
                    panMap.ClientSize.Height / 37.8d);
                double dx = (xmax - xmin) * 100;
                double dy = (ymax - ymin) * 100;
                double newScaleDist = 0;
                double xW = panMap.ClientSize.Width - 40;
                double yW = panMap.ClientSize.Height - 40;
                double xDiff = xmax - xmin;
                double yDiff = ymax - ymin;
                // The side is picked from the extent's aspect before the extent is made square.
                // RenderPoints then picks its side from the square extent, and chooses height
                // whenever the usable panel is wider than it is tall.
                if ((xDiff / yDiff) > (xW / yW))
                {
                    scaleMetr = xW / 37.8;
                }
                else
                {
                    scaleMetr = yW / 37.8;
                }
                // Example: usable width 600 px is 15.87 cm; at 1:1000 that is 158.7 map units
                // across. RenderPoints then computes 378 px per 100 units = 10 cm, which shows
                // "1:1000" again.
                newScaleDist = (_scale * scaleMetr) / 100.0;
                // Example: a centre of (500, 300) with newScaleDist 158.7 gives x 420.65..579.35
                // and y 220.65..379.35.
                double xc = (xmax + xmin) / 2;
                double yc = (ymax + ymin) / 2;
                xmin = xc - newScaleDist / 2;
                xmax = xc + newScaleDist / 2;
                ymin = yc - newScaleDist / 2;
                ymax = yc + newScaleDist / 2;
            }
        }
        #endregion

        /// <summary>
        /// The "1:" prefix is removed before parsing; text that is not a whole number throws.
        /// </summary>
        private void tscbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            string _ScaleText;
            _ScaleText = this.tscbScale.Text;
            _ScaleText = _ScaleText.Replace("1:", string.Empty);
            // The second call starts from the square extent left by the first, so its limiting
            // side follows the panel's shape.
            this.SetUserScale(Convert.ToInt32(_ScaleText));
            RefreshMap();
            this.SetUserScale(Convert.ToInt32(_ScaleText));
            RefreshMap();
        }

        private void tscbScale_KeyDown(object sender, KeyEventArgs e)
        {
            // A typed scale is applied only on Enter.
            if (e.KeyCode == Keys.Return)
            {
                string _ScaleText;
                _ScaleText = this.tscbScale.Text;
                _ScaleText = _ScaleText.Replace("1:", string.Empty);
                int _userScale;
                // TryParse rejects bad text without a message, unlike the list handler; for
                // example, "1:1 000" with a space is ignored.
                if (int.TryParse(_ScaleText, out _userScale))
                {
                    this.SetUserScale(_userScale);
                    RefreshMap();
                }
            }
        }

        /// <summary>
        /// Fits all visible layers, rasters included. When nothing is visible, a -1..1 box keeps
        /// the extent non-zero.
        /// </summary>
        public void ZoomAll()
        {
            List<PointD> _lstPoint = new List<PointD>();
            // With no layers, the point set is left as it was and Calc is not called.
            if (arrLayer.Count > 0)
            {
                foreach (grLayer layer in arrLayer.ToArray())
                {
                    if (layer.LayerVisible)
                    {
                        foreach (grRastr rst in layer._lstRastr.ToArray())
                        {
                            // определение крайних для набора
                            _lstPoint.Add(new PointD(rst.bX1, rst.bY1));
                            _lstPoint.Add(new PointD(rst.bX2, rst.bY2));
                        }
                        foreach (grPolygon pln in layer._lstPolygon.ToArray())
                        {
                            foreach (PointD pnt in pln.bPoint)
                            {
                                // определение крайних для набора
                                _lstPoint.Add(pnt);
                            }
                        }
                        foreach (grLine pln in layer._lstLine.ToArray())
                        {
                            // определение крайних для набора линий
                            _lstPoint.Add(new PointD(pln.bX1, pln.bY1));
                            _lstPoint.Add(new PointD(pln.bX2, pln.bY2));
                        }
                        foreach (grPoint pnt in layer._lstPoint.ToArray())
                        {
                            // определение крайних для набора точек
                            _lstPoint.Add(new PointD(pnt.bX, pnt.bY));
                        }
                    }
                }
                if (_lstPoint.Count > 0) this._zoompoint = _lstPoint.ToArray(); else
                {
                    _lstPoint.Add(new PointD(-1.0, -1.0));
                    _lstPoint.Add(new PointD(1.0, 1.0));
                    this._zoompoint = _lstPoint.ToArray();
                }
                this.Calc();
            }
        }

        /// <summary>
        /// Fits one layer by exact name, visible or not. An unknown name leaves an empty point set,
        /// which CalcMinMax then replaces via ZoomAll.
        /// </summary>
        public void ZoomLayer(string _name)
        {
            // Unlike ZoomAll, rasters are not included, and a hidden layer still counts.
            List<PointD> _lstPoint = new List<PointD>();
            foreach (grLayer layer in arrLayer.ToArray())
            {
                if (layer.Name == _name)
                {
                    // определение крайних для набора
                    foreach (grPolygon pln in layer._lstPolygon.ToArray())
                    {
                        foreach (PointD pnt in pln.bPoint)
                        {
                            _lstPoint.Add(pnt);
                        }
                    }
                    foreach (grLine pln in layer._lstLine.ToArray())
                    {
                        _lstPoint.Add(new PointD(pln.bX1, pln.bY1));
                        _lstPoint.Add(new PointD(pln.bX2, pln.bY2));
                    }
                    foreach (grPoint pnt in layer._lstPoint.ToArray())
                    {
                        _lstPoint.Add(new PointD(pnt.bX, pnt.bY));
                    }
                }
            }
            this._zoompoint = _lstPoint.ToArray();
            this.Calc();
        }

        /// <summary>
        /// Fits only the editable layers. With none of them visible, the previous point set is
        /// kept.
        /// </summary>
        public void ZoomDinamicLayer()
        {
            List<PointD> _lstPoint = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer layer in arrLayer.ToArray())
                {
                    if ((layer.Name == "Построения") || (layer.Name == "ЧЗУ_формируемые") || (layer.Name == "ЧЗУ_исходные") ||
                        (layer.Name == "ЗУ_формируемые") || (layer.Name == "ЗУ_исходные"))
                    {
                        if (layer.LayerVisible)
                        {
                            foreach (grPolygon pln in layer._lstPolygon.ToArray())
                            {
                                foreach (PointD pnt in pln.bPoint)
                                {
                                    // определение крайних для набора
                                    _lstPoint.Add(pnt);
                                }
                            }
                            foreach (grLine pln in layer._lstLine.ToArray())
                            {
                                _lstPoint.Add(new PointD(pln.bX1, pln.bY1));
                                _lstPoint.Add(new PointD(pln.bX2, pln.bY2));
                            }
                            foreach (grPoint pnt in layer._lstPoint.ToArray())
                            {
                                _lstPoint.Add(new PointD(pnt.bX, pnt.bY));
                            }
                        }
                    }
                }
                if (_lstPoint.Count > 0) this._zoompoint = _lstPoint.ToArray();
                this.Calc();
            }
        }

        /// <summary>
        /// Preview counterpart of ZoomDinamicLayer. It fits Данные, Подписи and Точки, plus ОMС and
        /// Проложения when free scale is off; Промеры and Углы never count.
        /// </summary>
        public void ZoomDinamicLayerP()
        {
            List<PointD> _lstPoint = new List<PointD>();
            if (arrLayer.Count > 0)
            {
                foreach (grLayer layer in arrLayer.ToArray())
                {
                    // ОMС and Проложения count only without free scale; with it they are held at
                    // the panel edges and must not drive the extent. Names are compared exactly
                    // and must match those given to GetLayerDocMapRegion.
                    if (((layer.Name == "ОMС") && !_omsscale) ||
                        ((layer.Name == "Проложения") && !_omsscale) ||
                        (layer.Name == "Данные") || (layer.Name == "Подписи") || (layer.Name == "Точки"))
                    {
                        if (layer.LayerVisible)
                        {
                            foreach (grPolygon pln in layer._lstPolygon.ToArray())
                            {
                                foreach (PointD pnt in pln.bPoint)
                                {
                                    // определение крайних для набора
                                    _lstPoint.Add(pnt);
                                }
                            }
                            foreach (grLine pln in layer._lstLine.ToArray())
                            {
                                _lstPoint.Add(new PointD(pln.bX1, pln.bY1));
                                _lstPoint.Add(new PointD(pln.bX2, pln.bY2));
                            }
                            foreach (grPoint pnt in layer._lstPoint.ToArray())
                            {
                                _lstPoint.Add(new PointD(pnt.bX, pnt.bY));
                            }
                        }
                    }
                }
                // With no points found, the previous set is kept. On the first call that means
                // ZoomAll through CalcMinMax.
                if (_lstPoint.Count > 0) this._zoompoint = _lstPoint.ToArray();
                this.Calc();
            }
        }

        public void ZoomContur()
        {
        }

        /// <summary>
        /// Shrinks or grows the extent about its centre. Factors above 1 zoom in. Example: 0..100
        /// with 1.2 becomes 10..90, and with 0.8 becomes -10..110. The two factors are not
        /// inverses: 100 → 80 → 96.
        /// </summary>
        public void SetScale(double _scale)
        {
            // Both axes change by the same factor, so the extent keeps its aspect ratio.
            double dx = this.xmax - this.xmin;
            double dy = this.ymax - this.ymin;
            double ndx = dx * _scale;
            double ndy = dy * _scale;
            this.xmax -= (ndx - dx) / 2;
            this.ymax -= (ndy - dy) / 2;
            this.xmin += (ndx - dx) / 2;
            this.ymin += (ndy - dy) / 2;
        }

        /// <summary>
        /// Each layer item toggles visibility, and its submenu toggles labels and opens label
        /// settings. Tag holds the layer.
        /// </summary>
        public void SetAllLayerMenu()
        {
            // The method reads arrLayer and does not add to it, so the layers must already be in
            // the list. A second call appends another set of items without clearing the first.
            foreach (grLayer layer in arrLayer.ToArray())
            {
                ToolStripMenuItem m_tsMenuItem = new ToolStripMenuItem();
                m_tsMenuItem.Text = layer.Name;
                m_tsMenuItem.CheckOnClick = true;
                m_tsMenuItem.Tag = layer;
                m_tsMenuItem.Checked = layer.LayerVisible;
                m_tsMenuItem.CheckedChanged += new EventHandler(this.tsMenuItem_CheckedChanged);
                this.tsLayer.DropDownItems.Add(m_tsMenuItem);
                // вложение
                ToolStripMenuItem m_tsMenuItem1 = new ToolStripMenuItem();
                m_tsMenuItem1.Text = "Подписи";
                m_tsMenuItem1.CheckOnClick = true;
                m_tsMenuItem1.Tag = layer;
                m_tsMenuItem1.Checked = layer.LabelVisible;
                m_tsMenuItem1.CheckedChanged += new EventHandler(this.tsMenuItem_LabelCheckedChanged);
                m_tsMenuItem.DropDownItems.Add(m_tsMenuItem1);
                // разделитель
                ToolStripSeparator tsSeparator = new ToolStripSeparator();
                m_tsMenuItem.DropDownItems.Add(tsSeparator);
                // настройка
                ToolStripMenuItem m_tsSetup = new ToolStripMenuItem();
                m_tsSetup.Text = "Настройка подписей";
                m_tsSetup.Tag = layer;
                m_tsSetup.Click += new EventHandler(tsMenuItem_ToolClick);
                m_tsMenuItem.DropDownItems.Add(m_tsSetup);
            }
        }

        public void SetCurrentLayerMenu(grLayer _layer)
        {
            // The item starts checked without setting LayerVisible, so the layer's own flag
            // decides whether it draws until the item is toggled. Unlike SetAllLayerMenu, no label
            // settings item is added.
            ToolStripMenuItem m_tsMenuItem = new ToolStripMenuItem();
            m_tsMenuItem.Text = _layer.Name;
            m_tsMenuItem.CheckOnClick = true;
            m_tsMenuItem.Tag = _layer;
            m_tsMenuItem.Checked = true;
            m_tsMenuItem.CheckedChanged += new EventHandler(this.tsMenuItem_CheckedChanged);
            this.tsLayer.DropDownItems.Add(m_tsMenuItem);
            // вложение
            ToolStripMenuItem m_tsMenuItem1 = new ToolStripMenuItem();
            m_tsMenuItem1.Text = "Подписи";
            m_tsMenuItem1.CheckOnClick = true;
            m_tsMenuItem1.Tag = _layer;
            m_tsMenuItem1.Checked = _layer.LabelVisible;
            m_tsMenuItem1.CheckedChanged += new EventHandler(this.tsMenuItem_LabelCheckedChanged);
            m_tsMenuItem.DropDownItems.Add(m_tsMenuItem1);
            // The layer is appended to arrLayer, so it draws above all existing layers.
            this.arrLayer.Add(_layer);
        }

        /// <summary>
        /// Ticking a file layer that has no polygons yet loads it from disk, replaces the
        /// placeholder in arrLayer by name and retags the menu item, so later toggles act on the
        /// loaded layer.
        /// </summary>
        private void tsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Tag is read before loading, so _name is the placeholder's name. The placeholder and
            // the loaded layer share that name, which is how the arrLayer slot is found.
            string _name = ((grLayer)(sender as ToolStripMenuItem).Tag).Name;
            if ((sender as ToolStripMenuItem).Checked)
            {
                if (!this._preview)
                {
                    if ((_name == "KK") || (_name == "ОКС") || (_name == "Территориальные_зоны") || (_name == "ЗУ_учтенные") || (_name == "Схема_размещения_ЗУ") || (_name == "ЗОУИТ") || (_name == "ОМС") || (_name == "ЧЗУ_учтенные"))
                    {
                        // A layer counts as not loaded while it has no polygons, so a file with
                        // only points, lines or text is read again each time it is ticked.
                        if (((grLayer)(sender as ToolStripMenuItem).Tag)._lstPolygon.Count == 0)
                        {
                            grLayer layer;
                            if (_name == "KK")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + @"KK", true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pKK", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbKK", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tKK", true), 1), -1);
                            }
                            else if (_name == "Территориальные_зоны")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pTZ", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbTZ", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tTZ", true), 1), -1);
                            }
                            else if (_name == "ЗОУИТ")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pZOUIT", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbZOUIT", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tZOUIT", true), 1), -1);
                            }
                            else
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true);
                            }
                            layer.Preview = this._preview;
                            // Every arrLayer entry with this name is replaced, and the menu item
                            // is retagged to the loaded layer.
                            for (int i = 0; i < arrLayer.Count; i++)
                            {
                                if (arrLayer[i].Name == _name)
                                {
                                    arrLayer[i] = layer;
                                    (sender as ToolStripMenuItem).Tag = arrLayer[i];
                                }
                            }
                        }
                    }
                }
                // Same load as above for the file layers present in preview.
                if (this._preview)
                {
                    // In preview mode ОMС is not a file layer, so it is not in this list.
                    if ((_name == "KK") || (_name == "ОКС") || (_name == "Территориальные_зоны") || (_name == "ЗУ_учтенные") || (_name == "Схема_размещения_ЗУ") || (_name == "ЗОУИТ") || (_name == "ЧЗУ_учтенные"))
                    {
                        if (((grLayer)(sender as ToolStripMenuItem).Tag)._lstPolygon.Count == 0)
                        {
                            grLayer layer;
                            if (_name == "KK")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + "KK", true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pKK", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbKK", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tKK", true), 1), -1);
                            }
                            else if (_name == "Территориальные_зоны")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pTZ", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbTZ", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tTZ", true), 1), -1);
                            }
                            else if (_name == "ЗОУИТ")
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true,
                                    this.GetColorFromParam(kiCommonType.SetupParams.GetValue("pZOUIT", true), Color.Black),
                                    this.GetTypeLineFromParam(kiCommonType.SetupParams.GetValue("cbZOUIT", true), grLineType.ltSolid),
                                    this.GetLineWidthFromParam(kiCommonType.SetupParams.GetValue("tZOUIT", true), 1), -1);
                            }
                            else
                            {
                                layer = this.GetLayerMapInfoTab(this.PathServer + _name, true);
                            }
                            layer.Preview = this._preview;
                            for (int i = 0; i < arrLayer.Count; i++)
                            {
                                if (arrLayer[i].Name == _name)
                                {
                                    arrLayer[i] = layer;
                                    (sender as ToolStripMenuItem).Tag = arrLayer[i];
                                }
                            }
                        }
                    }
                }
            }
            ((grLayer)(sender as ToolStripMenuItem).Tag).LayerVisible = (sender as ToolStripMenuItem).Checked;
            this.RefreshMap();
        }

        /// <summary>
        /// The parent item's Tag is read, so this follows the layer replaced by lazy loading.
        /// </summary>
        private void tsMenuItem_LabelCheckedChanged(object sender, EventArgs e)
        {
            ((grLayer)(sender as ToolStripMenuItem).OwnerItem.Tag).LabelVisible = (sender as ToolStripMenuItem).Checked;
            this.RefreshMap();
        }

        /// <summary>
        /// The dialog starts with the font of the first polygon label. Deleted items get the chosen
        /// family and size in underlined italic with charset 204.
        /// </summary>
        private void tsMenuItem_ToolClick(object sender, EventArgs e)
        {
            _formEditLayer _form = new _formEditLayer();
            grLayer _currentLayer = (grLayer)(sender as ToolStripMenuItem).OwnerItem.Tag;
            // If the layer has no polygons, the dialog keeps its own default font.
            if (_currentLayer._lstPolygon.Count > 0) _form.LabelFont = _currentLayer._lstPolygon.ToArray()[0].LabelPoint.Label.TextFont;
            if (_form.ShowDialog() == DialogResult.OK)
            {
                foreach (grPoint pnt in _currentLayer._lstPoint)
                {
                    if (pnt.IsDel)
                        pnt.Label.TextFont = new Font(_form.LabelFont.Name, _form.LabelFont.Size, FontStyle.Underline | FontStyle.Italic, GraphicsUnit.Point, 204);
                    else
                        pnt.Label.TextFont = _form.LabelFont;
                }
                foreach (grPolygon pln in _currentLayer._lstPolygon)
                {
                    if (pln.IsDel)
                        pln.LabelPoint.Label.TextFont = new Font(_form.LabelFont.Name, _form.LabelFont.Size, FontStyle.Underline | FontStyle.Italic, GraphicsUnit.Point, 204);
                    else
                        pln.LabelPoint.Label.TextFont = _form.LabelFont;
                }
                this.RefreshMap();
            }
        }

        /// <summary>
        /// Shows the first raster's settings, including the uncommitted drag, and applies the
        /// result. The drag offset is cleared because it is now part of DX/DY.
        /// </summary>
        private void tsbRastr_Click(object sender, EventArgs e)
        {
            // Only the first grRastr of the layer is edited; any further entries are left alone.
            if (objRastr._lstRastr.Count > 0)
            {
                _fRastr.Easy = objRastr._lstRastr[0].Easy;
                // The simple-mode check box is enabled only when the raster reports UseDeafault.
                _fRastr.cbEasy.Enabled = objRastr._lstRastr[0].UseDeafault;
                _fRastr.File = objRastr._lstRastr[0].FullName;
                _fRastr.DX = objRastr._lstRastr[0].DX + this.rcurdx;
                _fRastr.DY = objRastr._lstRastr[0].DY + this.rcurdy;
            }
            else
            {
                // With no raster yet, the dialog opens in simple mode at zero offset.
                _fRastr.cbEasy.Enabled = false;
                _fRastr.Easy = true;
                _fRastr.DX = 0;
                _fRastr.DY = 0;
            }
            _fRastr.CurrentMap = this;
            if (_fRastr.ShowDialog() == DialogResult.OK)
            {
                if (objRastr._lstRastr.Count > 0)
                {
                    objRastr._lstRastr[0].SetRastr(_fRastr.DX, _fRastr.DY, _fRastr.Angle, _fRastr.File);
                    objRastr._lstRastr[0].Easy = _fRastr.Easy;
                    rcurdx = 0; rcurdy = 0;
                }
                else
                {
                    objRastr._lstRastr.Add(new grRastr(_fRastr.DX, _fRastr.DY, _fRastr.Angle, _fRastr.File));
                    objRastr._lstRastr[0].Easy = _fRastr.Easy;
                    rcurdx = 0; rcurdy = 0;
                }
                // A raster set or changed here becomes visible at once.
                objRastr.LayerVisible = true;
                (this.tsLayer.DropDownItems[2] as ToolStripMenuItem).Checked = true;
            }
            RefreshMap();
        }

        private void tsMoveRastr_Click(object sender, EventArgs e)
        {
            this.tsMove.Checked = false;
            this.tsMoveRastr.Checked = true;
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = false;
        }

        /// <summary>
        /// Commits the pending raster drag plus the given step into the raster's DX/DY, then clears
        /// the drag, so the offset is not applied twice.
        /// </summary>
        public void SetRastrDXDY(int _stepx, int _stepy)
        {
            if (objRastr._lstRastr.Count > 0)
            {
                // rdcurdx/rdcurdy are computed from the old drag before it is cleared, while DX/DY
                // receive the unrotated screen drag plus the step.
                double angl = objRastr._lstRastr[0].Angle;

                double dist = System.Math.Sqrt(rcurdx * rcurdx + rcurdy * rcurdy);
                double fi1 = System.Math.Atan2(rcurdx, rcurdy);
                double fi2 = Math.PI / 2.0 - fi1 - angl * Math.PI / 180;
                rdcurdx = (int)(dist * Math.Cos(fi2));
                rdcurdy = (int)(dist * Math.Sin(fi2));

                objRastr._lstRastr[0].DX += rcurdx + _stepx;
                objRastr._lstRastr[0].DY += rcurdy + _stepy;
                rcurdx = 0;
                rcurdy = 0;
                this.panMap.Invalidate();
            }
        }

        /// <summary>
        /// Includes the uncommitted drag, so the value matches what is on screen.
        /// </summary>
        public double GetRastrDX()
        {
            if (objRastr._lstRastr.Count > 0)
            {
                return objRastr._lstRastr[0].DX + rcurdx;
            }
            else return 0;
        }
        /// <summary>
        /// Vertical counterpart of GetRastrDX, including the uncommitted drag.
        /// </summary>
        public double GetRastrDY()
        {
            if (objRastr._lstRastr.Count > 0)
            {
                return objRastr._lstRastr[0].DY + rcurdy;
            }
            else return 0;
        }
        /// <summary>
        /// A left press starts whatever the active tool does. Drag start, pan and raster offsets
        /// are snapshotted so that MouseMove measures from the press and does not pile up per-event
        /// deltas.
        /// </summary>
        private void panMap_MouseDown(object sender, MouseEventArgs e)
        {
            this.panMap.Focus();
            if (e.Button == MouseButtons.Left)
            {
                _move = tsMove.Checked;
                _moverastr = tsMoveRastr.Checked;
                // Screen cursor coordinates are used; only their differences matter, so they equal
                // client deltas.
                posY = Cursor.Position.Y;
                posX = Cursor.Position.X;
                tcurdx = curdx;
                tcurdy = curdy;
                rtcurdx = rcurdx;
                rtcurdy = rcurdy;
                _selectPoint = null;
                _selectPointP = null;
                // Hit testing runs only with no tool active. Later layers in arrLayer overwrite
                // earlier hits, so the topmost drawn item wins. On each layer a text hit beats a
                // point hit.
                if ((!tsMove.Checked) && (!tsMoveRastr.Checked) && (!tsZoomIn.Checked) && (!tsZoomOut.Checked))
                {
                    foreach (grLayer layer in arrLayer.ToArray())
                    {
                        // SelectText and SelectPoint are each called twice on a hit: once to test
                        // and once to store the result.
                        if (layer.SelectText(e.X, e.Y) != null)
                        {
                            _selectPoint = layer.SelectText(e.X, e.Y);
                        }
                        else
                        {
                            if (layer.SelectPoint(e.X, e.Y) != null)
                            {
                                _selectPointP = layer.SelectPoint(e.X, e.Y);
                            }
                        }
                    }
                }
                // A label and a point found on different layers both receive MouseDown and both
                // follow the drag.
                if (_selectPoint != null)
                {
                    _selectPoint.MouseDown(sender, e);
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseDown(sender, e);
                }
                // The zoom runs on the press itself. With a zoom tool checked no hit test ran, so
                // nothing is selected or dragged.
                if (tsZoomIn.Checked)
                {
                    CalcScale(e.X, e.Y, true);
                    RefreshMap();
                }
                if (tsZoomOut.Checked)
                {
                    CalcScale(e.X, e.Y, false);
                    RefreshMap();
                }
            }
        }

        private void panMap_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held do anything; hovering changes nothing.
            if (e.Button == MouseButtons.Left)
            {
                if (_move)
                {
                    // The pan offset is recomputed from the press snapshot on every move, not
                    // incremented.
                    this.curdx = tcurdx + (Cursor.Position.X - posX);
                    this.curdy = tcurdy + (Cursor.Position.Y - posY);
                    RefreshMap();
                }
                if (_moverastr)
                {
                    this.rcurdx = rtcurdx + (Cursor.Position.X - posX);
                    this.rcurdy = rtcurdy + (Cursor.Position.Y - posY);
                    if (objRastr._lstRastr.Count > 0)
                    {
                        // The raster drag is rotated into raster axes the same way as in
                        // RenderPoints. Example: Angle 90 and a 10 px drag to the right give
                        // rdcurdx 0, rdcurdy -10.
                        double angl = objRastr._lstRastr[0].Angle;

                        double dist = System.Math.Sqrt(rcurdx * rcurdx + rcurdy * rcurdy);
                        double fi1 = System.Math.Atan2(rcurdx, rcurdy);
                        double fi2 = Math.PI / 2.0 - fi1 - angl * Math.PI / 180;
                        rdcurdx = (int)(dist * Math.Cos(fi2));
                        rdcurdy = (int)(dist * Math.Sin(fi2));
                    }
                    RefreshMap();
                }
                // The selected label and point move through their own handlers, which receive
                // panMap.
                if (_selectPoint != null)
                {
                    _selectPoint.MouseMove(sender, e, panMap);
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseMove(sender, e, panMap);
                }
            }
        }

        private void panMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _move = false;
                _moverastr = false;
                if (_selectPoint != null)
                {
                    _selectPoint.MouseUp(sender, e);
                    RefreshMap();
                }
                if (_selectPointP != null)
                {
                    _selectPointP.MouseUp(sender, e);
                    // A dragged point's final pixel position is converted back to map coordinates,
                    // so it survives later zooms and pans.
                    _selectPointP.SetNewCoord(UnRenderPoints((int)(_selectPointP.Px), (int)(_selectPointP.Py)));
                    RefreshMap();
                }
                // Selection ends with the release.
                _selectPoint = null;
                _selectPointP = null;
            }
        }

        private void panMap_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click still finds its item because WinForms raises the second MouseDown
            // before MouseDoubleClick.
            if (_selectPoint != null)
            {
                _selectPoint.DoubleClick(sender, e);
                RefreshMap();
            }
            if (_selectPointP != null)
            {
                _selectPointP.Label.DoubleClick(sender, e);
                RefreshMap();
            }
        }

        /// <summary>
        /// The wheel zooms about the extent centre, not the cursor. Up zooms in by SetScale(1.2),
        /// down zooms out by 0.8.
        /// </summary>
        private void panMap_MouseWheel(object sender, MouseEventArgs e)
        {
            // curdx/curdy are kept, so the pan stays as a pixel shift while the extent shrinks or
            // grows. A zero delta changes nothing but still repaints.
            if (e.Delta > 0)
            {
                _scale = 1;
                SetScale(1.2);
            }
            if (e.Delta < 0)
            {
                _scale = 1;
                SetScale(0.8);
            }
            RefreshMap();
        }

        private void tsSort_Click(object sender, EventArgs e)
        {
            // The dialog receives arrLayer and the layer menu as references, and the map repaints
            // whatever the dialog returns.
            _formSortLayer _form = new _formSortLayer(this.arrLayer, this.tsLayer);
            if (_form.ShowDialog() == DialogResult.OK)
            {
            }
            RefreshMap();
        }

        /// <summary>
        /// The check dialog gets the current pan, extent and panel size so it can map the two
        /// layers the same way.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            _formLayerDlg _form = new _formLayerDlg(arrLayer);
            if (_form.ShowDialog() == DialogResult.OK)
            {
                _formCheckDlg _fDlg = new _formCheckDlg();
                // panMap.Width and Height are the full control size, while RenderPoints uses
                // ClientSize.
                _fDlg.ShowCheck(_form.SelectedLayerOne, _form.SelectedLayerTwo, curdx, curdy, xmin, xmax, ymin, ymax, panMap.Width, panMap.Height);
            }
            _form.Dispose();
        }

        /// <summary>
        /// Reopens stored extra layers; each is added to the menu and to arrLayer.
        /// </summary>
        public void OpenOtherLayer()
        {
            // The loaded paths have no extension, since the existence check appends ".tab" the
            // same way the reader does.
            LayerSetup ls = new LayerSetup();
            string[] lst = ls.Load();
            if (lst.Length != 0)
            {
                foreach (string path in lst)
                {
                    if (System.IO.File.Exists(path + ".tab"))
                        this.GetLayerMapInfoTab(path, true, true);
                }
            }
        }

        /// <summary>
        /// Applies stored label settings to points found in LSetup. int.MinValue offsets become 0,
        /// double.MinValue keeps the current coordinate, and invisible points keep their type.
        /// </summary>
        public void SetXMLLabel()
        {
            if (this.LSetup != null)
            {
                foreach (grLayer layer in arrLayer.ToArray())
                {
                    foreach (grPoint pnt in layer._lstPoint)
                    {
                        // Both lookups use the same point, so _num and ind index the same stored
                        // entry.
                        int _num = LSetup.FindId(pnt);
                        int ind = LSetup.FindId(pnt);
                        if (ind != -1)
                        {
                            // The label offsets become the stored values or 0, while bX/bY move
                            // the point's map position, which the next render projects.
                            pnt.Label.lX = (LSetup.GetXInd(_num) == int.MinValue) ? 0 : LSetup.GetXInd(_num);
                            pnt.Label.lY = (LSetup.GetYInd(_num) == int.MinValue) ? 0 : LSetup.GetYInd(_num);
                            if (LSetup.GetBXInd(_num) != double.MinValue) pnt.bX = LSetup.GetBXInd(_num);
                            if (LSetup.GetBYInd(_num) != double.MinValue) pnt.bY = LSetup.GetBYInd(_num);
                            if (pnt.PointType != grPointType.ptInVisible)
                                pnt.PointType = (grPointType)LSetup.GetTypePointInd(_num, grPointType.ptSolid);
                            pnt.Label.Pointer = this.LSetup.GetPointerInd(_num);
                            pnt.Label.angle = LSetup.GetAngleInd(_num);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exact coordinate equality; values that differ only in rounding count as separate points.
        /// </summary>
        private bool FindPoint(double bX, double bY, List<PointD> lstPoint)
        {
            // Linear scan with no early exit. The Koeff helpers call it for every point, so their
            // cost grows with the square of the point count.
            bool Pr = false;
            foreach (PointD pnt in lstPoint)
            {
                if ((bX == pnt.X) && (bY == pnt.Y)) Pr = true;
            }
            return Pr;
        }

        /// <summary>
        /// Counts distinct points of the set lying left (X) and right (Y of the result) of x.
        /// Coincident points count once, so duplicates do not widen the edge margins.
        /// </summary>
        private Point KoeffPointOmsX(double x, grPoint[] arrP)
        {
            // Example: points (1,0), (1,0), (3,0) and (5,0) with x = 3 dedupe to three. One lies
            // left and one right, so the result is (1, 1).
            int i = 0;
            int j = 0;
            List<PointD> lstPoint = new List<PointD>();
            lstPoint.Clear();
            foreach (grPoint gr in arrP)
            {
                if (!FindPoint(gr.bX, gr.bY, lstPoint)) lstPoint.Add(new PointD(gr.bX, gr.bY));
            }
            foreach (PointD gr in lstPoint)
            {
                if (gr.X < x) i++;
                if (gr.X > x) j++;
            }
            return new Point(i, j);
        }

        /// <summary>
        /// Returns (points above, points below). Map Y grows upward, so points with greater Y set
        /// the top margin on screen and the rest set the bottom one.
        /// </summary>
        private Point KoeffPointOmsY(double y, grPoint[] arrP)
        {
            int i = 0;
            int j = 0;
            List<PointD> lstPoint = new List<PointD>();
            lstPoint.Clear();
            foreach (grPoint gr in arrP)
            {
                if (!FindPoint(gr.bX, gr.bY, lstPoint)) lstPoint.Add(new PointD(gr.bX, gr.bY));
            }
            foreach (PointD gr in lstPoint)
            {
                if (gr.Y > y) i++;
                if (gr.Y < y) j++;
            }
            return new Point(i, j);
        }

        /// <summary>
        /// As KoeffPointOmsX, but the points counted are always those of the ОMС layer, since line
        /// ends are spaced against the ОMС marks.
        /// </summary>
        private Point KoeffLineOmsX(double x, grLayer[] _arrLayer)
        {
            // The points of every layer named ОMС in the list are counted together.
            int i = 0;
            int j = 0;
            foreach (grLayer lr in _arrLayer)
            {
                if (lr.Name == "ОMС")
                {
                    List<PointD> lstPoint = new List<PointD>();
                    lstPoint.Clear();
                    foreach (grPoint gr in lr._lstPoint)
                    {
                        if (!FindPoint(gr.bX, gr.bY, lstPoint)) lstPoint.Add(new PointD(gr.bX, gr.bY));
                    }
                    foreach (PointD gr in lstPoint)
                    {
                        if (gr.X < x) i++;
                        if (gr.X > x) j++;
                    }
                }
            }
            return new Point(i, j);
        }

        /// <summary>
        /// Returns the counts of distinct ОMС points above and below y, mirroring KoeffPointOmsY
        /// for line ends.
        /// </summary>
        private Point KoeffLineOmsY(double y, grLayer[] _arrLayer)
        {
            int i = 0;
            int j = 0;
            foreach (grLayer lr in _arrLayer)
            {
                if (lr.Name == "ОMС")
                {
                    List<PointD> lstPoint = new List<PointD>();
                    lstPoint.Clear();
                    foreach (grPoint gr in lr._lstPoint)
                    {
                        if (!FindPoint(gr.bX, gr.bY, lstPoint)) lstPoint.Add(new PointD(gr.bX, gr.bY));
                    }
                    foreach (PointD gr in lstPoint)
                    {
                        if (gr.Y > y) i++;
                        if (gr.Y < y) j++;
                    }
                }
            }
            return new Point(i, j);
        }

        private void tsSaveCurrentImage_Click(object sender, EventArgs e)
        {
            // Each press renders the current view and adds it to ReturnMap without closing the
            // dialog, so several views can be collected before the caller reads them.
            Bitmap m_Bitmap = new Bitmap(this.panMap.Width, this.panMap.Height);
            Graphics m_Graphics = Graphics.FromImage(m_Bitmap);
            m_Graphics.Clear(Color.White);
            PaintEventArgs eventArgs = new PaintEventArgs(m_Graphics, this.panMap.Bounds);
            this.panMap_PaintBtm(null, eventArgs);
            if (ReturnMap == null) ReturnMap = new ImageMapFile();
            // The file name uses the current file count, so every sheet gets its own file:
            // temp_0.wmf, temp_1.wmf and so on.
            string filename = MI.GetMapDirDefaultLocal() + "temp_" + ReturnMap.File.Count.ToString() + ".wmf";
            // BMP data is written under a .wmf name, as in the HTML branch of the export.
            m_Bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Bmp);
            ReturnMap.AddFile(filename, MapScale);
            m_Graphics.Dispose();
            m_Bitmap.Dispose();
        }

        private void tsZoomAll_Click(object sender, EventArgs e)
        {
            // Pan and scale are reset before fitting, so the new extent is not shifted.
            this._scale = 1;
            this.curdx = 0;
            this.curdy = 0;
            this.ZoomAll();
            this.RefreshMap();
            // All tools are released, which returns the map to select mode.
            this.tsMoveRastr.Checked = false;
            this.tsMove.Checked = false;
            this.tsZoomOut.Checked = false;
            this.tsZoomIn.Checked = false;
        }

        /// <summary>
        /// Closes the zoom drop-down once a contour is picked.
        /// </summary>
        private void tsConturs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only closes the drop-down.
            tsZoom.HideDropDown();
        }

    }
}
