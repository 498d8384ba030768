/*
 * Builds Applied_Document elements for a request. The elements carry the document's details, an
 * optional validity start, an optional image copied into dest, and a quantity and applied-file
 * entry. GetDateFromParam turns an optional text value into a DateTime, with a fallback.
 */
using System;
using System.Xml;
using System.IO;

namespace xmlMP9Old
{
  public  class eRequest6 : BaseXML9
    {




        public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, string Name, string Series, string Number, string Date,string StartDate, string IssueOrgan, string Kind, string Original_Sheet,bool bAppliedFile,string AppliedFile, string link, string dest, long docid)
        {

            XmlNode Applied_Document = doc.CreateElement("Applied_Document");
            XmlNode CodeDocument = doc.CreateElement("Code_Document");
            CodeDocument.InnerText = Code;

            XmlNode NameDoc = doc.CreateElement("Name");
            NameDoc.InnerText = Name;
            XmlNode SeriesDoc = doc.CreateElement("Series");
            SeriesDoc.InnerText = Series;
            XmlNode NumberDoc = doc.CreateElement("Number");
            NumberDoc.InnerText = Number;
            XmlNode DateDoc = doc.CreateElement("Date");
            // An empty Date is filled with today's date, so Date is always written here.
            DateDoc.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            XmlNode IssueOrganDoc = doc.CreateElement("IssueOrgan");
            IssueOrganDoc.InnerText = IssueOrgan;

            XmlNode DurationDoc = doc.CreateElement("Duration");
            XmlNode StartedDoc = doc.CreateElement("Started");
            StartedDoc.InnerText = StartDate;
            DurationDoc.AppendChild(StartedDoc);

            XmlNode Images = doc.CreateElement("Images");
            XmlNode Image = doc.CreateElement("Image");

            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] arrlin = link.Split('\\');
                    string[] arrend = arrlin[arrlin.Length - 1].Split('.');
                    // The copy is always named pfile{docid} with the source extension and always
                    // overwrites. A second call with the same docid and extension replaces the
                    // earlier copy.
                    string fnd = "pfile" + docid.ToString() + "." + arrend[arrend.Length - 1];

                    File.Copy(link, dest + "\\" + fnd, true);
                    AddAttribute(doc, Image, "Name", "Requests_GZK_Realty\\" + fnd);
                    Images.AppendChild(Image);
                }
                else { System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
            }


            // Original is fixed at "1". Original_Sheet is passed through unchanged.
            XmlNode KindApDoc = doc.CreateElement("Kind");
            KindApDoc.InnerText = Kind;
            XmlNode QuantityApDoc = doc.CreateElement("Quantity");
            AddAttribute(doc, QuantityApDoc, "Original", "1");
            AddAttribute(doc, QuantityApDoc, "Original_Sheet", Original_Sheet);

            XmlNode AppliedFiles = doc.CreateElement("AppliedFiles");
            XmlNode Appliedfile = doc.CreateElement("AppliedFile");
            AddAttribute(doc, Appliedfile, "type", "02");
            AddAttribute(doc, Appliedfile, "name", AppliedFile);
            AppliedFiles.AppendChild(Appliedfile);

            Applied_Document.AppendChild(CodeDocument);
            Applied_Document.AppendChild(NameDoc);
            Applied_Document.AppendChild(SeriesDoc);
            Applied_Document.AppendChild(NumberDoc);
            Applied_Document.AppendChild(DateDoc);
            Applied_Document.AppendChild(IssueOrganDoc);
            // Duration is written only when StartDate is non-empty. Images is written only when
            // link is non-empty, and it is empty if the file was missing.
            if (StartDate != string.Empty) Applied_Document.AppendChild(DurationDoc);
            if (link != string.Empty) Applied_Document.AppendChild(Images);
            Applied_Document.AppendChild(QuantityApDoc);
            if (bAppliedFile) Applied_Document.AppendChild(AppliedFiles);
            parent.AppendChild(Applied_Document);
        }
        private DateTime GetDateFromParam(string _param, DateTime _default)
        {
            // Empty or null text returns _default. Other text is parsed with Convert.ToDateTime
            // under the current culture and throws a FormatException when it cannot be parsed.
            if (_param != string.Empty & _param != null) return System.Convert.ToDateTime(_param);
            else return _default;
        }
    }
}
