/*
 * Builds two pieces of a .docx report with the Novacode DocX library, both as methods of the
 * partial PrintObjKP class. DOCX_InputData adds a three-column, right-aligned table to the
 * document. The table has a merged title block, a section heading, a header row, a column-number
 * row and one row per entry of aInputData.DocList. It can also place a begin and an end bookmark
 * around that content. DOCX_PrintCalcDataMP fills a CalcData_NMP from the first selected object
 * and its territorial zones, then passes it to DOCX_CalcData with both bookmark flags set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Novacode;
using BorderStyle = Novacode.BorderStyle;

using kiCommonType;
using garveRo;


namespace norviVo
{
    public partial class PrintObjKP
    {
        #region Печать из DOCx
        /// <summary>
        /// Lays out a table of 6 + N rows, where N is DocList.Row.Count: two title rows, a
        /// section-heading row, a header row, a row numbering the columns, and data rows from index
        /// 5 through 4 + N. Outer edges use double borders and inner edges use single borders.
        /// markbeg and markend control whether bookmarks are placed at the top and at the last data
        /// row.
        /// </summary>
        public void DOCX_InputData(Novacode.DocX document, InputData_NMP aInputData, bool markbeg, bool markend)
        {
            // The row count is fixed up front because every later step indexes Rows directly. For
            // example, 3 documents give 9 rows, and the data fills indexes 5, 6 and 7.
            int globalRowCount = 6 + aInputData.DocList.Row.Count;
            // Add a table into the document.
            Novacode.Table t = document.AddTable(globalRowCount, 3);
            // These settings are made on the detached table before InsertTable, and the returned
            // t2 is the instance that all later formatting uses.
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Novacode.Table t2 = document.InsertTable(t);

            #region const col/row
            // Each row gets the same three fixed cell widths and is kept from splitting across a
            // page break, so a long entry moves to the next page whole.
            for (int i = 0; i < globalRowCount; i++)
            {
                t2.Rows[i].BreakAcrossPages = false;
                t2.Rows[i].Cells[0].Width = 75.590553283691406;
                t2.Rows[i].Cells[1].Width = 377.9527587890625;
                t2.Rows[i].Cells[2].Width = 226.77166748046875;
            }
            #endregion 

            // The merge call is made before writing, and all text for the row then goes into
            // Cells[0].
            t2.Rows[0].MergeCellsEmpty(0, 2);
            // The title, the object name (aInputData.NameObj) and a caption are appended to one
            // paragraph, separated by Environment.NewLine, so they share one centred block with
            // different font sizes.
            t2.Rows[0].Cells[0].Paragraphs.First().Append("КАРТА (ПЛАН)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14D).Bold();
            t2.Rows[0].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + aInputData.NameObj).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14D);
            t2.Rows[0].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + "(наименование объекта землеустройства)").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D);
            t2.Rows[0].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            // The begin bookmark is anchored in the title paragraph, which makes it the first
            // thing in the table.
            if (markbeg) t2.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00003");
            // Row 0 gets double left, right and top borders, opening the outer frame. Its bottom
            // edge is left to row 1's single top border.
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[1].MergeCellsEmpty(0, 2);
            t2.Rows[1].Cells[0].Paragraphs.First().Append("Основания для проведения землеустроительных работ и исходные данные").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(14D).Bold();
            t2.Rows[1].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[1].Height = 26.456693649291992;
            t2.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Both title rows are marked as table header rows, so a word processor repeats them at
            // the top of each page the table spills onto.
            t2.Rows[0].TableHeader = true;
            t2.Rows[1].TableHeader = true;

            int row = 2;

            // Row 2 is merged like the title rows but is not a header row, so the section heading
            // appears only once.
            t2.Rows[2].MergeCellsEmpty(0, 2);
            t2.Rows[2].Cells[0].Paragraphs.First().Append("Перечень документов").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[2].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[2].Height = 30.236221313476562;
            t2.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // Row 3 holds column captions, and row 4 holds the numbers 1, 2 and 3 under them. In
            // both, column 0 has a double left edge and column 2 has a double right edge, which
            // continues the outer frame.
            t2.Rows[3].Cells[2].Paragraphs.First().Append("Сведения об органе (организации), подготовившем или принявшем документ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[3].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[3].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[3].Cells[1].Paragraphs.First().Append("Наименование и реквизиты документа").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[3].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[3].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[3].Cells[0].Paragraphs.First().Append("№п/п").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[3].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[4].Cells[2].Paragraphs.First().Append("3").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[4].Cells[2].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[4].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[4].Cells[1].Paragraphs.First().Append("2").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[4].Cells[1].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[4].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[4].Cells[0].Paragraphs.First().Append("1").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Bold();
            t2.Rows[4].Cells[0].Paragraphs.First().Alignment = Alignment.center;
            t2.Rows[4].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[4].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            row = 4;

            // Each DocList row i is written to table row 5 + i. Its Col[0], Col[1] and Col[2]
            // values go through PB into cells 0, 1 and 2, in italic and left-aligned. Col must
            // have at least three entries, or the indexing throws.
            for (int i = 0; i < aInputData.DocList.Row.Count; i++)
            {
                row += 1;
                t2.Rows[4 + i + 1].Cells[2].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[2])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Italic();
                t2.Rows[4 + i + 1].Cells[2].Paragraphs.First().Alignment = Alignment.left;
                t2.Rows[4 + i + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                // Only the final data row gets a double bottom border, which closes the frame.
                // Other rows get single lines between entries. With an empty DocList this branch
                // never runs, and row 4 keeps its single bottom edge.
                if (i == aInputData.DocList.Row.Count - 1)
                    t2.Rows[4 + i + 1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                else
                    t2.Rows[4 + i + 1].Cells[2].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[2].VerticalAlignment = VerticalAlignment.Center;

                t2.Rows[4 + i + 1].Cells[1].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[1])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Italic();
                t2.Rows[4 + i + 1].Cells[1].Paragraphs.First().Alignment = Alignment.left;
                t2.Rows[4 + i + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                if (i == aInputData.DocList.Row.Count - 1)
                    t2.Rows[4 + i + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                else
                    t2.Rows[4 + i + 1].Cells[1].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                t2.Rows[4 + i + 1].Cells[0].Paragraphs.First().Append(PB(aInputData.DocList.Row[i].Col[0])).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11D).Italic();
                t2.Rows[4 + i + 1].Cells[0].Paragraphs.First().Alignment = Alignment.left;
                t2.Rows[4 + i + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                t2.Rows[4 + i + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // The end bookmark goes into the first cell of the last data row. If DocList is
                // empty, no end bookmark is written, even when markend is true.
                if (i == aInputData.DocList.Row.Count - 1)
                {
                    t2.Rows[4 + i + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                    if (markend) t2.Rows[4 + i + 1].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00003");
                }
                else
                    t2.Rows[4 + i + 1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            }
        }
        /// <summary>
        /// Builds the calculation data from arrObjSel[0] alone, so the array must have at least one
        /// element or the first access throws. It always returns true when it finishes, and
        /// exceptions from the lookups or the rendering propagate to the caller.
        /// </summary>
        public bool DOCX_PrintCalcDataMP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, System.Windows.Forms.CheckedListBox _cb,
                                     OKSSostavKP _mp, int FistPageNum)
        {
            LMObject[] _objs = ConvertObject(arrObjSel);

            //Общий список льгот собственника
            string zLgot = string.Empty;

            List<string> _litera = new List<string>();
            List<string> _listEqid = new List<string>();

            //Таблица для дешифровки кода - dictTypeUse
            kiCommonType.dictTypeUse dtUse = new kiCommonType.dictTypeUse();

            CalcData_NMP aCalcData = new CalcData_NMP();

            //ЕД упр и ее преоб площадь в нужные ед упр
            string strP = arrObjSel[0].kpSquareStr;
            string strD = arrObjSel[0].kpErrorStr;
            // ED stays empty unless the value is converted below, so the object's preformatted
            // kpSquareStr and kpErrorStr strings are printed as they are.
            aCalcData.ED = string.Empty;
            // Above 1,000,000, both kpSquare and kpError are divided by 10,000 and formatted with
            // two decimals in the current culture. For example, 2,500,000 becomes "250.00", and ED
            // receives the unit label. A value of exactly 1,000,000 keeps the preformatted
            // strings.
            if (arrObjSel[0].kpSquare > 1000000)
            {
                strP = (arrObjSel[0].kpSquare / 10000).ToString("0.00");
                strD = (arrObjSel[0].kpError / 10000).ToString("0.00");
                aCalcData.ED = "га";
            }

            aCalcData.Adres = arrObjSel[0].kpAddressViewDocx;
            aCalcData.P = strP;
            aCalcData.D = strD;
            aCalcData.NAMEOBJ = arrObjSel[0].kpDescription;

            // Records are fetched by the first object's Id for the BaseZU file type, and RT of
            // each record's Organ is written into OTHER.
            kiCommonType.AllOldNumber[] OldNumberArr = kiCommonType.AllOldNumber.GetOldNumber(arrObjSel[0].Id, kiCommonType.ALLICFileType.ALLICFileType_BaseZU);

            foreach (kiCommonType.AllOldNumber rec in OldNumberArr)
            {
                aCalcData.OTHER = RT(rec.Organ);
            }

            // MIN and MAX are not computed here. They are set to a dash so those places in the
            // output show a placeholder rather than an empty value.
            aCalcData.MIN = "-";
            aCalcData.MAX = "-";

            // Each territorial zone of the first object becomes one two-column RIList row: the
            // use-type text, then rec.Use.
            kiCommonType.ALLTerritorialZone[] arrAktEgrn = kiCommonType.ALLTerritorialZone.GetList(arrObjSel[0]);
            if (arrAktEgrn.Length > 0)
            {
                foreach (kiCommonType.ALLTerritorialZone rec in arrAktEgrn)
                {
                    // dictTypeUse translates the TypeUse code. When the lookup returns an empty
                    // string, the raw code is printed instead, so an unknown code still appears in
                    // the output.
                    string UseText = dtUse.GetValueByCode(rec.TypeUse);
                    if (UseText == string.Empty)
                        UseText = rec.TypeUse;
                    aCalcData.RIList.AddRow(new string[] { UseText, rec.Use });
                }
            }
            else
            {
                // With no zones, a single row of dashes is added, so the table still has one row.
                aCalcData.RIList.AddRow(new string[] { "-", "-" });
            }

            aCalcData.N_Page = "";

            // Both bookmark flags are passed as true, so the rendered block is always wrapped by
            // its begin and end bookmarks where DOCX_CalcData places them.
            DOCX_CalcData(document, aCalcData, true, true);
            return true;
        }
        #endregion 
    }
}
