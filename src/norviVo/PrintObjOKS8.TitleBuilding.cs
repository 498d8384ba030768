/*
 * Builds the title sheet of a technical plan as one framed table in a DocX document, filling
 * values from a Titul_NMP instance. The table has 29 rows and four columns. The rows hold a
 * heading with the object type, the preparation date, general data on the cadastral works, the
 * customer (individual, legal entity, foreign legal entity) and the cadastral engineer. Rows are
 * addressed by a running index r, so the order of the blocks in code is their order on the page.
 * Each content row is merged across the columns and gets a static label followed by an underlined
 * value. Left, right and mostly top borders make the rows read as one block, which a thin row with
 * bottom borders closes. A tiny spacer paragraph is added after the table.
 */
using System;
using System.Linq;
using System.Windows;
using Novacode;
using System.Security.AccessControl;
using System.Data.OleDb;
using System.Drawing;

namespace norviVo {
	public partial class PrintObjOKS8 {
		/// <summary>
		/// Титульный лист СТРОЕНИЯ, СООРУЖЕНИЯ, ОБЪЕКТА НЕЗАВЕРШЕННОГО СТРОИТЕЛЬСТВА
		/// </summary>
		internal Paragraph DOCX_TitulBuilding( DocX document, Titul_NMP aTitul ) {
			// Fixed row count. The r counter fills rows 0 to 27, and row 28 only gets a height.
			// Any new content row must keep r below 29, or t.Rows[r] goes out of range.
			int rCount = 29;
			// Nothing assigns this later, so it is still null when the method returns it.
			Novacode.Paragraph Next_P = null;
			// The table is built detached from the document, and its alignment, design and autofit
			// are set before it is inserted.
			Novacode.Table tbl = document.AddTable( rCount, 4 );
			// Right alignment positions the whole table on the page. Text alignment inside the
			// cells is set per paragraph further down.
			tbl.Alignment = Alignment.right;
			tbl.Design = TableDesign.TableNormal;
			// Column-width autofit goes together with the explicit per-cell widths that the loop
			// below assigns to every row.
			tbl.AutoFit = AutoFit.ColumnWidth;

			// All later formatting goes through t, the table that InsertTable returns after adding
			// it to the document, rather than through tbl.
			Novacode.Table t = document.InsertTable( tbl );

			// Widths are assigned cell by cell on every row, alternating narrow and wide. Each row
			// totals 2 × (151.18 + 188.98) ≈ 680.31, so merged and unmerged rows share the same
			// outer edges.
			for ( int i = 0; i < rCount; i++ ) {
				t.Rows[i].Cells[0].Width = 151.18110656738281;
				t.Rows[i].Cells[1].Width = 188.97637939453125;
				t.Rows[i].Cells[2].Width = 151.18110656738281;
				t.Rows[i].Cells[3].Width = 188.97637939453125;
			}

			// The last row (index 28) is made very thin up front. The content blocks stop at row
			// 27, so this row stays an empty thin strip under the closing row.
			t.Rows[rCount - 1].Height = 3.7795276641845703;
			// Running row index. Each block below writes to row r and then increments it.
			int r = 0;

			// Row 0, the title block. After MergeCellsEmpty over columns 0 to 3, all text for the
			// row goes into the first paragraph of Cells[0].
			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Each Append adds a run to the same paragraph, and Font, FontSize, Bold and
			// UnderlineStyle style that run. Alignment is a paragraph property, so the last
			// assignment in the cell decides it for the whole paragraph.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "ТЕХНИЧЕСКИЙ ПЛАН" ).Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 11 )
				.Bold().Alignment = Alignment.center;
			// aTitul.TYPE_OBJECT is underlined and bold. Environment.NewLine separates it from the
			// heading inside the same paragraph, and the 8 pt caption below it is added the same
			// way.
			t.Rows[r].Cells[0].Paragraphs.First().Append( System.Environment.NewLine + aTitul.TYPE_OBJECT )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 11 ).Bold()
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.center;
			t.Rows[r].Cells[0].Paragraphs.First().Append( System.Environment.NewLine
				+ "(вид объекта недвижимости, в отношении которого подготовлен технический план, в родительном падеже)" )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 8 ).Alignment = Alignment.center;
			// Row 0 gets right, left and top borders but no bottom one. Rows 1 and 2 get only left
			// and right, so title, date and date caption form one framed group with no lines
			// between them.
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// This is the tallest row on the sheet. Section headings use 35.53, and rows without a
			// set height size to their content.
			t.Rows[r].Height = 56.69291687011719D;
			// Vertical centering is set on Cells[0], the cell that receives the content of the
			// merged row. The same holds in every merged row below.
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 1 has the label in plain 10 pt, followed by the preparation date taken from
			// aTitul.Date2.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "Дата подготовки технического плана: " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.center;
			// For day D, month M and year Y returned by the three Get…FromDate calls, the
			// underlined run reads "D M Y г.". Single spaces join the parts, and the run ends with
			// " г.".
			t.Rows[r].Cells[0].Paragraphs.First().Append( aTitul.GetDayFromDate( aTitul.Date2 ) + " "
				+ aTitul.GetMonthFromDate( aTitul.Date2 ) + " " + aTitul.GetYearFromDate( aTitul.Date2 ) + " г." )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.center;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 2 is an italic caption under the date. The leading spaces are part of the text,
			// so the centered line is shifted right by their width.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "                                                                 (число, месяц, год)" )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Italic()
				.Alignment = Alignment.center;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 3 is the bold 11 pt heading of the general section. Its top border and its 35.53
			// height set it apart from the date group above.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "Общие сведения о кадастровых работах" )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 11 )
				.Bold().Alignment = Alignment.center;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Height = 35.52756118774414d;
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 4 holds bold item 1, with aTitul.TARGET appended as an underlined run in the
			// same left-aligned paragraph. A long value wraps inside the merged row. From here on,
			// every merged row has left, right and top borders, which draws a line between
			// consecutive rows.
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"1. Технический план подготовлен в результате выполнения кадастровых работ в связи с: " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.Bold().Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( aTitul.TARGET )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 5 is the heading of item 2 and has no value. The customer data follows in rows 6
			// to 16, split into individual, legal entity and foreign legal entity groups. All
			// three groups are written unconditionally.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "2. Сведения о заказчике кадастровых работ: " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.Bold().Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Height = 35.52756118774414d;
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 6 carries both the individual group heading and its first field. The heading
			// goes through PB, and Environment.NewLine is appended after PB's result. The
			// full-name label and aTitul.ZAK_FIZ_FIO then follow in the same paragraph.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( "В отношении физического лица:" ) + System.Environment.NewLine )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"фамилия, имя, отчество (последнее - при наличии) физического лица " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// Here, as in every value row, the data run is underlined and the label run before it
			// is not. This marks where filled-in data starts in the paragraph.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_FIZ_FIO ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// In the customer rows 7 to 16, both the static label and the aTitul value pass
			// through PB before being appended. Row 6's name label and the section 3 labels are
			// appended directly.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"cтраховой номер индивидуального лицевого счета в системе обязательного пенсионного страхования Российской Федерации (СНИЛС) " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_FIZ_SNILS ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"наименование и реквизиты документа, удостоверяющего личность " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// The identity document's name and details come as the single field ZAK_FIZ_DOC and
			// are appended as one underlined run.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_FIZ_DOC ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"адрес постоянного места жительства или преимущественного пребывания " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_FIZ_ADR ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 10 is the group heading for legal entities and public authorities, with no
			// value. Rows 11 to 13 that follow take name, OGRN and INN from the ZAK_UR_ fields.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"В отношении юридического лица, органа государственной власти, органа местного самоуправления: " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"полное или сокращенное (в случае, если имеется) наименование " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_UR_NAME ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"основной государственный регистрационный номер " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_UR_OGRN ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"идентификационный номер налогоплательщика " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_UR_INN ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 14 is the group heading for a foreign legal entity. Rows 15 and 16 hold
			// ZAK_IN_NAME and ZAK_IN_CNTR.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"В отношении иностранного юридического лица: " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"полное наименование " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_IN_NAME ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB(
				"страна регистрации (инкорпорации) " ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ZAK_IN_CNTR ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			// Row 17 is the heading of item 3, the cadastral engineer, in bold 10 pt.
			t.Rows[r].Cells[0].Paragraphs.First().Append( "3. Сведения о кадастровом инженере:" )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.Bold().Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Uses the same 35.53 height as rows 3 and 5, so all three section headings have equal
			// height.
			t.Rows[r].Height = 35.52756118774414d;
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( "Фамилия, имя, отчество (последнее - при наличии) " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// Rows 18 and 19 pass their values (FIO_KI, ISP_OGRN) through PB, while rows 20 to 25
			// pass theirs through PBP. The labels in this section use neither.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.FIO_KI ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"Основной государственный регистрационный номер кадастрового инженера - индивидуального предпринимателя (ОГРНИП) " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PB( aTitul.ISP_OGRN ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( "Страховой номер индивидуального лицевого счета " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// ISP_SNILS is the first value in this section to go through PBP.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.ISP_SNILS ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"Уникальный реестровый номер в реестре саморегулируемых организаций кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// The label asks for a register number and a date, but both come from the single field
			// ISP_ROS_NUM as one underlined run.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.ISP_ROS_NUM ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"Полное или сокращенное (в случае, если имеется) наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.ISP_SRO_NAME ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( "Контактный телефон " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.TELEFON ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"Почтовый адрес и адрес электронной почты (при наличии), по которым осуществляется связь с кадастровым инженером " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// One field, ADRES, supplies both the postal and the e-mail address that the label
			// names.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.ADRES ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
			r++;

			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append(
				"Полное или (в случае, если имеется) сокращенное наименование юридического лица, если кадастровый инженер является работником юридического лица, адрес юридического лица " )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// Row 25 takes its value from SOCR_NAME_PRED. The label asks for the entity's name and
			// address, and both come from this one field.
			t.Rows[r].Cells[0].Paragraphs.First().Append( PBP( aTitul.SOCR_NAME_PRED ) )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// This block ends without r++. The increment comes after the contract strings are
			// built below, so r still moves to 26 before the next row is written.
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			// The contract row text has three parts: the label s1, the number s3 and the date s2.
			// They are appended as s1, then s3 + s2.
			string s1 = "Наименование, номер и дата документа, на основании которого выполняются кадастровые работы ";
			// For day D, month M and year Y from aTitul.DateDog, s2 is " от «D»  M  Yг.", with two
			// spaces on each side of the month and none before "г.".
			string s2 = " от «" + aTitul.GetDayFromDate( aTitul.DateDog ) + "»  "
				+ aTitul.GetMonthFromDate( aTitul.DateDog ) + "  " + aTitul.GetYearFromDate( aTitul.DateDog ) + "г.";
			// When DTtoSTR turns DateDog into an empty string, the assembled date is replaced by a
			// blank template that leaves spaces for a handwritten date.
			if ( kiCommonType.NullConvertorMS.DTtoSTR( aTitul.DateDog ) == string.Empty )
				s2 = " от «  »                      20   г.";
			string s3 = "Договор №" + aTitul.ISP_DOG_NUM;
			// An empty contract number is replaced by "Договор №" padded with spaces. The check
			// compares only with string.Empty, so a null number goes through the concatenation
			// above as just "Договор №" with no padding.
			if ( aTitul.ISP_DOG_NUM == string.Empty ) s3 = "Договор №         ";
			r++;
			// Row 26, the contract row, is merged and bordered left, right and top like the other
			// content rows.
			t.Rows[r].MergeCellsEmpty( 0, 3 );
			t.Rows[r].Cells[0].Paragraphs.First().Append( s1 )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 ).Alignment = Alignment.left;
			// s3 and s2 form one underlined run, so number and date read as one value after the
			// label, e.g. "Договор №12 от «D»  M  Yг.".
			t.Rows[r].Cells[0].Paragraphs.First().Append( s3 + s2 )
				.Font( new System.Drawing.FontFamily( "Times New Roman" ) ).FontSize( 10 )
				.UnderlineStyle( UnderlineStyle.singleLine ).Alignment = Alignment.left;
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Right, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top, new Border(
			Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			r++;
			// Row 27 closes the frame. Only a single space in 11 pt is written, and the row's
			// height is cut to 3.78 below.
			t.Rows[r].Cells[0].Paragraphs.First().Append( " " ).Font( new System.Drawing.FontFamily( "Times New Roman" ) )
				.FontSize( 11 ).Alignment = Alignment.left;
			// This row is not merged, so the right edge of the frame comes from the right border
			// of Cells[3], the last of its four cells.
			t.Rows[r].Cells[3].SetBorder(TableCellBorderType.Right,
				new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Left,
				new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// The bottom border is set on each of the four separate cells. Setting it only on
			// Cells[0] would draw the closing line under the first column alone.
			t.Rows[r].Cells[0].SetBorder(TableCellBorderType.Bottom,
			new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[1].SetBorder(TableCellBorderType.Bottom,
			new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[2].SetBorder(TableCellBorderType.Bottom,
			new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			t.Rows[r].Cells[3].SetBorder(TableCellBorderType.Bottom,
			new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
			// Gives row 27 the same thin height as row 28 got at the start, so the closing line
			// sits just under the last content row.
			t.Rows[r].Height = 3.7795276641845703D;
			// After the table comes a one-space paragraph in 1 pt type with spacing before, after
			// and between lines set to zero, so it adds almost no height. The reference at is kept
			// only to set its line spacing.
			Paragraph at = document.InsertParagraph( " " ).Font( new System.Drawing.FontFamily( "Times New Roman" ) )
				.FontSize( 1 ).Spacing( 0F ).SpacingAfter( 0F ).SpacingBefore( 0F );
			at.LineSpacing = 0;
			// Line spacing is zeroed twice, once through the LineSpacing property and once through
			// SetLineSpacing with LineSpacingType.Line.
			at.SetLineSpacing( LineSpacingType.Line, 0 );
			// The spacer paragraph at is not returned. The caller gets Next_P, which is null.
			return Next_P;
		}

	}
}
