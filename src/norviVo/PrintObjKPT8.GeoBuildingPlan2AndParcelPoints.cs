/*
 * Builds one graphic sheet of a Word document: a framed schema of land-parcel boundaries with its
 * image, scale line and legend, closed by a section break or section end. It also gathers the
 * points and sides of source parcels and of linked project parcels into the shared lists _points
 * and _segments, and records neighbour notes in _sowners. InitPointsSegmentsParcel clears both
 * lists and then feeds every object through AddPointsParcel/AddSegmentsParcel, which set accuracy
 * flags before AddPointParcel/AddSegmentParcel merge items by coordinates. Source parcels are
 * always fed first, so a matching item from a linked project object can replace the source item.
 */
using kiCommonType;
using aldeLia;
using Novacode;
using System;
using System.Drawing;
using System.Linq;

namespace norviVo
{
    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Создать графическую часть - Схему по забалансовому земельному участку
        /// </summary>
        /// <param name="document"> документ </param>
        /// <param name="papersize">  формат  листа </param>
        /// <param name="aPictureDirectoryName"> графический файл </param>
        /// <param name="imagefilename"> Графические файлы </param>
        /// <param name="n_page">Страница</param>
        /// <param name="page">Страниц</param>
        /// <param name="scale">Масштаб</param>
        /// <param name="dir">  папка  </param>
        /// <param name="fname">   имя   </param>
        /// <param name="UO">Обьект заполнения условных обозначений</param>
        ///<param name="prStr"> Если есть в папке Mif файлы </param>
        /// <param name="count"> Количество Mif файлов </param>
        ///<param name="prUO"> Если True то условные обозначения на других листах</param>
        ///<param name="markbeg">признак начала печати</param>
        ///<param name="markend">признак конца печати</param>
        /// <param name="last">  последний лист  </param>
        /// <param name="lastall">  последняя схема  </param>
        public void DOCX_GeoBuildingPlan_NMP2(DocX document, int papersize,
            string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale,
            string dir, string fname, UslObozKPT UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            // Five rows: title, picture, scale, legend and an empty spacer row. Each row spans all
            // three columns after the merges below.
            int leng = 5;
            Table tablecontract_t = document.AddTable(leng, 3);
            tablecontract_t.Alignment = Alignment.right;
            tablecontract_t.Design = TableDesign.TableNormal;
            tablecontract_t.AutoFit = AutoFit.ColumnWidth;

            // Вставка таблицы в документ
            Table tablecontract4 = document.InsertTable(tablecontract_t);

            // Column widths depend on the sheet format code 0..3. Any other papersize leaves the
            // widths unset, and later no section break or end is inserted at all.
            for (int i = 0; i < leng; i++)
            {
                tablecontract4.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    tablecontract4.Rows[i].Cells[0].Width = 75.5905532836914;
                    tablecontract4.Rows[i].Cells[1].Width = 302.3622131347656;
                    tablecontract4.Rows[i].Cells[2].Width = 321.2598571777344;
                }

                if (papersize == 1)
                {
                    tablecontract4.Rows[i].Cells[0].Width = 90.70866394042969;
                    tablecontract4.Rows[i].Cells[1].Width = 491.3385925292969;
                    tablecontract4.Rows[i].Cells[2].Width = 491.3385925292969;
                }

                if (papersize == 2)
                {
                    tablecontract4.Rows[i].Cells[0].Width = 94.48818969726562;
                    tablecontract4.Rows[i].Cells[1].Width = 453.5433349609375;
                    tablecontract4.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                if (papersize == 3)
                {
                    tablecontract4.Rows[i].Cells[0].Width = 94.48818969726562;
                    tablecontract4.Rows[i].Cells[1].Width = 718.1102294921875;
                    tablecontract4.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            // The last row (index 4) gets only this small height and no text or borders, so it
            // acts as a thin spacer under the legend.
            tablecontract4.Rows[leng - 1].Height = 3.7795276641845703;

            tablecontract4.Rows[0].MergeCellsEmpty(0, 2);// Объединение ячеек строки 0 в таблице


            // Append returns the paragraph, so the font, size, bold and alignment calls in the
            // chain format the appended text.
            tablecontract4.Rows[0].Cells[0].Paragraphs.First().
                Append("Схема границ земельных участков").
                Font(new FontFamily("Times New Roman")).
                FontSize(12).Bold().
                Alignment = Alignment.center;


            // All four borders are set on the title cell, so the title is fully framed.
            tablecontract4.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tablecontract4.Rows[0].Cells[0]);

            tablecontract4.Rows[1].MergeCellsEmpty(0, 2);// Объединение ячеек строки 1 в таблице
            // The picture row gets left, right and top borders but no bottom. The scale row below
            // gets left, right and bottom but no top, so picture and scale share one frame.
            tablecontract4.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // The image is added to the document package from the file path first; the Picture
            // made from it is what can be placed in a paragraph.
            Novacode.Image image1 = document.AddImage(imagefilename);
            Picture pic1 = image1.CreatePicture();
            tablecontract4.Rows[1].Cells[0].Paragraphs.First().
                Append("      ").
                Font(new FontFamily("Times New Roman")).
                FontSize(10).Bold().
                Alignment = Alignment.center;
            SetMargin(tablecontract4.Rows[1].Cells[0]);

            // The picture is appended after the spaces in the same paragraph, so it follows them
            // on one line, centred by the paragraph alignment.
            tablecontract4.Rows[1].Cells[0].Paragraphs.First().AppendPicture(pic1);

            tablecontract4.Rows[2].MergeCellsEmpty(0, 2);// Объединение ячеек строки 2 в таблице
            // scale is inserted as given, so "500" prints as "Масштаб 1:500".
            tablecontract4.Rows[2].Cells[0].Paragraphs.First().
                Append("Масштаб 1:" + scale).
                Font(new FontFamily("Times New Roman")).
                FontSize(10).Alignment = Alignment.center;
            tablecontract4.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
         
            tablecontract4.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tablecontract4.Rows[2].Cells[0]);
            // объединение ячеек строки 3 в таблице
            tablecontract4.Rows[3].MergeCellsEmpty(0, 2);
            tablecontract4.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[3].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, System.Drawing.Color.Black));
            tablecontract4.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(tablecontract4.Rows[3].Cells[0]);

            // The legend is a separate 17×2 table nested in the fourth row's merged cell rather
            // than more rows of the outer table.
            Table dvtable5 = document.AddTable(17, 2);
            dvtable5.Alignment = Alignment.left;
            dvtable5.Design = TableDesign.TableNormal;
            dvtable5.AutoFit = AutoFit.ColumnWidth;

            // Inserting before the cell's first paragraph puts the nested table at the top of the
            // cell. The returned table is the one in the document, so it is the one formatted
            // below.
            Table dvtable51 = tablecontract4.Rows[3].Cells[0].Paragraphs.First().InsertTableBeforeSelf(dvtable5);
            for (int i = 0; i < 17; i++)
            {
                dvtable51.Rows[i].BreakAcrossPages = false;
                dvtable51.Rows[i].Cells[0].Width = 75.5905532836914;
                dvtable51.Rows[i].Cells[1].Width = 593.3858642578125;
                // Every one of the 17 legend rows gets the same two column widths and a fixed
                // height, whatever the paper format.
                dvtable51.Rows[i].Height = 13.228346824645996;
            }
            dvtable51.Rows[0].MergeCellsEmpty(0, 1);// Объединение ячеек строки 0 в таблице

            // When prUO is false, the legend content is filled into the nested table by UO.
            // Otherwise only a reference line with a blank sheet number is written in its first
            // row.
            if (!prUO)
            {
                dvtable51.Rows[0].Cells[0].Paragraphs.First().
  Append("Условные обозначения").
  Font(new FontFamily("Times New Roman")).
  FontSize(8).Bold().
Alignment = Alignment.left;

                UO.GetTableUslOboz(dvtable51);
            }
            else
            {
                dvtable51.Rows[0].Cells[0].Paragraphs.First().
                    Append("Условные обозначения представлены на листе _____").
                    Font(new FontFamily("Times New Roman")).
                    FontSize(8).Bold().
                  Alignment = Alignment.left;
            }


            // Only when both last and lastall are true does the method close with a section end;
            // every other call inserts a section break. In both branches the pair of flags passed
            // is picked by papersize, e.g. 2 gives (false, true).
            if (lastall && last)
            {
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
        /// добавить точки ЗУ из набора в общий список(исходный ЗУ или обрабатываемый объекта с частью)
        /// </summary>
        /// <param name="arrMP">набор точек из КПТ</param>
        /// <param name="prCZU">признак ЗУ </param>
        /// <param name="prAdjust">признак согласования</param>
        /// <param name="categoryerror">тип участка из справочника для Mt</param>
        private void AddPointsParcel(geomPointItem[] arrMP, bool prCZU, bool prAdjust, string categoryerror)
        {
            double PointsErr = 0;
            string a = categoryerror;
            if (a != null && a != string.Empty)
                PointsErr = Convert.ToDouble(a);

            foreach (geomPointItem mpa in arrMP)
            {
                // A point counts as accurate enough only when its error is nonzero and no larger
                // than the threshold. With threshold 0.1, error 0.05 gives true, error 0.2 gives
                // false, and error 0 always gives false.
                mpa.pntEnough = mpa.pntError <= PointsErr & mpa.pntError != 0;
                // The flag is written into the item before merging, so AddPointParcel decides
                // replacement with it.
                AddPointParcel(mpa, prCZU, prAdjust);
            }
        }
        /// <summary>
        /// добавить точку ЗУ из набора в общий список(исходный ЗУ или обрабатываемый объекта с частью)
        /// </summary>
        /// <param name="mpa">точка</param>
        /// <param name="prCZU">признак ЗУ </param>
        /// <param name="prAdjust">признак согласования</param>
        private void AddPointParcel(geomPointItem mpa, bool prCZU, bool prAdjust)
        {
            // The passed item is changed in place, and that same reference is what ends up in
            // _points.
            mpa.CZU = prCZU;
            // An adjusted-area object marks every one of its points as sufficient, whatever its
            // measured error.
            mpa.pntEnough = mpa.pntEnough || prAdjust;
            bool prAdd = true;

            // The scan does not stop at the first match. Every existing entry with the same
            // coordinates is checked, and all of them are replaced when the new point qualifies.
            for (int i = 0; i < _points.Count; i++)
            {
                geomPointItem mp = _points[i];
                if (mp.EqualsXY(mpa))
                {
                    prAdd = false;

                    // заменить сомнительную точку на удовлетворительную
                    if ((mpa.pntIsDel || mpa.pntEnough))
                    {
                        // A duplicate replaces the stored point only if it is marked deleted or
                        // sufficient. Otherwise the earlier point stays and the new one is
                        // dropped.
                        _points[i] = mpa;
                    }
                }
            }
            // A point whose coordinates matched nothing is appended, so _points keeps one entry
            // per coordinate pair as long as callers go through this method.
            if (prAdd)
                _points.Add(mpa);
        }

        /// <summary>
        /// добавить стороны ЗУ из набора в общий список(исходный ЗУ)
        /// </summary>
        /// <param name="arrSG">набор линий из набора отрезков или координат для КПТ</param>
        /// <param name="src">признак исходного</param>
        /// <param name="prCZU">признак ЗУ </param>
        /// <param name="ISX">признак исходного</param>
        /// <param name="prAdjust">признак согласования</param>
        /// <param name="categoryerror">тип участка из справочника для segments minus</param>
        private void AddSegmentsParcel(geomSegmentItem[] arrSG, bool src, bool prCZU, bool ISX, bool prAdjust, string categoryerror)
        {
            // Same threshold parsing as for points: empty or null gives 0, and bad text throws.
            double SegmErr = 0;
            string a = categoryerror;
            if (a != null && a != string.Empty)
                SegmErr = Convert.ToDouble(a);

            foreach (geomSegmentItem sga in arrSG)
            {
                // A side is judged by its worse end. With errors 0.05 and 0.12 and threshold 0.1,
                // the maximum 0.12 fails and Enough becomes false.
                double ErrorMax = Math.Max(sga.EndError, sga.BegError);
                // A zero error at either end makes the side insufficient regardless of the other
                // end.
                if (sga.EndError == 0 || sga.BegError == 0)
                    sga.Enough = false;
                else
                    sga.Enough = ErrorMax <= SegmErr;

                AddSegmentParcel(sga, src, prCZU, ISX, prAdjust);
            }
        }


        /// <summary>
        /// добавить сторону ЗУ из набора в общий список(исходный ЗУ)
        /// </summary>
        /// <param name="sga">линия из набора отрезков или координат для КПТ</param>
        /// <param name="src">признак исходного</param>
        /// <param name="prCZU">признак ЗУ </param>
        /// <param name="ISX">признак исходного</param>
        /// <param name="prAdjust">признак согласования</param>
        private void AddSegmentParcel(geomSegmentItem sga, bool src, bool prCZU, bool ISX, bool prAdjust)
        {
            // The item is marked in place before merging, so these flags travel with it into
            // _segments.
            sga.CZU = prCZU;
            sga.ISX = ISX;

            bool prAdd = true;
            for (int i = 0; i < _segments.Count; i++)
            {
                geomSegmentItem sg = _segments[i];
                // As with points, all coordinate matches are visited, not just the first.
                if (_segments[i].EqualsXY(sga))
                {
                    //заменить сомнительную сторону на удовлетворительную
                    if (sga.segIsDel || sga.Enough && !src)
                    {
                        // Because && binds tighter than ||, a matched side replaces the stored one
                        // if it is deleted, or if it is sufficient and not from a source parcel. A
                        // sufficient source side never replaces an earlier match. The adjustment
                        // flag is ORed in only when the side is actually stored.
                        sga.Enough = sga.Enough || prAdjust;
                        _segments[i] = sga;
                    }
                    prAdd = false;
                }
            }
            if (prAdd)
            {
                // A new side gets the adjustment flag ORed in before it is appended. Source sides
                // are then marked as union status; this still affects the stored entry because it
                // is the same object.
                sga.Enough = sga.Enough || prAdjust;
                _segments.Add(sga);
                if (src)
                    sga.segStatus = geomSegmentStatus.segStatus_Union;

            }

            // учет соседей
            if (!src && sga.segAgree != geomSegmentAgreeInfo.segAgreeInfo_Changed)
            {
                // Only sides of non-source objects whose agreement state is not Changed contribute
                // neighbour notes. The first note seen wins, and later sides with the same trimmed
                // note do not overwrite its neighbour text.
                string g;
                g = sga.segNote.Trim();
                if (g.Length > 0)
                {
                    if (!_sowners.ContainsKey(g))
                        _sowners.Add(g, sga.segNear.Trim());
                }
            }
        }
        /// <summary>
        /// добавить точки и стороны ЗУ из набора в общий список(исходный ЗУ и обрабатываемый объектов(flistNewparcel обрабатываемый из NMPType))
        /// </summary>
        /// <param name="Part">признак наличия части</param>
        private void InitPointsSegmentsParcel(bool Part)
        {
            // Both lists are emptied first, so each call rebuilds them from scratch; _sowners is
            // not cleared here.
            _points.Clear();
            _segments.Clear();

            // Source parcels go in first with prCZU false and src/ISX true, so they form the base
            // that later project objects are compared against.
            foreach (ALLObjectInfoItem oi in _dictSrcParcel.Values)
            {
                geomPointItem[] mpp = geomPointItem.GetObjectPoints(oi.Id, true);
                geomSegmentItem[] sgg = geomSegmentItem.GetObjectSegments(oi.Id, true);

                // The adjusted-area flag and the category error threshold both come from the
                // parcel's own record. The same threshold value is looked up again for its sides.
                AddPointsParcel(mpp, false, oi.zuAdjustSquare > 0, new dictCategoryError().GetValueByCode(oi.zuCategoryCode));
                AddSegmentsParcel(sgg, true, false, true, oi.zuAdjustSquare > 0, new dictCategoryError().GetValueByCode(oi.zuCategoryCode));

                // When Part is set, each part's points and sides are added with prCZU true and no
                // adjustment override. They use the parent parcel's category code for the
                // threshold.
                if (Part)
                {
                    ALLObjPartInfoItem[] opidd = oi.GetPartList();
                    foreach (ALLObjPartInfoItem opi in opidd)
                    {
                        geomPointItem[] mpd = geomPointItem.GetObjectPartPoints(opi.Id, true);
                        geomSegmentItem[] sgd = geomSegmentItem.GetObjectPartSegments(opi.Id, true);
                        AddPointsParcel(mpd, true, false, new dictCategoryError().GetValueByCode(oi.zuCategoryCode));
                        AddSegmentsParcel(sgd, true, true, true, false, new dictCategoryError().GetValueByCode(oi.zuCategoryCode));
                    }
                }
            }
            // Linked project objects come after all source parcels. Their sides pass src false, so
            // sufficient ones can replace matching source sides and they feed neighbour notes into
            // _sowners.
            foreach (ParcelLinks pl in _ParcelLinks)
            {
                geomPointItem[] mpm = geomPointItem.GetObjectPoints(pl.ObjPrj.Id, true);
                geomSegmentItem[] sgdk = geomSegmentItem.GetObjectSegments(pl.ObjPrj.Id, true);

                AddPointsParcel(mpm, false, pl.ObjPrj.zuAdjustSquare > 0, new dictCategoryError().GetValueByCode(pl.ObjPrj.zuCategoryCode));
                AddSegmentsParcel(sgdk, false, false, false, pl.ObjPrj.zuAdjustSquare > 0, new dictCategoryError().GetValueByCode(pl.ObjPrj.zuCategoryCode));
                if (Part)
                {
                    ALLObjPartInfoItem[] opimm = pl.ObjPrj.GetPartList();
                    foreach (ALLObjPartInfoItem opi in opimm)
                    {
                        geomPointItem[] mpmPart = geomPointItem.GetObjectPartPoints(opi.Id, true);
                        geomSegmentItem[] sgm = geomSegmentItem.GetObjectPartSegments(opi.Id, true);
                        // Part items of project objects are marked as parts (prCZU true) but keep
                        // src and ISX false, like their parent.
                        AddPointsParcel(mpmPart, true, false, new dictCategoryError().GetValueByCode(pl.ObjPrj.zuCategoryCode));
                        AddSegmentsParcel(sgm, false, true, false, false, new dictCategoryError().GetValueByCode(pl.ObjPrj.zuCategoryCode));
                    }
                }
            }
        }
    }
}
