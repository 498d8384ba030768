/*
 * Builds a land-parcel boundary scheme and writes it into a Word document as one or more map
 * images. The selected parcels' segments, points and parcel labels become map objects with colours
 * and symbol IDs, and they go to the KDFormDocMapO map control or, when geocan is true, to the
 * geocan-side form objects. If the user declines the detailed plan, the file's other parcels are
 * outlined and each linked planned parcel gets a marker instead. Throughout, conturKDObject
 * collects every legend symbol used. After the print-settings dialog is confirmed, each returned
 * image goes to DOCX_GeoBuildingPlan_NMP2 together with conturKDObject. SetMargin gives a table
 * cell the same margin on all four sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using kiCommonType;
using aldeLia;
using garveRo;

using Novacode;

using System.Xml.Linq;
using System.Data;
using System.Xml.XPath;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Returns true once the user confirms the map dialog, and false on cancel or on any
        /// exception caught inside the try block. arrObjSel must hold at least one item: the
        /// LabelSetup construction reads arrObjSel[0] before the try block, so an empty array
        /// throws out of the method instead of reaching the catch. markbeg, markend and last are
        /// passed on to the page writer, and index and dir name and place the image files.
        /// </summary>
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // Stays true here. It is passed to InitLinksParcel only when the detailed plan is
            // accepted, and it gates the adjacent-parcel outline in the branch used when the plan
            // is declined.
            bool _prp = true; // Печатать прилегающие участки

            // Each SetUseAndColor call below records a legend symbol type with its colour. This
            // one object is then passed to every page that DOCX_GeoBuildingPlan_NMP2 writes.
            UslObozKPT conturKDObject = new UslObozKPT();

            // Every drawing step below branches on geocan. When it is false, everything goes to
            // KDFormDocMapO.mapControl; when it is true, it goes to the geocan-side form objects.
            bool geocan = MI.CheckMapInfo();
            bool Enter = false;
            // Enter is true only when the first selected object's operation is one of the three
            // listed, and false for an empty array. It later becomes the last SetLabelMap argument
            // for source-parcel labels.
            if (arrObjSel.Length > 0) Enter = (arrObjSel[0].zuOperation == ALLZUOperation.zuOperationEntryParcel || arrObjSel[0].zuOperation == ALLZUOperation.zuOperationEntryConturU || arrObjSel[0].zuOperation == ALLZUOperation.zuOperationMakeIsFromIn);

            // Both shared lists are emptied here. This keeps points and segments from an earlier
            // call out of this scheme before InitPointsSegmentsMP runs.
            _points.Clear();
            _segments.Clear();

            ObjectStyle _OStyle = new ObjectStyle();

            // Both forms are built from the selection whatever geocan says. Only the one geocan
            // picks is configured, filled and shown.
            _formGeomMI KDFormDocMapMI = new _formGeomMI(arrObjSel);
            _formGeom KDFormDocMapO = new _formGeom(arrObjSel);
            // The label settings path is the document directory of the first object's file, a
            // backslash, the file Id and ".xml". For example, Id 12 gives "<docdir>\12.xml".
            LabelSetup _lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            // Only the form that will be shown gets its server path and display options.
            if (geocan)
            {
                KDFormDocMapMI._server = arrObjSel[0].FileParent.flDir;
                KDFormDocMapMI.VisibleGrid = false;
                KDFormDocMapMI.MapSize = 4;
                KDFormDocMapMI.SXM = true;
            }
            else
            {
                KDFormDocMapO.PathServer = arrObjSel[0].FileParent.flDir;
                KDFormDocMapO.mapControl._preview = true;
            }

            try
            {
                // Defaults to drawing the detailed plan of existing parcels. The question is asked
                // only for the two EZ parcel kinds, and answering No switches to the
                // outline-and-marker branch further down.
                bool _isWriteExistingParcel = true;

                if (arrObjSel[0].zuName == ALLZUName.zuNameParcelEZ || arrObjSel[0].zuName == ALLZUName.zuNameVariantEZ)
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) _isWriteExistingParcel = false;

                // InitLinksParcel must run before InitPointsSegmentsMP, and both must run before
                // the loops below read _segments, _points, _dictSrcParcel and _ParcelLinks.
                if (_isWriteExistingParcel) InitLinksParcel(arrObjSel, _prp);
                else InitLinksParcel(arrObjSel, false);

                InitPointsSegmentsMP(false, arrObjSel, false);

                // Считываем все параметры в переменные
                Color _tColorISXP = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                // Each colour comes from a named setup parameter through GetColorFromParam, which
                // is also handed a default colour.
                Color _tColorProP = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);

                // Read here, but the parcel-label code below looks up the same two parameters
                // again at each use.
                Color _tColorKNZUP = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
                Color _tColorKNZU = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
                // These eight fixed colours are used only for points lying in entry-parcel
                // contours. The ones without Prp or Ent are used for planned points; the Pro and
                // Prp ones are used for source points.
                Color _tColorCFS_DPro = Color.Black;
                Color _tColorCFS_UPro = Color.Black;
                Color _tColorCFS_D = Color.Red;
                Color _tColorCFS_U = Color.Red;
                Color _tColorCFS_DPrp = Color.Blue;
                Color _tColorCFS_UPrp = Color.Blue;
                Color _tColorCFS_DEnt = Color.Red;
                Color _tColorCFS_UEnt = Color.Red;
                // Цвета прерывистых линий
                #region Цвета прерывистых линий
                Color _pC_ZTP = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
                Color _tC_ZTP = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
                // GetTypePointFromParam yields the point symbol ID that later becomes uslId, with
                // 6 passed as its default.
                int _pC_ZTPS = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuPT", true), 6);

                Color _pC_ZP = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
                Color _tC_ZP = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
                int _pC_ZPS = GetTypePointFromParam(SetupParams.GetValue("cbIsxZuP", true), 6);

                Color _pIC_ZTP = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
                Color _tIC_ZTP = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
                int _pIC_ZTPS = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 6);

                Color _pIC_ZP = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
                Color _tIC_ZP = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
                int _pIC_ZPS = GetTypePointFromParam(SetupParams.GetValue("cbIsxCZuP", true), 6);

                // For planned (non-ISX) points, the symbol and label colours stay black. Only
                // their symbol IDs come from setup parameters.
                Color _pP_ZTP = Color.Black;
                Color _tP_ZTP = Color.Black;
                int _pP_ZTPS = GetTypePointFromParam(SetupParams.GetValue("cbProZuPT", true), 6);

                Color _pP_ZP = Color.Black;
                Color _tP_ZP = Color.Black;
                int _pP_ZPS = GetTypePointFromParam(SetupParams.GetValue("cbProZuP", true), 6);

                Color _pPC_ZTP = Color.Black;
                Color _tPC_ZTP = Color.Black;
                int _pPC_ZTPS = GetTypePointFromParam(SetupParams.GetValue("cbProCZuPT", true), 6);

                Color _pPC_ZP = Color.Black;
                Color _tPC_ZP = Color.Black;
                int _pPC_ZPS = GetTypePointFromParam(SetupParams.GetValue("cbProCZuP", true), 6);
                #endregion

                // Выбор границ участков
                if (_isWriteExistingParcel)
                {
                    // _em and _con are reused for every segment, point and parcel in the loops
                    // below. Each is reassigned to a new instance before use, so no state carries
                    // over.
                    DocMapObject _em;
                    ObjContur _con;

                    // Отрисовка сегментов (линий )
                    #region Линии
                    foreach (geomSegmentItem rec in _segments)
                    {
                        // Each segment gets its own map object built with an empty name and the
                        // arguments -1 and 1.
                        _em = new DocMapObject(string.Empty, -1, 1);

                        Color col1, col2;
                        int tips;
                        // A segment whose status has the ISX flag is drawn in the source colour
                        // and recorded as uoGrIsxS. Any other segment uses the planned colour, red
                        // by default, and is recorded as uoGrProS.
                        if (((rec.segStatus & geomSegmentStatus.segSTATUS_ISX) == geomSegmentStatus.segSTATUS_ISX))
                        {
                            col1 = _tColorISXP;
                            col2 = _tColorISXP;
                            tips = 1;
                            conturKDObject.SetUseAndColor(UslObozType.uoGrIsxS, _tColorISXP);
                        }
                        else
                        {
                            col1 = _tColorProP;
                            col2 = _tColorProP;
                            tips = 1;
                            conturKDObject.SetUseAndColor(UslObozType.uoGrProS, _tColorProP);
                        }

                        // Each segment becomes a two-vertex contour from its begin point to its
                        // end point.
                        _con = new ObjContur(col1, tips);
                        _con.X.Add(rec.BegX);
                        _con.Y.Add(rec.BegY);
                        _con.X.Add(rec.EndX);
                        _con.Y.Add(rec.EndY);

                        _em.objContur.Add(_con);

                        // Segments go into objMapData. Points and vellenixl-number markers go into
                        // objMapPoint.
                        if (geocan) KDFormDocMapMI.objMapData.objRegion.Add(_em);
                        else KDFormDocMapO.mapControl.objMapData.objRegion.Add(_em);
                    }
                    #endregion

                    // Отрисовка точек
                    #region Точки
                    foreach (geomPointItem rec in _points)
                    {
                        // Название условного знака
                        string uslFT = string.Empty;
                        // Название шрифта
                        string uslFName = string.Empty;

                        // uslColAct is the symbol colour and uslColSpr the label colour. The two
                        // Avtor colours are used only for the entry-parcel overlay, and stay black
                        // otherwise.
                        Color uslColAct;
                        Color uslColSpr = Color.Black;
                        Color uslColAvtor = Color.Black;
                        Color uslColAvtorLabel = Color.Black;

                        int uslId;
                        int uslIdAct;

                        // Получаем тип точки  - доступ к базе данных
                        geomContourItem geoCn = geomContourItem.GetContourByPoint(rec.Id, string.Empty);
                        // Получаем вид контура, в который входит точка
                        geomContourVid geoCnVid = geomContourVid.cnVidSingle;
                        if (geoCn != null) geoCnVid = geoCn.cnVidContour;
                        // Получаем тип контура, в который входит точка
                        geomContourType geoCnType = geomContourType.cnTypeMid;
                        if (geoCn != null) geoCnType = geoCn.cnTypeContour;

                        // The status symbol is chosen from two flags: ISX status (source or
                        // planned) and CZU (the CZU symbol set or the ordinary one). Within each
                        // pair, both pntEnough branches assign the same values.
                        if ((rec.pntStatus & geomPointStatus.pntSTATUS_ISX) == geomPointStatus.pntSTATUS_ISX)
                        {
                            if (!rec.CZU)
                            {
                                if (!rec.pntEnough)
                                {
                                    uslColAct = _pC_ZTP;
                                    uslColSpr = _tC_ZTP;
                                    uslId = _pC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointIsxT, uslColAct);
                                    uslFT = _OStyle.FT_PT_ZU_ISX_T;
                                    uslFName = _OStyle.FT_TEXT_PT_ZU_ISX_T;
                                }
                                else
                                {
                                    uslColAct = _pC_ZTP;
                                    uslColSpr = _tC_ZTP;
                                    uslId = _pC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointIsxT, uslColAct);
                                    uslFT = _OStyle.FT_PT_ZU_ISX_T;
                                    uslFName = _OStyle.FT_TEXT_PT_ZU_ISX_T;
                                }
                            }
                            else
                            {
                                if (!rec.pntEnough)
                                {
                                    uslColAct = _pIC_ZTP;
                                    uslColSpr = _tIC_ZTP;
                                    uslId = _pIC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointIsxT, uslColAct);
                                    uslFT = _OStyle.FT_PT_CZU_ISX_T;
                                    uslFName = _OStyle.FT_TEXT_PT_CZU_ISX_T;
                                }
                                else
                                {
                                    uslColAct = _pIC_ZTP;
                                    uslColSpr = _tIC_ZTP;
                                    uslId = _pIC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointIsxT, uslColAct);
                                    uslFT = _OStyle.FT_PT_CZU_ISX_T;
                                    uslFName = _OStyle.FT_TEXT_PT_CZU_ISX_T;
                                }
                            }

                            // uslIdAct keeps the status symbol before the entry-parcel override
                            // below replaces uslId.
                            uslIdAct = uslId;

                            // Points in entry-parcel contours switch uslId to 84, 85 or 86 for
                            // left, right or middle contours. Left and right also record a legend
                            // entry; middle does not. For example, a source point in a left
                            // contour gets uslId 84 with the black _tColorCFS_DPro colours.
                            if (geoCnVid == geomContourVid.cnVidEntryParcel)
                            {
                                if (geoCnType == geomContourType.cnTypeLeft)
                                {
                                    uslColAvtor = _tColorCFS_DPro;
                                    uslColAvtorLabel = _tColorCFS_UPro;
                                    uslId = 84;
                                    conturKDObject.SetUseAndColor(UslObozType.uoGrDownIsx, uslColAvtor);
                                }
                                if (geoCnType == geomContourType.cnTypeRight)
                                {
                                    uslColAvtor = _tColorCFS_DPrp;
                                    uslColAvtorLabel = _tColorCFS_UPrp;
                                    uslId = 85;
                                    conturKDObject.SetUseAndColor(UslObozType.uoGrUpIsx, uslColAvtor);
                                }
                                if (geoCnType == geomContourType.cnTypeMid)
                                {
                                    uslColAvtor = Color.Black;
                                    uslColAvtorLabel = Color.Black;
                                    uslId = 86;
                                }
                            }
                        }
                        else
                        {
                            if (!rec.CZU)
                            {
                                if (!rec.pntEnough)
                                {
                                    uslColAct = _pP_ZTP;
                                    uslColSpr = _tP_ZTP;
                                    uslId = _pP_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointProT, uslColAct);
                                    uslFT = _OStyle.FT_PT_ZU_PRO_T;
                                    uslFName = _OStyle.FT_TEXT_PT_ZU_PRO_T;
                                }
                                else
                                {
                                    uslColAct = _pP_ZTP;
                                    uslColSpr = _tP_ZTP;
                                    uslId = _pP_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointProT, uslColAct);
                                    uslFT = _OStyle.FT_PT_ZU_PRO_T;
                                    uslFName = _OStyle.FT_TEXT_PT_ZU_PRO_T;
                                }
                            }
                            else
                            {
                                if (!rec.pntEnough)
                                {
                                    uslColAct = _pPC_ZTP;
                                    uslColSpr = _tPC_ZTP;
                                    uslId = _pPC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointProT, uslColAct);
                                    uslFT = _OStyle.FT_PT_CZU_PRO_T;
                                    uslFName = _OStyle.FT_TEXT_PT_CZU_PRO_T;
                                }
                                else
                                {
                                    uslColAct = _pPC_ZTP;
                                    uslColSpr = _tPC_ZTP;
                                    uslId = _pPC_ZTPS;

                                    conturKDObject.SetUseAndColor(UslObozType.uoPointProT, uslColAct);
                                    uslFT = _OStyle.FT_PT_CZU_PRO_T;
                                    uslFName = _OStyle.FT_TEXT_PT_CZU_PRO_T;
                                }
                            }

                            uslIdAct = uslId;

                            // This is the planned-point counterpart of the override above. Here
                            // all three contour types use red.
                            if (geoCnVid == geomContourVid.cnVidEntryParcel)
                            {
                                if (geoCnType == geomContourType.cnTypeLeft)
                                {
                                    uslColAvtor = _tColorCFS_D;
                                    uslColAvtorLabel = _tColorCFS_U;
                                    uslId = 84;
                                    conturKDObject.SetUseAndColor(UslObozType.uoGrDownPro, uslColAvtor);
                                }
                                if (geoCnType == geomContourType.cnTypeRight)
                                {
                                    uslColAvtor = _tColorCFS_DEnt;
                                    uslColAvtorLabel = _tColorCFS_UEnt;
                                    uslId = 85;
                                    conturKDObject.SetUseAndColor(UslObozType.uoGrUpPro, uslColAvtor);
                                }
                                if (geoCnType == geomContourType.cnTypeMid)
                                {
                                    uslColAvtor = Color.Red;
                                    uslColAvtorLabel = Color.Red;
                                    uslId = 86;
                                }
                            }
                        }

                        // Элемент карты
                        _em = new DocMapObject(string.Empty, -1, uslId);

                        // Only overridden points take this case. They get an extra map object,
                        // _em2, that carries the status symbol and status colours and is added to
                        // the point layer first. The main object then takes the override symbol,
                        // and uslColAct becomes the Avtor colour. All other points skip the switch
                        // and keep their status colour.
                        switch (uslId)
                        {
                            case 84:
                            case 85:
                            case 86:
                                // The radius is set only on overridden points.
                                _em.Radius = rec.pntRadius;
                                DocMapObject _em2 = new DocMapObject(string.Empty, -1, uslIdAct);
                                ObjContur _con2 = new ObjContur(uslColAct, 2, uslColSpr, rec);

                                _con2.X.Add(rec.pntX);
                                _con2.Y.Add(rec.pntY);

                                // The two earlier assignments are overwritten, so _em2 always ends
                                // up with the point's Id as its ID and an empty name.
                                _em2.ID = -1;
                                _em2.Name = "";
                                _em2.ID = (int)rec.Id;

                                _con2.Color = uslColAct;
                                _con2.ColorLabel = uslColSpr;

                                _em2.objContur.Add(_con2);

                                if (geocan)
                                {
                                    KDFormDocMapG.objMapPoint.objRegion.Add(_em2);
                                }
                                else KDFormDocMapO.mapControl.objMapPoint.objRegion.Add(_em2);

                                uslColAct = uslColAvtor;
                                break;
                        }

                        // The main point contour is built from uslColAct, which at this point is
                        // either the status colour or, for overridden points, the Avtor colour.
                        _con = new ObjContur(uslColAct, 2, uslColSpr, rec);

                        _con.X.Add(rec.pntX);
                        _con.Y.Add(rec.pntY);

                        _em.ID = -1;
                        // rec.pntNumViewKKR_Graph supplies the text used to label the point.
                        string numPoint = rec.pntNumViewKKR_Graph;

                        // A deleted source point is recorded as uoPointIsxDel and gets its number
                        // through a separate SetLabelMap call with true as the last argument. Its
                        // map object keeps an empty name and ID -1. Every other point carries its
                        // number as the object name and its Id as the object ID.
                        if (rec.pntIsDel & ((rec.pntStatus & geomPointStatus.pntSTATUS_ISX) == geomPointStatus.pntSTATUS_ISX))
                        {
                            conturKDObject.SetUseAndColor(UslObozType.uoPointIsxDel, uslColAct);
                            uslFName = _OStyle.FT_TEXT_ZU_ISX_DEL;

                            if (geocan)
                            {
                                KDFormDocMapG.SetLabelMap(numPoint, uslColSpr, rec.pntX, rec.pntY, true);
                            }
                            else KDFormDocMapO.mapControl.SetLabelMap((int)rec.Id, numPoint, uslColSpr, rec.pntX, rec.pntY, true);
                        }
                        else
                        {
                            _em.Name = numPoint;
                            _em.ID = (int)rec.Id;
                        }

                        _con.Color = uslColAct;
                        _con.ColorLabel = uslColSpr;

                        // Each point ends as a single-vertex contour in the point layer, kept
                        // apart from the segment data layer.
                        _em.objContur.Add(_con);

                        if (geocan)
                        {
                            KDFormDocMapG.objMapPoint.objRegion.Add(_em);
                        }
                        else KDFormDocMapO.mapControl.objMapPoint.objRegion.Add(_em);

                    }
                    #endregion

                    // Отрисовка основных участков
                    foreach (ALLObjectInfoItem item in arrObjSel)
                    {
                        bool _b = false;
                        bool _br;

                        // Selected items that FindFromSource matches in _dictSrcParcel are not
                        // labelled here; the source-parcel loop below labels every _dictSrcParcel
                        // entry. For the others, _b from FindFromSource decides between the
                        // planned and source label styles.
                        bool _fnd = FindFromSource(item, _dictSrcParcel.Values, out _b, out _br);
                        if (!_fnd)
                        {
                            double zuMapCenterX = item.CenterX;
                            double zuMapCenterY = item.CenterY;

                            // An item with no points gets no label.
                            if (item.Points.Length > 0)
                            {
                                // When _b is false, the label uses the planned colour (tKNZUP, red
                                // by default) and uoZuPro. When it is true, it uses the source
                                // colour (tKNZU, black by default) and uoZuIsx. On the
                                // KDFormDocMapO path the label ID is the negated item Id.
                                if (!_b)
                                {
                                    conturKDObject.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                    if (geocan)
                                    {
                                        KDFormDocMapMI.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), zuMapCenterX, zuMapCenterY, false);
                                    }
                                    else KDFormDocMapO.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), zuMapCenterX, zuMapCenterY, false, false);
                                }
                                else
                                {
                                    conturKDObject.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (geocan)
                                    {
                                        KDFormDocMapMI.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), zuMapCenterX, zuMapCenterY, false);
                                    }
                                    else KDFormDocMapO.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), zuMapCenterX, zuMapCenterY, false, false);
                                }

                                // В контуре нескольно участков - выводим их тоже
                                geomContourItem[] items = geomContourItem.GetContourList(item.Id, geomContourTypeObject.cnTypeObjParcel, item.zuVellenixlNumber);
                                // Contour labels are written only when a parcel has more than one
                                // contour, so a single-contour parcel shows just its parcel label.
                                // Contour labels on the KDFormDocMapO path all share int.MinValue
                                // as their ID.
                                if (items.Length > 1)
                                {
                                    foreach (geomContourItem ri in items)
                                    {
                                        if (!_b)
                                        {
                                            conturKDObject.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                            if (geocan)
                                            {
                                                KDFormDocMapMI.SetLabelMap(ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), ri.CenterX, ri.CenterY, false);
                                            }
                                            else KDFormDocMapO.mapControl.SetLabelMap(-2147483648, ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), ri.CenterX, ri.CenterY, false, false);
                                        }
                                        else
                                        {
                                            conturKDObject.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                            if (geocan)
                                            {
                                                KDFormDocMapMI.SetLabelMap(ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ri.CenterX, ri.CenterY, false);
                                            }
                                            else KDFormDocMapO.mapControl.SetLabelMap(-2147483648, ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ri.CenterX, ri.CenterY, false, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Собственно участки
                    bool enterBase = Enter;
                    // Every source parcel is labelled in the source colour. Enter is reset from
                    // enterBase for each one, so a match for one parcel does not change the next
                    // parcel's label.
                    foreach (ALLObjectInfoItem zuSrc in _dictSrcParcel.Values)
                    {
                        double zuMapCenterX = zuSrc.CenterX;
                        double zuMapCenterY = zuSrc.CenterY;
                        Enter = enterBase;

                        foreach (ALLObjectInfoItem item in arrObjSel)
                        {
                            // Enter is restored for each source parcel, so a match sets it to
                            // false only for that parcel's labels.
                            if (zuSrc.zuVellenixlNumber == item.zuVellenixlNumber) Enter = false;
                        }
                        // The project object list is fetched again for each source parcel. A
                        // vellenixl-number match in the selection or in this list clears Enter.
                        // For example, with enterBase true, a source parcel whose number also
                        // appears in the project is labelled with false.
                        ALLObjectInfoItem[] prjArr = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem prjr in prjArr)
                        {
                            if (zuSrc.zuVellenixlNumber == prjr.zuVellenixlNumber) Enter = false;
                        }

                        // Source parcels with no points get neither a parcel label nor contour
                        // labels.
                        if (zuSrc.Points.Length > 0)
                        {
                            conturKDObject.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (geocan)
                            {
                                KDFormDocMapMI.SetLabelMap(GetKN(zuSrc.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), zuMapCenterX, zuMapCenterY, Enter);
                            }
                            else KDFormDocMapO.mapControl.SetLabelMap(-zuSrc.Id, GetKN(zuSrc.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), zuMapCenterX, zuMapCenterY, Enter, false);
                            // В контуре нескольно участков - выводим их тоже
                            geomContourItem[] items = geomContourItem.GetContourList(zuSrc.Id, geomContourTypeObject.cnTypeObjParcel, zuSrc.zuVellenixlNumber);
                            if (items.Length > 1)
                            {
                                foreach (geomContourItem ri in items)
                                {
                                    conturKDObject.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (geocan)
                                    {
                                        KDFormDocMapMI.SetLabelMap(ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ri.CenterX, ri.CenterY, Enter);
                                    }
                                    else KDFormDocMapO.mapControl.SetLabelMap(-2147483648, ri.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), ri.CenterX, ri.CenterY, Enter, false);
                                }
                            }
                        }
                    }

                }

                // This block runs only when the detailed plan was declined. It shows the file's
                // other parcels in outline and a vellenixl-number marker for each linked planned
                // parcel.
                if (!_isWriteExistingParcel)
                {
                    #region Циклы пользователя
                    // Set separately for each linked planned parcel that has points.
                    double mapCenterX, mapCenterY;

                    // Выводим прилегающие участки файла
                    if (_prp)
                    {
                        // The file's objects are flattened together with one level of their
                        // children into fileList.
                        ALLObjectInfoItem[] file_arr = arrObjSel[0].FileParent.GetObjectList(true);
                        List<ALLObjectInfoItem> fileList = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem file_item in file_arr)
                        {
                            fileList.Add(file_item);
                            ALLObjectInfoItem[] file_s_arr = file_item.GetChildList(true);
                            foreach (ALLObjectInfoItem file_s in file_s_arr)
                            {
                                fileList.Add(file_s);
                            }
                        }

                        // selList keeps only file objects whose Id matches no non-null ObjSrc
                        // entry of any parcel link. The remaining adjacent parcels are outlined in
                        // the source colour.
                        List<ALLObjectInfoItem> selList = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem fileO in fileList)
                        {
                            bool isFind = false;
                            foreach (ParcelLinks parcelLink in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem childO in parcelLink.ObjSrc)
                                {
                                    if (childO != null)
                                    {
                                        if (fileO.Id == childO.Id)
                                        {
                                            isFind = true;
                                        }
                                    }
                                }
                            }
                            if (!isFind) selList.Add(fileO);
                        }

                        if (selList.Count > 0)
                        {
                            foreach (ALLObjectInfoItem ao in selList)
                            {
                                // The label point is the average of the segment begin points. For
                                // example, segments starting at (0,0), (10,0), (10,10) and (0,10)
                                // give (5,5). The Length check skips labelling objects without
                                // segments and avoids dividing by zero.
                                geomSegmentItem[] scm = geomSegmentItem.GetObjectSegments(ao.Id, true);
                                double mapCntX = 0;
                                double mapCntY = 0;
                                foreach (geomSegmentItem rec in scm)
                                {
                                    DocMapObject _em = new DocMapObject(string.Empty, -1, 1);
                                    Color col1 = _tColorISXP;
                                    Color col2 = _tColorISXP;
                                    int tips = 1;

                                    conturKDObject.SetUseAndColor(UslObozType.uoGrIsxS, _tColorISXP);

                                    ObjContur _con3 = new ObjContur(col1, tips);
                                    _con3.X.Add(rec.BegX);
                                    _con3.Y.Add(rec.BegY);
                                    _con3.X.Add(rec.EndX);
                                    _con3.Y.Add(rec.EndY);

                                    mapCntX += rec.BegX;
                                    mapCntY += rec.BegY;

                                    _em.objContur.Add(_con3);

                                    if (geocan) KDFormDocMapMI.objMapData.objRegion.Add(_em);
                                    else KDFormDocMapO.mapControl.objMapData.objRegion.Add(_em);
                                }

                                if (scm.Length > 0)
                                {
                                    conturKDObject.SetUseAndColor(UslObozType.uoZuIsx, _tColorKNZU, false);
                                    if (geocan)
                                    {
                                        // The label is ":" followed by the plot part parsed from
                                        // the vellenixl number, not the full number.
                                        KDFormDocMapMI.SetLabelMap(":" + new actCadNumPlot(ao.zuVellenixlNumber).Plot.ToString(), _tColorKNZU, mapCntX / scm.Length, mapCntY / scm.Length, false);
                                    }
                                    else KDFormDocMapO.mapControl.SetLabelMap(-ao.Id, ":" + new actCadNumPlot(ao.zuVellenixlNumber).Plot.ToString(), _tColorKNZU, mapCntX / scm.Length, mapCntY / scm.Length, false, false);
                                }
                            }
                        }
                    }

                    // Each link's planned parcel with points becomes a single-point marker at its
                    // centre.
                    foreach (ParcelLinks _zuLinkItem in _ParcelLinks)
                    {
                        if (_zuLinkItem.ObjPrj.Points.Length > 0)
                        {
                            mapCenterX = _zuLinkItem.ObjPrj.CenterX;
                            mapCenterY = _zuLinkItem.ObjPrj.CenterY;

                            string _AdjustStr = _zuLinkItem.ObjPrj.zuAdjustSquareStr;
                            // The marker symbol is 55 when zuAdjustSquareStr is empty and 5
                            // otherwise. The same test picks uoZuIsx or uoZuPro for the legend.
                            int _ufk = _AdjustStr == string.Empty ? 55 : 5;

                            Color color = Color.Red;
                            // A planned parcel whose parent is an entry-parcel operation is drawn
                            // black. It goes back to red when its vellenixl number is not found in
                            // the first selected object's file. With no parent the colour stays
                            // red.
                            if (_zuLinkItem.ObjPrj.Parent != null)
                            {
                                if (_zuLinkItem.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((_zuLinkItem.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.zuOperationEntryParcel) color = Color.Black;
                                }

                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, _zuLinkItem.ObjPrj.zuVellenixlNumber))
                                    color = Color.Red;
                            }

                            // The parcel's vellenixl number becomes the map object's name, with
                            // int.MinValue as its ID, and it is placed at the parcel centre as a
                            // single-point contour.
                            DocMapObject _em = new DocMapObject(GetKN(_zuLinkItem.ObjPrj.zuVellenixlNumber), -2147483648, _ufk);
                            ObjContur _con = new ObjContur(color, 1);

                            _con.X.Add(mapCenterX);
                            _con.Y.Add(mapCenterY);

                            _em.objContur.Add(_con);

                            conturKDObject.SetUseAndColor(_AdjustStr == string.Empty ? UslObozType.uoZuIsx : UslObozType.uoZuPro, color);

                            if (geocan) KDFormDocMapMI.objMapPoint.objRegion.Add(_em);
                            else KDFormDocMapO.mapControl.objMapPoint.objRegion.Add(_em);
                        }
                    }
                    #endregion
                }
                #region Номер страницы по порядку
                // pgN stays empty, so the page number passed on is just PageNum. fpN is empty when
                // FistPageNum is 0; otherwise it is its decimal text, for example 3 gives "3".
                string pgN = string.Empty;
                string fpN;
                if (FistPageNum == 0) fpN = string.Empty;
                else fpN = FistPageNum.ToString();
                #endregion

                if (geocan)
                {

                    // Each return after this point depends only on the dialog result.
                    KDFormDocMapMI.FormatEdit = true;
                    // Общие настройки карты
                    KDFormDocMapMI.Text = "Настройка печати - Схема границ земельных участков";

                    KDFormDocMapMI.PrintUO = false;
                    KDFormDocMapMI.ReturnMap = new ImageMapFile();
                    // Просим пользователя принять настройки карты

                    if (KDFormDocMapMI.ShowDialog() == DialogResult.OK)
                    {
                        // ReturnMap.File and ReturnMap.Scale are read by the same index, im - 1,
                        // so each image is paired with its own scale.
                        int ffm = KDFormDocMapMI.FormatSize;
                        int im = 0;
                        // _beg is markbeg for the first image only and false for every later one.
                        // The last argument is true only for the final image. Images are named
                        // "SXEMA" + index + "_" + im; for example, index 2 and the second image
                        // give "SXEMA2_2".
                        bool _beg = markbeg;
                        foreach (string f in KDFormDocMapMI.ReturnMap.File)
                        {
                            im++;
                            // With html set, no page is written, yet the method still returns true
                            // after the dialog is confirmed.
                            if (!html)
                            {
                                DOCX_GeoBuildingPlan_NMP2(document, ffm, KDFormDocMapMI.KDMapInfo.PathMapLocal, f, fpN, PageNum.ToString() + pgN, KDFormDocMapMI.ReturnMap.Scale[im - 1], dir, "SXEMA" + index.ToString() + "_" + im.ToString(), conturKDObject, (KDFormDocMapMI.ReturnMap.File.Count > 1), im, false,
                                _beg, markend, last, KDFormDocMapMI.ReturnMap.File.Count == im);
                            }
                            _beg = false;
                        }
                        return true;
                    }

                    return false;
                }
                else
                {
                    // Общие настройки карты
                    KDFormDocMapO.Text = "Настройка печати - Схема границ земельных участков";
                    KDFormDocMapO.mapControl.LSetup = _lSetup;
                    KDFormDocMapO.mapControl.PrintUO = false;
                    KDFormDocMapO.mapControl.ReturnMap = new ImageMapFile();

                    // The map control gets an objectId only when exactly one object is selected.
                    if (arrObjSel.Length == 1) KDFormDocMapO.mapControl.objectId = arrObjSel[0].Id;
                    // Просим пользователя принять настройки карты
                    if (KDFormDocMapO.ShowDialog() == DialogResult.OK)
                    {
                        int ffm = KDFormDocMapO.mapControl.ReturnMap.Format;
                        int im = 0;
                        bool _beg = markbeg;
                        foreach (string f in KDFormDocMapO.mapControl.ReturnMap.File)
                        {
                            im++;
                            if (!html)
                            {
                                // This mirrors the geocan branch, but the format comes from
                                // ReturnMap.Format and the local map path comes from the form
                                // itself.
                                DOCX_GeoBuildingPlan_NMP2(document, ffm, KDFormDocMapO.PathMapLocal, f, fpN, PageNum.ToString() + pgN, KDFormDocMapO.mapControl.ReturnMap.Scale[im - 1], dir, "SXEMA" + index.ToString() + "_" + im.ToString(), conturKDObject, (KDFormDocMapO.mapControl.ReturnMap.File.Count > 1), im, false,
                                _beg, markend, last, KDFormDocMapO.mapControl.ReturnMap.File.Count == im);
                            }
                            _beg = false;
                        }
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception ext)
            {
                // Any exception in the try block is shown to the user together with its message,
                // and the method returns false. The finally block then disposes KDFormDocMapMI.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ext.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (KDFormDocMapMI != null) KDFormDocMapMI.Dispose();
            }
        }

        /// <summary>
        /// Sets the same value on all four margins of the given cell.
        /// </summary>
        public void SetMargin(Cell cell)
        {
            cell.MarginBottom = 1.8897638320922852d;
            cell.MarginTop = 1.8897638320922852d;
            cell.MarginLeft = 1.8897638320922852d;
            cell.MarginRight = 1.8897638320922852d;
        }
    }
}
