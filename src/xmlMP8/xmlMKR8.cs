/*
 * Builds parts of an XML package inside one shared XmlDocument. BaseXML8 carries that document and
 * the element each builder makes. It also has helpers for attributes, child nodes and document
 * descriptions; the document helper copies attached files into an output folder. Every class does
 * its work in its constructor. The contractor and package builders leave their Node for the caller
 * to attach, and the engineer builder writes straight into a given parent. The geopoint builders
 * attach their container to the parent only when they wrote at least one entry, and report this
 * through ok. ePackage8 picks which builder fills the Package element from the target code of the
 * first object's file.
 */
namespace xmlMP8
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Doc must be set before a subclass creates elements, since every element is made through it.
    /// Node is whatever element the subclass built.
    /// </summary>
    public class BaseXML8
    {
        private XmlNode _node;
        private XmlDocument _doc;
        public BaseXML8()
        {

        }

        /// <summary>
        /// Appends the attribute even when value is empty. XmlAttributeCollection.Append replaces
        /// any existing attribute of the same name.
        /// </summary>
        protected void AddAttribute(XmlDocument xmlFile, XmlNode xn, string name, string value, bool notnull = false)
        {
            XmlAttribute __Att = xn.Attributes.Append(xmlFile.CreateAttribute(name));
            __Att.Value = value;
        }
        protected void AddAttributeIfNotEmpty(XmlDocument xmlFile, XmlNode xn, string name, string value)
        {
            // Null and empty both mean no attribute at all, unlike AddAttribute.
            if (value != null && value != string.Empty)
            {
                XmlAttribute __Att = xn.Attributes.Append(xmlFile.CreateAttribute(name));
                __Att.Value = value;
            }
        }
        /// <summary>
        /// The element is always created, but it is appended only when required or when its value
        /// is not the empty string.
        /// </summary>
        protected void AddNode(XmlDocument xmlFile, XmlNode _parent, string _name, string _value, bool _required = true)
        {
            XmlNode xndoc = xmlFile.CreateElement(_name);
            xndoc.InnerText = _value;

            if (_required || (!_required && _value != String.Empty))
                _parent.AppendChild(xndoc);
        }

        /// <summary>
        /// Builds a TAGName element with code, name, series, number, an optional date, the issuing
        /// organ and an optional AppliedFilePDF reference, and appends it to parent last. When link
        /// is set and the file exists, the file is copied into dest, and the reference names the
        /// copy under the Requests_GZK_Realty folder.
        /// </summary>
        public void AddDocument(XmlDocument doc, XmlNode parent, string TAGName, string Code,string Name, 
            string Series, string Number, string Date, string startdate, string IssueOrgan, string Kind, 
            string Original_Sheet, string link, string dest, string scale, string datecreate, string dateupdate,long docid, kiCommonType.ALLDocInfoItem docum)
        {
            XmlNode docBody = doc.CreateElement(TAGName);

            XmlNode xmldocCode = doc.CreateElement("CodeDocument");
            xmldocCode.InnerText = Code;
            XmlNode xmldocName = doc.CreateElement("Name");
            xmldocName.InnerText = Name;
            XmlNode xmldocSeries = doc.CreateElement("Series");
            xmldocSeries.InnerText = Series;
            XmlNode xmldocNumber = doc.CreateElement("Number");
            xmldocNumber.InnerText = Number;
            XmlNode xmldocDate = doc.CreateElement("Date");
            xmldocDate.InnerText = Date;
            XmlNode xmldocIssueOrgan = doc.CreateElement("IssueOrgan");
            xmldocIssueOrgan.InnerText = IssueOrgan;
            XmlNode xmldocAppliedFilePDF = doc.CreateElement("AppliedFilePDF");

            if (link != string.Empty)
            {

                if (System.IO.File.Exists(link))
                {
                    // The file name and extension come from splitting on backslashes and then on
                    // dots, taking the last piece each time. Example: link C:\scan\plan.pdf with
                    // docid 42 gives "pfile42.pdf" when doECP is set.
                    string[] s = link.Split(new char[] { '\\' });
                    string[] l = s[s.Length - 1].Split(new char[] { '.' });
                    string newfilename = "pfile" + docid.ToString() + "." + l[l.Length - 1];
                    // Without doECP the original file name is kept, prefixed with the document id
                    // when a different file of that name is already in dest, and its .sig
                    // signature file is copied along beside it.
                    if (!docum.doECP)
                    {
                        newfilename = s[s.Length - 1];
                        // Example: with docid 42, a clashing plan.pdf becomes 42_plan.pdf, while
                        // the same file already in dest keeps its name.
                        if (File.Exists(dest + "\\" + newfilename) && !MP8.SameFile(link, dest + "\\" + newfilename)) newfilename = docid.ToString() + "_" + newfilename;
                        if (File.Exists(link + ".sig"))
                        {
                            // A signature file already at the target is left as it is.
                            if (!File.Exists(dest + "\\" + newfilename + ".sig")) File.Copy(link + ".sig", dest + "\\" + newfilename + ".sig", true);
                        }
                    }
                    // Copying is skipped when the target already exists, so a file shared by
                    // several documents is written once.
                    if (!File.Exists(dest + "\\" + newfilename)) File.Copy(link, dest + "\\" + newfilename, true);
                    AddAttribute(doc, xmldocAppliedFilePDF, "Kind", "01", false);
                    // The Name attribute joins the folder prefix and the final file name, matching
                    // the copy made in dest.
                    AddAttribute(doc, xmldocAppliedFilePDF, "Name", "Requests_GZK_Realty\\" + newfilename, false);
                }
                else
                {
                    // A missing file is reported in a message box and nothing is copied. The
                    // AppliedFilePDF element is still appended below without attributes, because
                    // that step depends only on link being non-empty.
                    MessageBox.Show("Файл " + link + "не найден", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Children are appended in this fixed order. Only Date and AppliedFilePDF can be left
            // out; an empty series, number or issuing organ still produces an empty element.
            docBody.AppendChild(xmldocCode);
            docBody.AppendChild(xmldocName);
            docBody.AppendChild(xmldocSeries);
            docBody.AppendChild(xmldocNumber);
            if (Date != string.Empty)
                docBody.AppendChild(xmldocDate);
            docBody.AppendChild(xmldocIssueOrgan);
            if (link != string.Empty)
                docBody.AppendChild(xmldocAppliedFilePDF);
            parent.AppendChild(docBody);
        }
        public XmlNode Node
        {
            get { return _node; }
            set { _node = value; }
        }
        public XmlDocument Doc
        {
            get { return _doc; }
            set { _doc = value; }
        }


    }

    /// <summary>
    /// Creates a detached Contractor element and has eVellenixl_Engineer8 write the engineer's
    /// details straight into it. The caller attaches Node.
    /// </summary>
    public class eContractor8 : BaseXML8
    {
        eVellenixl_Engineer8 Vellenixl_Engineer;
        public eContractor8(XmlDocument doc,  bool org, string f, string i, string o, string snils, string num_ros, string telephone, string email, string address, 
            string orgname, string orgadress, DateTime enddate, string sro,   string num_dog,DateTime date_dog )
        {
            Doc = doc;
            Node = Doc.CreateElement("Contractor");
            Vellenixl_Engineer = new eVellenixl_Engineer8(Doc, Node, f, i, o, snils, num_ros, telephone, email, address, orgname, orgadress, sro, num_dog, date_dog);
        }
    }
    /// <summary>
    /// Writes its elements directly into parent in a fixed order and leaves its own Node unset.
    /// </summary>
    public class eVellenixl_Engineer8 : BaseXML8
    {
        public eVellenixl_Engineer8(XmlDocument doc, XmlNode parent, string FamilyName, string FirstName, string Patronymic, string SNILS, string VellenixlEngineerRegistryNumber,
            string Telephone, string Email, string Address,
            string orgname, string AddressOrganization, string SelfRegulatoryOrganization,
            string  NumberAgreement, DateTime DateAgreement)
        {
            Doc = doc;
            XmlNode xFamilyName = Doc.CreateElement("FamilyName");
            xFamilyName.InnerText = FamilyName;
            XmlNode xFirstName = Doc.CreateElement("FirstName");
            xFirstName.InnerText = FirstName;
            XmlNode xPatronymic = Doc.CreateElement("Patronymic");
            xPatronymic.InnerText = Patronymic;
            XmlNode xSNILS = Doc.CreateElement("SNILS");
            xSNILS.InnerText = SNILS;
            XmlNode xVellenixlEngineerRegistryNumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            xVellenixlEngineerRegistryNumber.InnerText = VellenixlEngineerRegistryNumber;
            XmlNode xTelephone = Doc.CreateElement("Telephone");
            xTelephone.InnerText = Telephone;
            XmlNode xAddress = Doc.CreateElement("Address");
            xAddress.InnerText = Address;
            XmlNode xEmail = Doc.CreateElement("Email");
            xEmail.InnerText = Email;
            XmlNode xOrganization = Doc.CreateElement("Organization");
            XmlNode xOrgName = Doc.CreateElement("Name");
            xOrgName.InnerText = orgname;
            XmlNode xAddressOrg = Doc.CreateElement("AddressOrganization");
            xAddressOrg.InnerText = AddressOrganization;
            XmlNode xSelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            xSelfRegulatoryOrganization.InnerText = SelfRegulatoryOrganization;
            xOrganization.AppendChild(xOrgName);
            xOrganization.AppendChild(xAddressOrg);

            parent.AppendChild(xFamilyName);
            parent.AppendChild(xFirstName);
            // Patronymic is left out when it is empty or only spaces; the other personal fields
            // are appended even when empty.
            if (Patronymic.TrimEnd(new char[] { ' ' }) != string.Empty)
                parent.AppendChild(xPatronymic);
            parent.AppendChild(xSNILS);
            parent.AppendChild(xVellenixlEngineerRegistryNumber);
            parent.AppendChild(xTelephone);
            parent.AppendChild(xAddress);
            parent.AppendChild(xEmail);
            // The Organization block needs both a name and an address. SelfRegulatoryOrganization
            // is appended either way.
            if (orgname != string.Empty && AddressOrganization != string.Empty)
                parent.AppendChild(xOrganization);
            parent.AppendChild(xSelfRegulatoryOrganization);
            XmlNode xAgreementCadWork = Doc.CreateElement("AgreementCadWork");
            XmlNode xNumberAgreement = Doc.CreateElement("NumberAgreement");

            xNumberAgreement.InnerText = NumberAgreement;
            XmlNode xDateAgreement = Doc.CreateElement("DateAgreement");
            // Written as a four-digit year, two-digit month and two-digit day joined by hyphens.
            xDateAgreement.InnerText = DateAgreement.ToString("yyyy-MM-dd");
            xAgreementCadWork.AppendChild(xNumberAgreement);
            xAgreementCadWork.AppendChild(xDateAgreement );
            parent.AppendChild(xAgreementCadWork);
        }
    }
    /// <summary>
    /// For each object, and then for each of its parts, writes one GeopointOpred entry listing the
    /// distinct non-empty methods of its points, all under one GeopointsOpred container.
    /// </summary>
    public class eGeopoint_Opred8 : BaseXML8
    {
        /// <summary>
        /// Конструктор блока, содержащего точки, определяющие местоположение объектов недвижимости
        /// </summary>
        /// <param name="doc">Текущий XML-документ, в котором создается блок</param>
        /// <param name="Parent">Родительский блок, к которому будет присоединен создаваемый блок</param>
        /// <param name="zc">ЗУ, по которым будут создаваться точки, определяющие местоположение</param>
        /// <param name="GUID">GUID выбранной в интерфейсе пользователя системы координат</param>
        public eGeopoint_Opred8(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, String GUID, bool changeXY, out bool ok)
        {
            Doc = doc;
            ok = false;
            Node = Doc.CreateElement("GeopointsOpred");
            xmlControl.recArrayCODE _method = new kiCommonType.dictGeopointOpredCode();
            int i = 0;
            foreach (kiCommonType.ALLObjectInfoItem z in zc)
            {
                List<string> l_method = new List<string>();
                i++;
                bool b = false;
                // The seen-method list was created fresh for this object, so the same method on
                // another object is listed again there.
                aldeLia.geomPointItem[] gpi = aldeLia.geomPointItem.GetObjectPoints(z.Id, true);
                XmlNode pntNode = Doc.CreateElement("GeopointOpred");
                XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                VellenixlNumberDefinition.InnerText = z.zuVellenixlNumber;
                pntNode.AppendChild(VellenixlNumberDefinition);
                foreach (aldeLia.geomPointItem p in gpi)
                {
                    XmlNode mtNode = Doc.CreateElement("Methods");
                    // Each new method gets its own Methods wrapper, so methods A, A, B on three
                    // points yield two Methods elements holding A and B.
                    XmlNode methodNode = Doc.CreateElement("GeopointOpred");
                    String __method = p.pntMethod;
                    if (__method != string.Empty)
                        if (!l_method.Contains(__method))
                        {
                            methodNode.InnerText = __method;
                            mtNode.AppendChild(methodNode);
                            pntNode.AppendChild(mtNode);
                            l_method.Add(__method);
                            b = true;
                        }
                }
                // An object whose points carry no method adds no entry, and ok keeps its earlier
                // value.
                if (b)
                {
                    Node.AppendChild(pntNode);
                    ok = true;
                }
                kiCommonType.ALLObjPartInfoItem[] arrpar = z.GetPartList();
                int in_par = 0;
                foreach (kiCommonType.ALLObjPartInfoItem par in arrpar)
                {
                    List<string> l_method_par = new List<string>();
                    in_par++;
                    bool b_par = false;
                    aldeLia.geomPointItem[] gpi_par = aldeLia.geomPointItem.GetObjectPartPoints(par.Id, true);
                    XmlNode pntNode_par = Doc.CreateElement("GeopointOpred");
                    XmlNode VellenixlNumberDefinition_par = Doc.CreateElement("VellenixlNumberDefinition");
                    // A part entry is identified by the object's number, a slash and the part's
                    // record number. Example: record 3 gives "<number>/3".
                    VellenixlNumberDefinition_par.InnerText = z.zuVellenixlNumber + "/" + par.partNumberRecord;
                    pntNode_par.AppendChild(VellenixlNumberDefinition_par);
                    foreach (aldeLia.geomPointItem p in gpi_par)
                    {
                        XmlNode mtNode_par = Doc.CreateElement("Methods");
                        XmlNode methodNode_par = Doc.CreateElement("GeopointOpred");
                        String __method_par = p.pntMethod;
                        if (__method_par != string.Empty)
                            if (!l_method_par.Contains(__method_par))
                            {
                                methodNode_par.InnerText = __method_par;
                                mtNode_par.AppendChild(methodNode_par);
                                pntNode_par.AppendChild(mtNode_par);
                                l_method_par.Add(__method_par);
                                b_par = true;
                            }
                    }
                    if (b_par)
                    {
                        Node.AppendChild(pntNode_par);
                        ok = true;
                    }
                }

            }
            // The container reaches the document only if some object or part produced an entry.
            // Otherwise Parent is untouched and ok stays false.
            if (ok) Parent.AppendChild(Node);

           
        }
    }
    /// <summary>
    /// Writes one TochnGeopointsParcel entry for each distinct non-empty point formula of each
    /// object. The seen list is reset per object, so the same formula on another object gets its
    /// own entry.
    /// </summary>
    public class eTochn_Geopoint8 : BaseXML8
    {
        public eTochn_Geopoint8(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsParcels");
            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem z in zc)
            {
                List<string> tochn = new List<string>();
                aldeLia.geomPointItem[] gpi = aldeLia.geomPointItem.GetObjectPoints(z.Id, true);
                foreach (aldeLia.geomPointItem p in gpi)
                {
                    // An entry is built for every point but attached only when that point brings a
                    // new formula, so points sharing a formula give one entry.
                    XmlNode pntNode = Doc.CreateElement("TochnGeopointsParcel");
                    XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = z.zuVellenixlNumber;
                    pntNode.AppendChild(VellenixlNumberDefinition);
                    string tc = p.pntFormula;
                    // A null formula is treated like an empty one and produces no entry.
                    if (p.pntFormula != string.Empty && p.pntFormula != null && !(tochn.Contains(tc)))
                    {
                        XmlNode Formula = Doc.CreateElement("Formula");
                        Formula.InnerText = tc;
                        pntNode.AppendChild(Formula);
                        tochn.Add(tc);
                        Node.AppendChild(pntNode);
                        ok = true;
                    }
                }
            }
            if(ok)Parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Uses the same scheme per part, with the seen list reset for each part. Each entry names the
    /// object's number and, after the formula, the part's record number.
    /// </summary>
    public class eTochnPart_Geopoint8 : BaseXML8
    {
        public eTochnPart_Geopoint8(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem z in zc)
            {
                kiCommonType.ALLObjPartInfoItem[] arrpar = z.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem par in arrpar)
                {
                    List<string> tochnpart = new List<string>();
                    aldeLia.geomPointItem[] gpi = aldeLia.geomPointItem.GetObjectPartPoints(par.Id, true);
                    foreach (aldeLia.geomPointItem p in gpi)
                    {
                        XmlNode pntNode = Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                        VellenixlNumberDefinition.InnerText = z.zuVellenixlNumber;
                        pntNode.AppendChild(VellenixlNumberDefinition);

                        string tc = p.pntFormula;
                        if (p.pntFormula != string.Empty && p.pntFormula != null && !(tochnpart.Contains(tc)))
                        {
                            XmlNode Formula = Doc.CreateElement("Formula");
                            Formula.InnerText = tc;
                            pntNode.AppendChild(Formula);
                            tochnpart.Add(tc);
                            XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                            NumberRecordDefinition.InnerText = par.partNumberRecord;
                            pntNode.AppendChild(NumberRecordDefinition);
                            Node.AppendChild(pntNode);
                            ok = true;
                        }
                    }
                }
            }
            if(ok)Parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Writes one TochnAreaParcel entry for each object that has a formula, with its area rounded
    /// to a whole number.
    /// </summary>
    public class eTochnArea_Geopoint8 : BaseXML8
    {
        public eTochnArea_Geopoint8(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaParcels");
            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem z in zc)
            {
                {
                    XmlNode pntNode = Doc.CreateElement("TochnAreaParcel");
                    XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = z.zuVellenixlNumber;
                    pntNode.AppendChild(VellenixlNumberDefinition);
                    XmlNode Formula = Doc.CreateElement("Formula");
                    Formula.InnerText = z.zuFormula;
                    pntNode.AppendChild(Formula);
                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode ValueDocumentRight = Doc.CreateElement("Area");
                    XmlNode Unit = Doc.CreateElement("Unit");
                    // Format "0" drops the fraction with rounding. Example: 1234.4 gives "1234".
                    ValueDocumentRight.InnerText = z.zuSquare.ToString("0");
                    Unit.InnerText = "055";
                    Area.AppendChild(ValueDocumentRight);
                    Area.AppendChild(Unit);
                    pntNode.AppendChild(Area);
                    // The entry is fully built first and then discarded here when the object has
                    // no formula.
                    if (z.zuFormula != string.Empty && z.zuFormula != null)
                    {
                        Node.AppendChild(pntNode);
                        ok = true;
                    }
                }
            }
            if(ok)Parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Works like eTochnArea_Geopoint8 but per part, skipping parts without a formula and parts
    /// flagged partIsFull.
    /// </summary>
    public class eTochnAreaPart_Geopoint8 : BaseXML8
    {
        public eTochnAreaPart_Geopoint8(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaSubParcels");
            ok = false;
            foreach (kiCommonType.ALLObjectInfoItem z in zc)
            {
                kiCommonType.ALLObjPartInfoItem[] arrpar = z.GetPartList();
                foreach (kiCommonType.ALLObjPartInfoItem par in arrpar)
                {
                    {
                        XmlNode pntNode = Doc.CreateElement("TochnAreaSubParcel");
                        XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                        VellenixlNumberDefinition.InnerText = z.zuVellenixlNumber;
                        pntNode.AppendChild(VellenixlNumberDefinition);
                        XmlNode Formula = Doc.CreateElement("Formula");
                        Formula.InnerText = par.partFormula;
                        pntNode.AppendChild(Formula);
                        XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                        NumberRecordDefinition.InnerText = par.partNumberRecord;
                        pntNode.AppendChild(NumberRecordDefinition);
                        XmlNode Area = Doc.CreateElement("Area");
                        XmlNode ValueDocumentRight = Doc.CreateElement("Area");
                        XmlNode Unit = Doc.CreateElement("Unit");
                        // The area is taken as text, with a comma decimal separator turned into a
                        // dot, e.g. "12,5" becomes "12.5". It is not rounded here.
                        ValueDocumentRight.InnerText = par.dopSquareStr.Replace(',', '.');
                        Unit.InnerText = "055";
                        Area.AppendChild(ValueDocumentRight);
                        Area.AppendChild(Unit);
                        pntNode.AppendChild(Area);
                        if (par.partFormula != string.Empty && par.partFormula != null && !par.partIsFull)
                        {
                            Node.AppendChild(pntNode);
                            ok = true;
                        }
                    }
                }
            }
            if (ok)Parent.AppendChild(Node);
        }
       
    }
    /// <summary>
    /// Fills a Package element by dispatching on the target code of the first object's file. arrObj
    /// must therefore hold at least one element, and all objects go through that one branch.
    /// </summary>
    public class ePackage8 : BaseXML8
    {
        /// <summary>
        /// Passed by reference to eFormParcels8 in the last branch; the other branches leave it
        /// empty.
        /// </summary>
        public string usecode = ""; 
        public ePackage8(XmlDocument doc, kiCommonType.ALLObjectInfoItem[] arrObj, String CoordSys_GUID, bool changeXY, int xml3, bool EZPChild, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            if (arrObj[0].FileParent.flTargetCode == "14" || arrObj[0].FileParent.flTargetCode == "20")
            {
                // This builder receives Package as its parent, and nothing is appended to Package
                // here for this branch.
                new ePartionSubParcel8(Doc, Node, arrObj, CoordSys_GUID, changeXY, frmRub, dest,true);
            }
            else if (arrObj[0].FileParent.flTargetCode == "7" || arrObj[0].FileParent.flTargetCode == "8" ||
                arrObj[0].FileParent.flTargetCode == "15" || arrObj[0].FileParent.flTargetCode == "18" || arrObj[0].FileParent.flTargetCode == "19")
            {
                // One object becomes a single SpecifyParcel directly under Package. Several
                // objects are wrapped in SpecifyParcelsApproximal, one SpecifyParcelApproximal
                // each, and the boolean passed along differs between the two cases.
                if (arrObj.Length == 1)
                {
                    foreach (kiCommonType.ALLObjectInfoItem obj in arrObj)
                    {
                        XmlNode sp = new eSpecifyParcels8(Doc, "SpecifyParcel", obj, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                        Node.AppendChild(sp);
                    }
                }
                else
                {
                    XmlNode SpApp = Doc.CreateElement("SpecifyParcelsApproximal");
                    foreach (kiCommonType.ALLObjectInfoItem obj in arrObj)
                    {
                        XmlNode sp = new eSpecifyParcels8(Doc, "SpecifyParcelApproximal", obj, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                        SpApp.AppendChild(sp);
                    }
                    Node.AppendChild(SpApp);
                }
            }
            else
            {
                // All other target codes go to eFormParcels8, whose Node is appended to Package.
                XmlNode eFormP = new eFormParcels8(Doc, arrObj, CoordSys_GUID, changeXY, xml3, frmRub, dest, ref usecode).Node;
                Node.AppendChild(eFormP);
            }

        }

    }
}
