/*
 * Builds one scheme page in a DocX document and ends it with a section boundary. The page is a
 * right-aligned four-row, three-column table. Row 0 holds a bold centred title, row 1 the picture
 * loaded from imagefilename, and row 2 a nested 17-row legend table. The last row is kept thin.
 * Column widths and the section flags depend on papersize (0 to 3). The legend is filled through
 * UO unless prUO is true, in which case only a pointer to another sheet is written.
 */
using System;
using System.Drawing;
using System.Linq;
using Novacode;

namespace norviVo
{
	public partial class PrintDOCXParcel7
	{
		public void DOCX_GeoBuildingPlan_NMP2(DocX document,int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslOboz UO, bool prStr, Int32 count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
		{
			Int32 rows = 4;
			Table t = document.AddTable(rows, 3);
			t.Alignment = Alignment.right;
			t.Design = TableDesign.TableNormal;
			t.AutoFit = AutoFit.ColumnWidth;

			// InsertTable adds t to the document body and returns the inserted table, so all later
			// formatting goes through t1 rather than t.
			Table t1 = document.InsertTable(t);

			// Any papersize outside 0–3 matches no branch and leaves the widths the table was
			// created with. With papersize 1, for example, a row spans 90.71 + 491.34 + 491.34 =
			// 1073.39 units.
			for (int i = 0; i < rows; i++)
			{
				t1.Rows[i].BreakAcrossPages = false;
				if (papersize == 0)
				{
					t1.Rows[i].Cells[0].Width = 75.5905532836914;
					t1.Rows[i].Cells[1].Width = 302.3622131347656;
					t1.Rows[i].Cells[2].Width = 321.2598571777344;
				}
				if (papersize == 1)
				{
					t1.Rows[i].Cells[0].Width = 90.70866394042969;
					t1.Rows[i].Cells[1].Width = 491.3385925292969;
					t1.Rows[i].Cells[2].Width = 491.3385925292969;
				}
				if (papersize == 2)
				{
					t1.Rows[i].Cells[0].Width = 94.48818969726562;
					t1.Rows[i].Cells[1].Width = 453.5433349609375;
					t1.Rows[i].Cells[2].Width = 453.5433349609375;
				}
				if (papersize == 3)
				{
					t1.Rows[i].Cells[0].Width = 94.48818969726562;
					t1.Rows[i].Cells[1].Width = 718.1102294921875;
					t1.Rows[i].Cells[2].Width = 718.1102294921875;
				}
			}
			// This gives the closing row a small fixed height, below the three content rows.
			t1.Rows[rows - 1].Height = 3.7795276641845703;
			// Merging columns 0 to 2 turns Cells[0] into the full-width cell, which is why every
			// border, alignment and text call below targets Cells[0].
			t1.Rows[0].MergeCellsEmpty(0, 2);
			t1.Rows[0].Cells[0].Paragraphs.First().Append("Схема расположения земельных участков").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
			t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			SetMargin(t1.Rows[0].Cells[0]);

			t1.Rows[1].MergeCellsEmpty(0, 2);
			t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			// AddImage reads the file at imagefilename, so a missing or unreadable file fails
			// here, before anything is written into row 1.
			Novacode.Image newImImage;
			newImImage = document.AddImage(imagefilename);
			Picture newImPicture;
			newImPicture = newImImage.CreatePicture();
			t1.Rows[1].Cells[0].Paragraphs.First().Append("      ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
			SetMargin(t1.Rows[1].Cells[0]);
			// The picture is appended after the padding spaces in the same centred paragraph, so
			// it sits to the right of them.
			t1.Rows[1].Cells[0].Paragraphs.First().AppendPicture(newImPicture);

			t1.Rows[2].MergeCellsEmpty(0, 2);
			t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.zero, 0, System.Drawing.Color.Black));
			t1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			SetMargin(t1.Rows[2].Cells[0]);

			Int32 trows = 17;
			Table t2 = document.AddTable(trows, 2);
			t2.Alignment = Alignment.left;
			t2.Design = TableDesign.TableNormal;
			t2.AutoFit = AutoFit.ColumnWidth;

			// The legend table is nested inside the merged row-2 cell, placed before that cell's
			// first paragraph. t3 is the inserted instance and is the one formatted below.
			var t3 = t1.Rows[2].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t2);
			for (int i = 0; i < trows; i++)
			{
				t3.Rows[i].BreakAcrossPages = false;
				t3.Rows[i].Cells[0].Width = 75.5905532836914;
				t3.Rows[i].Cells[1].Width = 593.3858642578125;
				t3.Rows[i].Height = 13.228346824645996;
			}
			// Row 0 of the legend spans both columns to hold the heading; the remaining 16 rows
			// keep the two-column split.
			t3.Rows[0].MergeCellsEmpty(0, 1);
			if (prUO != true)
			{
				t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
				// GetTableUslOboz receives the nested table itself, so whatever it writes lands
				// inside this page's legend.
				UO.GetTableUslOboz(t3);
			}
			else
			{
				t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
			}			

			// Only when both last and lastall are true does the page close with InsertSectionEnd.
			// Otherwise a section break is inserted so the next page starts in its own section.
			// Each papersize maps to a fixed flag pair, e.g. 0 gives (true, true) and 3 gives
			// (false, false); other values insert nothing.
			if (lastall & last)
			{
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
	}
}
