/*
 * Fills a legal_entity parent with two blocks in order. The first is contact_legal_entity, built
 * from the passed name, OGRN, phone and address. The second is authorized_representative,
 * describing the user ki and a power-of-attorney document whose details are read from SetupParams
 * settings. If the configured scan file exists, it is copied into dest under a fixed base name and
 * referenced by a relative path. Node ends up holding contact_legal_entity, which is appended to
 * parent before the representative block.
 */
using System;
using kiCommonType;
using System.Xml;

namespace xmlKP_v8
{
    public class eVellenixl_Organization : BaseXML
    {
         public eVellenixl_Organization(XmlDocument doc, XmlNode parent,string Name,string OGRN,string telephone,
                                        string address,itUserItem ki,string dest)
        {
            Doc = doc;
            // Element order inside contact_legal_entity is org_name, ogrn, telefon,
            // mailing_addess, and all four are appended even when a value is empty.
            Node = Doc.CreateElement("iMAP1", "contact_legal_entity",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            
            XmlNode name = Doc.CreateElement("iMAP1", "org_name",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            name.InnerText = Name;
            XmlNode ogrn = Doc.CreateElement("iMAP1", "ogrn",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            ogrn.InnerText = OGRN;
            XmlNode tel = Doc.CreateElement("iMAP1", "telefon",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            tel.InnerText = telephone;
            XmlNode addr = Doc.CreateElement("iMAP1", "mailing_addess",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            addr.InnerText = address;
            
            Node.AppendChild(name);
            Node.AppendChild(ogrn);
            Node.AppendChild(tel);
            Node.AppendChild(addr);
            
            // Attaching this block first makes it precede authorized_representative in parent.
            parent.AppendChild(Node);


            XmlNode parentWork = Doc.CreateElement("iMAP1", "authorized_representative",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode repres = Doc.CreateElement("iMAP1", "representative",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode fioNode = Doc.CreateElement("iMAP1", "fio",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            // The representative's name is taken from ki's LastName, Name and PatName and written
            // in the Fio complex-type namespace, unlike the iMAP1 fio wrapper around it.
            XmlNode surName = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surName.InnerText = ki.LastName;
            fioNode.AppendChild(surName);
            XmlNode firstName = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            firstName.InnerText = ki.Name;
            fioNode.AppendChild(firstName);
            XmlNode patName = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patName.InnerText = ki.PatName;
            // Only an exactly empty PatName drops patronymic; any other value, whitespace
            // included, yields the element.
            if (ki.PatName!=string.Empty)
                fioNode.AppendChild(patName);
            repres.AppendChild(fioNode);

            XmlNode prof = Doc.CreateElement("iMAP1", "appointment",
                                                          "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            prof.InnerText = ki.Profession;

            repres.AppendChild(prof);
            parentWork.AppendChild(repres);

            // The name, series, number, date, issuer and file of the power of attorney all come
            // from named settings, so these values do not depend on ki or on the constructor
            // arguments.
            string ttName = SetupParams.GetValue("tbDovName",true);
            string ttSeries = SetupParams.GetValue("tbDovSeries",true);
            string ttNumber = SetupParams.GetValue("tbDovNumber",true);
            string ttData = SetupParams.GetValue("tbDovDate",true);
            string ttOrg = SetupParams.GetValue("tbDovOrg",true);
            string ttFile = SetupParams.GetValue("tbDovFile",true);

            XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document",
                                                         "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode documentRequisites = Doc.CreateElement("DocAtt1", "document_requisites",
                                                         "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            XmlNode docCode = Doc.CreateElement("DocAtt1", "document_code", 
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // document_code is a fixed value written for every attorney document.
            docCode.InnerText = "558301010000";
            documentRequisites.AppendChild(docCode);

            XmlNode docName = Doc.CreateElement("DocAtt1", "document_name",
                                                              "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docName.InnerText = ttName;
            documentRequisites.AppendChild(docName);



            XmlNode docSeries = Doc.CreateElement("DocAtt1", "document_series",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docSeries.InnerText = ttSeries;
            // Series is optional and is skipped when the setting is empty or null, whereas name,
            // number and issuer are always appended.
            if (ttSeries!=string.Empty && ttSeries!=null)
                documentRequisites.AppendChild(docSeries);

            
            XmlNode docNumber = Doc.CreateElement("DocAtt1", "document_number",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docNumber.InnerText = ttNumber;
            documentRequisites.AppendChild(docNumber);

            XmlNode docDate = Doc.CreateElement("DocAtt1", "document_date",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            // A non-empty date setting is parsed by Convert.ToDateTime under the current culture
            // and reformatted as year-month-day, so text that does not parse throws
            // FormatException; an empty setting falls back to today's date.
            docDate.InnerText = ttData != string.Empty ? Convert.ToDateTime(ttData).ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd"); 
            documentRequisites.AppendChild(docDate);

            XmlNode docIssuer = Doc.CreateElement("DocAtt1", "document_issuer",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
            docIssuer.InnerText = ttOrg;
            documentRequisites.AppendChild(docIssuer);

            attorney_document.AppendChild(documentRequisites);




            XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf",
                                                             "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

            // The scan path is the image-folder setting joined to the file name with a backslash;
            // if no file is there, the attachment gets no children.
            string ds = SetupParams.GetValue("tbPathToImage",true)+"\\"+ ttFile;
            if (System.IO.File.Exists(ds))
            {
                // Worked example: img\dov.scan.pdf gives the last segment dov.scan.pdf, whose last
                // dot-piece pdf makes iName pDovFile.pdf; a name without a dot, such as dov, gives
                // pDovFile.dov.
                string[] strPath = ds.Split(new char[] { '\\' });
                string[] strfName = strPath[strPath.Length - 1].Split(new char[] { '.' });
                string iName = "pDovFile." + strfName[strfName.Length - 1];
                // The copy runs only when dest has no file of that name, so an earlier pDovFile
                // with the same extension stays as it was.
                if (!System.IO.File.Exists(dest + "\\" + iName))
                    System.IO.File.Copy(ds, dest + "\\" + iName, true);

                 
                XmlNode aKind = Doc.CreateElement("DocAtt1", "kind",
                                                                "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                aKind.InnerText = "01";
                attachment_pdf.AppendChild(aKind);


                XmlNode aName = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                // The attachment is referenced by a relative path under Requests_GZK_Zone with the
                // copied name, not by the source path.
                aName.InnerText = "Requests_GZK_Zone\\" + iName;
                attachment_pdf.AppendChild(aName);


                
            }
            // attachment_pdf is appended even when the scan was not found, which leaves an empty
            // element after document_requisites.
            attorney_document.AppendChild(attachment_pdf);
            parentWork.AppendChild(attorney_document);

            parent.AppendChild(parentWork);
        }
        
    }
}
