/*
 * Drives an embedded MapInfo session through late-bound automation: each operation builds a
 * MapBasic statement as text and sends it through DoMapInfoCommand, or through EvalMapInfoCommand
 * when a value is needed, and both share one argument array. CreateMapInfo has to run first,
 * because it creates the automation object, declares the MapBasic variables the object helpers
 * use, parents MapInfo's windows to the host handle and registers MapInfoCallbackWrapper for
 * status text. The open and create methods then build the map window whose identifier ReSizeMap
 * uses. Layer helpers find layers by name by scanning the front window's layers from 1. The
 * coordinate limit fields go into every coordinate-system and map-creation command.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace garveRo
{
    public class KDMapInfoClass
    {
        /// <summary>
        /// mapinfoType and mapinfo are set only by CreateMapInfo, and every command method calls
        /// members on mapinfo by name through reflection, so none of them can be used before
        /// CreateMapInfo has run.
        /// </summary>
        private Type mapinfoType;
        private object mapinfo;
        /// <summary>
        /// Holds the raw result of the last MenuitemInfoByHandler evaluation made by GetMenuState
        /// or GetMenuChecked.
        /// </summary>
        private object MenuState;

        /// <summary>
        /// Identifier read from the front map window by OpenMapFirst and OpenMap. ReSizeMap passes
        /// it to MoveWindow as the window handle, and it stays zero until one of those two methods
        /// has stored it.
        /// </summary>
        private int MapID;
        /// <summary>
        /// Host control handle given to CreateMapInfo. Its numeric text is pasted into the Set
        /// Application Window and Set Window Info Parent commands each time a map is opened.
        /// </summary>
        private IntPtr ParentMapHandle;
        private Form ParentForm;
        /// <summary>
        /// Optional status label. It stays null when CreateMapInfo gets no label, and the status
        /// handler then does nothing.
        /// </summary>
        private ToolStripStatusLabel tssMapInfo;

        /// <summary>
        /// Callback object handed to MapInfo in CreateMapInfo. It is public, so callers can attach
        /// their own handlers to its events.
        /// </summary>
        public MapInfoCallbackWrapper micw;

        /// <summary>
        /// Win32 MoveWindow, declared with an int window handle so that ReSizeMap can pass MapID
        /// directly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Receives the name of the most recently opened table in OpenMapAdd and OpenMapSecond
        /// before that table is added as a map layer.
        /// </summary>
        private object TableName = -1;
        private object SelectionName = -1;

        /// <summary>
        /// Single-element argument buffer shared by DoMapInfoCommand, EvalMapInfoCommand,
        /// RunMenuCommand and the SetCallback call. Each of them writes element 0 just before
        /// invoking, so whatever was written last is what gets sent.
        /// </summary>
        private object[] Args = new object[1];

        /// <summary>
        /// Default limits form a square from -150000 to 150000 on both axes. These values only
        /// reach MapInfo when a Set CoordSys or Create Map command is built, so new limits must be
        /// set before CreateMapInfo or the creating methods run.
        /// </summary>
        public double LeftX = -150000;
        public double LeftY = -150000;

        public double RightX = 150000;
        public double RightY = 150000;

        /// <summary>
        /// Both paths are joined directly to file names with no separator added, so each one has to
        /// end with a directory separator.
        /// </summary>
        public string PathMapLocal = kiCommonType.kiParamItem.param_PathMapLocal;
        public string PathMapServer = kiCommonType.kiParamItem.param_PathMapServer;

        /// <summary>
        /// Holds a layer name, not a number: GetCurrentIDEditLayer writes it and
        /// SetCurrentIDEditLayer reads it. An empty string means no layer is to be restored.
        /// </summary>
        public string CurrentEditIDLayer = "";

        public double S = 0;

        public double P = 0;

        /// <summary>
        /// An empty argument keeps the server path from the shared parameters. A null argument is
        /// not equal to String.Empty, so null replaces the path.
        /// </summary>
        public KDMapInfoClass(String _server)
        {
            if (_server != String.Empty) PathMapServer = _server;
        }
        //———————————————————
        // Установка пределов разрешенных координат
        //———————————————————
        public void SetLimitCoordinat(double alcMinX, double alcMinY, double alcMaxX, double alcMaxY)
        {
            // Only stores the limits. Nothing is sent to MapInfo until SetCoordSys, CreateMapInfo,
            // a Create method or CreateEmptyRegion, CreateEmptyPLine or CreatePoint next formats
            // them.
            LeftX = alcMinX;
            LeftY = alcMinY;

            RightX = alcMaxX;
            RightY = alcMaxY;
        }
        //___________________________Run DoMapInfoCommand___________________________
        public void DoMapInfoCommand(string TextCommand)
        {
            // Runs a MapBasic statement that returns nothing by invoking the automation object's
            // Do member late-bound. Any error raised by MapInfo reaches the caller as a reflection
            // invocation exception.
            Args[0] = TextCommand;
            mapinfo.GetType().InvokeMember(
               "Do",
               System.Reflection.BindingFlags.InvokeMethod,
               null,
               mapinfo,
               Args);
        }
        //__________________________Eval_MapInfo_Command_____________________________
        public object EvalMapInfoCommand(string TextCommand)
        {
            Args[0] = TextCommand;
            return mapinfo.GetType().InvokeMember(
               "Eval",
               System.Reflection.BindingFlags.InvokeMethod,
               null,
               mapinfo,
               Args);
        }
        //________________________Запуск пункта основного меню MapInfo______________
        public void RunMenuCommand(int IdCommand)
        {
            // Wraps a numeric menu ID in a Run Menu Command statement. For example, 1701 becomes
            // "Run Menu Command 1701".
            Args[0] = "Run Menu Command " + IdCommand.ToString();
            mapinfo.GetType().InvokeMember(
               "Do",
               System.Reflection.BindingFlags.InvokeMethod,
               null,
               mapinfo,
               Args);
        }
        //_______________________Перегрузка окна с картой_______________________
        public void ReSizeMap(int aWidth, int aHeight)
        {
            // Moves the map window to the host's top-left corner and sizes it to the given width
            // and height, with repaint. It depends on MapID having been set by OpenMapFirst or
            // OpenMap.
            MoveWindow(MapID, 0, 0, aWidth, aHeight, true);
        }
        //___________________________________________________________________________
        private void micw_WindowContentsChangedEvent(uint code)
        {
            ParentForm.Text = code.ToString();
        }
        //_______________________________Событие для строки статуса__________________
        private void micw_SetStatusTextEvent(string strStatus)
        {
            // Turns MapInfo's status text into a scale label. Only the part before the first tab
            // is used, spaces are removed, and the "1 cm" or "1 mm" prefix selects a multiplier of
            // 100 or 1000.
            if (tssMapInfo != null)
            {
                string result = "";
                // Copies characters until the first tab. A status text with no tab is copied
                // whole, and an empty one leaves result empty.
                for (int i = 1; i <= strStatus.Length; i++)
                {
                    if (strStatus[i - 1] == Convert.ToChar("\t"))
                        break;
                    result += strStatus[i - 1];
                }
                string s;
                string st;
                int multi = 100;
                s = result.Replace("\t", " ");
                // Removing spaces lets the prefix match no matter how MapInfo spaces the text. For
                // example, "Масштаб: 1 cm = 250 m" becomes "Масштаб:1cm=250m".
                st = result.Replace(" ", "");
                if (st.Contains("Масштаб:1cm="))
                {
                    st = st.Replace("Масштаб:1cm=", "");
                    multi = 100;
                }
                // This check follows the cm check, so if both prefixes somehow appeared, the mm
                // multiplier of 1000 would win.
                if (st.Contains("Масштаб:1mm="))
                {
                    st = st.Replace("Масштаб:1mm=", "");
                    multi = 1000;
                }
                // Strips the Latin unit letter, leaving only the number. From the example above,
                // "250m" becomes "250".
                st = st.Replace("m", "");
                double scaleValue;
                // 250 parsed with multiplier 100 gives "Масштаб 1:25000", and "1 mm = 5 m" gives 5
                // * 1000 = 5000. If parsing fails, the label keeps its previous text.
                if (double.TryParse(st, out scaleValue))
                    tssMapInfo.Text = "Масштаб 1:" + Convert.ToInt32(scaleValue * multi);
            }
        }
        //___________________________________________________________________________
        public void GetInfoObject()
        {
        }
        //_______________________Создание MapInfo окна_______________________________
        public void CreateMapInfo(IntPtr ParentMap, Form form, ToolStripStatusLabel tss)
        {
            // Setup order matters: the automation object must exist before any command, the
            // variables must be declared before the object helpers use them, and the callback is
            // registered last.
            ParentMapHandle = ParentMap;
            ParentForm = form;
            if (tss != null)
            {
                tssMapInfo = tss;
            }

            // MapInfo.Application comes from the MapInfo assembly. Otherwise the type is null and
            // CreateInstance throws.
            mapinfoType = Type.GetType("MapInfo.Application, MapInfo");
            mapinfo = Activator.CreateInstance(mapinfoType);
            //add callback object
            micw = new MapInfoCallbackWrapper(ParentForm);
            // The status handler is attached only when a label was supplied. Without one, the
            // wrapper still receives callbacks but raises its event with no subscribers.
            if (tss != null)
            {
                micw.SetStatusTextEvent += new MapInfoCallbackWrapper.SetStatusTextEventHandler(micw_SetStatusTextEvent);
            }
            DoMapInfoCommand("Alter ButtonPad ID 4 ToolbarPosition (0, 0) Show Fixed");
            DoMapInfoCommand("Alter ButtonPad ID 3 ToolbarPosition (0, 2) Show Fixed");
            // Declares the MapBasic variables tempObject, NewObject, tempStr, aID, aKN, mybrush
            // and mypen in the session. The selection, region, point and node methods below refer
            // to tempObject and tempStr by name.
            DoMapInfoCommand("Dim   tempObject As Object");
            DoMapInfoCommand("Dim   NewObject As Object");
            DoMapInfoCommand("Dim   tempStr As String");
            DoMapInfoCommand("Dim   aID As String");
            DoMapInfoCommand("Dim   aKN As String");
            DoMapInfoCommand("Dim   mybrush As Brush");
            DoMapInfoCommand("Dim   mypen As Pen");
            DoMapInfoCommand("Alter ButtonPad ID 1 ToolbarPosition (1, 0) Show Fixed");
            DoMapInfoCommand("Alter ButtonPad ID 2 ToolbarPosition (1, 1) Show Fixed");
            // Closes every open table before the application window is parented, so the session
            // starts with no tables.
            DoMapInfoCommand("Close All");
            DoMapInfoCommand("Set ProgressBars Off");
            // Parents MapInfo's application window, its Info window and the next document window
            // to the host handle. Style 1 is applied to that next document.
            DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Next Document Parent " + ParentMapHandle.ToString() + " Style 1");
            //удалить меню (создать окно, выбрать объект, границы объекта)
            DoMapInfoCommand("Alter Menu ID 17 Remove 801");
            //СОЗДАНИЕ ОБЪЕКТА
            DoMapInfoCommand("Alter Menu  ID 17 Remove 14");
            //РЕДАКТИРОВАНИЕ
            DoMapInfoCommand("Alter Menu  ID 17 Remove 810");
            //ВЕРНУТЬ
            DoMapInfoCommand("Alter Menu  ID 17 Remove 811");

            // Applies the current limit fields as a non-earth coordinate system in metres. Limits
            // changed later need SetCoordSys to take effect.
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            // Passes the wrapper to the automation object's SetCallback member. Status text from
            // MapInfo then arrives at the wrapper's public SetStatusText method, which raises
            // SetStatusTextEvent.
            Args[0] = micw;
            mapinfo.GetType().InvokeMember(
                 "SetCallback",
                 System.Reflection.BindingFlags.InvokeMethod,
                 null,
                 mapinfo,
                 Args);
        }


        //_______________________Закрытие MapInfo окна_______________________________
        public void DestroyMapInfo()
        {
            // Releases the automation object only when it is a COM object; a null or managed
            // object is left alone. The mapinfo field keeps its reference afterwards.
            if (mapinfo != null && Marshal.IsComObject(mapinfo)) Marshal.ReleaseComObject(mapinfo);
            // GetTotalMemory(true) forces a full garbage collection before it returns.
            System.GC.GetTotalMemory(true);
        }
        //_________________________Установка параметров карты________________________
        public void SetCoordSys()
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
        }
        //________________________ОТКРЫТЬ основную карту______________________________
        public void OpenMapFirst(string aFileName)
        {
            // Looks for aFileName plus ".tab" under PathMapServer. If the file is missing, it only
            // shows an error box and sends no commands.
            if (!System.IO.File.Exists(PathMapServer + aFileName + ".tab"))
            {
                System.Windows.Forms.MessageBox.Show("Файл " + PathMapServer + aFileName + ".tab" + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                // Opens the table read-only, then opens a new map window from it; that new window
                // becomes the front window.
                DoMapInfoCommand("Open Table \"" + PathMapServer + aFileName + ".tab\" ReadOnly Interactive");
                DoMapInfoCommand("Map From " + aFileName);
                // Reads the front window's identifier, which is the map just created by Map From,
                // for later use by ReSizeMap.
                MapID = Convert.ToInt32(EvalMapInfoCommand("WindowInfo(FrontWindow(),12)"));
                // Repeats CreateMapInfo's parenting commands now that the map window exists.
                DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
                DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
                DoMapInfoCommand("Set Map Display Position");
                // Zooms to the full extent of layer 1, the base table just opened.
                DoMapInfoCommand("Set Map Zoom Entire Layer 1");
                DoMapInfoCommand("Run Menu Command 304");
            }
        }
        //________________________________Открыть карту__________________________
        public void OpenMap(bool Zoom)
        {
            // Used when a map window was created elsewhere: it re-reads MapID from the front
            // window and re-parents, and it zooms to all layers only when Zoom is true.
            MapID = Convert.ToInt32(EvalMapInfoCommand("WindowInfo(FrontWindow(),12)"));
            DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
            if (Zoom)
            {
                DoMapInfoCommand("Set Map Zoom Entire");
            }
        }

        //________________________ОТКРЫТЬ 1 дополнительную карту______________________________
        public void OpenMapAdd(string aFileName, bool ReadOnly, bool Server)
        {
            // Unlike OpenMapSecond, aFileName here is a full path including the extension, and no
            // base directory is prefixed.
            if (!System.IO.File.Exists(aFileName))
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                if (ReadOnly)
                {
                    DoMapInfoCommand("Open Table \"" + aFileName + "\" ReadOnly Interactive");
                }
                else
                {
                    DoMapInfoCommand("Open Table \"" + aFileName + "\" Interactive");
                }

                // TableInfo with table 0 refers to the most recently opened table, so the name of
                // the table just opened is added as a layer of the front map.
                TableName = EvalMapInfoCommand("TableInfo(0, 1)");
                DoMapInfoCommand("Add Map Auto Layer " + TableName.ToString());
            }
        }

        //________________________ОТКРЫТЬ 2 дополнительную карту______________________________
        public void OpenMapSecond(string aFileName, bool ReadOnly, bool Server)
        {
            // Chooses PathMapServer when Server is true and PathMapLocal otherwise, then appends
            // the name and ".tab" as in OpenMapFirst.
            String tempPathMap = PathMapLocal;
            if (Server)
            {
                tempPathMap = PathMapServer;
            }


            if (!System.IO.File.Exists(tempPathMap + aFileName + ".tab"))
            {
                System.Windows.Forms.MessageBox.Show("Файл " + tempPathMap + aFileName + ".tab" + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                if (ReadOnly)
                {
                    DoMapInfoCommand("Open Table \"" + tempPathMap + aFileName + ".tab\" ReadOnly Interactive");
                }
                else
                {
                    DoMapInfoCommand("Open Table \"" + tempPathMap + aFileName + ".tab\" Interactive");
                }

                TableName = EvalMapInfoCommand("TableInfo(0, 1)");
                DoMapInfoCommand("Add Map Auto Layer " + TableName.ToString());
            }
        }
        //__________________________ОТКРЫТИЕ 2 VIEW_______________________________
        public void CreateMapSecond(string aFileName, bool ReadOnly)
        {
            // Creates the local directory first, because the Create Table statement writes its
            // file there.
            if (!System.IO.Directory.Exists(PathMapLocal)) System.IO.Directory.CreateDirectory(PathMapLocal);
            // The new table has two columns, KN as Char(50) and ID as Integer, and is stored under
            // PathMapLocal as aFileName plus ".TAB" with the WindowsCyrillic charset.
            DoMapInfoCommand("Create Table \"" + aFileName + "\" (KN Char(50),ID Integer) file \"" + PathMapLocal + aFileName + ".TAB\" TYPE NATIVE Charset \"WindowsCyrillic\"");
            // Makes the table mappable in the current metre coordinate system, using the limit
            // fields as bounds.
            DoMapInfoCommand("Create Map For \"" + aFileName + "\" CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            DoMapInfoCommand("Add Map Layer \"" + aFileName + "\"");
            // The table is closed and reopened so that the ReadOnly choice applies; it is then
            // added to the front map.
            DoMapInfoCommand("Close Table " + aFileName + " Interactive");
            if (ReadOnly)
            {
                DoMapInfoCommand("Open Table \"" + PathMapLocal + aFileName + ".TAB\" ReadOnly Interactive");
            }
            else
            {
                DoMapInfoCommand("Open Table \"" + PathMapLocal + aFileName + ".TAB\" Interactive");
            }
            DoMapInfoCommand("Add Map Layer \"" + aFileName + "\"");
        }

        //__________________________ОТКРЫТИЕ 1 VIEW_______________________________
        public void CreateMapFirst(string aFileName, bool ReadOnly)
        {
            // Same sequence as CreateMapSecond, except that it does not create PathMapLocal, so
            // that directory must already exist. It ends by opening a new map window from the
            // table instead of adding a layer to the existing map.
            DoMapInfoCommand("Create Table \"" + aFileName + "\" (KN Char(50),ID Integer) file \"" + PathMapLocal + aFileName + ".TAB\" TYPE NATIVE Charset \"WindowsCyrillic\"");
            DoMapInfoCommand("Create Map For \"" + aFileName + "\" CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            DoMapInfoCommand("Close Table " + aFileName + " Interactive");
            if (ReadOnly)
            {
                DoMapInfoCommand("Open Table \"" + PathMapLocal + aFileName + ".TAB\" ReadOnly Interactive");
            }
            else
            {
                DoMapInfoCommand("Open Table \"" + PathMapLocal + aFileName + ".TAB\" Interactive");
            }
            DoMapInfoCommand("Map From \"" + aFileName + "\"");
        }
        //__________________________________Обновить карту____________________________
        public void SetRedrawOn()
        {
            // Paired with SetRedrawOff: redraw switched off stays off until this is called, so
            // batches of commands can run between the two calls.
            DoMapInfoCommand("Set Map Redraw On");
        }
        //_________________________________Запретить редравинг________________________
        public void SetRedrawOff()
        {
            DoMapInfoCommand("Set Map Redraw Off");
        }
        //_________________________________Выбрать объект-----------------------------
        public void rgSelectObject()
        {
            // Each of these rg wrappers only forwards a fixed menu ID through RunMenuCommand;
            // MapInfo decides which action that ID performs.
            RunMenuCommand(1701);
        }
        //__________________________________Выбрать прямоугольником______________________
        public void rgSelectRect()
        {
            RunMenuCommand(1722);
        }
        //________________________________Выбрать окружностью__________________________
        public void rgSelectCircle()
        {
            RunMenuCommand(1703);
        }
        //_________________________________Выбрать линией_______________________________
        public void rgSelectLine()
        {
            RunMenuCommand(1733);
        }
        //______________________________Выбрать регионом_________________________________
        public void rgSelectRegion()
        {
            RunMenuCommand(1704);
        }
        //__________________________Переместить картограмму___________________________
        public void rgMoveObject()
        {
            RunMenuCommand(1702);
        }
        //________________________Увеличить картограмму_______________________________
        public void rgZoomInObject()
        {
            RunMenuCommand(1705);
        }
        //__________________________Уменьшить картограмму_______________________________
        public void rgZoomOutObject()
        {
            RunMenuCommand(1706);
        }
        //_________________________Информация о слоях_____________________
        public void rgLayerInfo()
        {
            RunMenuCommand(801);
        }
        //_______________________Показать все картоГРАММЫ___________________________
        public void rgZoomObject()
        {
            // Zooms the front map to the extent of all its layers, the same command OpenMap sends
            // when Zoom is true.
            DoMapInfoCommand("Set Map Zoom Entire");
        }
        //_________________________Вернуть назад________________________
        public void rgUndo()
        {
            RunMenuCommand(201);
        }
        //_______________________Commit All Layers_________________
        public void rgCommit()
        {
            // Commits each layer of the front window in order 1 to CountLayer, except the layers
            // named "Топоснова" and "Растр".
            int CountLayer;
            int i;
            String tempNameLayer;
            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                try
                {
                    tempNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    if (tempNameLayer != "Топоснова" & tempNameLayer != "Растр")
                        DoMapInfoCommand("Commit Table " + Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")));
                }
                catch { };
                i++;
            }
        }
        //_______________________Rollback All Layers_________________
        public void rgRollback()
        {
            // Rolls back every layer, with no names skipped and no error handling, so the first
            // failure ends the loop and reaches the caller.
            int CountLayer;
            int i;
            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                DoMapInfoCommand("Rollback Table " + Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")));
                i++;
            }
        }
        //_______________________Проверка состояния Menu_____________________________
        public bool GetMenuState(int IdHandler)
        {
            bool SetState = false;
            // The evaluated value's string form is compared with "T". Any other value gives false,
            // and MenuState keeps the raw result.
            MenuState = EvalMapInfoCommand("MenuitemInfoByHandler(" + IdHandler.ToString() + ",1)");
            SetState = (MenuState.ToString() == "T");
            return SetState;
        }
        //_______________________Проверка состояния пункта меню_____________________________
        public bool GetMenuChecked(int IdHandler)
        {
            bool SetState = false;
            // Same as GetMenuState, but queries attribute 2 of the item instead of 1.
            MenuState = EvalMapInfoCommand("MenuitemInfoByHandler(" + IdHandler.ToString() + ",2)");
            SetState = (MenuState.ToString() == "T");
            return SetState;
        }
        //_______________________Получить выделенный объект________________________
        public void GetSelectionObject()
        {
            // Loads the first selected row's object into the MapBasic variable tempObject, which
            // the GetCountPolygon and GetPolygonNode methods read.
            DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
        }
        //_______________________Получить указанное поле в выделенном объекте_______
        public string GetSelectionObjectName(string FName)
        {
            // FName is pasted in as a column of Selection. The column's value is stored in
            // tempStr, and tempObject is refreshed in the same statement.
            DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj tempStr=Selection." + FName);
            return (Convert.ToString(EvalMapInfoCommand("tempStr")));
        }
        //_______________________Получить число полигонов_____________________________
        public int GetCountPolygonTempObject()
        {
            // Counts the polygons of whatever is currently in tempObject, so GetSelectionObject or
            // a Create method must fill tempObject first.
            return Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject,21)"));
        }
        //_____________________Получить число вершин полигона в tempObject_____
        public int GetCountPolygonNodeTempObject(int NPoligon)
        {
            // The attribute number is 21 plus the polygon number. For example, polygon 2 queries
            // ObjectInfo(tempObject,23).
            return Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject," + (21 + NPoligon).ToString() + ")"));
        }
        //_______________________Получить координату X полигона_____________________________
        public double GetPolygonNodeXTempObject(int NPoligon, int NNode)
        {
            // Polygon and node numbers go into MapInfo unchanged, so they follow its numbering,
            // starting from 1.
            return Convert.ToDouble(EvalMapInfoCommand("ObjectNodeX(tempObject," + NPoligon.ToString() + "," + NNode.ToString() + ")"));
        }
        //_______________________Получить координату Y полигона_____________________________
        public double GetPolygonNodeYTempObject(int NPoligon, int NNode)
        {
            return Convert.ToDouble(EvalMapInfoCommand("ObjectNodeY(tempObject," + NPoligon.ToString() + "," + NNode.ToString() + ")"));
        }
        //_______________________Получает количество выбраных объектов________________
        public int GetCountSelection()
        {
            // The result is converted to int. CopySelectionObjectToLayer treats a value of 0 as no
            // selection.
            return Convert.ToInt32(EvalMapInfoCommand("SelectionInfo(3)"));
        }
        //_______________________Получает слой выбранного объекта______________
        public string GetLayerSelection()
        {
            return Convert.ToString(EvalMapInfoCommand("SelectionInfo(1)"));
        }
        //_______________________Копирование выделенного объекта в слой_____________________
        public void CopySelectionObjectToLayer(string aLayer, bool CopyColumn)
        {
            // Remembers which layer was editable, makes the target editable, inserts and commits
            // only when something is selected, then makes the target non-editable and restores the
            // remembered layer.
            GetCurrentIDEditLayer();
            SetLayerEditOn(aLayer);
            if (GetCountSelection() > 0)
            {
                if (CopyColumn)
                {
                    // Copies all columns, so the target's columns must accept the selection's
                    // columns; the other branch copies only the object.
                    DoMapInfoCommand("Insert Into " + aLayer + " Select * From Selection");
                }
                else
                {
                    DoMapInfoCommand("Insert Into " + aLayer + "(Obj) Select Obj From Selection");
                }
                DoMapInfoCommand("Commit Table " + aLayer);
            }
            SetLayerEditOff(aLayer);
            SetCurrentIDEditLayer();
        }
        //_______________________Копирование выбранных объектов из слоя в слой_______________
        public void CopyObjectToLayerFromLayer(string aLayerFrom, string aLayerTo, bool CopyColumn)
        {
            // Same save, edit and restore sequence as CopySelectionObjectToLayer, but the source
            // is a whole table and the commit runs even if nothing was inserted.
            GetCurrentIDEditLayer();
            SetLayerEditOn(aLayerTo);
            if (CopyColumn)
            {
                DoMapInfoCommand("Insert Into " + aLayerTo + " Select * From " + aLayerFrom);
            }
            else
            {
                DoMapInfoCommand("Insert Into " + aLayerTo + "(Obj) Select Obj From " + aLayerFrom);
            }
            DoMapInfoCommand("Commit Table " + aLayerTo);
            SetLayerEditOff(aLayerTo);
            SetCurrentIDEditLayer();
        }
        //_______________________Получить количество слоев_____________________________
        public int GetCountLayer()
        {
            // Layer count of the front map. Every layer loop in this class runs from 1 up to and
            // including this count.
            return Convert.ToInt32(EvalMapInfoCommand("MapperInfo(FrontWindow(), 9)"));
        }
        //____________________________Получить имя слоя по номеру_______________________
        public string GetNameLayerFromID(int aID)
        {
            return Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + aID.ToString() + ", 1)"));
        }
        //____________________________Получить номер слоя по имени_______________________
        public int GetIdLayerFromName(string aLayerName)
        {
            // Returns the 1-based position of the layer with this exact name, or 0 if there is
            // none. The loop never stops early, so if two layers share the name, the last one
            // wins.
            int CountLayer;
            string iNameLayer;
            int i;
            int Result;

            Result = 0;

            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                iNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                if (iNameLayer == aLayerName)
                {
                    Result = i;
                }
                i++;
            }
            return Result;
        }
        //___________________________Установка слоя в состояние редактирование_______________________
        public void SetLayerEditOn(string aLayer)
        {
            // The layer number comes from GetIdLayerFromName, so an unknown name makes this
            // command refer to layer 0.
            DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(aLayer).ToString() + " Editable On");
        }
        //___________________________Установка слоя в состояние без редактирования_______________________
        public void SetLayerEditOff(string aLayer)
        {
            DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(aLayer).ToString() + " Editable Off");
        }
        //___________________________Установка слоя в состояние без отображения_____________________
        public void SetLayerDisplayOff(string aLayer)
        {
            DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(aLayer).ToString() + " Display Off");
        }
        //_______________________Заполнение списка имен редактируемых слоев____________
        public void GetLayerToComboBox(ListBox aListBox)
        {
            // Lists only layers whose table attribute 6 is not "T"; TableReadOnly uses the same
            // test. Names starting with the two characters "my", "Те" or "По" are left out.
            aListBox.Items.Clear();
            int CountLayer;
            string iNameLayer;
            int i;
            string NFirst;

            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                // LayerInfo attribute 1 gives the layer's table name, which is quoted and passed
                // to TableInfo. The same LayerInfo call is repeated to fetch the name.
                if (Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) != "T")
                {
                    iNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    NFirst = Convert.ToString(iNameLayer[0]) + Convert.ToString(iNameLayer[1]);
                    if (NFirst != "my" & NFirst != "Те" & NFirst != "По")
                    {
                        aListBox.Items.Add(iNameLayer);
                    }
                }
                i++;
            }

        }
        //_______________________Заполнение комбобокса имен слоев точечного слоя____________
        public void GetLayerToComboBox(ComboBox aListBox)
        {
            // The ComboBox overload applies the same attribute 6 filter but keeps only layers
            // whose name starts with the single character "п".
            aListBox.Items.Clear();
            int CountLayer;
            string iNameLayer;
            int i;
            string NFirst;

            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                if (Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) != "T")
                {
                    iNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    NFirst = Convert.ToString(iNameLayer[0]);
                    if (NFirst == "п")
                    {
                        aListBox.Items.Add(iNameLayer);
                    }
                }
                i++;
            }

        }

        //_______________________Заполнение комбобокса имен слоев в УчетнойБД______________
        public void GetUchLayerToComboBox(ListBox aListBox)
        {
            // Opposite filter to the ListBox overload: it keeps layers whose attribute 6 is "T",
            // and excludes only names starting with "my".
            aListBox.Items.Clear();
            int CountLayer;
            string iNameLayer;
            int i;
            string NFirst;

            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                if (Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) == "T")
                {
                    iNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    NFirst = Convert.ToString(iNameLayer[0]) + Convert.ToString(iNameLayer[1]);
                    if (NFirst != "my")
                    {
                        aListBox.Items.Add(iNameLayer);
                    }
                }
                i++;
            }

        }
        //___________________Установка центра карты____________________________________
        public void SetCenterMap(double x, double y, double max)
        {
            // The zoom is set before the center. Values are formatted in the current culture and
            // any comma becomes a point, so 1234,5 is sent as 1234.5.
            DoMapInfoCommand("Set Map  Zoom " + max.ToString().Replace(',', '.') + " Units \"m\"");
            DoMapInfoCommand("Set Map  Center (" + x.ToString().Replace(',', '.') + ", " + y.ToString().Replace(',', '.') + ")");
        }
        //___________________Получить имя последней открытой таблицы____________________________________
        public string GetLastTableName()
        {
            // If the evaluation throws, for example with no table open, the exception is swallowed
            // and an empty string is returned.
            string Result = "";
            try
            {
                Result = Convert.ToString(EvalMapInfoCommand("TableInfo(0, 1)"));
            }
            catch
            {
                Result = "";
            }
            return Result;
        }
        //___________________Создание переменной region___________________
        public void CreateEmptyRegion()
        {
            // Resets the coordinate system from the limit fields, then puts an empty region into
            // tempObject. Nodes are added with AddNodeEmptyRegion, and the region is stored with
            // InsertEmptyRegiontoLayer.
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            DoMapInfoCommand("Create Region Into Variable tempObject 0");
        }
        //___________________Создание переменной pline___________________
        public void CreateEmptyPLine()
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            // Same sequence as CreateEmptyRegion, but tempObject becomes an empty polyline.
            DoMapInfoCommand("Create Pline Into Variable tempObject 0");
        }
        //___________________Создание переменной point___________________
        public void CreatePoint(double x, double y)
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + Convert.ToString(LeftX) + ", " + Convert.ToString(LeftY) + ") (" + Convert.ToString(RightX) + ", " + Convert.ToString(RightY) + ")");
            // Coordinates are formatted with the invariant culture, so the decimal separator is
            // always a point.
            DoMapInfoCommand("Create Point Into Variable tempObject (" + Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToString(y, System.Globalization.CultureInfo.InvariantCulture) + " )");
        }
        //___________________Добавление ноды в регион___________________
        public void AddNodeEmptyRegion(double x, double y)
        {
            // Appends a node to tempObject, formatting both coordinates with the invariant
            // culture.
            DoMapInfoCommand("Alter Object tempObject Node Add ( " + Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture) + ", " + Convert.ToString(y, System.Globalization.CultureInfo.InvariantCulture) + " )");
        }
        //___________________Редактирование ноды в регионе___________________
        public void EditNodeEmptyRegion(int anode, double x, double y)
        {
            // Addresses polygon 1 of tempObject and node number anode; for example, anode 3 moves
            // the third node.
            DoMapInfoCommand("Alter Object tempObject Node Set Position 1," + anode.ToString() + " ( " + Convert.ToString(x) + ", " + Convert.ToString(y) + " )");
        }
        //___________________Удаление ноды в регионе___________________
        public void RemoveNodeEmptyRegion(int anode)
        {
            DoMapInfoCommand("Alter Object tempObject Node Remove Position 1," + anode.ToString());
        }
        //___________________Вставка переменной регион в указанный слой___________________
        public void InsertEmptyRegiontoLayer(string aLayer)
        {
            // Inserts tempObject into the table's Object column. The layer name is pasted in as
            // is.
            DoMapInfoCommand("Insert Into " + aLayer + " (Object) Values (tempObject)");
        }
        //___________________Получение имени слоя выделенного объекта___________________
        public string SelectionInfo()
        {
            // Sends the same query as GetLayerSelection.
            return Convert.ToString(EvalMapInfoCommand("SelectionInfo(1)"));
        }
        //________________________проверка открытого файла только на чтение_____________________
        public bool TableReadOnly(string aTable)
        {
            // True only when attribute 6 of the named table has the string form "T".
            return (Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + aTable + "\", 6)")) == "T");
        }
        //________________________Получение количества строк таблицы_____________________
        public int TableRowCount(string aTable)
        {
            return Convert.ToInt32(EvalMapInfoCommand("TableInfo(\"" + aTable + "\", 8)"));
        }
        //_______________________________Получение ИД окна__________
        public int WindowIDLast()
        {
            return Convert.ToInt32(EvalMapInfoCommand("WindowID(0)"));
        }
        public int WindowIDCurrent()
        {
            return Convert.ToInt32(EvalMapInfoCommand("FrontWindow()"));
        }
        //___________________________проверка наличия слоя в карте___________
        public bool CheckTable(string aTable)
        {
            // True only when the table is a layer of the front map and has at least one row. The
            // row count is never queried for a name that is not found.
            bool Result = false;
            if (GetIdLayerFromName(aTable) != 0)
            {
                if (TableRowCount(aTable) > 0)
                {
                    Result = true;
                }
            }
            return Result;
        }
        public bool ExistTable(string aTable)
        {
            // Presence check only: true whenever GetIdLayerFromName finds the name, whatever the
            // row count.
            return (GetIdLayerFromName(aTable) != 0);
        }

        //_______________________Установка видимости только выбранного слоя________________
        public void ZoomLayerName(string aLayer)
        {
            // Zooms to the full extent of the named layer's table, looked up by position.
            DoMapInfoCommand("Set Map Zoom Entire Layer " + GetIdLayerFromName(aLayer).ToString());
        }
        //___________________________Определение текущего слоя_______________________
        public void GetCurrentIDEditLayer()
        {
            // Scans all layers for attribute 2 equal to "T", skipping names starting with "my". If
            // several match, the highest-numbered one is kept.
            int CountLayer;
            int i;
            int IDCurrentEditLayer;
            string iNameLayer;
            string NFirst;

            IDCurrentEditLayer = 0;
            CountLayer = GetCountLayer();
            i = 1;
            while (i <= CountLayer)
            {
                if (Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 2)")) == "T")
                {
                    iNameLayer = Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    NFirst = Convert.ToString(iNameLayer[0]) + Convert.ToString(iNameLayer[1]);
                    if (NFirst != "my")
                    {
                        IDCurrentEditLayer = i;
                    }
                }
                i++;
            }

            // When no layer matched, the name is read for position 0.
            CurrentEditIDLayer = GetNameLayerFromID(IDCurrentEditLayer);
        }
        //___________________________Установка текущего слоя_______________________
        public void SetCurrentIDEditLayer()
        {
            // Does nothing while CurrentEditIDLayer is empty. Otherwise the stored name is looked
            // up again, so reordered layers are still found.
            if (CurrentEditIDLayer != "")
            {
                DoMapInfoCommand("Set Map Layer " + Convert.ToString(GetIdLayerFromName(CurrentEditIDLayer)) + " Editable On");
            }
        }
        //___________________________Закрытие таблицы Map_______________________
        public void CloseTable(string aTable)
        {
            // Closes the named table through an Interactive close.
            DoMapInfoCommand("Close Table " + aTable + " Interactive");
        }
        //_______________________Проверка слоя на selectable_____________________
        public bool CheckSelectionLayer(string aLayer)
        {
            // These four checks share one pattern: the layer position comes from
            // GetIdLayerFromName and one LayerInfo attribute is read. Attributes 3, 2 and 28 are
            // compared with "T", while attribute 9 counts as true when it is any nonzero integer.
            return (Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer) + ", 3)")) == "T");
        }
        //_______________________Проверка слоя на displayable_____________________
        public bool CheckDisplayLayer(string aLayer)
        {
            return (Convert.ToInt32(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer) + ", 9)")) != 0);
        }
        //_______________________Проверка слоя на editable_____________________
        public bool CheckEditLayer(string aLayer)
        {
            return (Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer) + ", 2)")) == "T");
        }
        //_______________________Проверка слоя на label_____________________
        public bool CheckLabelLayer(string aLayer)
        {
            return (Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer) + ", 28)")) == "T");
        }
        //_____________________Проверка является ли объект площадным______________
        public bool CheckSquaredObject()
        {
            // Reads the object type code of tempObject. An exception is treated as code 0, which
            // gives false; only codes 2, 6, 7, 8 and 9 give true.
            int Result = 0;
            try
            {
                Result = Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject, 1)"));
            }
            catch
            {
                Result = 0;
            }
            bool Res = false;
            if (Result == 2 | Result == 6 | Result == 7 | Result==8 | Result==9)
            {
                Res = true;
            }
            return Res;
        }

        public double GetCoordinate(CoordinateType coordinatetype)
        {
            // The enum's numeric value is formatted as a plain decimal integer and used as the
            // MapperInfo attribute of the front window. The result is read as a double.
            return Convert.ToDouble(EvalMapInfoCommand("MapperInfo(FrontWindow(), " + ((int)coordinatetype).ToString("D")+")"));
        }
    }
}
