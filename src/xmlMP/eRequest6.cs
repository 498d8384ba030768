/*
 * Builds an Applied_Document element for a request and appends it to a given parent node. It can
 * also copy an image file into a destination folder and reference it by a renamed file name.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using kiCommonType;

namespace xmlMP
{
	/// <summary>
	/// Создание раздела <Request> XML Запроса
	/// </summary>
    public class eRequest6 : BaseXML6
    {
        #region метод AddAppliedDoc - создание элемента XML <Applied_Document>
		/// <summary>
		/// Функция для создания раздела <Applied_Document>
		/// </summary>
		/// <param name="doc">XML-документ</param>
		/// <param name="parent">Узел XML к которому будет следовать добавить новый узел</param>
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
            ////Формирование раздела <Applied_Document>
			XmlNode nlApplied_Document = doc.CreateElement("Applied_Document");
		    // Code_Document, Name, Series, Number and IssueOrgan are always written, even with
		    // empty text.
		    XmlNode nlCode_Document = doc.CreateElement("Code_Document");
		    nlCode_Document.InnerText = Code;
            XmlNode nlName = doc.CreateElement("Name");
            nlName.InnerText = Name;
            XmlNode nlSeries = doc.CreateElement("Series");
			nlSeries.InnerText = Series;
			XmlNode nlNumber = doc.CreateElement("Number");
			nlNumber.InnerText = Number;
            //
            XmlNode nlDate = doc.CreateElement("Date");
            // An empty Date is replaced by today's date, so the Date element is always present.
            nlDate.InnerText = (Date != string.Empty) ? Date : DateTime.Now.ToString("yyyy-MM-dd");
            //
            XmlNode nlIssueOrgan = doc.CreateElement("IssueOrgan");
			nlIssueOrgan.InnerText = IssueOrgan;
            ////Формирование раздела <Duration>
            XmlNode nlDuration = doc.CreateElement("Duration");
            XmlNode nlStarted = doc.CreateElement("Started");
            nlStarted.InnerText = StartDate;
            nlDuration.AppendChild(nlStarted);

            #region Image для метода выполнения кадастровых работ
            XmlNode nlImages = doc.CreateElement("Images");
            XmlNode nlImage = doc.CreateElement("Image");
            if (link != string.Empty)
            {
                if (System.IO.File.Exists(link))
                {
                    // The image is always renamed to "pfile" plus docid plus its last extension,
                    // so "scan.tif" with docid 7 becomes "pfile7.tif". Any earlier copy of that
                    // name in dest is overwritten.
                    string[] lnk = link.Split('\\');
                    string[] ext = lnk[lnk.Length - 1].Split('.');
                    string filename = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
                    System.IO.File.Copy(link, dest + "\\" + filename, true);
                    // The Image name carries the "Requests_GZK_Realty\" prefix instead of the dest
                    // path.
                    AddAttribute(doc, nlImage, "Name", "Requests_GZK_Realty\\" + filename);
                    nlImages.AppendChild(nlImage);
                }
                else
                {
                    // A missing file only raises a message box; the rest of the element is still
                    // built.
                    MessageBox.Show("Файл " + link + "не найден",
                                    "Ошибка",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }            	
            #endregion

            ////Формирование раздела <Kind>
			XmlNode nlKind = doc.CreateElement("Kind");
			nlKind.InnerText = Kind;
            ////Формирование раздела <Quantity>
			XmlNode nlQuantity = doc.CreateElement("Quantity");
            // Original is always "1"; Original_Sheet is copied from the argument as given.
            AddAttribute(doc, nlQuantity, "Original", "1");            
            AddAttribute(doc, nlQuantity, "Original_Sheet", Original_Sheet);

            #region AppliedFiles для подтверждения сведений о зоне с особыми условиями
            XmlNode nlAppliedFiles = doc.CreateElement("AppliedFiles");
            XmlNode nlAppliedFile = doc.CreateElement("AppliedFile");
            // AppliedFiles holds one AppliedFile with type "02" and the given name; it is attached
            // only when bAppliedFile is true.
            AddAttribute(doc, nlAppliedFile, "type", "02");
            AddAttribute(doc, nlAppliedFile, "name", AppliedFile);
            nlAppliedFiles.AppendChild(nlAppliedFile);	
            #endregion
			
            ////Формирование раздела <Applied_Document>	
            nlApplied_Document.AppendChild(nlCode_Document);
			nlApplied_Document.AppendChild(nlName);
			nlApplied_Document.AppendChild(nlSeries);
			nlApplied_Document.AppendChild(nlNumber);
			nlApplied_Document.AppendChild(nlDate);
            nlApplied_Document.AppendChild(nlIssueOrgan);
            // Duration is added only with a non-empty StartDate. Images is attached whenever link
            // is non-empty and contains an Image only if the file existed.
            if (StartDate != string.Empty)
                nlApplied_Document.AppendChild(nlDuration);
                if (link != string.Empty)
                    nlApplied_Document.AppendChild(nlImages);
			nlApplied_Document.AppendChild(nlQuantity);
            if (bAppliedFile)
                nlApplied_Document.AppendChild(nlAppliedFiles);
			parent.AppendChild(nlApplied_Document);
		}
        #endregion

        /// <summary>
        /// Returns _default for null or empty text. Otherwise the text is parsed with
        /// Convert.ToDateTime in the current culture, which throws FormatException on unreadable
        /// input.
        /// </summary>
        private DateTime GetDateFromParam(string _param, DateTime _default)
        {
            if (_param != string.Empty && _param != null)
                return Convert.ToDateTime(_param);
            return _default;
        }

        /// <summary>
        /// Carries no state; all work is done through AddAppliedDoc.
        /// </summary>
        public eRequest6()
        {
        }
    }
}
