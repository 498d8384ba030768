/*
 * Builds the land-plot drawing pages of a report, as DOCX pages or as HTML pages.
 * DOCX_PrintPlanDataMP uses one of two map forms, depending on garveRo.MI.CheckMapInfo: a
 * _formGeomMI or a _formGeom. It fills that form with boundary segments, numbered points, and
 * labels for plots, contours, parts and reallocations, and records each legend symbol it uses in
 * an UslOboz8 list. It then shows the form as a dialog and turns every map image the dialog
 * returns into one page. The class fields _points, _segments, _dictSrcParcel, KDFormDocMapG and
 * KDFormDocMapVG are shared state. The finally block disposes both form fields and sets them to
 * null.
 */
namespace norviVo
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using alvaVel;
    using kiCommonType;
    using aldeLia;
    using System.Windows.Forms;
    using garveRo;

    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Returns true only when the map dialog closes with OK and a page has been written for
        /// each returned image. It returns false when the dialog is cancelled or an exception is
        /// caught. html selects the output: htmlfile receives the pages when it is true, and
        /// document receives them when it is false. arrObjSel must hold at least one element,
        /// because arrObjSel[0] is read before the try block, so an empty array throws to the
        /// caller instead of reaching the error message.
        /// </summary>
        public bool DOCX_PrintPlanDataMP(bool html, HTMLFile htmlfile, Novacode.DocX document, ALLObjectInfoItem[] arrSel, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp,int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // AllSrc comes from _mp rather than from a parameter and is passed on to
            // InitLinksParcel.
            bool AllSrc = _mp.AllSrc;
            // Legend collector: each SetUseAndColor call below marks one legend symbol type as
            // used, with a colour, and the finished list goes to every page builder.
            UslOboz8 _listObozMP9str = new UslOboz8();
            // marker becomes the base value of the last SetLabelMap argument for source plots
            // further down. Only the operation of the first selected object is checked, so later
            // elements of arrObjSel do not affect it.
            bool marker = false;
            if (arrObjSel[0].zuOperation == ALLZUOperation.Создать || arrObjSel[0].zuOperation == ALLZUOperation.Создать_часть || arrObjSel[0].zuOperation == ALLZUOperation.Уточнить)
                marker = true;
            else marker = false;
            // Empties the shared point and segment fields before the Init calls below, because the
            // segment and point loops iterate exactly these fields.
            _points.Clear();
            _segments.Clear();

            // MI decides, for the rest of the method, which of the two form fields receives the
            // geometry, the labels and the dialog settings.
            bool MI = garveRo.MI.CheckMapInfo();

            // plug stays true only when an existing form is reused. In that case the segment
            // regions, length labels and point regions below are not added, while plot, part and
            // reallocation labels are still added.
            bool plug = true;

            // The label setup file path is the plot file's document directory, a backslash and the
            // file Id followed by ".xml". Only the _formGeom branch uses it, as LSetup.
            LabelSetup _lsetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            if (MI)
            {
                // A new form is created when none is stored or when _mp.Tabl11 is false; otherwise
                // the stored form is kept and flagged with Exist.
                if (KDFormDocMapG == null || _mp.Tabl11 == false)
                {
                    plug = false;
                    // The form is built from the selected objects, and its server path is taken
                    // from the first object's parent file directory.
                    KDFormDocMapG = new _formGeomMI(arrObjSel);
                    KDFormDocMapG._server = arrObjSel[0].FileParent.flDir; ;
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
                if (KDFormDocMapVG == null || _mp.Tabl11 == false)
                {
                    plug = false;
                    // The _formGeom path sets the same server directory through PathServer and
                    // turns the preview mode of its map control on.
                    KDFormDocMapVG = new _formGeom(arrObjSel);
                    KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir; ;
                    KDFormDocMapVG.mapControl._preview = true;
                }
                else
                {
                    KDFormDocMapVG.Exist = true;
                }
            }


            // _region and _contur are reassigned for every segment and every point, so each map
            // object gets its own new instances.
            DocMapObject _region;
            ObjContur _contur;

            // Every path out of this block, whether a return or a caught exception, runs the
            // finally block, which disposes both forms.
            try
            {
                List<geomMeasureItem> _listingRef = new List<geomMeasureItem>();

                // InitLinksParcel and InitPointsSegmentsParcel run before the loops below, which
                // read _dictSrcParcel, _segments and _points.
                InitLinksParcel(arrObjSel, AllSrc);

                InitPointsSegmentsParcel(arrSel, true);
                // Segment styles come in eight colour and line-type pairs: source or project,
                // plain plot or part plot (C keys), and T or non-T keys. Each is read from
                // SetupParams with a fallback: black for source, red for project, line type 1 for
                // T keys and 2 for the others.
                Color colSIsx = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                int liSIsx = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZuT", true), 1);
                Color colSIsxN = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
                int liSIsxN = GetTypeLineFromParam(SetupParams.GetValue("cbIsxZu", true), 2);
                Color colSIsxC = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
                int liSIsxC = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZuT", true), 1);
                Color colSIsxNC = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
                int liSIsxNC = GetTypeLineFromParam(SetupParams.GetValue("cbIsxCZu", true), 2);
                Color colSPro = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                int liSPro = GetTypeLineFromParam(SetupParams.GetValue("cbProZuT", true), 1);
                Color colSProN = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
                int liSProN = GetTypeLineFromParam(SetupParams.GetValue("cbProZu", true), 2);
                Color colSProC = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
                int liSProC = GetTypeLineFromParam(SetupParams.GetValue("cbProCZuT", true), 1);
                Color colSProNC = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
                int liSProNC = GetTypeLineFromParam(SetupParams.GetValue("cbProCZu", true), 2);

                // Point styles add a text colour taken from the t-prefixed keys next to the symbol
                // colour from the p-prefixed keys. The fallback point type is 6 for T keys and 9
                // for the others.
                Color colPIsx = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color colPIsxT = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                int liPIsx = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);
                Color colPIsxN = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color colPIsxNT = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                int liPIsxN = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 9);
                Color colPIsxC = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color colPIsxCT = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                int liPIsxC = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);
                Color colPIsxNC = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color colPIsxNCT = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                int liPIsxNC = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 9);
                Color colPPro = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
                Color colPProT = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);
                int liPPro = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);
                Color colPProN = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
                Color colPProNT = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
                int liPProN = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 9);
                Color colPProC = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
                Color colPProCT = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
                int liPProC = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);
                Color colPProNC = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
                Color colPProNCT = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
                int liPProNC = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 9);


                // Source points of the project file, used by GetNumIsxP below to build each
                // point's label text.
                geomPointItem[] _PointsSrc = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // Отрезки
                foreach (geomSegmentItem _segment in _segments)
                {
                    Color col;
                    Color col1;
                    int li;

                    // Each segment becomes its own region with an empty name, ID -1 and third
                    // argument 1, holding a single two-vertex contour.
                    _region = new DocMapObject("", -1, 1);
                    // Bit 1 of segStatus selects the source style, otherwise the project style.
                    // For example, a status of 3 or 1 gives source, and a status of 2 gives
                    // project. CZU then picks the part-plot (C) variant and Enough picks the T
                    // variant, and the legend type depends only on source or project and on
                    // Enough.
                    if (((int)_segment.segStatus & 1) == 1)
                    {
                        if (!_segment.CZU)
                        {
                            if (_segment.Enough)
                            {
                                col = colSIsx;
                                col1 = col;
                                li = liSIsx;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = colSIsxN;
                                col1 = col;
                                li = liSIsxN;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                        else
                        {
                            if (_segment.Enough)
                            {
                                col = colSIsxC;
                                col1 = col;
                                li = liSIsxC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrIsxT, col);
                            }
                            else
                            {
                                col = colSIsxNC;
                                col1 = col;
                                li = liSIsxNC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrIsx, col);
                            }
                        }
                    }
                    else
                    {
                        if (!_segment.CZU)
                        {
                            if (_segment.Enough)
                            {
                                col = colSPro;
                                col1 = col;
                                li = liSPro;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = colSProN;
                                col1 = col;
                                li = liSProN;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                        else
                        {
                            if (_segment.Enough)
                            {
                                col = colSProC;
                                col1 = col;
                                li = liSProC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrProT, col);
                            }
                            else
                            {
                                col = colSProNC;
                                col1 = col;
                                li = liSProNC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoGrPro, col);
                            }
                        }
                    }

                    // The contour gets the chosen colour and line type, then the segment's begin
                    // and end coordinates as its only two vertices.
                    _contur = new ObjContur(col, li);
                    _contur.X.Add(_segment.BegX); _contur.Y.Add(_segment.BegY);
                    _contur.X.Add(_segment.EndX); _contur.Y.Add(_segment.EndY);
                    _region.objContur.Add(_contur);

                    if (MI)
                    {
                        // Segments are drawn only on a newly created form, so a reused form keeps
                        // its existing geometry.
                        if (plug == false)
                        {
                            // The length label is the Euclidean distance formatted with "0.##" and
                            // placed at the segment midpoint. For example, (0,0) to (1,1) gives
                            // 1.41421…, shown as "1.41" at (0.5, 0.5).
                            string _xl = (Math.Sqrt((_segment.BegX - _segment.EndX) * (_segment.BegX - _segment.EndX) +
                                (_segment.BegY - _segment.EndY) * (_segment.BegY - _segment.EndY))).ToString("0.##");
                            KDFormDocMapG.objMapData.objRegion.Add(_region);
                            KDFormDocMapG.SetLabelPromer(_xl, col1, (_segment.BegX + _segment.EndX) / 2, (_segment.BegY + _segment.EndY) / 2, false);
                        }
                    } 
                    else
                    {
                        if (plug == false)
                        {
                            // Same length calculation and midpoint placement for the map control
                            // of _formGeom, with the label in the segment's colour.
                            string _xl = (Math.Sqrt((_segment.BegX - _segment.EndX) * (_segment.BegX - _segment.EndX) +
                                (_segment.BegY - _segment.EndY) * (_segment.BegY - _segment.EndY))).ToString("0.##");
                            KDFormDocMapVG.mapControl.objMapData.objRegion.Add(_region);
                            KDFormDocMapVG.mapControl.SetLabelPromer(_xl, col1, (_segment.BegX + _segment.EndX) / 2, (_segment.BegY + _segment.EndY) / 2, false);
                        }
                    }
                }

                // Points repeat the segment style choice, but bit 2 of pntStatus selects source.
                // For example, status 2 or 3 gives source, and status 1 gives project. coll is the
                // label colour and li is the point type.
                foreach (geomPointItem _point in _points)
                {
                    Color col;
                    Color coll;
                    int li;
                    if (((int)_point.pntStatus & 2) == 2)
                    {
                        if (!_point.CZU)
                        {
                            if (_point.pntEnough)
                            {
                                col = colPIsx;
                                coll = colPIsxT;
                                li = liPIsx;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointIsxT, col);
                            }
                            else
                            {
                                col = colPIsxN;
                                coll = colPIsxNT;
                                li = liPIsxN;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointIsx, col);
                            }
                        }
                        else
                        {
                            if (_point.pntEnough)
                            {
                                col = colPIsxC;
                                coll = colPIsxCT;
                                li = liPIsxC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointIsxT, col);
                            }
                            else
                            {
                                col = colPIsxNC;
                                coll = colPIsxNCT;
                                li = liPIsxNC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointIsx, col);
                            }
                        }
                    }
                    else
                    {
                        if (!_point.CZU)
                        {
                            if (_point.pntEnough)
                            {
                                col = colPPro;
                                coll = colPProT;
                                li = liPPro;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else
                            {
                                col = colPProN;
                                coll = colPProNT;
                                li = liPProN;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                        else
                        {
                            if (_point.pntEnough)
                            {
                                col = colPProC;
                                coll = colPProCT;
                                li = liPProC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointProT, col);
                            }
                            else
                            {
                                col = colPProNC;
                                coll = colPProNCT;
                                li = liPProNC;
                                _listObozMP9str.SetUseAndColor(UslObozType.uoPointPro, col);
                            }
                        }
                    }
                    // Unlike segment regions, a point region gets the point type as its third
                    // argument. Its contour gets colour, 2, label colour and the point item
                    // itself.
                    _region = new DocMapObject(String.Empty, -1, li);
                    _contur = new ObjContur(col, 2, coll, _point);
                    _contur.X.Add(_point.pntX); _contur.Y.Add(_point.pntY);
                    _region.ID = -1;
                    // Label text for the point, built by GetNumIsxP from the displayed number, the
                    // point Id and the source point list of this project file.
                    string _xl = GetNumIsxP(_point.pntNumView, (long)_point.pntUtPointId, _PointsSrc, _project.File.Id);
                    // A deleted point counts as deleted only when it is also a source point (bit
                    // 2). It then gets the deleted-point legend entry and a delete mark, and its
                    // region keeps the empty name and ID -1. Any other point's region takes the
                    // label text as its name and the point Id as its ID.
                    if (_point.pntIsDel && (((int)_point.pntStatus & 2) == 2))
                    {
                        _listObozMP9str.SetUseAndColor(UslObozType.uoPointIsxDel, col);
                        // Удалить пункт на обратном чертеже               
                        if (MI)
                        {
                            if (plug == false) KDFormDocMapG.SetDelPointMap(_xl, coll, _point.pntX, _point.pntY, true);                           
                        }
                        else
                        {
                            // The _formGeom call also passes the point Id, which the _formGeomMI
                            // call does not take.
                            if (plug == false) KDFormDocMapVG.mapControl.SetDelPointMap(_point.Id, _xl, coll, _point.pntX, _point.pntY, true);
                        }
                    }

                    else
                    {
                        _region.Name = _xl;
                        _region.ID = _point.Id;
                    }
                    _contur.Color = col;
                    _contur.ColorLabel = coll;

                    // The region is added in both the deleted and the normal case. As with
                    // segments, it is added only to a newly created form.
                    _region.objContur.Add(_contur);
                    if (MI)
                    {
                        if (plug == false) KDFormDocMapG.objMapPoint.objRegion.Add(_region);
                    }
                    else
                    {
                        if (plug == false) KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(_region);
                    }
                }

                // Selected plots get labels only when FindFromSource returns false. Its out flag
                // then chooses the style: false gives the project style (red, tKNZUP, uoZuPro),
                // and true gives the source style (black, tKNZU, uoZuIsx).
                foreach (ALLObjectInfoItem _parcel in arrObjSel)
                {
                    bool _изменить = false;
                    if (!FindFromSource(_parcel, _dictSrcParcel.Values, out _изменить))
                    {

                        // The plot label is centred on the plot's CenterX and CenterY. A plot with
                        // no points gets no plot or contour labels at all.
                        double _xParcelCenter = _parcel.CenterX;
                        double _yParcelCenter = _parcel.CenterY;

                        // Если не было связей и объект существует
                        if (_parcel.Points.Length != 0)
                        {
                            // Рисуем как внесённый
                            if (!_изменить)
                            {
                                _listObozMP9str.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                if (MI)
                                {
                                    // On the _formGeom branch the label key is the negated plot
                                    // Id, and part and reallocation labels use their own negated
                                    // Ids the same way.
                                    KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), _xParcelCenter, _yParcelCenter, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-_parcel.Id, GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), _xParcelCenter, _yParcelCenter, false);      
                            }
                            // Рисуем как исходный
                            else  
                            {
                                _listObozMP9str.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                if (MI)
                                {
                                    KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), _xParcelCenter, _yParcelCenter, false);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(-_parcel.Id, GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), _xParcelCenter, _yParcelCenter, false);
                            }

                            // Contours are looked up by plot Id, the ЗУ object type and the
                            // vellenixl number. They are labelled with cnNumberViewParcel at each
                            // contour centre, using int.MinValue as the key on the _formGeom
                            // branch.
                            geomContourItem[] cont = geomContourItem.GetContourList(_parcel.Id, geomContourTypeObject.ЗУ, _parcel.zuVellenixlNumber);
                            // Contour numbers are labelled only when the plot has more than one
                            // contour. A single-contour plot shows just its vellenixl number.
                            if (cont.Length > 1)
                            {
                                foreach (geomContourItem geomcontItem in cont)
                                {
                                    if (!_изменить)
                                    {
                                        _listObozMP9str.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                        if (MI)
                                        {
                                            KDFormDocMapG.SetLabelMap(geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), geomcontItem.CenterX, geomcontItem.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), geomcontItem.CenterX, geomcontItem.CenterY, false);
                                    }
                                    else
                                    {
                                        _listObozMP9str.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                        if (MI)
                                        {
                                            KDFormDocMapG.SetLabelMap(geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), geomcontItem.CenterX, geomcontItem.CenterY, false);
                                        }
                                        else KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), geomcontItem.CenterX, geomcontItem.CenterY, false);
                                    }
                                }
                            }

                        }
                    }


                    // Parts of every selected plot are checked, including plots that
                    // FindFromSource matched. FindPartFromSource and its out flag decide, for each
                    // part, whether it gets a label and in which style.
                    foreach (ALLObjPartInfoItem _part in _parcel.Parts)
                    {
                        bool _изменить2 = false;
                        if (!FindPartFromSource(_part, _dictSrcParcel.Values, out _изменить2))
                        {
                            // Если не было связей и объект существует
                            if (_part.Points.Length != 0)
                            {
                                // Рисуем как внесённый
                                if (!_изменить2)
                                {
                                    _listObozMP9str.SetUseAndColor(UslObozType.uoCZuPro, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red));
                                    if (MI)
                                    {
                                        // Part labels are the plot's vellenixl number, a slash and
                                        // the part record number, placed at the part centre.
                                        KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), _part.CenterX, _part.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red), _part.CenterX, _part.CenterY, false);
                                }
                                // Рисуем как исходный
                                else
                                {
                                    // The source style for parts uses the tKNCZU colour, black by
                                    // default, and the uoCZuIsx legend type.
                                    _listObozMP9str.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                                    if (MI)
                                    {
                                        KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), _part.CenterX, _part.CenterY, false);
                                    }
                                    else KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), _part.CenterX, _part.CenterY, false);                                                              
                                }
                            }
                        }
                    }



                    // Each reallocation's Parts string holds '|'-separated entries, and the text
                    // before the first '$' of an entry is the label. For example, "A$1|$2|" yields
                    // one label "A": "$2" has an empty first field and the trailing empty entry is
                    // skipped.
                    ALLReallocation[] rlist = ALLReallocation.GetList(_parcel);
                    foreach (ALLReallocation rel2 in rlist)
                        foreach (string relPart_ in rel2.Parts.Split('|'))
                        {
                            if (relPart_ != String.Empty)
                            {
                                string[] relPart3 = relPart_.Split('$');
                                string relPart1 = relPart3[0];
                                if (relPart1 != String.Empty)
                                {
                                    double relXX = rel2.X;
                                    double relYY = rel2.Y;

                                    // A reallocation stored at (0,0) is placed at the plot centre
                                    // instead, so a real position of exactly (0,0) cannot be used.
                                    if (rel2.X == 0 && rel2.Y == 0)
                                    {
                                        relXX = _parcel.CenterX;
                                        relYY = _parcel.CenterY;
                                    }

                                    if (MI)
                                    {
                                        // Reallocation labels are always black and are not
                                        // recorded in the legend list.
                                        KDFormDocMapG.SetLabelMap(relPart1, Color.Black, relXX, relYY, false);
                                    }
                                    else
                                    {
                                        KDFormDocMapVG.mapControl.SetLabelMap(-rel2.Id, relPart1, Color.Black, relXX, relYY, false);
                                    }
                                }
                            }
                        }

                }



                // ИСХОДНАЯ ГРАНИЦА ЗУ
                // Отрисовка уже имеющихся границ
                bool markerBase = marker;
                // Source plots are labelled here whether or not a selected plot matched them.
                // Their labels are always in the source style, and the marker argument varies per
                // plot.
                foreach (ALLObjectInfoItem _parcel in _dictSrcParcel.Values)
                {
                    // marker is reset from markerBase for every source plot, so clearing it for
                    // one plot does not carry over to the next.
                    marker = markerBase;
                    // marker is cleared when a selected plot has the same vellenixl number. For
                    // example, with markerBase true, a source plot whose number matches a selected
                    // plot is labelled with false.
                    foreach (ALLObjectInfoItem _parcel1 in arrObjSel)
                    {
                        // Marker is cleared when this source plot shares a vellenixl number with a
                        // selected plot or a project object. It is restored for each source plot.
                        if (_parcel.zuVellenixlNumber == _parcel1.zuVellenixlNumber) marker = false;
                    }

                    // marker is also cleared when any object in the first selected object's
                    // project list has the same number. This list is fetched again for every
                    // source plot.
                    ALLObjectInfoItem[] _shapesProc = arrObjSel[0].Project.GetObjectList(true);
                    foreach (ALLObjectInfoItem _par1 in _shapesProc)
                    {
                        if (_parcel.zuVellenixlNumber == _par1.zuVellenixlNumber) marker = false;
                    }

                    double _xParcelCenter = _parcel.CenterX;
                    double _yParcelCenter = _parcel.CenterY;

                    // As with selected plots, a source plot without points gets no plot or contour
                    // labels, but its parts are still checked below.
                    if (_parcel.Points.Length != 0)
                    {
                        _listObozMP9str.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                        if (MI)
                        {
                            KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), _xParcelCenter, _yParcelCenter, marker);
                        }
                        else KDFormDocMapVG.mapControl.SetLabelMap(-_parcel.Id, GetKN(_parcel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), _xParcelCenter, _yParcelCenter, marker);



                        geomContourItem[] cont = geomContourItem.GetContourList(_parcel.Id, geomContourTypeObject.ЗУ, _parcel.zuVellenixlNumber);
                        // Contour numbers are labelled only when the plot has more than one
                        // contour, always in the source colour and with the current marker.
                        if (cont.Length > 1)
                        {
                            foreach (geomContourItem geomcontItem in cont)
                            {
                                
                                _listObozMP9str.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                if (MI)
                                {
                                    KDFormDocMapG.SetLabelMap(geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), geomcontItem.CenterX, geomcontItem.CenterY, marker);
                                }
                                else KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, geomcontItem.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), geomcontItem.CenterX, geomcontItem.CenterY, marker);
                                
                            }
                        }
                    }


                    foreach (ALLObjPartInfoItem _part in _parcel.Parts)
                    {
                        // Если не было связей и объект существует
                        if (_part.Points.Length != 0)
                        {
                            // The prLab flag becomes false when a selected plot has the same
                            // vellenixl number but none of its parts has this part's record
                            // number. In that case the part label gets the last argument true, the
                            // same as when marker is set.
                            bool prLab = true;
                            // Example of prLab: a source part with record 2, and a selected plot
                            // with the same number whose parts are 1 and 3, gives prLab false. A
                            // selected plot with no matching number leaves prLab true.
                            foreach (ALLObjectInfoItem _parcel1 in arrObjSel)
                            {
                                if (_parcel1.zuVellenixlNumber == _parcel.zuVellenixlNumber)
                                {
                                    prLab = false;
                                    foreach (ALLObjPartInfoItem _part1 in _parcel1.Parts)
                                    {
                                        if (_part1.partNumberRecord == _part.partNumberRecord) prLab = true;
                                    }
                                }
                            }

                            _listObozMP9str.SetUseAndColor(UslObozType.uoCZuIsx, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black));
                            if (MI)
                            {
                                // The last argument is true when marker is still set for this plot
                                // or when prLab is false.
                                KDFormDocMapG.SetLabelMap(GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), _part.CenterX, _part.CenterY, (marker == true || prLab == false));
                            }
                            else KDFormDocMapVG.mapControl.SetLabelMap(-_part.Id, GetKN(_parcel.zuVellenixlNumber) + "/" + _part.partNumberRecord, GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black), _part.CenterX, _part.CenterY, (marker == true || prLab == false));
                           
                        }
                    }
                }

                // roman1 stays empty, so the page number text is just PageNum. arab is empty when
                // FistPageNum is 0 and holds its digits otherwise.
                string roman1 = "";
                string arab = FistPageNum != 0 ? FistPageNum.ToString() : "";

                if (MI)
                {
                    // Dialog settings for _formGeomMI: editable format, window title, legend flag
                    // from _mp.UO, and a new empty ImageMapFile that the dialog fills with image
                    // files and scales.
                    KDFormDocMapG.FormatEdit = true;
                    KDFormDocMapG.Used = false;
                    KDFormDocMapG.Text = "Настройка печати - Чертеж ЗУ";
                    KDFormDocMapG.PrintUO = _mp.UO;
                    KDFormDocMapG.ReturnMap = new ImageMapFile();
                    // Cancelling the dialog returns false without writing pages, and the finally
                    // block still disposes the forms.
                    if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
                    {

                        // In this branch the page format comes from FormatSize, while the
                        // _formGeom branch reads ReturnMap.Format.
                        int format = KDFormDocMapG.FormatSize;

                        int o = 0;

                        bool oMarkBeg = markbeg;

                        // Writes one page per returned image. o is 1-based, and File and Scale are
                        // read in step through Scale[o - 1]. For example, three files with index 5
                        // give page names CHERTEJ5_1 to CHERTEJ5_3, the multi-sheet flag is true
                        // for each, and the last-page flag is true only for o == 3.
                        foreach (string roman in KDFormDocMapG.ReturnMap.File)
                        {
                            o++;
                            // The HTML variant fills the template "13. Чертеж ЗУ.html" under
                            // _basepath and takes none of the markbeg, markend or last arguments.
                            if (!html) DOCX_GeoBuildingPlan_NMP3(document, format, KDFormDocMapG.KDMapInfo.PathMapLocal, roman, arab, PageNum.ToString() + roman1, KDFormDocMapG.ReturnMap.Scale[o - 1], dir, "CHERTEJ" + index.ToString() + "_" + o.ToString(), _listObozMP9str, (KDFormDocMapG.ReturnMap.File.Count > 1), o, _mp.UO, oMarkBeg, markend, last, KDFormDocMapG.ReturnMap.File.Count == o);
                            else htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", format, KDFormDocMapG.KDMapInfo.PathMapLocal, roman, arab, PageNum.ToString() + roman1, KDFormDocMapG.ReturnMap.Scale[o - 1], dir, "CHERTEJ" + index.ToString() + "_" + o.ToString(), _listObozMP9str, (KDFormDocMapG.ReturnMap.File.Count > 1), o, _mp.UO), true);
                            // markbeg is passed only to the first page. Every later page gets
                            // false, and markend and last are passed unchanged to every page.
                            oMarkBeg = false;
                        }

                        // Returning here skips the _formGeom branch below. The finally block still
                        // runs and disposes both forms.
                        return true;

                    }

                    return false;

                }

                // Only the _formGeom path reaches this point. It gets the label setup from the XML
                // path built above and a new empty ReturnMap.
                KDFormDocMapVG.Text = "Настройка печати - Чертеж ЗУ";
                KDFormDocMapVG.mapControl.LSetup = _lsetup;
                KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
                KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
                // The map control gets an objectId only when exactly one plot is selected.
                if (arrObjSel.Length == 1) KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;


                if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
                {

                    int ii = KDFormDocMapVG.mapControl.ReturnMap.Format;

                    int o = 0;

                    bool oMarkBeg = markbeg;

                    // Same page loop as the _formGeomMI branch: the same naming, Scale[o - 1]
                    // pairing, multi-sheet and last-page flags, and first-page-only markbeg.
                    foreach (string roman in KDFormDocMapVG.mapControl.ReturnMap.File)
                    {
                        o++;
                        if (!html) DOCX_GeoBuildingPlan_NMP3(document, ii, KDFormDocMapVG.PathMapLocal, roman, arab, PageNum.ToString() + roman1, KDFormDocMapVG.mapControl.ReturnMap.Scale[o - 1], dir, "CHERTEJ" + index.ToString() + "_" + o.ToString(), _listObozMP9str, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), o, _mp.UO, oMarkBeg, markend, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == o);
                        else htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\13. Чертеж ЗУ.html", ii, KDFormDocMapVG.PathMapLocal, roman, arab, PageNum.ToString() + roman1, KDFormDocMapVG.mapControl.ReturnMap.Scale[o - 1], dir, "CHERTEJ" + index.ToString() + "_" + o.ToString(), _listObozMP9str, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), o, _mp.UO), true);
                        oMarkBeg = false;
                    }
                    return true;

                }

                return false;

            }
            catch (Exception ex)
            {
                // Any exception from the drawing or page writing shows this message and returns
                // false. Pages written before the failure remain in document or htmlfile.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Both form fields are disposed and set to null on every exit from the try block.
                // A later call therefore finds them null and creates new forms with plug false,
                // unless other code assigns them in between.
                if (KDFormDocMapG != null) KDFormDocMapG.Dispose();
                KDFormDocMapG = null;

                if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose();
                KDFormDocMapVG = null;            //   Удаление классов
            }
        }
    }
}
