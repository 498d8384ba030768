/*
 * Builds the legal_entity content for the 2.0.1 map-plan namespace, following the 1.0.1
 * organization builder: parent receives contact_legal_entity built from the four passed values,
 * then authorized_representative with the person from ki, their appointment and the attorney
 * document. The attorney requisites are read from the tbDov settings. If the configured file is
 * found under tbPathToImage, it is copied into dest as pDovFile plus the original extension. Node
 * keeps the contact element, and Fio1 and DocAtt1 children stay in their own 1.0.1 namespaces.
 */
using System;
using System.IO;
using System.Xml;
using kiCommonType;
using System.Windows.Forms;

namespace xmlKP_v7
{
    public class eVellenixl_OrganizationV2 : BaseXML
    {
        public eVellenixl_OrganizationV2(XmlDocument doc, XmlNode parent, string Name,
                                        string OGRN, string telephone, string address, itUserItem ki, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "contact_legal_entity", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode xnN = Doc.CreateElement("iMAP1", "org_name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            xnN.InnerText = Name;
            XmlNode xnO = Doc.CreateElement("iMAP1", "ogrn", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            xnO.InnerText = OGRN;
            XmlNode xnT = Doc.CreateElement("iMAP1", "telefon", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            xnT.InnerText = telephone;
            XmlNode xnM = Doc.CreateElement("iMAP1", "mailing_addess", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            xnM.InnerText = address;
            Node.AppendChild(xnN);
            Node.AppendChild(xnO);
            Node.AppendChild(xnT);
            Node.AppendChild(xnM);

            // Contact goes into parent first; the representative block is appended at the very
            // end, after the attorney document is complete.
            parent.AppendChild(Node);

            XmlNode xnAth = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode xnRep = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode xnFio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
           
            XmlNode xnS = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xnS.InnerText = ki.LastName;
            xnFio.AppendChild(xnS);
            XmlNode xnn = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xnn.InnerText = ki.Name;
            xnFio.AppendChild(xnn);
            // Patronymic is created in any case but attached only for a non-empty ki.PatName.
            XmlNode xnp = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            xnp.InnerText = ki.PatName;
            if (ki.PatName != String.Empty)
                xnFio.AppendChild(xnp);

            xnRep.AppendChild(xnFio);
            XmlNode xnProf = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            xnProf.InnerText = ki.Profession;
            xnRep.AppendChild(xnProf);
            xnAth.AppendChild(xnRep);

            // None of the constructor's string arguments feed this block; the attorney data
            // depends only on these settings and on tbPathToImage.
            string oname = kiCommonType.SetupParams.GetValue("tbDovName", true);
            string osr = kiCommonType.SetupParams.GetValue("tbDovSeries", true);
            string onum = kiCommonType.SetupParams.GetValue("tbDovNumber", true);
            string odata = kiCommonType.SetupParams.GetValue("tbDovDate", true);
            string oiss = kiCommonType.SetupParams.GetValue("tbDovOrg", true);
            string oattch = kiCommonType.SetupParams.GetValue("tbDovFile", true);

            XmlNode xnd = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode xnR = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            XmlNode xnCode = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Fixed code, the same as in the 1.0.1 builder, written regardless of the document
            // name setting.
            xnCode.InnerText = "558301010000";
            xnR.AppendChild(xnCode);
            XmlNode xnName = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            xnName.InnerText = oname;
            xnR.AppendChild(xnName);
            XmlNode xnSer = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            xnSer.InnerText = osr;
            // Both conditions are checked, so a null or empty series is left out while every other
            // requisite is written even when blank.
            if (osr != String.Empty & osr != null)
                xnR.AppendChild(xnSer);
            XmlNode xnNum = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            xnNum.InnerText = onum;
            xnR.AppendChild(xnNum);
            XmlNode xnDate = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // An empty tbDovDate yields today's date; a non-empty value is parsed by
            // Convert.ToDateTime under the current culture, and text that is not a date raises
            // FormatException.
            xnDate.InnerText = (odata != String.Empty) ? Convert.ToDateTime(odata).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd");
            xnR.AppendChild(xnDate);
            XmlNode xnOrg = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            xnOrg.InnerText = oiss;
            xnR.AppendChild(xnOrg);

            xnd.AppendChild(xnR);

            // Stays empty, yet is still attached, when the configured file is missing.
            XmlNode xnAtt = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            
            var tbPathToImage = kiCommonType.SetupParams.GetValue("tbPathToImage", true);
            var pathfinl = tbPathToImage + "\\"+oattch;
            // If tbDovFile is empty, pathfinl names the image folder itself and File.Exists
            // returns false, so nothing is copied.
            if (File.Exists(pathfinl))
            {
                // Extension trace: a file archive\dov.final.pdf splits to dov.final.pdf, then to
                // pdf, giving pDovFile.pdf; without a dot the whole file name becomes the
                // extension.
                var ext = pathfinl.Split('\\');
                var exst = ext[ext.Length - 1];
                var ext1 = exst.Split('.');
                var exst2 = ext1[ext1.Length - 1];

                var name = "pDovFile." + exst2;

                // The copy is skipped when dest already holds a file of that name, so a later,
                // different attorney file with the same extension does not replace it.
                if (!File.Exists(dest + "\\" + name))
                    File.Copy(pathfinl, dest + "\\" + name, true);

                XmlNode xnkindf = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                xnkindf.InnerText = "01";
                xnAtt.AppendChild(xnkindf);
                XmlNode xnf = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // The reference uses the fixed Requests_GZK_Zone prefix and the copy's name only;
                // dest does not appear in the XML.
                xnf.InnerText = @"Requests_GZK_Zone\" + name;
                xnAtt.AppendChild(xnf);
            }
            xnd.AppendChild(xnAtt);
            xnAth.AppendChild(xnd);

            parent.AppendChild(xnAth);
        }
    }
}
