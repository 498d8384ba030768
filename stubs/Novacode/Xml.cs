// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// WordprocessingML names, child order of the property elements and unit conversions.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Novacode
{
    internal static class X
    {
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public static readonly XNamespace WP = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        public static readonly XNamespace PIC = "http://schemas.openxmlformats.org/drawingml/2006/picture";

        // Schema order of the children of the property elements; Word refuses files where it is broken.
        public static readonly string[] PPr = { "pStyle", "keepNext", "keepLines", "pageBreakBefore", "framePr", "widowControl", "numPr", "suppressLineNumbers", "pBdr", "shd", "tabs", "suppressAutoHyphens", "kinsoku", "wordWrap", "overflowPunct", "topLinePunct", "autoSpaceDE", "autoSpaceDN", "bidi", "adjustRightInd", "snapToGrid", "spacing", "ind", "contextualSpacing", "mirrorIndents", "suppressOverlap", "jc", "textDirection", "textAlignment", "textboxTightWrap", "outlineLvl", "divId", "cnfStyle", "rPr", "sectPr", "pPrChange" };
        public static readonly string[] RPr = { "rStyle", "rFonts", "b", "bCs", "i", "iCs", "caps", "smallCaps", "strike", "dstrike", "outline", "shadow", "emboss", "imprint", "noProof", "snapToGrid", "vanish", "webHidden", "color", "spacing", "w", "kern", "position", "sz", "szCs", "highlight", "u", "effect", "bdr", "shd", "fitText", "vertAlign", "rtl", "cs", "em", "lang", "eastAsianLayout", "specVanish", "oMath" };
        public static readonly string[] TblPr = { "tblStyle", "tblpPr", "tblOverlap", "bidiVisual", "tblStyleRowBandSize", "tblStyleColBandSize", "tblW", "jc", "tblCellSpacing", "tblInd", "tblBorders", "shd", "tblLayout", "tblCellMar", "tblLook" };
        public static readonly string[] TcPr = { "cnfStyle", "tcW", "gridSpan", "hMerge", "vMerge", "tcBorders", "shd", "noWrap", "tcMar", "textDirection", "tcFitText", "vAlign", "hideMark" };
        public static readonly string[] Sides = { "top", "left", "bottom", "right", "insideH", "insideV" };
        public static readonly string[] SectPr = { "headerReference", "footerReference", "footnotePr", "endnotePr", "type", "pgSz", "pgMar", "paperSrc", "pgBorders", "lnNumType", "pgNumType", "cols", "formProt", "vAlign", "noEndnote", "titlePg", "textDirection", "bidi", "rtlGutter", "docGrid", "printerSettings" };
        public static readonly string[] TrPr = { "cantSplit", "trHeight", "tblHeader" };

        // The child named local of parent, made and put in its schema place when missing.
        public static XElement Child(XElement parent, string local, string[] order)
        {
            XElement e = parent.Element(W + local);
            if (e != null) return e;
            e = new XElement(W + local);
            int rank = Array.IndexOf(order, local);
            XElement next = parent.Elements().FirstOrDefault(c => Array.IndexOf(order, c.Name.LocalName) > rank);
            if (next != null) next.AddBeforeSelf(e); else parent.Add(e);
            return e;
        }

        // The properties element that stands first in a paragraph, run, cell, row or table.
        public static XElement Props(XElement owner, string local)
        {
            XElement e = owner.Element(W + local);
            if (e == null) { e = new XElement(W + local); owner.AddFirst(e); }
            return e;
        }

        public static void Remove(XElement parent, string local) { parent.Element(W + local)?.Remove(); }

        public static XAttribute Val(object v) => new XAttribute(W + "val", Str(v));

        public static string Str(object v) => Convert.ToString(v, CultureInfo.InvariantCulture);

        public static string Get(XElement e, string attr) => (string)e?.Attribute(W + attr);

        public static double Num(XElement e, string attr)
        {
            string s = Get(e, attr);
            return s == null ? 0 : double.Parse(s, CultureInfo.InvariantCulture);
        }

        // Lengths: the callers give pixels at 96 per inch (37.795 per cm); Word keeps twips.
        public static long Twips(double px) => (long)Math.Round(px * 15);

        public static double Px(double twips) => twips / 15.0;

        public static string Hex(System.Drawing.Color c) => c.IsEmpty ? "auto" : string.Format("{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
    }
}
