/*
 * Drives a GDBEngine geodatabase and its embedded theme browser from a WinForms form. The
 * constructor only stores names, the host panel and the form. cmdInitGDB must run next: it opens
 * the database, rebuilds the working layer on the map with one feature type per ObjectStyle entry,
 * and clones those types into the theme. cmdOpenThemeBrowser then parents the browser window into
 * the panel. The Add methods write areas, lines, points and labels into that map layer, widening a
 * shared extent and feeding a selection featureset. The measure-panel methods erase and redraw
 * step objects and rescale label heights; cmdExit closes the browser and engine.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GDBEngineLib;

namespace garveRo
{
    /// <summary>
    /// Holds one engine, one opened database, one theme and at most one browser per instance. Most
    /// methods dereference objGDB, objGDBEngine or objGDBThemeBrowser without a null check, so they
    /// need cmdInitGDB (and, for browser work, cmdOpenThemeBrowser) to have run first. SetSize,
    /// Refresh, SetSelectable, DelObjectLayer and the static GetDefaultParam are the exceptions
    /// that work without it.
    /// </summary>
    public class clsOL
    {
        #region Описываем события
        /// <summary>
        /// Event signature carrying a double status value; this class raises it only when some
        /// caller invokes ThemePaintEnd.
        /// </summary>
        public delegate void ThemePaintEndEventHandler(double strStatus);
        public event ThemePaintEndEventHandler ThemePaintEndEvent;
        /// <summary>
        /// The null test makes raising the event a no-op when nobody has subscribed, instead of a
        /// NullReferenceException from invoking a null delegate.
        /// </summary>
        private void OnThemePaintEndEvent(double str)
        { if (ThemePaintEndEvent != null) { ThemePaintEndEvent(str); } }
        /// <summary>
        /// Public entry point that lets code outside the class raise ThemePaintEndEvent, since a C#
        /// event can only be invoked from inside its declaring class.
        /// </summary>
        public void ThemePaintEnd(double strStatus)
        { OnThemePaintEndEvent(strStatus); }

        /// <summary>
        /// Event signature carrying the number of features the browser currently holds in its
        /// featureset after the user changes the selection.
        /// </summary>
        public delegate void ThemeSelectedEventHandler(int SelectedCount);
        public event ThemeSelectedEventHandler ThemeSelectedEvent;
        private void OnThemeSelectedEvent(int SelectedCount)
        { if (ThemeSelectedEvent != null) { ThemeSelectedEvent(SelectedCount); } }
        /// <summary>
        /// Has exactly the shape of ThemeSelectedEventHandler, which is what lets the browser
        /// handler wrap it in that delegate and pass it to Form.Invoke together with a one-element
        /// argument array.
        /// </summary>
        public void ThemeSelected(int SelectedCount)
        { OnThemeSelectedEvent(SelectedCount); }
        #endregion
        #region Определение функции для обработки событий объекта
        /// <summary>
        /// Handles the browser's change notification, dispatching on changeTypeInt with a run of
        /// independent if tests. Only code 7 has a body: it reads the browser featureset's
        /// FeatureCount and raises ThemeSelectedEvent. Codes 1 to 6 and 8, and any other value,
        /// return without doing anything. Because each test is a separate if, not else-if, adding a
        /// body to another code never stops code 7 from running.
        /// </summary>
        private void objGDBThemeBrowser_ThemeBrowserChanged(int changeTypeInt, int arg1, int arg2, int arg3)
        {
            if (changeTypeInt == 1)
            {
            }
            if (changeTypeInt == 2)
            {
            }
            if (changeTypeInt == 3)
            {
            }
            if (changeTypeInt == 4)
            {
            }
            if (changeTypeInt == 5)
            {
            }
            if (changeTypeInt == 6)
            {
            }
            if (changeTypeInt == 7)
            {
                // Form.Invoke runs ThemeSelected synchronously on the thread that owns _frm, so
                // subscribers can touch controls safely even if the browser notifies from another
                // thread. It needs _frm to be non-null and to have a created window handle; the
                // count is boxed into the single-element object array that Invoke expects.
                _frm.Invoke(new ThemeSelectedEventHandler(ThemeSelected), new object[] { objGDBThemeBrowser.Featureset.FeatureCount });
            }
            if (changeTypeInt == 8)
            {
            }
        }
       #endregion
        #region Класс-Конструктор

        /// <summary>
        /// One of the two public sources of step data. The parameterless AddMeasure draws it in
        /// full, and AddMeasureFree draws only the part OLRegConvert returns for the visible
        /// window. Callers fill it before those calls.
        /// </summary>
        public allCommonTypeObmen.actDocMapRegion objMapProl = new allCommonTypeObmen.actDocMapRegion();
        /// <summary>
        /// Second step-data source, drawn right after objMapProl by AddMeasure and AddMeasureFree,
        /// so its objects are appended after the first set's.
        /// </summary>
        public allCommonTypeObmen.actDocMapRegion objMapOMS = new allCommonTypeObmen.actDocMapRegion();
        /// <summary>
        /// Static, so every instance targets the same layer name. cmdInitGDB deletes any layer with
        /// this name from the theme and the map and recreates it, and all the Add and Del methods
        /// look it up again by this name.
        /// </summary>
        public static string LAYER_NAME = "Рабочий";
        /// <summary>
        /// Folder that cmdInitGDB joins with GDB_NAME to build the database path.
        /// </summary>
        public string Path = string.Empty;
        public string GDB_NAME = "OLBASE";
        public string THEME_NAME = "Main";
        public string MAP_NAME = "Main";
        /// <summary>
        /// Form used only as the Invoke target that moves the selection event onto the UI thread.
        /// </summary>
        public Form _frm = null;
        /// <summary>
        /// Panel that receives the browser window as a child in cmdOpenThemeBrowser; its client
        /// size sets the browser's initial size.
        /// </summary>
        private Panel parent = null;
        public bool prselect = true;

        /// <summary>
        /// Only stores configuration. No COM object is created here, so the engine, database and
        /// browser fields stay null until cmdInitGDB and cmdOpenThemeBrowser run.
        /// </summary>
        public clsOL(string path, string gdb, string theme, string map, Panel parent, Form frm)
        {
            Path = path;
            GDB_NAME = gdb;
            THEME_NAME = theme;
            MAP_NAME = map;

            this.parent = parent;

            // SelectionFeatureset stays null until cmdInitGDB creates it, so any Add method that
            // writes to the selection fails if called before initialisation.
            SelectionFeatureset = null;

            _frm = frm;
        }
        #endregion

        /// <summary>
        /// Engine that creates features, featuresets and the browser; opened in cmdInitGDB and
        /// closed and nulled in cmdExit.
        /// </summary>
        GDBEngineLib.IGDBEngine objGDBEngine = null;
        GDBEngineLib.IGDBGeoDatabase objGDB = null;
        GDBEngineLib.IGDBTheme objGDBTheme = null;
        /// <summary>
        /// Browser window over objGDBTheme; created in cmdOpenThemeBrowser, closed and nulled in
        /// cmdExit. SetSize and Refresh check it for null, but most other browser methods do not.
        /// </summary>
        GDBEngineLib.GDBThemeBrowser objGDBThemeBrowser = null;
        /// <summary>
        /// Empty featureset created in cmdInitGDB that collects every feature flagged Selected by
        /// AddAreaObject or AddAreaObjectOld, plus every line drawn by AddLineObject and
        /// AddMeasureLineObject.
        /// </summary>
        GDBEngineLib.GDBFeatureset SelectionFeatureset = null;
        #region Функция запуска приложения
        public void cmdInitGDB(ObjectStyle objStyle)
        {
            // Stored in a field because DelMeazure and SetHeightTextAuto later look feature types
            // up by the names this style object supplies.
            this.objStyle = objStyle;

            string strGDBPath = "";
            // The backslash is always inserted, so Path is expected without a trailing separator.
            // For example, Path "D:\maps" with GDB_NAME "OLBASE" gives "D:\maps\OLBASE".
            strGDBPath = Path + @"\" + GDB_NAME;
            objGDBEngine = new GDBEngine();
            // Opened read-write because the method deletes and creates layers and later methods
            // add and delete features. The three empty strings are passed for the remaining
            // OpenGDB arguments.
            objGDB = objGDBEngine.OpenGDB(strGDBPath, (int)GDBEngineLib.GdbOpenModes.gdbOpenReadWrite, "", "", "");

            // Создаем набор данных, в который будем помещать элементы
            SelectionFeatureset = objGDBEngine.CreateFeatureset();

            // Map and theme are found by the names given to the constructor; the rebuilt layer is
            // attached to both.
            GDBEngineLib.IGDBMap objGDBMap = objGDB.Maps.Item(MAP_NAME);
            objGDBTheme = objGDB.Themes.Item(THEME_NAME);

            IGDBLayer objGDBLayer;
            IGDBLayer objGDBLayerCopy;
            GDBFeatureType objGDBFeatureType;
            // All line styles, point symbols and the font are built from this database's library
            // before any feature type exists, because each feature type created afterwards is
            // bound to one of them.
            IGDBLibrary objGDBGDBLibrary = objGDB.Library;
            IGDBFont NewStepFont = ObjectStyle.GetNewFont(objGDBGDBLibrary);
            // Зу проектное
            IGDBLineStyle ContEdges_ZU_PRO = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_ZU_PRO, objStyle.LINECOLOR_ZU_PRO, objStyle.LINESIMPLE_ZU_PRO);
            
            // Зу текущее (исходное)
            IGDBLineStyle ContEdges_ZU_ISX = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_ZU_ISX, objStyle.LINECOLOR_ZU_ISX, objStyle.LINESIMPLE_ZU_ISX);
            
            // Смежные зу проектные
            IGDBLineStyle ContEdges_CZU_PRO = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_CZU_PRO, objStyle.LINECOLOR_CZU_PRO, objStyle.LINESIMPLE_CZU_PRO);
            // Смежные зу текущие
            IGDBLineStyle ContEdges_CZU_ISX = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_CZU_ISX, objStyle.LINECOLOR_CZU_ISX, objStyle.LINESIMPLE_CZU_ISX);
            
            // Рамка проекта
            IGDBLineStyle Conturs_Frame = ObjectStyle.GetNewLineStyleInvisible(objGDBGDBLibrary, objStyle.LINESTYLE_RECT, objStyle.LINECOLOR_RECT, true);


            //Зу проект текст
            IGDBLineStyle ContEdgesText_ZU_PRO_T = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_ZU_PRO_T, objStyle.LINECOLOR_GR_ZU_PRO_T, objStyle.LINESIMPLE_GR_ZU_PRO_T);
            //Зу проект номер
            IGDBLineStyle ContEdgesText_ZU_PRO_N = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_ZU_PRO_N, objStyle.LINECOLOR_GR_ZU_PRO_N, objStyle.LINESIMPLE_GR_ZU_PRO_N);
            //Смежный зу проект текст
            IGDBLineStyle ContEdgesText_CZU_PRO_T = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_CZU_PRO_T, objStyle.LINECOLOR_GR_CZU_PRO_T, objStyle.LINESIMPLE_GR_CZU_PRO_T);
            //Смежный зу проект номер
            IGDBLineStyle ContEdgesText_CZU_PRO_N = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_CZU_PRO_N, objStyle.LINECOLOR_GR_CZU_PRO_N, objStyle.LINESIMPLE_GR_CZU_PRO_N);

            //Зу исходный текст
            IGDBLineStyle ContEdgesText_ZU_ISX_T = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_ZU_ISX_T, objStyle.LINECOLOR_GR_ZU_ISX_T, objStyle.LINESIMPLE_GR_ZU_ISX_T);
            //Зу исходный номер
            IGDBLineStyle ContEdgesText_ZU_ISX_N = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_ZU_ISX_N, objStyle.LINECOLOR_GR_ZU_ISX_N, objStyle.LINESIMPLE_GR_ZU_ISX_N);
            //Смежный зу исходный текст
            IGDBLineStyle ContEdgesText_CZU_ISX_T = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_CZU_ISX_T, objStyle.LINECOLOR_GR_CZU_ISX_T, objStyle.LINESIMPLE_GR_CZU_ISX_T);
            //Смежный зу исходный номер
            IGDBLineStyle ContEdgesText_CZU_ISX_N = ObjectStyle.GetNewLineStyle(objGDBGDBLibrary, objStyle.LINESTYLE_GR_CZU_ISX_N, objStyle.LINECOLOR_GR_CZU_ISX_N, objStyle.LINESIMPLE_GR_CZU_ISX_N);

            // Смежный зу проект номер
            IGDBMapSymbol Symbol_CZU_PRO_N = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_CZU_PRO_N, objStyle.POINTCOLOR_CZU_PRO_N, objStyle.POINTFILL_CZU_PRO_N);
            // Смежный зу проект текст
            IGDBMapSymbol Symbol_CZU_PRO_T = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_CZU_PRO_T, objStyle.POINTCOLOR_CZU_PRO_T, objStyle.POINTFILL_CZU_PRO_T);
            // Зу проект номер
            IGDBMapSymbol Symbol_ZU_PRO_N = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_ZU_PRO_N, objStyle.POINTCOLOR_ZU_PRO_N, objStyle.POINTFILL_ZU_PRO_N);
            // Зу проект текст
            IGDBMapSymbol Symbol_ZU_PRO_T = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_ZU_PRO_T, objStyle.POINTCOLOR_ZU_PRO_T, objStyle.POINTFILL_ZU_PRO_T);

            // Смежный зу исходный номер
            IGDBMapSymbol Symbol_CZU_ISX_N = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_CZU_ISX_N, objStyle.POINTCOLOR_CZU_ISX_N, objStyle.POINTFILL_CZU_ISX_N);
            // Смежный зу исходный текст
            IGDBMapSymbol Symbol_CZU_ISX_T = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_CZU_ISX_T, objStyle.POINTCOLOR_CZU_ISX_T, objStyle.POINTFILL_CZU_ISX_T);
            // Зу исходный номер
            IGDBMapSymbol Symbol_ZU_ISX_N = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_ZU_ISX_N, objStyle.POINTCOLOR_ZU_ISX_N, objStyle.POINTFILL_ZU_ISX_N);
            // Зу исходный текст
            IGDBMapSymbol Symbol_ZU_ISX_T = ObjectStyle.GetNewPointStyle(objGDBGDBLibrary, objStyle.FT_PT_ZU_ISX_T, objStyle.POINTCOLOR_ZU_ISX_T, objStyle.POINTFILL_ZU_ISX_T);
            
            // Символ шага по координатам ОМС
            IGDBMapSymbol PointSymbolStepOMS = objStyle.GetNewPointStepOMS(objGDBGDBLibrary);
            // Символ шага по координатам мезоструктуры
            IGDBMapSymbol PointSymbolStepMZ = objStyle.GetNewPointStepMZ(objGDBGDBLibrary);
            // Символ шага по координатам ГПС
            IGDBMapSymbol PointSymbolStepGPS = objStyle.GetNewPointStepGPS(objGDBGDBLibrary);
            // Символ шага по координатам схемы ОМС
            IGDBMapSymbol PointSymbolStepSO = objStyle.GetNewPointStepSO(objGDBGDBLibrary);
            // Символ шага по координатам фрагмента
            IGDBMapSymbol PointSymbolStepTS = objStyle.GetNewPointStepTS(objGDBGDBLibrary);
            // Линия шага односторонняя
            IGDBLineStyle LinesSTep1 = objStyle.GetNewLineStepOne(objGDBGDBLibrary);
            // Линия шага двусторонняя
            IGDBLineStyle LinesSTep2 = objStyle.GetNewLineStepTwo(objGDBGDBLibrary);

            // Существующие точки Зу проект
            IGDBMapSymbol Symbol_ZU_PRO_POINT_DEC = objStyle.GetNewPointZU(objGDBGDBLibrary, objStyle.FT_ZU_PRO_POINT_DEC, objStyle.LINECOLOR_ZU_PRO, false);
            // Существующие точки Зу проект с поворотом
            IGDBMapSymbol Symbol_ZU_PRO_POINT_ADJ = objStyle.GetNewPointZU(objGDBGDBLibrary, objStyle.FT_ZU_PRO_POINT_ADJ, objStyle.LINECOLOR_ZU_PRO, true);

            // Существующие точки Зу исходный
            IGDBMapSymbol Symbol_ZU_ISX_POINT_DEC = objStyle.GetNewPointZU(objGDBGDBLibrary, objStyle.FT_ZU_ISX_POINT_DEC, objStyle.LINECOLOR_ZU_ISX, false);
            // Существующие точки Зу исходный с поворотом
            IGDBMapSymbol Symbol_ZU_ISX_POINT_ADJ = objStyle.GetNewPointZU(objGDBGDBLibrary, objStyle.FT_ZU_ISX_POINT_ADJ, objStyle.LINECOLOR_ZU_ISX, true);

            #region Карта

            // The old layer is removed from the theme first and then from the map, so the recreate
            // below always starts from an empty layer. Running cmdInitGDB again therefore discards
            // every feature drawn on this layer before.
            objGDBLayer = objGDBTheme.Layers.Item(clsOL.LAYER_NAME);
            if (objGDBLayer != null)
            {
                objGDBTheme.Layers.Delete(clsOL.LAYER_NAME);
            }
            objGDBLayer = objGDBMap.Layers.Item(clsOL.LAYER_NAME);
            if (objGDBLayer != null)
            {
                objGDBMap.Layers.Delete(clsOL.LAYER_NAME);
            }
            // From here each feature type follows the same three steps: create it with a spatial
            // category, attach its drawing style with the Indifferent filter result and a null
            // filter, then append it to the layer. Area and line types get a line style, point
            // types a map symbol, and text types a font colour.
            objGDBLayer = objGDBMap.CreateLayer(clsOL.LAYER_NAME, 0, 0);
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_ISX, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdges_ZU_ISX);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_PRO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdges_ZU_PRO);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_CZU_ISX, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdges_CZU_ISX);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_CZU_PRO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdges_CZU_PRO);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // The project frame is an area type like the contours, but its edge style comes from
            // GetNewLineStyleInvisible rather than GetNewLineStyle.
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_RECT, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)Conturs_Frame);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_ISX_POINT_ADJ, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_ISX_POINT_ADJ);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_ISX_POINT_DEC, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_ISX_POINT_DEC);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_PRO_POINT_ADJ, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_PRO_POINT_ADJ);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_ZU_PRO_POINT_DEC, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_PRO_POINT_DEC);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_CZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_CZU_PRO_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_CZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_CZU_PRO_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_CZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_CZU_ISX_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_CZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_CZU_ISX_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_ZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_ZU_PRO_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_ZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_ZU_PRO_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_ZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_ZU_ISX_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_GR_ZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)ContEdgesText_ZU_ISX_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_CZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_CZU_PRO_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_CZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_CZU_PRO_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_ZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_PRO_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_ZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_PRO_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_CZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_CZU_ISX_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_CZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_CZU_ISX_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_ZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_ISX_N);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_ZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)Symbol_ZU_ISX_T);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // Text types get only a font colour from the style, except the one that follows, which
            // also receives NewStepFont.
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_ZU_ISX, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_ZU_ISX));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // The only text type given its own font; its colour is the same as the plain
            // source-contour text.
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_ZU_ISX_DEL, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFont(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBFont)NewStepFont);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_ZU_ISX));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_ZU_PRO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_ZU_PRO));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_CZU_ISX, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_CZU_ISX));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_CZU_PRO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_CZU_PRO));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_CZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_CZU_ISX_N));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_CZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_CZU_ISX_T));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_CZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_CZU_PRO_N));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_CZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_CZU_PRO_T));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_ZU_ISX_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_ZU_ISX_N));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_ZU_ISX_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_ZU_ISX_T));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_ZU_PRO_N, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_ZU_PRO_N));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_ZU_PRO_T, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_PT_ZU_PRO_T));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // Step point types each get the symbol built for their coordinate system by the
            // objStyle instance methods, not the static ObjectStyle helpers.
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_STEP_OMS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)PointSymbolStepOMS);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_STEP_MZ, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)PointSymbolStepMZ);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_STEP_GPS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)PointSymbolStepGPS);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_STEP_SO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)PointSymbolStepSO);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_PT_STEP_TS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            objGDBFeatureType.SetMapSymbol(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBMapSymbol)PointSymbolStepTS);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_STEP_LINE_ONE, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)LinesSTep1);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_STEP_LINE_TWO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            objGDBFeatureType.SetLineStyle(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, (GDBEngineLib.GDBLineStyle)LinesSTep2);
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // Step label colours reuse the matching step point colours, so a label is drawn in the
            // colour of its symbol.
            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_STEP_GPS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.POINTCOLOR_STEP_GPS));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_STEP_MZ, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.POINTCOLOR_STEP_MZ));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_STEP_OMS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.POINTCOLOR_STEP_OMS));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_STEP_SO, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.POINTCOLOR_STEP_SO));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_PT_STEP_TS, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.POINTCOLOR_STEP_TS));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.CreateFeatureType(objStyle.FT_TEXT_STEP, GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            objGDBFeatureType.SetFontColor(GDBEngineLib.GdbFilterResults.gdbFilterResultIndifferent, null, ObjectStyle.GetOLColor(objStyle.TEXTCOLOR_STEP));
            objGDBLayer.FeatureTypes.Append(objGDBFeatureType);

            // The layer joins the map only after all 51 feature types have been appended to it.
            objGDBMap.Layers.Append((GDBEngineLib.GDBLayer)objGDBLayer);
            #endregion
            #region Тема
            // The same layer object is then appended to the theme, and the theme is updated with
            // the window kept where it is.
            objGDBTheme.Layers.Append((GDBEngineLib.GDBLayer)objGDBLayer);
            objGDBTheme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);

            // The theme's copy of the layer is fetched by name, and each of the 51 map feature
            // types is cloned into it in the same groups. A new type added to the map layer needs
            // a matching Clone line here, because DelMeazure and SetHeightTextAuto look types up
            // on the theme's layer.
            objGDBLayerCopy = objGDBTheme.Layers.Item(clsOL.LAYER_NAME);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_ISX).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_PRO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_CZU_ISX).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_CZU_PRO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_RECT).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_ISX_POINT_ADJ).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_ISX_POINT_DEC).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_PRO_POINT_ADJ).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_ZU_PRO_POINT_DEC).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_ZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_ZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_CZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_CZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_ZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_ZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_CZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_GR_CZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_CZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_CZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_ZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_ZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_CZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_CZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_ZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_ZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_ZU_ISX).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_ZU_ISX_DEL).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_ZU_PRO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_CZU_ISX).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_CZU_PRO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_CZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_CZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_CZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_CZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_ZU_ISX_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_ZU_ISX_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_ZU_PRO_N).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_ZU_PRO_T).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_STEP_OMS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_STEP_MZ).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_STEP_GPS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_STEP_SO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_PT_STEP_TS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_STEP_LINE_ONE).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_STEP_LINE_TWO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_STEP_GPS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_STEP_MZ).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_STEP_OMS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_STEP_SO).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_PT_STEP_TS).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);
            objGDBFeatureType = objGDBLayer.FeatureTypes.Item(objStyle.FT_TEXT_STEP).Clone();
            objGDBLayerCopy.FeatureTypes.Append(objGDBFeatureType);

            

            // Second theme update, after the cloned feature types have been appended.
            objGDBTheme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);

            #endregion
        }
        // Открытие окна просмотра темы в панели parent
        public void cmdOpenThemeBrowser()
        {
            // Needs cmdInitGDB first, since it uses objGDBEngine and objGDBTheme. The browser
            // window is reparented into the panel only when it reports a non-zero handle; it is
            // sized to the panel in either case.
            objGDBThemeBrowser = objGDBEngine.CreateThemeBrowser((GDBEngineLib.GDBTheme)objGDBTheme);
            if (objGDBThemeBrowser.hWnd != 0) SetParent(objGDBThemeBrowser.hWnd, parent.Handle.ToInt32());
            objGDBThemeBrowser.SetSize(parent.ClientSize.Width, parent.ClientSize.Height);
        }
        public void cmdExit()
        {
            // The browser is closed before the engine that created it. Both fields are nulled
            // afterwards, so browser methods that do not check for null will fail after exit.
            if (objGDBThemeBrowser != null)
            {
                objGDBThemeBrowser.Close();
                objGDBThemeBrowser = null;
            }
            objGDBEngine.Close();
            objGDBEngine = null;
        }

        #endregion

        /// <summary>
        /// Sets the Selectable flag on one feature type of whichever layer is passed in, so callers
        /// can pass the theme's layer to control what the user can pick in the browser.
        /// </summary>
        public void SetSelectable(GDBEngineLib.IGDBLayer themelayer,string FTYPE, bool Select)
        {
            GDBEngineLib.GDBFeatureType gdbFeatureType = themelayer.FeatureTypes.Item(FTYPE);
            gdbFeatureType.Selectable = Select;
        }

        public bool preview = false;
        /// <summary>
        /// Running extent of every coordinate written by the Add methods. Starting at MaxValue and
        /// MinValue makes the first point become both the minimum and maximum: after (10, 20) both
        /// minX and maxX are 10. Nothing in this class resets them, so they accumulate for the
        /// instance's lifetime.
        /// </summary>
        private double minX = double.MaxValue, minY = double.MaxValue;
        private double maxX = double.MinValue, maxY = double.MinValue;
        #region Обработка изображения
        /// <summary>
        /// Checks for null, so it can be called from a resize handler before the browser has been
        /// opened.
        /// </summary>
        public void SetSize(int width, int height)
        {
            if (objGDBThemeBrowser != null)
                objGDBThemeBrowser.SetSize(width, height);
        }
        // Панорамирование до показа выделенных объектов
        public void cmdShowSelected()
        {
            // Runs the browser's show-all command on whatever featureset the browser currently
            // holds, so it fits the view to the current selection.
            objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdFeaturesetShowAll);
        }
        // Панорамирование до показа всех объектов
        public void cmdShowAll()
        {
            // Opens a featureset over the whole working layer of the map. Only if the featureset
            // is non-null and has at least one feature does it hand that featureset to the
            // browser, fit the view to it and then drop it, so it does not remain as the browser's
            // selection. An empty layer leaves the view unchanged.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbLayer.OpenFeatureset(false);
            if (gdbFeatureset != null) if (gdbFeatureset.FeatureCount > 0)
                {
                    objGDBThemeBrowser.Featureset = gdbFeatureset;
                    objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdFeaturesetShowAll);
                    objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdFeaturesetDrop);
                }
        }
        // Масштабирование
        public void cmdScale(double newscale)
        {
            // The divisor is fixed at 1, so dblNewScale equals newscale. For newscale 200,
            // WindowZoom receives 200 and Theme.Scale becomes 2.
            double dblCurrentScale = 1;

            double dblNewScale = newscale / dblCurrentScale;

            objGDBThemeBrowser.Theme.WindowZoom(dblNewScale);

            objGDBThemeBrowser.Theme.Scale = (newscale / 100);
            int width;
            int height;
            objGDBThemeBrowser.GetSize(out width, out height);

            // Shrinking the window by one pixel and restoring it, both with repaint requested,
            // pushes a real size change through the browser window before Update is tried. The
            // same pattern follows AddMeasure, AddMeasureFree and SetHeightTextAuto.
            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width - 1, height, true);
            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width, height, true);
            // Any exception from Update is swallowed, so a failed redraw never reaches the caller.
            try
            {
                objGDBThemeBrowser.Update();
            }
            catch { }
        }
        // Вывод изображения в файл
        public void cmdImageExport()
        {
            // Delegates to the browser's own save-to-file command; the file choice is left to the
            // browser.
            objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdServiceToFile);
        }
        // Корректировка слоев карты
        public void cmdLayers()
        {
            objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdThemeLayers);
        }
        // Создание снимка экрана
        public void cmdSaveImage(string FileName)
        {
            // The browser copies its image to the clipboard as a DIB, and the method reads it back
            // from there. The previous clipboard content is overwritten, and as with any WinForms
            // clipboard access the calling thread must be STA.
            objGDBThemeBrowser.ExecuteCommand(GDBEngineLib.GdbBrowserCommands.gdbBrowserCmdServiceDIBToClipboard);
            if (Clipboard.GetDataObject() != null)
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.Bitmap))
                {
                    // The image is always saved in BMP format, whatever extension FileName has;
                    // the Image is not disposed here.
                    Image image = (Image)data.GetData(DataFormats.Bitmap, true);
                    image.Save(FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else
                {
                    // Nothing is saved and the user only sees a message when the clipboard holds
                    // something that cannot be read as a bitmap.
                    MessageBox.Show("Данные в буфере не являются изображением", "Хм...");
                }
            }
            else
            {
                MessageBox.Show("Буфер обмена пуст!", "Хм...");
            }
        }
        // Обновление изображения на панельке
        public void Refresh()
        {
            // Returns quietly before the browser exists. While the browser reports Locked,
            // DoEvents keeps pumping window messages so it can finish, which also lets other UI
            // event handlers run inside this call before Update.
            if (objGDBThemeBrowser == null) return;
            while (objGDBThemeBrowser.Locked)
            {
                Application.DoEvents();
            }
            objGDBThemeBrowser.Update();
        }
        #endregion
        #region Добавление Объекта
        // Удаление объектов во фрагменте
        public void DeleteObject(string Map, string Layer, string Type)
        {
            // Unlike the Add methods, this takes map, layer and type names from the caller. Each
            // Delete removes the current feature, and the loop ends when the featureset reports
            // EOF; an empty type ends at once.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(Map);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(Layer);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(Type);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            while (!gdbFeatureset.EOF)
                gdbFeatureset.Delete();
        }
        // Добавление области объекта
        public void AddAreaObject(string FTYPE, allCommonTypeObmen.actListRegion listregion, bool useVisible, bool useLabel, string LTYPE)
        {
            // Turns listregion into area features through OLContursObject's flat contour list. A
            // contour whose ParentId is int.MinValue starts a new feature; any other contour adds
            // another boundary to the current one. A feature is stored, selected if flagged and
            // labelled when the next start row arrives, or after the loop for the last one. The
            // first contour must be a start row, otherwise gdbFeature is still null when SetVertex
            // is called.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset;
            GDBEngineLib.IGDBFeature gdbFeature = null;
            OLContursObject oLContursObject = new OLContursObject(listregion);
            gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            // Equivalent to !useVisible || listregion.Visible: with the flag off everything is
            // drawn, with it on only visible region lists.
            if (!useVisible || (useVisible && listregion.Visible))
            {

                if (oLContursObject.CountContur > 0)
                {
                    int pointCounter = 0;
                    string Registr = "";
                    double X=0, Y=0, H = 0;
                    bool S = false;
                    foreach (OLConturObject item in oLContursObject.Conturs)
                    {
                        if (item.ParentId == int.MinValue)
                        {
                            // The previous feature is finished only when a new start row appears,
                            // using the label values saved for it in Registr, X, Y, H and S, which
                            // are overwritten just after.
                            if (gdbFeature != null)
                            {
                                gdbFeatureset.Feature = gdbFeature;
                                // A flagged feature goes into SelectionFeatureset as well as into
                                // its own type's featureset.
                                if (S) SelectionFeatureset.Feature = gdbFeatureset.Feature;
                                if (useLabel)
                                    AddTextObject(LTYPE, Registr, X, Y, H, 0);
                            }
                            gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
                            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
                            // pointCounter is the boundary index within the feature, not a vertex
                            // count: 1 for the start row, then 2, 3 and so on for each contour
                            // that follows. For the rows outer A, child, outer B, feature A gets
                            // boundaries 1 and 2, and feature B starts again at 1.
                            pointCounter = 1;
                            Registr = item.ParentConturName;
                            X = item.CenterX;
                            Y = item.CenterY;
                            // Label height is a twentieth of the contour's Height, so a Height of
                            // 200 gives a label 10 units high.
                            H = item.Height / 20;
                            S = item.Selected;
                        }
                        else
                        {
                            pointCounter++;
                        }
                        // The vertex index restarts at 1 for every contour, while every vertex
                        // also widens the shared extent.
                        int t = 1;
                        foreach (PointOL ot in item.Point)
                        {
                            gdbFeature.SetVertex(pointCounter, t, ot.X, ot.Y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
                            minX = Math.Min(minX, ot.X);
                            maxX = Math.Max(maxX, ot.X);
                            minY = Math.Min(minY, ot.Y);
                            maxY = Math.Max(maxY, ot.Y);
                            t++;
                        }
                    }
                    // Stores the last feature built in the loop, which no later start row would
                    // otherwise finish.
                    if (gdbFeature != null) 
                    { 
                        gdbFeatureset.Feature = gdbFeature;
                        if (S) SelectionFeatureset.Feature = gdbFeatureset.Feature;
                        if (useLabel)
                            AddTextObject(LTYPE, Registr, X, Y, H, 0);
                    }

                }
            }
        }
        public void AddAreaObjectOld(string FTYPE, allCommonTypeObmen.actListRegion listregion, bool useVisible, bool useLabel, string LTYPE)
        {
            // Older path that reads listregion's arrays directly. It proceeds only when the first
            // region's first contour has more than two points; later regions are not checked. Each
            // region becomes one area feature, with contour i becoming boundary i+1. Its label
            // uses the four-argument AddTextObject, so labels have the fixed height 10 and no
            // rotation. Unlike AddAreaObject, it does not widen the shared extent.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);

            
            if (!useVisible || (useVisible && listregion.Visible))
            {

                if (listregion.CountRegion > 0)
                    if (listregion.objRegion[0].CountContur > 0)
                        if (listregion.objRegion[0].objContur[0].CountPoint > 2)
                        {
                            GDBEngineLib.IGDBFeature gdbFeature;
                            int countLine, countVertex;
                            for (countLine = 0; countLine < listregion.CountRegion; countLine++)
                            {
                                gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryArea);
                                gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
                                countVertex = 1;
                                for (int i = 0; i < listregion.objRegion[countLine].CountContur; i++)
                                {
                                    countVertex = 1;
                                    for (int t = 0; t < listregion.objRegion[countLine].objContur[i].CountPoint; t++)
                                    {
                                        gdbFeature.SetVertex(i + 1,
                                            countVertex,
                                            listregion.objRegion[countLine].objContur[i].X[t],
                                            listregion.objRegion[countLine].objContur[i].Y[t],
                                            GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
                                        countVertex++;
                                    }
                                }
                                gdbFeatureset.Feature = gdbFeature;
                                // Selection is recorded per region after the feature has been
                                // stored in its type's featureset.
                                if (listregion.objRegion[countLine].Selected)
                                {
                                    SelectionFeatureset.Feature = gdbFeatureset.Feature;
                                }
                                if (useLabel)
                                {
                                    AddTextObject(LTYPE,
                                        listregion.objRegion[countLine].Name,
                                        listregion.objRegion[countLine].CenterX,
                                        listregion.objRegion[countLine].CenterY);
                                }
                            }
                        }
            }
        }
        // Добавление текстового объекта
        public void AddTextObject(string FTYPE, string Text, double x, double y)
        {
            // Empty text adds nothing; a null Text is not equal to string.Empty and goes on. The
            // label is a one-vertex text feature with the fixed height 10 and no angle, and its
            // position widens the shared extent.
            if (Text == string.Empty) return;
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Text = Text;
            gdbFeature.Height = 10;
            gdbFeatureset.Feature = gdbFeature;
        }
        // Добавление текстового объекта с размерами и углом
        public void AddTextObject(string FTYPE, string Text, double x, double y, double size, double angle)
        {
            // Same as the four-argument overload but with caller-given height and angle.
            // AddLineObject passes degrees from Atan2, and the area and point methods pass 0.
            if (Text == string.Empty) return;
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Text = Text;
            gdbFeature.Height = size;
            gdbFeature.Angle = angle;
            gdbFeatureset.Feature = gdbFeature;
        }
        // Добавление линий сторон области объекта
        public void AddMeazureObject(string FTYPE, allCommonTypeObmen.actListRegion listregion, bool useVisible, bool useLabel, string LTYPE)
        {
            // Draws each contour's sides as separate two-point lines of type FTYPE by pairing
            // consecutive points. Four points give three segments; a closing side appears only if
            // the last point repeats the first. Contours with fewer than two points give none.
            // Text is always empty, so AddLineObject adds no labels.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset;

            OLContursObject oLContursObject = new OLContursObject(listregion);
            gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            if (!useVisible || (useVisible && listregion.Visible))
            {
                if (oLContursObject.CountContur > 0)
                {
                    foreach (OLConturObject item in oLContursObject.Conturs)
                    {
                        for (int i = 0; i < item.Point.Count - 1; i++)
                        {
                            AddLineObject(FTYPE, LTYPE, "",
                                item.Point[i].X, item.Point[i].Y,
                                item.Point[i + 1].X, item.Point[i + 1].Y);
                        }
                    }
                }
            }
        }
        // Добавление объекта линия
        public void AddLineObject(string FTYPE, string TTYPE, string Text, double x1, double y1, double x2, double y2)
        {
            // Builds a two-vertex line of type FTYPE, widens the extent with both ends, stores it,
            // and always also puts it in SelectionFeatureset. A non-empty Text becomes a height-10
            // label of type TTYPE at the midpoint, rotated along the line.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x1, y1, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            gdbFeature.SetVertex(1, 2, x2, y2, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x1);
            maxX = Math.Max(maxX, x1);
            minY = Math.Min(minY, y1);
            maxY = Math.Max(maxY, y1);
            minX = Math.Min(minX, x2);
            maxX = Math.Max(maxX, x2);
            minY = Math.Min(minY, y2);
            maxY = Math.Max(maxY, y2);
            gdbFeatureset.Feature = gdbFeature;
            SelectionFeatureset.Feature = gdbFeature;
            double dx, sx, dy, sy;
            // The ends are ordered left to right before the angle is taken, so the rotation stays
            // between -90 and 90 degrees. For (10,0) to (0,10) the swap gives Atan2(-10, 10) = -45
            // degrees. When x1 equals x2, the else branch leaves a zero run and the result is +90
            // or -90.
            if (x1 < x2)
            {
                dx = x1; sx = x2; dy = y1; sy = y2;
            }
            else
            {
                dx = x2; sx = x1; dy = y2; sy = y1;
            }
            double angle = Math.Atan2(sy - dy, sx - dx) / Math.PI * 180;
            if (Text != string.Empty) AddTextObject(TTYPE, Text, ((x1 + x2) / 2), ((y1 + y2) / 2), 10, angle);
        }
        // Добавление объекта точка
        public void AddPointObject(string FTYPE, string TTYPE, string Text, double x, double y)
        {
            // One-vertex point of type FTYPE with fixed Height and ZoomThreshold values, both
            // smaller than those in AddPointObjectBig. A height-10 label of type TTYPE follows,
            // and AddTextObject skips it when Text is empty.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Height = 100000000000;
            gdbFeature.ZoomThreshold = 12500000000;
            gdbFeatureset.Feature = gdbFeature;
            AddTextObject(TTYPE, Text, (x), (y), 10, 0);
        }
        // Добавление объекта большая точка
        public void AddPointObjectBig(string FTYPE, string TTYPE, string Text, double x, double y)
        {
            // Same as AddPointObject except for its larger fixed Height and ZoomThreshold values.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Height = 1000000000000000;
            gdbFeature.ZoomThreshold = 50000000000000;
            gdbFeatureset.Feature = gdbFeature;
            AddTextObject(TTYPE, Text, (x), (y), 10, 0);
        }
        #endregion
        #region Дополнительные функции
        // Получение области выделения
        public allCommonTypeObmen.actListRegion GetAreaObject()
        {
            // Reads the browser's current featureset and returns null when it is empty. Otherwise
            // every boundary of every feature becomes one contour, and all of them go into a
            // single region named "" with id -1. Two selected features with one boundary each give
            // one region with two contours. Angle and Distance are filled with zeros, one per
            // vertex.
            allCommonTypeObmen.actListRegion Result = null;
            GDBEngineLib.GDBFeatureset gdbFeatureset = objGDBThemeBrowser.Featureset;
            if (gdbFeatureset.FeatureCount > 0)
            {
                Result = new allCommonTypeObmen.actListRegion();
                allCommonTypeObmen.actObjRegion RItem = new allCommonTypeObmen.actObjRegion("", -1);
                // The do-while reads at least one feature, which the FeatureCount test above
                // guarantees exists.
                gdbFeatureset.MoveFirst();
                do
                {
                    GDBEngineLib.IGDBFeature gdbFeature = gdbFeatureset.Feature;
                    int countLines = gdbFeature.BoundaryCount;
                    // циклы
                    for (int iLine = 1; iLine <= countLines; iLine++)
                    {
                        allCommonTypeObmen.actObjContur CItem = new allCommonTypeObmen.actObjContur();
                        int countVert = gdbFeature.VertexCount(iLine);
                        object x, y;
                        for (int iVert = 1; iVert <= countVert; iVert++)
                        {
                            gdbFeature.GetVertex(iLine, iVert, out x, out y);
                            CItem.X.Add(Math.Round(Convert.ToDouble(x), 2));
                            CItem.Y.Add(Math.Round(Convert.ToDouble(y), 2));
                            CItem.Angle.Add(0);
                            CItem.Distance.Add(0);
                        }
                        RItem.objContur.Add(CItem);
                    }
                    gdbFeatureset.MoveNext();
                } while (!gdbFeatureset.EOF);
                Result.objRegion.Add(RItem);
            }
            return Result;
        }
        // Рисование шагов
        public void AddMeasureFirst(allCommonTypeObmen.actDocMapRegion objMapProl)
        {
            // For each contour, Num[0], Num[1] and Num[2] give the feature type, the label type
            // and a point kind. Two or more points draw a line from the first two points only. One
            // point draws a small point when the kind is "14" and a big point for any other kind,
            // or only a label when the feature type is empty. Contours with no points draw
            // nothing.
            foreach (allCommonTypeObmen.actDocMapObject region in objMapProl.objRegion)
            {
                foreach (allCommonTypeObmen.actObjContur contur in region.objContur)
                {
                    string FTYPE = contur.Num[0];
                    string TTYPE = contur.Num[1];
                    string PTYPE = contur.Num[2];
                    string Text = region.Name;
                    if (contur.X.Count > 1)
                    {
                        AddLineObject(FTYPE, TTYPE, Text, contur.X[0], contur.Y[0], contur.X[1], contur.Y[1]);
                    }
                    if (contur.X.Count == 1)
                    {
                        if (FTYPE != string.Empty)
                            if (PTYPE != "14")
                                AddPointObjectBig(FTYPE, TTYPE, Text, contur.X[0], contur.Y[0]);
                            else
                                AddPointObject(FTYPE, TTYPE, Text, contur.X[0], contur.Y[0]);
                        else
                            AddTextObject(TTYPE, Text, contur.X[0], contur.Y[0], 10, 0);
                    }
                }
            }
        }
        #endregion
        #region Функции для панели измерений
        // Удаление всех объектов со слоя
        public void DelObjectLayer(GDBEngineLib.IGDBLayer Layer, String FTYPE)
        {
            // Same delete-until-EOF loop as DeleteObject, but on a layer object the caller already
            // holds.
            GDBEngineLib.GDBFeatureType gdbFeatureType = Layer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            while (!gdbFeatureset.EOF)
                gdbFeatureset.Delete();
        }
        // Удаление всех временных объектов
        public void DelMeazure()
        {
            // Clears only the step objects: both line kinds, the step labels and the five step
            // point types, all on the theme's working layer. Contours and their labels stay. The
            // theme is updated once at the end, not after each type.
            GDBEngineLib.IGDBTheme gdbTheme = objGDBThemeBrowser.Theme;
            GDBEngineLib.IGDBLayer gdbLayer = gdbTheme.Layers.Item(clsOL.LAYER_NAME);

            DelObjectLayer(gdbLayer, objStyle.FT_STEP_LINE_ONE);
            DelObjectLayer(gdbLayer, objStyle.FT_STEP_LINE_TWO);
            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_STEP);

            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_GPS);
            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_MZ);
            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_OMS);
            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_SO);
            DelObjectLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_TS);

            DelObjectLayer(gdbLayer, objStyle.FT_PT_STEP_GPS);
            DelObjectLayer(gdbLayer, objStyle.FT_PT_STEP_MZ);
            DelObjectLayer(gdbLayer, objStyle.FT_PT_STEP_OMS);
            DelObjectLayer(gdbLayer, objStyle.FT_PT_STEP_SO);
            DelObjectLayer(gdbLayer, objStyle.FT_PT_STEP_TS);
            gdbTheme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);
        }
        // Добавить Шаги закрепления на полное расстояние
        public void AddMeasure()
        {
            // Draws both step sources in full, updates the theme, nudges the browser size and
            // redraws, swallowing any redraw error.
            AddMeasure(objMapProl);
            AddMeasure(objMapOMS);
            objGDBThemeBrowser.Theme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);
            int width;
            int height;
            objGDBThemeBrowser.GetSize(out width, out height);

            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width - 1, height, true);
            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width, height, true);
            try
            {
                objGDBThemeBrowser.Update();
            }
            catch { }
        }
        // Добавить Шаги закрепления во фрагменте
        public void AddMeasureFree()
        {
            // Draws only the steps that OLRegConvert.ConvertRegionMinMax returns for a box around
            // the current view, then refreshes like AddMeasure.
            GDBEngineLib.IGDBTheme gdbTheme = objGDBThemeBrowser.Theme;
            
            object dX1, dY1, dX2, dY2, dScale;
            gdbTheme.GetWindow(out dX1, out dY1, out dX2, out dY2, out dScale);

            // The arithmetic treats dX1 and dY1 as a centre and dX2 and dY2 as a size, taking
            // 19/40 of the size on each side, which is 95 percent of it. A centre of 1000 with
            // width 400 gives 810 to 1190. The casts unbox the objects, so GetWindow must hand
            // back boxed doubles or an InvalidCastException follows.
            double oldx1 = (double)dX1 - ((double)dX2 / 40 * 19);
            double oldx2 = (double)dX1 + ((double)dX2 / 40 * 19);
            double oldy1 = (double)dY1 - ((double)dY2 / 40 * 19);
            double oldy2 = (double)dY1 + ((double)dY2 / 40 * 19);
            AddMeasure(OLRegConvert.ConvertRegionMinMax(objMapProl, oldx1, oldy1, oldx2, oldy2));
            AddMeasure(OLRegConvert.ConvertRegionMinMax(objMapOMS, oldx1, oldy1, oldx2, oldy2));
            objGDBThemeBrowser.Theme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);
            int width;
            int height;
            objGDBThemeBrowser.GetSize(out width, out height);

            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width - 1, height, true);
            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width, height, true);
            try
            {
                objGDBThemeBrowser.Update();
            }
            catch { }
        }
        // Добавление объектов на одном фрагменте
        public void AddMeasure(allCommonTypeObmen.actDocMapRegion objMapProl)
        {
            // Same dispatch as AddMeasureFirst, routed to the AddMeasure helpers and followed by
            // one theme update. The parameter hides the objMapProl field, so it draws whichever
            // source is passed. The helpers look up the map's working layer by MAP_NAME and
            // LAYER_NAME themselves.
            GDBEngineLib.IGDBTheme gdbTheme = objGDBThemeBrowser.Theme;
            GDBEngineLib.IGDBLayer gdbLayer = gdbTheme.Layers.Item(clsOL.LAYER_NAME);
            foreach (allCommonTypeObmen.actDocMapObject region in objMapProl.objRegion)
            {
                foreach (allCommonTypeObmen.actObjContur contur in region.objContur)
                {
                    string FTYPE = contur.Num[0];
                    string TTYPE = contur.Num[1];
                    string PTYPE = contur.Num[2];
                    string Text = region.Name;
                    if (contur.X.Count > 1)
                    {
                        AddMeasureLineObject(gdbLayer, FTYPE, TTYPE, Text, contur.X[0], contur.Y[0], contur.X[1], contur.Y[1]);
                    }
                    if (contur.X.Count == 1)
                    {
                        if (FTYPE != string.Empty)
                            if (PTYPE != "14")
                                AddMeasurePointObjectBig(gdbLayer, FTYPE, TTYPE, Text, contur.X[0], contur.Y[0]);
                            else
                                AddMeasurePointObject(gdbLayer, FTYPE, TTYPE, Text, contur.X[0], contur.Y[0]);
                        else
                            AddMeasureTextObject(gdbLayer, TTYPE, Text, contur.X[0], contur.Y[0], 10, 0);
                    }
                }
            }
            gdbTheme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);
        }
        // Добавление объекта маленькая точка
        public void AddMeasurePointObject(IGDBLayer Layer, string FTYPE, string TTYPE, string Text, double x, double y)
        {
            // Body matches AddPointObject: a point with the smaller fixed Height and ZoomThreshold
            // values, plus a height-10 label that is skipped when Text is empty.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Height = 100000000000;
            gdbFeature.ZoomThreshold = 12500000000;
            gdbFeatureset.Feature = gdbFeature;
            AddTextObject(TTYPE, Text, (x), (y), 10, 0);
        }
        // Добавление объекта большая точка
        public void AddMeasurePointObjectBig(IGDBLayer Layer, string FTYPE, string TTYPE, string Text, double x, double y)
        {
            // Body matches AddPointObjectBig, with the larger fixed Height and ZoomThreshold
            // values.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryPoint);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Height = 1000000000000000;
            gdbFeature.ZoomThreshold = 50000000000000;
            gdbFeatureset.Feature = gdbFeature;
            AddTextObject(TTYPE, Text, (x), (y), 10, 0);
        }
        // Добавление текстового объекта с размерами и углом
        public void AddMeasureTextObject(IGDBLayer Layer, string FTYPE, string Text, double x, double y, double size, double angle)
        {
            // Body matches the six-argument AddTextObject: empty text is skipped, and the caller's
            // size and angle are applied.
            if (Text == string.Empty) return;
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryText);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x, y, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x);
            maxX = Math.Max(maxX, x);
            minY = Math.Min(minY, y);
            maxY = Math.Max(maxY, y);
            gdbFeature.Text = Text;
            gdbFeature.Height = size;
            gdbFeature.Angle = angle;
            gdbFeatureset.Feature = gdbFeature;
        }
        // Добавление объекта линия
        public void AddMeasureLineObject(IGDBLayer Layer, string FTYPE, string TTYPE, string Text, double x1, double y1, double x2, double y2)
        {
            // Body matches AddLineObject, including the unconditional addition to
            // SelectionFeatureset and the left-to-right angle for the midpoint label.
            GDBEngineLib.IGDBMap gdbMap = objGDB.Maps.Item(MAP_NAME);
            GDBEngineLib.IGDBLayer gdbLayer = gdbMap.Layers.Item(LAYER_NAME);
            GDBEngineLib.IGDBFeatureType gdbFeatureType = gdbLayer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = gdbFeatureType.OpenFeatureset(false);
            GDBEngineLib.IGDBFeature gdbFeature = objGDBEngine.CreateFeature(GDBEngineLib.GdbSpatialCategories.gdbSpatialCategoryLine);
            gdbFeature.FeatureType = (GDBEngineLib.GDBFeatureType)gdbFeatureType;
            gdbFeature.SetVertex(1, 1, x1, y1, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            gdbFeature.SetVertex(1, 2, x2, y2, GDBEngineLib.GdbVertexSetModes.gdbVertexInsert);
            minX = Math.Min(minX, x1);
            maxX = Math.Max(maxX, x1);
            minY = Math.Min(minY, y1);
            maxY = Math.Max(maxY, y1);
            minX = Math.Min(minX, x2);
            maxX = Math.Max(maxX, x2);
            minY = Math.Min(minY, y2);
            maxY = Math.Max(maxY, y2);
            gdbFeatureset.Feature = gdbFeature;
            SelectionFeatureset.Feature = gdbFeature;
            double dx, sx, dy, sy;
            if (x1 < x2)
            {
                dx = x1; sx = x2; dy = y1; sy = y2;
            }
            else
            {
                dx = x2; sx = x1; dy = y2; sy = y1;
            }
            double angle = Math.Atan2(sy - dy, sx - dx) / Math.PI * 180;
            if (Text != string.Empty) AddTextObject(TTYPE, Text, ((x1 + x2) / 2), ((y1 + y2) / 2), 10, angle);
        }
        // Изменение размера текстов на слое
        public void SetHeightTextAutoLayer(IGDBLayer Layer, string FTYPE, double size)
        {
            // Sets the same height on every feature of one type and calls Update on each, so each
            // change is written back. A type with no features is skipped by the count test, which
            // also keeps the do-while from reading an empty featureset.
            GDBEngineLib.GDBFeatureType gdbFeatureType = Layer.FeatureTypes.Item(FTYPE);
            GDBEngineLib.GDBFeatureset gdbFeatureset = ((GDBEngineLib.IGDBFeatureType)gdbFeatureType).OpenFeatureset(false);
            if (gdbFeatureset.FeatureCount > 0)
            {
                gdbFeatureset.MoveFirst();
                do
                {
                    GDBEngineLib.IGDBFeature gdbFeature = gdbFeatureset.Feature;
                    gdbFeature.Height = size;
                    gdbFeature.Update();
                    gdbFeatureset.MoveNext();
                } while (!gdbFeatureset.EOF);
            }
        }
        // Изменение размера текстов
        public void SetHeightTextAuto(int theight)
        {
            // Converts a height in screen pixels into map units. scale is the window width from
            // GetWindow divided by the browser's pixel width: 2000 units over 800 pixels gives
            // 2.5, so theight 15 becomes 37.5. A browser width of 0 makes the double division give
            // infinity. The same height goes to all 19 text types, then the theme is updated once.
            GDBEngineLib.IGDBTheme gdbTheme = objGDBThemeBrowser.Theme;
            GDBEngineLib.IGDBLayer gdbLayer = gdbTheme.Layers.Item(clsOL.LAYER_NAME);
            int width, height;
            objGDBThemeBrowser.GetSize(out width, out height);
            object dX1, dY1, dX2, dY2, dScale;
            gdbTheme.GetWindow(out dX1, out dY1, out dX2, out dY2, out dScale);
            double scale = (double)dX2 / (double)width;
            double th = theight * scale;
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_CZU_ISX, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_CZU_PRO, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_CZU_ISX_N, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_CZU_ISX_T, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_CZU_PRO_N, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_CZU_PRO_T, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_ZU_ISX_N, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_ZU_ISX_T, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_ZU_PRO_N, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_ZU_PRO_T, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_ZU_ISX, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_ZU_ISX_DEL, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_ZU_PRO, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_STEP, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_GPS, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_MZ, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_OMS, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_SO, th);
            SetHeightTextAutoLayer(gdbLayer, objStyle.FT_TEXT_PT_STEP_TS, th);
            gdbTheme.Update(GDBEngineLib.GdbThemeWindowFixMode.gdbThemeWindowStay);
        }
        public void SetHeightTextAuto()
        {
            // Uses 15 pixels as the default label height, then nudges the browser size and
            // redraws, swallowing any redraw error.
            SetHeightTextAuto(15);
            int width;
            int height;
            objGDBThemeBrowser.GetSize(out width, out height);

            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width - 1, height, true);
            MoveWindow(objGDBThemeBrowser.hWnd, 0, 0, width, height, true);
            try
            {
                objGDBThemeBrowser.Update();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Set by cmdInitGDB and null before it; supplies the feature type names and styles used
        /// throughout.
        /// </summary>
        public ObjectStyle objStyle;
        public GDBEngineLib.GDBThemeBrowserEvents_ThemeBrowserChangedEventHandler tbch;
        #region Получение дефолтных параметров
        /// <summary>
        /// Always returns _default; _name plays no part in the result.
        /// </summary>
        public static string GetDefaultParam(string _name, string _default)
        {
            return _default;
        }
        /// <summary>
        /// Win32 MoveWindow, used for the one-pixel shrink-and-restore that makes the browser
        /// repaint at its current size.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int MoveWindow(int hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
        /// <summary>
        /// Win32 SetParent, used by cmdOpenThemeBrowser to make the browser window a child of the
        /// host panel, so it moves and clips with that panel.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetParent(int hWndChild, int hWndNewParent);
        #endregion
    }
}
