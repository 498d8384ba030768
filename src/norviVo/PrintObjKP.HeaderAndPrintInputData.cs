/*
 * Writes two sections of a Word document through the Novacode DocX library: a framed
 * title-and-contents table for a map (plan), and an input-data section that lists source
 * documents. DOCX_Header sizes its table from the header's contents list. It fills three fixed
 * rows, then one row per list entry; each entry's sheet-number cell holds page-number fields tied
 * to bookmarks named after the entry's code. DOCX_PrintInputDataMP collects the included documents
 * from the first selected object's parent file into an InputData_NMP and passes it to
 * DOCX_InputData to render. Both methods append to the document they are given, so the order in
 * which a caller invokes them sets the order of the sections.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Inserts the contents table into the document. Outer edges get double borders: left on
        /// column 0, right on column 4, top on the title, and bottom on the last list row. Inner
        /// edges get single borders. Column 0, merged columns 1–3 and column 4 get the same widths
        /// in every row, so the columns line up down the table.
        /// </summary>
        public void DOCX_Header(Novacode.DocX document, Header_NMP aHeader)
        {
            // There are three fixed rows (title, column captions, column numbers) plus one row per
            // contents entry. For example, 5 entries give 8 rows, and the loop below fills rows 3
            // to 7.
            Int32 nR = 3 + aHeader.HeaderList.Row.Count;

            Novacode.Table t1 = document.AddTable(nR, 5);
            t1.Alignment = Novacode.Alignment.right;
            t1.Design = Novacode.TableDesign.TableNormal;
            t1.AutoFit = Novacode.AutoFit.ColumnWidth;
            // All later formatting goes through the table returned by InsertTable, the one that
            // now sits in the document, rather than through t1.
            Novacode.Table pT1 = document.InsertTable(t1);

            // Keeps each row whole on one page; a page break can still fall between rows.
            for (Int32 nI = 0; nI < nR; nI++)
            {
                pT1.Rows[nI].BreakAcrossPages = false;
            }
            // The title spans all five columns, so after this merge only Cells[0] is addressed in
            // row 0.
            pT1.Rows[0].MergeCellsEmpty(0, 4);
            pT1.Rows[0].Cells[0].Paragraphs.First().Append("КАРТА (ПЛАН)").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[0].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + aHeader.NameObj).Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Novacode.Alignment.center;
            pT1.Rows[0].Cells[0].Paragraphs.First().Append(System.Environment.NewLine + "(наименование объекта землеустройства)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Novacode.Alignment.center;
            // Marks the start of the table. The matching _TOREF$END$00002 bookmark is added in the
            // last list row, using the same BEG/END naming as the page-number fields written for
            // each entry below.
            pT1.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00002");

            pT1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[0].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            Int32 nR00 = 1;
            // Column 4 is filled before cells 1–3 are merged, because the merge collapses those
            // three cells into one and the last column no longer sits at index 4. Every row below
            // keeps this order: column 4 first, then merge, then Cells[1] and Cells[0].
            pT1.Rows[nR00].Cells[4].Paragraphs.First().Append("Номера листов").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[4].Width = 113.385833740234;
            // From here on, Cells[1] is the single merged cell that spans the three middle
            // columns.
            pT1.Rows[nR00].MergeCellsEmpty(1, 3);
            pT1.Rows[nR00].Cells[1].Paragraphs.First().Append("Содержание").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[1].Width = 491.338592529297;
            pT1.Rows[nR00].Cells[0].Paragraphs.First().Append("№п/п").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[0].Width = 75.5905532836914;
            nR00++;
            
            // Row 2 holds the column numbers 1, 2 and 3, written in the same right-to-left order
            // as the caption row.
            pT1.Rows[nR00].Cells[4].Paragraphs.First().Append("3").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[4].Width = 113.385833740234;
            pT1.Rows[nR00].MergeCellsEmpty(1, 3);
            pT1.Rows[nR00].Cells[1].Paragraphs.First().Append("2").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[1].Width = 491.338592529297;
            pT1.Rows[nR00].Cells[0].Paragraphs.First().Append("1").Font(new FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Novacode.Alignment.center;
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
            pT1.Rows[nR00].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
            pT1.Rows[nR00].Cells[0].Width = 75.5905532836914;
            // Set once an entry with code 00013 has been written, so that a later 00014 entry can
            // refer back to 00013's start page. This only works when 00013 comes before 00014 in
            // the list.
            bool blLNSElse = false;

            // Entries are written from row 3 on, in list order. Col[0] goes into the № column,
            // Col[1] into the contents column, and Col[2] selects what the sheet-number column
            // shows.
            for (Int32 nI = 0; nI < aHeader.HeaderList.Row.Count; nI++)
            {
                nR00++;
                // Codes of four characters or fewer, including an empty string, get a single space
                // instead of page numbers. A null Col[2] throws here.
                if (aHeader.HeaderList.Row[nI].Col[2].Length > 4)
                {
                    // Code 00001 gets the fixed text 1-3 instead of bookmark references.
                    if (aHeader.HeaderList.Row[nI].Col[2] == "00001")
                    {
                        pT1.Rows[nR00].Cells[4].Paragraphs.First().Append("1-3");
                    }
                    else
                    {
                        // Code 00013 gets the same start-to-end page range as the general case and
                        // also raises the flag read by 00014.
                        if (aHeader.HeaderList.Row[nI].Col[2] == "00013")
                        {
                            blLNSElse = true;
                            pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[nI].Col[2]);
                            pT1.Rows[nR00].Cells[4].Paragraphs.First().Append("-");
                            pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[nI].Col[2]);
                            
                        }
                        else
                        {
                            // Code 00014 never gets a range of its own. If 00013 came earlier, it
                            // shows 00013's start page followed by ", стр.2"; otherwise it shows
                            // only the suffix.
                            if (aHeader.HeaderList.Row[nI].Col[2] == "00014")
                            {
                                if (blLNSElse)
                                {
                                    pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$00013");
                                    
                                    pT1.Rows[nR00].Cells[4].Paragraphs.First().Append(", стр.2");
                                }
                                else
                                {
                                    pT1.Rows[nR00].Cells[4].Paragraphs.First().Append(", стр.2");
                                }
                            }
                            else
                            {
                                // In the general case two page-number fields are joined by a
                                // hyphen. For example, code 00005 shows the page of bookmark
                                // _TOREF$BEG$00005, a hyphen, then the page of _TOREF$END$00005.
                                pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[nI].Col[2]);
                                pT1.Rows[nR00].Cells[4].Paragraphs.First().Append("-");
                                pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[nI].Col[2]);
                            }
                        }
                    }
                }
                else pT1.Rows[nR00].Cells[4].Paragraphs.First().Append(" ");
                pT1.Rows[nR00].Cells[4].Paragraphs.First().Font(new FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.left;
                pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                // Only the last entry gets a double bottom edge, which closes the frame. With an
                // empty list, no row gets this edge and the end bookmark is not written.
                if (nI == aHeader.HeaderList.Row.Count - 1)
                {
                    pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
                    // Closes the bookmark range that opened in the title cell, so the pair spans
                    // the whole table.
                    pT1.Rows[nR00].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00002");
                }
                else
                    pT1.Rows[nR00].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                pT1.Rows[nR00].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;
                pT1.Rows[nR00].Cells[4].Width = 113.385833740234;
                pT1.Rows[nR00].MergeCellsEmpty(1, 3);
                // The entry text passes through PB before it is appended to the merged contents
                // cell.
                pT1.Rows[nR00].Cells[1].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[nI].Col[1])).Font(new FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.left;
                pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                if (nI == aHeader.HeaderList.Row.Count - 1)
                    pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
                else
                    pT1.Rows[nR00].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                pT1.Rows[nR00].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;
                pT1.Rows[nR00].Cells[1].Width = 491.338592529297;
                // Col[0] also passes through PB and goes into the № column, which carries the
                // double left edge of the frame on every row.
                pT1.Rows[nR00].Cells[0].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[nI].Col[0])).Font(new FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Novacode.Alignment.left;
                pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
                pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));
                if (nI == aHeader.HeaderList.Row.Count - 1)
                    pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_double, Novacode.BorderSize.one, 0, Color.Black));
                else
                    pT1.Rows[nR00].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Novacode.Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, Color.Black));

                pT1.Rows[nR00].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;
                pT1.Rows[nR00].Cells[0].Width = 75.5905532836914;
            }
        }

        /// <summary>
        /// Builds the input-data section from the documents of the first selected object's parent
        /// file and always returns true.
        /// </summary>
        public bool DOCX_PrintInputDataMP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKP _mp, Int32 FistPageNum)
        {
            LMObject[] arrObjSel2 = ConvertObject(arrObjSel);

            InputData_NMP tInputData_NMP = new InputData_NMP();
            
            // The document list comes from element 0 alone, so an empty arrObjSel throws here.
            ALLDocInfoItem[] arrDoc = arrObjSel[0].FileParent.GetDocList();
            int iIndex = 0;
            foreach (ALLDocInfoItem tALLDocInfoItem in arrDoc)
            {
                if (tALLDocInfoItem.doInclude)
                {
                    // Only included documents are counted, so the numbering has no gaps. For
                    // example, with documents A (included), B (excluded) and C (included), the
                    // rows are numbered 1 and 2.
                    iIndex++;
                    // Each row has three columns: the number; the document's MP description, a
                    // space and its record text; and the issuing organisation's name. Every value
                    // passes through RT.
                    string[] strRow = { RT(iIndex.ToString()), RT(tALLDocInfoItem.GetDocInfoMP() + " " + tALLDocInfoItem.GetDocRec()), RT(tALLDocInfoItem.doIssueOrgName) };
                    tInputData_NMP.DocList.AddRow(strRow);
                }

            }
            // With no included documents the section still gets one row of dashes, so the rendered
            // list is never empty.
            if (tInputData_NMP.DocList.Row.Count == 0)
                tInputData_NMP.DocList.AddRow(new string[] { "-", "-", "-"});

            // The page field is left empty, and the object name is taken from the first selected
            // object's description.
            tInputData_NMP.N_Page = "";
            tInputData_NMP.NameObj = arrObjSel[0].kpDescription;
            // Rendering is done entirely by DOCX_InputData; both of its flags are passed as true
            // here.
            DOCX_InputData(document, tInputData_NMP, true, true);

            return true;
        }
    }
}
