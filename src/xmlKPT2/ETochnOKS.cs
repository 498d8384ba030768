/*
 * Builds XML elements for parcels, their parts, a cadastral engineer and an organization. Each
 * constructor does all the work. It creates elements through the shared XmlDocument held in Doc,
 * fills them from ALLObjectInfoItem and part records or from plain string arguments, and appends
 * them under a parent node passed in by the caller. The three geopoint and area classes collect
 * entries in a container Node and attach it to Parent only when at least one entry qualified,
 * which they report through the out flag ok. The engineer and organization classes append their
 * elements in a fixed order and leave out some optional ones when the input for them is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlKPT2
{
    /// <summary>
    /// Writes a TochnGeopointsSubParcels list with one TochnGeopointsSubParcel entry for each
    /// distinct non-empty point formula within each part of each parcel.
    /// </summary>
    public class eTochnPart_Geopoint6 : BaseXML6
    {
        /// <summary>
        /// Doc must be the document that owns Parent, because Node and its children are created by
        /// Doc and then appended to Parent. When no point qualifies, ok stays false, Parent is left
        /// untouched and Node stays detached.
        /// </summary>
        public eTochnPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnGeopointsSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem zu in zc)
            {
                ALLObjPartInfoItem[] arrP = zu.GetPartList();
                foreach (ALLObjPartInfoItem p in arrP)
                {
                    // pntList is recreated for every part, so a formula is dropped only when it
                    // repeats inside the same part. For example, part A with point formulas X, X,
                    // Y gives two entries, and part B with X gives a third.
                    List<string> pntList = new List<string>();
                    geomPointItem[] pnt = geomPointItem.GetObjectPartPoints(p.Id, true);
                    foreach (geomPointItem g in pnt)
                    {
                        // An entry element and its VellenixlNumberDefinition child are built for
                        // every point, but they are kept only when the formula check below passes;
                        // otherwise they are discarded unattached.
                        XmlNode t = Doc.CreateElement("TochnGeopointsSubParcel");
                        XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                        VellenixlNumberDefinition.InnerText = zu.zuVellenixlNumber;
                        t.AppendChild(VellenixlNumberDefinition);

                        string geopoint = g.pntFormula;
                        // Points whose formula is null or empty produce nothing.
                        if (g.pntFormula != string.Empty && g.pntFormula != null && !pntList.Contains(geopoint))
                        {
                            XmlNode Formula = Doc.CreateElement("Formula");
                            Formula.InnerText = geopoint;
                            t.AppendChild(Formula);

                            pntList.Add(geopoint);
                            XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                            // The record number comes from the part, not the point, so all entries
                            // of one part carry the same NumberRecordDefinition.
                            NumberRecordDefinition.InnerText = p.partNumberRecord;
                            t.AppendChild(NumberRecordDefinition);

                            Node.AppendChild(t);
                            ok = true;
                        }
                    }
                }
            }
            // Because of this check, an empty TochnGeopointsSubParcels element never appears in
            // the output.
            if (ok) Parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Writes a TochnAreaParcels list with one TochnAreaParcel entry for each parcel, giving its
    /// number, formula and area.
    /// </summary>
    public class eTochnArea_Geopoint6 : BaseXML6
    {
        public eTochnArea_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {

            Doc = doc;
            Node = Doc.CreateElement("TochnAreaParcels");

            ok = false;
            foreach (ALLObjectInfoItem zu in zc)
            {
                XmlNode t = Doc.CreateElement("TochnAreaParcel");
                XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                VellenixlNumberDefinition.InnerText = zu.zuVellenixlNumber;
                t.AppendChild(VellenixlNumberDefinition);

                XmlNode Formula = Doc.CreateElement("Formula");
                Formula.InnerText = zu.zuFormula;
                t.AppendChild(Formula);

                // The outer Area element wraps an inner Area element that holds the value,
                // followed by a Unit sibling.
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode ar = Doc.CreateElement("Area");
                XmlNode ei = Doc.CreateElement("Unit");
                // The "0" format writes the area with no decimal places, so 1234.4 is written as
                // 1234. The format has no separators, so the output does not depend on the
                // culture.
                ar.InnerText = zu.zuSquare.ToString("0");
                // Every entry gets the same fixed unit text.
                ei.InnerText = "055";
                Area.AppendChild(ar);
                Area.AppendChild(ei);
                t.AppendChild(Area);

                // The entry is built in full first; a parcel whose zuFormula is null or empty is
                // then dropped and does not set ok.
                if (zu.zuFormula != string.Empty && zu.zuFormula != null)
                {
                    Node.AppendChild(t);
                    ok = true;
                }
            }
            if (ok) Parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Writes a TochnAreaSubParcels list with one TochnAreaSubParcel entry for each qualifying part
    /// of each parcel, giving its formula, record number and area.
    /// </summary>
    public class eTochnAreaPart_Geopoint6 : BaseXML6
    {
        public eTochnAreaPart_Geopoint6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, out bool ok)
        {
            Doc = doc;
            Node = Doc.CreateElement("TochnAreaSubParcels");
            ok = false;
            foreach (ALLObjectInfoItem zu in zc)
            {
                ALLObjPartInfoItem[] arrP = zu.GetPartList();
                foreach (ALLObjPartInfoItem p in arrP)
                {
                    XmlNode t = Doc.CreateElement("TochnAreaSubParcel");
                    XmlNode VellenixlNumberDefinition = Doc.CreateElement("VellenixlNumberDefinition");
                    VellenixlNumberDefinition.InnerText = zu.zuVellenixlNumber;
                    t.AppendChild(VellenixlNumberDefinition);

                    XmlNode Formula = Doc.CreateElement("Formula");
                    Formula.InnerText = p.partFormula;
                    t.AppendChild(Formula);

                    XmlNode NumberRecordDefinition = Doc.CreateElement("NumberRecordDefinition");
                    NumberRecordDefinition.InnerText = p.partNumberRecord;
                    t.AppendChild(NumberRecordDefinition);

                    XmlNode Area = Doc.CreateElement("Area");
                    XmlNode ar = Doc.CreateElement("Area");
                    XmlNode ei = Doc.CreateElement("Unit");
                    // The area text is taken from dopSquareStr as it is, with commas turned into
                    // dots, so "12,5" becomes "12.5". Unlike the parcel area, this value is
                    // neither parsed nor rounded.
                    ar.InnerText = p.dopSquareStr.Replace(',', '.');
                    ei.InnerText = "055";
                    Area.AppendChild(ar);
                    Area.AppendChild(ei);
                    t.AppendChild(Area);

                    // A part is written only when it has a non-empty formula and partIsFull is not
                    // true.
                    if (p.partFormula != string.Empty && p.partFormula != null && p.partIsFull != true)
                    {
                        Node.AppendChild(t);
                        ok = true;
                    }
                }
            }
            if (ok) Parent.AppendChild(Node);
        }
    }

    /// <summary>
    /// Writes an engineer's details directly as children of parent. It sets no container Node, so a
    /// caller gets nothing from Node.
    /// </summary>
    public class eVellenixl_Engineer6 : BaseXML6
    {
        /// <summary>
        /// These four fields are set only by the first constructor; the second constructor leaves
        /// them null.
        /// </summary>
        private string _N_Certificate;
        private string _Telephone;
        private string _E_mail;
        private string _Address;

        /// <summary>
        /// Appends, in order: FamilyName, FirstName, Patronymic, NCertificate, Telephone, Address,
        /// Email, Organization. Patronymic is skipped only when o is exactly the empty string.
        /// Organization (Name plus AddressOrganization) is skipped when orgname is empty, even if
        /// orgadress has a value.
        /// </summary>
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent, bool org, string f, string i, string o, string sertificat, string telephone, string email, string address, string orgname, string orgadress)
        {
            Doc = doc;
            _N_Certificate = sertificat;
            _Telephone = telephone;
            _E_mail = email;
            _Address = address;

            XmlNode FamilyName = Doc.CreateElement("FamilyName");
            FamilyName.InnerText = f;

            XmlNode FirstName = Doc.CreateElement("FirstName");
            FirstName.InnerText = i;

            XmlNode Patronymic = Doc.CreateElement("Patronymic");
            Patronymic.InnerText = o;

            XmlNode NCertificate = Doc.CreateElement("NCertificate");
            NCertificate.InnerText = sertificat;

            XmlNode Telephone = Doc.CreateElement("Telephone");
            Telephone.InnerText = telephone;

            XmlNode Address = Doc.CreateElement("Address");
            Address.InnerText = address;

            XmlNode Email = Doc.CreateElement("Email");
            Email.InnerText = email;

            // Organization groups the organization name and address. It is appended as a single
            // unit, or not at all.
            XmlNode Organization = Doc.CreateElement("Organization");

            XmlNode Name = Doc.CreateElement("Name");
            Name.InnerText = orgname;

            XmlNode AddressOrganization = Doc.CreateElement("AddressOrganization");
            AddressOrganization.InnerText = orgadress;

            Organization.AppendChild(Name);
            Organization.AppendChild(AddressOrganization);

            parent.AppendChild(FamilyName);
            parent.AppendChild(FirstName);
            if (o != string.Empty) parent.AppendChild(Patronymic);
            parent.AppendChild(NCertificate);
            parent.AppendChild(Telephone);
            parent.AppendChild(Address);
            parent.AppendChild(Email);
            if (orgname != string.Empty) parent.AppendChild(Organization);
        }
        /// <summary>
        /// Writes the registry form of the engineer details, in order: FamilyName, FirstName,
        /// Patronymic, OGRNIP, SNILS, VellenixlEngineerRegistryNumber, DateEntering, Telephone,
        /// Address, Email, SelfRegulatoryOrganization. Patronymic, OGRNIP and Email are each left
        /// out when their argument is the empty string.
        /// </summary>
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent,string f, string i,string o,string ogrnip,string snils,string reestrnumber,DateTime reestrdate,string telephone,string email,string address,string orgname,string orgadress,string dognum, DateTime dogdate)
        {
            Doc = doc;

            XmlNode FamilyName = Doc.CreateElement("FamilyName");
            FamilyName.InnerText = f;

            XmlNode FirstName = Doc.CreateElement("FirstName");
            FirstName.InnerText = i;

            XmlNode Patronymic = Doc.CreateElement("Patronymic");
            Patronymic.InnerText = o;

            XmlNode OGRNIP = Doc.CreateElement("OGRNIP");
            OGRNIP.InnerText = ogrnip;

            XmlNode SNILS = Doc.CreateElement("SNILS");
            SNILS.InnerText = snils;

            XmlNode VellenixlEngineerRegistryNumber = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            VellenixlEngineerRegistryNumber.InnerText = reestrnumber;

            XmlNode DateEntering = Doc.CreateElement("DateEntering");
            // The registry date is written as year-month-day with a zero-padded month and day; the
            // time of day is dropped.
            DateEntering.InnerText = reestrdate.ToString("yyyy-MM-dd");

            XmlNode Telephone = Doc.CreateElement("Telephone");
            Telephone.InnerText = telephone;

            XmlNode Address = Doc.CreateElement("Address");
            Address.InnerText = address;

            XmlNode Email = Doc.CreateElement("Email");
            Email.InnerText = email;

            XmlNode SelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            // SelfRegulatoryOrganization always gets the same fixed text, whatever the arguments.
            SelfRegulatoryOrganization.InnerText = "СРО Кадастровые инженеры юга";

            parent.AppendChild(FamilyName);
            parent.AppendChild(FirstName);
            if (o != string.Empty) parent.AppendChild(Patronymic);
            if (ogrnip != string.Empty) parent.AppendChild(OGRNIP);
            parent.AppendChild(SNILS);
            parent.AppendChild(VellenixlEngineerRegistryNumber);
            parent.AppendChild(DateEntering);
            parent.AppendChild(Telephone);
            parent.AppendChild(Address);
            if (email != string.Empty) parent.AppendChild(Email);
            parent.AppendChild(SelfRegulatoryOrganization);
        }
    }

    /// <summary>
    /// Writes engineer details directly under parent, with every value passed in by the caller,
    /// including the self-regulatory organization text.
    /// </summary>
    public class eVellenixl_Engineer : BaseXML6
    {

        public eVellenixl_Engineer(XmlDocument doc, XmlNode parent, string FamilyName, string FirstName, string Patronymic, string SNILS,
            string VellenixlEngineerRegistryNumber, string Telephone, string Email, string Address,
            string orgname, string AddressOrganization, string SelfRegulatoryOrganization)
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

            XmlNode Organization = Doc.CreateElement("Organization");

            XmlNode Name = Doc.CreateElement("Name");
            Name.InnerText = orgname;

            XmlNode AddressOrga = Doc.CreateElement("AddressOrganization");
            AddressOrga.InnerText = AddressOrganization;

            XmlNode xSelfRegulatoryOrganization = Doc.CreateElement("SelfRegulatoryOrganization");
            xSelfRegulatoryOrganization.InnerText = SelfRegulatoryOrganization;

            Organization.AppendChild(Name);
            Organization.AppendChild(AddressOrga);

            parent.AppendChild(xFamilyName);
            parent.AppendChild(xFirstName);
            // Patronymic is treated as empty after trailing spaces are trimmed, so "  " leaves it
            // out. Patronymic must be non-null, since TrimEnd is called on it.
            if (Patronymic.TrimEnd(new char[]{' '}) != string.Empty) parent.AppendChild(xPatronymic);
            parent.AppendChild(xSNILS);
            parent.AppendChild(xVellenixlEngineerRegistryNumber);
            parent.AppendChild(xTelephone);
            parent.AppendChild(xAddress);
            parent.AppendChild(xEmail);
            // Organization is written only when both the name and the address are non-empty; if
            // either is empty, both are left out.
            if (orgname != string.Empty && AddressOrganization != string.Empty) parent.AppendChild(Organization);
            // SelfRegulatoryOrganization is always appended last.
            parent.AppendChild(xSelfRegulatoryOrganization);
   

        }
    }

    /// <summary>
    /// Builds an organization element whose tag name is the Type argument and appends it to parent.
    /// </summary>
    public class eVellenixl_Organization6 : BaseXML6
    {
        /// <summary>
        /// Holds the tFIO6 created for the Officer entry.
        /// </summary>
        private tFIO6 _fio;

        /// <summary>
        /// Children are appended to Node in this order: Name, Code_OGRN, INN, then whatever tFIO6
        /// adds, then Telephone, E_mail and Address.
        /// </summary>
        public eVellenixl_Organization6(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN, string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);

            XmlNode xName = Doc.CreateElement("Name");
            xName.InnerText = Name;

            XmlNode xOGRN = Doc.CreateElement("Code_OGRN");
            xOGRN.InnerText = OGRN;

            XmlNode xINN = Doc.CreateElement("INN");
            xINN.InnerText = INN;

            Node.AppendChild(xName);
            Node.AppendChild(xOGRN);
            // INN is written only when its length is exactly 10. A value of any other length, for
            // example 12 characters, is left out without notice.
            if (INN.Length == 10) Node.AppendChild(xINN);

            // Created after Name, Code_OGRN and INN are appended, so anything it adds to Node goes
            // between them and the contact elements that follow.
            _fio = new tFIO6(Doc, Node, "Officer", f, i, o);

            XmlNode xTelephone = Doc.CreateElement("Telephone");
            xTelephone.InnerText = telephone;

            XmlNode xEmail = Doc.CreateElement("E_mail");
            xEmail.InnerText = email;

            XmlNode xOrganizationAddress = Doc.CreateElement("Address");
            xOrganizationAddress.InnerText = address;
            
            Node.AppendChild(xTelephone);
            Node.AppendChild(xEmail);
            Node.AppendChild(xOrganizationAddress);

            parent.AppendChild(Node);
        }
    }
}
