/*
 * Builds the project-plan drawing of parcel boundaries for a DocX report. It puts the boundary
 * segments, turning points and parcel labels into a map form, lets the user set up printing in
 * that form's dialog, and inserts each map image the dialog returns into the document.
 * PrintPlanDataPM reads drawing styles from SetupParams and adds one DocMapObject per segment or
 * point to the form's region and point layers. Every symbol and colour it draws is recorded in a
 * UslObozPM legend, which is passed on with each image. Labels are placed in three passes
 * (selected parcels, their parts, then source parcels), with red as the project default and black
 * as the source default. The map forms live in the shared fields KDFormDocMapG and KDFormDocMapVG,
 * which the method disposes and sets to null on exit, and SetMargin gives a table cell the same
 * margin on all four sides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using aldeLia;
using Novacode;
using garveRo;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintDOCXPM
    {
        #region GotoDoc

        #region Схема участка проекта межевания
        /// <summary>
        /// Draws the plan for the parcels in arrObjSel and appends the chosen map images to
        /// document. arrObjSel needs at least one item, because its first element supplies the
        /// file, the directory and the project. FistPageNum becomes the page text on the sheet, and
        /// dir and _mp.UO are passed through to the image writer. count starts at 0 and is only
        /// raised in the branches after the dialog closes.
        /// </summary>
        public void PrintPlanDataPM(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum, int NumPage, bool _allsrc, string dir, out int count)
        {
            count = 0;
            // _allprojsrc comes from _mp.AllSrc, not from the _allsrc argument, and it is the
            // value InitLinksParcel receives below.
            bool _allprojsrc=_mp.AllSrc;
            // Legend collector: each SetUseAndColor call below marks a symbol type as used,
            // together with the colour it was drawn in, and the whole object goes to
            // DOCX_GeoBuildingPlan_NMP3 with every image.
            UslObozPM UPMZU1 = new UslObozPM();
            
            // This indexes arrObjSel[0] before the try block, so an empty selection throws
            // IndexOutOfRangeException to the caller instead of reaching the message box.
            bool _title = (arrObjSel[0].zuOperation == ALLZUOperation.zupPZU || arrObjSel[0].zuOperation == ALLZUOperation.zupObed || arrObjSel[0].zuOperation == ALLZUOperation.zupPD);
            //опции для надписей на чертеже
            _cnb = null;
            //объекты чертежа

            _points.Clear();
            _segments.Clear();
            // _title is cleared here, before any label is placed, so the value computed from the
            // first item's operation never reaches SetLabelMap. The later assignments in the
            // source-parcel loop also only set it to false.
            _title = false;
            // _vgrid is fixed to false, so the _formGeom form in KDFormDocMapVG is the one that is
            // built, filled and shown. Every KDFormDocMapG branch below depends on this flag.
            bool _vgrid = false;
            // _FrmNew starts true and drops to false only when a new form is created below. The
            // segment and point loops add map objects only while it is false, so a reused form
            // that is only marked Exist receives no new objects in this call.
            bool _FrmNew = true;
            
            // Label settings come from an XML file named after the parent file's Id inside its
            // document directory; Id 42 gives <docdir>\42.xml. The object is later handed to the
            // map control as LSetup.
            LabelSetup _lsSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml", true);
            if (_vgrid)
            {
                // A new form is created when none exists or when _mp.Tabl11 is false. If a form
                // already exists and Tabl11 is set, the form is only flagged Exist and keeps its
                // content.
                if (KDFormDocMapG == null || !_mp.Tabl11)
                {
                    _FrmNew = false;
                    KDFormDocMapG = new _formGeomMI(null);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapG.VisibleGrid = false;
                    KDFormDocMapG.MapSize = 4;
                }
                else
                    KDFormDocMapG.Exist = true;
            }
            else
            {
                if (KDFormDocMapVG == null || !_mp.Tabl11)
                {
                    _FrmNew = false;
                    // The _formGeom form is built with preview mode and image saving switched on.
                    // After the dialog closes, ReturnMap.File lists the image files that are
                    // written to the document.
                    KDFormDocMapVG = new _formGeom(null);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
                    KDFormDocMapVG.mapControl._preview = true;
                    KDFormDocMapVG.mapControl.SetVisibleSaveImage(true);
                    
                }
                else
                    KDFormDocMapVG.Exist = true;
            }
            
	
            // kdobj and conturl are reassigned with a new instance for every segment and point, so
            // objects already added to a layer are not changed by later iterations.
            DocMapObject kdobj;
		    ObjContur conturl;
            try
            {
                    List<geomMeasureItem> _listToMeasure = new List<geomMeasureItem>();
                    // Both calls must run before the loops below, which read _segments, _points
                    // and _dictSrcParcel after these were cleared above.
                    InitLinksParcel(arrObjSel, _allprojsrc);
                    InitPointsSegmentsParcelPM(true);

                    #region Настройки параметров
                    // Each style is read from SetupParams by key, with the second argument as the
                    // fallback. Colours fall back to black for source (Isx) keys and red for
                    // project (Pro) keys. Line types fall back to 1 for keys ending in T and to 2
                    // otherwise.
                    Color _pIsxZuT = this.GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                    int _cbIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);

                    Color _pIsxZu = this.GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                    int _cbIsxZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);

                    Color _pIsxCZuT = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                    int _cbIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                    Color _pIsxCZu = this.GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                    int _cbIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);

                    Color _pProZuT = this.GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                    int _cbProZuT = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);

                    Color _pProZu = this.GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                    int _cbProZu = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);

                    Color _pProCZuT = this.GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                    int _cbProCZuT= GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                    Color _pProCZu = this.GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                    int _cbProCZu = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);


                    // Point styles come in triples keyed by prefix: p gives the pen colour, t the
                    // label colour and cb the point symbol type. The symbol type falls back to 6
                    // for keys ending in T and to 9 otherwise.
                    Color _pIsxZuPT = this.GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                    Color _tIsxZuPT = this.GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                    int _cbIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);

                    Color _pIsxZuP = this.GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                    Color _tIsxZuP = this.GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                    int _cbIsxZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);

                    Color _pIsxCZuPT = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                    Color _tIsxCZuPT = this.GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                    int _cbIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                    Color _pIsxCZuP = this.GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                    Color _tIsxCZuP = this.GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                    int _cbIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);

                    Color _pProZuPT = this.GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                    Color _tProZuPT = this.GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                    int _cbProZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                    Color _pProZuP = this.GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                    Color _tProZuP = this.GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                    int _cbProZuP = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);

                    Color _pProCZuPT = this.GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                    Color _tProCZuPT = this.GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                    int _cbProCZuPT = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                    Color _pProCZuP = this.GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                    Color _tProCZuP = this.GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                    int _cbProCZuP = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);
                    #endregion
                    // The project file's source points are fetched once here and reused by
                    // GetNumIsxP for every point label.
                    geomPointItem[] source_points = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                    // Each boundary segment becomes one map object with a two-vertex contour from
                    // (BegX, BegY) to (EndX, EndY). Only the T-suffixed line styles are applied
                    // here: ISX selects the source style and anything else the project style.
                    foreach (geomSegmentItem item in _segments)
                    {
                        kdobj = new DocMapObject("", -1, 1);
                        Color _color;
                        Color _colorT;
                        int _width;
                        if (item.ISX)
                        {
                            _color = _pIsxZuT;
                            _colorT = _color;
                            _width = _cbIsxZuT;
                            // The legend entry takes the same colour as the drawn line, so the key
                            // on the sheet matches the map.
                            UPMZU1.SetUseAndColor(UslObozType.uoGrIsxT, _color);
                            
                        }
                        else
                        {
                            _color = _pProZuT;
                            _colorT = _color;
                            _width = _cbProZuT;
                            UPMZU1.SetUseAndColor(UslObozType.uoGrProT, _color);

                        }
                        conturl = new ObjContur(_color, _width);
                        conturl.X.Add(item.BegX);
                        conturl.Y.Add(item.BegY);
                            
                        conturl.X.Add(item.EndX);
                        conturl.Y.Add(item.EndY);
                        kdobj.objContur.Add(conturl);

                        

                        if (_vgrid)
                        {
                            if (!_FrmNew) KDFormDocMapG.objMapData.objRegion.Add(kdobj);
                        }
                        else
                        {
                            if (!_FrmNew) KDFormDocMapVG.mapControl.objMapData.objRegion.Add(kdobj);
                        }

                    }
                    // Each turning point picks one of four style sets. The Isx flag in pntStatus
                    // chooses source or project, CZU chooses the part (CZu) keys, and pntEnough
                    // chooses the T keys. For example, a project point with CZU false and
                    // pntEnough true takes pProZuPT, tProZuPT and cbProZuPT and is recorded as
                    // uoPointProT.
                    foreach (geomPointItem item in _points)
                    {
                        Color _colorT;
                        Color _color;
                        Color _colorTL;
                        int _typePoint;
                        // pntStatus is tested as a bit mask, so a point counts as a source point
                        // whenever the Isx bit is set, whatever other bits it carries.
                        if ((((geomPointStatus)item.pntStatus) & geomPointStatus.Isx) == geomPointStatus.Isx)
                        {
                            if (!item.CZU)
                            {
                                if (item.pntEnough)
                                {
                                    _color = _pIsxZuPT;
                                    _colorTL = _tIsxZuPT;
                                    _typePoint = _cbIsxZuPT;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointIsxT, _color);
                                }
                                else
                                {
                                    _color = _pIsxZuP;
                                    _colorTL = _tIsxZuP;
                                    _typePoint = _cbIsxZuP;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointIsx, _color);
                                }
                            }
                            else
                            {
                                if (item.pntEnough)
                                {
                                    _color = _pIsxCZuPT;
                                    _colorTL = _tIsxCZuPT;
                                    _typePoint = _cbIsxCZuPT;
                                    // Part points are recorded under the same legend types as
                                    // whole-parcel points, here uoPointIsxT, but with the part
                                    // colour.
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointIsxT, _color);
                                }
                                else
                                {
                                    _color = _pIsxCZuP;
                                    _colorTL = _tIsxCZuP;
                                    _typePoint = _cbIsxCZuP;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointIsx, _color);
                                }
                            }
                        }
                        else
                        {
                            if (!item.CZU)
                            {
                                if (item.pntEnough)
                                {
                                    _color = _pProZuPT;
                                    _colorTL = _tProZuPT;
                                    _typePoint = _cbProZuPT;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointProT, _color);
                                }
                                else
                                {
                                    _color = _pProZuP;
                                    _colorTL = _tProZuP;
                                    _typePoint = _cbProZuP;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointPro, _color);
                                }
                            }
                            else
                            {
                                if (item.pntEnough)
                                {
                                    _color = _pProCZuPT;
                                    _colorTL = _tProCZuPT;
                                    _typePoint = _cbProCZuPT;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointProT, _color);
                                }
                                else
                                {
                                    _color = _pProCZuP;
                                    _colorTL = _tProCZuP;
                                    _typePoint = _cbProCZuP;
                                    UPMZU1.SetUseAndColor(UslObozType.uoPointPro, _color);
                                }
                            }
                        }
                        // The point symbol type goes into the DocMapObject. The contour carries
                        // pen width 2, the label colour and the point item itself.
                        kdobj = new DocMapObject(String.Empty, -1, _typePoint);
                        conturl = new ObjContur(_color, 2, _colorTL, item);

                        conturl.X.Add(item.pntX);
                        conturl.Y.Add(item.pntY);
                        kdobj.ID = -1;

                        // The object name is the point number text that GetNumIsxP builds from the
                        // view number, the linked point id and the source points. The -1 ID set
                        // just above is then replaced by the point's Id cast to int.
                        string _strVal = GetNumIsxP(item.pntNumView, item.pntUtPointId, source_points, _project.File.Id);
                        kdobj.Name = _strVal;
                        kdobj.ID = (int)item.Id;

                        conturl.Color = _color;
                        conturl.ColorLabel = _colorTL;
                        kdobj.objContur.Add(conturl);
                        if (_vgrid)
                        {
                            if (!_FrmNew) KDFormDocMapG.objMapPoint.objRegion.Add(kdobj);
                        }
                        else
                            if (!_FrmNew) KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(kdobj);

                    }
                    string _strTempTitlePlan;
                    
                    // Labels for the selected parcels. If FindFromSource returns true, the parcel
                    // gets no parcel or contour label here, but its parts are still examined
                    // below. Otherwise _findUp picks the source style (tKNZU, black) when true and
                    // the project style (tKNZUP, red) when false.
                    foreach (ALLObjectInfoItem item in arrObjSel)
                    {
                        bool _findUp = false;
                        if (!FindFromSource(item, _dictSrcParcel.Values, out _findUp))
                        {
                        double kastr_x = item.CenterX;
                      double kastr_y = item.CenterY;
                        // A parcel without points gets no label. The label reads the GetKN text, a
                        // slash and the GetPMSquare area, is placed at the parcel centre, and in
                        // the _formGeom path uses the negated parcel Id as its key.
                        if (item.Points.Length>0)
                        {
                            //KNZU
                            if (!_findUp)
                            {
                                UPMZU1.SetUseAndColor(UslObozType.uoZuPro, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                            if (_vgrid)
                                KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), kastr_x, kastr_y, false);
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), kastr_x, kastr_y, false);
                            }
                            else
                            {
                                UPMZU1.SetUseAndColor(UslObozType.uoZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (_vgrid)
                                KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kastr_x, kastr_y, false);
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kastr_x, kastr_y, false);
                            }
                            // Contour labels are added only when the parcel has more than one
                            // contour. Each one reads view number/parcel area(contour area), sits
                            // at the contour centre and uses int.MinValue as its key.
                            geomContourItem[] cl = geomContourItem.GetContourList(item.Id, geomContourTypeObject.cnParcel, item.zuVellenixlNumber);
                            if (cl.Length > 1)
                            {
                                foreach (geomContourItem item2 in cl)
                                {
                                    if (!_findUp)
                                    {
                                        UPMZU1.SetUseAndColor(UslObozType.uoContPro, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                        if (_vgrid)
                                            KDFormDocMapG.SetLabelMap(item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), item2.CenterX, item2.CenterY, false);
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), item2.CenterX, item2.CenterY, false);
                                    }
                                    else
                                    {
                                        UPMZU1.SetUseAndColor(UslObozType.uoContIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                        if (_vgrid)
                                            KDFormDocMapG.SetLabelMap(item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item2.CenterX, item2.CenterY, false);
                                        else
                                            KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item2.CenterX, item2.CenterY, false);
                                    }
                                }
                                
                            }
                        }
                        }
						
                        // If FindPartFromSource returns true, the part is skipped entirely. A part
                        // with no points gets no label. The label key is the negated part Id.
                        foreach (ALLObjPartInfoItem item2 in item.Parts)
                        {
                            bool _findUpP = false;
                            if (FindPartFromSource(item2, _dictSrcParcel.Values, out _findUpP)) continue;
                            if (item2.Points.Length>0)
                            {
                                if (!_findUpP)
                                {
                                    UPMZU1.SetUseAndColor(UslObozType.uoCZuPro, this.GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));
                                    // The part label takes the form "vellenixl number/part record
                                    // number/area". GetPMSquareS takes the part's own area string
                                    // together with the parcel area.
                                    if (_vgrid)
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), item2.CenterX, item2.CenterY, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-item2.Id, GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), item2.CenterX, item2.CenterY, false);
                                }
                                else
                                {
                                    UPMZU1.SetUseAndColor(UslObozType.uoCZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                    if (_vgrid)
                                        KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), item2.CenterX, item2.CenterY, false);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(-item2.Id, GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), item2.CenterX, item2.CenterY, false);
                                    
                                }
                            }
                        }
                    }
                    // Every source parcel is labelled in the source colour. The _title flag passed
                    // to SetLabelMap is reset to false when the parcel's vellenixl number matches
                    // a selected or project parcel.
                    foreach (ALLObjectInfoItem item in _dictSrcParcel.Values)
                    {
                        foreach (ALLObjectInfoItem item2 in arrObjSel)
                        {
                            if (item.zuVellenixlNumber == item2.zuVellenixlNumber) _title = false;
                        }
                        // The name checks compare vellenixl numbers against every selected item
                        // and every object in the first item's project. The project list is
                        // fetched again for each source parcel.
                        ALLObjectInfoItem[] _arrPrch = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem item2 in _arrPrch)
                        {
                            if (item.zuVellenixlNumber == item2.zuVellenixlNumber) _title = false;
                        }
                        // Source parcels always use the tKNZU or tKNCZU colours and the uoZuIsx,
                        // uoContIsx and uoCZuIsx legend types. Their label texts and keys follow
                        // the same pattern as the selected parcels, and their parts are not
                        // filtered through FindPartFromSource.
                        double kastr_x = item.CenterX;
                        double kastr_y = item.CenterY;
                        if (item.Points.Length > 0)
                        {
                            //KNZU
                            UPMZU1.SetUseAndColor(UslObozType.uoZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (_vgrid)
                                KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kastr_x, kastr_y, _title);
                            else
                                KDFormDocMapVG.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber) + "/" + GetPMSquare(item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), kastr_x, kastr_y, _title);
                            
                            //Contour
                            geomContourItem[] cl = geomContourItem.GetContourList(item.Id, geomContourTypeObject.cnParcel, item.zuVellenixlNumber);
                            // As for the selected parcels, a single-contour source parcel gets
                            // only its parcel label and no contour labels.
                            if (cl.Length > 1)
                            {
                                foreach (geomContourItem item2 in cl)
                                {
                                    UPMZU1.SetUseAndColor(UslObozType.uoContIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (_vgrid)
                                        KDFormDocMapG.SetLabelMap(item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item2.CenterX, item2.CenterY, _title);
                                    else
                                        KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, item2.cnNumberViewParcel + "/" + GetPMSquare(item.pmSquare) + "(" + GetPMSquare(item2.cnArea) + ")", this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item2.CenterX, item2.CenterY, _title);

                                }
                            }
                        }
                        foreach (ALLObjPartInfoItem item2 in item.Parts)
                        {
                            if (item2.Points.Length > 0)
                            {
                                UPMZU1.SetUseAndColor(UslObozType.uoCZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                if (_vgrid)
                                    KDFormDocMapG.SetLabelMap(GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), item2.CenterX, item2.CenterY, _title);
                                else
                                    KDFormDocMapVG.mapControl.SetLabelMap(-item2.Id, GetKN(item.zuVellenixlNumber) + "/" + item2.partNumberRecord + "/" + GetPMSquareS(item2.dopSquareStr, item.pmSquare), this.GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), item2.CenterX, item2.CenterY, _title);
                            }
                        }
                    } 

                    // The page text is empty when FistPageNum is 0 and otherwise its decimal form,
                    // so 5 gives "5".
                    _strTempTitlePlan = FistPageNum != 0 ? FistPageNum.ToString() : "";
                    if (_vgrid)
                    {
                        // In the _formGeomMI path the form is shown only for format setup. count
                        // rises by one whether the dialog returns OK or not, and nothing is
                        // inserted into the document.
                        KDFormDocMapG.FormatEdit = true;
                        KDFormDocMapG.Used = false;
                        KDFormDocMapG.Text = "Настройка печати - проект межевания";
                        KDFormDocMapG.PrintUO  = _mp.UO;
                        KDFormDocMapG.tsDocCreate.Visible = false;
                        if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                        {
                            int _ft = KDFormDocMapG.FormatSize;
                            
                            count++;

                        }
                        else
                        {
                            count++;
                        }
                    }
                    else
                    {
                        // The label setup, the legend flag and, for a single selected parcel only,
                        // objectId are set before ShowDialog, so the dialog starts from these
                        // values.
                        KDFormDocMapVG.Text = "Настройка печати - проект межевания";
                        KDFormDocMapVG.mapControl.HTML = false;
                        KDFormDocMapVG.mapControl.LSetup = _lsSetup;
                        KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                        if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
                        if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                        {

                            // _ft is the format chosen in the dialog and is passed unchanged with
                            // every image.
                            int _ft = KDFormDocMapVG.mapControl.ReturnMap.Format;
                            
                            
                            int file = 0;
                            bool PS = false;
                            
                            foreach (string fn in KDFormDocMapVG.mapControl.ReturnMap.File)
                            {
                                file++;
                                DOCX_GeoBuildingPlan_NMP3(document, _ft, KDFormDocMapVG.PathMapLocal, fn, _strTempTitlePlan, "88899",KDFormDocMapVG.mapControl.ReturnMap.Scale[file-1], dir, "CHERTEJ_" + file.ToString(), UPMZU1, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), file, _mp.UO, PS, true, false, KDFormDocMapVG.mapControl.ReturnMap.File.Count == file);
                                if (file < KDFormDocMapVG.mapControl.ReturnMap.File.Count) document.InsertSectionBreak(true, true);
                            }
                        }
                        else
                        {
                            // On cancel nothing is written to the document and count rises by one.
                            // After OK, count keeps the value it had.
                            count++;
                        }
                    }
                }
            
			
            catch (Exception ex)
            {
                // Any exception from the drawing or the dialogs is shown to the user and not
                // rethrown, so the caller gets count as it stood when the error occurred.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Both forms are disposed and their fields set to null whether the method
                // succeeded or failed. A later call that finds them null builds a fresh form, and
                // GC.Collect then forces a collection after the disposal.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                KDFormDocMapG = null;
                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;
                GC.Collect();
            }
        }
        #endregion

        /// <summary>
        /// Sets the top, bottom, left and right margins of a DocX table cell to one fixed value, so
        /// the cell is padded evenly on all sides.
        /// </summary>
        public void SetMargin(Cell cell)
        {
            cell.MarginBottom = 1.88976383209229;
            cell.MarginTop = 1.88976383209229;
            cell.MarginLeft = 1.88976383209229;
            cell.MarginRight = 1.88976383209229;
        }
        
        #endregion
    }
}
