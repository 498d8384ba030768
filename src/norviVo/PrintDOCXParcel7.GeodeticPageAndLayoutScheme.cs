/*
 * Builds the DOCX or HTML pages for the geodetic construction scheme of multi-contour parcels.
 * DOCX_PrintPositionDataMP collects segments and labels into one of two map forms, chosen by
 * whether MapInfo is present. It then lets the user set up printing in that form's dialog and
 * hands every image file the dialog returns either to DOCX_GeoBuildingPlan_NMP or to
 * HTML_GeoBuildingPlan_NMP3. DOCX_GeoBuildingPlan_NMP lays out one page: a framed outer table
 * holding a title, the image and a nested legend table filled from the shared UslOboz object,
 * followed by a section break or section end. The drawing code reads the shared fields _segments,
 * _dictSrcParcel and _ParcelLinks only after they are cleared and initialised at the start of the
 * printing method.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using garveRo;
using System.IO;
using kiCommonType;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintDOCXParcel7
    {
        // установить значение полей ячейки 
        public void SetMargin(Novacode.Cell cell)
        {
            // The factor 3.77952755905512 turns millimetres into the units the Novacode width,
            // height and margin properties take, as the 0.5 мм note shows. The same factor scales
            // every size in this file, so 0.5 mm becomes about 1.89 units on each side of the
            // cell.
            cell.MarginBottom = 0.5F * 3.77952755905512F; // 0.5 мм
            cell.MarginTop = 0.5F * 3.77952755905512F;
            cell.MarginLeft = 0.5F * 3.77952755905512F;
            cell.MarginRight = 0.5F * 3.77952755905512F;
        }
        /// <summary>
        /// Схема геодезических построений (показывает геодезия) + условные обозначения
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP(Novacode.DocX document, //ссылка на документ
                                             int papersize, //формат листа
                                             string aPictureDirectoryName, //Имя архива картинок
                                             string imagefilename, //имя файла картинки
                                             string n_page, //количество страниц в задании
                                             string page, //Номер страницы
                                             string scale, //масштаб плана
                                             string dir, //Имя каталога вывода
                                             string fname, //Имя файла вывода
                                             UslOboz UO, //условные обозначения
                                             bool prStr, //присутствует на странице подпись и печать кадастрового инженера
                                             int count, // индекс картинки
                                             bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            // The table has four rows: title, image, legend holder, and a last row whose height is
            // set to 1 mm below. In the first three rows the three columns are merged and only
            // Cells[0] is written.
            int NumberGraphs = 4;
            // Создание таблицы на странице 
            Novacode.Table t = document.AddTable(NumberGraphs, 3);
            t.Alignment = Novacode.Alignment.right;
            t.Design = Novacode.TableDesign.TableNormal;
            t.AutoFit = Novacode.AutoFit.ColumnWidth;

            // AddTable builds the table apart from the document body. Only the table returned by
            // InsertTable is in the document, so all row and cell changes below go through t1, not
            // t.
            Novacode.Table t1 = document.InsertTable(t);


            // Each row is kept from splitting across pages. Column widths depend on the papersize
            // codes 0 to 3; for any other value the widths stay as AddTable set them, and no
            // section break or end is inserted at the bottom either. Example: code 1 gives 24 +
            // 130 + 130 = 284 mm of columns, and code 0 gives 20 + 80 + 85 = 185 mm.
            for (int r = 0; r < NumberGraphs; r++)
            {
                t1.Rows[r].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t1.Rows[r].Cells[0].Width = 20F * 3.77952755905512F;
                    t1.Rows[r].Cells[1].Width = 80F * 3.77952755905512F;
                    t1.Rows[r].Cells[2].Width = 85F * 3.77952755905512F;
                }
                if (papersize == 1)
                {
                    t1.Rows[r].Cells[0].Width = 24F * 3.77952755905512F;
                    t1.Rows[r].Cells[1].Width = 130F * 3.77952755905512F;
                    t1.Rows[r].Cells[2].Width = 130F * 3.77952755905512F;
                }
                if (papersize == 2)
                {
                    t1.Rows[r].Cells[0].Width = 25F * 3.77952755905512F;
                    t1.Rows[r].Cells[1].Width = 120F * 3.77952755905512F;
                    t1.Rows[r].Cells[2].Width = 120F * 3.77952755905512F;
                }
                if (papersize == 3)
                {
                    t1.Rows[r].Cells[0].Width = 25F * 3.77952755905512F;
                    t1.Rows[r].Cells[1].Width = 190F * 3.77952755905512F;
                    t1.Rows[r].Cells[2].Width = 190F * 3.77952755905512F;
                }

            }
            // The fourth row gets a height of 1 mm, about 3.78 units; no height is set for the
            // first three rows.
            t1.Rows[NumberGraphs - 1].Height = 1F * 3.77952755905512F;

            // Наименование схемы геодезических построений
            t1.Rows[0].MergeCellsEmpty(0, 2);
            // After MergeCellsEmpty joins the row's cells 0 to 2, the title is appended to the
            // first paragraph of Cells[0] in Times New Roman 12 pt bold, centred. The four
            // SetBorder calls below give the cell a single black frame, and the same four calls
            // are repeated for the image row and the legend row.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема геодезических построений").Font(new FontFamily("Times New Roman")).FontSize(12D).Bold().Alignment = Novacode.Alignment.center;
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            SetMargin(t1.Rows[0].Cells[0]);

            //Размещаем изображение схемы геодезических построений
            t1.Rows[1].MergeCellsEmpty(0, 2);
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            // imagefilename is one of the files returned by the map dialog in
            // DOCX_PrintPositionDataMP. Any exception raised while adding the image propagates to
            // that method's catch block, which shows an error and returns false.
            Novacode.Image image = document.AddImage(imagefilename);
            Novacode.Picture picture = image.CreatePicture();
            // A run of spaces in 10 pt bold is appended to the centred paragraph before the
            // picture, so the picture follows it on the same line.
            t1.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10D).Bold().Alignment = Novacode.Alignment.center;
            t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(picture);
            SetMargin(t1.Rows[1].Cells[0]);

            //Ячейка для таблицы условных обозначений
            t1.Rows[2].MergeCellsEmpty(0, 2);
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            SetMargin(t1.Rows[2].Cells[0]);

            // Создание таблицы условных обозначений
            Novacode.Table t2 = document.AddTable(17, 2);
            // The legend table is created apart from the document and then placed inside the
            // merged legend cell with InsertTableBeforeSelf, ahead of that cell's first paragraph.
            // t3, the returned table, is the one that gets sized and filled.
            t2.Alignment = Novacode.Alignment.left;
            t2.Design = Novacode.TableDesign.TableNormal;
            t2.AutoFit = Novacode.AutoFit.ColumnWidth;

            Novacode.Table t3 = t1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t2);

            // All 17 legend rows get columns of 20 mm and 157 mm, 177 mm in all, and a height of
            // 3.5 mm each, so the 17 rows add up to 59.5 mm.
            for (int jj = 0; jj < 17; jj++)
            {
                t3.Rows[jj].BreakAcrossPages = false;
                t3.Rows[jj].Cells[0].Width = 20F * 3.77952755905512F;
                t3.Rows[jj].Cells[1].Width = 157F * 3.77952755905512F;
                t3.Rows[jj].Height = 3.5F * 3.77952755905512F;
            }
            //Наименование таблицы услолвных обозначений
            t3.Rows[0].MergeCellsEmpty(0, 1);
            // prUO receives _mp.UO from the caller. When it is false, the heading goes into the
            // merged first row and t3 is passed to the shared UslOboz, whose entries were marked
            // with SetUseAndColor while the map was built. When it is true, only a heading
            // referring to another sheet, with a blank for the sheet number, is written and the
            // other rows stay empty.
            if (!prUO)
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8D).Bold().Alignment = Novacode.Alignment.left;
                UO.GetTableUslOboz(t3);
            }
            else
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8D).Bold().Alignment = Novacode.Alignment.left;
            }

            //Раздел документа. Отделяем страницы 
            if ((lastall) && (last))
            {
                // The caller sets lastall only for the final image the dialog returned, and last
                // comes from its own caller. So InsertSectionEnd is used for the last image of the
                // last object, and InsertSectionBreak for every other page. Each papersize code
                // passes its own pair of boolean flags.
                if (papersize == 0) document.InsertSectionEnd(true, true);
                if (papersize == 1) document.InsertSectionEnd(true, false);
                if (papersize == 2) document.InsertSectionEnd(false, true);
                if (papersize == 3) document.InsertSectionEnd(false, false);
            }
            else
            {
                if (papersize == 0) document.InsertSectionBreak(true, true);
                if (papersize == 1) document.InsertSectionBreak(true, false);
                if (papersize == 2) document.InsertSectionBreak(false, true);
                if (papersize == 3) document.InsertSectionBreak(false, false);
            }
        }
        //------------------------------
        // Вывод ведомости объекта - многоконтурный
        //-------------------------------
        public Boolean DOCX_PrintPositionDataMP(Boolean html, HTMLFile htmlfile, Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, Int32 FistPageNum, Int32 PageNum, string dir, int index, Boolean _allsrc, Boolean markbeg, Boolean markend, Boolean last)
        {
            // AllSrc is read once here for InitLinksParcel; the !allparcel branch further down
            // reads _mp.AllSrc again directly.
            Boolean tAllSrc = _mp.AllSrc;
            UslOboz UO = new UslOboz();
            // GMapInfo picks one of the two map forms for the whole call. Every contour, label and
            // dialog step below branches on it, and only the chosen form receives data.
            Boolean GMapInfo = garveRo.MI.CheckMapInfo();
            // ras is true when the first selected object's operation is zuoBuildRights,
            // zuoDividing or zuoDrawingUpEZ; only arrObjSel[0] is checked. This runs before the
            // try block, so an empty arrObjSel throws here without reaching the error message
            // below.
            Boolean ras = ((arrObjSel[0].zuOperation == ALLZUOperation.zuoBuildRights) ||
                            (arrObjSel[0].zuOperation == ALLZUOperation.zuoDividing) ||
                            (arrObjSel[0].zuOperation == ALLZUOperation.zuoDrawingUpEZ));

            // Both shared lists are emptied so that points and segments from an earlier call are
            // not drawn again; InitPointsSegmentsParcel is called after this.
            _points.Clear();
            _segments.Clear();

            _formGeomMI mapcontrol = new _formGeomMI(arrObjSel);
            _formGeom mapcontrol2 = new _formGeom(arrObjSel);
            // The label settings come from an XML file named after the parent file's Id in its
            // document directory. They are handed to the non-MapInfo form just before its dialog
            // opens.
            garveRo.LabelSetup lsetup = new garveRo.LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);

            // Each form gets the parent file's flDir as its server path. The MapInfo form also
            // hides its grid and sets MapSize and SXM, while the other form is put into preview
            // mode.
            if (GMapInfo)
            {
                mapcontrol._server = arrObjSel[0].FileParent.flDir;
                mapcontrol.VisibleGrid = false;
                mapcontrol.MapSize = 4;
                mapcontrol.SXM = true;
            }
            else
            {
                mapcontrol2.PathServer = arrObjSel[0].FileParent.flDir;
                mapcontrol2.mapControl._preview = true;
            }
            garveRo.DocMapObject docobj;
            garveRo.ObjContur objc;
            Boolean allparcel;
            Color col1, col4, col2, col3;
            string str, pageNumberText;
            Color _col1, _col2;
            int _toltscheme;
            string pathfileresultscheme, _pathfileresultscheme;
            try
            {
                allparcel = true; // все объекты из одного файла
                // allparcel stays true except for zunEzp1 and zunEzp1res objects, where the user
                // is asked whether to print the detailed plan. Answering No makes InitLinksParcel
                // ignore AllSrc and switches drawing to the !allparcel branch below.
                if ((arrObjSel[0].zuName == ALLZUName.zunEzp1) || (arrObjSel[0].zuName == ALLZUName.zunEzp1res))
                {
                    DialogResult dr = MessageBox.Show("Вывести детальный план ЕЗП?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.No) allparcel = false;
                }
                if (allparcel)
                    InitLinksParcel(arrObjSel, tAllSrc);
                else
                    InitLinksParcel(arrObjSel, false);
                // The segment loop below reads _segments after this call, so the call must follow
                // both the Clear above and the link set-up.
                InitPointsSegmentsParcel(false);


                // Each colour comes from a setup parameter, and each call names its own fallback
                // colour, black or red.
                col1 = this.GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
                col2 = this.GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
                col3 = this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
                col4 = this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);

                if (allparcel)
                {
                    // Every segment becomes its own map object with one contour through its begin
                    // and end points. Segments with the kptExist flag use col1 and mark the
                    // uoGrIsxS legend entry; all others use col2 and mark uoGrProS, so the legend
                    // records only the kinds actually drawn.
                    foreach (geomSegmentItem segment in _segments)
                    {
                        docobj = new garveRo.DocMapObject("", -1, 1);
                        if ((segment.segStatus & geomSegmentStatus.kptExist) == geomSegmentStatus.kptExist)
                        {
                            _col1 = col1;
                            _col2 = col1;
                            _toltscheme = 1;

                            UO.SetUseAndColor(UslObozType.uoGrIsxS, col1);

                        }
                        else
                        {
                            _col1 = col2;
                            _col2 = col2;
                            _toltscheme = 1;
                            UO.SetUseAndColor(UslObozType.uoGrProS, col2);

                        }

                        objc = new garveRo.ObjContur(_col1, _toltscheme);

                        objc.X.Add(segment.BegX);
                        objc.Y.Add(segment.BegY);
                        objc.X.Add(segment.EndX);
                        objc.Y.Add(segment.EndY);
                        docobj.objContur.Add(objc);

                        if ((GMapInfo))
                            mapcontrol.objMapData.objRegion.Add(docobj);
                        else
                            mapcontrol2.mapControl.objMapData.objRegion.Add(docobj);
                    }
                    // FindFromSource also reports through bsrc whether the item counts as a
                    // source. Items for which it returns true get no label in this loop; the loop
                    // over _dictSrcParcel below labels the source parcels.
                    foreach (ALLObjectInfoItem item in arrObjSel)
                    {
                        bool bsrc = false;
                        if (FindFromSource(item, _dictSrcParcel.Values, out bsrc)) continue;
                        double cx1 = item.CenterX;
                        double cy1 = item.CenterY;

                        // Items without points get no label. A project item, with bsrc false, is
                        // labelled with GetKN of its number in the tKNZUP colour and marks
                        // uoZuPro; a source item uses tKNZU and uoZuIsx. The MapInfo form's
                        // SetLabelMap takes no id, while the other form receives the negated item
                        // Id.
                        if (item.Points.Length > 0)
                        {
                            if (!bsrc)
                            {
                                UO.SetUseAndColor(UslObozType.uoZuPro, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));

                                if ((GMapInfo))
                                {
                                    mapcontrol.SetLabelMap(this.GetKN(item.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), cx1, cy1, false);
                                }
                                else
                                    mapcontrol2.mapControl.SetLabelMap(-item.Id, this.GetKN(item.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), cx1, cy1, false);

                            }
                            else
                            {
                                UO.SetUseAndColor(UslObozType.uoZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                if ((GMapInfo))
                                {
                                    mapcontrol.SetLabelMap(this.GetKN(item.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx1, cy1, false);
                                }
                                else
                                    mapcontrol2.mapControl.SetLabelMap(-item.Id, this.GetKN(item.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), cx1, cy1, false);
                            }
                            // Contour labels show cnNumberViewParcel at each contour's centre. For
                            // the non-MapInfo form, every contour label gets Int32.MinValue as its
                            // id instead of an item Id.
                            geomContourItem[] citems = geomContourItem.GetContourList(item.Id, geomContourTypeObject.ctoZemelParcel, item.zuVellenixlNumber);
                            // Contour numbers are labelled only for multi-contour parcels (more
                            // than one contour); a single contour gets just the vellenixl-number
                            // label.
                            if (citems.Length > 1)
                            {
                                foreach (geomContourItem citem in citems)
                                {
                                    if (!bsrc)
                                    {
                                        UO.SetUseAndColor(UslObozType.uoContPro, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red));

                                        if ((GMapInfo))
                                        {
                                            mapcontrol.SetLabelMap(citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), citem.CenterX, citem.CenterY, false);
                                        }
                                        else
                                            mapcontrol2.mapControl.SetLabelMap(Int32.MinValue, citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red), citem.CenterX, citem.CenterY, false);

                                    }
                                    else
                                    {
                                        UO.SetUseAndColor(UslObozType.uoContIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                        if ((GMapInfo))
                                        {
                                            mapcontrol.SetLabelMap(citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), citem.CenterX, citem.CenterY, false);
                                        }
                                        else
                                            mapcontrol2.mapControl.SetLabelMap(Int32.MinValue, citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), citem.CenterX, citem.CenterY, false);
                                    }
                                }
                            }
                        }
                    }
                    // rasBase keeps the value computed at the start, so that each source parcel
                    // starts from it.
                    Boolean rasBase = ras;
                    foreach (ALLObjectInfoItem sourceParcel in _dictSrcParcel.Values)
                    {

                        double sx1 = sourceParcel.CenterX;
                        double sy1 = sourceParcel.CenterY;
                        ras = rasBase;
                        foreach (ALLObjectInfoItem item in arrObjSel)
                        {
                            // ras is restored for each source parcel, so a match clears it only
                            // for that parcel's labels.
                            if (sourceParcel.zuVellenixlNumber == item.zuVellenixlNumber) ras = false;
                        }
                        // Besides the selected objects, every object from the project's
                        // GetObjectList(true) is checked too, and a match in either list clears
                        // ras for this parcel. Example: with rasBase true, a source parcel whose
                        // number appears in neither list is labelled with ras true, while one that
                        // matches any object gets false.
                        ALLObjectInfoItem[] allSourceItems = arrObjSel[0].Project.GetObjectList(true);
                        foreach (ALLObjectInfoItem item in allSourceItems)
                        {
                            if (sourceParcel.zuVellenixlNumber == item.zuVellenixlNumber) ras = false;
                        }
                        // Source parcels with points are labelled in the tKNZU colour and mark
                        // uoZuIsx. When there is more than one contour, each contour is labelled
                        // and marks uoContIsx, and every label carries the current ras value.
                        if (sourceParcel.Points.Length > 0)
                        {
                            UO.SetUseAndColor(UslObozType.uoZuIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                            if ((GMapInfo))
                            {
                                mapcontrol.SetLabelMap(this.GetKN(sourceParcel.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), sx1, sy1, ras);
                            }
                            else
                                mapcontrol2.mapControl.SetLabelMap(-sourceParcel.Id, this.GetKN(sourceParcel.zuVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), sx1, sy1, ras);
                            geomContourItem[] citems = geomContourItem.GetContourList(sourceParcel.Id, geomContourTypeObject.ctoZemelParcel, sourceParcel.zuVellenixlNumber);
                            if (citems.Length > 1)
                            {
                                foreach (geomContourItem citem in citems)
                                {
                                    UO.SetUseAndColor(UslObozType.uoContIsx, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black));

                                    if ((GMapInfo))
                                    {
                                        mapcontrol.SetLabelMap(citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), citem.CenterX, citem.CenterY, ras);
                                    }
                                    else
                                        mapcontrol2.mapControl.SetLabelMap(Int32.MinValue, citem.cnNumberViewParcel, this.GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black), citem.CenterX, citem.CenterY, ras);

                                }
                            }

                        }
                    }
                }
                // This branch runs only when the user declined the detailed plan. Here _segments
                // is not drawn; the map shows unlinked source objects and centre marks of linked
                // project parcels.
                if (!allparcel)
                {
                    double cx1, cy1;
                    // вывод источника указанного (если разрешено) проекта
                    if (_mp.AllSrc)
                    {
                        // The candidate list holds every object of the parent file followed by the
                        // objects its GetChildList(true) returns.
                        ALLObjectInfoItem[] srcitems = arrObjSel[0].FileParent.GetObjectList(true);

                        List<ALLObjectInfoItem> allsrc = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem srcitem in srcitems)
                        {
                            allsrc.Add(srcitem);
                            ALLObjectInfoItem[] nestSrcitems = srcitem.GetChildList(true);
                            foreach (ALLObjectInfoItem nestSrcitem in nestSrcitems)
                            {
                                allsrc.Add(nestSrcitem);
                            }
                        }
                        // A candidate is kept when its Id matches no non-null ObjSrc entry in any
                        // ParcelLinks, that is, when no project parcel links to it.
                        List<ALLObjectInfoItem> divNoLinkSrc = new List<ALLObjectInfoItem>();
                        foreach (ALLObjectInfoItem srcitem in allsrc)
                        {
                            bool childProj = false;
                            foreach (ParcelLinks _parel in _ParcelLinks)
                            {
                                foreach (ALLObjectInfoItem _itemsrc in _parel.ObjSrc)
                                {
                                    if (!(_itemsrc is null))
                                        if (srcitem.Id == _itemsrc.Id)
                                        {
                                            childProj = true;
                                        }
                                }
                            }
                            if (!childProj) divNoLinkSrc.Add(srcitem);
                        }
                        if (divNoLinkSrc.Count > 0)
                        {
                            foreach (ALLObjectInfoItem _objsrc in divNoLinkSrc)
                            {
                                // Each segment of a kept object is drawn in col1 as its own map
                                // object and marks uoGrIsxS. At the same time the segment begin
                                // coordinates are summed for the label position.
                                geomSegmentItem[] segments = geomSegmentItem.GetObjectSegments(_objsrc.Id, true);
                                double _sumPointX = 0;
                                double _sumPointY = 0;
                                foreach (geomSegmentItem segment in segments)
                                {
                                    docobj = new garveRo.DocMapObject("", -1, 1);
                                    Color _colo1, _colo2;
                                    int _todue;
                                    _colo1 = col1;
                                    _colo2 = col1;
                                    _todue = 1;
                                    UO.SetUseAndColor(UslObozType.uoGrIsxS, col1);
                                    objc = new garveRo.ObjContur(_colo1, _todue);
                                    objc.X.Add(segment.BegX);
                                    objc.Y.Add(segment.BegY);
                                    objc.X.Add(segment.EndX);
                                    objc.Y.Add(segment.EndY);
                                    _sumPointX += segment.BegX;
                                    _sumPointY += segment.BegY;
                                    docobj.objContur.Add(objc);
                                    if ((GMapInfo))
                                        mapcontrol.objMapData.objRegion.Add(docobj);
                                    else
                                        mapcontrol2.mapControl.objMapData.objRegion.Add(docobj);
                                }
                                // The label sits at the mean of the segment begin points: segments
                                // starting at (0,0), (10,0), (10,10) and (0,10) give (5,5). The
                                // Length check skips objects without segments, so no division by
                                // zero happens. The label text is ":" followed by Plot of
                                // actCadNumPlot for the number, drawn in col4.
                                if (segments.Length > 0)
                                {
                                    UO.SetUseAndColor(UslObozType.uoZuIsx, col4, false);
                                    if ((GMapInfo))
                                        mapcontrol.SetLabelMap(":" + (new actCadNumPlot(_objsrc.zuVellenixlNumber)).Plot.ToString(), col4, _sumPointX / segments.Length, _sumPointY / segments.Length, false);
                                    else
                                        mapcontrol2.mapControl.SetLabelMap(-_objsrc.Id, ":" + (new actCadNumPlot(_objsrc.zuVellenixlNumber)).Plot.ToString(), col4, _sumPointX / segments.Length, _sumPointY / segments.Length, false);

                                }
                            }
                        }
                    }
                    // Each linked project parcel with points becomes a single-point object at its
                    // centre, with GetKN of its number as text. The object's third argument is 55
                    // when zuAdjustSquareStr is empty and 5 otherwise.
                    foreach (ParcelLinks parl in _ParcelLinks)
                    {
                        if (parl.ObjPrj.Points.Length > 0)
                        {
                            cx1 = parl.ObjPrj.CenterX;
                            cy1 = parl.ObjPrj.CenterY;
                            Color prlabel = Color.Red;
                            string subParcelInfo = parl.ObjPrj.zuAdjustSquareStr;      // информация о контуре в составе Участка                        
                            int contourWidth = (subParcelInfo == string.Empty) ? 55 : 5;
                            // The label colour starts red and turns black when the parent is an
                            // ALLObjectInfoItem whose operation is zuoBuildRights.
                            if (!(parl.ObjPrj.Parent is null))
                            {
                                if (parl.ObjPrj.Parent is ALLObjectInfoItem)
                                {
                                    if ((parl.ObjPrj.Parent as ALLObjectInfoItem).zuOperation == ALLZUOperation.zuoBuildRights) prlabel = Color.Black;
                                }
                                // When the project parcel's vellenixl number is not found in the
                                // file, its label is red again, even if it was turned black for
                                // building rights just above.
                                if (!ALLFileInfoItem.FindObject(arrObjSel[0].FileParent.Id, parl.ObjPrj.zuVellenixlNumber)) prlabel = Color.Red;
                            }
                            docobj = new garveRo.DocMapObject(GetKN(parl.ObjPrj.zuVellenixlNumber), Int32.MinValue, contourWidth);
                            objc = new garveRo.ObjContur(prlabel, 1);
                            objc.X.Add(cx1);
                            objc.Y.Add(cy1);
                            docobj.objContur.Add(objc);
                            UO.SetUseAndColor((subParcelInfo == string.Empty) ? UslObozType.uoZuPro : UslObozType.uoZuPro, prlabel);

                            // These centre marks go into objMapPoint, not into objMapData, where
                            // the contours are kept.
                            if ((GMapInfo))
                                mapcontrol.objMapPoint.objRegion.Add(docobj);
                            else
                                mapcontrol2.mapControl.objMapPoint.objRegion.Add(docobj);
                        }
                    }
                }
                // str stays empty and is only appended to the page number. pageNumberText is empty
                // when FistPageNum is 0 and otherwise holds its digits.
                str = "";
                pageNumberText = FistPageNum == 0 ? "" : FistPageNum.ToString();
                if (GMapInfo)
                {
                    mapcontrol.FormatEdit = true;
                    mapcontrol.Text = "Настройка печати - Схема расположения участков";
                    mapcontrol.PrintUO = _mp.UO;
                    mapcontrol.ReturnMap = new garveRo.ImageMapFile();
                    // Cancelling the dialog returns false without adding a page. OK returns true,
                    // even when the returned file list is empty and no page is added.
                    if (mapcontrol.ShowDialog() == DialogResult.OK)
                    {
                        // to is the format code chosen in the dialog and becomes papersize in
                        // DOCX_GeoBuildingPlan_NMP. puteline is the 1-based number of the current
                        // file: it indexes Scale as puteline - 1, forms the name
                        // SXEMA<index>_<puteline>, and equals File.Count only for the last file,
                        // which is then passed as lastall. Example: with three files, only the
                        // third call gets lastall true.
                        int to = mapcontrol.FormatSize;
                        int puteline = 0;
                        // _markbeg keeps the caller's markbeg only for the first file and is false
                        // for every later one.
                        Boolean _markbeg = markbeg;
                        foreach (string fl in mapcontrol.ReturnMap.File)
                        {
                            puteline += 1;
                            if (!html)
                            {
                                // Arguments map by position: File.Count > 1 goes to prStr,
                                // puteline to count and _mp.UO to prUO. So when _mp.UO is set,
                                // every page prints the legend reference instead of the legend
                                // itself.
                                DOCX_GeoBuildingPlan_NMP(document, to, mapcontrol.KDMapInfo.PathMapLocal, fl, pageNumberText,
                                                            PageNum.ToString() + str,
                                                            mapcontrol.ReturnMap.Scale[puteline - 1], dir,
                                                          "SXEMA" + index.ToString() + "_" + puteline.ToString(),
                                                            UO, mapcontrol.ReturnMap.File.Count > 1, puteline, _mp.UO, _markbeg, markend, last, mapcontrol.ReturnMap.File.Count == puteline);
                            }
                            else
                            {
                                // In HTML mode the same values go to HTML_GeoBuildingPlan_NMP3
                                // together with the page template from the HTML folder under
                                // _basepath, and the result is added as a page. The mark and last
                                // flags are not passed on this path.
                                htmlfile.AddPage(this.HTML_GeoBuildingPlan_NMP3(
                                  this._basepath + "\\HTML\\12. Схема расположения участков.html",
                                  to, mapcontrol.KDMapInfo.PathMapLocal, fl, pageNumberText,
                                                        PageNum.ToString() + str,
                                                        mapcontrol.ReturnMap.Scale[puteline - 1], dir,
                                                        "SXEMA" + index.ToString() + "_" + puteline.ToString(),
                                                        UO, mapcontrol.ReturnMap.File.Count > 1, puteline, _mp.UO), true);
                            }
                            _markbeg = false;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    // The non-MapInfo form gets the label setup loaded earlier. When exactly one
                    // object is selected, its Id is also given as objectId.
                    mapcontrol2.Text = "Настройка печати - Схема расположения участков";
                    mapcontrol2.mapControl.LSetup = lsetup;
                    mapcontrol2.mapControl.PrintUO = _mp.UO;
                    mapcontrol2.mapControl.ReturnMap = new garveRo.ImageMapFile();
                    if (arrObjSel.Length == 1) mapcontrol2.mapControl.objectId = arrObjSel[0].Id;
                    if (mapcontrol2.ShowDialog() == DialogResult.OK)
                    {
                        // This path reads the format code from ReturnMap.Format, while the MapInfo
                        // path reads the form's FormatSize. The image directory comes from the
                        // form's PathMapLocal.
                        int to = mapcontrol2.mapControl.ReturnMap.Format;
                        int puteline = 0;
                        Boolean _markbeg = markbeg;
                        foreach (string fl in mapcontrol2.mapControl.ReturnMap.File)
                        {
                            puteline += 1;
                            if (!html)
                            {
                                DOCX_GeoBuildingPlan_NMP(document, to, mapcontrol2.PathMapLocal, fl, pageNumberText,
                                                            PageNum.ToString() + str,
                                                            mapcontrol2.mapControl.ReturnMap.Scale[puteline - 1], dir,
                                                            "SXEMA" + index.ToString() + "_" + puteline.ToString(),
                                                            UO, mapcontrol2.mapControl.ReturnMap.File.Count > 1, puteline, _mp.UO, _markbeg, markend, last, mapcontrol2.mapControl.ReturnMap.File.Count == puteline);
                            }
                            else
                            {
                                htmlfile.AddPage(HTML_GeoBuildingPlan_NMP3(
                                    this._basepath + "\\HTML\\12. Схема расположения участков.html", to, mapcontrol2.PathMapLocal, fl, pageNumberText,
                                                            PageNum.ToString() + str,
                                                            mapcontrol2.mapControl.ReturnMap.Scale[puteline - 1],
                                                            dir,
                                                            "SXEMA" + index.ToString() + "_" + puteline.ToString(),
                                                            UO, mapcontrol2.mapControl.ReturnMap.File.Count > 1, puteline, _mp.UO), true);
                            }
                            _markbeg = false;
                        }
                        return true;
                    }
                    else
                        return false;


                }
            }

            catch (Exception ex)
            {
                // Any exception inside the try, including those from the page builders, is shown
                // to the user with its message and becomes a false result, the same value returned
                // when the dialog is cancelled.
                MessageBox.Show("Ошибка при выводе схемы расположения участков." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The finally block also runs after each of the returns above.
                if (mapcontrol != null) mapcontrol.Dispose();
            }
        }
    }
}
