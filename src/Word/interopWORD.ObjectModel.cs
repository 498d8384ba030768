// The rest of the word processor's interfaces that KDWord and WordTemlate call, with only the
// members they call. There is no COM under Mono, so Application, the one that KDWord creates with
// new, names the stand-in processor (stubs/Word) as its coclass.
using System.Runtime.InteropServices;

namespace Word
{
	[ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(global::WordStandIn.Application))]
	public interface Application : _Application { }

	public interface Document : _Document { }

	public interface Documents
	{
		Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format);
		Document AddOld(ref object Template, ref object NewTemplate);
	}

	public interface Selection
	{
		Range Range { get; }
		Font Font { get; }
		ParagraphFormat ParagraphFormat { get; }
		Borders Borders { get; }
		Sections Sections { get; }
		Fields Fields { get; }
		PageSetup PageSetup { get; }
		int MoveDown(ref object Unit, ref object Count, ref object Extend);
		int MoveUp(ref object Unit, ref object Count, ref object Extend);
		int MoveRight(ref object Unit, ref object Count, ref object Extend);
		int MoveLeft(ref object Unit, ref object Count, ref object Extend);
		int Move(ref object Unit, ref object Count);
		int HomeKey(ref object Unit, ref object Extend);
		int EndKey(ref object Unit, ref object Extend);
		int Delete(ref object Unit, ref object Count);
		void TypeText(string Text);
		void TypeParagraph();
		void TypeBackspace();
		void InsertRowsAbove(ref object NumRows);
		void InsertRowsBelow(ref object NumRows);
		void InsertBreak(ref object Type);
		void SplitTable();
		void Copy();
		void Cut();
		void Paste();
		void EscapeKey();
	}

	public interface Range
	{
		string Text { get; set; }
		Font Font { get; }
		ParagraphFormat ParagraphFormat { get; }
		InlineShapes InlineShapes { get; }
		Tables Tables { get; }
		void Select();
	}

	public interface Font
	{
		WdColor Color { get; set; }
		WdUnderline Underline { get; set; }
		int Bold { get; set; }
		int Italic { get; set; }
		int Superscript { get; set; }
		string Name { get; set; }
	}

	public interface ParagraphFormat
	{
		WdParagraphAlignment Alignment { get; set; }
	}

	public interface InlineShapes
	{
		InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range);
	}

	public interface InlineShape { }

	public interface Tables
	{
		int Count { get; }
		Table this[int Index] { get; }
	}

	public interface Table
	{
		Rows Rows { get; }
		Columns Columns { get; }
		Cell Cell(int Row, int Column);
		void Select();
		void Delete();
	}

	public interface Rows
	{
		int Count { get; }
		Row this[int Index] { get; }
		Row Add(ref object BeforeRow);
	}

	public interface Row
	{
		Cells Cells { get; }
		Borders Borders { get; }
		void Select();
	}

	public interface Columns
	{
		int Count { get; }
	}

	public interface Cells
	{
		Cell this[int Index] { get; }
		void Merge();
	}

	public interface Cell
	{
		Range Range { get; }
		Tables Tables { get; }
		Borders Borders { get; }
		void Select();
	}

	public interface Borders
	{
		Border this[WdBorderType Index] { get; }
	}

	public interface Border
	{
		WdLineStyle LineStyle { get; set; }
		WdLineWidth LineWidth { get; set; }
	}

	public interface Sections
	{
		int Count { get; }
		Section this[int Index] { get; }
	}

	public interface Section
	{
		HeadersFooters Headers { get; }
		HeadersFooters Footers { get; }
	}

	public interface HeadersFooters
	{
		HeaderFooter this[WdHeaderFooterIndex Index] { get; }
	}

	public interface HeaderFooter
	{
		PageNumbers PageNumbers { get; }
		Range Range { get; }
		bool LinkToPrevious { get; set; }
	}

	public interface PageNumbers
	{
		WdPageNumberStyle NumberStyle { get; set; }
		int HeadingLevelForChapter { get; set; }
		bool IncludeChapterNumber { get; set; }
		WdSeparatorType ChapterPageSeparator { get; set; }
		bool RestartNumberingAtSection { get; set; }
		int StartingNumber { get; set; }
		PageNumber Add(ref object PageNumberAlignment, ref object FirstPage);
	}

	public interface PageNumber { }

	public interface Fields
	{
		Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting);
	}

	public interface Field { }

	public interface PageSetup
	{
		WdPaperSize PaperSize { get; set; }
		WdOrientation Orientation { get; set; }
		float TopMargin { get; set; }
		float BottomMargin { get; set; }
		float LeftMargin { get; set; }
		float RightMargin { get; set; }
		float HeaderDistance { get; set; }
		float FooterDistance { get; set; }
	}

	public interface Bookmarks
	{
		Bookmark Item(ref object Index);
		Bookmark Add(string Name, ref object Range);
	}

	public interface Bookmark
	{
		Range Range { get; }
	}

	public interface FormFields
	{
		FormField Item(ref object Index);
	}

	public interface FormField
	{
		CheckBox CheckBox { get; }
	}

	public interface CheckBox
	{
		bool Value { get; set; }
	}

	public interface Pane
	{
		View View { get; }
	}

	public interface View
	{
		Zoom Zoom { get; }
		WdSeekView SeekView { get; set; }
		WdViewType Type { get; set; }
		WdSpecialPane SplitSpecial { get; }
	}
}
