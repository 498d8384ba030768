/*
 * Builds parts of an XML request inside a caller-supplied XmlDocument: a Client element for a
 * person or for an organization's agent, a zone boundary record, and the area of a territory. Each
 * constructor creates its elements through the shared document, so the results can be inserted
 * into it. eClient6 and eObjectZONE leave their element in Node for the caller to attach, while
 * eObjectTerritory appends straight to the parent it is given. The agent variant may also copy the
 * attorney document's file, and for unsigned documents its .sig, into the dest folder, and writes
 * a relative name pointing to it. Both area builders switch from square metres to hectares with
 * two decimals once the area exceeds 1,000,000.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using kiCommonType;
using xmlType;

namespace xmlKP_v7
{
    /// <summary>
    /// Both constructors build a Client element that is not attached anywhere; the caller must
    /// append Node to its own parent.
    /// </summary>
    public class eClient6 : BaseXML
    {
        /// <summary>
        /// По обычному заявителю (физ. липу)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="f"></param>
        /// <param name="i"></param>
        /// <param name="o"></param>
        public eClient6(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            // Only year, month and day are written, so any time part of dateend is dropped.
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            XmlNode xn_Person = Doc.CreateElement("Person");
            XmlNode xn_FamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FamilyName.InnerText = f;
            XmlNode xn_FirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FirstName.InnerText = i;
            XmlNode xn_Patronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_Patronymic.InnerText = o;
            xn_Person.AppendChild(xn_FamilyName);
            xn_Person.AppendChild(xn_FirstName);
            // Only an exact empty string leaves out Patronymic; any other value, including
            // whitespace, is written as given.
            if (o != string.Empty)
                xn_Person.AppendChild(xn_Patronymic);
            Node.AppendChild(xn_Person);
        }

        /// <summary>
        /// По Зоне на основании устава и со всеми док-ми
        /// </summary>
        /// <param name="doc">документ</param>
        /// <param name="name">имя компании заявителя</param>
        /// <param name="f">фамилия главы</param>
        /// <param name="i">имя</param>
        /// <param name="o">отчество</param>
        public eClient6(XmlDocument doc, string name, string f, string i, string o, DateTime dateend,
            bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Client");
            AddAttribute(Doc, Node, "Date", dateend.ToString("yyyy-MM-dd"), false);
            // orgif changes only the element name; Governance and Organization get the same
            // children.
            string orgORgov = "Organization";
            if (orgif) orgORgov = "Governance";
            XmlNode xn_Org = Doc.CreateElement(orgORgov);
            XmlNode xn_OrgName = Doc.CreateElement("Name");
            xn_OrgName.InnerText = name;
            xn_Org.AppendChild(xn_OrgName);
            XmlNode xn_Agent = Doc.CreateElement("Agent");
            XmlNode xn_Appointment = Doc.CreateElement("Appointment");
            xn_Appointment.InnerText = dolg;
            xn_Agent.AppendChild(xn_Appointment);

            XmlNode xn_FamilyName = Doc.CreateElement("tns", "FamilyName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FamilyName.InnerText = f;
            XmlNode xn_FirstName = Doc.CreateElement("tns", "FirstName", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_FirstName.InnerText = i;
            XmlNode xn_Patronymic = Doc.CreateElement("tns", "Patronymic", "urn://x-artefacts-smev-gov-ru/supplementary/commons/1.0.1");
            xn_Patronymic.InnerText = o;
            xn_Agent.AppendChild(xn_FamilyName);
            xn_Agent.AppendChild(xn_FirstName);
            if (o != string.Empty)
                xn_Agent.AppendChild(xn_Patronymic);

            // The attorney document is looked up by iddoc in file; when GetDoc returns null the
            // Agent is written without AttorneyDocument and no file is copied.
            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, iddoc);
            if (doc1 != null)
            {
                XmlNode nodeAttorneyDocument = Doc.CreateElement("AttorneyDocument");
                // The order of the AppendChild calls fixes the output order: CodeDocument, Name,
                // optional Series, Number, Date, IssueOrgan, then AppliedFile.
                XmlNode nodeKind = Doc.CreateElement("Docl5", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeKind.InnerText = doc1.dpDocTypeCODE;
                nodeAttorneyDocument.AppendChild(nodeKind);
                XmlNode nodeName = Doc.CreateElement("Docl5", "Name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeName.InnerText = doc1.doDocName;
                nodeAttorneyDocument.AppendChild(nodeName);
                XmlNode nodeSeries = Doc.CreateElement("Docl5", "Series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeSeries.InnerText = doc1.doDocSeries;
                // Series is written only when it is neither null nor empty; Name, Number, Date and
                // IssueOrgan are written even when blank.
                if (doc1.doDocSeries != string.Empty && doc1.doDocSeries != null) nodeAttorneyDocument.AppendChild(nodeSeries);
                XmlNode nodeNumber = Doc.CreateElement("Docl5", "Number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeNumber.InnerText = doc1.doDocNum;
                nodeAttorneyDocument.AppendChild(nodeNumber);
                XmlNode nodeDate = Doc.CreateElement("Docl5", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeDate.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                nodeAttorneyDocument.AppendChild(nodeDate);
                XmlNode nodeIssueOrgan = Doc.CreateElement("Docl5", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                nodeIssueOrgan.InnerText = doc1.doIssueOrgName;
                nodeAttorneyDocument.AppendChild(nodeIssueOrgan);
                XmlNode nodeFile = Doc.CreateElement("Docl5", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/5.0.1");
                // When link does not name an existing file nothing is copied and AttorneyDocument
                // goes out without AppliedFile.
                if (File.Exists(link))
                {
                    // The file name is the text after the last backslash and the extension is the
                    // text after its last dot: with link C:\docs\scan.pdf and Id 42 this gives
                    // pfile42.pdf. A name without a dot yields the whole name as the extension,
                    // e.g. pfile42.scan.
                    string[] name1 = link.Split('\\');
                    string[] exp = name1[name1.Length - 1].Split('.');
                    string name11 = "pfile" + doc1.Id.ToString() + "." + exp[exp.Length - 1];
                    //если доки ещё не были подписаны ЭЦП, то не меняем имя файла
                    if (!doc1.doECP)
                    {
                        // Unsigned documents keep their own name, here scan.pdf, instead of the
                        // pfile form.
                        name11 = name1[name1.Length - 1];
                        // If dest already holds scan.pdf and eClient5.SameContent returns false
                        // for the two paths, the name becomes 42_scan.pdf so the existing file is
                        // not overwritten; when it returns true the name stays and the existing
                        // copy is reused.
                        if (File.Exists(dest + "\\" + name11) && !eClient5.SameContent(link, dest + "\\" + name11)) name11 = doc1.Id.ToString() + "_" + name11;
                        // The signature goes under the chosen name plus .sig and is copied only in
                        // this unsigned branch, and only if dest has no .sig of that name yet.
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + name11 + ".sig")) File.Copy(link + ".sig", dest + "\\" + name11 + ".sig", true);
                        }
                    }
                    // The same rule applies to the file itself: a file already in dest with this
                    // name (the same content; a different one took the Id prefix above) is left
                    // as it is, and the XML still refers to it.
                    if (!File.Exists(dest + "\\" + name11))
                        File.Copy(link, dest + "\\" + name11, true);
                    AddAttribute(Doc, nodeFile, "Kind", "01", false);
                    // The written path is built from the fixed Requests_GZK_Zone folder and name11
                    // only; dest does not appear in it.
                    AddAttribute(Doc, nodeFile, "Name", "Requests_GZK_Zone\\" + name11, false);
                    if (link != string.Empty) nodeAttorneyDocument.AppendChild(nodeFile);
                }
                // AttorneyDocument is attached after the names, so inside Agent it follows
                // Patronymic.
                xn_Agent.AppendChild(nodeAttorneyDocument);
            }
            xn_Org.AppendChild(xn_Agent);
            Node.AppendChild(xn_Org);
        }
              

    }


    /// <summary>
    /// обьект БД для Зоны 5й версии
    /// </summary>
    public class eObjectZONE : BaseXML
    {
        /// <summary>
        /// Only arrObj[0] is read; an empty array throws IndexOutOfRangeException on the first
        /// access.
        /// </summary>
        public eObjectZONE(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode xn_Type = Doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            xn_Type.InnerText = arrObj[0].kpBoundType;
            Node.AppendChild(xn_Type);

            XmlNode xn_Name = Doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            xn_Name.InnerText = arrObj[0].kpDescription;
            Node.AppendChild(xn_Name);

            //территории по-частям не ходят
            XmlNode xn_pt = Doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            xn_pt.InnerText = "1";
            Node.AppendChild(xn_pt);

            // With kpSquare zero or negative no area element is written at all.
            if (arrObj[0].kpSquare > 0)
            {
                string square = arrObj[0].kpSquareStr;
                string error = arrObj[0].kpErrorStr;
                // The threshold is strict, so exactly 1,000,000 stays in the square-metre branch.
                // Above it, dividing by 10000 turns square metres into hectares: 3,000,000 becomes
                // 300.00, and InvariantCulture keeps a dot as the decimal separator whatever the
                // system locale.
                if (arrObj[0].kpSquare > 1000000)
                {
                    //Округляем до 100 кв. метров (до 2 знаков)
                    square = (arrObj[0].kpSquare / 10000).ToString("0.00", CultureInfo.InvariantCulture);
                    // The inaccuracy is scaled by the same factor so it is expressed in the same
                    // unit as the value.
                    error = (arrObj[0].kpError / 10000).ToString("0.00", CultureInfo.InvariantCulture);
                    XmlNode xn_t2 = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    xn_t2.InnerText = "1";
                    Node.AppendChild(xn_t2);
                    XmlNode xn_t22 = Doc.CreateElement("iMAP1", "area_hectare", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode xn_t222 = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_t222.InnerText = square;
                    XmlNode xn_t223 = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_t223.InnerText = error;
                    xn_t22.AppendChild(xn_t222);
                    xn_t22.AppendChild(xn_t223);
                    xn_t2.AppendChild(xn_t22);
                    Node.AppendChild(xn_t2);
                }
                else
                {
                    //Округляем до 1 кв. метра
                    XmlNode xn_t2 = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    xn_t2.InnerText = "1";
                    Node.AppendChild(xn_t2);
                    // In this branch value and inaccuracy are copied from kpSquareStr and
                    // kpErrorStr, so their format is whatever those strings already hold.
                    XmlNode xn_t22 = Doc.CreateElement("iMAP1", "area_meter", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                    XmlNode xn_t222 = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_t222.InnerText = square;
                    XmlNode xn_t223 = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
                    xn_t223.InnerText = error;
                    xn_t22.AppendChild(xn_t222);
                    xn_t22.AppendChild(xn_t223);
                    xn_t2.AppendChild(xn_t22);
                    Node.AppendChild(xn_t2);
                }
            }
        }
    }





    /// <summary>
    /// Writes the spatial part and the area of a territory directly under xn_Parent instead of into
    /// Node.
    /// </summary>
    public class eObjectTerritory : BaseXML
    {
        /// <summary>
        /// Дл (5я и 6я версия ГКО)
        /// </summary>
        /// <param name="xn_Parent">Родитель</param>
        /// <param name="coordGUID">GUID контура</param>
        /// <param name="arrObj">Собажно информация по контуру</param>
        /// <param name="dest">куда копировать файлы</param>
        /// <param name="changeXY">преобразовывать ли полученные координаты (по ТЗ нужно преобразовывать)</param>
        public eObjectTerritory(XmlDocument doc, XmlNode xn_Parent, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;
            // The spatial entity is built first, from the same parent, coordinate GUID and
            // changeXY flag, before any Area element is appended; the reference is not used
            // afterwards.
            eEntity_Spatial6 Entity_Spatial = new eEntity_Spatial6(Doc, xn_Parent, arrObj[0], coordGUID, changeXY);

            // These stored strings are the defaults and are replaced only in the hectare branch.
            string square = arrObj[0].kpSquareStr;
            string error = arrObj[0].kpErrorStr;
            // Zero or negative kpSquare means no Area element is appended to the parent.
            if (arrObj[0].kpSquare > 0)
            {
                // Strictly above 1,000,000 square metres the area is written as hectares with two
                // decimals, e.g. 3,000,000 becomes 300.00; the error gets the same division.
                if (arrObj[0].kpSquare > 1000000)
                {
                    //Округляем до 100 кв. метров (до 2 знаков)
                    square = (arrObj[0].kpSquare / 10000).ToString("0.00", CultureInfo.InvariantCulture);
                    error = (arrObj[0].kpError / 10000).ToString("0.00", CultureInfo.InvariantCulture);

                    XmlNode xn_Area = Doc.CreateElement("Area");

                    XmlNode xn_AreaHectare = Doc.CreateElement("AreaHectare");
                    XmlNode xn_Area2 = Doc.CreateElement("Area");
                    xn_Area2.InnerText = square;
                    XmlNode xn_Unit = Doc.CreateElement("Unit");
                    // Unit 059 goes with AreaHectare here, while the square-metre branch writes
                    // 055.
                    xn_Unit.InnerText = "059";
                    XmlNode xn_Inaccuracy = Doc.CreateElement("Inaccuracy");
                    xn_Inaccuracy.InnerText = error;

                    xn_AreaHectare.AppendChild(xn_Area2);
                    xn_AreaHectare.AppendChild(xn_Unit);
                    xn_AreaHectare.AppendChild(xn_Inaccuracy);

                    xn_Area.AppendChild(xn_AreaHectare);
                    // The Area element goes to xn_Parent, so the caller sees it only through that
                    // parent.
                    xn_Parent.AppendChild(xn_Area);
                }
                else
                {
                    //Округляем до 1 кв. метра
                    XmlNode xn_Area = Doc.CreateElement("Area");

                    XmlNode xn_AreaMeter = Doc.CreateElement("AreaMeter");
                    XmlNode xn_Area2 = Doc.CreateElement("Area");
                    xn_Area2.InnerText = square;
                    XmlNode xn_Unit = Doc.CreateElement("Unit");
                    xn_Unit.InnerText = "055";//м2
                    XmlNode xn_Inaccuracy = Doc.CreateElement("Inaccuracy");
                    xn_Inaccuracy.InnerText = error;

                    xn_AreaMeter.AppendChild(xn_Area2);
                    xn_AreaMeter.AppendChild(xn_Unit);
                    xn_AreaMeter.AppendChild(xn_Inaccuracy);

                    xn_Area.AppendChild(xn_AreaMeter);
                    xn_Parent.AppendChild(xn_Area);
                }
            }
        }
    }
}
