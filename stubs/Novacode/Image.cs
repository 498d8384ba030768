// Replacement for the Novacode DocX library, written from the project's calls, on DocumentFormat.OpenXml.
// Images stored in the package, pictures that show them inline, hyperlinks.
using System.Xml.Linq;

namespace Novacode
{
    public class Image
    {
        readonly DocX document;
        readonly string id, name;
        readonly int width, height;

        internal Image(DocX document, string id, string name, int width, int height)
        {
            this.document = document;
            this.id = id;
            this.name = name;
            this.width = width;
            this.height = height;
        }

        public Picture CreatePicture() => new Picture(document, id, name) { Width = width, Height = height };
    }

    public class Picture
    {
        readonly DocX document;
        readonly string id, name;

        internal Picture(DocX document, string id, string name)
        {
            this.document = document;
            this.id = id;
            this.name = name;
        }

        // Size shown, in pixels (96 per inch).
        public int Width { get; set; }
        public int Height { get; set; }

        internal XElement Drawing()
        {
            long cx = Width * 9525L, cy = Height * 9525L;
            int n = document.NextId();
            return new XElement(X.W + "drawing",
                new XElement(X.WP + "inline", new XAttribute("distT", 0), new XAttribute("distB", 0), new XAttribute("distL", 0), new XAttribute("distR", 0),
                    new XElement(X.WP + "extent", new XAttribute("cx", cx), new XAttribute("cy", cy)),
                    new XElement(X.WP + "docPr", new XAttribute("id", n), new XAttribute("name", "Picture " + n)),
                    new XElement(X.WP + "cNvGraphicFramePr", new XElement(X.A + "graphicFrameLocks", new XAttribute("noChangeAspect", 1))),
                    new XElement(X.A + "graphic",
                        new XElement(X.A + "graphicData", new XAttribute("uri", X.PIC.NamespaceName),
                            new XElement(X.PIC + "pic",
                                new XElement(X.PIC + "nvPicPr", new XElement(X.PIC + "cNvPr", new XAttribute("id", 0), new XAttribute("name", name)), new XElement(X.PIC + "cNvPicPr")),
                                new XElement(X.PIC + "blipFill", new XElement(X.A + "blip", new XAttribute(X.R + "embed", id)), new XElement(X.A + "stretch", new XElement(X.A + "fillRect"))),
                                new XElement(X.PIC + "spPr",
                                    new XElement(X.A + "xfrm", new XElement(X.A + "off", new XAttribute("x", 0), new XAttribute("y", 0)), new XElement(X.A + "ext", new XAttribute("cx", cx), new XAttribute("cy", cy))),
                                    new XElement(X.A + "prstGeom", new XAttribute("prst", "rect"), new XElement(X.A + "avLst"))))))));
        }
    }

    public class Hyperlink
    {
        internal Hyperlink(string text, string id)
        {
            Text = text;
            Id = id;
        }

        /// <summary>
        /// The text is internal and fixed when the link is made; in DocX, Hyperlink.Text is a
        /// public property that can still be changed.
        /// </summary>
        internal readonly string Text, Id;
    }
}
