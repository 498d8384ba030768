/*
 * Builds the Word (DOCX) pages that show a parcel-layout map with its legend, or hands the same
 * images to an HTML page builder. DOCX_PrintPositionDataMP is the entry point. It calls
 * InitLinksParcel and InitPointsSegmentsParcel to fill the partial class's shared buffers
 * (_segments, _dictSrcParcel, _ParcelLinks) and turns their contents into map contours, point
 * objects and labels. It also records which legend entries are used in a UslOboz8 instance. It
 * then shows one of two map forms, chosen by whether MapInfo is available, and for each image the
 * user confirms it emits one page through DOCX_GeoBuildingPlan_NMP2 or HTML_GeoBuildingPlan_NMP3.
 * DOCX_GeoBuildingPlan_NMP builds one such page as a bordered table holding a title, the map
 * picture and a nested legend table, followed by a section break or section end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using kiCommonType;
using garveRo;
using allCommonTypeObmen;
using Novacode;
using System.Drawing;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {

        /// <summary>
        /// установка полей таблицы
        /// </summary>
        public void SetMargin(Cell cell)
        {
            // All four margins are 0.05 cm, using the 1 cm = 37.795 units ratio noted further down
            // in this file (37.795 × 0.05 ≈ 1.88976).
            cell.MarginBottom = 1.8897638320922852;
            cell.MarginTop = 1.8897638320922852;
            cell.MarginLeft = 1.8897638320922852;
            cell.MarginRight = 1.8897638320922852;
        }

        /// <summary>
        /// Builds one map page: a 4×3 table whose first three rows are each merged into a single
        /// bordered cell (title, picture, legend), then closes the page with a section break. The
        /// page-size code drives both the column widths and the flag pair passed to the section
        /// call. Of the parameters, only document, papersize, imagefilename, UO, prUO, last and
        /// lastall are read here.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz8 UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            //геодезиские построения
            int GeoRowsCount = 4;
            // Four rows: title, picture, legend, and a thin closing row that is only given a
            // height.
            Table tbMap = document.AddTable(GeoRowsCount, 3);
            tbMap.Alignment = Alignment.right;
            tbMap.Design = TableDesign.TableNormal;
            tbMap.AutoFit = AutoFit.ColumnWidth;
            // Further edits go through the table returned by InsertTable, which places the table
            // in the document body.
            Table newtable = document.InsertTable(tbMap);
            //размер столбцов таблиц (1см=37,795)
            //схема геод. построений
            for (int i = 0; i < GeoRowsCount; i++)
            {
                // Keeps each row whole on one page, so the picture and legend rows are not split
                // across a page boundary.
                newtable.Rows[i].BreakAcrossPages = false;
                // Widths are in the same units as the cm note above. For example, papersize 0
                // gives 75.59 / 302.36 / 321.26, which is 2 / 8 / 8.5 cm. Codes 1–3 give
                // 2.4/13/13, 2.5/12/12 and 2.5/19/19 cm. Any other code leaves the default widths.
                if (papersize == 0)
                {
                    newtable.Rows[i].Cells[0].Width = 75.5905532836914;
                    newtable.Rows[i].Cells[1].Width = 302.3622131347656;
                    newtable.Rows[i].Cells[2].Width = 321.2598571777344;
                }
                if (papersize == 1)
                {
                    newtable.Rows[i].Cells[0].Width = 90.70866394042969;
                    newtable.Rows[i].Cells[1].Width = 491.3385925292969;
                    newtable.Rows[i].Cells[2].Width = 491.3385925292969;
                }
                if (papersize == 2)
                {
                    newtable.Rows[i].Cells[0].Width = 94.48818969726562;
                    newtable.Rows[i].Cells[1].Width = 453.5433349609375;
                    newtable.Rows[i].Cells[2].Width = 453.5433349609375;
                }
                if (papersize == 3)
                {
                    newtable.Rows[i].Cells[0].Width = 94.48818969726562;
                    newtable.Rows[i].Cells[1].Width = 718.1102294921875;
                    newtable.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }            
            // Row 3 is set to 0.1 cm (3.7795 units) and is never merged, bordered or filled.
            newtable.Rows[3].Height = 3.7795276641845703;
            //заголовок
            newtable.Rows[0].MergeCellsEmpty(0, 2);
            // Row 0 is merged across all three columns, so Cells[0] is the whole row. It holds the
            // centred 12 pt bold title.
            newtable.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений").Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
            // Each of the three content rows receives the same single black one-size border on all
            // four sides of its merged cell.
            newtable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            this.SetMargin(newtable.Rows[0].Cells[0]);
            //схема геодезических построений
            newtable.Rows[1].MergeCellsEmpty(0, 2);
            newtable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The picture comes straight from the image file path. The run of spaces is appended
            // first so that the picture follows it in the same centred paragraph.
            Novacode.Image img = document.AddImage(imagefilename);
            Picture pct = img.CreatePicture();
            newtable.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            newtable.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pct);

            this.SetMargin(newtable.Rows[1].Cells[0]);

            //рассстояние между схемой и условными обозначениями
            newtable.Rows[2].MergeCellsEmpty(0, 2);
            // Row 2 is the container for the legend. The legend is a separate table placed inside
            // this cell, not text in the cell itself.
            newtable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            newtable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            
            this.SetMargin(newtable.Rows[2].Cells[0]);

            //добавление таблицы условных обозначений
            Table newtable2 = document.AddTable(17, 2);
            // 17 rows by 2 columns: row 0 is the merged heading, and the rest are left for
            // UslOboz8 to fill.
            newtable2.Alignment = Alignment.left;
            newtable2.Design = TableDesign.TableNormal;
            newtable2.AutoFit = AutoFit.ColumnWidth;

            //вставка таблицы перед первым параграфом ячейки
            Table newtable3 = (newtable.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(newtable2));

            //заполнение таблицы
            for (int i = 0; i < 17; i++)
            {
                // The legend widths are fixed at 2 cm and 15.7 cm (75.59 and 593.39 units)
                // whatever the page size, unlike the outer table.
                newtable3.Rows[i].BreakAcrossPages = false;
                newtable3.Rows[i].Cells[0].Width = 75.5905532836914;
                newtable3.Rows[i].Cells[1].Width = 593.3858642578125;
            }
            //добавление объединенной ячейки для текста
            newtable3.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the legend is printed here and UO writes its entries into
            // newtable3. When prUO is true, only a reference to another sheet with a blank sheet
            // number is written, and the legend rows stay empty.
            if (!prUO)
            {
                newtable3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz8(newtable3);
            }
            else
            {
                newtable3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
            }
            // Only the very last page of the whole output (lastall and last both true) ends with
            // InsertSectionEnd. Every other page gets InsertSectionBreak, so the next page starts
            // a new section.
            if ((lastall) && (last))
            {

                // Page-size codes 0, 1, 2 and 3 map to the flag pairs (true,true), (true,false),
                // (false,true) and (false,false). Any other code inserts nothing.
                if (papersize == 0)
                    document.InsertSectionEnd(true, true);
                if (papersize == 1)
                    document.InsertSectionEnd(true, false);
                if (papersize == 2)
                    document.InsertSectionEnd(false, true);
                if (papersize == 3)
                    document.InsertSectionEnd(false, false);
            }
            else
            {
                // Uses the same code-to-flag mapping as the section-end branch above.
                if (papersize == 0)
                    document.InsertSectionBreak(true, true);
                if (papersize == 1)
                    document.InsertSectionBreak(true, false);
                if (papersize == 2)
                    document.InsertSectionBreak(false, true);
                if (papersize == 3)
                    document.InsertSectionBreak(false, false);
            }
        }

        /// <summary>
        /// подготовка и вывод схемы расоположения а</summary>
        /// <param name="document">документ</param>
        /// <param name="arrObjSel">массив объектов для печати</param>
        /// <param name="_cb">список контуров для печати</param>
        /// <param name="_mp">параметры настройки составов печати</param>
        /// <param name="FistPageNum">Листов в прочем</param>
        /// <param name="PageNum">№ I страницы</param>
        /// <param name="dir">сохранение данных</param>
        /// <param name="index">сохранение данных</param>
        /// <param name="_allsrc">вывод связанных объектов</param>
        /// <param name="markbeg">первый элемент раздела</param>
        public bool DOCX_PrintPositionDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, int FistPageNum, int PageNum, string dir, int index, bool _allsrc, bool markbeg, bool markend, bool last)
        {
            // _mp.AllSrc plays two roles: it is passed to InitLinksParcel for the detailed plan,
            // and it separately switches on the block outlines in the non-detailed branch.
            bool _preview = _mp.AllSrc;
            // класс учета условнх обозначений
            UslOboz8 UO = new UslOboz8();
            // проверка возможности вывода подложки
            bool MI = garveRo.MI.CheckMapInfo();
            // для печати одного объекта и необходимости выделения его номера
            bool _markselection = ((arrObjSel[0].zuOperation == ALLZUOperation.move) || (arrObjSel[0].zuOperation == ALLZUOperation.less) || (arrObjSel[0].zuOperation == ALLZUOperation.correct));
            //вывод схемы расположения участков (встраивание графической схемы)
            //получить схему расположения участков (в качестве места хранения xml-файла... 
            //существует метод GetDocDir только для ALLContractInfoItem)
            // очищаем буффер ...
            _points.Clear();
            // _points and _segments are shared fields of the partial class. They are cleared
            // before InitPointsSegmentsParcel refills them, so that items from an earlier call do
            // not reach this map. arrObjSel must hold at least one item: an empty array fails
            // here, before the try, and no error dialog is shown.
            _segments.Clear();
            // Both forms are built from the selection, but only one is used, depending on MI.
            // Everything added below goes to _fgMI when MI is true and to _fg.mapControl
            // otherwise.
            _formGeomMI _fgMI = new _formGeomMI(arrObjSel);
            _formGeom _fg = new _formGeom(arrObjSel);
            LabelSetup ls = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);
            // The MapInfo form is given the file's server directory, has its grid turned off, and
            // gets a fixed map size and the SXM option. The other form only gets the directory and
            // preview mode.
            if (MI)
            {
                _fgMI._server = arrObjSel[0].FileParent.flDir;
                _fgMI.VisibleGrid = false;
                _fgMI.MapSize = 4;
                _fgMI.SXM = true;
            }
            else
            {
                _fg.PathServer = arrObjSel[0].FileParent.flDir;
                _fg.mapControl._preview = true;
            }
            // Any exception from here to the end, including the form dialogs and page building, is
            // reported in a message box and the method returns false.
            try
            {
                DocMapObject newObjSrc;
                ObjContur newCN;
                bool isDetailPlan = true;
                // Only for the akt_tex and akt_tex_mejevan document kinds is the user asked
                // whether to output the detailed plan. For all other kinds the detailed plan is
                // always drawn.
                if ((arrObjSel[0].zuName == ALLZUName.akt_tex) || (arrObjSel[0].zuName == ALLZUName.akt_tex_mejevan))
                {
                    if (MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        isDetailPlan = false;
                }
                // InitLinksParcel fills _ParcelLinks and _dictSrcParcel. InitPointsSegmentsParcel
                // then fills _segments from them. Both calls must run before the branches below
                // read those buffers.
                if (isDetailPlan)
                    InitLinksParcel(arrObjSel, _preview);
                else
                    InitLinksParcel(arrObjSel, false);
                // инициализация буффера сегментов и точек по связанным объектам
                InitPointsSegmentsParcel(false);
                // цвет для границы
                Color GrisxT = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                // Each colour is read from SetupParams by key. The second argument is the
                // fallback: black for source borders and numbers, red for projected ones.
                Color GproT = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                // цвет номера КН проектируемого
                Color tKNZUP = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
                // цвет номера КН исходного
                Color tKNZU = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
                // Detailed plan: draw every buffered segment, then label the selected objects,
                // then label every buffered source object.
                if (isDetailPlan)
                {
                    // детальный план
                    // сегменты объекта печати
                    foreach (geomSegmentItem segment in _segments)
                    {
                        // Each segment becomes its own map object with a two-point, width-1
                        // contour from Beg to End.
                        newObjSrc = new DocMapObject("", (long)-1, 1);
                        Color usecolor;
                        Color newColor;
                        int newSizeContour;
                        // Segments flagged shIsx are drawn in the source border colour and mark
                        // the source border legend entry. All others use the projected colour and
                        // legend entry.
                        if ((segment.segStatus & geomSegmentStatus.shIsx) == geomSegmentStatus.shIsx)
                        {
                            usecolor = GrisxT;
                            newColor = GrisxT;
                            newSizeContour = 1;
                            UO.SetUseAndColor(UslObozType.uoGrIsxS, GrisxT);
                        }
                        else
                        {
                            usecolor = GproT;
                            newColor = GproT;
                            newSizeContour = 1;
                            UO.SetUseAndColor(UslObozType.uoGrProS, GproT);
                        }
                        newCN = new ObjContur(newColor, newSizeContour);
                        newCN.X.Add(segment.BegX);
                        newCN.Y.Add(segment.BegY);
                        newCN.X.Add(segment.EndX);
                        newCN.Y.Add(segment.EndY);
                        newObjSrc.objContur.Add(newCN);
                        // Segments go into objMapData.objRegion on whichever form is active.
                        if (MI)
                            _fgMI.objMapData.objRegion.Add(newObjSrc);
                        else
                            _fg.mapControl.objMapData.objRegion.Add(newObjSrc);
                    }
                    // Labels each selected object that FindFromSource does not report as already
                    // handled. findsrc then decides whether the object is labelled as projected
                    // (red key tKNZUP) or as a source (black key tKNZU).
                    foreach (ALLObjectInfoItem item in arrObjSel)
                    {
                        bool findsrc = false;
                        // FindFromSource matches the item against the buffered sources. Its out
                        // flag findsrc is read separately from its return value.
                        if (!FindFromSource(item, _dictSrcParcel.Values, out findsrc))
                        {
                            // отсечка КН ранее обрабатывались
                            double cx = item.CenterX;
                            // Labels are placed at the object's own centre point. In the
                            // non-MapInfo form the label id is the negated object Id.
                            double cy = item.CenterY;
                            // Objects without points get no vellenixl label and no contour
                            // numbers.
                            if (item.Points.Length != 0)
                            {
                                // только для объектов ПЗ
                                if (!findsrc)
                                {
                                    // обработка проекта!
                                    UO.SetUseAndColor(UslObozType.uoZuPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                    // The label text is GetKN of the number, and highlighting is
                                    // always off for selected objects.
                                    if (MI)
                                    {
                                        _fgMI.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), cx, cy, false);
                                    }
                                    else
                                        _fg.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), cx, cy, false);
                                }
                                else
                                {
                                    // обработка исходника
                                    UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (MI)
                                    {
                                        _fgMI.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx, cy, false);
                                    }
                                    else
                                        _fg.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx, cy, false);
                                }
                                // nn контуров
                                geomContourItem[] arrContour = geomContourItem.GetContourList(item.Id, geomContourTypeObject.document_Parcel, item.zuVellenixlNumber);
                                // Contour numbers appear only when the object has two or more
                                // contours. A single contour gets just the object label.
                                if (arrContour.Length > 1)
                                {
                                    foreach (geomContourItem contour in arrContour)
                                    {
                                        if (!findsrc)
                                        {
                                            // обработка проекта!
                                            UO.SetUseAndColor(UslObozType.uoContPro, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));
                                            // Contour labels sit at each contour's centre. In the
                                            // non-MapInfo form they all share the id int.MinValue
                                            // instead of an object-based id.
                                            if (MI)
                                            {
                                                _fgMI.SetLabelMap(contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
                                            }
                                            else
                                                _fg.mapControl.SetLabelMap(int.MinValue, contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
                                        }
                                        else
                                        {
                                            // обработка исходника
                                            UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                            if (MI)
                                            {
                                                _fgMI.SetLabelMap(contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
                                            }
                                            else
                                                _fg.mapControl.SetLabelMap(int.MinValue, contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // обработка всех объетов в буффере
                    bool markselectionBase = _markselection;
                    // Labels every buffered source object in the source colour. These are the only
                    // labels that can be drawn highlighted.
                    foreach (ALLObjectInfoItem item in _dictSrcParcel.Values)
                    {
                        // отсечка КН ранее обрабатывались
                        double cx = item.CenterX;
                        double cy = item.CenterY;
                        // Every item starts again from the value computed from the first selected
                        // object's operation: true only for move, less or correct.
                        _markselection = markselectionBase;
                        foreach (ALLObjectInfoItem itm in arrObjSel)
                        {
                            // A buffered source that matches a selected object, or any object of
                            // the project, by vellenixl number gets _markselection false; it is
                            // restored for the next item.
                            if (item.zuVellenixlNumber == itm.zuVellenixlNumber)
                                _markselection = false;
                        }
                        // The project's full object list is fetched again for every buffered item
                        // and checked the same way as the selection.
                        ALLObjectInfoItem[] allselList = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem itm in allselList)
                        {
                            if (item.zuVellenixlNumber == itm.zuVellenixlNumber)
                                _markselection = false;
                        }
                        // A source with no points gets no label and no contour numbers.
                        if (item.Points.Length != 0)
                        {
                            UO.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                            if (MI)
                            {
                                // Example: with a move operation, a buffered neighbour whose
                                // number matches no selected or project object is drawn
                                // highlighted. A neighbour whose number does match is drawn plain.
                                _fgMI.SetLabelMap(GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx, cy, _markselection);
                            }
                            else
                                _fg.mapControl.SetLabelMap(-item.Id, GetKN(item.zuVellenixlNumber), GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx, cy, _markselection);
                            // nn контуров
                            geomContourItem[] arrContour = geomContourItem.GetContourList(item.Id, geomContourTypeObject.document_Parcel, item.zuVellenixlNumber);
                            if (arrContour.Length > 1)
                            {
                                foreach (geomContourItem contour in arrContour)
                                {
                                    // обработка исходника
                                    UO.SetUseAndColor(UslObozType.uoContIsx, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));
                                    if (MI)
                                    {
                                        _fgMI.SetLabelMap(contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), contour.CenterX, contour.CenterY, _markselection);
                                    }
                                    else
                                        _fg.mapControl.SetLabelMap(int.MinValue, contour.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), contour.CenterX, contour.CenterY, _markselection);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the detailed plan, the map shows only points for the projected
                    // objects and, when AllSrc is set, outlines and labels for the file's other
                    // objects.
                    double cx = 0;
                    double cy = 0;
                    // Collects the file's top-level objects plus their direct children, one level
                    // only.
                    if (_mp.AllSrc)
                    {
                        // рамки кварталов
                        ALLObjectInfoItem[] BufObj1 = arrObjSel[0].FileParent.GetObjectList(true);
                        List<ALLObjectInfoItem> allO = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem obj in BufObj1)
                        {
                            allO.Add(obj);
                            ALLObjectInfoItem[] BufObj2 = obj.GetChildList(true);
                            foreach (ALLObjectInfoItem obj2 in BufObj2)
                            {
                                allO.Add(obj2);
                            }
                        }
                        // arrKvarts keeps each collected object whose Id appears in no link's
                        // ObjSrc list. Null entries in ObjSrc are skipped.
                        List<ALLObjectInfoItem> arrKvarts = new List<ALLObjectInfoItem>();
                        // формирование списка кварталов
                        foreach (ALLObjectInfoItem item in allO)
                        {
                            bool isKvart = false;
                            foreach (ParcelLinks link in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem Insrc in link.ObjSrc)
                                {
                                    if(Insrc!=null)
                                    {
                                        if (item.Id == Insrc.Id)
                                        {
                                            isKvart = true;
                                        }
                                    }
                                }
                            }
                            if (!isKvart) arrKvarts.Add(item);
                        }
                        // сегменты кварталов
                        if (arrKvarts.Count > 0)
                        {
                            foreach (ALLObjectInfoItem item in arrKvarts)
                            {
                                // вывод контуров проектируемых кварталов
                                geomSegmentItem[] arrSegment = geomSegmentItem.GetObjectSegments(item.Id, true);
                                // These sum the start coordinates of every segment, so the label
                                // lands at their average.
                                double sumRCV = 0;
                                double sumRCH = 0;
                                // перевыделение из БД сегментов
                                foreach (geomSegmentItem segment in arrSegment)
                                {
                                    newObjSrc = new DocMapObject("", (long)-1, 1);
                                    Color usecolor = GrisxT;
                                    Color newColor = GrisxT;
                                    int newSizeContour = 1;
                                    UO.SetUseAndColor(UslObozType.uoGrIsxS, GrisxT);
                                    newCN = new ObjContur(newColor, newSizeContour);
                                    newCN.X.Add(segment.BegX);
                                    newCN.Y.Add(segment.BegY);
                                    newCN.X.Add(segment.EndX);
                                    newCN.Y.Add(segment.EndY);
                                    sumRCV += segment.BegX;
                                    sumRCH += segment.BegY;
                                    newObjSrc.objContur.Add(newCN);
                                    if (MI)
                                        _fgMI.objMapData.objRegion.Add(newObjSrc);
                                    else
                                        _fg.mapControl.objMapData.objRegion.Add(newObjSrc);
                                }
                                // For example, three segments starting at x = 0, 10 and 20 place
                                // the label at x = 10. An object with no segments gets no label,
                                // which also avoids dividing by zero.
                                if (arrSegment.Length > 0)
                                {
                                    // обработка исходника!
                                    UO.SetUseAndColor(UslObozType.uoZuIsx, tKNZU, false);
                                    if (MI)
                                    {
                                        // Only the plot part of the vellenixl number is shown,
                                        // with a leading colon.
                                        _fgMI.SetLabelMap(":" + new actCadNumPlot(item.zuVellenixlNumber).Plot.ToString(), tKNZU, sumRCV / arrSegment.Length, sumRCH / arrSegment.Length, false);
                                    }
                                    else
                                        _fg.mapControl.SetLabelMap(-item.Id, ":" + new actCadNumPlot(item.zuVellenixlNumber).Plot.ToString(), tKNZU, sumRCV / arrSegment.Length, sumRCH / arrSegment.Length, false);
                                }
                            }
                        }
                    }
                    // Each link's projected object with points becomes one point object at its
                    // centre, named with its GetKN number.
                    foreach (ParcelLinks link in _ParcelLinks)
                    {
                        if (link.ObjPrj.Points.Length != 0)
                        {
                            cx = link.ObjPrj.CenterX;
                            cy = link.ObjPrj.CenterY;
                            string zuname = link.ObjPrj.zuAdjustSquareStr;
                            // The point object's size argument is 55 when zuAdjustSquareStr is
                            // empty and 5 otherwise.
                            int newSizeContour = (zuname == string.Empty) ? 55 : 5;
                            Color newColor = Color.Red;
                            // The colour is black only when the parent is an ALLObjectInfoItem
                            // with the clarify operation and the number is found in the
                            // selection's file. A number not found in that file always yields red.
                            if (link.ObjPrj.Parent != null)
                            {
                                if (link.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((link.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.clarify)
                                        newColor = Color.Black;
                                }
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, link.ObjPrj.zuVellenixlNumber))
                                    newColor = Color.Red;
                            }
                            newObjSrc = new DocMapObject(GetKN(link.ObjPrj.zuVellenixlNumber), int.MinValue, newSizeContour);
                            newCN = new ObjContur(newColor, 1);
                            newCN.X.Add(cx);
                            newCN.Y.Add(cy);
                            newObjSrc.objContur.Add(newCN);
                            // Both outcomes of the condition mark the same projected-parcel legend
                            // entry, coloured like the point.
                            UO.SetUseAndColor((zuname == string.Empty) ? UslObozType.uoZuPro : UslObozType.uoZuPro, newColor);
                            if (MI)
                                _fgMI.objMapPoint.objRegion.Add(newObjSrc);
                            else
                                _fg.mapControl.objMapPoint.objRegion.Add(newObjSrc);
                        }
                    }
                }
                // al is always empty, so the page label is just PageNum.
                string al = "";
                // A FistPageNum of 0 becomes an empty page-count string, not "0".
                string kolpage = (FistPageNum != 0) ? FistPageNum.ToString() : "";
                if (MI)
                {
                    // The MapInfo form's dialog is shown, and pages are built here. This branch
                    // returns before the non-MapInfo code runs.
                    _fgMI.FormatEdit = true;
                    _fgMI.Text = "Настройка печати - Схема расположения участков";
                    _fgMI.PrintUO = _mp.UO;
                    _fgMI.ReturnMap = new ImageMapFile();
                    // Cancelling the dialog adds no pages and returns false.
                    if (_fgMI.ShowDialog() == DialogResult.OK)
                    {
                        int fsize = _fgMI.FormatSize;
                        int ai = 0;
                        // b carries markbeg to the first image only. It is set to false after each
                        // page, so later images never start a new part.
                        bool b = markbeg;
                        foreach (string imagefile in _fgMI.ReturnMap.File)
                        {
                            ai++;
                            if (!html)
                            {
                                // ai is 1-based: it selects Scale[ai - 1] and names the file
                                // "SXEMA<index>_<ai>". The multi-image flag is true when more than
                                // one file came back, and the final argument is true only for the
                                // last image.
                                DOCX_GeoBuildingPlan_NMP2(document, fsize, _fgMI.KDMapInfo.PathMapLocal, imagefile, kolpage, PageNum.ToString() + al, _fgMI.ReturnMap.Scale[ai - 1], dir, "SXEMA" + index.ToString() + "_" + ai.ToString(), UO, (_fgMI.ReturnMap.File.Count > 1), ai, _mp.UO, b, markend, last, (_fgMI.ReturnMap.File.Count == ai));
                            }
                            else
                            {
                                // In HTML mode each image becomes a page built from the fixed
                                // template under _basepath\HTML and is added to htmlfile.
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\12. Схема расположения участков.html", fsize, _fgMI.KDMapInfo.PathMapLocal, imagefile, kolpage, PageNum.ToString() + al, _fgMI.ReturnMap.Scale[ai - 1], dir, "SXEMA" + index.ToString() + "_" + ai.ToString(), UO, (_fgMI.ReturnMap.File.Count > 1), ai, _mp.UO), true);
                            }
                            b = false;
                        }
                        // Returns true once every returned image has been turned into a page, even
                        // when the dialog produced no files.
                        return true;
                    }
                    else
                        return false;
                }
                // Without MapInfo, the label settings and legend option are handed to the map
                // control before its dialog opens.
                _fg.Text = "Настройка печати - Схема расположения участков";
                _fg.mapControl.LSetup = ls;
                // постановка опций печати на форму формирования чертежа
                _fg.mapControl.PrintUO = _mp.UO;
                _fg.mapControl.ReturnMap = new ImageMapFile();
                // The object id is passed to the map control only when exactly one object is
                // selected.
                if (arrObjSel.Length == 1)
                    _fg.mapControl.objectId = arrObjSel[0].Id;
                if (_fg.ShowDialog() == DialogResult.OK)
                {
                    // Here the format code comes from ReturnMap.Format, whereas the MapInfo form
                    // reports it through FormatSize.
                    int fsize = _fg.mapControl.ReturnMap.Format;
                    int ai = 0;
                    bool b = markbeg;
                    foreach (string imagefile in _fg.mapControl.ReturnMap.File)
                    {
                        ai++;
                        if (!html)
                        {
                            // The page loop mirrors the MapInfo branch: same file naming, scale
                            // indexing and last-image flag.
                            DOCX_GeoBuildingPlan_NMP2(document, fsize, _fg.PathMapLocal, imagefile, kolpage, PageNum.ToString() + al, _fg.mapControl.ReturnMap.Scale[ai - 1], dir, "SXEMA" + index.ToString() + "_" + ai.ToString(), UO, (_fg.mapControl.ReturnMap.File.Count > 1), ai, _mp.UO, b, markend, last, (_fg.mapControl.ReturnMap.File.Count == ai));
                        }
                        else
                        {
                            htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(_basepath + "\\HTML\\12. Схема расположения участков.html", fsize, _fg.PathMapLocal, imagefile, kolpage, PageNum.ToString() + al, _fg.mapControl.ReturnMap.Scale[ai - 1], dir, "SXEMA" + index.ToString() + "_" + ai.ToString(), UO, (_fg.mapControl.ReturnMap.File.Count > 1), ai, _mp.UO), true);
                        }
                        b = false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // The message shows only the exception text, and the caller gets false just as on
                // a cancelled dialog.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The MapInfo form is disposed on every exit from the try, including the early
                // returns and the error path.
                if (_fgMI != null)
                    _fgMI.Dispose();
            }
        }

    }
}
