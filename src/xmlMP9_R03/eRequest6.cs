/*
 * Builds an Applied_Document XML element describing one attached document and copies its image
 * file into dest under a name derived from the document id. AddAppliedDoc writes the fields in a
 * fixed order and leaves out Duration, AppliedFiles and possibly Images when their inputs are
 * empty or switched off. GetDateFromParam turns an optional date string into a DateTime with a
 * fallback value.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using kiCommonType;
using alvaVel;
using xmlMP;

namespace xmlMP9_R03
{
    public class eRequest6 : BaseXML9
    {
        #region
        /// <summary>
        /// The copy always goes to "pfile&lt;id&gt;.&lt;ext&gt;" in dest and overwrites any file of
        /// that name, whatever the document's signing state.
        /// </summary>
        public void AddAppliedDoc
            (XmlDocument doc, XmlNode parent, string Code, string Name,
            string Series, string Number, string Date, string StartDate, string IssueOrgan,
            string Kind, string Original_Sheet, bool bAppliedFile, string AppliedFile, string link, string dest, long docid)
        {
            XmlNode Applied_Document = doc.CreateElement("Applied_Document");
            XmlNode Code_Document = doc.CreateElement("Code_Document");
            Code_Document.InnerText = Code;
            XmlNode NameNode = doc.CreateElement("Name");
            NameNode.InnerText = Name;
            XmlNode SeriesNode = doc.CreateElement("Series");
            SeriesNode.InnerText = Series;
            XmlNode NumberNode = doc.CreateElement("Number");
            NumberNode.InnerText = Number;
            XmlNode DateNode = doc.CreateElement("Date");
            // An empty Date is replaced by the current local date as yyyy-MM-dd, so a Date element
            // is always written.
            DateNode.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode IssueOrganNode = doc.CreateElement("IssueOrgan");
            IssueOrganNode.InnerText = IssueOrgan;
            XmlNode Duration = doc.CreateElement("Duration");
            XmlNode DStarted = doc.CreateElement("Started");
            DStarted.InnerText = StartDate;
            Duration.AppendChild(DStarted);
            XmlNode Images = doc.CreateElement("Images");
            XmlNode Image = doc.CreateElement("Image");
            // Images is appended whenever link is non-empty. When the file is missing, only the
            // error box is shown and Images stays without an Image child.
            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    // Example: docid 7 and link "C:\in\scan.tif" give the copied name
                    // "pfile7.tif"; a name without a dot keeps the whole name as its extension.
                    String[] link2 = link.Split(new char[] { '\\' });
                    string[] link3 = link2[link2.Length - 1].Split(new char[] { '.' });
                    string link4 = "pfile" + docid.ToString() + "." + link3[link3.Length - 1];
                    File.Copy(link, dest + "\\" + link4, true);
                    AddAttribute(doc, Image, "Name", "Requests_GZK_Realty\\" + link4, false);
                    Images.AppendChild(Image);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            XmlNode Kind_AppliedNames = doc.CreateElement("Kind");
            Kind_AppliedNames.InnerText = Kind;
            XmlNode Quantity = doc.CreateElement("Quantity");
            // Original is fixed at "1", and Original_Sheet is written exactly as passed in.
            AddAttribute(doc, Quantity, "Original", "1", false);
            AddAttribute(doc, Quantity, "Original_Sheet", Original_Sheet, false);
            XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");
            XmlNode AppliedFileNode = doc.CreateElement("AppliedFile");
            AddAttribute(doc, AppliedFileNode, "type", "02", false);
            // The name attribute is written even when AppliedFile is empty, but the whole
            // AppliedFiles block appears only when bAppliedFile is true.
            AddAttribute(doc, AppliedFileNode, "name", AppliedFile, false);
            AppliedFiles.AppendChild(AppliedFileNode);
            Applied_Document.AppendChild(Code_Document);
            Applied_Document.AppendChild(NameNode);
            Applied_Document.AppendChild(SeriesNode);
            Applied_Document.AppendChild(NumberNode);
            Applied_Document.AppendChild(DateNode);
            Applied_Document.AppendChild(IssueOrganNode);
            // Duration and its Started child appear only for a non-empty StartDate.
            if (StartDate != string.Empty) Applied_Document.AppendChild(Duration);
            if (link != string.Empty) Applied_Document.AppendChild(Images);
            Applied_Document.AppendChild(Quantity);
            if (bAppliedFile) Applied_Document.AppendChild(AppliedFiles);

            parent.AppendChild(Applied_Document);
        }
        #endregion

        /// <summary>
        /// Null or empty text gives _default. Any other text goes through Convert.ToDateTime, which
        /// parses with the current culture and throws FormatException on text it cannot read.
        /// </summary>
        private DateTime GetDateFromParam(string _param, DateTime _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToDateTime(_param);
            else
                return _default;
        }
    }
}
