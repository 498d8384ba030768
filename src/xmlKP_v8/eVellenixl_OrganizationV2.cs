/*
 * Builds two sibling blocks under a caller's parent node in an existing XmlDocument. The first
 * block holds the legal entity's contact details and the second holds its authorized
 * representative with the attorney document. Doc and Node, which this class does not declare, are
 * set first. Node ends up as contact_legal_entity, while authorized_representative stays in a
 * local and reaches the tree only through parent. The representative's personal data come from the
 * itUserItem, and the attorney requisites and file paths come from SetupParams settings. When the
 * configured image exists, construction also copies it into dest, so building the object touches
 * the file system.
 */
using System;
using kiCommonType;
using System.Xml;

namespace xmlKP_v8
{
    /// <summary>
    /// Same as eVellenixl_Organization but with 2.0.1 map-plan elements; the Fio and
    /// document-requisites parts stay at 1.0.1.
    /// </summary>
    public class eVellenixl_OrganizationV2 : BaseXML
    {
         /// <summary>
         /// doc must be the document that owns parent, because a node created by one XmlDocument
         /// cannot be appended into another. The four strings go, in order, into org_name, ogrn,
         /// telefon and mailing_addess as given, with no check for null or empty. ki must not be
         /// null, and dest is used only as the folder for the copied image.
         /// </summary>
         public eVellenixl_OrganizationV2(XmlDocument doc, XmlNode parent,string Name,string OGRN,string telephone,
                                        string address,itUserItem ki,string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "contact_legal_entity",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            
            XmlNode name = Doc.CreateElement("iMAP1", "org_name",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            name.InnerText = Name;
            XmlNode ogrn = Doc.CreateElement("iMAP1", "ogrn",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            ogrn.InnerText = OGRN;
            XmlNode tel = Doc.CreateElement("iMAP1", "telefon",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            tel.InnerText = telephone;
            XmlNode addr = Doc.CreateElement("iMAP1", "mailing_addess",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            addr.InnerText = address;
            
            // The append order fixes the child order in the output: name, OGRN, phone, then
            // address.
            Node.AppendChild(name);
            Node.AppendChild(ogrn);
            Node.AppendChild(tel);
            Node.AppendChild(addr);
            
            // Contact block first, authorized_representative appended after it under the same
            // parent.
            parent.AppendChild(Node);


            // This block is built fully in memory and attached to parent only at the end, so it
            // follows the contact block. An exception part-way through, such as a bad date or a
            // failed copy, leaves parent holding the contact block alone.
            XmlNode parentWork = Doc.CreateElement("iMAP1", "authorized_representative",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            // representative holds fio first and then appointment. The parts of fio use the
            // separate Fio namespace below.
            XmlNode repres = Doc.CreateElement("iMAP1", "representative",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode fioNode = Doc.CreateElement("iMAP1", "fio",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode surName = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surName.InnerText = ki.LastName;
            fioNode.AppendChild(surName);
            // The parts are appended in the order surname, name, patronymic, and each takes ki's
            // value without any check.
            XmlNode firstName = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            firstName.InnerText = ki.Name;
            fioNode.AppendChild(firstName);
            XmlNode patName = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patName.InnerText = ki.PatName;
            // Null PatName still appends an empty patronymic element.
            if (ki.PatName!=string.Empty)
                fioNode.AppendChild(patName);
            // The representative element is filled with fio and appointment.
            repres.AppendChild(fioNode);

            // The appointment comes from ki.Profession and is placed after fio inside
            // representative.
            XmlNode prof = Doc.CreateElement("iMAP1", "appointment",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            prof.InnerText = ki.Profession;

            repres.AppendChild(prof);
            parentWork.AppendChild(repres);

            // Attorney details are read from stored settings, shared by every document built.
            string ttName = SetupParams.GetValue("tbDovName",true);
            string ttSeries = SetupParams.GetValue("tbDovSeries",true);
            string ttNumber = SetupParams.GetValue("tbDovNumber",true);
            string ttData = SetupParams.GetValue("tbDovDate",true);
            string ttOrg = SetupParams.GetValue("tbDovOrg",true);
            // ttFile is used only to locate the image to attach. The setting itself is never
            // written to the XML.
            string ttFile = SetupParams.GetValue("tbDovFile",true);

            // attorney_document receives document_requisites first and attachment_pdf second.
            XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document",
                                                         "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode documentRequisites = Doc.CreateElement("DocAtt1", "document_requisites",
                                                         "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            XmlNode docCode = Doc.CreateElement("DocAtt1", "document_code", 
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Fixed document type code for the attorney document.
            docCode.InnerText = "558301010000";
            documentRequisites.AppendChild(docCode);

            XmlNode docName = Doc.CreateElement("DocAtt1", "document_name",
                                                              "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Name, number, date and issuer are always appended, even when their setting is empty;
            // only the series is optional.
            docName.InnerText = ttName;
            documentRequisites.AppendChild(docName);



            XmlNode docSeries = Doc.CreateElement("DocAtt1", "document_series",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docSeries.InnerText = ttSeries;
            // Series is written only when the setting is non-empty and non-null.
            if (ttSeries!=string.Empty && ttSeries!=null)
                documentRequisites.AppendChild(docSeries);

            
            XmlNode docNumber = Doc.CreateElement("DocAtt1", "document_number",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docNumber.InnerText = ttNumber;
            documentRequisites.AppendChild(docNumber);

            // A null ttData is not equal to string.Empty, so it reaches Convert.ToDateTime, which
            // turns a null string into DateTime.MinValue and writes that minimum date. Parsing
            // follows the current culture, and the output is always year-month-day.
            XmlNode docDate = Doc.CreateElement("DocAtt1", "document_date",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // Empty date falls back to today; an unparseable value throws from Convert.ToDateTime.
            docDate.InnerText = ttData != string.Empty ? Convert.ToDateTime(ttData).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd"); 
            documentRequisites.AppendChild(docDate);

            XmlNode docIssuer = Doc.CreateElement("DocAtt1", "document_issuer",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docIssuer.InnerText = ttOrg;
            documentRequisites.AppendChild(docIssuer);

            attorney_document.AppendChild(documentRequisites);




            XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            // Image folder plus the stored file name, joined with a backslash.
            string ds = SetupParams.GetValue("tbPathToImage",true)+"\\"+ ttFile;
            // With no source file, attachment_pdf is still appended but has no children.
            if (System.IO.File.Exists(ds))
            {
                // The last backslash-separated part is taken as the file name, so a ttFile that
                // contains subfolders still yields only its final name. For example, scans\d.pdf
                // gives d.pdf, and then pDovFile.pdf.
                string[] strPath = ds.Split(new char[] { '\\' });
                // A name without a dot keeps the whole name as its extension, so scan becomes
                // pDovFile.scan.
                string[] strfName = strPath[strPath.Length - 1].Split(new char[] { '.' });
                // The target name keeps only the last extension, for example a.b.jpg becomes
                // pDovFile.jpg.
                string iName = "pDovFile." + strfName[strfName.Length - 1];
                // An existing target file is never overwritten, despite the overwrite flag passed
                // to Copy.
                if (!System.IO.File.Exists(dest + "\\" + iName))
                    System.IO.File.Copy(ds, dest + "\\" + iName, true);

                 
                // kind and name are added only when the source file exists, in the order kind then
                // name.
                XmlNode aKind = Doc.CreateElement("DocAtt1", "kind",
                                                                "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                aKind.InnerText = "01";
                attachment_pdf.AppendChild(aKind);


                XmlNode aName = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // The name recorded in the XML is relative under Requests_GZK_Zone, independent of
                // dest.
                aName.InnerText = "Requests_GZK_Zone\\" + iName;
                attachment_pdf.AppendChild(aName);


                
            }
            // attachment_pdf always follows document_requisites inside attorney_document.
            attorney_document.AppendChild(attachment_pdf);
            parentWork.AppendChild(attorney_document);

            // parent receives authorized_representative last, directly after contact_legal_entity.
            parent.AppendChild(parentWork);
        }
        
    }
}
