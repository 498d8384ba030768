/*
 * Builds one Applied_Document XML element describing a supporting document and appends it under a
 * caller-given parent node. It can also copy the document's scan into a destination folder under a
 * name derived from the document id. AddAppliedDoc creates every child element first, then appends
 * them in a fixed order, leaving out Duration, Images and AppliedFiles depending on its inputs.
 * GetDateFromParam turns an optional date string into a DateTime with a fallback.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace xmlKPT2
{
        public class eRequest6: BaseXML6
        {
                public void AddAppliedDoc(XmlDocument doc, XmlNode parent, string Code, String Name, String Series, String Number, String Date, String StartDate, string IssueOrgan, String Kind, String Original_Sheet, bool bAppliedFile, String AppliedFile, string link, string dest, long docid)
                {
                        XmlNode xApplied_Document = doc.CreateElement("Applied_Document");
                        XmlNode xCode = doc.CreateElement("Code_Document");
                        xCode.InnerText = Code;
                        XmlNode xName = doc.CreateElement("Name");
                        xName.InnerText = Name;
                        XmlNode xSeries = doc.CreateElement("Series");
                        xSeries.InnerText = Series;
                        XmlNode xNumber = doc.CreateElement("Number");
                        xNumber.InnerText = Number;
                        XmlNode xDate = doc.CreateElement("Date");
                        // An empty Date falls back to today's date, formatted as year-month-day.
                        xDate.InnerText = Date != string.Empty ? Date : DateTime.Now.ToString("yyyy-MM-dd");
                        XmlNode xIssueOrgan = doc.CreateElement("IssueOrgan");
                        xIssueOrgan.InnerText = IssueOrgan;
                        XmlNode xDuration = doc.CreateElement("Duration");
                        XmlNode xStart = doc.CreateElement("Started");
                        xStart.InnerText = StartDate;
                        xDuration.AppendChild(xStart);
                        XmlNode xImages = doc.CreateElement("Images");
                        XmlNode xImage = doc.CreateElement("Image");
                        // A missing file only shows an error dialog; building the element carries
                        // on without an Image.
                        if (link != string.Empty)
                        {
                                if (System.IO.File.Exists(link))
                                {
                                        // The copy's name keeps only the original extension: link
                                        // C:\scans\a.b.pdf with docid 42 gives arrNameRim's last
                                        // part a.b.pdf, extension pdf, and filenew pfile42.pdf. A
                                        // name with no dot, such as scan, yields pfile42.scan.
                                        string[] arrNameRim = link.Split('\\');
                                        string[] arrExQu = arrNameRim[arrNameRim.Length - 1].Split('.');
                                        string filenew = "pfile" + docid.ToString() + "." + arrExQu[arrExQu.Length - 1];

                                        // Overwrites any earlier copy with the same name in dest.
                                        System.IO.File.Copy(link, dest + "\\" + filenew, true);
                                        // The recorded path always uses the Requests_GZK_Realty
                                        // folder, whatever dest was passed.
                                        AddAttribute(doc, xImage, "Name", "Requests_GZK_Realty\\" + filenew, false);
                                        xImages.AppendChild(xImage);
                                }
                                else
                                        MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        XmlNode xKind = doc.CreateElement("Kind");
                        xKind.InnerText = Kind;
                        XmlNode xQuantity = doc.CreateElement("Quantity");
                        // Quantity always claims one original, with the caller's sheet count.
                        AddAttribute(doc, xQuantity, "Original", "1", false);
                        AddAttribute(doc, xQuantity, "Original_Sheet", Original_Sheet, false);
                        XmlNode xAppliedFiles = doc.CreateElement("AppliedFiles");
                        XmlNode xAppliedFile = doc.CreateElement("AppliedFile");
                        // The AppliedFile type is fixed at 02; the name comes from the caller.
                        AddAttribute(doc, xAppliedFile, "type", "02", false);
                        AddAttribute(doc, xAppliedFile, "name", AppliedFile, false);

                        xAppliedFiles.AppendChild(xAppliedFile);

                        // This append order sets the order of the child elements in the output.
                        xApplied_Document.AppendChild(xCode);
                        xApplied_Document.AppendChild(xName);
                        xApplied_Document.AppendChild(xSeries);
                        xApplied_Document.AppendChild(xNumber);
                        xApplied_Document.AppendChild(xDate);
                        xApplied_Document.AppendChild(xIssueOrgan);
                        // Duration and its Started child appear only when a start date was given.
                        if (StartDate != string.Empty)
                                xApplied_Document.AppendChild(xDuration);
                        // This tests only that link is non-empty, so a link to a missing file
                        // still adds an empty Images element.
                        if (link != string.Empty)
                                xApplied_Document.AppendChild(xImages);
                        xApplied_Document.AppendChild(xQuantity);
                        if (bAppliedFile)
                                xApplied_Document.AppendChild(xAppliedFiles);

                        parent.AppendChild(xApplied_Document);
                }

                private DateTime GetDateFromParam(string _param, DateTime _default)
                {
                        // A null _param passes the first test but fails the second, so it returns
                        // _default. Text that cannot be parsed makes Convert.ToDateTime throw a
                        // FormatException.
                        if (_param != string.Empty && _param != null)
                                return Convert.ToDateTime(_param);
                        else
                                return _default;
                }
        }
}
