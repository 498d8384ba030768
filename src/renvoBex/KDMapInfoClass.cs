/*
 * Drives a MapInfo application object through late-bound COM calls: MapBasic statements go in as
 * text through Do, and results come back through Eval. CreateMapInfo must run first. It creates
 * the application object, declares the MapBasic variables that later methods rely on (tempObject
 * above all), parents MapInfo's windows to the given handle and registers the callback wrapper.
 * The open and create methods then load .tab tables into the front map window, and the layer
 * methods address layers by position 1..GetCountLayer, finding that position by name. Geometry
 * helpers build or fetch one object in tempObject, then measure it or insert it into a layer. The
 * menu builders fill WinForms drop-downs whose click handlers toggle each layer's display,
 * selectability and editing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace renvoBex
{
    public class KDMapInfoClass
    {
        /// <summary>
        /// Boxed -1 until OpenMapAdd or OpenMapSecond stores the name Eval returns for the table
        /// just opened.
        /// </summary>
        object TableName = -1;
        object SelectionName = -1;
        Type mapinfoType;
        object mapinfo;
        /// <summary>
        /// Single argument array reused by every late-bound call. Each call overwrites slot 0
        /// before invoking, so two calls running at the same time would overwrite each other's
        /// argument.
        /// </summary>
        object[] Args = new object[1];
        /// <summary>
        /// Holds the last MenuitemInfoByHandler result. GetMenuState and GetMenuChecked both
        /// overwrite it and only read it straight away.
        /// </summary>
        object MenuState;
        /// <summary>
        /// Default bounds of ±120000 m for the non-earth coordinate system. Every Set CoordSys and
        /// Create Map statement in the class embeds these four values, so SetLimitCoordinat must
        /// run before the calls that should use new limits.
        /// </summary>
        public double LeftX = -120000;
        public double LeftY = -120000;
        public double RightX = 120000;
        public double RightY = 120000;
        [DllImport("user32.dll", SetLastError = true)]
        static extern int MoveWindow(int hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
        /// <summary>
        /// Window handle read from WindowInfo(FrontWindow(),12) by OpenMapFirst and OpenMap. It
        /// stays 0 until one of them runs, and ReSizeMap passes it straight to MoveWindow.
        /// </summary>
        int MapID;
        IntPtr ParentMapHandle;
        /// <summary>
        /// Both paths are joined directly with a table name and ".tab", so they must end with a
        /// directory separator, as these defaults do.
        /// </summary>
        public string PathMapLocal = "C:\\MAP\\";
        public string PathMapServer = "C:\\MAP\\";
        Form ParentForm;
        public FormSetLayer KDFormSetLayer;
        public MapInfoCallbackWrapper micw;
        StatusStrip tssMapInfo;
        public string CurrentEditIDLayer = "";
        public double S = 0;
        public double P = 0;
        /// <summary>
        /// The paths come from shared parameters first. A non-empty _server then overrides the
        /// server path, while an empty string keeps the configured one.
        /// </summary>
        public KDMapInfoClass(string _server)
        {
            PathMapServer = kiCommonType.kiParamItem.param_PathMapServer;
            PathMapLocal = kiCommonType.kiParamItem.param_PathMapLocal;
            if (_server != string.Empty) PathMapServer = _server;
        }

        /// <summary>
        /// Only stores the limits. Already-open maps and the current coordinate system keep the old
        /// values until SetCoordSys or another statement that embeds the bounds runs.
        /// </summary>
        public void SetLimitCoordinat(double alcMinX,double alcMinY,double alcMaxX,double alcMaxY)
        {
            LeftX = alcMinX;
            LeftY = alcMinY;
            RightX = alcMaxX;
            RightY = alcMaxY;
        }

        /// <summary>
        /// Runs a MapBasic statement without a result. Any MapInfo error surfaces as an exception
        /// from InvokeMember, usually a TargetInvocationException wrapping the COM error.
        /// </summary>
        public void DoMapInfoCommand(string TextCommand)
        {
            Args[0] = TextCommand;
            mapinfo.GetType().InvokeMember("Do", System.Reflection.BindingFlags.InvokeMethod, null, mapinfo, Args);
        }
        /// <summary>
        /// Evaluates a MapBasic expression and returns whatever COM object or value MapInfo
        /// produces. Callers convert it with System.Convert, so a result that cannot be converted
        /// throws there rather than here.
        /// </summary>
        public object EvalMapInfoCommand(string TextCommand)
        {
            Args[0] = TextCommand;
            return mapinfo.GetType().InvokeMember("Eval", System.Reflection.BindingFlags.InvokeMethod, null, mapinfo, Args);
        }
        public void RunMenuCommand(int IdCommand)
        {
            Args[0] = "Run Menu Command " + IdCommand.ToString();
            mapinfo.GetType().InvokeMember("Do", System.Reflection.BindingFlags.InvokeMethod, null, mapinfo, Args);
        }
        /// <summary>
        /// Positions the map window at 0,0 inside its parent and sets its size. It only has an
        /// effect after OpenMapFirst or OpenMap has stored a handle in MapID.
        /// </summary>
        public void ReSizeMap(int aWidth, int aHeight)
        {
            MoveWindow(MapID, 0, 0, aWidth, aHeight, true);
        }
        void micw_WindowContentsChangedEvent(uint code)
        {
            ParentForm.Text = code.ToString();
        }
        /// <summary>
        /// Splits the tab-separated status text into two status strip panels: the part before the
        /// first tab goes to item 0. The remainder, without its first tab and its final character,
        /// goes to item 2 with tabs shown as spaces. Example: "ab\tcd\tef" puts "ab" in item 0 and
        /// "cd e" in item 2. The text needs a tab, and another tab in the remainder, otherwise one
        /// of the Substring calls throws.
        /// </summary>
        void micw_SetStatusTextEvent(string strStatus)
        {
            if (tssMapInfo != null)
            {
                string s1 = "";
                int i;
                // Collects characters up to, not including, the first tab (char 9). If there is no
                // tab, s1 becomes the whole string.
                for (i = 1; i <= strStatus.Length; i++)
                    if (strStatus[i - 1] == System.Convert.ToChar(9))
                        break;
                    else
                        s1 = s1 + strStatus[i - 1].ToString();

                string s11 = s1;
                s11 = s11.Replace("\t", " ");
                tssMapInfo.Items[0].Text = s11;
                // Skips s1 and its tab and drops the last character of the text. With "ab\tcd\tef"
                // this is Substring(3, 4), giving "cd\te".
                s1 = strStatus.Substring(s1.Length + 1, strStatus.Length - s1.Length - 2);
                string s2 = "";
                for (i = 1; i <= s1.Length; i++)
                    if (s1[i - 1] == System.Convert.ToChar(9))
                        break;
                    else
                        s2 = s2 + s1[i - 1].ToString();
                // Keeps the remainder before it is cut further. Item 2 shows this copy, not the
                // later value of s1.
                string s222 = s1;
                s222 = s1;
                // Repeats the cut on the remainder. With "cd\te" this is Substring(3, 0), which
                // leaves an empty string.
                s1 = s1.Substring(s2.Length + 1, s1.Length - s2.Length - 2);
                s1 = s1.Replace("\t", "");
                // This drops the first 11 characters of what remains. Shorter text is left as it
                // is.
                if (s1.Length >= 11) s1 = s1.Substring(11, s1.Length - 11);
                // Item 2 is written only when the strip has at least three items, so a shorter
                // strip shows just item 0.
                if (tssMapInfo.Items.Count > 2)
                {
                    tssMapInfo.Items[2].Text = s222.Replace("\t", " ");
                }
            }
        }
        /// <summary>
        /// Measures whatever object tempObject currently holds, so GetSelectionObject or one of the
        /// Create methods must run first. S and P are reset first: if an Eval throws, they are left
        /// at 0 rather than at the previous object's values. Example: an area of 12.5 and a
        /// perimeter of 15 give "S=12.5 P=15", formatted with the current culture.
        /// </summary>
        public string GetInfoObject()
        {
            S = 0;
            P = 0;
            S = System.Convert.ToDouble(EvalMapInfoCommand("Area(tempObject, \"sq m\")"));
            P = System.Convert.ToDouble(EvalMapInfoCommand("Perimeter(tempObject, \"m\")"));
            return "S=" + System.Convert.ToString(S) + " P=" + System.Convert.ToString(P);
        }
        /// <summary>
        /// Setup must run before any other method that talks to MapInfo, because mapinfo is null
        /// until this call. The ButtonPad, Dim and menu statements run before the window parenting.
        /// The callback is registered last, after the coordinate system is set.
        /// </summary>
        public void CreateMapInfo(IntPtr ParentMap, Form form, StatusStrip tss)
        {
            ParentMapHandle = ParentMap;
            ParentForm = form;
            if (tss != null)
            {
                tssMapInfo = tss;
            }
            // The type is resolved by assembly-qualified name at run time. If it cannot be found,
            // GetType returns null and CreateInstance throws.
            mapinfoType = Type.GetType("MapInfo.Application, MapInfo");
            mapinfo = Activator.CreateInstance(mapinfoType);
            micw = new MapInfoCallbackWrapper(ParentForm);
            // Status text is forwarded only when a strip was supplied. Without one, the handler is
            // never attached.
            if (tss != null)
            {
                micw.SetStatusTextEvent += new MapInfoCallbackWrapper.SetStatusTextEventHandler(micw_SetStatusTextEvent);
            }
            DoMapInfoCommand("Alter ButtonPad ID 4 ToolbarPosition (0, 0) Show Fixed");
            DoMapInfoCommand("Alter ButtonPad ID 3 ToolbarPosition (0, 2) Show Fixed");
            // These Dim statements declare the MapBasic variables that later methods name in their
            // statement text (tempObject, tempStr and the others). Those methods fail if this
            // setup has not run.
            DoMapInfoCommand("Dim   tempObject As Object");
            DoMapInfoCommand("Dim   NewObject As Object");
            DoMapInfoCommand("Dim   tempStr As String");
            DoMapInfoCommand("Dim   aID As String");
            DoMapInfoCommand("Dim   aKN As String");
            DoMapInfoCommand("Dim   mybrush As Brush");
            DoMapInfoCommand("Dim   mypen As Pen");
            DoMapInfoCommand("Alter ButtonPad ID 1 ToolbarPosition (1, 0) Show Fixed");
            DoMapInfoCommand("Alter ButtonPad ID 2 ToolbarPosition (1, 1) Show Fixed");
            DoMapInfoCommand("Close All");
            DoMapInfoCommand("Set ProgressBars Off");
            // Parents the application window, the Info window, the Ruler window and the next
            // document window to the given handle.
            DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Window Ruler Parent " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Next Document Parent " + ParentMapHandle.ToString() + " Style 1");
            DoMapInfoCommand("Alter Menu ID 17 Remove 801");
            DoMapInfoCommand("Alter Menu  ID 17 Remove 14");
            DoMapInfoCommand("Alter Menu  ID 17 Remove 810");
            DoMapInfoCommand("Alter Menu  ID 17 Remove 811");
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX) + ", " + System.Convert.ToString(LeftY) + ") (" + System.Convert.ToString(RightX) + ", " + System.Convert.ToString(RightY) + ")");
            // Passes the wrapper object to MapInfo's SetCallback through the shared argument slot.
            Args[0] = micw;
            mapinfo.GetType().InvokeMember("SetCallback", System.Reflection.BindingFlags.InvokeMethod, null, mapinfo, Args);
        }
        /// <summary>
        /// Releases the COM object when it is one, then forces a full collection through
        /// GetTotalMemory(true). The mapinfo field is not cleared, so no other method should be
        /// called afterwards.
        /// </summary>
        public void DestroyMapInfo()
        {
            if (mapinfo != null && Marshal.IsComObject(mapinfo)) Marshal.ReleaseComObject(mapinfo);
            GC.GetTotalMemory(true);
        }
        public void SetCoordSys()
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX) + ", " + System.Convert.ToString(LeftY) + ") (" + System.Convert.ToString(RightX) + ", " + System.Convert.ToString(RightY) + ")");
        }
        /// <summary>
        /// Looks only in PathMapServer. When the file is missing, nothing is sent to MapInfo and
        /// the method returns false. The bare file name is used as the table alias in "Map From",
        /// so it must match the name MapInfo gives the table.
        /// </summary>
        public bool OpenMapFirst(string aFileName)
        {
            bool res = false;
            if (System.IO.File.Exists(PathMapServer + aFileName + ".tab"))
            {
                DoMapInfoCommand("Open Table \"" + PathMapServer + aFileName + ".tab\" ReadOnly Interactive");
                DoMapInfoCommand("Map From " + aFileName);
                // Must follow "Map From", so that the front window is the new map and MapID gets
                // its handle.
                MapID = System.Convert.ToInt32(EvalMapInfoCommand("WindowInfo(FrontWindow(),12)"));
                DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
                DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
                DoMapInfoCommand("Set Map Display Position");
                DoMapInfoCommand("Set Map Zoom Entire Layer 1");
                DoMapInfoCommand("Run Menu Command 304");
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Re-reads MapID and re-parents windows for whatever window is now in front. Zoom to the
        /// full extent only when asked.
        /// </summary>
        public void OpenMap(bool Zoom)
        {
            MapID = System.Convert.ToInt32(EvalMapInfoCommand("WindowInfo(FrontWindow(),12)"));
            DoMapInfoCommand("Set Application Window " + ParentMapHandle.ToString());
            DoMapInfoCommand("Set Window Info Parent " + ParentMapHandle.ToString());
            if (Zoom)
            {
                DoMapInfoCommand("Set Map Zoom Entire");
            }
        }
        /// <summary>
        /// Takes a full path including the extension, unlike OpenMapSecond. The name of the table
        /// just opened is read back through TableInfo(0, 1), so the layer added is the one this
        /// call opened.
        /// </summary>
        public bool OpenMapAdd(string aFileName, bool ReadOnly, bool Server)
        {
            bool res = false;
            if (System.IO.File.Exists(aFileName))
            {
               if (ReadOnly)
                {
                    DoMapInfoCommand("Open Table \"" + aFileName + "\" ReadOnly Interactive");
                }
                else
                {
                    DoMapInfoCommand("Open Table \"" + aFileName + "\" Interactive");
                }
                TableName = EvalMapInfoCommand("TableInfo(0, 1)");
                DoMapInfoCommand("Add Map Auto Layer " + TableName.ToString());
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Server selects PathMapServer instead of PathMapLocal. A missing .tab file returns false
        /// and sends no statements.
        /// </summary>
        public bool OpenMapSecond(string aFileName, bool ReadOnly, bool Server)
        {
            string mypath = PathMapLocal;
            if (Server)
            {
                mypath = PathMapServer;
            }
            bool res = false;
            if (System.IO.File.Exists(mypath + aFileName + ".tab"))
            {
                if (ReadOnly)
                {
                    DoMapInfoCommand("Open Table \"" + mypath + aFileName + ".tab\" ReadOnly Interactive");
                }
                else
                {
                    DoMapInfoCommand("Open Table \"" + mypath + aFileName + ".tab\" Interactive");
                }
                TableName = EvalMapInfoCommand("TableInfo(0, 1)");
                DoMapInfoCommand("Add Map Auto Layer " + TableName.ToString());
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Creates a native table with a KN text column and an ID integer column in PathMapLocal,
        /// gives it a map with the current bounds and adds it to the front map. It then closes it,
        /// reopens it in the requested mode and adds it again. Returns false without creating
        /// anything if the directory does not exist.
        /// </summary>
        public bool CreateMapSecond(string aFileName, bool ReadOnly)
        {
            bool res = false;
            if (System.IO.Directory.Exists(PathMapLocal))
            {
                DoMapInfoCommand("Create Table \"" + aFileName + "\" (KN Char(50),ID Integer) file \"" + PathMapLocal + aFileName + ".TAB\" TYPE NATIVE Charset \"WindowsCyrillic\"");
                DoMapInfoCommand("Create Map For \"" + aFileName + "\" CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX) + ", " + System.Convert.ToString(LeftY) + ") (" + System.Convert.ToString(RightX) + ", " + System.Convert.ToString(RightY) + ")");
                DoMapInfoCommand("Add Map Layer \"" + aFileName + "\"");
                // Closing lets the reopen below apply the ReadOnly choice. The second Add Map
                // Layer then puts the reopened table back in the front map.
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
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Same sequence as CreateMapSecond, but the table file goes into PathMapServer.
        /// </summary>
        public bool CreateMapSecondServer(string aFileName, bool ReadOnly)
        {
            bool res = false;
            if (System.IO.Directory.Exists(PathMapServer))
            {
                DoMapInfoCommand("Create Table \"" + aFileName + "\" (KN Char(50),ID Integer) file \"" + PathMapServer + aFileName + ".TAB\" TYPE NATIVE Charset \"WindowsCyrillic\"");
                DoMapInfoCommand("Create Map For \"" + aFileName + "\" CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX) + ", " + System.Convert.ToString(LeftY) + ") (" + System.Convert.ToString(RightX) + ", " + System.Convert.ToString(RightY) + ")");
                DoMapInfoCommand("Add Map Layer \"" + aFileName + "\"");
                DoMapInfoCommand("Close Table " + aFileName + " Interactive");
                if (ReadOnly)
                {
                    DoMapInfoCommand("Open Table \"" + PathMapServer + aFileName + ".TAB\" ReadOnly Interactive");
                }
                else
                {
                    DoMapInfoCommand("Open Table \"" + PathMapServer + aFileName + ".TAB\" Interactive");
                }
                DoMapInfoCommand("Add Map Layer \"" + aFileName + "\"");
                res = true;
            }
            return res;
        }
        /// <summary>
        /// Same table layout as CreateMapSecond, but after reopening, "Map From" opens a new map
        /// window instead of adding a layer. MapID is not updated here; call OpenMap to pick up the
        /// new window's handle.
        /// </summary>
        public bool CreateMapFirst(string aFileName, bool ReadOnly)
        {
            bool res = false;
            if (System.IO.Directory.Exists(PathMapLocal))
            {
                DoMapInfoCommand("Create Table \"" + aFileName + "\" (KN Char(50),ID Integer) file \"" + PathMapLocal + aFileName + ".TAB\" TYPE NATIVE Charset \"WindowsCyrillic\"");
                DoMapInfoCommand("Create Map For \"" + aFileName + "\" CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX) + ", " + System.Convert.ToString(LeftY) + ") (" + System.Convert.ToString(RightX) + ", " + System.Convert.ToString(RightY) + ")");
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
                res = true;
            }
            return res;
        }
        public void SetRedrawOn()
        {
            DoMapInfoCommand("Set Map Redraw On");
        }
        public void SetRedrawOff()
        {
            DoMapInfoCommand("Set Map Redraw Off");
        }
        /// <summary>
        /// These wrappers each pass one fixed menu command number to RunMenuCommand. Nothing is
        /// returned, and a failing command surfaces only as an exception.
        /// </summary>
        public void rgSelectObject()
        {
            RunMenuCommand(1701);
        }
        public void rgSelectRect()
        {
            RunMenuCommand(1722);
        }
        public void rgSelectCircle()
        {
            RunMenuCommand(1703);
        }
        public void rgSelectLine()
        {
            RunMenuCommand(1733);
        }
        public void rgSelectRegion()
        {
            RunMenuCommand(1704);
        }
        public void rgMoveObject()
        {
            RunMenuCommand(1702);
        }
        public void rgZoomInObject()
        {
            RunMenuCommand(1705);
        }
        public void rgZoomOutObject()
        {
            RunMenuCommand(1706);
        }
        public void rgRuletObject()
        {
            RunMenuCommand(1710);
        }
        public void rgLayerInfo()
        {
            RunMenuCommand(801);
        }
        public void rgZoomObject()
        {
            DoMapInfoCommand("Set Map Zoom Entire");
        }
        public void rgUndo()
        {
            RunMenuCommand(201);
        }
        /// <summary>
        /// Commits each layer's table except the two layers named in the test. A failure on one
        /// layer is swallowed, so the loop still reaches the remaining layers.
        /// </summary>
        public void rgCommit()
        {
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                try
                {
                    string TName = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    if ((TName != "Топоснова") & (TName != "Растр")) DoMapInfoCommand("Commit Table " + System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")));
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Unlike rgCommit there is no try/catch here. The first table that cannot be rolled back
        /// stops the loop and the exception reaches the caller.
        /// </summary>
        public void rgRollback()
        {
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                DoMapInfoCommand("Rollback Table " + System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")));
            }
        }
        /// <summary>
        /// Eval returns the menu item's logical state as text, so only "T" counts as true.
        /// </summary>
        public bool GetMenuState(int IdHandler)
        {
            MenuState = EvalMapInfoCommand("MenuitemInfoByHandler(" + IdHandler.ToString() + ",1)");
            return MenuState.ToString() == "T";
        }
        public bool GetMenuChecked(int IdHandler)
        {
            MenuState = EvalMapInfoCommand("MenuitemInfoByHandler(" + IdHandler.ToString() + ",2)");
            return MenuState.ToString() == "T";
        }
        public void GetSelectionObject()
        {
            // Copies the object of the first selected row into tempObject. This fails when nothing
            // is selected.
            DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj");
        }
        /// <summary>
        /// Also stores the FName column of that row in tempStr and reads it back through Eval.
        /// FName is spliced into the statement, so it must be a valid column name of the selection.
        /// </summary>
        public string GetSelectionObjectName(string FName)
        {
            DoMapInfoCommand("Fetch First From Selection tempObject=Selection.obj tempStr=Selection." + FName);
            return System.Convert.ToString(EvalMapInfoCommand("tempStr"));
        }
        public int GetCountPolygonTempObject()
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject,21)"));
        }
        /// <summary>
        /// The ObjectInfo attribute number is offset by the polygon index. Example: NPoligon = 1
        /// queries attribute 22, and NPoligon = 3 queries 24.
        /// </summary>
        public int GetCountPolygonNodeTempObject(int NPoligon)
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject," + (21 + NPoligon).ToString() + ")"));
        }
        public double GetPolygonNodeXTempObject(int NPoligon, int NNode)
        {
            return System.Convert.ToDouble(EvalMapInfoCommand("ObjectNodeX(tempObject," + NPoligon.ToString() + "," + NNode.ToString() + ")"));
        }
        public double GetPolygonNodeYTempObject(int NPoligon, int NNode)
        {
            return System.Convert.ToDouble(EvalMapInfoCommand("ObjectNodeY(tempObject," + NPoligon.ToString() + "," + NNode.ToString() + ")"));
        }
        public int GetCountSelection()
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("SelectionInfo(3)"));
        }
        /// <summary>
        /// Remembers which layer is editable, makes the target editable, then inserts and commits
        /// only if something is selected. It then turns the target's editing off and restores the
        /// remembered layer. With CopyColumn, "Select *" needs the target's columns to match the
        /// selection's. Otherwise only the object column is copied.
        /// </summary>
        public void CopySelectionObjectToLayer(string aLayer, bool CopyColumn)
        {
            GetCurrentIDEditLayer();
            SetLayerEditOn(aLayer);
            if (GetCountSelection() > 0)
            {
                if (CopyColumn)
                {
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
        /// <summary>
        /// Same save, edit and restore sequence as CopySelectionObjectToLayer, but it copies all
        /// rows of aLayerFrom and commits even when nothing was copied.
        /// </summary>
        public void CopyObjectToLayerFromLayer(string aLayerFrom, string aLayerTo, bool CopyColumn)
        {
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
        /// <summary>
        /// Layer positions used throughout the class run from 1 to this count, always for the
        /// current front window.
        /// </summary>
        public int GetCountLayer()
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("MapperInfo(FrontWindow(), 9)"));
        }
        public string GetNameLayerFromID(int aID)
        {
            return System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + aID.ToString() + ", 1)"));
        }
        /// <summary>
        /// Scans every layer without stopping early, so with duplicate names the highest position
        /// wins. Returns 0 when no layer matches. Callers then send statements for layer 0 rather
        /// than failing here.
        /// </summary>
        public int GetIdLayerFromName(string aLayerName)
        {
            int CountLayer = GetCountLayer();
            int res = 0;
            for (int i = 1; i <= CountLayer; i++)
            {
                string TName = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                if (TName == aLayerName)
                {
                    res = i;
                }
            }
            return res;
        }
        public void SetLayerEditOn(string aLayer)
        {
            DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(aLayer).ToString() + " Editable On");
        }
        public void SetLayerEditOff(string aLayer)
        {
            DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(aLayer).ToString() + " Editable Off");
        }

        /// <summary>
        /// Fills a ListBox despite the name. It lists layers whose TableInfo attribute 6 (the value
        /// TableReadOnly tests) is not "T". It skips names starting with "my" or with either of the
        /// two other prefixes tested. Every layer name needs at least two characters, because both
        /// are read directly.
        /// </summary>
        public void GetLayerToComboBox(ListBox aListBox)
        {
            aListBox.Items.Clear();
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                if (System.Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) != "T")
                {
                    string TName = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    string s2 = System.Convert.ToString(TName[0]) + System.Convert.ToString(TName[1]);
                    if ((s2 != "my") & (s2 != "Те") & (s2 != "По"))
                    {
                        aListBox.Items.Add(TName);
                    }
                }
            }
        }
        /// <summary>
        /// Counterpart of GetLayerToComboBox: it lists only layers whose attribute 6 is "T",
        /// skipping names that start with "my".
        /// </summary>
        public void GetUchLayerToComboBox(ListBox aListBox)
        {
            aListBox.Items.Clear();
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                if (System.Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) == "T")
                {
                    string TName = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    string s2 = System.Convert.ToString(TName[0]) + System.Convert.ToString(TName[1]);
                    if (s2 != "my")
                    {
                        aListBox.Items.Add(TName);
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the drop-down from scratch on each call. There is one checked item per visible
        /// layer, using the same test as CheckDisplayLayer, then a separator and a final item that
        /// hides every layer.
        /// </summary>
        public void GetDisplayLayer(ToolStripMenuItem aMenuItem)
        {
            aMenuItem.DropDownItems.Clear();
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                System.Windows.Forms.ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem();
                aMenuItem.DropDownItems.Add(tsmi);
                tsmi.Text = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                tsmi.Checked = System.Convert.ToInt32(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 9)")) != 0;
                tsmi.Click += new EventHandler(DisplayLayer_Click);
            }
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            aMenuItem.DropDownItems.Add(toolStripSeparator1);
            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            aMenuItem.DropDownItems.Add(toolStripMenuItem1);
            toolStripMenuItem1.Text = "Очистить все";
            toolStripMenuItem1.Click += new EventHandler(ClearDisplayLayer);
        }
        /// <summary>
        /// Flips the item's check mark first, then sends the matching display and label statement
        /// for the layer whose name is the item text. The layer form, if one is attached, is
        /// refreshed after either branch.
        /// </summary>
        public void DisplayLayer_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Checked)
            {
                (sender as ToolStripMenuItem).Checked = false;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Display Off Label Auto Off");
            }
            else
            {
                (sender as ToolStripMenuItem).Checked = true;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Display Graphic Label Auto On");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Hides every layer in MapInfo but leaves the drop-down's check marks as they are.
        /// GetDisplayLayer must be called again for the menu to show the new state.
        /// </summary>
        public void ClearDisplayLayer(object sender, EventArgs e)
        {
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"))).ToString() + " Display Off Label Auto Off");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Same structure as GetDisplayLayer. Check marks come from LayerInfo attribute 3, the
        /// value CheckSelectionLayer tests.
        /// </summary>
        public void GetSelectionLayer(ToolStripMenuItem aMenuItem)
        {
            aMenuItem.DropDownItems.Clear();
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                System.Windows.Forms.ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem();
                aMenuItem.DropDownItems.Add(tsmi);
                tsmi.Text = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                tsmi.Checked = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 3)")) == "T";
                tsmi.Click += new EventHandler(SelectionLayer_Click);
            }
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            aMenuItem.DropDownItems.Add(toolStripSeparator1);
            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            aMenuItem.DropDownItems.Add(toolStripMenuItem1);
            toolStripMenuItem1.Text = "Очистить все";
            toolStripMenuItem1.Click += new EventHandler(ClearSelectionLayer);
        }
        /// <summary>
        /// Unchecking turns editing off before selectability, so a layer never stays editable once
        /// it stops being selectable. Checking only restores selectability.
        /// </summary>
        public void SelectionLayer_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Checked)
            {
                (sender as ToolStripMenuItem).Checked = false;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Editable Off");
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Selectable Off");
            }
            else
            {
                (sender as ToolStripMenuItem).Checked = true;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Selectable On");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Makes every layer unselectable without touching editing or the menu's check marks.
        /// </summary>
        public void ClearSelectionLayer(object sender, EventArgs e)
        {
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"))).ToString() + " Selectable Off");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Lists only layers whose table is not read-only by the attribute-6 test. Check marks come
        /// from attribute 2, the value CheckEditLayer tests.
        /// </summary>
        public void GetEditLayer(ToolStripMenuItem aMenuItem)
        {
            aMenuItem.DropDownItems.Clear();
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                if (System.Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)")) + "\",6)")) != "T")
                {
                    System.Windows.Forms.ToolStripMenuItem tsmi = new System.Windows.Forms.ToolStripMenuItem();
                    aMenuItem.DropDownItems.Add(tsmi);
                    tsmi.Text = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    tsmi.Checked = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 2)")) == "T";
                    tsmi.Click += new EventHandler(EditLayer_Click);
                }
            }
            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            aMenuItem.DropDownItems.Add(toolStripSeparator1);
            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            aMenuItem.DropDownItems.Add(toolStripMenuItem1);
            toolStripMenuItem1.Text = "Очистить все";
            toolStripMenuItem1.Click += new EventHandler(ClearEditLayer);
        }
        public void EditLayer_Click(object sender, EventArgs e)
        {
            if ((sender as ToolStripMenuItem).Checked)
            {
                (sender as ToolStripMenuItem).Checked = false;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Editable Off");
            }
            else
            {
                (sender as ToolStripMenuItem).Checked = true;
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName((sender as ToolStripMenuItem).Text).ToString() + " Editable On");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Switches editing off for every layer. The menu's check marks stay unchanged until
        /// GetEditLayer rebuilds it.
        /// </summary>
        public void ClearEditLayer(object sender, EventArgs e)
        {
            int CountLayer = GetCountLayer();
            for (int i = 1; i <= CountLayer; i++)
            {
                DoMapInfoCommand("Set Map Layer " + GetIdLayerFromName(System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"))).ToString() + " Editable Off");
            }
            if (KDFormSetLayer != null)
            {
                KDFormSetLayer.RefreshSetLayer();
            }
        }
        /// <summary>
        /// Returns an empty string instead of throwing when the Eval fails, for example when no
        /// table is open.
        /// </summary>
        public string GetLastTableName()
        {
            string res = "";
            try
            {
                res = System.Convert.ToString(EvalMapInfoCommand("TableInfo(0, 1)"));
            }
            catch
            {
                res = "";
            }
            return res;
        }
        /// <summary>
        /// Resets the coordinate system with invariant-culture numbers, so the decimal separator is
        /// always a period. It then puts a region with zero polygons into tempObject, ready for
        /// AddNodeEmptyRegion.
        /// </summary>
        public void CreateEmptyRegion()
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(LeftY, System.Globalization.CultureInfo.InvariantCulture) + ") (" + System.Convert.ToString(RightX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(RightY, System.Globalization.CultureInfo.InvariantCulture) + ")");
            DoMapInfoCommand("Create Region Into Variable tempObject 0");
        }
        public void CreateEmptyPLine()
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(LeftY, System.Globalization.CultureInfo.InvariantCulture) + ") (" + System.Convert.ToString(RightX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(RightY, System.Globalization.CultureInfo.InvariantCulture) + ")");
            DoMapInfoCommand("Create Pline Into Variable tempObject 0");
        }
        public void CreatePoint(double x, double y)
        {
            DoMapInfoCommand("Set CoordSys NonEarth Units \"m\" Bounds (" + System.Convert.ToString(LeftX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(LeftY, System.Globalization.CultureInfo.InvariantCulture) + ") (" + System.Convert.ToString(RightX, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(RightY, System.Globalization.CultureInfo.InvariantCulture) + ")");
            DoMapInfoCommand("Create Point Into Variable tempObject (" + System.Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(y, System.Globalization.CultureInfo.InvariantCulture) + " )");
        }
        /// <summary>
        /// Appends a node to tempObject, with the coordinates formatted in the invariant culture.
        /// </summary>
        public void AddNodeEmptyRegion(double x, double y)
        {
            DoMapInfoCommand("Alter Object tempObject Node Add ( " + System.Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture) + ", " + System.Convert.ToString(y, System.Globalization.CultureInfo.InvariantCulture) + " )");
        }
        /// <summary>
        /// Node positions always address polygon 1 of tempObject. anode is spliced in as given.
        /// </summary>
        public void EditNodeEmptyRegion(int anode, double x, double y)
        {
            DoMapInfoCommand("Alter Object tempObject Node Set Position 1," + anode.ToString() + " ( " + System.Convert.ToString(x) + ", " + System.Convert.ToString(y) + " )");
        }
        public void RemoveNodeEmptyRegion(int anode)
        {
            DoMapInfoCommand("Alter Object tempObject Node Remove Position 1," + anode.ToString());
        }
        public void InsertEmptyRegiontoLayer(string aLayer)
        {
            DoMapInfoCommand("Insert Into " + aLayer + " (Object) Values (tempObject)");
        }
        /// <summary>
        /// Doubles embedded quotes so the name stays one MapBasic string literal, and null becomes
        /// an empty name. ID is always -1. The layer needs Obj, KN and ID columns, like the tables
        /// the Create methods make.
        /// </summary>
        public void InsertPointtoLayer(string aLayer,string aName)
        {
            string safeName = (aName ?? "").Replace("\"", "\"\"");
            DoMapInfoCommand("Insert Into " + aLayer + " (Obj,KN,ID) Values (tempObject,\"" + safeName + "\",-1)");
        }
        public string SelectionInfo()
        {
            return System.Convert.ToString(EvalMapInfoCommand("SelectionInfo(1)"));
        }
        public bool TableReadOnly(string aTable)
        {
            return System.Convert.ToString(EvalMapInfoCommand("TableInfo(\"" + aTable + "\", 6)")) == "T";
        }
        public int TableRowCount(string aTable)
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("TableInfo(\"" + aTable + "\", 8)"));
        }
        public int WindowIDLast()
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("WindowID(0)"));
        }
        public int WindowIDCurrent()
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("FrontWindow()"));
        }
        /// <summary>
        /// True only when the table is a layer of the front map and has at least one row. An
        /// unknown name returns false before the row count is read.
        /// </summary>
        public bool CheckTable(string aTable)
        {
            bool res = false;
            if (GetIdLayerFromName(aTable) != 0)
            {
                if (TableRowCount(aTable) > 0)
                {
                    res = true;
                }
            }
            return res;
        }
        public void ZoomLayerName(string aLayer)
        {
            DoMapInfoCommand("Set Map Zoom Entire Layer " + GetIdLayerFromName(aLayer).ToString());
        }
        /// <summary>
        /// Finds editable layers, ignoring names that start with "my", and keeps the highest such
        /// position. With no match, CurrentID stays 0 and the name is read for layer 0. Names must
        /// have at least two characters.
        /// </summary>
        public void GetCurrentIDEditLayer()
        {
            int CountLayer;
            int i;
            int CurrentID = 0;
            CountLayer = GetCountLayer();
            for (i = 1; i <= CountLayer; i++)
            {
                if (System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 2)")) == "T")
                {
                    string TName = System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + i.ToString() + ", 1)"));
                    string s2 = System.Convert.ToString(TName[0]) + System.Convert.ToString(TName[1]);
                    if (s2 != "my")
                    {
                        CurrentID = i;
                    }
                }
            }
            CurrentEditIDLayer = GetNameLayerFromID(CurrentID);
        }
        /// <summary>
        /// Does nothing when no name was saved. Otherwise it makes the saved layer editable again,
        /// looking it up by name because positions may have changed.
        /// </summary>
        public void SetCurrentIDEditLayer()
        {
            if (CurrentEditIDLayer != "")
            {
                DoMapInfoCommand("Set Map Layer " + System.Convert.ToString(GetIdLayerFromName(CurrentEditIDLayer)) + " Editable On");
            }
        }
        public void CloseTable(string aTable)
        {
            DoMapInfoCommand("Close Table " + aTable + " Interactive");
        }

        /// <summary>
        /// The Check methods below read one LayerInfo attribute for the layer found by name. An
        /// unknown name queries position 0.
        /// </summary>
        public bool CheckSelectionLayer(string aLayer)
        {
            return System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer).ToString() + ", 3)")) == "T";
        }
        public bool CheckDisplayLayer(string aLayer)
        {
            return System.Convert.ToInt32(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer).ToString() + ", 9)")) != 0;
        }
        public bool CheckEditLayer(string aLayer)
        {
            return System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer).ToString() + ", 2)")) == "T";
        }
        public bool CheckLabelLayer(string aLayer)
        {
            return System.Convert.ToString(EvalMapInfoCommand("LayerInfo(FrontWindow(), " + GetIdLayerFromName(aLayer).ToString() + ", 28)")) == "T";
        }
        /// <summary>
        /// Reads the type code of tempObject and returns true for codes 2, 6, 7, 8 and 9 only. Any
        /// Eval failure, such as an empty tempObject, gives code 0 and so false.
        /// </summary>
        public bool CheckSquaredObject()
        {
            int OBJ = 0;
            try
            {
                OBJ = System.Convert.ToInt32(EvalMapInfoCommand("ObjectInfo(tempObject, 1)"));
            }
            catch
            {
                OBJ = 0;
            }
            bool res = false;
            if ((OBJ == 2) | (OBJ == 6) | (OBJ == 7) | (OBJ == 8) | (OBJ == 9))
            {
                res = true;
            }
            return res;

        }
    }
}
