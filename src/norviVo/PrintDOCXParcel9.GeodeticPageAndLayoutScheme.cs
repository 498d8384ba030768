/*
 * Builds the parcel location scheme for a printed report. Segments and parcel labels are drawn
 * onto one of two map controls, the user sets up printing in that control's dialog, and each
 * returned map image is written into a DOCX document or added as an HTML page.
 * DOCX_PrintPositionDataMP drives the work: it resets the shared _points and _segments, fills link
 * and segment state through InitLinksParcel and InitPointsSegmentsParcel, draws from that state,
 * and passes each image to DOCX_GeoBuildingPlan_NMP2 or HTML_GeoBuildingPlan_NMP3.
 * DOCX_GeoBuildingPlan_NMP lays out a bordered table with a title, a picture and a nested legend,
 * then ends the page with a section break or section end.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;

#endregion

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Gives a table cell the same inner margin on all four sides. DOCX_GeoBuildingPlan_NMP
        /// calls it once for each of the three merged content cells, so changing the value here
        /// changes the padding of all of them.
        /// </summary>
        public void SetMargin(Cell cell)
        {
            //Устоновка отступов в ячейке

            cell.MarginBottom = 1.8897638320922852;
            cell.MarginTop = 1.8897638320922852;
            cell.MarginLeft = 1.8897638320922852;
            cell.MarginRight = 1.8897638320922852;
        }
        /// <summary>
        /// Writes one scheme page into the document: a title row, a row holding the picture from
        /// imagefilename, a row holding the legend table, and a thin closing row. After the table
        /// it inserts a section break, or a section end when both last and lastall are true. Of its
        /// parameters, only papersize, imagefilename, UO, prUO, last and lastall affect the output.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP(DocX document, int papersize, string aPictureDirectoryName, string imagefilename,
            string n_page, string page, string scale, string dir, string fname, UslOboz8 UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            //сформировать раздел с исходным планом модели
            int iRows = 4;                                                      //создать таблицу схемы
            // The table has four rows and three columns. Rows 0 to 2 are each merged into a single
            // cell later on. Row 3 is left unmerged and is used only as a thin spacer.
            Novacode.Table table1 = document.AddTable(iRows, 3);
            table1.Alignment = Alignment.right;
            // Later formatting is applied to the table returned by InsertTable, not to table1.
            table1.Design = TableDesign.TableNormal;
            table1.AutoFit = AutoFit.ColumnWidth;

            Novacode.Table table = document.InsertTable(table1);

            //основные параметры
            for (int rowIndex = 0; rowIndex < iRows; rowIndex++)
            {
                // Keeps each row from being split across a page break, so the title, picture and
                // legend rows each stay whole on one page.
                table.Rows[rowIndex].BreakAcrossPages = false;
                // papersize picks the set of column widths. It accepts 0 to 3, the same values
                // that select the section-break flags at the end of the method. Any other value
                // skips every case, so the cells keep their default widths.
                switch (papersize)
                {
                    case 0:
                        table.Rows[rowIndex].Cells[0].Width = 75.5905532836914;
                        table.Rows[rowIndex].Cells[1].Width = 302.3622131347656;
                        table.Rows[rowIndex].Cells[2].Width = 321.2598571777344;
                        break;
                    case 1:
                        table.Rows[rowIndex].Cells[0].Width = 90.70866394042969;
                        table.Rows[rowIndex].Cells[1].Width = 491.3385925292969;
                        table.Rows[rowIndex].Cells[2].Width = 491.3385925292969;
                        break;
                    case 2:
                        table.Rows[rowIndex].Cells[0].Width = 94.48818969726562;
                        table.Rows[rowIndex].Cells[1].Width = 453.5433349609375;
                        table.Rows[rowIndex].Cells[2].Width = 453.5433349609375;
                        break;
                    case 3:
                        table.Rows[rowIndex].Cells[0].Width = 94.48818969726562;
                        table.Rows[rowIndex].Cells[1].Width = 718.1102294921875;
                        table.Rows[rowIndex].Cells[2].Width = 718.1102294921875;
                        break;
                }
            }
            // Gives only the last row, the spacer, a fixed small height. The other rows grow to
            // fit their content.
            table.Rows[iRows - 1].Height = 3.7795276641845703;

            //1 
            table.Rows[0].MergeCellsEmpty(0, 2);
            // Append returns the paragraph, so the chained Font, FontSize and Bold calls style the
            // title text. The Alignment assignment then centres the whole paragraph.
            table.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // The four border calls draw a full single black frame around the merged title cell.
            // Rows 1 and 2 repeat the same four calls so that the frames line up.
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[0].Cells[0]);
            //2
            table.Rows[1].MergeCellsEmpty(0, 2);
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is added to the document first. CreatePicture then produces the picture
            // that is placed in the merged cell of row 1.
            Novacode.Image img = document.AddImage(imagefilename);
            Novacode.Picture pic = img.CreatePicture();
            // A few spaces are appended with the same centred alignment before the picture. The
            // picture goes into this same paragraph, so it is centred as well.
            table.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            table.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic);
            SetMargin(table.Rows[1].Cells[0]);
            //3

            table.Rows[2].MergeCellsEmpty(0, 2);
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(table.Rows[2].Cells[0]);
            //Условные обозначения
            //создать таблицу
            Novacode.Table table2 = document.AddTable(17, 2);
            table2.Alignment = Alignment.left;
            table2.Design = TableDesign.TableNormal;
            table2.AutoFit = AutoFit.ColumnWidth;
            // Inserting the table before the cell's first paragraph nests the legend inside the
            // scheme table. All later formatting and filling is done on the returned tblUchast.
            Novacode.Table tblUchast = table.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table2);

            //основные параметры
            for (int rowIndex = 0; rowIndex < 17; rowIndex++)
            {
                tblUchast.Rows[rowIndex].BreakAcrossPages = false;
                // These two column widths are the same for every paper size, unlike the outer
                // table's widths.
                tblUchast.Rows[rowIndex].Cells[0].Width = 75.5905532836914;
                tblUchast.Rows[rowIndex].Cells[1].Width = 593.3858642578125;
            }
            // The first legend row is merged so that its heading spans both columns.
            tblUchast.Rows[0].MergeCellsEmpty(0, 1);
            // With prUO false, the legend is printed here and UO.GetTableUslOboz8 fills the table
            // from the entries recorded while the map was drawn. With prUO true, only a heading is
            // printed that points to another sheet, leaving a blank for the sheet number.
            if (!prUO)
            {
                tblUchast.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz8(tblUchast);
            }
            else
            {
                tblUchast.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }
            // Only the final image of the final scheme closes the document with a section end.
            // Every other page gets a section break. Each papersize value from 0 to 3 maps to its
            // own pair of flags. Any other value inserts neither.
            if ((last && lastall))
            {
                if (papersize == 0)
                    document.InsertSectionEnd(true, true);
                else if (papersize == 1)
                    document.InsertSectionEnd(true, false);
                else if (papersize == 2)
                    document.InsertSectionEnd(false, true);
                else if (papersize == 3)
                    document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0)
                    document.InsertSectionBreak(true, true);
                else if (papersize == 1)
                    document.InsertSectionBreak(true, false);
                else if (papersize == 2)
                    document.InsertSectionBreak(false, true);
                else if (papersize == 3)
                    document.InsertSectionBreak(false, false);
            }
        }
        //сформировать раздел исходного плана модели
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrSel, ALLObjectInfoItem[] arrObjSel,
            CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // Comes from the settings object _mp. When the user declines the detailed plan, it is
            // replaced by false further down.
            bool allSrc = _mp.AllSrc;
            UslOboz8 UO = new UslOboz8();

            // The result of this check selects which of the two map controls is configured, filled
            // and shown for the rest of the method.
            bool useMH = MI.CheckMapInfo();
            bool useLabelNoChanged = false;
            // Only the first selected parcel's operation is checked. For split, area-change and
            // redistribution, source-parcel labels start with the unchanged-label flag on. An
            // empty arrObjSel throws here, before the try block, so the error dialog below never
            // reports it.
            if (arrObjSel[0].zuOperation == ALLZUOperation.zuSplit || arrObjSel[0].zuOperation == ALLZUOperation.zuAreaCh || arrObjSel[0].zuOperation == ALLZUOperation.zuRedistr)
                useLabelNoChanged = true;
            else
                useLabelNoChanged = false;

            // Clears the segments and points left over from an earlier call. Without this, the
            // segment loop below would also draw segments from a previous scheme.
            _points.Clear();
            _segments.Clear();

            // Both controls are built from the selection, but only the one chosen by useMH is
            // configured and shown.
            garveRo._formGeomMI mapControlMH = new _formGeomMI(arrObjSel);
            garveRo._formGeom mapControl = new garveRo._formGeom(arrObjSel);

            // The label setup is read from an XML file named after the parent file's Id in its
            // document directory. Only the non-MH control uses it, at the LSetup assignment.
            garveRo.LabelSetup ls = new LabelSetup(
                    arrObjSel[0].FileParent.GetDocDir(true) + @"\" + arrObjSel[0].FileParent.Id + ".xml",
                    true);

            if (useMH)
            {
                // The MH control takes the parent file's directory as its server and is set up
                // without a grid.
                mapControlMH._server = arrObjSel[0].FileParent.flDir;
                mapControlMH.VisibleGrid = false;
                mapControlMH.MapSize = 4;
                mapControlMH.SXM = true;
            }
            else
            {
                // The other control takes the same directory as its server path and is put into
                // preview mode.
                mapControl.PathServer = arrObjSel[0].FileParent.flDir;
                mapControl.mapControl._preview = true;
            }
            try
            {
                bool detailPlan = true;
                // The user is asked about a detailed plan only when the first parcel's name is
                // ezpAdd or ezpDiv. Every other case uses the detailed plan without asking.
                if ((arrObjSel[0].zuName == ALLZUName.ezpAdd) || (arrObjSel[0].zuName == ALLZUName.ezpDiv))
                {
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) detailPlan = false;
                }

                // Answering No builds the links without all source parcels, whatever allSrc says.
                if (detailPlan) InitLinksParcel(arrObjSel, allSrc);
                else InitLinksParcel(arrObjSel, false);

                // Segments and points come from arrSel, while links and labels come from
                // arrObjSel. The two arrays can differ.
                InitPointsSegmentsParcel(arrSel, false);
                // Each colour is read from setup parameters, with black or red as the fallback.
                // Source boundaries and source labels default to black, project ones to red.
                Color colorIsxZU = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                Color colorProZU = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                Color colorNpzu = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
                Color colorZU = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);

                // The detailed plan draws every segment and labels both the project and source
                // parcels. The other branch draws only the unlinked source parcels and a marker
                // for each link's project parcel.
                if (detailPlan)
                {
                    //выводим все сегменты всех видов
                    foreach (geomSegmentItem item in _segments)
                    {
                        // Each segment becomes its own map object, holding one two-point contour
                        // from its start to its end.
                        DocMapObject mapRegion = new DocMapObject("", -1, 1);
                        ObjContur oc;
                        Color clr1, clr2;
                        int lW;
                        // A segment whose status includes every bit of Full is drawn as a source
                        // boundary. Any other segment is drawn as a project boundary. Each branch
                        // also registers the matching legend entry with its colour in UO.
                        if ((item.segStatus & geomSegmentStatus.Full) == geomSegmentStatus.Full)
                        {
                            //исходный
                            clr1 = colorIsxZU; clr2 = colorIsxZU; lW = 1;
                            UO.SetUseAndColor(UslObozType.uoGrIsxS, colorIsxZU);
                        }
                        else
                        {
                            //проектный
                            clr1 = colorProZU; clr2 = colorProZU; lW = 1;
                            UO.SetUseAndColor(UslObozType.uoGrProS, colorProZU);
                        }
                        oc = new ObjContur(clr1, lW);
                        oc.X.Add(item.BegX);
                        oc.Y.Add(item.BegY);
                        oc.X.Add(item.EndX);
                        oc.Y.Add(item.EndY);
                        mapRegion.objContur.Add(oc);
                        // The segment is added to the region list of whichever control useMH
                        // selected.
                        if (useMH) mapControlMH.objMapData.objRegion.Add(mapRegion);
                        else mapControl.mapControl.objMapData.objRegion.Add(mapRegion);
                    }
                    // Selected parcels not found among the source parcels get a vellenixl-number
                    // label at their centre. Parcels without points get no label.
                    foreach (ALLObjectInfoItem itemObjSel in arrObjSel)
                    {
                        bool isIsx = false;
                        // Parcels that FindFromSource locates among the source parcels are skipped
                        // here, because the source-parcel loop below labels them. For the rest,
                        // the out value isIsx picks source colours (black by default) or project
                        // colours (red by default).
                        if (!FindFromSource(itemObjSel, _dictSrcParcel.Values, out isIsx))
                        {
                            double centerXPrj = itemObjSel.CenterX;
                            double centerYPrj = itemObjSel.CenterY;
                            if (itemObjSel.Points.Length != 0)
                            {
                                if (!isIsx)
                                {
                                    UO.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                    // The MH control takes only the text, colour and position. The
                                    // other control also takes a key, which here is the parcel's
                                    // negated Id.
                                    if (useMH) mapControlMH.SetLabelMap(GetKN(itemObjSel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), centerXPrj, centerYPrj, false);
                                    else
                                        mapControl.mapControl.SetLabelMap(-itemObjSel.Id,
                                            GetKN(itemObjSel.zuVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), centerXPrj, centerYPrj, false);
                                }
                                else
                                {
                                    UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (useMH) mapControlMH.SetLabelMap(GetKN(itemObjSel.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), centerXPrj, centerYPrj, false);
                                    else
                                        mapControl.mapControl.SetLabelMap(-itemObjSel.Id,
                                            GetKN(itemObjSel.zuVellenixlNumber),
                                            GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), centerXPrj, centerYPrj, false);
                                }
                                // The contours are looked up by the parcel's Id and its vellenixl
                                // number.
                                geomContourItem[] contList = geomContourItem.GetContourList(itemObjSel.Id, geomContourTypeObject.Parcel, itemObjSel.zuVellenixlNumber);
                                // Contour numbers are labelled only when a parcel has more than
                                // one contour. A single-contour parcel shows just its vellenixl
                                // number.
                                if (contList.Length > 1)
                                {
                                    foreach (geomContourItem item in contList)
                                    {
                                        if (!isIsx)
                                        {
                                            UO.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                            // Contour labels are placed at each contour's own
                                            // centre. For the non-MH control they use
                                            // Int32.MinValue as the key instead of a negated
                                            // parcel Id.
                                            if (useMH) mapControlMH.SetLabelMap(item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), item.CenterX, item.CenterY, false);
                                            else
                                                mapControl.mapControl.SetLabelMap(Int32.MinValue, item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), item.CenterX, item.CenterY, false);
                                        }
                                        else
                                        {
                                            UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                            if (useMH) mapControlMH.SetLabelMap(item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item.CenterX, item.CenterY, false);
                                            else
                                                mapControl.mapControl.SetLabelMap(Int32.MinValue, item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item.CenterX, item.CenterY, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Source parcels that still exist among the selected parcels, or anywhere in
                    // the project, turn off the unchanged-label flag. It is restored before each
                    // source parcel, so a match turns it off for that parcel only.
                    bool useLabelNoChangedBase = useLabelNoChanged;
                    foreach (ALLObjectInfoItem itemSrc in _dictSrcParcel.Values)
                    {
                        double centerXSrc = itemSrc.CenterX;
                        double centerYSrc = itemSrc.CenterY;
                        useLabelNoChanged = useLabelNoChangedBase;
                        foreach (ALLObjectInfoItem itemObjSel in arrObjSel)
                        {
                            if (itemSrc.zuVellenixlNumber == itemObjSel.zuVellenixlNumber)
                                useLabelNoChanged = false;
                        }
                        // The project object list is fetched again for each source parcel. A match
                        // anywhere in it clears the flag, just as a match among the selected
                        // parcels does.
                        ALLObjectInfoItem[] lst = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem itemObjSel in lst)
                        {
                            if (itemSrc.zuVellenixlNumber == itemObjSel.zuVellenixlNumber)
                                useLabelNoChanged = false;
                        }
                        // A source parcel with no points gets no labels. Labels that are added
                        // carry the current useLabelNoChanged value, so the unchanged-label
                        // setting is applied one parcel at a time.
                        if (itemSrc.Points.Length != 0)
                        {
                            UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (useMH) mapControlMH.SetLabelMap(GetKN(itemSrc.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), centerXSrc, centerYSrc,
                                    useLabelNoChanged);
                            else
                                mapControl.mapControl.SetLabelMap(-itemSrc.Id,
                                    GetKN(itemSrc.zuVellenixlNumber),
                                    GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), centerXSrc, centerYSrc,
                                    useLabelNoChanged);
                            geomContourItem[] contList = geomContourItem.GetContourList(itemSrc.Id, geomContourTypeObject.Parcel, itemSrc.zuVellenixlNumber);
                            // As with the project parcels, contour labels are added only when the
                            // source parcel has more than one contour.
                            if (contList.Length > 1)
                            {
                                foreach (geomContourItem item in contList)
                                {
                                    UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (useMH) mapControlMH.SetLabelMap(item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item.CenterX, item.CenterY,
                                                 useLabelNoChanged);
                                    else
                                        mapControl.mapControl.SetLabelMap(Int32.MinValue, item.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), item.CenterX, item.CenterY,
                                             useLabelNoChanged);
                                }
                            }
                        }
                    }
                }
                else
                {
                    double centerXSrc, centerYSrc;

                    // Only with the all-sources setting does this branch also draw source parcels
                    // that are not linked to any project parcel.
                    if (_mp.AllSrc)
                    {
                        // Gathers every object of the parent file together with its direct
                        // children into one flat list.
                        ALLObjectInfoItem[] arrGroupPrj = arrObjSel[0].FileParent.GetObjectList(true);
                        List<ALLObjectInfoItem> GroupPrj = new List<ALLObjectInfoItem>();



                        foreach (ALLObjectInfoItem item in arrGroupPrj)
                        {
                            GroupPrj.Add(item);
                            ALLObjectInfoItem[] arrChild = item.GetChildList(true);
                            foreach (ALLObjectInfoItem item1 in arrChild)
                            {
                                GroupPrj.Add(item1);
                            }
                        }

                        List<ALLObjectInfoItem> ListOrzu = new List<ALLObjectInfoItem>();
                        // An object counts as linked if its Id equals the Id of any non-null
                        // source entry in any link. Only unlinked objects go to ListOrzu.
                        foreach (ALLObjectInfoItem item in GroupPrj)
                        {
                            bool isFind = false;
                            foreach (ParcelLinks link in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem itemJ in link.ObjSrc)
                                {
                                    if (itemJ != null)
                                    {
                                        if (item.Id == itemJ.Id)
                                        {
                                            isFind = true;
                                        }
                                    }
                                }
                            }
                            if (!isFind) ListOrzu.Add(item);
                        }
                        if (ListOrzu.Count > 0)
                        {
                            foreach (ALLObjectInfoItem item in ListOrzu)
                            {
                                // The boundary segments of each unlinked object are drawn in the
                                // source colour, and the same legend entry is recorded as for the
                                // detailed plan.
                                geomSegmentItem[] arrSgm = geomSegmentItem.GetObjectSegments(item.Id, true);
                                double avff = 0;
                                double avff2 = 0;
                                foreach (geomSegmentItem segmentItem in arrSgm)
                                {
                                    DocMapObject mapRegion = new DocMapObject("", -1, 1);
                                    ObjContur oc;
                                    Color clr1, clr2;
                                    int lW;


                                    clr1 = colorIsxZU; clr2 = colorIsxZU; lW = 1;
                                    UO.SetUseAndColor(UslObozType.uoGrIsxS, colorIsxZU);

                                    oc = new ObjContur(clr1, lW);
                                    oc.X.Add(segmentItem.BegX);
                                    oc.Y.Add(segmentItem.BegY);
                                    oc.X.Add(segmentItem.EndX);
                                    oc.Y.Add(segmentItem.EndY);
                                    // Only segment start points are summed. The label goes at
                                    // their mean. For example, three segments starting at X 0, 10
                                    // and 20 place the label at X 10.
                                    avff += segmentItem.BegX;
                                    avff2 += segmentItem.BegY;
                                    mapRegion.objContur.Add(oc);
                                    if (useMH) mapControlMH.objMapData.objRegion.Add(mapRegion);
                                    else mapControl.mapControl.objMapData.objRegion.Add(mapRegion);
                                }
                                // An object with no segments gets no label, which also avoids
                                // dividing by zero.
                                if (arrSgm.Length > 0)
                                {
                                    UO.SetUseAndColor(UslObozType.uoZuIsx, colorZU, false);
                                    // The label text is a colon followed by the Plot part taken
                                    // from actCadNumPlot.
                                    if (useMH) mapControlMH.SetLabelMap(":" + new actCadNumPlot(item.zuVellenixlNumber).Plot.ToString(), colorZU, avff / arrSgm.Length, avff2 / arrSgm.Length, false);
                                    else
                                        mapControl.mapControl.SetLabelMap(-item.Id, ":" + new actCadNumPlot(item.zuVellenixlNumber).Plot.ToString(), colorZU, avff / arrSgm.Length, avff2 / arrSgm.Length, false);
                                }
                            }
                        }
                    }

                    // Each link's project parcel that has points becomes a point object at its
                    // centre. It goes to objMapPoint, not to the region list, and its label text
                    // comes from GetKN.
                    foreach (ParcelLinks item in _ParcelLinks)
                    {
                        if (item.ObjPrj.Points.Length != 0)
                        {
                            centerXSrc = item.ObjPrj.CenterX;
                            centerYSrc = item.ObjPrj.CenterY;
                            string str = item.ObjPrj.zuAdjustSquareStr;
                            // An empty adjusted-area string passes 55 as the third DocMapObject
                            // argument. Any other value passes 5.
                            int scale = str == string.Empty ? 55 : 5;
                            Color clr = Color.Red;
                            // The colour starts as red. It becomes black when the parent is an
                            // ALLObjectInfoItem with a border-change operation. It goes back to
                            // red whenever the parcel's number is not found in the parent file. A
                            // parcel with no parent stays red.
                            if (item.ObjPrj.Parent != null)
                            {
                                if (item.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((item.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.zuBorderCh)
                                        clr = Color.Black;
                                }
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, item.ObjPrj.zuVellenixlNumber))
                                    clr = Color.Red;
                            }
                            DocMapObject mapRegion = new DocMapObject(GetKN(item.ObjPrj.zuVellenixlNumber), Int32.MinValue, scale);
                            ObjContur oc = new ObjContur(clr, 1);
                            oc.X.Add(centerXSrc);
                            oc.Y.Add(centerYSrc);
                            mapRegion.objContur.Add(oc);
                            UO.SetUseAndColor(str == string.Empty ? UslObozType.uoZuPro : UslObozType.uoZuPro, clr);
                            if (useMH) mapControlMH.objMapPoint.objRegion.Add(mapRegion);
                            else mapControl.mapControl.objMapPoint.objRegion.Add(mapRegion);
                        }
                    }
                }
                // The sheet suffix is always empty here, so the page text is just PageNum.
                string _n_page = "";
                // A first-page number of 0 gives an empty page string. Any other value gives its
                // digits.
                string _page = FistPageNum == 0 ? "" : FistPageNum.ToString();

                if (useMH)
                {
                    // The MH path reads its paper size from FormatSize after the dialog closes.
                    // The other control reads it from ReturnMap.Format.
                    mapControlMH.FormatEdit = true;
                    mapControlMH.Text = "Настройка печати - Схема расположения участков";
                    mapControlMH.PrintUO = _mp.UO;
                    mapControlMH.ReturnMap = new ImageMapFile();
                    // Pages are written only when the dialog returns OK. Any other result returns
                    // false and writes nothing.
                    if (mapControlMH.ShowDialog() == DialogResult.OK)
                    {
                        int papersize = mapControlMH.FormatSize;
                        int i = 0;
                        // mB keeps markbeg only for the first image and is cleared after each one.
                        // This way only the first page written gets the begin mark.
                        bool mB = markbeg;
                        foreach (string f in mapControlMH.ReturnMap.File)
                        {
                            i++;
                            if (!html)
                            {
                                // Each returned file becomes one DOCX page. Scale[i - 1] pairs the
                                // scale with the file at the same index. More than one file sets
                                // the multi-sheet flag, and the last argument is true only for the
                                // final file. For example, with index 2, the second file's name is
                                // SXEMA2_2.
                                DOCX_GeoBuildingPlan_NMP2(document, papersize, mapControlMH.KDMapInfo.PathMapLocal, f,
                                               _page, PageNum.ToString() + _n_page, mapControlMH.ReturnMap.Scale[i - 1], dir,
                                               "SXEMA" + index.ToString() + "_" + i.ToString(), UO, mapControlMH.ReturnMap.File.Count > 1, i, _mp.UO, mB, markend, last, mapControlMH.ReturnMap.File.Count == i);
                            }
                            else
                            {
                                // In HTML mode the same data fills the numbered HTML template
                                // found under _basepath.
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(
                                                _basepath + @"\HTML\12. Схема расположения участков.html",
                                                papersize, mapControlMH.KDMapInfo.PathMapLocal, f, _page, PageNum.ToString() + _n_page, mapControlMH.ReturnMap.Scale[i - 1], dir,
                                                "SXEMA" + index.ToString() + "_" + i.ToString(), UO, mapControlMH.ReturnMap.File.Count > 1, i, _mp.UO), true);
                            }
                            mB = false;
                        }
                        // OK returns true even when the dialog returned no files and nothing was
                        // written.
                        return true;
                    }
                    return false;
                }
                mapControl.Text = "Настройка печати - Схема расположения участков";
                mapControl.mapControl.LSetup = ls;
                mapControl.mapControl.PrintUO = _mp.UO;
                mapControl.mapControl.ReturnMap = new ImageMapFile();
                // The object Id is set on the control only when exactly one parcel is selected.
                if (arrObjSel.Length == 1)
                    mapControl.mapControl.objectId = arrObjSel[0].Id;
                if (mapControl.ShowDialog() == DialogResult.OK)
                {
                    // From here the non-MH path repeats the MH page loop, using this control's
                    // local map path, format and returned files.
                    int papersize = mapControl.mapControl.ReturnMap.Format;
                    int i = 0;
                    bool mB = markbeg;
                    foreach (string f in mapControl.mapControl.ReturnMap.File)
                    {
                        i++;
                        if (!html)
                        {
                            DOCX_GeoBuildingPlan_NMP2(document, papersize, mapControl.PathMapLocal, f, _page, PageNum.ToString() + _n_page, mapControl.mapControl.ReturnMap.Scale[i - 1],
                                            dir, "SXEMA" + index.ToString() + "_" + i.ToString(), UO, mapControl.mapControl.ReturnMap.File.Count > 1, i, _mp.UO, mB, markend, last, mapControl.mapControl.ReturnMap.File.Count == i);
                        }
                        else
                        {
                            htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(
                                            _basepath + @"\HTML\12. Схема расположения участков.html",
                                            papersize, mapControl.PathMapLocal, f, _page, PageNum.ToString() + _n_page, mapControl.mapControl.ReturnMap.Scale[i - 1], dir,
                                            "SXEMA" + index.ToString() + "_" + i.ToString(), UO, mapControl.mapControl.ReturnMap.File.Count > 1, i, _mp.UO), true);
                        }
                        mB = false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                // Any exception while building or printing is shown to the user with its message,
                // and false is returned.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + exp.Message,
                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on every exit path, so the MH control is released after a success, a cancel
                // or an error.
                if (mapControlMH != null) mapControlMH.Dispose();
            }
        }
    }
}
