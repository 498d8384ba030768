/*
 * Appends identity-document details for a subject as child elements of a given parent node,
 * reading the values from an itSubjectItem. All the work happens in the constructor. It stores the
 * document in Doc and then builds six elements, all with the RLaw1 prefix and the same namespace,
 * appending them to parent in a fixed order. Name, series and number are skipped when their value
 * is null or empty, while code, date and issuer are appended every time.
 */
using System.Windows.Forms;
using System.Xml;
using kiCommonType;

namespace xmlKP_v7
{
    public class eIdentityDoc : BaseXML
    {
        public eIdentityDoc(XmlDocument doc, XmlNode parent, itSubjectItem subj)
        {
            // Doc is set before any element is created, because every CreateElement call below
            // goes through it.
            Doc = doc;
            XmlNode identifyDocumentType_document_code = Doc.CreateElement("RLaw1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            identifyDocumentType_document_code.InnerText = subj.fizDocType;
            parent.AppendChild(identifyDocumentType_document_code);

            XmlNode identifyDocumentType_document_name = Doc.CreateElement("RLaw1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            identifyDocumentType_document_name.InnerText = subj.fizDocName;
            // The element is created in every case but appended only when fizDocName has text, so
            // a null or empty name leaves no element in the output.
            if (!string.IsNullOrEmpty(subj.fizDocName))
                parent.AppendChild(identifyDocumentType_document_name);

            XmlNode identifyDocumentType_document_series = Doc.CreateElement("RLaw1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            identifyDocumentType_document_series.InnerText = subj.fizDocSeries;
            if (!string.IsNullOrEmpty(subj.fizDocSeries))
                parent.AppendChild(identifyDocumentType_document_series);

            XmlNode identifyDocumentType_document_number = Doc.CreateElement("RLaw1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            identifyDocumentType_document_number.InnerText = subj.fizDocNum;
            if (!string.IsNullOrEmpty(subj.fizDocNum))
                parent.AppendChild(identifyDocumentType_document_number);

            XmlNode identifyDocumentType_document_date = Doc.CreateElement("RLaw1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            // The date is written as year-month-day with no empty check; for example, 5 March 2021
            // becomes 2021-03-05.
            identifyDocumentType_document_date.InnerText = subj.fizDocDate.ToString("yyyy-MM-dd");
            parent.AppendChild(identifyDocumentType_document_date);

            // The issuer is appended without a check, so an empty fizDocIssueName still produces
            // an empty document_issuer element.
            XmlNode identifyDocumentType_document_issuer = Doc.CreateElement("RLaw1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/resolution-requisites-law/1.0.1");
            identifyDocumentType_document_issuer.InnerText = subj.fizDocIssueName;
            parent.AppendChild(identifyDocumentType_document_issuer);
        }

    }
}
