// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// The document: a package kept in memory whose parts are edited as XML and written out on Save.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace Novacode
{
    // What holds paragraphs: the document body, a table cell, a header.
    public abstract class Container
    {
        internal DocX Document;

        internal XElement Xml;

        /// <summary>
        /// Only paragraphs that are direct children are listed here, so a paragraph inside a table
        /// cell of the body is left out; DocX lists those as well.
        /// </summary>
        public List<Paragraph> Paragraphs => Xml.Elements(X.W + "p").Select(p => new Paragraph(Document, p)).ToList();

        internal virtual void Add(XElement e) => Xml.Add(e);

        public Paragraph InsertParagraph() => InsertParagraph("");

        public Paragraph InsertParagraph(string text)
        {
            XElement p = new XElement(X.W + "p");
            Add(p);
            return new Paragraph(Document, p).Text(text);
        }
    }

    public class DocX : Container
    {
        readonly string fileName;
        readonly MemoryStream stream;
        readonly WordprocessingDocument package;
        readonly XDocument main;
        readonly Dictionary<OpenXmlPart, XDocument> parts = new Dictionary<OpenXmlPart, XDocument>();
        int lastId;

        DocX(string fileName, byte[] content)
        {
            this.fileName = fileName;
            stream = new MemoryStream();
            stream.Write(content, 0, content.Length);
            package = WordprocessingDocument.Open(stream, true);
            main = Read(package.MainDocumentPart);
            Document = this;
            Xml = main.Root.Element(X.W + "body");
        }

        XDocument Read(OpenXmlPart part)
        {
            XDocument xml;
            using (Stream s = part.GetStream()) xml = XDocument.Load(s);
            parts[part] = xml;
            return xml;
        }

        internal MainDocumentPart MainPart => package.MainDocumentPart;

        internal int NextId() => ++lastId;

        static XElement Root(string local) => new XElement(X.W + local,
            new XAttribute(XNamespace.Xmlns + "w", X.W), new XAttribute(XNamespace.Xmlns + "r", X.R), new XAttribute(XNamespace.Xmlns + "wp", X.WP),
            new XAttribute(XNamespace.Xmlns + "a", X.A), new XAttribute(XNamespace.Xmlns + "pic", X.PIC));

        static void Write(OpenXmlPart part, XDocument xml)
        {
            using (Stream s = part.GetStream(FileMode.Create, FileAccess.Write)) xml.Save(s, SaveOptions.DisableFormatting);
        }

        public static DocX Create(string filename)
        {
            MemoryStream ms = new MemoryStream();
            using (WordprocessingDocument p = WordprocessingDocument.Create(ms, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart m = p.AddMainDocumentPart();
                XElement body = new XElement(X.W + "body", new XElement(X.W + "sectPr"));
                XElement doc = Root("document");
                doc.Add(body);
                Write(m, new XDocument(doc));
                XElement styles = new XElement(X.W + "styles", new XAttribute(XNamespace.Xmlns + "w", X.W),
                    new XElement(X.W + "docDefaults",
                        new XElement(X.W + "rPrDefault", new XElement(X.W + "rPr",
                            new XElement(X.W + "rFonts", new XAttribute(X.W + "ascii", "Times New Roman"), new XAttribute(X.W + "hAnsi", "Times New Roman"), new XAttribute(X.W + "cs", "Times New Roman"), new XAttribute(X.W + "eastAsia", "Times New Roman")),
                            new XElement(X.W + "sz", X.Val(22)), new XElement(X.W + "szCs", X.Val(22)), new XElement(X.W + "lang", X.Val("ru-RU")))),
                        new XElement(X.W + "pPrDefault", new XElement(X.W + "pPr",
                            new XElement(X.W + "spacing", new XAttribute(X.W + "after", 0), new XAttribute(X.W + "line", 240), new XAttribute(X.W + "lineRule", "auto"))))),
                    new XElement(X.W + "style", new XAttribute(X.W + "type", "paragraph"), new XAttribute(X.W + "default", 1), new XAttribute(X.W + "styleId", "Normal"),
                        new XElement(X.W + "name", X.Val("Normal"))),
                    new XElement(X.W + "style", new XAttribute(X.W + "type", "table"), new XAttribute(X.W + "default", 1), new XAttribute(X.W + "styleId", "TableNormal"),
                        new XElement(X.W + "name", X.Val("Normal Table")),
                        new XElement(X.W + "tblPr", new XElement(X.W + "tblInd", new XAttribute(X.W + "w", 0), new XAttribute(X.W + "type", "dxa")),
                            new XElement(X.W + "tblCellMar",
                                new XElement(X.W + "top", new XAttribute(X.W + "w", 0), new XAttribute(X.W + "type", "dxa")),
                                new XElement(X.W + "left", new XAttribute(X.W + "w", 108), new XAttribute(X.W + "type", "dxa")),
                                new XElement(X.W + "bottom", new XAttribute(X.W + "w", 0), new XAttribute(X.W + "type", "dxa")),
                                new XElement(X.W + "right", new XAttribute(X.W + "w", 108), new XAttribute(X.W + "type", "dxa"))))));
                Write(m.AddNewPart<StyleDefinitionsPart>(), new XDocument(styles));
            }
            DocX d = new DocX(filename, ms.ToArray());
            d.PageSize(d.SectPr, true, true);
            d.SetMargins(d.SectPr, 1701, 850, 1134, 1134);
            return d;
        }

        public void Save()
        {
            foreach (XElement t in parts.Values.SelectMany(x => x.Descendants(X.W + "tbl")).ToList()) Table.FixGrid(t);
            // LibreOffice drops a section break that a table follows at once: a 1 pt paragraph goes between.
            foreach (XElement p in Xml.Elements(X.W + "p").Where(p => p.Element(X.W + "pPr")?.Element(X.W + "sectPr") != null).ToList())
                if ((p.NextNode as XElement)?.Name == X.W + "tbl")
                    p.AddAfterSelf(new XElement(X.W + "p", new XElement(X.W + "pPr",
                        new XElement(X.W + "spacing", new XAttribute(X.W + "before", 0), new XAttribute(X.W + "after", 0), new XAttribute(X.W + "line", 20), new XAttribute(X.W + "lineRule", "exact")),
                        new XElement(X.W + "rPr", new XElement(X.W + "sz", X.Val(2)), new XElement(X.W + "szCs", X.Val(2))))));
            foreach (KeyValuePair<OpenXmlPart, XDocument> p in parts) Write(p.Key, p.Value);
            package.Save();
            File.WriteAllBytes(fileName, stream.ToArray());
        }

        // The last section's properties, which stand at the end of the body.
        XElement SectPr => Xml.Element(X.W + "sectPr");

        IEnumerable<XElement> Sections => Xml.Descendants(X.W + "sectPr").ToList();

        internal override void Add(XElement e) => SectPr.AddBeforeSelf(e);

        // The width between the margins of the last section, in twips.
        internal long TextWidth
        {
            get
            {
                XElement m = SectPr.Element(X.W + "pgMar");
                return (long)(X.Num(SectPr.Element(X.W + "pgSz"), "w") - X.Num(m, "left") - X.Num(m, "right"));
            }
        }

        public Table AddTable(int rowCount, int columnCount) => new Table(this, Table.Make(rowCount, columnCount, TextWidth / columnCount));

        public Table InsertTable(Table t)
        {
            XElement copy = new XElement(t.Xml);
            Add(copy);
            return new Table(this, copy);
        }

        // Ends the section written so far on an A4 or A3 page, portrait or landscape; the next one starts on a new page.
        public void InsertSectionBreak(bool a4 = true, bool portrait = true)
        {
            XElement s = new XElement(SectPr);
            PageSize(s, a4, portrait);
            Add(new XElement(X.W + "p", new XElement(X.W + "pPr", s)));
        }

        // Gives the last section of the document an A4 or A3 page, portrait or landscape.
        public void InsertSectionEnd(bool a4 = true, bool portrait = true) => PageSize(SectPr, a4, portrait);

        void PageSize(XElement sectPr, bool a4, bool portrait)
        {
            long shortSide = a4 ? 11906 : 16838, longSide = a4 ? 16838 : 23811;
            XElement sz = X.Child(sectPr, "pgSz", X.SectPr);
            sz.SetAttributeValue(X.W + "w", portrait ? shortSide : longSide);
            sz.SetAttributeValue(X.W + "h", portrait ? longSide : shortSide);
            sz.SetAttributeValue(X.W + "orient", portrait ? null : "landscape");
        }

        void SetMargins(XElement sectPr, long left, long right, long top, long bottom)
        {
            XElement m = X.Child(sectPr, "pgMar", X.SectPr);
            m.SetAttributeValue(X.W + "top", top);
            m.SetAttributeValue(X.W + "right", right);
            m.SetAttributeValue(X.W + "bottom", bottom);
            m.SetAttributeValue(X.W + "left", left);
            m.SetAttributeValue(X.W + "header", 709);
            m.SetAttributeValue(X.W + "footer", 709);
            m.SetAttributeValue(X.W + "gutter", 0);
        }

        // Margins in pixels (96 per inch); they apply to every section.
        void Margin(string side, float px)
        {
            foreach (XElement s in Sections) X.Child(s, "pgMar", X.SectPr).SetAttributeValue(X.W + side, X.Twips(px));
        }

        public float MarginTop { set => Margin("top", value); }
        public float MarginBottom { set => Margin("bottom", value); }
        public float MarginLeft { set => Margin("left", value); }
        public float MarginRight { set => Margin("right", value); }

        public PageLayout PageLayout => new PageLayout(SectPr);

        public Image AddImage(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            string ext = Path.GetExtension(filename).ToLowerInvariant().TrimStart('.');
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(data)))
            {
                // The part type follows the picture's content: a map sheet saved as BMP keeps the name temp.wmf.
                System.Drawing.Imaging.ImageFormat f = img.RawFormat;
                string type = f.Equals(System.Drawing.Imaging.ImageFormat.Bmp) ? "image/bmp" : f.Equals(System.Drawing.Imaging.ImageFormat.Png) ? "image/png"
                    : ext == "jpg" || ext == "jpeg" ? "image/jpeg" : ext == "emf" ? "image/x-emf" : ext == "wmf" ? "image/x-wmf" : ext == "tif" ? "image/tiff" : "image/" + ext;
                ImagePart part = MainPart.AddImagePart(type);
                using (Stream s = part.GetStream(FileMode.Create, FileAccess.Write)) s.Write(data, 0, data.Length);
                // libgdiplus gives a BMP no resolution (0): it is then taken as 96 dpi.
                float dx = img.HorizontalResolution > 0 ? img.HorizontalResolution : 96, dy = img.VerticalResolution > 0 ? img.VerticalResolution : 96;
                return new Image(this, MainPart.GetIdOfPart(part), Path.GetFileName(filename),
                    (int)Math.Round(img.Width * 96 / dx), (int)Math.Round(img.Height * 96 / dy));
            }
        }

        public Hyperlink AddHyperlink(string text, Uri uri) => new Hyperlink(text, MainPart.AddHyperlinkRelationship(uri, true).Id);

        public Headers Headers { get; private set; }

        public void AddHeaders()
        {
            Headers = new Headers { odd = NewHeader("default") };
            NewHeader("even");
            NewHeader("first");
        }

        Header NewHeader(string type)
        {
            HeaderPart part = MainPart.AddNewPart<HeaderPart>();
            XElement hdr = Root("hdr");
            hdr.Add(new XElement(X.W + "p"));
            parts[part] = new XDocument(hdr);
            string id = MainPart.GetIdOfPart(part);
            foreach (XElement s in Sections)
                s.AddFirst(new XElement(X.W + "headerReference", new XAttribute(X.W + "type", type), new XAttribute(X.R + "id", id)));
            return new Header(this, hdr);
        }

        public bool DifferentFirstPage
        {
            set { foreach (XElement s in Sections) if (value) X.Child(s, "titlePg", X.SectPr); else X.Remove(s, "titlePg"); }
        }

        public bool DifferentOddAndEvenPages
        {
            set { if (value) X.Child(Settings.Root, "evenAndOddHeaders", new string[0]); else X.Remove(Settings.Root, "evenAndOddHeaders"); }
        }

        XDocument Settings
        {
            get
            {
                DocumentSettingsPart part = MainPart.DocumentSettingsPart ?? MainPart.AddNewPart<DocumentSettingsPart>();
                if (!parts.ContainsKey(part)) parts[part] = new XDocument(new XElement(X.W + "settings", new XAttribute(XNamespace.Xmlns + "w", X.W)));
                return parts[part];
            }
        }
    }

    public class PageLayout
    {
        readonly XElement sectPr;

        internal PageLayout(XElement sectPr) { this.sectPr = sectPr; }

        public Orientation Orientation
        {
            set
            {
                XElement sz = sectPr.Element(X.W + "pgSz");
                if ((X.Get(sz, "orient") == "landscape") == (value == Orientation.Landscape)) return;
                string w = X.Get(sz, "w");
                sz.SetAttributeValue(X.W + "w", X.Get(sz, "h"));
                sz.SetAttributeValue(X.W + "h", w);
                sz.SetAttributeValue(X.W + "orient", value == Orientation.Landscape ? "landscape" : null);
            }
        }
    }

    public class Headers
    {
        /// <summary>
        /// Headers has only odd in this stub; DocX also gives even and first, which AddHeaders does
        /// make and reference from every section here but leaves out of reach.
        /// </summary>
        public Header odd { get; internal set; }
    }

    public class Header : Container
    {
        internal Header(DocX document, XElement xml) { Document = document; Xml = xml; }

        // Puts the page number at the end of the header's first paragraph.
        public bool PageNumbers
        {
            set { if (value) Paragraphs.First().AppendField(" PAGE \\* MERGEFORMAT ", "1"); }
        }
    }
}
