/*
 * Writes an Applied_Document element describing one input document for a request package, copying
 * the attached file into dest under a name built from the document id. GetDateFromParam converts
 * an optional string into a DateTime with a fallback value. Attributes are set through
 * AddAttribute from BaseXML9.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using kiCommonType;


namespace xmlMP9
{
    public class eRequest6 : BaseXML9
    {
        
        // Добавление входящих документов
        /*Code – Код вида документа
        Name – Наименование или вид документа
        Series – Серия документа
        Number – Номер документа
        Date – Дата документа
        IssueOrgan – Организация, выдавшая документ
        Kind – Вид носителя сведений документа
        Original_Sheet - Количество листов документа, если документ на бумажном носителе
        bAppliedFile - Будет ли добавляться файл в пакет
        AppliedFile - имя прикладываемого файла
        */
        public void AddAppliedDoc(XmlDocument doc, XmlNode parent,string Code,
                                        string Name, string Series, string Number, string Date, string StartDate,
                                        string IssueOrgan, string Kind, string Original_Sheet,bool bAppliedFile,string AppliedFile,
                                        string link,string dest,long docid)
        {
            XmlNode subNode = doc.CreateElement("Applied_Document");            

            XmlNode xmlCodeDocument = doc.CreateElement("Code_Document");
            xmlCodeDocument.InnerText = Code;

            XmlNode xmlName = doc.CreateElement("Name");
            xmlName.InnerText = Name;

            XmlNode xmlSeries = doc.CreateElement("Series");
            xmlSeries.InnerText = Series;

            XmlNode xmlNumber = doc.CreateElement("Number");
            xmlNumber.InnerText = Number;

            XmlNode xmlDate = doc.CreateElement("Date");
            // An empty Date is replaced by today's date as yyyy-MM-dd, so Date is always present
            // in the output.
            xmlDate.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");            

            XmlNode xmlIssueOrgan = doc.CreateElement("IssueOrgan");
            xmlIssueOrgan.InnerText = IssueOrgan;

            XmlNode xmlDuration = doc.CreateElement("Duration");
            XmlNode xmlStarted = doc.CreateElement("Started");
            xmlStarted.InnerText = StartDate;
            xmlDuration.AppendChild(xmlStarted);

            XmlNode xmlImages = doc.CreateElement("Images");
            XmlNode xmlImage = doc.CreateElement("Image");

            // The file is always renamed pfile plus docid plus the last extension and overwritten
            // in dest; docid 8 with scan.tif gives pfile8.tif. A missing file shows an error box,
            // and Images is still appended below but with no Image inside.
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    string[] patharr = link.Split(new char[] { '\\' });
                    string[] extarr = patharr[patharr.Length-1].Split(new char[]{'.'});
                    string fileName = "pfile" + docid.ToString() + "." + extarr[extarr.Length-1];
                    System.IO.File.Copy(link, dest + "\\" + fileName, true);
                    AddAttribute(doc, xmlImage, "Name", "Requests_GZK_Realty\\" + fileName, false);
                    xmlImages.AppendChild(xmlImage);
                }
                else
                {
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }               
            }
            
            XmlNode xmlKind = doc.CreateElement("Kind");
            xmlKind.InnerText = Kind;
            
            XmlNode xmlQuantity = doc.CreateElement("Quantity");
            // Quantity always carries Original set to 1 together with the given Original_Sheet.
            AddAttribute(doc, xmlQuantity, "Original", "1", false);
            AddAttribute(doc, xmlQuantity, "Original_Sheet", Original_Sheet, false);
            XmlNode xmlAppliedFiles=doc.CreateElement("AppliedFiles");
            XmlNode xmlAppliedFile = doc.CreateElement("AppliedFile");
            // The AppliedFiles entry with type 02 and the AppliedFile name is built every time but
            // attached only when bAppliedFile is true.
            AddAttribute(doc, xmlAppliedFile, "type", "02", false);
            AddAttribute(doc, xmlAppliedFile, "name", AppliedFile, false);
            xmlAppliedFiles.AppendChild(xmlAppliedFile);

            subNode.AppendChild(xmlCodeDocument);
            subNode.AppendChild(xmlName);
            subNode.AppendChild(xmlSeries);
            subNode.AppendChild(xmlNumber);
            subNode.AppendChild(xmlDate);
            subNode.AppendChild(xmlIssueOrgan);
            // Duration with Started is included only for a non-empty StartDate.
            if (StartDate != string.Empty)
                subNode.AppendChild(xmlDuration);
            if (link != string.Empty)
                subNode.AppendChild(xmlImages);
            subNode.AppendChild(xmlQuantity);
            if (bAppliedFile)
             subNode.AppendChild(xmlAppliedFiles);

            parent.AppendChild(subNode);
        }

        /// <summary>
        /// Null or empty input returns _default. Any other text goes through Convert.ToDateTime,
        /// which parses with the current culture and throws FormatException on text it cannot read.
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
