/*
 * Declares the integer constants that the Word COM interfaces accept and return, covering page
 * fit, page-number alignment, print pages and ranges, header and footer navigation, separators,
 * special panes, statistics and view types. The values cross the COM boundary as plain integers,
 * so each number must stay exactly as declared.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Word
{
	/// <summary>
	/// The scope GUID and the qualified name together give the enum its type identity, so an
	/// embedded copy in another assembly counts as the same type. Renumbering a member changes what
	/// the COM side receives.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdPageFit")]
	public enum WdPageFit
	{
		wdPageFitNone = 0,
		wdPageFitFullPage = 1,
		wdPageFitBestFit = 2,
		wdPageFitTextFit = 3
	}
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdPageNumberAlignment")]
	public enum WdPageNumberAlignment
	{
		wdAlignPageNumberLeft = 0,
		wdAlignPageNumberCenter = 1,
		wdAlignPageNumberRight = 2,
		wdAlignPageNumberInside = 3,
		wdAlignPageNumberOutside = 4
	}
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdPrintOutPages")]
	public enum WdPrintOutPages
	{
		wdPrintAllPages = 0,
		wdPrintOddPagesOnly = 1,
		wdPrintEvenPagesOnly = 2
	}
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdPrintOutRange")]
	public enum WdPrintOutRange
	{
		wdPrintAllDocument = 0,
		wdPrintSelection = 1,
		wdPrintCurrentPage = 2,
		wdPrintFromTo = 3,
		wdPrintRangeOfPages = 4
	}
	/// <summary>
	/// Values 1 through 8 match the same-named WdSpecialPane members; for example, wdSeekFootnotes
	/// and wdPaneFootnotes are both 7. The current-page header and footer diverge, at 9 and 10 here
	/// against 16 and 17 there, so a cast between the two keeps its meaning only up to 8.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdSeekView")]
	public enum WdSeekView
	{
		wdSeekMainDocument = 0,
		wdSeekPrimaryHeader = 1,
		wdSeekFirstPageHeader = 2,
		wdSeekEvenPagesHeader = 3,
		wdSeekPrimaryFooter = 4,
		wdSeekFirstPageFooter = 5,
		wdSeekEvenPagesFooter = 6,
		wdSeekFootnotes = 7,
		wdSeekEndnotes = 8,
		wdSeekCurrentPageHeader = 9,
		wdSeekCurrentPageFooter = 10
	}
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdSeparatorType")]
	public enum WdSeparatorType
	{
		wdSeparatorHyphen = 0,
		wdSeparatorPeriod = 1,
		wdSeparatorColon = 2,
		wdSeparatorEmDash = 3,
		wdSeparatorEnDash = 4
	}
	/// <summary>
	/// The values run without gaps from 0 to 18, with wdPaneNone at 0 for no special pane.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdSpecialPane")]
	public enum WdSpecialPane
	{
		wdPaneNone = 0,
		wdPanePrimaryHeader = 1,
		wdPaneFirstPageHeader = 2,
		wdPaneEvenPagesHeader = 3,
		wdPanePrimaryFooter = 4,
		wdPaneFirstPageFooter = 5,
		wdPaneEvenPagesFooter = 6,
		wdPaneFootnotes = 7,
		wdPaneEndnotes = 8,
		wdPaneFootnoteContinuationNotice = 9,
		wdPaneFootnoteContinuationSeparator = 10,
		wdPaneFootnoteSeparator = 11,
		wdPaneEndnoteContinuationNotice = 12,
		wdPaneEndnoteContinuationSeparator = 13,
		wdPaneEndnoteSeparator = 14,
		wdPaneComments = 15,
		wdPaneCurrentPageHeader = 16,
		wdPaneCurrentPageFooter = 17,
		wdPaneRevisions = 18
	}
	/// <summary>
	/// No values are written, so the members number from 0 in declaration order: wdStatisticWords
	/// is 0, wdStatisticPages is 2 and wdStatisticFarEastCharacters is 6. Inserting a member shifts
	/// every later value.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdStatistic")]
	public enum WdStatistic
	{
		wdStatisticWords,
		wdStatisticLines,
		wdStatisticPages,
		wdStatisticCharacters,
		wdStatisticParagraphs,
		wdStatisticCharactersWithSpaces,
		wdStatisticFarEastCharacters
	}
	/// <summary>
	/// Numbering starts at 1 and there is no zero member, so default(WdViewType) and an unset field
	/// hold 0, which matches no named view.
	/// </summary>
	[TypeIdentifier("00020905-0000-0000-c000-000000000046", "Word.WdViewType")]
	public enum WdViewType
	{
		wdNormalView = 1,
		wdOutlineView = 2,
		wdPrintView = 3,
		wdPrintPreview = 4,
		wdMasterView = 5,
		wdWebView = 6,
		wdReadingView = 7
	}
}
