/*
 * Fills Word templates for a project plan. The first two methods turn parcels and their GrZu
 * entries into a numbered three-column table and pass it to the access-parcel .dot template.
 * PrintPlanDataPM draws the plan's segments, points and parcel labels onto a map form, shows that
 * form for print setup, and renders the confirmed map into one or more drawing sheets. The map
 * method chooses between two map forms depending on MI.CheckMapInfo(). It shares the form fields
 * KDFormDocMapG/KDFormDocMapVG and the _points/_segments/_cnb fields with the rest of the class,
 * and its finally block disposes and clears both form fields. Each method reads element zero of
 * arrObjSel, so the array must not be empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using kiCommonType;
using aldeLia;

using System.Xml.Serialization;
using allCommonTypeObmen;
using System.Threading;
using System.Drawing;

using garveRo;
using alvaVel;

namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        #region Вывод

        /// <summary>
        /// Builds the access-parcel table from the selected parcels plus each project object whose
        /// zuName is ZU_ESACCESS, and returns the Word application produced from template 8. Each
        /// GrZu entry of a parcel gives one row with the parcel's number. When the parcel has more
        /// than one contour, the entry also gets one row per contour, carrying the contour's number
        /// and the same entry.
        /// </summary>
        public Word.Application PrintEnableDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, Int32 FistPageNum)
        {
            LMObject[] CProgresbar = this.ConvertObject(arrObjSel);

            List<ALLObjectInfoItem> objectlist = new List<ALLObjectInfoItem>();
            objectlist.AddRange(arrObjSel);
            // Element zero supplies the project for the lookup. GetObjectList(true) returns the
            // project's objects, and the Contains check keeps an access parcel that is already
            // selected from being listed twice.
            ALLObjectInfoItem[] objectsParent = arrObjSel[0].Project.GetObjectList(true);
            foreach (ALLObjectInfoItem item in objectsParent)
            {
                if ((item.zuName == ALLZUName.ZU_ESACCESS) && !objectlist.Contains(item))
                    objectlist.Add(item);
            }

            // exist becomes true as soon as the first row is written; it decides whether the
            // placeholder row is needed.
            Boolean exist = false;

            EnableZuData_NMP _data = new EnableZuData_NMP();

            Int32 j = 0;
            // i runs from 1 and the list is indexed with i - 1. The row number j is a single
            // running counter that is not reset between parcels.
            for (Int32 i = 1; i <= objectlist.Count; i++)
            {
                String[] s1 = objectlist[i - 1].GrZu;
                if (s1.Length != 0)
                {
                    // Contours are fetched once per parcel and reused for each of its GrZu
                    // entries. Example: a parcel with entries g1 and g2 and three contours yields
                    // row 1 (parcel, g1), rows 2-4 (contours, g1), row 5 (parcel, g2) and rows 6-8
                    // (contours, g2).
                    geomContourItem[] arrGC = geomContourItem.GetContourList(objectlist[i - 1].Id, geomContourTypeObject.CN_OBJZEMELPART, objectlist[i - 1].zuVellenixlNumber);
                    for (Int32 j1 = 1; j1 <= s1.Length; j1++)
                    {
                        j++;
                        // The vellenixl number and the GrZu entry both pass through RT before they
                        // go into the row; the first column is the running number as text.
                        _data.ZuList.AddRow(j.ToString(), RT(objectlist[i - 1].zuVellenixlNumber), RT(s1[j1 - 1]));
                        exist = true;

                        // With one contour or none, only the parcel row is written for the entry.
                        if (arrGC.Length > 1)
                        {
                            foreach (geomContourItem geomItem in arrGC)
                            {
                                j++;
                                _data.ZuList.AddRow(j.ToString(), RT(geomItem.cnNumberViewParcel), RT(s1[j1 - 1]));
                            }
                        }
                    }
                }
            }
            // When no parcel has any GrZu entry, the table still gets one row of dashes, so the
            // template is never handed an empty list.
            if (!exist)
                _data.ZuList.AddRow("-", "-", "-");

            // The page number field of the table data is left blank.
            _data.N_Page = "";

            return this._template.GetTemplate_EnableZuData_NPM(_basepath + "\\Проект межевания\\8.Сведения об участках доступа.dot", _data);
        }

        /// <summary>
        /// Same table, limited to the selected parcels: no access parcels are added from the
        /// project and no contour rows are written. The row count therefore equals the total number
        /// of GrZu entries; for example, parcels with 2 and 3 entries give rows 1-5.
        /// </summary>
        public Word.Application PrintEnableDataPMEZP(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, Int32 FistPageNum)
        {
            LMObject[] o = this.ConvertObject(arrObjSel);

            Boolean exist = false;
            EnableZuData_NMP _data = new EnableZuData_NMP();

            Int32 j = 0;
            for (Int32 i = 1; i <= arrObjSel.Length; i++)
            {
                String[] s1 = arrObjSel[i - 1].GrZu;

                if (s1.Length != 0)
                {
                    for (Int32 j1 = 1; j1 <= s1.Length; j1++)
                    {
                        j++;
                        // The vellenixl number is always taken from the first selected parcel, so
                        // every row repeats it whichever parcel the GrZu entry comes from.
                        _data.ZuList.AddRow(j.ToString(), RT(arrObjSel[0].zuVellenixlNumber), RT(s1[j1 - 1]));
                        exist = true;
                    }
                }
            }
            if (!exist)
                _data.ZuList.AddRow("-", "-", "-");

            _data.N_Page = "";

            return this._template.GetTemplate_EnableZuData_NPM(_basepath + "\\Проект межевания\\8.Сведения об участках доступа.dot", _data);
        }

        /// <summary>
        /// Fills a map form with the plan geometry and labels, shows it for print setup and, on OK,
        /// renders the map into drawing template 13, chosen by sheet format. The returned
        /// application holds the last sheet; earlier sheets from the non-MapInfo form are appended
        /// to main. count rises once per rendered sheet and also once when the dialog is cancelled.
        /// The method returns null on cancel or on any exception.
        /// </summary>
        public Word.Application PrintPlanDataPM(Word.Application main, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp,
            Int32 FistPageNum, Int32 NumPage, Boolean _allsrc, out Int32 count)
        {
            count = 0;

            Boolean b_AllSrc = _mp.AllSrc;

            // UO collects which legend symbols were used and in which color. Every SetUseAndColor
            // call below feeds it, and it reaches the template only when _mp.UO is false.
            UslOboz UO = new UslOboz();

            Boolean FromSrc = arrObjSel[0].zuOperation == ALLZUOperation.FF_FUNC_INC || arrObjSel[0].zuOperation == ALLZUOperation.FF_FUNC_DEC || arrObjSel[0].zuOperation == ALLZUOperation.FF_GROUP_DIV ? true : false;

            // The shared fields are reset so that points and segments left by an earlier call are
            // not drawn into this map.
            _cnb = null;
            _points.Clear();
            _segments.Clear();

            FromSrc = false;

            // exists selects the form family for the rest of the method: the MapInfo-based
            // _formGeomMI held in KDFormDocMapG, or _formGeom held in KDFormDocMapVG. fals stays
            // true only when an already held form is reused. In that case the line and point loops
            // add no geometry to the form, but labels are added either way.
            Boolean exists = MI.CheckMapInfo();
            Boolean fals = true;

            // Label settings are read from an XML file named after the parent file's Id in its
            // document directory; only the non-MapInfo form uses them.
            LabelSetup ls = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (exists)
            {
                // A new form is created when none is held or when _mp.Tabl11 is false; otherwise
                // the held form is marked Exist and reused.
                if (KDFormDocMapG == null || _mp.Tabl11 == false)
                {
                    fals = false;
                    // The new form starts with no objects. Its server path is the parent file's
                    // directory, its grid is hidden and MapSize is set to 4.
                    KDFormDocMapG = new _formGeomMI(null as ALLObjectInfoItem[]);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    KDFormDocMapG.MapSize = 4;
                }
                else
                {
                    KDFormDocMapG.Exist = true;
                }
            }
            else
            {
                // Same rule for the non-MapInfo form: a new one gets the parent file's directory
                // as its server path and is put into preview mode.
                if (KDFormDocMapVG == null || _mp.Tabl11 == false)
                {
                    fals = false;
                    KDFormDocMapVG = new _formGeom(null as ALLObjectInfoItem[]);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    KDFormDocMapVG.Exist = true;
                }
            }

            DocMapObject _dmc;
            ObjContur _oc;
            try
            {
                // The loops below iterate _segments and _points, which were emptied above, and
                // _dictSrcParcel. They run after these two calls, so the drawing shows whatever
                // those collections hold once the calls return.
                InitLinksParcel(arrObjSel, b_AllSrc);

                InitPointsSegmentsParcelPM(true);

                #region Цвета

                // Every style is read from SetupParams with a fallback. Keys starting with p give
                // the line or point color, keys starting with t give the label color, and keys
                // starting with cb give the line or point type. Source (Isx) styles fall back to
                // black and project (Pro) styles to red. Line types fall back to 1 for the T keys
                // and 2 otherwise.
                Color isxzut = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                Int32 isxzutlt = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);

                Color isxzu = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);                
                Int32 isxzutlpt = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);

                Color isxczut = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                Int32 iscxzutlt = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);

                Color isxczu = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);               
                Int32 isxczult = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);

                Color prozut = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                Int32 prozutlt = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);

                Color prozu = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);                
                Int32 prozultl = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);

                Color proczut = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                Int32 proczutlt = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);

                Color proczu = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);                
                Int32 proczultl = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                // Point styles come in four groups: source or project, each with and without CZu.
                // Point types fall back to 6 for the PT keys and 9 for the P keys.
                Color isxzupt = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color isxzupttext = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                Int32 isxzupttst = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);

                Color isxzup = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color isxzuptext = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                Int32 isxzuptst = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);

                Color isxczupt = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color isxczupttext = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                Int32 isxczupttst = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);

                Color isxczup = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color isxczuptext = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                Int32 isxczuptst = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);

                Color prozupt = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                Color prozupttext = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                Int32 prozupttst = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);

                Color prozup = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                Color prozuptext = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                Int32 prozuptst = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);

                Color proczupt = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                Color proczupttext = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                Int32 proczupttst = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);

                Color proczup = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                Color proczuptext = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                Int32 proczuptst = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);

                #endregion

                // Source points of the project file, later passed to GetNumIsxP to resolve the
                // shown number of each point.
                geomPointItem[] fPoints = ALLFileInfoItem.GetSourcePoints(this._project.File.Id, true, ":");

                #region Линии
                // Each segment becomes its own map object holding one two-vertex contour from Beg
                // to End. ISX selects the source line style and the uoGrIsxT legend entry;
                // otherwise the project style and uoGrProT are used.
                foreach (geomSegmentItem itemLK in _segments)
                {
                    // Line objects are created with an empty name, id -1 and type 1; the contour
                    // carries the chosen color and line type.
                    _dmc = new DocMapObject("", -1, 1);
                    Color co;
                    Int32 tl;

                    if (itemLK.ISX)
                    { co = isxzut; tl = isxzutlt; UO.SetUseAndColor(UslObozType.uoGrIsxT, co); }
                    else
                    { co = prozut; tl = prozutlt; UO.SetUseAndColor(UslObozType.uoGrProT, co); }

                    _oc = new ObjContur(co, tl);
                    _oc.X.Add(itemLK.BegX);
                    _oc.Y.Add(itemLK.BegY);
                    _oc.X.Add(itemLK.EndX);
                    _oc.Y.Add(itemLK.EndY);
                    _dmc.objContur.Add(_oc);

                    // Lines go into objMapData of the MapInfo form or mapControl.objMapData of the
                    // other form, and only when the form was newly created in this call.
                    if (exists == true)
                    {
                        if (fals == false)
                        {
                            KDFormDocMapG.objMapData.objRegion.Add(_dmc);
                        }
                    }
                    else
                        if (fals == false)
                        {
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(_dmc);
                        }
                }

                #endregion Линии

                #region Точки
                // A point's style is chosen by three tests: bit 2 of pntStatus picks source over
                // project, CZU picks the CZu settings, and pntEnough picks the PT variant over the
                // P variant. Example: status 3 (3 & 2 = 2) with CZU false and pntEnough true uses
                // pIsxZuPT, tIsxZuPT and cbIsxZuPT. Status 5 (5 & 2 = 0) falls to the project
                // settings.
                foreach (geomPointItem itemPNT in _points)
                {
                    Color col; Color col1;
                    Int32 typepoint;

                    if (((int)itemPNT.pntStatus & 2) == 2)
                    {
                       if (! itemPNT.CZU)
                       {
                           if (itemPNT.pntEnough)
                           {
                               col = isxzupt;
                               col1 = isxzupttext;
                               typepoint = isxzupttst;
                               UO.SetUseAndColor(UslObozType.uoPointIsxT, col);
                           }
                            else
                           {
                               col = isxzup;
                               col1 = isxzuptext;
                               typepoint = isxzuptst;
                               UO.SetUseAndColor(UslObozType.uoPointIsx, col); 
                           }
                       }
                        else
                           
                        if (itemPNT.pntEnough)
                        {
                            // For CZU points in the source branch only the colors and point type
                            // change; the legend entries recorded are the same
                            // uoPointIsxT/uoPointIsx used for ordinary source points.
                            col = isxczupt;
                            col1 = isxczupttext;
                            typepoint = isxczupttst;
                            UO.SetUseAndColor(UslObozType.uoPointIsxT, col);
                        }
                        else
                        {
                            col = isxczup;
                            col1 = isxczuptext;
                            typepoint = isxczuptst;
                            UO.SetUseAndColor(UslObozType.uoPointIsx, col);
                        }
                    }
                    else
                    {
                        // Project points follow the same pattern, with uoPointProT or uoPointPro
                        // recorded in the legend whether or not the point is CZU.
                        if (!itemPNT.CZU)
                        {
                            if (itemPNT.pntEnough)
                            {
                                col = prozupt;
                                col1 = prozupttext;
                                typepoint = prozupttst;
                                UO.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else
                            {
                                col = prozup;
                                col1 = prozuptext;
                                typepoint = prozuptst;
                                UO.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                        else
                        {
                            if (itemPNT.pntEnough)
                            {
                                col = proczupt;
                                col1 = proczupttext;
                                typepoint = proczupttst;
                                UO.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else
                            {
                                col = proczup;
                                col1 = proczuptext;
                                typepoint = proczuptst;
                                UO.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                    }

                    // The point object takes its type from the chosen settings, and its contour
                    // carries the point color, the label color and the point item.
                    _dmc = new DocMapObject(String.Empty, -1, typepoint);
                    _oc = new ObjContur(col, 2, col1, itemPNT);
                    _oc.X.Add(itemPNT.pntX);
                    _oc.Y.Add(itemPNT.pntY);
                    _dmc.ID = - 1;
                    // The shown name comes from GetNumIsxP using the point's view number, its
                    // linked point id, the source points and the file Id. The object's ID ends up
                    // as the point's Id.
                    string s1 = GetNumIsxP(itemPNT.pntNumView, itemPNT.pntUtPointId, fPoints, this._project.File.Id);
                    _dmc.Name = s1;
                    _dmc.ID = (Int32)itemPNT.Id;
                    _oc.Color = col;
                    _oc.ColorLabel = col1;
                    _dmc.objContur.Add(_oc);
                    // Points go into objMapPoint rather than objMapData, under the same
                    // newly-created-form rule as the lines.
                    if (exists == true)
                    {
                        if (fals == false)
                            KDFormDocMapG.objMapPoint.objRegion.Add(_dmc);
                    }
                    else
                    if (fals == false)
                        KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_dmc);

                }
                #endregion

                // Labels for the selected parcels. A parcel for which FindFromSource returns true
                // gets no parcel or contour label here; the source loop further down labels each
                // entry of _dictSrcParcel. Otherwise the out flag picks project colors (tKNZUP,
                // red) when false and source colors (tKNZU, black) when true.
                foreach (ALLObjectInfoItem item in arrObjSel)
                {
                    Boolean fromsourse_local;
                    if (!FindFromSource(item, this._dictSrcParcel.Values, out fromsourse_local))
                    {
                        
                        Double x = item.CenterX, y = item.CenterY;

                        // A parcel without points gets no parcel or contour label. The label text
                        // is the GetKN number, a slash and the GetPMSquare area, placed at the
                        // parcel's center.
                        if (item.Points.Length != 0)
                        {
                            if (!fromsourse_local)
                            {
                                UO.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));

                                // On the non-MapInfo form a parcel label is keyed by the negated
                                // parcel Id, while contour labels use Int32.MinValue. The final
                                // false argument is passed for every selected-parcel label.
                                if (exists)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare),
                                        GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), x, y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare),
                                        GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), x, y, false);
                            }
                            else
                            {
                                UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                if (exists)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), x, y, false);
                                }
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), x, y, false);
                            }

                            geomContourItem[] arrgm = geomContourItem.GetContourList(item.Id, geomContourTypeObject.CN_OBJZEMELPART, item.zuVellenixlNumber);
                            // Per-contour labels are added only when a parcel has more than one
                            // contour; a single-contour parcel carries only its
                            // vellenixl-number/area label. A contour label reads number/parcel
                            // area(contour area).
                            if (arrgm.Length > 1)
                            {
                                foreach (geomContourItem radGroundItem in arrgm)
                                {
                                    if (!fromsourse_local)
                                    {
                                        UO.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));

                                        if (exists)
                                        {
                                            KDFormDocMapG.SetLabelMap(radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                                GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), radGroundItem.CenterX, radGroundItem.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                                GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), radGroundItem.CenterX, radGroundItem.CenterY, false);
                                    }
                                    
                                    else
                                    {
                                        UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                        if (exists)
                                        {
                                            KDFormDocMapG.SetLabelMap(radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                                GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), radGroundItem.CenterX, radGroundItem.CenterY, false);
                                        }
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                                GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), radGroundItem.CenterX, radGroundItem.CenterY, false);
                                    }
                            }
                        }

                        }
                    }

                    // Parts are handled for every selected parcel, whether or not its parcel label
                    // was skipped above. Each part that FindPartFromSource does not find and that
                    // has points gets a label number/partNumberRecord/area from GetPMSquareS at
                    // the part's center. On the non-MapInfo form that label is keyed by
                    // -itemPart.Id.
                    foreach (ALLObjPartInfoItem itemPart in item.Parts)
                    {
                        Boolean fromsourse_local_czu;
                        if (!FindPartFromSource(itemPart, this._dictSrcParcel.Values, out fromsourse_local_czu))
                        {
                            if (itemPart.Points.Length != 0)
                            {
                                // Project parts use tKNCZUP (red) and the uoCZuPro legend entry;
                                // when the out flag is true, tKNCZU (black) and uoCZuIsx are used.
                                if (!fromsourse_local_czu)
                                {

                                    UO.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));

                                    if (exists)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                            GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itemPart.CenterX, itemPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                            GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), itemPart.CenterX, itemPart.CenterY, false);
                                }
                                else
                                {
                                    UO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));

                                    if (exists)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                            GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, false);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                            GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, false);
                                }
                            }
                        }
                    }
                }

                // For each source parcel FromSrc is set to false when its vellenixl number matches
                // a selected or project parcel. Because it is never set to true, every source
                // label is passed false.
                foreach (ALLObjectInfoItem item in this._dictSrcParcel.Values)
                {
                    foreach (ALLObjectInfoItem itemPR in arrObjSel)
                        if (item.zuVellenixlNumber == itemPR.zuVellenixlNumber) FromSrc = false;

                    // The project's object list is fetched again for each source parcel.
                    ALLObjectInfoItem[] arrObjChe = arrObjSel[0].Project.GetObjectList(true);
                    foreach (ALLObjectInfoItem item1 in arrObjChe)
                        if (item.zuVellenixlNumber == item1.zuVellenixlNumber) FromSrc = false;

                    Double x = item.CenterX, y = item.CenterY;

                    // Source parcels with points always get source colors and legend entries, with
                    // no FindFromSource check. Their contour labels follow the same
                    // more-than-one-contour rule as the selected parcels.
                    if (item.Points.Length != 0)
                    {
                        UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                        if (exists)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), x, y, FromSrc);
                        }
                        else
                            KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.zuSquare), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), x, y, FromSrc);

                        geomContourItem[] arrgm = geomContourItem.GetContourList(item.Id, geomContourTypeObject.CN_OBJZEMELPART, item.zuVellenixlNumber);
                        if (arrgm.Length > 1)
                        {
                            foreach (geomContourItem radGroundItem in arrgm)
                            {
                                    UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                    if (exists)
                                    {
                                        KDFormDocMapG.SetLabelMap(radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                            GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), radGroundItem.CenterX, radGroundItem.CenterY, FromSrc);
                                    }
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(Int32.MinValue, radGroundItem.cnNumberViewParcel + "/" + GetPMSquare(item.zuSquare) + "(" + GetPMSquare(radGroundItem.cnArea) + ")",
                                            GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), radGroundItem.CenterX, radGroundItem.CenterY, FromSrc);
                            }
                        }
                    }

                    // Each part of a source parcel that has points gets a black tKNCZU label, with
                    // no FindPartFromSource check.
                    foreach (ALLObjPartInfoItem itemPart in item.Parts)
                    {
                        if (itemPart.Points.Length != 0)
                        {
                            UO.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));

                            if (exists)
                            {
                                KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                    GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, FromSrc);
                            }
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-itemPart.Id, GetKN(item.zuVellenixlNumber) + "/" + itemPart.partNumberRecord + "/" + GetPMSquareS(itemPart.dopSquareStr, item.zuSquare),
                                    GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), itemPart.CenterX, itemPart.CenterY, FromSrc);
                        }
                    }
                }

                // The first page number is printed only when it is nonzero; 0 gives an empty
                // string.
                String s3 = (FistPageNum != 0) ? FistPageNum.ToString() : "";

                if (exists == true)
                {
                    // The MapInfo form is prepared for print setup: editing of the format is
                    // enabled, PrintUO carries the _mp.UO flag and the document-create button is
                    // hidden.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - проект межевания";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.tsDocCreate.Visible = false;
                    // On OK, the form's FormatSize selects template file "13. Чертеж
                    // ЗУ<size>.dot", and the map image is temp.wmf in the form's local map folder.
                    // The scale is passed as text. Either dialog outcome increments count once.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {
                        Int32 formatsize = KDFormDocMapG.FormatSize;
                        count++;
                        return this._template.GetTemplate_GeoBuildingPlan_NPM(_basepath + "\\Проект межевания\\13. Чертеж ЗУ" + formatsize.ToString() + ".dot",
                            KDFormDocMapG.KDMapInfo.PathMapLocal, KDFormDocMapG.KDMapInfo.PathMapLocal + "temp.wmf", s3, NumPage.ToString(), Convert.ToString(KDFormDocMapG.MapScale), _mp.UO == true ? null : UO);
                    }
                    else
                    {
                        count++;
                        return null;
                    }
                }
                else
                {
                    // The non-MapInfo form gets the label settings loaded above, HTML output is
                    // turned off, and PrintUO carries the _mp.UO flag.
                    KDFormDocMapVG.Text = "Настройка печати - проект межевания";
                    KDFormDocMapVG.mapControl.HTML = false;
                    KDFormDocMapVG.mapControl.LSetup = ls;
                    KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                    // objectId is set only when exactly one parcel is selected; with several
                    // parcels it is left as it is.
                    if (arrObjSel.Length == 1)
                        KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;

                    if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                    {
                        // One format, taken from ReturnMap, selects the template for every sheet
                        // of this print.
                        Int32 formatsize = KDFormDocMapVG.mapControl.ReturnMap.Format;

                        // ReturnMap.File holds one image per sheet. All but the last are rendered
                        // and appended into main, each with the current NumPage, which then rises
                        // by one. Example: three files and NumPage 5 give appended sheets 5 and 6,
                        // a returned sheet 7 and count 3.
                        for (int i = 0; i < KDFormDocMapVG.mapControl.ReturnMap.File.Count - 1; i++)
                        {
                            this._template.AppendMPFileToFile(main, _template.GetTemplate_GeoBuildingPlan_NPM(_basepath + "\\Проект межевания\\13. Чертеж ЗУ" + formatsize.ToString() + ".dot",
                                KDFormDocMapVG.PathMapLocal, KDFormDocMapVG.mapControl.ReturnMap.File[i], s3, NumPage.ToString(), Convert.ToString(KDFormDocMapVG.MapScale), _mp.UO == true ? null : UO));
                            NumPage++;
                            count++;
                            // Pending window messages are processed and the thread then pauses two
                            // seconds before the next sheet is rendered.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(2000);
                        }

                        count++;
                        // The last file is indexed as Count - 1, so ReturnMap.File must hold at
                        // least one entry for this call to succeed.
                        return this._template.GetTemplate_GeoBuildingPlan_NPM(_basepath + "\\Проект межевания\\13. Чертеж ЗУ" + formatsize.ToString() + ".dot",
                            KDFormDocMapVG.PathMapLocal, KDFormDocMapVG.mapControl.ReturnMap.File[KDFormDocMapVG.mapControl.ReturnMap.File.Count - 1], s3, NumPage.ToString(),
                            Convert.ToString(KDFormDocMapVG.MapScale), _mp.UO == true ? null : UO);
                    }
                    else
                    {
                        count++;
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the drawing or rendering steps shows this message and returns
                // null, with count left at whatever value it had reached.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Runs after every return, including cancel and error. Both form fields are
                // disposed and set to null, so no map form is held once the method ends, and a
                // garbage collection is forced.
                if (KDFormDocMapG != null)
                    KDFormDocMapG.Dispose();

                KDFormDocMapG = null;

                if (KDFormDocMapVG != null)
                    KDFormDocMapVG.Dispose();

                KDFormDocMapVG = null;

                GC.Collect();
            }
        }

        #endregion
    }
}
