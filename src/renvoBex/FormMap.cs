/*
 * Hosts a MapInfo map inside a WinForms panel and turns toolbar and menu clicks into MapBasic
 * command strings, which it runs through KDMapInfo. Load switches the thread culture to en-US,
 * creates the map on PanelMap and calls OpenMap. OpenMap opens the KK table first to fix the
 * coordinate limits, opens the other fixed layers, draws the actListRegion fields into the
 * editable ones, then orders and zooms; FormClosed commits, destroys the map and restores the
 * culture. Many editing handlers follow one pattern: save the edit layer, turn redraw off, copy
 * the selection into a scratch table named "my...", run the MapBasic operation there, copy the
 * result into a layer chosen in the shared FormLayer or FormMaster dialog, drop the scratch table,
 * then restore. Public methods let a host push region lists in and read selections, areas, KK grid
 * cells and a WMF snapshot out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using allCommonTypeObmen;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;
using System.IO;


namespace renvoBex
{
    public partial class FormMap : Form
    {

        /// <summary>
        /// Created in FormMap_Load, so it is null until Load runs; handlers and public methods
        /// dereference it without a check, and PanelMap_Resize is the one place that tests for
        /// null.
        /// </summary>
        public KDMapInfoClass KDMapInfo;
        /// <summary>
        /// One FormLayer instance serves as the layer picker for every operation. Each caller
        /// refills lbLayer and resets aSelectLayer to "" before ShowDialog, so a choice left over
        /// from an earlier run cannot reach the next one.
        /// </summary>
        public FormLayer KDFormLayer = new FormLayer();
        public FormMoveObject KDFormMoveObject = new FormMoveObject();
        public FormDecomposition KDFormDecomposition = new FormDecomposition();
        /// <summary>
        /// One FormMaster instance serves adding, editing, splitting and hand-drawn buffers. Each
        /// caller resets statusOperation, lbRegion, the region list and the polyline/polygon
        /// buttons before showing it. Afterwards the caller opens myTempAddObject to collect what
        /// the dialog produced.
        /// </summary>
        public FormMaster KDFormMaster = new FormMaster();
        /// <summary>
        /// Non-null only while usTools is checked and the window is not minimized; usToolsCheck and
        /// FormMap_Resize create and dispose it.
        /// </summary>
        public FormSetLayer KDFormSetLayer;

        /// <summary>
        /// Bounding box of every vertex of the regions marked Selected that DrawObjecttoLayer
        /// draws. OpenMap resets it to ±1e15 sentinels and zooms to it when prSelectedZoom ends up
        /// true.
        /// </summary>
        public double minX, minY, maxX, maxY;
        /// <summary>
        /// Coordinate limits. OpenMap fills them from the KK extent rounded to whole units, and
        /// ImportRegionToTable replaces them with padded bounds of the imported regions. The
        /// FormMaster callers pass them to KDMapInfoAdd.SetLimitCoordinat.
        /// </summary>
        private double lcMinX, lcMinY, lcMaxX, lcMaxY;
        /// <summary>
        /// Culture that was in force before Load switched the thread to en-US; FormClosed puts it
        /// back.
        /// </summary>
        private CultureInfo ciCur;

        /// <summary>
        /// Set by DrawObjecttoLayer when any drawn region is Selected; OpenMap clears it first and
        /// zooms to minX..maxY only when it is true at the end.
        /// </summary>
        public bool prSelectedZoom = false;

        /// <summary>
        /// Region lists the host hands over. OpenMap draws the ISX, FORM and POST lists into their
        /// layers, SetRegionObjecttoLayer replaces lists by layer name, and miGetObject_Click
        /// refills objPOST.
        /// </summary>
        public actListRegion objZU_FORM = new actListRegion();
        public actListRegion objСZU_FORM = new actListRegion();
        public actListRegion objTZ = new actListRegion();
        public actListRegion objCZU_ISX = new actListRegion();
        public actListRegion objZU_ISX = new actListRegion();
        public actListRegion objZU_UCH = new actListRegion();
        public actListRegion objCZU_UCH = new actListRegion();
        public actListRegion objOMC = new actListRegion();
        public actListRegion objZOUIT = new actListRegion();
        public actListRegion objKK = new actListRegion();
        public actListRegion objPOST = new actListRegion();

        /// <summary>
        /// Filled by miGetObject_Click from the current selection and returned as is by
        /// GetRegionObjectFromSelection.
        /// </summary>
        public actListRegion objObmen = new actListRegion();

        /// <summary>
        /// Name of the layer that OpenMap puts into edit mode at its end; an empty string means no
        /// layer is switched on.
        /// </summary>
        public string EditableLayer = "";
        /// <summary>
        /// Server map path taken from the form's Tag in Load and passed to the KDMapInfoClass
        /// constructor; a null Tag becomes an empty string.
        /// </summary>
        public string _servermap = string.Empty;

        /// <summary>
        /// Layer names are compared after ToLower, so any letter case matches, and a name outside
        /// the ten listed leaves every field unchanged. For the ISX, FORM and POST lists a
        /// replacement reaches the map only if made before Load, because in this class OpenMap is
        /// where those lists are drawn.
        /// </summary>
        public void SetRegionObjecttoLayer(actListRegion aRegionObj, string aLayer)
        {
            if (aLayer.ToLower() == "зу_учтенные") objZU_UCH = aRegionObj;
            if (aLayer.ToLower() == "чзу_учтенные") objCZU_UCH = aRegionObj;
            if (aLayer.ToLower() == "омс") objOMC = aRegionObj;
            if (aLayer.ToLower() == "зу_исходные") objZU_ISX = aRegionObj;
            if (aLayer.ToLower() == "чзу_исходные") objCZU_ISX = aRegionObj;
            if (aLayer.ToLower() == "зу_формируемые") objZU_FORM = aRegionObj;
            if (aLayer.ToLower() == "чзу_формируемые") objСZU_FORM = aRegionObj;
            if (aLayer.ToLower() == "территориальные_зоны") objTZ = aRegionObj;
            if (aLayer.ToLower() == "зоуит") objZOUIT = aRegionObj;
            if (aLayer.ToLower() == "построения") objPOST = aRegionObj;
        }

        /// <summary>
        /// Returns the objObmen instance itself, holding whatever miGetObject_Click last read into
        /// it.
        /// </summary>
        public actListRegion GetRegionObjectFromSelection()
        {
            return objObmen;
        }

        /// <summary>
        /// Layer to zoom to after OpenMap finishes, set through ZoomLayerName before Load; an empty
        /// string skips the zoom.
        /// </summary>
        public string LoadZoomLayer = string.Empty;
        public void ZoomLayerName(string aLayer)
        {
            LoadZoomLayer = aLayer;
        }

        public FormMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set when the window is minimized; FormMap_Resize clears it only when it rebuilds the
        /// layer panel on restore.
        /// </summary>
        public bool prMinimized = false;//Пометка, акрывали ли форму операций (при минимизации)

        private void FormMap_Load(object sender, EventArgs e)
        {
            // The host passes the server path in Tag and a flag in AccessibleDescription. The
            // designer sets that flag to "f", so miGetObject stays hidden unless the host sets "t"
            // before the form loads.
            _servermap = (string)this.Tag;
            if (this.AccessibleDescription == "t") miGetObject.Visible = true;
            else miGetObject.Visible = false;

            if (_servermap == null) _servermap = string.Empty;
            KDMapInfo = new KDMapInfoClass(_servermap);
            ciCur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // The map is embedded in PanelMap through its window handle. The two Set Style
            // commands then give new objects a black pen and a white brush.
            KDMapInfo.CreateMapInfo(PanelMap.Handle, this, statusMapInfo);
            KDMapInfo.DoMapInfoCommand("Set Style Pen MakePen(1,2,RGB(0,0,0))");
            KDMapInfo.DoMapInfoCommand("Set Style Brush MakeBrush(1,RGB(255,255,255),0)");
            // If any required layer fails, the menu and toolbar are disabled and the messages say
            // which server or local directory is missing. When both directories exist, the message
            // reports missing map files instead. The disabled toolbar also keeps FormClosed from
            // committing.
            if (!OpenMap())
            {
                MainMenu.Enabled = false;
                tsMain.Enabled = false;
                if (!Directory.Exists(KDMapInfo.PathMapServer)) MessageBox.Show("Отсутствует каталог с серверными картами " + KDMapInfo.PathMapServer);
                if (!Directory.Exists(KDMapInfo.PathMapLocal)) MessageBox.Show("Отсутствует каталог с локальными картами " + KDMapInfo.PathMapLocal);
                if (Directory.Exists(KDMapInfo.PathMapServer) & Directory.Exists(KDMapInfo.PathMapLocal)) MessageBox.Show("Отсутствуют одна или несколько серверных карт");
            }
        }

        /// <summary>
        /// Opens the layers in a fixed sequence and returns false at the first required one that
        /// fails, so the later layers are never opened; only Растр is optional. KK comes first
        /// because its extent sets the coordinate limits and the coordinate system before any other
        /// table is opened or created.
        /// </summary>
        private bool OpenMap()
        {
            prSelectedZoom = false;
            // The sentinels lie far outside any real coordinate, so the first Selected vertex
            // drawn below replaces both the minimum and the maximum.
            minX = 1000000000000000;
            minY = 1000000000000000;
            maxX = -1000000000000000;
            maxY = -1000000000000000;

            if (!KDMapInfo.OpenMapFirst("KK")) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("KK") + " Label Auto On");
            //получение границ КК
            lcMinX = Convert.ToInt32(Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("TableInfo(\"KK\",25)")));
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one: an
            // extent value of 1234.5 becomes 1234 and 1235.5 becomes 1236. The limits are
            // therefore whole units.
            lcMinY = Convert.ToInt32(Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("TableInfo(\"KK\",26)")));
            lcMaxX = Convert.ToInt32(Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("TableInfo(\"KK\",27)")));
            lcMaxY = Convert.ToInt32(Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("TableInfo(\"KK\",28)")));

            // The limits come first, then the coordinate system, and only after both are set are
            // the other tables opened and the editable layers created.
            KDMapInfo.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
            KDMapInfo.SetCoordSys();
            //----------------------------------
            if (!KDMapInfo.OpenMapSecond("ЗУ_учтенные", true, true)) return false;
            // Each reference layer is hidden with auto labels off right after it opens; only the
            // layers drawn by DrawObjecttoLayer can come up visible.
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЗУ_учтенные") + " Display Off Label Auto Off");


            if (!KDMapInfo.OpenMapSecond("Топоснова", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Топоснова") + " Display Off Label Auto Off");
            if (!KDMapInfo.OpenMapSecond("Схема_размещения_ЗУ", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Схема_размещения_ЗУ") + " Display Off Label Auto Off");


            if (!KDMapInfo.OpenMapSecond("ЧЗУ_учтенные", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЧЗУ_учтенные") + " Display Off Label Auto Off");

            if (!KDMapInfo.OpenMapSecond("ОМС", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ОМС") + " Display Off Label Auto Off");

            // The editable layers are created empty and then filled from the matching
            // actListRegion field. Построения is drawn as polylines (prRegion false); the others
            // are drawn as regions.
            if (!KDMapInfo.CreateMapSecond("ЗУ_исходные", false)) return false;
            DrawObjecttoLayer(objZU_ISX, "ЗУ_исходные", true);
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЗУ_исходные"));
            if (!KDMapInfo.CreateMapSecond("ЧЗУ_исходные", false)) return false;
            DrawObjecttoLayer(objCZU_ISX, "ЧЗУ_исходные", true);
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЧЗУ_исходные"));

            if (!KDMapInfo.CreateMapSecond("ЗУ_формируемые", false)) return false;
            DrawObjecttoLayer(objZU_FORM, "ЗУ_формируемые", true);
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЗУ_формируемые"));
            if (!KDMapInfo.CreateMapSecond("ЧЗУ_формируемые", false)) return false;
            DrawObjecttoLayer(objСZU_FORM, "ЧЗУ_формируемые", true);
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЧЗУ_формируемые"));
            if (!KDMapInfo.CreateMapSecond("Построения", false)) return false;
            DrawObjecttoLayer(objPOST, "Построения", false);
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Построения"));

            if (!KDMapInfo.OpenMapSecond("Территориальные_зоны", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + " Display Off Label Auto Off");
            if (!KDMapInfo.OpenMapSecond("ЗОУИТ", true, true)) return false;
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("ЗОУИТ") + " Display Off Label Auto Off");
            // Растр is optional: if it fails to open, loading continues, and OrderMap leaves the
            // layer out because its id is 0.
            if (KDMapInfo.OpenMapSecond("Растр", true, false))
                KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Растр") + " Display Off Label Auto Off");
            // The map is shown and stacked in the fixed order only after all tables are open.
            KDMapInfo.OpenMap(true);
            OrderMap();
            // myLen is the box's X extent and myWidth its Y extent. When the box is taller,
            // relative to its width, than the panel, the zoom width is widened so the whole height
            // fits. A 100 by 200 box in a 600 by 300 panel gives 0.5 <= 2, so the zoom becomes 200
            // * 600 / 300 = 400 m. An 800 by 100 box gives 8 > 2 and keeps 800 m. A zero-height
            // box gives an infinite or NaN ratio, the test is false, and the X extent is used as
            // is.
            if (prSelectedZoom)
            {
                double myLen = Math.Abs(maxX - minX);
                double myWidth = Math.Abs(maxY - minY);
                double x1 = PanelMap.Width;
                double y1 = PanelMap.Height;
                if (myLen / myWidth <= x1 / y1)
                {
                    myLen = myWidth * x1 / y1;
                }
                KDMapInfo.DoMapInfoCommand("Set Map  Zoom " + Convert.ToString(Math.Abs(myLen)) + " Units \"m\"");
                KDMapInfo.DoMapInfoCommand("Set Map  Center (" + Convert.ToString((maxX + minX) / 2) + ", " + Convert.ToString((maxY + minY) / 2) + ")");
            }
            // Edit mode and the named-layer zoom run last, after the layer ordering and after the
            // selection zoom.
            if (EditableLayer != "")
            {
                KDMapInfo.SetLayerEditOn(EditableLayer);
            }

            if (LoadZoomLayer != "")
            {
                KDMapInfo.ZoomLayerName(LoadZoomLayer);
            }
            return true;
        }

        /// <summary>
        /// Draws ObmenRegionObject as regions into a throwaway table mySquareObj and returns the
        /// area, in square metres, of its first row; it returns 0 when nothing was drawn. With
        /// several regions only the first row counts. Because it goes through DrawObjecttoLayer,
        /// any Selected region also widens minX..maxY and sets prSelectedZoom.
        /// </summary>
        public double GetSquareObject(actListRegion ObmenRegionObject)
        {
            KDMapInfo.CreateMapSecond("mySquareObj", false);
            DrawObjecttoLayer(ObmenRegionObject, "mySquareObj", true);
            // Fetch First positions on the first selected row, so Selection.obj in the Area call
            // refers to it.
            KDMapInfo.DoMapInfoCommand("Select * from mySquareObj Fetch First From Selection");
            double myTempInt = 0;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                myTempInt = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("Area(Selection.obj, \"sq m\")"));
            }
            else myTempInt = 0;
            // mySquareObj is dropped on every path and created again on the next call.
            KDMapInfo.DoMapInfoCommand("Drop Table mySquareObj");
            return myTempInt;
        }

        /// <summary>
        /// Draws each region of ObmenRegionObject into aLayer as one merged object, working through
        /// the scratch table myTempCreateObject. With prRegion true, the contours are written as
        /// text into a single MapBasic Create Region statement. With prRegion false, each contour
        /// becomes a separate polyline, built node by node through KDMapInfo and inserted into the
        /// scratch table. In both modes the scratch rows are then merged into NewObject, styled,
        /// inserted with the region's Name as KN and its ID, committed and copied into aLayer.
        /// </summary>
        private void DrawObjecttoLayer(actListRegion ObmenRegionObject, string aLayer, bool prRegion)
        {
            if (ObmenRegionObject != null)
            {
                // Redraw stays off for the whole build and is turned back on at the end. A null
                // list skips straight to the layer display settings.
                KDMapInfo.DoMapInfoCommand("Set Map Redraw Off");
                KDMapInfo.CreateMapSecond("myTempCreateObject", false);
                int myCountRegion = ObmenRegionObject.CountRegion;
                if (myCountRegion > 0)
                {
                    // Regions, contours and points are counted from 1 and indexed with i - 1, j -
                    // 1 and k - 1.
                    for (int i = 1; i <= myCountRegion; i++)
                    {
                        string aObject = "";
                        // A Selected region marks the form for a selection zoom; its vertices
                        // widen minX..maxY further down.
                        if (ObmenRegionObject.objRegion[i - 1].Selected)
                        {
                            prSelectedZoom = true;
                        }
                        // цикл по контурам
                        int myCountContur = ObmenRegionObject.objRegion[i - 1].CountContur;
                        if (myCountContur > 0)
                        {
                            // The region text starts with the contour count, then gives each
                            // contour's point count followed by its points. For example, one
                            // contour with three points gives "1 3 (0,0) (10,0) (10,10) ".
                            aObject = aObject + Convert.ToString(myCountContur) + " ";
                            // The scratch table is emptied and committed at the start of each
                            // region, so rows from the previous region never merge into this one.
                            KDMapInfo.DoMapInfoCommand("Delete from myTempCreateObject");
                            KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
                            for (int j = 1; j <= myCountContur; j++)
                            {
                                int myCountPoint = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].CountPoint;
                                if (myCountPoint > 0)
                                {
                                    if (prRegion)
                                    {
                                    }
                                    else
                                    {
                                        // In polyline mode each contour gets a fresh empty
                                        // polyline, which is filled node by node below and
                                        // inserted into myTempCreateObject after its last node.
                                        KDMapInfo.CreateEmptyPLine();
                                    }
                                    // The point count is appended in both modes, but the text is
                                    // used only when prRegion is true.
                                    aObject = aObject + Convert.ToString(myCountPoint) + " ";
                                    for (int k = 1; k <= myCountPoint; k++)
                                    {
                                        if (!prRegion)
                                        {
                                            KDMapInfo.AddNodeEmptyRegion(ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1], ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1]);
                                        }
                                        else
                                            aObject = aObject + "(" + Convert.ToString(ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1]) + "," + Convert.ToString(ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1]) + ") ";

                                        // Only vertices of Selected regions widen the bounds, so
                                        // unselected regions never affect the initial zoom.
                                        if (ObmenRegionObject.objRegion[i - 1].Selected)
                                        {
                                            if (ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1] > maxX)
                                            {
                                                maxX = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1];
                                            }
                                            if (ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1] < minX) minX = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1];
                                            if (ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1] > maxY) maxY = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1];
                                            if (ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1] < minY) minY = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1];
                                        }

                                    }
                                    if (prRegion)
                                    {
                                    }
                                    else
                                    {
                                        KDMapInfo.InsertEmptyRegiontoLayer("myTempCreateObject");
                                    }
                                }
                            }
                            // Set CoordSys is issued again with KDMapInfo's
                            // LeftX/LeftY/RightX/RightY just before Create Region, so the
                            // coordinates in the text are read in that non-earth metre system.
                            if (prRegion)
                            {
                                KDMapInfo.DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(KDMapInfo.LeftX) + ", " +
                                                                                                         Convert.ToString(KDMapInfo.LeftY) + ") (" +
                                                                                                         Convert.ToString(KDMapInfo.RightX) + ", " +
                                                                                                         Convert.ToString(KDMapInfo.RightY) + ")");
                                // Create Region Into Variable builds the object in the MapBasic
                                // variable tempObject; InsertEmptyRegiontoLayer is then called on
                                // the scratch table.
                                KDMapInfo.DoMapInfoCommand("Create Region Into Variable tempObject " + aObject);
                                KDMapInfo.InsertEmptyRegiontoLayer("myTempCreateObject");
                            }
                            // Merge combines every scratch row into NewObject: one row per
                            // non-empty contour in polyline mode, one row per region in region
                            // mode. The rows are then deleted, so only the merged object is
                            // inserted back.
                            KDMapInfo.DoMapInfoCommand("Select * from myTempCreateObject");
                            if (KDMapInfo.GetCountSelection() > 0)
                            {
                                KDMapInfo.DoMapInfoCommand("Create Object as Merge From myTempCreateObject Into Variable NewObject");
                                KDMapInfo.DoMapInfoCommand("Delete From myTempCreateObject");
                                // Selected regions get a red pen and, in region mode, a light cyan
                                // brush. Other regions get a black pen and a white brush.
                                // Polylines get only a pen because they have no fill.
                                if (ObmenRegionObject.objRegion[i - 1].Selected)
                                {
                                    if (prRegion)
                                    {
                                        KDMapInfo.DoMapInfoCommand("mypen = MakePen(1,2,RGB(255,0,0)) Alter Object NewObject Info 2, mypen");
                                        KDMapInfo.DoMapInfoCommand("mybrush = MakeBrush(1,RGB(128,255,255),0) Alter Object NewObject Info 3, mybrush");
                                    }
                                    else
                                    {
                                        KDMapInfo.DoMapInfoCommand("mypen = MakePen(1,2,RGB(255,0,0)) Alter Object NewObject Info 2, mypen");
                                    }
                                }
                                else
                                {
                                    if (prRegion)
                                    {
                                        KDMapInfo.DoMapInfoCommand("mypen = MakePen(1,2,RGB(0,0,0)) Alter Object NewObject Info 2, mypen");
                                        KDMapInfo.DoMapInfoCommand("mybrush = MakeBrush(1,RGB(255,255,255),0) Alter Object NewObject Info 3, mybrush");
                                    }
                                    else
                                    {
                                        KDMapInfo.DoMapInfoCommand("mypen = MakePen(1,2,RGB(0,0,0)) Alter Object NewObject Info 2, mypen");
                                    }
                                }
                                // Double quotes in Name are doubled so they stay inside the
                                // MapBasic string literal, and a null Name becomes an empty
                                // string: a"b is written as "a""b". The Insert names the columns
                                // KN and ID.
                                KDMapInfo.DoMapInfoCommand("Insert Into myTempCreateObject (Obj,KN,ID) Values (NewObject,\"" + (ObmenRegionObject.objRegion[i - 1].Name ?? "").Replace("\"", "\"\"") + "\"," + ObmenRegionObject.objRegion[i - 1].ID.ToString() + ")");
                            }
                            KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
                            // The copy into the destination layer runs once per region, after the
                            // commit.
                            KDMapInfo.CopyObjectToLayerFromLayer("myTempCreateObject", aLayer, true);
                        }
                    }
                }
                // The scratch table is dropped only when the list is non-null, which is the only
                // case in which it was created here.
                KDMapInfo.DoMapInfoCommand("Drop Table myTempCreateObject");
            }
            // The layer is always hidden first. It is shown with auto labels only when the list
            // exists and its Visible flag is set, so a null list leaves the layer hidden.
            KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName(aLayer) + " Display Off Label Auto Off");
            if (ObmenRegionObject != null)
            {
                if (ObmenRegionObject.Visible) KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName(aLayer) + " Display Graphic Label Auto On");
            }
            KDMapInfo.DoMapInfoCommand("Set Map Redraw on");

        }

        /// <summary>
        /// Builds a comma-separated list of layer ids and sends it to Set Map Order, where the
        /// first id ends on top: Построения is drawn above everything and Топоснова at the bottom.
        /// Ids are looked up by name at call time, so the order stays correct after layers are
        /// closed and reopened. For that reason usTZ_Click, usCopyUchObject_Click and the
        /// Import*ToTable methods call it again.
        /// </summary>
        private void OrderMap()
        {
            string str = "";
            str = str + KDMapInfo.GetIdLayerFromName("Построения") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ОМС") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЧЗУ_формируемые") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЧЗУ_исходные") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЧЗУ_учтенные") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЗУ_формируемые") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЗУ_исходные") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЗУ_учтенные") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("Схема_размещения_ЗУ") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("ЗОУИТ") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + ",";
            str = str + KDMapInfo.GetIdLayerFromName("KK") + ",";
            // An id of 0 means Растр is not in the map, so it is left out of the list. The last
            // entry gets no trailing comma.
            if (KDMapInfo.GetIdLayerFromName("Растр") != 0) str = str + KDMapInfo.GetIdLayerFromName("Растр") + ",";
            str += KDMapInfo.GetIdLayerFromName("Топоснова");
            KDMapInfo.DoMapInfoCommand("Set Map Order " + str);
        }

        /// <summary>
        /// Pending edits are committed only when the toolbar is enabled; Load leaves it disabled
        /// when the map failed to open. The culture is restored last, after the map is destroyed.
        /// </summary>
        private void FormMap_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (tsMain.Enabled) KDMapInfo.rgCommit();
            KDMapInfo.DestroyMapInfo();
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.Dispose();
            }
            Thread.CurrentThread.CurrentCulture = ciCur;
        }

        /// <summary>
        /// Resize can fire from InitializeComponent before Load has created KDMapInfo, hence the
        /// null test. A zero width or height is not passed on.
        /// </summary>
        private void PanelMap_Resize(object sender, EventArgs e)
        {
            if (PanelMap.Width > 0 & PanelMap.Height > 0)
            {
                if (KDMapInfo != null) KDMapInfo.ReSizeMap(PanelMap.Width, PanelMap.Height);
            }
        }

        /// <summary>
        /// The toolbar and menu handlers below forward straight to KDMapInfo. Several designer
        /// items share one handler; for example, tbSelect and miSelectObject both use
        /// tbSelect_Click.
        /// </summary>
        private void tbSelect_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgSelectObject();
        }

        private void tbMove_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgMoveObject();
        }

        private void tbZoomIn_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgZoomInObject();
        }

        private void tbZoomOut_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgZoomOutObject();
        }

        private void tbZoom_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgZoomObject();
        }

        private void tbSelectRect_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgSelectRect();
        }

        private void tbSelectCircle_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgSelectCircle();
        }

        private void tbSelectLine_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgSelectLine();
        }

        private void tbSelectRegion_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgSelectRegion();
        }

        /// <summary>
        /// The undo, commit and rollback handlers are wired only to the Edit menu items miUndo,
        /// miCommit and miRollBack.
        /// </summary>
        private void tbUndo_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgUndo();
        }

        private void tbCommit_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgCommit();
        }

        private void tbRollback_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgRollback();
        }

        /// <summary>
        /// Each mi_NNNN handler passes the number in its own name to RunMenuCommand.
        /// miOperationCheckStatus queries GetMenuState with the same numbers, so a new operation
        /// item must be added in both places.
        /// </summary>
        private void mi_1610_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1610);
        }

        private void mi_1611_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1611);
        }

        private void mi_1605_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1605);
        }

        private void mi_1621_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1621);
        }

        private void mi_1606_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1606);
        }

        private void mi_1616_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1616);
        }

        private void mi_1617_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1617);
        }

        private void mi_1622_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1622);
        }

        private void mi_1612_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1612);
        }

        private void mi_1613_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1613);
        }

        private void mi_1614_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1614);
        }

        private void mi_1623_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1623);
        }

        private void mi_1626_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1626);
        }

        private void mi_1615_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1615);
        }

        private void mi_1618_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1618);
        }

        private void mi_1619_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1619);
        }

        private void mi_1620_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1620);
        }

        private void mi_1624_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1624);
        }

        private void mi_1625_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1625);
        }

        private void mi_1602_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1602);
        }

        private void mi_1603_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1603);
        }

        private void mi_1607_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1607);
        }

        private void mi_1604_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1604);
        }

        private void miMoveToLayer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshes Enabled on every operation item from GetMenuState each time the menu drops
        /// down, so the state reflects KDMapInfo's answer at the moment of opening rather than at
        /// load.
        /// </summary>
        private void miOperationCheckStatus()
        {
            mi_1610.Enabled = KDMapInfo.GetMenuState(1610);
            mi_1611.Enabled = KDMapInfo.GetMenuState(1611);
            mi_1605.Enabled = KDMapInfo.GetMenuState(1605);
            mi_1621.Enabled = KDMapInfo.GetMenuState(1621);
            mi_1606.Enabled = KDMapInfo.GetMenuState(1606);
            mi_1616.Enabled = KDMapInfo.GetMenuState(1616);
            mi_1617.Enabled = KDMapInfo.GetMenuState(1617);
            mi_1622.Enabled = KDMapInfo.GetMenuState(1622);
            mi_1612.Enabled = KDMapInfo.GetMenuState(1612);
            mi_1613.Enabled = KDMapInfo.GetMenuState(1613);
            mi_1614.Enabled = KDMapInfo.GetMenuState(1614);
            mi_1623.Enabled = KDMapInfo.GetMenuState(1623);
            mi_1626.Enabled = KDMapInfo.GetMenuState(1626);
            mi_1615.Enabled = KDMapInfo.GetMenuState(1615);
            mi_1618.Enabled = KDMapInfo.GetMenuState(1618);
            mi_1619.Enabled = KDMapInfo.GetMenuState(1619);
            mi_1620.Enabled = KDMapInfo.GetMenuState(1620);
            mi_1624.Enabled = KDMapInfo.GetMenuState(1624);
            mi_1625.Enabled = KDMapInfo.GetMenuState(1625);
            mi_1602.Enabled = KDMapInfo.GetMenuState(1602);
            mi_1603.Enabled = KDMapInfo.GetMenuState(1603);
            mi_1607.Enabled = KDMapInfo.GetMenuState(1607);
            mi_1604.Enabled = KDMapInfo.GetMenuState(1604);
        }

        private void miOperation_DropDownOpening(object sender, EventArgs e)
        {
            miOperationCheckStatus();
        }

        /// <summary>
        /// The Penal items run their numbers the same way. Only mi_1601 has Enabled and Checked
        /// refreshed when the menu opens; the designer keeps mi_1712 hidden.
        /// </summary>
        private void mi_1601_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1601);
        }

        private void mi_1711_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1711);
        }

        private void mi_1712_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1712);
        }

        private void mi_1713_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1713);
        }

        private void mi_1716_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1716);
        }

        private void mi_1714_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1714);
        }

        private void mi_1715_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1715);
        }

        private void mi_1717_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1717);
        }

        private void mi_1718_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1718);
        }

        private void mi_1709_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1709);
        }

        private void mi_1719_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1719);
        }

        private void mi_1723_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(1723);
        }

        private void miPenalCheckStatus()
        {
            mi_1601.Enabled = KDMapInfo.GetMenuState(1601);
            mi_1601.Checked = KDMapInfo.GetMenuChecked(1601);
        }

        private void miPenal_DropDownOpening(object sender, EventArgs e)
        {
            miPenalCheckStatus();
        }

        /// <summary>
        /// These use fixed command numbers, as the mi_NNNN items do; miMap_DropDownOpening does not
        /// query their state.
        /// </summary>
        private void miChangeView_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(805);
        }

        private void miLayerView_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(807);
        }

        /// <summary>
        /// After the layer dialog, the embedded FormSetLayer, if shown, is refreshed so it reflects
        /// changes made in the dialog.
        /// </summary>
        private void tbLayer_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgLayerInfo();
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog filter allows .tab files; the chosen table is added through OpenMapAdd.
        /// </summary>
        private void miOpen_Click(object sender, EventArgs e)
        {
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                KDMapInfo.OpenMapAdd(openFileDlg.FileName, true, false);
            }
        }

        private void miExport_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(402);
        }

        /// <summary>
        /// An empty name from GetLastTableName ends the handler. The imported table is kept only if
        /// it appears among the map's layers under a name not starting with "my". Otherwise the
        /// user picks a destination layer and the imported objects are copied into it. The imported
        /// table is then dropped, whether or not a layer was picked.
        /// </summary>
        private void miImport_Click(object sender, EventArgs e)
        {
            KDMapInfo.RunMenuCommand(401);
            string s = KDMapInfo.GetLastTableName();
            if (s != "")
            {
                bool prMap = false;
                for (int i = 1; i <= KDMapInfo.GetCountLayer(); i++)
                {
                    if (KDMapInfo.GetNameLayerFromID(i) == s)
                    {
                        string aMapName = KDMapInfo.GetNameLayerFromID(i);
                        // The first two characters are read by index, so a matching layer name
                        // must have at least two characters. "myImp" gives "my" and is handled
                        // like a table not in the map; "Roads" gives "Ro" and sets prMap.
                        string aName = Convert.ToString(aMapName[0]) + Convert.ToString(aMapName[1]);
                        if (aName != "my")
                        {
                            prMap = true;
                        }
                    }
                }
                if (!prMap)
                {
                    KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                    KDFormLayer.aSelectLayer = "";
                    if (KDFormLayer.ShowDialog() == DialogResult.OK)
                    {
                        if (KDFormLayer.aSelectLayer != "")
                        {
                            KDMapInfo.CopyObjectToLayerFromLayer(s, KDFormLayer.aSelectLayer, false);
                        }
                    }
                    KDMapInfo.DoMapInfoCommand("Drop Table " + s);
                }
            }
        }

        /// <summary>
        /// The three submenus are handed to KDMapInfo to fill each time the menu opens, so they are
        /// built from the map's state at that moment.
        /// </summary>
        private void miMap_DropDownOpening(object sender, EventArgs e)
        {
            KDMapInfo.GetDisplayLayer(miDisplayLayer);
            KDMapInfo.GetSelectionLayer(miSelectLayer);
            KDMapInfo.GetEditLayer(miEditLayer);
        }

        /// <summary>
        /// Copies every selected object, with the flag false, into the layer picked in FormLayer;
        /// cancelling or picking nothing changes nothing. usCopyObject_Click calls it after
        /// checking that something is selected.
        /// </summary>
        private void MoveSelectionObjectToLayer()
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
            KDFormLayer.aSelectLayer = "";
            if (KDFormLayer.ShowDialog() == DialogResult.OK)
            {
                if (KDFormLayer.aSelectLayer != "")
                {
                    KDMapInfo.CopySelectionObjectToLayer(KDFormLayer.aSelectLayer, false);
                }
            }
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Puts the picked layer into edit mode and then runs command 1714, the same number mi_1714
        /// runs, so that command works with the picked layer in edit mode.
        /// </summary>
        private void miAddObjectInteraktiv_Click(object sender, EventArgs e)
        {
            KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
            KDFormLayer.aSelectLayer = "";
            if (KDFormLayer.ShowDialog() == DialogResult.OK)
            {
                if (KDFormLayer.aSelectLayer != "")
                {
                    KDMapInfo.SetLayerEditOn(KDFormLayer.aSelectLayer);
                    KDMapInfo.RunMenuCommand(1714);
                }
            }
        }

        /// <summary>
        /// The current edit layer id is saved first and restored at the end on every path, because
        /// the SetLayerEditOn/Off calls in between act on other layers.
        /// </summary>
        private void miAddObjectCoordinat_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
            KDFormLayer.aSelectLayer = "";
            if (KDFormLayer.ShowDialog() == DialogResult.OK)
            {
                if (KDFormLayer.aSelectLayer != "")
                {
                    // The chained assignment copies PathMapServer into KDMapInfoAdd.PathMapServer
                    // and then into _servermap. FormMaster starts with statusOperation 0, one
                    // empty region named "" with ID -1, and polygon mode checked and locked, so
                    // only a polygon can be entered.
                    KDFormMaster._servermap = KDFormMaster.KDMapInfoAdd.PathMapServer = KDMapInfo.PathMapServer;
                    KDFormMaster.KDMapInfoAdd.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
                    KDFormMaster.lbRegion.Items.Clear();
                    KDFormMaster.statusOperation = 0;
                    KDFormMaster.KDRegionObject.objRegion.Clear();
                    KDFormMaster.KDRegionObject.objRegion.Add(new actObjRegion("", -1));
                    KDFormMaster.rbPLine.Checked = false;
                    KDFormMaster.rbPolygon.Checked = true;
                    KDFormMaster.rbPLine.Enabled = false;
                    KDFormMaster.rbPolygon.Enabled = false;
                    if (KDFormMaster.ShowDialog() == DialogResult.OK)
                    {
                        // After OK, myTempAddObject is opened, its objects are copied into the
                        // picked layer and committed, and the table is dropped before edit mode is
                        // switched off.
                        KDMapInfo.SetLayerEditOn(KDFormLayer.aSelectLayer);
                        KDMapInfo.OpenMapSecond("myTempAddObject", false, false);
                        KDMapInfo.CopyObjectToLayerFromLayer("myTempAddObject", KDFormLayer.aSelectLayer, true);
                        KDMapInfo.DoMapInfoCommand("Commit Table " + KDFormLayer.aSelectLayer);
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempAddObject");
                        KDMapInfo.SetLayerEditOff(KDFormLayer.aSelectLayer);
                    }
                }
            }
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        //--------------------- Операции над объектами карты
        private void usCombine_Click(object sender, EventArgs e)
        {
            // Works on a copy: the selection is copied into myTempTable, all its rows are combined
            // into one object there, and the result is copied into the picked layer. Nothing here
            // deletes the source objects.
            string myLayerFromSelection = "";
            KDMapInfo.SetRedrawOff();
            if (KDMapInfo.GetCountSelection() > 0)
            {
                KDMapInfo.GetCurrentIDEditLayer();
                string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
                KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        myLayerFromSelection = KDFormLayer.aSelectLayer;
                        KDMapInfo.CreateMapSecond("myTempTable", false);
                        KDMapInfo.SetLayerEditOn("myTempTable");
                        KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTable", false);
                        KDMapInfo.SetLayerEditOn("myTempTable");
                        KDMapInfo.DoMapInfoCommand("Select * from myTempTable");
                        KDMapInfo.DoMapInfoCommand("Objects Combine");
                        KDMapInfo.CopyObjectToLayerFromLayer("myTempTable", KDFormLayer.aSelectLayer, false);
                        KDMapInfo.SetLayerEditOff("myTempTable");
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempTable");
                        // Selects the row whose RowID equals the layer's row count, which is its
                        // highest RowID, so the map ends with that row selected.
                        int myIDTable = KDMapInfo.TableRowCount(KDFormLayer.aSelectLayer);
                        KDMapInfo.DoMapInfoCommand("Select * from " + KDFormLayer.aSelectLayer + " where RowID=" + myIDTable);
                    }
                }
                KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
                KDMapInfo.SetCurrentIDEditLayer();
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Copies or moves the selection into the picked layer. The objects are first shifted
        /// vlDistance metres in direction vlAngle and then rotated by vlRotateAngle.
        /// </summary>
        private void usMove_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            if (KDMapInfo.GetCountSelection() > 0)
            {
                KDMapInfo.GetCurrentIDEditLayer();
                string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
                KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        string myLayerFromSelection = KDMapInfo.SelectionInfo();
                        // Move is offered only when the source table is writable, and Copy is
                        // preselected each time.
                        KDFormMoveObject.rbMove.Enabled = !KDMapInfo.TableReadOnly(myLayerFromSelection);
                        KDFormMoveObject.rbCopy.Checked = true;
                        if (KDFormMoveObject.ShowDialog() == DialogResult.OK)
                        {
                            KDMapInfo.CreateMapSecond("myTempTable", false);
                            KDMapInfo.SetLayerEditOn("myTempTable");
                            // The selection is copied into myTempTable before anything is deleted,
                            // so the objects survive in the scratch table when Move removes them
                            // from the source.
                            KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTable", true);
                            KDMapInfo.SetLayerEditOff("myTempTable");
                            if (KDFormMoveObject.rbMove.Checked)
                            {
                                KDMapInfo.SetLayerEditOn(myLayerFromSelection);
                                KDMapInfo.DoMapInfoCommand("Delete from Selection");
                                KDMapInfo.DoMapInfoCommand("Commit Table " + myLayerFromSelection);
                                KDMapInfo.SetLayerEditOff(myLayerFromSelection);
                            }
                            KDMapInfo.SetLayerEditOn("myTempTable");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTable");
                            // objects Move shifts the rows of myTempTable selected just above; the
                            // numbers follow the en-US culture set in Load.
                            KDMapInfo.DoMapInfoCommand("objects Move angle " + Convert.ToString(KDFormMoveObject.vlAngle.Value) + " distance "
                                                       + Convert.ToString(KDFormMoveObject.vlDistance.Value) + " units \"m\" type Cartesian");
                            // The pivot comes from copying the moved objects into
                            // myTempTableRotate, combining them into one object and taking its
                            // centroid. All objects therefore rotate as one group about a common
                            // point, not each about its own centre, so two squares moved together
                            // keep their relative layout.
                            KDMapInfo.CreateMapSecond("myTempTableRotate", false);
                            KDMapInfo.SetLayerEditOn("myTempTableRotate");
                            KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableRotate", true);

                            KDMapInfo.DoMapInfoCommand("Select * from myTempTableRotate");
                            KDMapInfo.DoMapInfoCommand("Objects Combine");
                            KDMapInfo.DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
                            double myCentrX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("CentroidX(tempObject)"));
                            double myCentrY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("CentroidY(tempObject)"));
                            KDMapInfo.SetLayerEditOff("myTempTableRotate");

                            KDMapInfo.DoMapInfoCommand("Drop Table myTempTableRotate");
                            KDMapInfo.SetLayerEditOn("myTempTable");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTable");
                            // RotateAtPoint is applied to every row of myTempTable at that pivot,
                            // and then the rows are copied into the picked layer.
                            KDMapInfo.DoMapInfoCommand("Update Selection set obj = RotateAtPoint(obj, " +
                                                       Convert.ToString(KDFormMoveObject.vlRotateAngle.Value) +
                                                       ", CreatePoint(" + Convert.ToString(myCentrX) + "," + Convert.ToString(myCentrY) + "))");
                            KDMapInfo.CopyObjectToLayerFromLayer("myTempTable", KDFormLayer.aSelectLayer, true);
                            KDMapInfo.SetLayerEditOff("myTempTable");
                            KDMapInfo.DoMapInfoCommand("Drop Table myTempTable");
                        }
                    }
                }
                KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
                KDMapInfo.SetCurrentIDEditLayer();
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Combines the selection into one object and appends it to Территориальные_зоны. This is
        /// allowed only when the selection comes from KK, ЗУ_учтенные, ЗУ_исходные, ЗУ_формируемые
        /// or Схема_размещения_ЗУ. The | operator evaluates every comparison, so SelectionInfo is
        /// called up to five times.
        /// </summary>
        private void usTZ_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                if (KDMapInfo.SelectionInfo() == "KK"
                    | KDMapInfo.SelectionInfo() == "ЗУ_учтенные"
                    | KDMapInfo.SelectionInfo() == "ЗУ_исходные"
                     | KDMapInfo.SelectionInfo() == "ЗУ_формируемые"
                    | KDMapInfo.SelectionInfo() == "Схема_размещения_ЗУ"
                    )
                {
                    KDMapInfo.CreateMapSecond("myTempTable", false);
                    KDMapInfo.SetLayerEditOn("myTempTable");
                    KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTable", false);
                    KDMapInfo.SetLayerEditOn("myTempTable");
                    KDMapInfo.DoMapInfoCommand("Select * from myTempTable");
                    KDMapInfo.DoMapInfoCommand("Objects Combine");
                    KDMapInfo.DoMapInfoCommand("Commit Table myTempTable");
                    KDMapInfo.SetLayerEditOff("myTempTable");
                    // The layer's state is read before the close. A nonzero value from code 9 sets
                    // Display to Graphic, code 28 equal to "T" sets Label Auto On, and code 3
                    // equal to "T" sets Selectable On; all three are reapplied after the reopen.
                    bool myLabel = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + ", 9)")) != 0;
                    bool mySelect = Convert.ToString(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + ", 28)")) == "T";
                    bool mySelectable = Convert.ToString(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + ", 3)")) == "T";
                    // The table is closed and reopened with the first flag false for writing.
                    // After the copy and commit it is closed again and reopened with (true, true),
                    // the flags OpenMap uses. Then the saved state is applied and OrderMap puts
                    // the layer back in its place.
                    KDMapInfo.CloseTable("Территориальные_зоны");
                    KDMapInfo.OpenMapSecond("Территориальные_зоны", false, true);
                    KDMapInfo.SetLayerEditOn("Территориальные_зоны");
                    KDMapInfo.CopyObjectToLayerFromLayer("myTempTable", "Территориальные_зоны", false);
                    KDMapInfo.DoMapInfoCommand("Commit Table Территориальные_зоны");
                    KDMapInfo.SetLayerEditOff("Территориальные_зоны");
                    KDMapInfo.CloseTable("Территориальные_зоны");
                    KDMapInfo.OpenMapSecond("Территориальные_зоны", true, true);
                    string myDisplay;
                    string myLabl;
                    string mySelectabl;
                    if (myLabel) myDisplay = "Graphic"; else myDisplay = "Off";
                    if (mySelect) myLabl = "On"; else myLabl = "Off";
                    if (mySelectable) mySelectabl = "On"; else mySelectabl = "Off";
                    KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("Территориальные_зоны") + " Display " + myDisplay + " Selectable " + mySelectabl + " Label Auto " + myLabl);
                    OrderMap();
                    KDMapInfo.DoMapInfoCommand("Drop Table myTempTable");
                }
                else MessageBox.Show("Нельзя сформировать ТЗ по объектам данного слоя");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Splits copies of the selected objects with a polygon drawn in FormMaster and writes the
        /// pieces into the picked layer. The selection is copied into myTempTableDiv before the
        /// layer dialog, and that table is dropped at the end whatever the user chose.
        /// </summary>
        private void usDivPolygon_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                string myLayerFromSelection = KDMapInfo.SelectionInfo();
                KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                KDMapInfo.CreateMapSecond("myTempTableDiv", false);
                KDMapInfo.SetLayerEditOn("myTempTableDiv");
                KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableDiv", false);
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        KDFormMaster._servermap = KDFormMaster.KDMapInfoAdd.PathMapServer = KDMapInfo.PathMapServer;
                        KDFormMaster.KDMapInfoAdd.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
                        KDFormMaster.lbRegion.Items.Clear();
                        KDFormMaster.statusOperation = 0;
                        KDFormMaster.KDRegionObject.objRegion.Clear();
                        KDFormMaster.KDRegionObject.objRegion.Add(new actObjRegion("", -1));
                        KDFormMaster.rbPLine.Checked = false;
                        KDFormMaster.rbPolygon.Checked = true;
                        KDFormMaster.rbPLine.Enabled = false;
                        KDFormMaster.rbPolygon.Enabled = false;
                        // ShowBackObject is set only for the duration of the dialog and reset
                        // afterwards, after Cancel as well as OK.
                        KDFormMaster.ShowBackObject = true;
                        if (KDFormMaster.ShowDialog() == DialogResult.OK)
                        {
                            KDMapInfo.SetLayerEditOn("myTempTableDiv");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTableDiv");
                            // Set Target On makes the scratch copies the editing target. The drawn
                            // object in myTempAddObject is then selected, and Objects Split Into
                            // Target cuts the targets by it. If myTempAddObject has no rows,
                            // nothing is split.
                            KDMapInfo.DoMapInfoCommand("Set Target On");
                            KDMapInfo.OpenMapSecond("myTempAddObject", false, false);
                            KDMapInfo.DoMapInfoCommand("Select * from myTempAddObject");
                            if (KDMapInfo.GetCountSelection() > 0)
                            {
                                KDMapInfo.DoMapInfoCommand("Objects Split Into Target");
                                // Whatever is selected after the split is copied into the picked
                                // layer.
                                KDMapInfo.CopyObjectToLayerFromLayer("Selection", KDFormLayer.aSelectLayer, false);
                            }
                            KDMapInfo.DoMapInfoCommand("Drop Table myTempAddObject");
                            KDMapInfo.SetLayerEditOff(KDFormLayer.aSelectLayer);
                        }
                        KDFormMaster.ShowBackObject = false;
                    }
                }
                KDMapInfo.DoMapInfoCommand("Drop Table myTempTableDiv");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Follows the same flow as usDivPolygon_Click, with three differences. FormMaster is
        /// locked to polyline mode, myTempTableDiv is committed before the dialog, and Create
        /// Cutter Into Target runs on the drawn polyline before Objects Split Into Target.
        /// </summary>
        private void usDivPLine_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                string myLayerFromSelection = KDMapInfo.SelectionInfo();
                KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                KDMapInfo.CreateMapSecond("myTempTableDiv", false);
                KDMapInfo.SetLayerEditOn("myTempTableDiv");
                KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableDiv", false);
                KDMapInfo.DoMapInfoCommand("Commit Table myTempTableDiv");
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        KDFormMaster._servermap = KDFormMaster.KDMapInfoAdd.PathMapServer = KDMapInfo.PathMapServer;
                        KDFormMaster.KDMapInfoAdd.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
                        KDFormMaster.lbRegion.Items.Clear();
                        KDFormMaster.statusOperation = 0;
                        KDFormMaster.KDRegionObject.objRegion.Clear();
                        KDFormMaster.KDRegionObject.objRegion.Add(new actObjRegion("", -1));
                        KDFormMaster.rbPLine.Checked = true;
                        KDFormMaster.rbPolygon.Checked = false;
                        KDFormMaster.rbPLine.Enabled = false;
                        KDFormMaster.rbPolygon.Enabled = false;
                        KDFormMaster.ShowBackObject = true;
                        if (KDFormMaster.ShowDialog() == DialogResult.OK)
                        {
                            KDMapInfo.SetLayerEditOn("myTempTableDiv");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTableDiv");
                            KDMapInfo.DoMapInfoCommand("Set Target On");
                            KDMapInfo.OpenMapSecond("myTempAddObject", false, false);
                            KDMapInfo.DoMapInfoCommand("Select * from myTempAddObject");
                            if (KDMapInfo.GetCountSelection() > 0)
                            {
                                KDMapInfo.DoMapInfoCommand("Create Cutter Into Target");
                                KDMapInfo.DoMapInfoCommand("Objects Split Into Target");
                                KDMapInfo.CopyObjectToLayerFromLayer("Selection", KDFormLayer.aSelectLayer, false);
                            }
                            KDMapInfo.DoMapInfoCommand("Drop Table myTempAddObject");
                            KDMapInfo.SetLayerEditOff(KDFormLayer.aSelectLayer);
                        }
                        KDFormMaster.ShowBackObject = false;
                    }
                }
                KDMapInfo.DoMapInfoCommand("Drop Table myTempTableDiv");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Checks for a selection, then delegates. MoveSelectionObjectToLayer also toggles redraw
        /// itself.
        /// </summary>
        private void usCopyObject_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            if (KDMapInfo.GetCountSelection() > 0)
            {
                MoveSelectionObjectToLayer();
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Empties a server table. Pending edits are committed, the table is reopened writable from
        /// PathMapServer + name + ".TAB", every row is deleted and committed, and the table is
        /// reopened ReadOnly and added back to the map. The path is plain concatenation, so
        /// PathMapServer must end with a directory separator. No OrderMap call follows, so the
        /// re-added layer keeps the position Add Map Layer gives it.
        /// </summary>
        public void DeleteAllFromTable(string aLayer)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer + " Interactive");
            KDMapInfo.DoMapInfoCommand("Open Table \"" + KDMapInfo.PathMapServer + aLayer + ".TAB\" Interactive");
            KDMapInfo.SetLayerEditOn(aLayer);
            KDMapInfo.DoMapInfoCommand("Delete from " + aLayer);
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.SetLayerEditOff(aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer + " Interactive");
            KDMapInfo.DoMapInfoCommand("Open Table \"" + KDMapInfo.PathMapServer + aLayer + ".TAB\" ReadOnly Interactive");
            KDMapInfo.DoMapInfoCommand("Add Map Layer \"" + aLayer + "\"");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();

        }

        /// <summary>
        /// Writes points into a server table. The table is committed and closed,
        /// CreateMapSecondServer is called for it, and each point is created and inserted with its
        /// Name. The table is then reopened ReadOnly, added to the map and reordered. An empty
        /// array inserts nothing; a null array throws at the foreach.
        /// </summary>
        public void ImportPointToTable(string aLayer, actPointObject[] arrPO)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer + " Interactive");
            KDMapInfo.CreateMapSecondServer(aLayer, false);
            KDMapInfo.SetLayerEditOn(aLayer);
            foreach (actPointObject PO in arrPO)
            {
                KDMapInfo.CreatePoint(PO.X, PO.Y);
                KDMapInfo.InsertPointtoLayer(aLayer, PO.Name);
            }
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.SetLayerEditOff(aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer + " Interactive");
            KDMapInfo.DoMapInfoCommand("Open Table \"" + KDMapInfo.PathMapServer + aLayer + ".TAB\" ReadOnly Interactive");
            KDMapInfo.DoMapInfoCommand("Add Map Layer \"" + aLayer + "\"");
            OrderMap();
            KDMapInfo.SetRedrawOn();

        }

        public void ImportRegionToTable(actListRegion ObmenRegionObject, string aLayer)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer);
            // расчет габаритов
            lcMinX = double.MaxValue;
            lcMinY = double.MaxValue;
            lcMaxX = double.MinValue;
            lcMaxY = double.MinValue;
            for (int i = 1; i <= ObmenRegionObject.CountRegion; i++)
            {
                if (ObmenRegionObject.objRegion[i - 1].minX < lcMinX) lcMinX = ObmenRegionObject.objRegion[i - 1].minX;
                if (ObmenRegionObject.objRegion[i - 1].minY < lcMinY) lcMinY = ObmenRegionObject.objRegion[i - 1].minY;
                if (ObmenRegionObject.objRegion[i - 1].maxX > lcMaxX) lcMaxX = ObmenRegionObject.objRegion[i - 1].maxX;
                if (ObmenRegionObject.objRegion[i - 1].maxY > lcMaxY) lcMaxY = ObmenRegionObject.objRegion[i - 1].maxY;
            }
            // The padding is a tenth of the extent on each side: X from 1000 to 2000 gives dX =
            // 100 and limits 900 to 2100. With no regions the sentinels remain, their difference
            // overflows to infinity, and the limits become -∞ and +∞.
            double myDX = Math.Abs(lcMaxX - lcMinX) / 10;
            double myDY = Math.Abs(lcMaxY - lcMinY) / 10;
            lcMinX = lcMinX - myDX;
            lcMinY = lcMinY - myDY;
            lcMaxX = lcMaxX + myDX;
            lcMaxY = lcMaxY + myDY;
            // границы изменены на 10%
            KDMapInfo.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
            //--------------------------
            KDMapInfo.SetCoordSys();
            // Limits and coordinate system are set before CreateMapSecondServer, and the layer is
            // put into edit mode before any region is written.
            KDMapInfo.CreateMapSecondServer(aLayer, false);
            KDMapInfo.SetLayerEditOn(aLayer);
            if (ObmenRegionObject != null)
            {
                KDMapInfo.DoMapInfoCommand("Set Map Redraw Off");
                KDMapInfo.CreateMapSecond("myTempCreateObject", false);
                int myCountRegion = ObmenRegionObject.CountRegion;
                if (myCountRegion > 0)
                {
                    for (int i = 1; i <= myCountRegion; i++)
                    {
                        string aObject = "";
                        // цикл по контурам
                        int myCountContur = ObmenRegionObject.objRegion[i - 1].CountContur;
                        if (myCountContur > 0)
                        {
                            aObject = aObject + Convert.ToString(myCountContur) + " ";
                            // As in DrawObjecttoLayer, the scratch table is emptied for each
                            // region, and its rows are merged into NewObject before being inserted
                            // with KN and ID.
                            KDMapInfo.DoMapInfoCommand("Delete from myTempCreateObject");
                            KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
                            for (int j = 1; j <= myCountContur; j++)
                            {
                                int myCountPoint = ObmenRegionObject.objRegion[i - 1].objContur[j - 1].CountPoint;
                                if (myCountPoint > 0)
                                {
                                    aObject = aObject + Convert.ToString(myCountPoint) + " ";
                                    for (int k = 1; k <= myCountPoint; k++)
                                    {
                                        aObject = aObject + "(" + Convert.ToString(ObmenRegionObject.objRegion[i - 1].objContur[j - 1].X[k - 1]) + "," + Convert.ToString(ObmenRegionObject.objRegion[i - 1].objContur[j - 1].Y[k - 1]) + ") ";
                                    }
                                }
                            }
                            KDMapInfo.DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(KDMapInfo.LeftX) + ", " +
                                                                                                     Convert.ToString(KDMapInfo.LeftY) + ") (" +
                                                                                                     Convert.ToString(KDMapInfo.RightX) + ", " +
                                                                                                     Convert.ToString(KDMapInfo.RightY) + ")");
                            KDMapInfo.DoMapInfoCommand("Create Region Into Variable tempObject " + aObject);
                            KDMapInfo.InsertEmptyRegiontoLayer("myTempCreateObject");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempCreateObject");
                            if (KDMapInfo.GetCountSelection() > 0)
                            {
                                KDMapInfo.DoMapInfoCommand("Create Object as Merge From myTempCreateObject Into Variable NewObject");
                                KDMapInfo.DoMapInfoCommand("Delete From myTempCreateObject");
                                KDMapInfo.DoMapInfoCommand("mypen = MakePen(1,2,RGB(0,0,0)) Alter Object NewObject Info 2, mypen");
                                KDMapInfo.DoMapInfoCommand("Insert Into myTempCreateObject (Obj,KN,ID) Values (NewObject,\"" + (ObmenRegionObject.objRegion[i - 1].Name ?? "").Replace("\"", "\"\"") + "\"," + ObmenRegionObject.objRegion[i - 1].ID.ToString() + ")");
                            }
                            KDMapInfo.DoMapInfoCommand("Commit Table myTempCreateObject");
                            KDMapInfo.CopyObjectToLayerFromLayer("myTempCreateObject", aLayer, true);
                        }
                    }
                }
                KDMapInfo.DoMapInfoCommand("Drop Table myTempCreateObject");
            }
            // Ends like ImportPointToTable: commit, reopen ReadOnly, add to the map and restore
            // the layer order.
            KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
            KDMapInfo.SetLayerEditOff(aLayer);
            KDMapInfo.DoMapInfoCommand("Close Table " + aLayer + " Interactive");
            KDMapInfo.DoMapInfoCommand("Open Table \"" + KDMapInfo.PathMapServer + aLayer + ".TAB\" ReadOnly Interactive");
            KDMapInfo.DoMapInfoCommand("Add Map Layer \"" + aLayer + "\"");
            OrderMap();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Intersects every object of the layer named by the checked rbZu* button with a buffer and
        /// writes the results into the layer named by the checked rbCZU* button. The buffer is
        /// built around the selection with width 0 (rbUseBuffer) or vlBufferValue metres
        /// (rbSetBuffer), or drawn by hand in FormMaster (rbAddBuffer). The two selection-based
        /// modes are enabled only when something is selected.
        /// </summary>
        private void usDecomposition_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            KDFormDecomposition.rbSetBuffer.Enabled = KDMapInfo.GetCountSelection() > 0;
            KDFormDecomposition.rbUseBuffer.Enabled = KDMapInfo.GetCountSelection() > 0;
            KDFormDecomposition.rbAddBuffer.Enabled = true;
            // Checked is set on Add first, and then on Set and Use only when something is
            // selected.
            KDFormDecomposition.rbAddBuffer.Checked = true;
            KDFormDecomposition.rbSetBuffer.Checked = KDMapInfo.GetCountSelection() > 0;
            KDFormDecomposition.rbUseBuffer.Checked = KDMapInfo.GetCountSelection() > 0;
            if (KDFormDecomposition.ShowDialog() == DialogResult.OK)
            {
                if (KDFormDecomposition.rbSetBuffer.Enabled | KDFormDecomposition.rbUseBuffer.Enabled | KDFormDecomposition.rbAddBuffer.Enabled)
                {
                    // The first selected object is fetched into tempObject for the area test that
                    // follows. Add mode skips the fetch because it does not use the selection.
                    if (!KDFormDecomposition.rbAddBuffer.Checked)
                    {
                        KDMapInfo.DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
                    }
                    // Use mode needs an area object. When CheckSquaredObject reports otherwise,
                    // the message at the end is shown and nothing changes.
                    if (!(KDFormDecomposition.rbUseBuffer.Checked & !KDMapInfo.CheckSquaredObject()))
                    {
                        string myLayerName = "";
                        string myLayerNameBuffer = "";
                        // Layer names come from the radio buttons' Text, so those captions must
                        // equal the table names; if no button in a group is checked, that name
                        // stays empty.
                        if (KDFormDecomposition.rbZuForm.Checked)
                        {
                            myLayerName = KDFormDecomposition.rbZuForm.Text;
                        }
                        if (KDFormDecomposition.rbZuIsx.Checked)
                        {
                            myLayerName = KDFormDecomposition.rbZuIsx.Text;
                        }
                        if (KDFormDecomposition.rbZuUch.Checked)
                        {
                            myLayerName = KDFormDecomposition.rbZuUch.Text;
                        }
                        if (KDFormDecomposition.rbCZUForm.Checked)
                        {
                            myLayerNameBuffer = KDFormDecomposition.rbCZUForm.Text;
                        }
                        if (KDFormDecomposition.rbCZUIsx.Checked)
                        {
                            myLayerNameBuffer = KDFormDecomposition.rbCZUIsx.Text;
                        }
                        if (KDFormDecomposition.rbCZUUch.Checked)
                        {
                            myLayerNameBuffer = KDFormDecomposition.rbCZUUch.Text;
                        }
                        // Use gives a width of 0, Set gives vlBufferValue, and Add gives -1. The
                        // -1 is never sent, because Add mode does not reach the Create Object As
                        // Buffer line.
                        double myBufferValue = 0;
                        if (KDFormDecomposition.rbUseBuffer.Checked)
                        {
                            myBufferValue = 0;
                        }
                        if (KDFormDecomposition.rbSetBuffer.Checked)
                        {
                            myBufferValue = Convert.ToDouble(KDFormDecomposition.vlBufferValue.Value);
                        }
                        if (KDFormDecomposition.rbAddBuffer.Checked)
                        {
                            myBufferValue = -1;
                        }
                        KDMapInfo.CreateMapSecond("myTempTableBufferDiv", false);
                        KDMapInfo.SetLayerEditOn("myTempTableBufferDiv");
                        if (!KDFormDecomposition.rbAddBuffer.Checked) { KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableBufferDiv", false); }
                        KDMapInfo.SetLayerEditOff("myTempTableBufferDiv");
                        // Every object of the source layer is selected. If there are none, the
                        // empty-layer message is shown and only myTempTableBufferDiv is dropped.
                        KDMapInfo.DoMapInfoCommand("Select * from " + myLayerName);
                        if (KDMapInfo.GetCountSelection() > 0)
                        {
                            KDMapInfo.CreateMapSecond("myTempTableTarget", false);
                            KDMapInfo.SetLayerEditOn("myTempTableTarget");
                            KDMapInfo.CopyObjectToLayerFromLayer(myLayerName, "myTempTableTarget", false);
                            KDMapInfo.SetLayerEditOff("myTempTableTarget");

                            if (!KDFormDecomposition.rbAddBuffer.Checked)
                            {
                                KDMapInfo.CreateMapSecond("myTempTableBuffer", false);
                                KDMapInfo.SetLayerEditOn("myTempTableBuffer");
                                KDMapInfo.DoMapInfoCommand("Select * from myTempTableBufferDiv");
                                // Builds a Cartesian buffer, in metres, around the objects copied
                                // from the selection and writes it straight into
                                // myTempTableBuffer.
                                KDMapInfo.DoMapInfoCommand("Create Object As Buffer From Selection Width " + Convert.ToString(myBufferValue) + " Units \"m\" Type Cartesian Resolution 12 Into Table myTempTableBuffer");
                            }
                            else
                            {
                                // Add mode resets FormMaster to an empty region list with polygon
                                // mode locked on. On OK, the object in myTempAddObject is copied
                                // into myTempTableBuffer and becomes the buffer.
                                KDFormMaster._servermap = KDFormMaster.KDMapInfoAdd.PathMapServer = KDMapInfo.PathMapServer;
                                KDFormMaster.lbRegion.Items.Clear();
                                KDFormMaster.statusOperation = 0;
                                KDFormMaster.rbPLine.Checked = false;
                                KDFormMaster.rbPolygon.Checked = true;
                                KDFormMaster.rbPLine.Enabled = false;
                                KDFormMaster.rbPolygon.Enabled = false;
                                KDFormMaster.KDRegionObject.objRegion.Clear();
                                if (KDFormMaster.ShowDialog() == DialogResult.OK)
                                {
                                    KDMapInfo.SetLayerEditOn(KDFormLayer.aSelectLayer);
                                    KDMapInfo.OpenMapSecond("myTempAddObject", false, false);
                                    KDMapInfo.CreateMapSecond("myTempTableBuffer", false);
                                    KDMapInfo.SetLayerEditOn("myTempTableBuffer");
                                    KDMapInfo.CopyObjectToLayerFromLayer("myTempAddObject", "myTempTableBuffer", false);
                                    KDMapInfo.DoMapInfoCommand("Commit Table myTempTableBuffer");
                                    KDMapInfo.DoMapInfoCommand("Drop Table myTempAddObject");
                                }
                            }
                            // Objects Intersect Into Target reduces each target copy to its
                            // overlap with the selected buffer. All rows of myTempTableTarget are
                            // then copied into the destination layer and committed.
                            KDMapInfo.SetLayerEditOn("myTempTableTarget");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTableTarget");
                            KDMapInfo.DoMapInfoCommand("Set Target On");
                            KDMapInfo.DoMapInfoCommand("Select * from myTempTableBuffer");
                            if (KDMapInfo.GetCountSelection() > 0)
                            {
                                KDMapInfo.DoMapInfoCommand("Objects Intersect Into Target");
                                KDMapInfo.DoMapInfoCommand("Select * from myTempTableTarget");
                                KDMapInfo.CopyObjectToLayerFromLayer("Selection", myLayerNameBuffer, false);
                                KDMapInfo.DoMapInfoCommand("Commit Table " + myLayerNameBuffer);
                            }
                            else MessageBox.Show("Нет объекта в качестве буферной зоны");
                            // Both scratch tables are dropped whether or not a buffer object was
                            // found.
                            KDMapInfo.DoMapInfoCommand("Drop Table myTempTableBuffer");
                            KDMapInfo.DoMapInfoCommand("Drop Table myTempTableTarget");
                        }
                        else MessageBox.Show("На выбранном слое нет объектов");
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempTableBufferDiv");

                    }
                    else MessageBox.Show("В качестве буфера может быть только площадной объект");

                }

            }

            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// First step of interactive splitting: the selection is stored in myTempTableTarget, which
        /// stays across clicks until usRunDiv_Click drops it. An id of 0 means the table is not in
        /// the map yet, so it is created; otherwise its old rows are deleted, and each click
        /// replaces the target. A global brush gives the stored objects their own look.
        /// </summary>
        private void usDivSetTarget_Click(object sender, EventArgs e)
        {
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                string myLayerFromSelection = KDMapInfo.SelectionInfo();
                if (KDMapInfo.GetIdLayerFromName("myTempTableTarget") == 0)
                {
                    KDMapInfo.CreateMapSecond("myTempTableTarget", false);
                    KDMapInfo.SetLayerEditOn("myTempTableTarget");
                }
                else
                {
                    KDMapInfo.SetLayerEditOn("myTempTableTarget");
                    KDMapInfo.DoMapInfoCommand("Delete From myTempTableTarget");
                }
                KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableTarget", false);
                KDMapInfo.DoMapInfoCommand("Commit Table myTempTableTarget");
                KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("myTempTableTarget") + " Display Global Global Brush (2,10551200,16777215)");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
        }

        /// <summary>
        /// Second step: stores exactly one selected object as the divider in myTempTableBufferDiv,
        /// which is created or cleared in the same way as the target table. With two or more
        /// objects selected, the same no-selection message appears.
        /// </summary>
        private void usDivSetDivider_Click(object sender, EventArgs e)
        {
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() == 1)
            {
                if (KDMapInfo.GetIdLayerFromName("myTempTableBufferDiv") == 0)
                {
                    KDMapInfo.CreateMapSecond("myTempTableBufferDiv", false);
                    KDMapInfo.SetLayerEditOn("myTempTableBufferDiv");
                }
                else
                {
                    KDMapInfo.SetLayerEditOn("myTempTableBufferDiv");
                    KDMapInfo.DoMapInfoCommand("Delete From myTempTableBufferDiv");
                }
                KDMapInfo.SetLayerEditOn("myTempTableBufferDiv");
                KDMapInfo.CopyObjectToLayerFromLayer("Selection", "myTempTableBufferDiv", false);
                KDMapInfo.DoMapInfoCommand("Commit Table myTempTableBufferDiv");
                KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName("myTempTableBufferDiv") + " Display Global Global Brush (2,16752895,16777215)");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
        }

        /// <summary>
        /// Final step; it needs both scratch tables from the two previous steps. The first divider
        /// object is fetched so CheckSquaredObject can tell whether it is an area, and a non-area
        /// divider gets Create Cutter Into Target before the split. The tables are dropped only
        /// after a layer is picked, so a cancelled dialog keeps them for another try.
        /// </summary>
        private void usRunDiv_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.CheckTable("myTempTableTarget") & KDMapInfo.CheckTable("myTempTableBufferDiv"))
            {
                KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        KDMapInfo.SetLayerEditOn("myTempTableTarget");
                        KDMapInfo.DoMapInfoCommand("Select * from myTempTableTarget");
                        KDMapInfo.DoMapInfoCommand("Set Target On");
                        KDMapInfo.DoMapInfoCommand("Select * from myTempTableBufferDiv");
                        KDMapInfo.DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
                        if (!KDMapInfo.CheckSquaredObject())
                        {
                            KDMapInfo.DoMapInfoCommand("Create Cutter Into Target");
                        }
                        KDMapInfo.DoMapInfoCommand("Objects Split Into Target");
                        KDMapInfo.CopyObjectToLayerFromLayer("Selection", KDFormLayer.aSelectLayer, false);
                        KDMapInfo.DoMapInfoCommand("Commit Table " + KDFormLayer.aSelectLayer);
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempTableTarget");
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempTableBufferDiv");
                    }
                }
            }
            else
            {
                // Each missing table gets its own message, so two messages appear when neither
                // step has been done.
                if (!KDMapInfo.CheckTable("myTempTableTarget")) MessageBox.Show("Не выбран разделяемый объект");
                if (!KDMapInfo.CheckTable("myTempTableBufferDiv")) MessageBox.Show("Не выбран разделяющий объект");

            }
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Creates and embeds the layer settings form while usTools is checked, and disposes it
        /// when usTools is unchecked. SetParent moves the form's native window into the container's
        /// content panel, so it shows inside the map window instead of as a separate top-level
        /// window.
        /// </summary>
        private void usToolsCheck()
        {
            if (usTools.Checked)
            {
                KDFormSetLayer = new FormSetLayer();
                KDFormSetLayer.KDMapInfo = KDMapInfo;
                KDFormSetLayer.KDFormMap = this;
                KDFormSetLayer.CreateSetLayerCheck();
                KDFormSetLayer.SetLayerShow();
                SetParent(KDFormSetLayer.Handle, tsMainContainer.ContentPanel.Handle);
            }
            else
            {
                if (KDFormSetLayer != null) KDFormSetLayer.Dispose();
                KDFormSetLayer = null;
            }
        }

        private void usTools_CheckedChanged(object sender, EventArgs e)
        {
            usToolsCheck();
        }

        /// <summary>
        /// Win32 SetParent from user32.dll. Only native handles are passed, so the WinForms
        /// Controls collections do not change.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetParent(IntPtr hWnd, IntPtr hParent);

        /// <summary>
        /// On minimize, the embedded form is disposed and prMinimized is set. On the next resize
        /// that is not a minimize, the form is rebuilt with the same steps as usToolsCheck, but
        /// only if usTools is still checked, and only then is the flag cleared.
        /// </summary>
        private void FormMap_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                if (KDFormSetLayer != null)
                {
                    KDFormSetLayer.Dispose();
                    KDFormSetLayer = null;
                }
                prMinimized = true;
            }
            if (WindowState != FormWindowState.Minimized)
            {
                if ((prMinimized) && (usTools.Checked))
                {
                    KDFormSetLayer = new FormSetLayer();
                    KDFormSetLayer.KDMapInfo = KDMapInfo;
                    KDFormSetLayer.KDFormMap = this;
                    KDFormSetLayer.CreateSetLayerCheck();
                    KDFormSetLayer.SetLayerShow();
                    SetParent(KDFormSetLayer.Handle, tsMainContainer.ContentPanel.Handle);
                    prMinimized = false;
                }
            }
        }

        /// <summary>
        /// Edits the selected object in FormMaster and writes the result back in its place; only
        /// writable tables are allowed. statusOperation is 1 here, against 0 in the callers that
        /// add new objects. The first selected object's kind presets polyline or polygon mode, and
        /// unlike in the other callers both modes stay selectable.
        /// </summary>
        private void usEdit_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            KDMapInfo.GetCurrentIDEditLayer();
            string myCurrentIDEditLayer = KDMapInfo.CurrentEditIDLayer;
            if (KDMapInfo.GetCountSelection() > 0)
            {
                if (!KDMapInfo.TableReadOnly(KDMapInfo.SelectionInfo()))
                {
                    KDFormMaster._servermap = KDFormMaster.KDMapInfoAdd.PathMapServer = KDMapInfo.PathMapServer;
                    KDFormMaster.KDMapInfoAdd.SetLimitCoordinat(lcMinX, lcMinY, lcMaxX, lcMaxY);
                    KDFormMaster.lbRegion.Items.Clear();
                    KDFormMaster.statusOperation = 1;
                    KDMapInfo.DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
                    bool myPR = !KDMapInfo.CheckSquaredObject();
                    KDFormMaster.rbPLine.Checked = myPR;
                    KDFormMaster.rbPolygon.Checked = !myPR;
                    KDFormMaster.rbPLine.Enabled = true;
                    KDFormMaster.rbPolygon.Enabled = true;
                    // The nodes of all selected objects are loaded into
                    // KDFormMaster.KDRegionObject and its list box before the dialog opens.
                    GetPointFromSelectionObject(KDFormMaster.KDRegionObject, KDFormMaster.lbRegion, myPR);
                    if (KDFormMaster.ShowDialog() == DialogResult.OK)
                    {
                        // On OK, the selected rows are deleted from their table and the contents
                        // of myTempAddObject are copied in, so the edited object is stored as a
                        // new row rather than updated in place. The table name is read again from
                        // the selection before the delete.
                        string aLayer = KDMapInfo.SelectionInfo();
                        KDMapInfo.SetLayerEditOn(aLayer);
                        KDMapInfo.DoMapInfoCommand("Delete From Selection");
                        KDMapInfo.OpenMapSecond("myTempAddObject", false, false);
                        KDMapInfo.CopyObjectToLayerFromLayer("myTempAddObject", aLayer, false);
                        KDMapInfo.DoMapInfoCommand("Commit Table " + aLayer);
                        KDMapInfo.DoMapInfoCommand("Drop Table myTempAddObject");
                        KDMapInfo.SetLayerEditOff(aLayer);
                    }
                }
                else MessageBox.Show("В данном слое нельзя редактировать объекты");
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.CurrentEditIDLayer = myCurrentIDEditLayer;
            KDMapInfo.SetCurrentIDEditLayer();
            KDMapInfo.SetRedrawOn();
        }

        /// <summary>
        /// Rebuilds aListRegion from the current selection: one actObjRegion per selected record,
        /// named from its KN column and given its ID, with one contour per polygon part. Angle and
        /// Distance get 0 placeholders and are then computed by SetAngle_Distance. The selected
        /// table must have KN and ID columns, because the Fetch reads them. An empty selection
        /// leaves the list cleared.
        /// </summary>
        private void GetPointFromSelectionObject(actListRegion aListRegion, ListBox aListBox, bool prPLine)
        {
            int myCountRecord;
            myCountRecord = KDMapInfo.GetCountSelection();
            aListRegion.objRegion.Clear();
            if (myCountRecord > 0)
            {
                for (int i = 1; i <= myCountRecord; i++)
                {
                    KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(i) + " From Selection tempObject=Selection.obj aID=Selection.ID aKN=Selection.KN");
                    string sNake = Convert.ToString(KDMapInfo.EvalMapInfoCommand("tempStr"));
                    aListRegion.objRegion.Add(new actObjRegion(Convert.ToString(KDMapInfo.EvalMapInfoCommand("aKN")), Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("aID"))));
                    if (KDMapInfo.CheckSquaredObject())
                    {
                        // Area is stored only for area objects; for polylines Square is never
                        // assigned here.
                        aListRegion.objRegion[i - 1].Square = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("Area(tempObject, \"sq m\")"));
                    }
                    int myCountContur = KDMapInfo.GetCountPolygonTempObject();
                    for (int j = 1; j <= myCountContur; j++)
                    {
                        if (aListBox != null)
                        {
                            // Labels use the contour count of KDFormMaster's first region plus
                            // one, taken before the new contour is added. In usEdit's call, where
                            // the list is that region list, the first object's parts are labelled
                            // 1, 2, 3 and so on.
                            aListBox.Items.Add("Контур " + Convert.ToString(KDFormMaster.KDRegionObject.objRegion[0].CountContur + 1));
                        }
                        aListRegion.objRegion[i - 1].objContur.Add(new actObjContur());
                        int myCountPoint = KDMapInfo.GetCountPolygonNodeTempObject(j);
                        // Nodes 1 to n-1 are always read, and node n is read only for polylines: a
                        // part with 5 nodes yields 4 points as a region and 5 as a polyline.
                        for (int k = 1; k < myCountPoint; k++)
                        {
                            aListRegion.objRegion[i - 1].objContur[j - 1].X.Add(KDMapInfo.GetPolygonNodeXTempObject(j, k));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Y.Add(KDMapInfo.GetPolygonNodeYTempObject(j, k));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Angle.Add(0);
                            aListRegion.objRegion[i - 1].objContur[j - 1].Distance.Add(0);
                        }
                        if (prPLine)
                        {
                            aListRegion.objRegion[i - 1].objContur[j - 1].X.Add(KDMapInfo.GetPolygonNodeXTempObject(j, myCountPoint));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Y.Add(KDMapInfo.GetPolygonNodeYTempObject(j, myCountPoint));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Angle.Add(0);
                            aListRegion.objRegion[i - 1].objContur[j - 1].Distance.Add(0);
                        }
                        aListRegion.objRegion[i - 1].objContur[j - 1].SetAngle_Distance();
                    }
                }
            }
        }

        /// <summary>
        /// Reads only the first selected record into an actDocMapObject of type 0. It then appends
        /// one single-point actDocMapObject of type 3 per node, with ID -1 and named by the node's
        /// 1-based index within its part. One part with 5 nodes gives the main object followed by
        /// four point objects named "1" to "4"; a second part starts again at "1".
        /// </summary>
        private void GetPointFromSelectionObjectEx(actDocMapRegion aListRegion, ListBox aListBox, bool prPLine)
        {
            int myCountRecord;
            myCountRecord = KDMapInfo.GetCountSelection();
            aListRegion.objRegion.Clear();
            if (myCountRecord > 0)
            {
                for (int i = 1; i <= 1; i++)
                {
                    KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(i) + " From Selection tempObject=Selection.obj aID=Selection.ID aKN=Selection.KN");
                    string sNake = Convert.ToString(KDMapInfo.EvalMapInfoCommand("tempStr"));
                    aListRegion.objRegion.Add(new actDocMapObject(Convert.ToString(KDMapInfo.EvalMapInfoCommand("aKN")), Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("aID")), 0));
                    int myCountContur = KDMapInfo.GetCountPolygonTempObject();
                    for (int j = 1; j <= myCountContur; j++)
                    {
                        if (aListBox != null)
                        {
                            aListBox.Items.Add("Контур " + Convert.ToString(KDFormMaster.KDRegionObject.objRegion[0].CountContur + 1));
                        }
                        aListRegion.objRegion[i - 1].objContur.Add(new actObjContur());
                        int myCountPoint = KDMapInfo.GetCountPolygonNodeTempObject(j);
                        for (int k = 1; k < myCountPoint; k++)
                        {
                            aListRegion.objRegion[i - 1].objContur[j - 1].X.Add(KDMapInfo.GetPolygonNodeXTempObject(j, k));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Y.Add(KDMapInfo.GetPolygonNodeYTempObject(j, k));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Angle.Add(0);
                            aListRegion.objRegion[i - 1].objContur[j - 1].Distance.Add(0);
                        }
                        if (prPLine)
                        {
                            aListRegion.objRegion[i - 1].objContur[j - 1].X.Add(KDMapInfo.GetPolygonNodeXTempObject(j, myCountPoint));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Y.Add(KDMapInfo.GetPolygonNodeYTempObject(j, myCountPoint));
                            aListRegion.objRegion[i - 1].objContur[j - 1].Angle.Add(0);
                            aListRegion.objRegion[i - 1].objContur[j - 1].Distance.Add(0);
                        }
                        aListRegion.objRegion[i - 1].objContur[j - 1].SetAngle_Distance();
                    }
                    for (int k = 1; k <= myCountContur; k++)
                    {
                        int myCountPoint = KDMapInfo.GetCountPolygonNodeTempObject(k);
                        for (int l = 1; l < myCountPoint; l++)
                        {
                            aListRegion.objRegion.Add(new actDocMapObject(Convert.ToString(l), -1, 3));
                            aListRegion.objRegion[aListRegion.objRegion.Count - 1].objContur.Add(new actObjContur());
                            aListRegion.objRegion[aListRegion.objRegion.Count - 1].objContur[0].X.Add(KDMapInfo.GetPolygonNodeXTempObject(k, l));
                            aListRegion.objRegion[aListRegion.objRegion.Count - 1].objContur[0].Y.Add(KDMapInfo.GetPolygonNodeYTempObject(k, l));
                            aListRegion.objRegion[aListRegion.objRegion.Count - 1].objContur[0].Angle.Add(0);
                            aListRegion.objRegion[aListRegion.objRegion.Count - 1].objContur[0].Distance.Add(0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// These three items switch the map's status display between the Position, Scale and Zoom
        /// settings.
        /// </summary>
        private void tssPosition_Click(object sender, EventArgs e)
        {
            KDMapInfo.DoMapInfoCommand("Set Map Display Position");
        }

        private void tssScale_Click(object sender, EventArgs e)
        {
            KDMapInfo.DoMapInfoCommand("Set Map Display Scale");
        }

        private void tssZoom_Click(object sender, EventArgs e)
        {
            KDMapInfo.DoMapInfoCommand("Set Map Display Zoom");
        }

        /// <summary>
        /// Hands the result back to the host. Pending edits are committed, and the current
        /// selection is read into objObmen, as polylines when it comes from Построения. Only then
        /// is everything in Построения selected and read into objPOST, because that Select replaces
        /// the selection. Setting DialogResult closes a modally shown form and returns OK to its
        /// caller.
        /// </summary>
        private void miGetObject_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgCommit();
            bool prPLine = (KDMapInfo.SelectionInfo() == "Построения");
            GetPointFromSelectionObject(objObmen, null, prPLine);
            KDMapInfo.DoMapInfoCommand("Select * from Построения");
            GetPointFromSelectionObject(objPOST, null, true);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Reads every KK object as regions into a new list; selecting KK replaces whatever was
        /// selected before.
        /// </summary>
        public actListRegion GetKvartalData()
        {
            actListRegion myRegion = new actListRegion();
            KDMapInfo.DoMapInfoCommand("Select * from KK");
            GetPointFromSelectionObject(myRegion, null, false);
            return myRegion;
        }

        /// <summary>
        /// Finds the KK object under the point and names its cell in a 10 by 10 grid over the
        /// object's bounding box: a letter from sReadLine100 for the column and a digit for the
        /// row. With a box from 0 to 1000 on both axes, the point (250, 730) gives column
        /// Truncate(2.5) + 1 = 3, letter "В", and row 10 - (Truncate(7.3) + 1) = 2, so the result
        /// is "В2". The locals shadow the form's minX..maxY fields, which stay untouched.
        /// </summary>
        public string GetKvartalPosition(double x, double y)
        {
            int myID = 0;
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;
            string[] sReadLine100 = { "А", "Б", "В", "Г", "Д", "Е", "Ж", "И", "К", "Л" };
            string myLayer = "";
            string myResult = "";
            // SearchPoint returns the number of hits at the point in the front window. When
            // several KK records are hit the last one wins; with none the result is an empty
            // string.
            int myCountRec = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchPoint(FrontWindow(), " + Convert.ToString(x) + ", " + Convert.ToString(y) + " )"));
            if (myCountRec > 0)
            {
                for (int i = 1; i <= myCountRec; i++)
                {
                    myLayer = Convert.ToString(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 1)"));
                    myID = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 2)"));
                    if (myLayer == "KK")
                    {
                        KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(myID) + " From KK tempObject=KK.obj");
                        minX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,1)"));
                        minY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,2)"));
                        maxX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,3)"));
                        maxY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,4)"));
                        // The point must lie in [min, max) on both axes. x equal to maxX gives
                        // column 11, which indexes past the ten letters, and a zero-width box
                        // makes Convert.ToInt32 throw.
                        int colXStr = Convert.ToInt32(Math.Truncate(10 * (x - minX) / (maxX - minX)) + 1);
                        int colYStr = Convert.ToInt32(Math.Truncate(10 * (y - minY) / (maxY - minY)) + 1);
                        myResult = sReadLine100[colXStr - 1] + Convert.ToString(10 - colYStr);
                    }
                }
            }
            return myResult;
        }

        /// <summary>
        /// Uses the same grid as GetKvartalPosition but returns numbers: [column 1..10, row 0..9],
        /// so the example point gives [3, 2]. With no KK hit both stay 0, and a column of 0 occurs
        /// only then.
        /// </summary>
        public int[] GetKvartalPositionInt(double x, double y)
        {
            int[] res = new int[2];
            int myID = 0;
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;
            string[] sReadLine100 = { "А", "Б", "В", "Г", "Д", "Е", "Ж", "И", "К", "Л" };
            string myLayer = "";
            int myCountRec = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchPoint(FrontWindow(), " + Convert.ToString(x) + ", " + Convert.ToString(y) + " )"));
            if (myCountRec > 0)
            {
                for (int i = 1; i <= myCountRec; i++)
                {
                    myLayer = Convert.ToString(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 1)"));
                    myID = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 2)"));
                    if (myLayer == "KK")
                    {
                        KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(myID) + " From KK tempObject=KK.obj");
                        minX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,1)"));
                        minY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,2)"));
                        maxX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,3)"));
                        maxY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,4)"));
                        int colXStr = Convert.ToInt32(Math.Truncate(10 * (x - minX) / (maxX - minX)) + 1);
                        int colYStr = Convert.ToInt32(Math.Truncate(10 * (y - minY) / (maxY - minY)) + 1);
                        res[0] = colXStr;
                        res[1] = (10 - colYStr);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the X and Y extent of the KK object under the point, or zeros when none is hit;
        /// the last hit wins.
        /// </summary>
        public double[] GetKvartalWidthHeiht(double x, double y)
        {
            int myID = 0;
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;
            string[] sReadLine100 = { "А", "Б", "В", "Г", "Д", "Е", "Ж", "И", "К", "Л" };
            string myLayer = "";
            double[] res = new double[2];
            int myCountRec = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchPoint(FrontWindow(), " + Convert.ToString(x) + ", " + Convert.ToString(y) + " )"));
            if (myCountRec > 0)
            {
                for (int i = 1; i <= myCountRec; i++)
                {
                    myLayer = Convert.ToString(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 1)"));
                    myID = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 2)"));
                    if (myLayer == "KK")
                    {
                        KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(myID) + " From KK tempObject=KK.obj");
                        minX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,1)"));
                        minY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,2)"));
                        maxX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,3)"));
                        maxY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,4)"));
                        res[0] = maxX - minX;
                        res[1] = maxY - minY;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the minimum X and the maximum Y of the bounding box of the KK object under the
        /// point, or zeros when none is hit.
        /// </summary>
        public double[] GetKvartalLeftTop(double x, double y)
        {
            int myID = 0;
            double minX = 0;
            double minY = 0;
            double maxX = 0;
            double maxY = 0;
            string[] sReadLine100 = { "А", "Б", "В", "Г", "Д", "Е", "Ж", "И", "К", "Л" };
            string myLayer = "";
            double[] res = new double[2];
            int myCountRec = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchPoint(FrontWindow(), " + Convert.ToString(x) + ", " + Convert.ToString(y) + " )"));
            if (myCountRec > 0)
            {
                for (int i = 1; i <= myCountRec; i++)
                {
                    myLayer = Convert.ToString(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 1)"));
                    myID = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("SearchInfo(" + Convert.ToString(i) + ", 2)"));
                    if (myLayer == "KK")
                    {
                        KDMapInfo.DoMapInfoCommand("Fetch Rec " + Convert.ToString(myID) + " From KK tempObject=KK.obj");
                        minX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,1)"));
                        minY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,2)"));
                        maxX = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,3)"));
                        maxY = Convert.ToDouble(KDMapInfo.EvalMapInfoCommand("ObjectGeography(tempObject,4)"));
                        res[0] = minX;
                        res[1] = maxY;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Saves the front map window, without its border, as a WMF file at PathMapLocal + fileName
        /// + ".wmf", aW by aH centimetres. The extension is added here, so fileName is passed
        /// without one.
        /// </summary>
        public void SaveWindowMap(string fileName, int aW, int aH)
        {
            KDMapInfo.DoMapInfoCommand("Set Window FrontWindow() Export Border Off");
            KDMapInfo.DoMapInfoCommand("Save Window FrontWindow() As \"" + KDMapInfo.PathMapLocal + fileName + ".wmf\" Type \"WMF\" Width " + Convert.ToString(aW) + " Units \"cm\" Height " + Convert.ToString(aH) + " Units \"cm\"");
        }
        /// <summary>
        /// Appends the selection to a layer picked from the GetUchLayerToComboBox list. It follows
        /// the same sequence as usTZ_Click: save the layer state, close, reopen for writing, copy,
        /// commit, reopen, restore the state and call OrderMap. Unlike usTZ_Click it does not
        /// combine the objects.
        /// </summary>
        private void usCopyUchObject_Click(object sender, EventArgs e)
        {
            KDMapInfo.SetRedrawOff();
            if (KDMapInfo.GetCountSelection() > 0)
            {
                KDMapInfo.GetUchLayerToComboBox(KDFormLayer.lbLayer);
                KDFormLayer.aSelectLayer = "";
                if (KDFormLayer.ShowDialog() == DialogResult.OK)
                {
                    if (KDFormLayer.aSelectLayer != "")
                    {
                        string myLayerFromSelection = KDFormLayer.aSelectLayer;
                        bool myLabel = Convert.ToInt32(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName(myLayerFromSelection) + ", 9)")) != 0;
                        bool mySelect = Convert.ToString(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName(myLayerFromSelection) + ", 28)")) == "T";
                        bool mySelectable = Convert.ToString(KDMapInfo.EvalMapInfoCommand("LayerInfo(FrontWindow(), " + KDMapInfo.GetIdLayerFromName(myLayerFromSelection) + ", 3)")) == "T";
                        KDMapInfo.CloseTable(myLayerFromSelection);
                        KDMapInfo.OpenMapSecond(myLayerFromSelection, false, true);
                        KDMapInfo.SetLayerEditOn(myLayerFromSelection);
                        KDMapInfo.CopyObjectToLayerFromLayer("Selection", myLayerFromSelection, false);
                        KDMapInfo.DoMapInfoCommand("Commit Table " + myLayerFromSelection);
                        KDMapInfo.SetLayerEditOff(myLayerFromSelection);
                        KDMapInfo.CloseTable(myLayerFromSelection);
                        KDMapInfo.OpenMapSecond(myLayerFromSelection, true, true);
                        string myDisplay;
                        string myLabl;
                        string mySelectabl;
                        if (myLabel) myDisplay = "Graphic"; else myDisplay = "Off";
                        if (mySelect) myLabl = "On"; else myLabl = "Off";
                        if (mySelectable) mySelectabl = "On"; else mySelectabl = "Off";
                        KDMapInfo.DoMapInfoCommand("Set Map Layer " + KDMapInfo.GetIdLayerFromName(myLayerFromSelection) + " Display " + myDisplay + " Selectable " + mySelectabl + " Label Auto " + myLabl);
                        OrderMap();
                    }
                }
            }
            else MessageBox.Show("Нет выделенных объектов");
            KDMapInfo.SetRedrawOn();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (openFileMIF.ShowDialog() == DialogResult.OK)
            {
                string f = "Import " + '\u0022' + openFileMIF.FileName + '\u0022' + " Type " + "\u0022" + "MIF" + "\u0022" + " into " + '\u0022' + KDMapInfo.PathMapLocal + "impMIF.tab" + '\u0022';

                KDMapInfo.DoMapInfoCommand(f);
                string s = KDMapInfo.GetLastTableName();
                if (s != "")
                {
                    bool prMap = false;
                    for (int i = 1; i <= KDMapInfo.GetCountLayer(); i++)
                    {
                        if (KDMapInfo.GetNameLayerFromID(i) == s)
                        {
                            string aMapName = KDMapInfo.GetNameLayerFromID(i);
                            string aName = Convert.ToString(aMapName[0]) + Convert.ToString(aMapName[1]);
                            if (aName != "my")
                            {
                                prMap = true;
                            }
                        }
                    }
                    if (!prMap)
                    {
                        KDMapInfo.GetLayerToComboBox(KDFormLayer.lbLayer);
                        KDFormLayer.aSelectLayer = "";
                        if (KDFormLayer.ShowDialog() == DialogResult.OK)
                        {
                            if (KDFormLayer.aSelectLayer != "")
                            {
                                KDMapInfo.CopyObjectToLayerFromLayer(s, KDFormLayer.aSelectLayer, false);
                            }
                        }
                        KDMapInfo.DoMapInfoCommand("Drop Table " + s);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the tsRulet click to KDMapInfo.rgRuletObject.
        /// </summary>
        private void tsRulet_Click(object sender, EventArgs e)
        {
            KDMapInfo.rgRuletObject();
        }
    }
}
