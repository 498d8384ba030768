// The rest of the word processor's enums that KDWord, WordTemlate and UslOboz use. As in
// interopWORD_enums.cs, the numbers are passed to the processor and equal its constants.
namespace Word
{
	public enum WdColor
	{
		wdColorBlack = 0,
		wdColorDarkRed = 128,
		wdColorRed = 255,
		wdColorDarkGreen = 13056,
		wdColorOliveGreen = 13107,
		wdColorBrown = 13209,
		wdColorOrange = 26367,
		wdColorGreen = 32768,
		wdColorDarkYellow = 32896,
		wdColorLightOrange = 39423,
		wdColorLime = 52377,
		wdColorGold = 52479,
		wdColorBrightGreen = 65280,
		wdColorYellow = 65535,
		wdColorGray95 = 789516,
		wdColorGray90 = 1644825,
		wdColorGray875 = 2105376,
		wdColorGray85 = 2500134,
		wdColorGray80 = 3355443,
		wdColorGray75 = 4210752,
		wdColorGray70 = 5000268,
		wdColorGray65 = 5855577,
		wdColorGray625 = 6316128,
		wdColorDarkTeal = 6697728,
		wdColorPlum = 6697881,
		wdColorGray60 = 6710886,
		wdColorSeaGreen = 6723891,
		wdColorGray55 = 7566195,
		wdColorDarkBlue = 8388608,
		wdColorViolet = 8388736,
		wdColorTeal = 8421376,
		wdColorGray50 = 8421504,
		wdColorGray45 = 9211020,
		wdColorIndigo = 10040115,
		wdColorBlueGray = 10053222,
		wdColorGray40 = 10066329,
		wdColorTan = 10079487,
		wdColorLightYellow = 10092543,
		wdColorGray375 = 10526880,
		wdColorGray35 = 10921638,
		wdColorGray30 = 11776947,
		wdColorGray25 = 12632256,
		wdColorRose = 13408767,
		wdColorAqua = 13421619,
		wdColorGray20 = 13421772,
		wdColorLightGreen = 13434828,
		wdColorGray15 = 14277081,
		wdColorGray125 = 14737632,
		wdColorGray10 = 15132390,
		wdColorGray05 = 15987699,
		wdColorBlue = 16711680,
		wdColorPink = 16711935,
		wdColorLightBlue = 16737843,
		wdColorLavender = 16751052,
		wdColorSkyBlue = 16763904,
		wdColorPaleBlue = 16764057,
		wdColorTurquoise = 16776960,
		wdColorLightTurquoise = 16777164,
		wdColorWhite = 16777215
	}
	public enum WdUnits
	{
		wdCharacter = 1,
		wdLine = 5,
		wdStory = 6,
		wdCell = 12,
		wdTable = 15
	}
	public enum WdMovementType
	{
		wdMove = 0,
		wdExtend = 1
	}
	public enum WdBreakType
	{
		wdSectionBreakNextPage = 2
	}
	public enum WdUnderline
	{
		wdUnderlineNone = 0,
		wdUnderlineSingle = 1
	}
	public enum WdParagraphAlignment
	{
		wdAlignParagraphLeft = 0,
		wdAlignParagraphCenter = 1
	}
	public enum WdBorderType
	{
		wdBorderTop = -1,
		wdBorderLeft = -2,
		wdBorderBottom = -3,
		wdBorderRight = -4,
		wdBorderVertical = -6
	}
	public enum WdLineStyle
	{
		wdLineStyleNone = 0,
		wdLineStyleSingle = 1
	}
	public enum WdLineWidth
	{
		wdLineWidth025pt = 2
	}
	public enum WdHeaderFooterIndex
	{
		wdHeaderFooterPrimary = 1,
		wdHeaderFooterFirstPage = 2
	}
	public enum WdPageNumberStyle
	{
		wdPageNumberStyleArabic = 0
	}
	public enum WdFieldType
	{
		wdFieldNumPages = 26,
		wdFieldPage = 33
	}
	public enum WdPrintOutItem
	{
		wdPrintDocumentContent = 0
	}
	public enum WdPaperSize
	{
		wdPaperA4 = 7
	}
	public enum WdOrientation
	{
		wdOrientPortrait = 0,
		wdOrientLandscape = 1
	}
}
