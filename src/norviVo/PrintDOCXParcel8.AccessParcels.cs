/*
 * Builds the table of access information for parcels, either as a Word table through Novacode DocX
 * or by filling an HTML template. DOCX_PrintEnableDataMP first collects the selected objects and
 * their related project objects without repeating a vellenixl number. It then turns each object's
 * and each contour's GrZu entries into numbered three-column rows of an EnableZuData_NMP model.
 * The generic argument picks the renderer: a type named HTMLFile sends the model to
 * HTML_EnableZuData_NMP, and any other type makes DOCX_EnableZuData_NMP append the table to the
 * given document. At least one selected object is needed, because the project object list comes
 * from the first one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using System.Drawing;
using alvaVel;
using kiCommonType;
using garveRo;
using System.IO;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        //
        //  Сведения об участках доступа
        public T DOCX_PrintEnableDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel,
            CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum, bool markbeg, bool markend)
        {
            // Collects the unique objects to report on. Uniqueness is by zuVellenixlNumber, the
            // first occurrence wins, and selection order is kept.
            List<ALLObjectInfoItem> finalObjList = new List<ALLObjectInfoItem>();
            //
            ALLObjectInfoItem[] projObj = arrObjSel[0].Project.GetObjectList(true);
            // A selected object is added only if no object with the same vellenixl number is
            // already in the list. Its related project objects are checked even when the object
            // itself was a duplicate.
            foreach (ALLObjectInfoItem o in arrObjSel)
            {
                bool busy;

                busy = false;
                // Linear scan of the list built so far. With n kept objects, each check costs n
                // comparisons, so the whole pass grows roughly with the square of the selection
                // size.
                foreach (ALLObjectInfoItem fo in finalObjList)
                {
                    if (fo.zuVellenixlNumber == o.zuVellenixlNumber)
                        busy = true;
                }
                if (!busy)
                    finalObjList.Add(o);
                //
                foreach (ALLObjectInfoItem p in projObj)
                {
                    // A project object qualifies when its vellenixl number appears in this
                    // object's zuPrevNumbersOnly, or when its operation is ALLZUOperation.AllZOzu
                    // whatever the selected object is. AllZOzu objects therefore qualify on every
                    // outer pass, but the check below adds each of them once.
                    if (o.zuPrevNumbersOnly.Contains(p.zuVellenixlNumber) ||
                        p.zuOperation == ALLZUOperation.AllZOzu)
                    {
                        busy = false;
                        foreach (ALLObjectInfoItem fo in finalObjList)
                        {
                            if (fo.zuVellenixlNumber == p.zuVellenixlNumber)
                                busy = true;
                        }
                        if (!busy)
                            finalObjList.Add(p);
                    }
                }
            }
            // From here on, arrObjSel is the deduplicated list; the caller's own variable is not
            // changed. Example: selected A and B both numbered 5, plus a project object C with
            // AllZOzu, give the list A, C: C is added while A is processed, and B is dropped.
            arrObjSel = finalObjList.ToArray();
            //
            bool localFind = false;
            // Model filled below. Each row has three strings: running number, parcel number and
            // access entry.
            EnableZuData_NMP mod_EnableZuData = new EnableZuData_NMP();
            // A single counter is shared by all objects and both branches, so row numbers run 1,
            // 2, 3… across the whole table, and skipped entries take no number.
            int stroka = 0;
            // One-based loop, so every access uses i - 1.
            for (int i = 1; i <= arrObjSel.Length; i++)
            {
                // Contours are looked up per object by its Id and vellenixl number. More than one
                // contour sends the object down the multi-contour branch.
                geomContourItem[] arrContour =
                    geomContourItem.GetContourList(arrObjSel[i - 1].Id, geomContourTypeObject.objects,
                                                   arrObjSel[i - 1].zuVellenixlNumber);
                // Objects named ALLZUName.EZPer take the multi-contour branch even when they have
                // zero or one contour.
                if (arrObjSel[i - 1].zuName == ALLZUName.EZPer || arrContour.Length > 1)
                {
                    // сведения из доп характеристик
                    string[] arrGRZU = arrObjSel[i - 1].GrZu;
                    // An empty GrZu array adds nothing here, but the contour pass below still runs
                    // for this object.
                    if (arrGRZU.Length != 0)
                    {
                        for (int e = 1; e <= arrGRZU.Length; e++)
                        {
                            bool busy = false;
                            for (int k = 0; k < mod_EnableZuData.ZuList.Row.Count; k++)
                            {
                                // An entry is skipped when an existing row already has the parent
                                // number in column 1 and this same entry in column 2. The row
                                // written below puts the object's own number in column 1.
                                if (mod_EnableZuData.ZuList.Row[k].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) &
                                    mod_EnableZuData.ZuList.Row[k].Col[2] == RT(arrGRZU[e - 1]))
                                    busy = true;
                            }
                            if (!busy)
                            {
                                // The number is taken only when a row is actually added.
                                stroka = stroka + 1;
                                mod_EnableZuData.ZuList.AddRow(new string[3] {
                                    stroka.ToString(),
                                    RT(arrObjSel[i - 1].zuVellenixlNumber),
                                    RT(arrGRZU[e - 1])
                                });
                                // Records that at least one real row exists, which suppresses the
                                // dash placeholder row at the end.
                                localFind = true;
                            }
                        }
                    }
                    //
                    foreach (geomContourItem c in arrContour)
                    {
                        // Each contour contributes its own GrZu entries under its
                        // cnNumberViewParcel value.
                        string[] arrGRZU1 = c.GrZu;
                        if (arrGRZU1.Length != 0)
                        {
                            for (int e = 1; e <= arrGRZU1.Length; e++)
                            {
                                bool busy = false;
                                for (int k = 0; k < mod_EnableZuData.ZuList.Row.Count; k++)
                                {
                                    // The test here matches on contour number and entry together.
                                    // A contour that lists the same entry twice yields one row,
                                    // while the same entry under two different contour numbers
                                    // yields two rows.
                                    if (mod_EnableZuData.ZuList.Row[k].Col[1] == RT(c.cnNumberViewParcel) &
                                        mod_EnableZuData.ZuList.Row[k].Col[2] == RT(arrGRZU1[e - 1]))
                                        busy = true;
                                }
                                if (!busy)
                                {
                                    stroka = stroka + 1;
                                    mod_EnableZuData.ZuList.AddRow(new string[3] {
                                        stroka.ToString(),
                                        RT(c.cnNumberViewParcel),
                                        RT(arrGRZU1[e - 1])
                                    });
                                    localFind = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // сведения основного контура из доп. хар-к
                    string[] arrGRZU = arrObjSel[i - 1].GrZu;
                    // Single-contour objects write the parent vellenixl number in column 1, not
                    // their own number.
                    if (arrGRZU.Length != 0)
                    {
                        for (int e = 1; e <= arrGRZU.Length; e++)
                        {
                            bool busy = false;
                            for (int k = 0; k < mod_EnableZuData.ZuList.Row.Count; k++)
                            {
                                // Example: two single-contour objects with parent number P that
                                // both list entry E give one row (n, P, E), because the second
                                // matches columns 1 and 2 of the first.
                                if (mod_EnableZuData.ZuList.Row[k].Col[1] == RT(arrObjSel[i - 1].zuVellenixlNumberParent) &
                                    mod_EnableZuData.ZuList.Row[k].Col[2] == RT(arrGRZU[e - 1]))
                                    busy = true;
                            }
                            if (!busy)
                            {
                                stroka = stroka + 1;
                                mod_EnableZuData.ZuList.AddRow(new string[3] {
                                    stroka.ToString(),
                                    RT(arrObjSel[i - 1].zuVellenixlNumberParent),
                                    RT(arrGRZU[e - 1])
                                });
                                localFind = true;
                            }
                        }
                    }
                }
            }
            // With no rows at all, the table gets one row of dashes, so both renderers always
            // receive at least one row.
            if (!localFind)
                mod_EnableZuData.ZuList.AddRow(new string[3] { "-", "-", "-" });
            // FistPageNum must not be null, since ToString is called on it. Among the renderers
            // here, only the HTML one reads N_Page.
            mod_EnableZuData.N_Page = FistPageNum.ToString();
            // The output kind is chosen by the simple name of T, so any type named HTMLFile
            // matches, whatever its namespace.
            if (typeof(T).Name == "HTMLFile")
            {
                // The template path is _basepath joined by a backslash to a fixed file under the
                // HTML folder.
                string imaFileHTML = string.Format(@"{0}\{1}", _basepath, @"HTML\7.Сведения об участках доступа.html");

                // The result goes through object so it can be cast to T. A null return for a
                // missing template becomes a null T.
                object htmlfile = HTML_EnableZuData_NMP(imaFileHTML, mod_EnableZuData);
                return (T)htmlfile;
            }
            else
            {
                DOCX_EnableZuData_NMP(document, mod_EnableZuData, markbeg, markend);
                // A boxed true is cast to T. On this path T must be a type a boxed bool converts
                // to, such as bool or object, or the cast throws InvalidCastException.
                object y = true;
                return (T)y;
            }
        }

        //Table: стандартный
        public void DOCX_EnableZuData_NMP(DocX document, EnableZuData_NMP aEnableZuData,
            bool markbeg, bool markend)
        {
            // The table has a title row, a header row, a column-number row, one row per model row
            // and a thin closing row. Example: two model rows give 6 rows, indices 0 to 5, and ne
            // finishes at 5.
            int dimension = 4 + aEnableZuData.ZuList.Row.Count;
            Table tebl = document.AddTable(dimension, 3);
            tebl.Alignment = Alignment.right;
            tebl.Design = TableDesign.TableNormal;
            tebl.AutoFit = AutoFit.ColumnWidth;
            // All later edits go to tbl, the table returned by InsertTable, not to tebl.
            Table tbl = document.InsertTable(tebl);

            for (int row = 0; row < dimension; row++)
            {
                // Rows are kept whole on one page.
                tbl.Rows[row].BreakAcrossPages = false;
                // Widths are centimetres converted to pixels at 96 per inch. 2 cm gives 2 / 2.54 ×
                // 96 ≈ 75.6, and 8 cm gives ≈ 302.4, so the three columns total 18 cm.
                tbl.Rows[row].Cells[0].Width = 2f / 2.54f * 96f;
                tbl.Rows[row].Cells[1].Width = 8f / 2.54f * 96f;
                tbl.Rows[row].Cells[2].Width = 8f / 2.54f * 96f;
            }
            // Row 0 holds the title. Only its cell 0 is written and bordered after the
            // MergeCellsEmpty(0, 2) call.
            tbl.Rows[0].MergeCellsEmpty(0, 2);
            // Title on providing access (passage or driveway from common-use lands, parcels or
            // territory) to parcels being formed or changed, set in 12 pt bold and centred.
            tbl.Rows[0].Cells[0].Paragraphs.First().
                Append("Сведения об обеспечении доступа (прохода или проезда от земель общего пользования," +
                       " земельных участков общего пользования, территории общего пользования) " +
                       "к образуемым или измененным земельным участкам").
                Font(new FontFamily(@"Times New Roman")).FontSize(12d).Bold().Alignment = Alignment.center;
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            tbl.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            // ne is the index of the row being written. It is advanced before each row, so it must
            // stay in step with the layout counted in dimension.
            int ne = 0;

            ne++;
            // The header row is filled right to left. Column 2 names the parcels or common lands
            // through which access is provided, column 1 the cadastral number or designation of
            // the parcel served, and column 0 the sequence number.
            tbl.Rows[ne].Cells[2].Paragraphs.First().
                Append("Сведения о земельных участках (землях общего пользования, территории общего пользования), посредством которых обеспечивается доступ").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            tbl.Rows[ne].Cells[1].Paragraphs.First().
                Append("Кадастровый номер или обозначение земельного участка, для которого обеспечивается доступ").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            tbl.Rows[ne].Cells[0].Paragraphs.First().Append("№п/п").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // The column-number row labels the columns 1, 2 and 3, left to right.
            ne++;
            tbl.Rows[ne].Cells[2].Paragraphs.First().Append("3").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[ne].Cells[1].Paragraphs.First().Append("2").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[ne].Cells[0].Paragraphs.First().Append("1").
                Font(new FontFamily(@"Times New Roman")).FontSize(10d).Bold().Alignment = Alignment.center;
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Model rows follow in model order. Cell k gets Col[k] after PB, in 10 pt italic,
            // left-aligned, with full single borders.
            for (int i = 0; i < aEnableZuData.ZuList.Row.Count; i++)
            {
                ne++;
                tbl.Rows[ne].Cells[2].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[2])).
                    Font(new FontFamily(@"Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Only on the last model row, and only when markend is set, the closing bookmark
                // is appended to the column 2 cell.
                if (i == aEnableZuData.ZuList.Row.Count - 1)
                {
                    tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                    if (markend)
                        tbl.Rows[ne].Cells[2].Paragraphs.First().AppendBookmark(@"_TOREF$END$00007");
                }
                else
                    tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                tbl.Rows[ne].Cells[1].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[1])).
                    Font(new FontFamily(@"Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aEnableZuData.ZuList.Row.Count - 1)
                    tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    tbl.Rows[ne].Cells[1].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                tbl.Rows[ne].Cells[0].Paragraphs.First().Append(PB(aEnableZuData.ZuList.Row[i].Col[0])).
                    Font(new FontFamily(@"Times New Roman")).FontSize(10d).Italic().Alignment = Alignment.left;
                tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Left,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Right,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Bottom,
                    new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                if (i == aEnableZuData.ZuList.Row.Count - 1)
                    tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                else
                    tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Top,
                        new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                tbl.Rows[ne].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            }
            // In the closing row only the outer left and right borders are set, and its height is
            // 0.1 cm, ≈ 3.78 px.
            ne++;
            tbl.Rows[ne].Cells[0].Paragraphs.First().Append(" ").
                Font(new FontFamily(@"Times New Roman")).FontSize(11d).Alignment = Alignment.left;
            tbl.Rows[ne].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            tbl.Rows[ne].Cells[2].Paragraphs.First().Append(" ").
                Font(new FontFamily(@"Times New Roman")).FontSize(11d).Alignment = Alignment.left;
            tbl.Rows[ne].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            tbl.Rows[ne].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            tbl.Rows[ne].Height = 0.1f / 2.54f * 96f;
            // After the table comes a 1 pt paragraph with zero spacing and zero line spacing, so
            // it adds almost no height before the next content.
            Paragraph p = document.InsertParagraph(" ").Font(new FontFamily(@"Times New Roman")).FontSize(1d).
                Spacing(0d).SpacingAfter(0d).SpacingBefore(0d);
            p.LineSpacing = 0f;
            p.SetLineSpacing(LineSpacingType.Line, 0f);
        }

        //Таблица HTML
        public HTMLFile HTML_EnableZuData_NMP(string aFileName, EnableZuData_NMP aEnableZuData)
        {
            // When the template is missing, an error box is shown and null is returned. The
            // generic caller hands this null back as T.
            if (!File.Exists(aFileName))
            {
                MessageBox.Show("Файл " + aFileName + " не существует.",
                    "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // A fresh HTMLFile is prepared with New() before the template is opened into it.
            HTMLFile _htmlFile = new HTMLFile();
            _htmlFile.New();
            _htmlFile.OpenHTML(aFileName);
            // A null model leaves the opened template unchanged, placeholders included.
            if (aEnableZuData != null)
            {
                string y = string.Empty;
                for (int i = 0; i < aEnableZuData.ZuList.Row.Count; i++)
                {
                    // pb is the bottom border style: none on every row except the last, which
                    // closes the table. Example: 3 rows give none, none, solid.
                    string pb = "none";
                    if (i == aEnableZuData.ZuList.Row.Count - 1)
                        pb = "solid windowtext 1pt";
                    // Each row has three cells spanning 1, 2 and 3 columns. They hold the row
                    // number, the parcel number and the access entry, centred, with the top, left
                    // and right borders always solid.
                    y += "<tr>" +
                         "<td style='" +
                         "border-top:solid windowtext 1pt;" +
                         "border-left:solid windowtext 1pt;" +
                         "border-bottom:" + pb + ";" +
                         "border-right:solid windowtext 1pt; " +
                         "text-align: center" +
                         "'>" + aEnableZuData.ZuList.Row[i].Col[0] + "</td>" +
                         "<td colspan=\"2\" style='" +
                         "border-top:solid windowtext 1pt;" +
                         "border-left:solid windowtext 1pt;" +
                         "border-bottom:" + pb + ";" +
                         "border-right:solid windowtext 1pt; " +
                         "text-align: center" +
                         "'>" + aEnableZuData.ZuList.Row[i].Col[1] + "</td>" +
                         "<td colspan=\"3\" style='" +
                         "border-top:solid windowtext 1pt;" +
                         "border-left:solid windowtext 1pt;" +
                         "border-bottom:" + pb + ";" +
                         "border-right:solid windowtext 1pt; " +
                         "text-align: center" +
                         "'>" + aEnableZuData.ZuList.Row[i].Col[2] + "</td>" +
                         " </tr>";
                }
                // All rows replace the [1] placeholder as one string, and [Лист] receives the page
                // number from N_Page.
                _htmlFile.ReplaceBookMark("[1]", y);
                _htmlFile.ReplaceBookMark("[Лист]", aEnableZuData.N_Page);
            }
            // The filled HTMLFile is returned; this method does not save it.
            return _htmlFile;
        }
    }
}
