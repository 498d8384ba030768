// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// Paragraphs: text appended in runs, run and paragraph formatting, fields, bookmarks, pictures.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Novacode
{
    // A paragraph or a table, beside which a table can be put.
    public abstract class InsertBeforeOrAfter
    {
        internal DocX Document;

        public XElement Xml { get; internal set; }

        public Table InsertTableBeforeSelf(Table t)
        {
            XElement copy = new XElement(t.Xml);
            Xml.AddBeforeSelf(copy);
            return new Table(Document, copy);
        }

        public Table InsertTableBeforeSelf(int rowCount, int columnCount)
        {
            return InsertTableBeforeSelf(Document.AddTable(rowCount, columnCount));
        }
    }

    public class Formatting
    {
        public FontFamily FontFamily { get; set; }
        public double? Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public UnderlineStyle? UnderlineStyle { get; set; }
    }

    public class Paragraph : InsertBeforeOrAfter
    {
        // The runs of the last Append, which the formatting calls change; when there are none they
        // change the whole paragraph and its mark, and what is appended later takes the mark's formatting.
        List<XElement> last = new List<XElement>();

        internal Paragraph(DocX document, XElement xml) { Document = document; Xml = xml; }

        XElement PPr => X.Props(Xml, "pPr");

        // Text put in on making the paragraph: the formatting calls that follow change the whole paragraph.
        internal Paragraph Text(string text)
        {
            if (text.Length > 0) Append(text);
            last.Clear();
            return this;
        }

        public Paragraph InsertParagraphBeforeSelf(string text)
        {
            XElement p = new XElement(X.W + "p");
            Xml.AddBeforeSelf(p);
            return new Paragraph(Document, p).Text(text);
        }

        XElement NewRun()
        {
            XElement mark = Xml.Element(X.W + "pPr")?.Element(X.W + "rPr");
            return new XElement(X.W + "r", mark == null ? null : new XElement(X.W + "rPr", mark.Elements()));
        }

        Paragraph Added(params XElement[] runs)
        {
            last = runs.ToList();
            return this;
        }

        public Paragraph Append(string text)
        {
            XElement r = NewRun();
            foreach (string piece in Regex.Split(text ?? "", "(\r\n|\n|\r|\t)"))
            {
                if (piece == "\t") r.Add(new XElement(X.W + "tab"));
                else if (piece == "\r\n" || piece == "\n" || piece == "\r") r.Add(new XElement(X.W + "br"));
                else if (piece.Length > 0) r.Add(new XElement(X.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), piece));
            }
            Xml.Add(r);
            return Added(r);
        }

        public Paragraph Append(string text, Formatting f)
        {
            Append(text);
            if (f.FontFamily != null) Font(f.FontFamily);
            if (f.Size.HasValue) FontSize(f.Size.Value);
            if (f.Bold) Bold();
            if (f.Italic) Italic();
            if (f.UnderlineStyle.HasValue) UnderlineStyle(f.UnderlineStyle.Value);
            return this;
        }

        public Paragraph AppendPicture(Picture p)
        {
            XElement r = NewRun();
            r.Add(p.Drawing());
            Xml.Add(r);
            return Added(r);
        }

        public Paragraph AppendHyperlink(Hyperlink h)
        {
            XElement r = NewRun();
            X.Child(X.Props(r, "rPr"), "color", X.RPr).SetAttributeValue(X.W + "val", "0000FF");
            X.Child(X.Props(r, "rPr"), "u", X.RPr).SetAttributeValue(X.W + "val", "single");
            r.Add(new XElement(X.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), h.Text));
            Xml.Add(new XElement(X.W + "hyperlink", new XAttribute(X.R + "id", h.Id), r));
            return Added(r);
        }

        public Paragraph AppendBookmark(string name)
        {
            int id = Document.NextId();
            Xml.Add(new XElement(X.W + "bookmarkStart", new XAttribute(X.W + "id", id), new XAttribute(X.W + "name", name)),
                    new XElement(X.W + "bookmarkEnd", new XAttribute(X.W + "id", id)));
            return this;
        }

        internal Paragraph AppendField(string instr, string shown)
        {
            XElement r = NewRun();
            r.Add(new XElement(X.W + "t", shown));
            Xml.Add(new XElement(X.W + "fldSimple", new XAttribute(X.W + "instr", instr), r));
            return Added(r);
        }

        // The number of the page on which the bookmark stands.
        public Paragraph AppendPageNumberBookmark(string bookmark) => AppendField(" PAGEREF " + bookmark + " \\h ", "1");

        /// <summary>
        /// The format is ignored, so the count always shows in ordinary digits; DocX adds a Roman
        /// switch to the field for PageNumberFormat.roman.
        /// </summary>
        public Paragraph AppendPageCount(PageNumberFormat format) => AppendField(" NUMPAGES \\* MERGEFORMAT ", "1");

        Paragraph Format(string local, Action<XElement> set)
        {
            List<XElement> props = last.Count > 0 ? last.Select(r => X.Props(r, "rPr")).ToList()
                : Xml.Descendants(X.W + "r").ToList().Select(r => X.Props(r, "rPr")).Concat(new[] { X.Child(PPr, "rPr", X.PPr) }).ToList();
            foreach (XElement rPr in props) set(X.Child(rPr, local, X.RPr));
            return this;
        }

        public Paragraph Font(FontFamily f) => Format("rFonts", e =>
        {
            foreach (string a in new[] { "ascii", "hAnsi", "cs", "eastAsia" }) e.SetAttributeValue(X.W + a, f.Name);
        });

        /// <summary>
        /// The size is rounded to the nearest half point with no check; DocX throws an
        /// ArgumentException for a size that is not a whole or half number.
        /// </summary>
        public Paragraph FontSize(double size)
        {
            int half = (int)Math.Round(size * 2);
            Format("sz", e => e.SetAttributeValue(X.W + "val", half));
            return Format("szCs", e => e.SetAttributeValue(X.W + "val", half));
        }

        public Paragraph Bold()
        {
            Format("b", e => { });
            return Format("bCs", e => { });
        }

        public Paragraph Italic()
        {
            Format("i", e => { });
            return Format("iCs", e => { });
        }

        /// <summary>
        /// The style is ignored and a single line is always written; DocX writes the underline
        /// style it is given.
        /// </summary>
        public Paragraph UnderlineStyle(UnderlineStyle style) => Format("u", e => e.SetAttributeValue(X.W + "val", "single"));

        public Paragraph Color(Color c) => Format("color", e => e.SetAttributeValue(X.W + "val", X.Hex(c)));

        // Space between characters, in points.
        public Paragraph Spacing(double points) => Format("spacing", e => e.SetAttributeValue(X.W + "val", (int)Math.Round(points * 20)));

        XElement ParSpacing => X.Child(PPr, "spacing", X.PPr);

        // Space above and below the paragraph, in points.
        public Paragraph SpacingBefore(double points)
        {
            ParSpacing.SetAttributeValue(X.W + "before", (int)Math.Round(points * 20));
            return this;
        }

        public Paragraph SpacingAfter(double points)
        {
            ParSpacing.SetAttributeValue(X.W + "after", (int)Math.Round(points * 20));
            return this;
        }

        // Distance between lines in points; 0 is single spacing.
        public float LineSpacing
        {
            set
            {
                ParSpacing.SetAttributeValue(X.W + "line", value > 0 ? (int)Math.Round(value * 20) : 240);
                ParSpacing.SetAttributeValue(X.W + "lineRule", value > 0 ? "exact" : "auto");
            }
        }

        /// <summary>
        /// The type is ignored, so this always sets the distance between lines; DocX uses it to set
        /// the space before or after the paragraph instead.
        /// </summary>
        public void SetLineSpacing(LineSpacingType type, float spacing) => LineSpacing = spacing;

        // Indent of the first line, in centimetres.
        public float IndentationFirstLine
        {
            set => X.Child(PPr, "ind", X.PPr).SetAttributeValue(X.W + "firstLine", (int)Math.Round(value * 567));
        }

        public Alignment Alignment
        {
            set => X.Child(PPr, "jc", X.PPr).SetAttributeValue(X.W + "val", value.ToString());
        }
    }
}
