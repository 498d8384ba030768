/*
 * Writes Applied_Document elements for a request and copies each linked file into a destination
 * folder under a docid-based name. AddAppliedDoc builds the children, fills in a default for a
 * missing date, and attaches optional parts only when their inputs are given. GetDateFromParam
 * turns optional date text into a DateTime with a fallback.
 */
using System;
using System.Xml;
using kiCommonType;
using System.IO;

namespace xmlKPT
{
    /// <summary>
    /// Формирует элемент-заявка формы XML
    /// </summary>
    public class eRequest6 : BaseXML6
    {
        #region Занесение данных в ЭФ

        /// <summary>
        /// Code, name, series, number, date, issue organ and Quantity are attached in every case.
        /// Duration is attached only when StartDate is non-empty, Images only when link is
        /// non-empty, and AppliedFiles only when bAppliedFile is set.
        /// </summary>
        public void AddAppliedDoc(
            XmlDocument doc,
            XmlNode parent,
            string Code,
            string Name,
            string Series,
            string Number,
            string Date,
            string StartDate,
            string IssueOrgan,
            string Kind,
            string Original_Sheet,
            bool bAppliedFile,
            string AppliedFile,
            string link,
            string dest,
            long docid)
        {
            XmlNode Input_Data = doc.CreateElement("Applied_Document");

            XmlNode eCode = doc.CreateElement("Code_Document");
            eCode.InnerText = Code;

            XmlNode eName = doc.CreateElement("Name");
            eName.InnerText = Name;

            XmlNode eSeries = doc.CreateElement("Series");
            eSeries.InnerText = Series;

            XmlNode eNumber = doc.CreateElement("Number");
            eNumber.InnerText = Number;

            XmlNode eDate = doc.CreateElement("Date");
            // An empty Date is replaced by the current local date in yyyy-MM-dd form.
            eDate.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");

            XmlNode eIssueOrgan = doc.CreateElement("IssueOrgan");
            eIssueOrgan.InnerText = IssueOrgan;

            XmlNode eDuration = doc.CreateElement("Duration");
            XmlNode eStarted = doc.CreateElement("Started");
            eStarted.InnerText = StartDate;
            eDuration.AppendChild(eStarted);

            XmlNode eImages = doc.CreateElement("Images");
            XmlNode eImage = doc.CreateElement("Image");

            if (link != string.Empty)
            {
                if (File.Exists(link))
                {
                    string[] pathParts = link.Split('\\');
                    string[] nameParts = pathParts[pathParts.Length - 1].Split('.');

                    string newFileName = "pfile" + docid.ToString() + "." +
                                         nameParts[nameParts.Length - 1];

                    // Unlike the sub-part documents, the file is always given the pfile name, for
                    // example "pfile42.pdf" for docid 42. Any file of that name in dest is
                    // overwritten.
                    File.Copy(link, dest + "\\" + newFileName, true);

                    AddAttribute(doc, eImage, "Name", "Requests_GZK_Realty\\" + newFileName);
                    // Image is added only after a copy. When the file is missing, Images is still
                    // attached below, but empty.
                    eImages.AppendChild(eImage);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); 
                }
            }

            XmlNode eKind = doc.CreateElement("Kind");
            eKind.InnerText = Kind;

            XmlNode eQuantity = doc.CreateElement("Quantity");

            AddAttribute(doc, eQuantity, "Original", "1");
            AddAttribute(doc, eQuantity, "Original_Sheet", Original_Sheet);

            XmlNode eAppliedFiles = doc.CreateElement("AppliedFiles");

            XmlNode eAppliedFile = doc.CreateElement("AppliedFile");

            // The AppliedFile entry uses a fixed type value and the AppliedFile text as its name,
            // separate from the copied image.
            AddAttribute(doc, eAppliedFile, "type", "02");
            AddAttribute(doc, eAppliedFile, "name", AppliedFile);
            eAppliedFiles.AppendChild(eAppliedFile);

            Input_Data.AppendChild(eCode);
            Input_Data.AppendChild(eName);
            Input_Data.AppendChild(eSeries);
            Input_Data.AppendChild(eNumber);
            Input_Data.AppendChild(eDate);
            Input_Data.AppendChild(eIssueOrgan);
            if (StartDate != string.Empty)
                Input_Data.AppendChild(eDuration);
            if (link != string.Empty)
                Input_Data.AppendChild(eImages);
            Input_Data.AppendChild(eQuantity);
            if (bAppliedFile)
                Input_Data.AppendChild(eAppliedFiles);

            parent.AppendChild(Input_Data);
        }

        

        #endregion

        /// <summary>
        /// Returns _default for null or empty text. Other text goes to Convert.ToDateTime, which
        /// parses it with the current culture and throws FormatException when it cannot.
        /// </summary>
        private DateTime GetDateFromParam(string _param, DateTime _default)
        {
            if (_param != string.Empty && _param!=null)
                return Convert.ToDateTime(_param);
            else
                return _default;
        }


    }
}
