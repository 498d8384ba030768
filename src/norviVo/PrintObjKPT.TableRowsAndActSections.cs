/*
 * Fills rows of DocX (Novacode) tables for printed documents. The row helpers append a new row and
 * fix the width of each of its cells. The section helpers write text into the cells of an existing
 * row at a given index. Three lookup helpers map a point id to the display number of a linked
 * point. A caller adds rows with one of the InsertRow methods before filling them, because the
 * section methods index t1.Rows directly and only write into cells that exist; text cells share
 * one style of vertical centering and single black right, left and top borders, with no bottom
 * border set here.
 */
namespace norviVo
{
    using Novacode;
    using System;
    using System.Drawing;
    using System.Linq;

    public partial class PrintObjKPT
    {
        /// <summary>
        /// Turns one nine-cell row into three cells and fills them. text1 goes to the first cell
        /// and is always centered, while alignment applies only to text2 and text3. The row at
        /// index must already exist with at least nine cells, such as one added by InsertRow.
        /// </summary>
        public void AddDocumentSection(Novacode.Table t1, int index, string text1, string text2, string text3, Novacode.Alignment alignment)
        {
            // The right range 6..8 is merged before 1..5 so that indices 1..5 still point at the
            // original cells. After both merges the row holds cell 0, cell 1 (old 1..5) and cell 2
            // (old 6..8), which is why the text below goes to Cells[0], Cells[1] and Cells[2].
            // Reversing the two calls would leave old cells 6..8 at indices 2..4.
            t1.Rows[index].MergeCellsEmpty(6, 8);
            t1.Rows[index].MergeCellsEmpty(1, 5);

            // Text is appended to the cell's first paragraph, so calling this twice for the same
            // row adds to the existing text rather than replacing it. Font and FontSize style the
            // appended text, and Alignment is set on the paragraph.
            t1.Rows[index].Cells[0].Paragraphs.First().Append(text1)
                   .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            // Only right, left and top borders are set, each single, size one and black; the same
            // three calls repeat for every bordered cell in this file.
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Vertical centering keeps a short value in the middle of the cell when a neighbouring
            // cell in the row wraps onto more lines.
            t1.Rows[index].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;




            // Unlike cell 0, this cell follows the caller's alignment argument.
            t1.Rows[index].Cells[1].Paragraphs.First().Append(text2)
                   .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;



            t1.Rows[index].Cells[2].Paragraphs.First().Append(text3)
                   .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;
        }

        /// <summary>
        /// Appends a row to the end of t1 and sets nine cell widths. The table must have at least
        /// nine columns, since cells up to index 8 are addressed.
        /// </summary>
        public void InsertRow(Novacode.Table t1)
        {
            Novacode.Row row = t1.InsertRow();
            // The widths keep fixed ratios: cells 0 and 1 are half of cells 2 to 5. The sum is 2 ×
            // 37.795 + 4 × 75.591 + 2 × 94.488 + 113.386 ≈ 680.3, the same total that InsertRow2
            // and InsertRow6 reach, so tables built with any of them share one overall width.
            row.Cells[0].Width = 37.7952766418457;
            row.Cells[1].Width = 37.7952766418457;
            row.Cells[2].Width = 75.5905532836914;
            row.Cells[3].Width = 75.5905532836914;
            row.Cells[4].Width = 75.5905532836914;
            row.Cells[5].Width = 75.5905532836914;
            row.Cells[6].Width = 94.48818969726562;
            row.Cells[7].Width = 94.48818969726562;
            row.Cells[8].Width = 113.38583374023438;
        }

        /// <summary>
        /// Maps a point id to the display number of the point it links to, falling back to pNum.
        /// Step one scans _pPoint for the item whose Id equals PointId and takes its pntUtPointId.
        /// Step two scans mpfile for the item whose Id equals that value and returns its
        /// pntNumView.
        /// </summary>
        public String GetNumSIsx(string pNum, aldeLia.geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long pointNum = -1;
            // The loop has no break, so when several items share PointId the last one wins; if
            // none matches, pointNum stays -1.
            foreach (aldeLia.geomPointItem pp in _pPoint)
            {
                if (pp.Id == PointId)
                {
                    // pntUtPointId is the link from this item to an item in mpfile, matched
                    // against that item's Id in the second loop.
                    pointNum = pp.pntUtPointId;
                }
            }

            // The caller's pNum is the default, kept whenever no item in mpfile matches.
            string zu = pNum;
            // mpfile is a member of this class, not a parameter, so the result depends on what it
            // holds at call time. Example: PointId 5 finds an item with pntUtPointId 12, and the
            // mpfile item with Id 12 supplies the number; if no mpfile item has Id 12, pNum is
            // returned unchanged.
            foreach (aldeLia.geomPointItem pr in mpfile)
            {

                if (pr.Id == pointNum)
                {
                    zu = pr.pntNumView;
                }

            }
            return zu;

        }
        /// <summary>
        /// Same two-step lookup as GetNumSIsx, with the same fallback to pNum and the same
        /// last-match rule, but it returns pntNumViewKKR_ZU of the matched mpfile item.
        /// </summary>
        public String GetNumSIsxZU(string pNum, aldeLia.geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long pointNum = -1;
            foreach (aldeLia.geomPointItem pp in _pPoint)
            {
                if (pp.Id == PointId)
                {
                    pointNum = pp.pntUtPointId;
                }
            }

            string zu = pNum;
            foreach (aldeLia.geomPointItem pr in mpfile)
            {

                if (pr.Id == pointNum)
                {
                    zu = pr.pntNumViewKKR_ZU;
                }

            }
            return zu;

        }
        /// <summary>
        /// Third variant of the lookup. Only the returned field, pntNumViewKKR_OKS, differs from
        /// GetNumSIsx and GetNumSIsxZU, so a change to the matching rule has to be made in all
        /// three.
        /// </summary>
        public String GetNumSIsxOKS(string pNum, aldeLia.geomPointItem[] _pPoint, long PointId, long FileId)
        {
            long pointNum = -1;
            foreach (aldeLia.geomPointItem pp in _pPoint)
            {
                if (pp.Id == PointId)
                {
                    pointNum = pp.pntUtPointId;
                }
            }

            string zu = pNum;
            foreach (aldeLia.geomPointItem pr in mpfile)
            {

                if (pr.Id == pointNum)
                {
                    zu = pr.pntNumViewKKR_OKS;
                }

            }
            return zu;

        }

        /// <summary>
        /// Appends an eleven-cell row; the table must have at least eleven columns, since cells up
        /// to index 10 are addressed.
        /// </summary>
        public void InsertRow2(Novacode.Table t1)
        {
            Novacode.Row row = t1.InsertRow();
            // Summed, these widths come to about 680.3, matching InsertRow and InsertRow6. Cells 4
            // and 7 are each half of the 56.69 cells, and the last three columns repeat the last
            // three widths of InsertRow.
            row.Cells[0].Width = 34.0157470703125;
            row.Cells[1].Width = 60.472442626953125;
            row.Cells[2].Width = 56.69291687011719;
            row.Cells[3].Width = 56.69291687011719;
            row.Cells[4].Width = 28.346458435058594;
            row.Cells[5].Width = 56.69291687011719;
            row.Cells[6].Width = 56.69291687011719;
            row.Cells[7].Width = 28.346458435058594;
            row.Cells[8].Width = 94.48818969726562;
            row.Cells[9].Width = 94.48818969726562;
            row.Cells[10].Width = 113.38583374023438;
        }

        /// <summary>
        /// Appends a six-cell row whose widths grow from left to right and also total about 680.3.
        /// The section methods that fill six cells address cells 0 to 5, which a row of this shape
        /// provides.
        /// </summary>
        public void InsertRow6(Novacode.Table t1)
        {
            Novacode.Row row = t1.InsertRow();
            row.Cells[0].Width = 43.464569091796875;
            row.Cells[1].Width = 88.81889343261719;
            row.Cells[2].Width = 92.59842681884766;
            row.Cells[3].Width = 130.39370727539062;
            row.Cells[4].Width = 151.1811065673828;
            row.Cells[5].Width = 173.8582763671875;
        }

        /// <summary>
        /// Writes six values into cells 0 to 5 of the existing row at index, in 10-point Times New
        /// Roman rather than the 11-point size of AddDocumentSection. No cells are merged, so the
        /// row must already have at least six cells. text1 is always centered, and alignment
        /// governs text2 to text6.
        /// </summary>
        public void AddActSection(Novacode.Table t1, int index, string text1, string text2, string text3, string text4, string text5, string text6, Novacode.Alignment alignment)
        {
            t1.Rows[index].Cells[0].Paragraphs.First().Append(text1)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            t1.Rows[index].Cells[1].Paragraphs.First().Append(text2)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(text3)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // text4 to text6 follow the same pattern as text2 and text3: the caller's alignment,
            // three borders and vertical centering.
            t1.Rows[index].Cells[3].Paragraphs.First().Append(text4)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[4].Paragraphs.First().Append(text5)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(text6)
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;
        }

        /// <summary>
        /// Fills a pair of rows, index and index + 1, for one entry that has two values each for
        /// kn, own and sud. Both rows must exist before the call, and every value passes through RT
        /// before it is appended. The num, name and spor values are written into both rows, then
        /// columns 0 to 2 are merged across the pair, while columns 3 to 5 keep separate values per
        /// row.
        /// </summary>
        public void AddAct2Section(Novacode.Table t1, int index, string num, string name, string spor, string kn1, string kn2, string own1, string own2, string sud1, string sud2, Novacode.Alignment alignment)
        {
            // num is centered regardless of alignment, as the first column is in every section
            // method here.
            t1.Rows[index].Cells[0].Paragraphs.First().Append(RT(num))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            t1.Rows[index].Cells[1].Paragraphs.First().Append(RT(name))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(RT(spor))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // Row index carries the first value of each pair: kn1 in cell 3, own1 in cell 4, sud1
            // in cell 5.
            t1.Rows[index].Cells[3].Paragraphs.First().Append(RT(kn1))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[4].Paragraphs.First().Append(RT(own1))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(RT(sud1))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;



            // The second row repeats num, name and spor, then takes kn2, own2 and sud2 in cells 3
            // to 5.
            t1.Rows[index + 1].Cells[0].Paragraphs.First().Append(RT(num))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;


            t1.Rows[index + 1].Cells[1].Paragraphs.First().Append(RT(name))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[2].Paragraphs.First().Append(RT(spor))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[3].Paragraphs.First().Append(RT(kn2))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[4].Paragraphs.First().Append(RT(own2))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[5].Paragraphs.First().Append(RT(sud2))
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;

            // The vertical merges run after both rows are written, each spanning rows index to
            // index + 1 in one column. Columns 3 to 5 are left unmerged so the two kn, own and sud
            // values stay on separate lines. Example: index 4 merges rows 4 and 5 in columns 0, 1
            // and 2.
            t1.MergeCellsInColumn(0, index, index + 1);
            t1.MergeCellsInColumn(1, index, index + 1);
            t1.MergeCellsInColumn(2, index, index + 1);

        }

        /// <summary>
        /// Fills a row where only the last two cells carry text. Cells 0 to 3 receive a single
        /// space and no borders, while text5 and text6 go to cells 4 and 5 with borders. The
        /// alignment argument affects only the spaces in cells 1 to 3.
        /// </summary>
        public void AddActSectionP(Novacode.Table t1, int index, string text5, string text6, Novacode.Alignment alignment)
        {
            // A space is appended in 10-point Times New Roman like the other section rows, and no
            // SetBorder calls are made for cells 0 to 3.
            t1.Rows[index].Cells[0].Paragraphs.First().Append(" ")
                                          .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.center;
            t1.Rows[index].Cells[0].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[1].Paragraphs.First().Append(" ")
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[1].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(" ")
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[2].VerticalAlignment = Novacode.VerticalAlignment.Center;



            t1.Rows[index].Cells[3].Paragraphs.First().Append(" ")
                                           .Font(new FontFamily("Times New Roman")).FontSize(10).Alignment = alignment;
            t1.Rows[index].Cells[3].VerticalAlignment = Novacode.VerticalAlignment.Center;


            // The two text cells switch to 11-point Calibri with fixed alignments whatever
            // alignment was passed: text5 centered here, text6 right-aligned below.
            t1.Rows[index].Cells[4].Paragraphs.First().Append(text5)
                                         .Font(new FontFamily("Calibri")).FontSize(11).Alignment = Alignment.center;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = Novacode.VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(text6)
                                           .Font(new FontFamily("Calibri")).FontSize(11).Alignment = Alignment.right;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = Novacode.VerticalAlignment.Center;


        }

        /// <summary>
        /// Calls DOCX_Act with the same document and selection and casts the returned object to T.
        /// If the object is not a T, the cast throws InvalidCastException; a null result with a
        /// value-type T throws NullReferenceException.
        /// </summary>
        public T DOCX_PrintAct<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel)
        {
            object actw = DOCX_Act(document, arrObjSel);
            return (T)actw;
        }
    }
}
