/*
 * Builds parts of an XML document through the DOM: cadastral engineer and organization details, a
 * list of coordinate systems, and a Package element whose content depends on the target code of
 * the first object's parent file. Each class inherits Doc and Node from BaseXML9 and sets Doc from
 * its constructor argument before creating any element, so every new element belongs to that
 * document. The engineer and organization classes write into a parent supplied by the caller. The
 * coordinate-system and package classes build their own root in Node for the caller to attach.
 * ePackage6 picks another builder class by target code and hands it the parcel content.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using kiCommonType;
using aldeLia;
using alvaVel;

namespace xmlMP9_R03
{
    /// <summary>
    /// функция описания кадастрового инженера
    /// </summary>
    public class eVellenixl_Engineer6 : BaseXML9
    {
        /// <summary>
        /// The order in which elements are created does not matter; only the later AppendChild
        /// calls set child order under parent. Patronymic, OGRNIP, Email and Organization are
        /// skipped only when their argument equals the empty string, and every other element is
        /// always written.
        /// </summary>
        public eVellenixl_Engineer6(XmlDocument doc, XmlNode parent, string f, string i, string o, string ogrnip, string snils, string reestrnumber, DateTime reestrdate, string telephone, string email, string address, string orgname, string orgadress, string dognum, DateTime dogdate)
        {
            Doc = doc;
            XmlNode xn;
            xn = Doc.CreateElement("FamilyName");
            xn.InnerText = f;
            XmlNode xn2;
            xn2 = Doc.CreateElement("FirstName");
            xn2.InnerText = i;
            XmlNode xn3;
            xn3 = Doc.CreateElement("Patronymic");
            xn3.InnerText = o;
            XmlNode xn4;
            xn4 = Doc.CreateElement("OGRNIP");
            xn4.InnerText = ogrnip;
            XmlNode xn5;
            xn5 = Doc.CreateElement("SNILS");
            xn5.InnerText = snils;
            XmlNode xn6;
            xn6 = Doc.CreateElement("VellenixlEngineerRegistryNumber");
            xn6.InnerText = reestrnumber;
            XmlNode xn7;
            xn7 = Doc.CreateElement("DateEntering");
            // The date is written as a four-digit year, a two-digit month and a two-digit day
            // joined by hyphens, and the time part is dropped.
            xn7.InnerText = reestrdate.ToString("yyyy-MM-dd");
            XmlNode xn8;
            xn8 = Doc.CreateElement("Telephone");
            xn8.InnerText = telephone;
            XmlNode xn9;
            xn9 = Doc.CreateElement("Address");
            xn9.InnerText = address;
            XmlNode xn10;
            xn10 = Doc.CreateElement("Email");
            xn10.InnerText = email;
            XmlNode xn11;
            xn11 = Doc.CreateElement("Organization");
            XmlNode xn12;
            xn12 = Doc.CreateElement("Name");
            xn12.InnerText = orgname;
            XmlNode xn13;
            xn13 = Doc.CreateElement("AddressOrganization");
            xn13.InnerText = orgadress;

            #region добавил
            XmlNode xn18xsd;
            xn18xsd = Doc.CreateElement("SelfRegulatoryOrganization");
            // This text is fixed and is not taken from any constructor argument.
            xn18xsd.InnerText = "СРО Кадастровые инженеры юга";
            #endregion

            // Organization gets its two children before it is attached, and it is attached only
            // when orgname is non-empty.
            xn11.AppendChild(xn12);
            xn11.AppendChild(xn13);
            parent.AppendChild(xn);
            parent.AppendChild(xn2);
            if (o != "") parent.AppendChild(xn3);
            if (ogrnip != "") parent.AppendChild(xn4);
            parent.AppendChild(xn5);
            parent.AppendChild(xn6);
            parent.AppendChild(xn7);
            parent.AppendChild(xn8);
            parent.AppendChild(xn9);
            if (email != "") parent.AppendChild(xn10);
            if (orgname != "") parent.AppendChild(xn11);

            #region добавил
            // It goes after the optional Organization and before AgreementCadWork, whichever
            // optional elements were skipped.
            parent.AppendChild(xn18xsd);
            #endregion

            // The agreement block always comes last; its Name is constant text, and only the
            // number and date vary.
            XmlNode xn14;
            xn14 = Doc.CreateElement("AgreementCadWork");
            XmlNode xn15;
            xn15 = Doc.CreateElement("Name");
            xn15.InnerText = "Договор на выполнение кадастровых работ";
            XmlNode xn16;
            xn16 = Doc.CreateElement("NumberAgreement");
            xn16.InnerText = dognum;
            XmlNode xn17;
            xn17 = Doc.CreateElement("DateAgreement");
            xn17.InnerText = dogdate.ToString("yyyy-MM-dd");
            xn14.AppendChild(xn15);
            xn14.AppendChild(xn16);
            xn14.AppendChild(xn17);
            parent.AppendChild(xn14);
        }
    }

    public class eVellenixl_Organization6 : BaseXML9
    {

        tFIO6 _fio;

        /// <summary>
        /// Type names the root element, so one builder serves any organization role. Its children
        /// are Name, Code_OGRN and an optional INN, then whatever tFIO6 adds under Node as
        /// "Officer", then Telephone, E_mail and Address. Node is added to parent last.
        /// </summary>
        public eVellenixl_Organization6(XmlDocument doc, XmlNode parent, string Type, string Name, string OGRN,string INN, string f, string i, string o, string telephone, string email, string address)
        {
            Doc = doc;
            Node = Doc.CreateElement(Type);
            XmlNode xn;
            xn = Doc.CreateElement("Name");
            xn.InnerText = Name;
            XmlNode xn2;
            xn2 = Doc.CreateElement("Code_OGRN");
            xn2.InnerText = OGRN;

            XmlNode xn15;
            xn15 = Doc.CreateElement("INN");
            xn15.InnerText = INN;


            Node.AppendChild(xn);
            Node.AppendChild(xn2);
            // INN is written only when it is exactly 10 characters long, so a 12-character value
            // or an empty one is silently left out.
            if (INN.Length == 10) Node.AppendChild(xn15);

            // This is constructed after the INN step, so anything it places under Node comes
            // before the contact elements; the field keeps the instance.
            _fio = new tFIO6(Doc, Node, "Officer", f, i, o);
            
            
            XmlNode xn8;
            xn8 = Doc.CreateElement("Telephone");
            xn8.InnerText = telephone;
            XmlNode xn9;
            xn9 = Doc.CreateElement("E_mail");
            xn9.InnerText = email;
            XmlNode xn10;
            xn10 = Doc.CreateElement("Address");
            xn10.InnerText = address;
            Node.AppendChild(xn8);
            Node.AppendChild(xn9);
            Node.AppendChild(xn10);
            parent.AppendChild(Node);
        }

    }

    /// <summary>
    /// формирование системы координат
    /// </summary>
    public class eCoord_Systems6 : BaseXML9
    {
        /// <summary>
        /// true - если нет карточки -> используется аналитика
        /// </summary>
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            // The result starts as true, so an empty array, or objects with no points, count as
            // the analytic case.
            bool res = true;
            foreach (ALLObjectInfoItem x in objs)
            {
                // получаем точки
                geomPointItem[] arrP = geomPointItem.GetObjectPoints(x.Id, true);
                foreach (geomPointItem p in arrP)
                {
                    // A single point whose method code is neither of the two listed values makes
                    // the result false. Nothing breaks out of the loops, so the outcome depends
                    // only on whether any such point exists.
                    if ((p.pntMethod != "692006000000") && (p.pntMethod != "692003000000")) // в xg2 2006 - (координаты определены) и 3 - (точки основы геодезической сети)
                    { res = false; }
                }
            }
            return res;
        }

        /// <summary>
        /// добавляет записи об используемых системах координатаат
        /// </summary>
        /// <param name="GUID_coord_sys">GUID карточки</param>
        /// <param name="name">имя системы координат</param>
        /// <param name="desc">описание СК</param>
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            // Distinct id and name pairs are collected first, then one CoordSystem with CsId and
            // Name attributes is written per pair, in first-seen order.
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");

            List<string> lst = new List<string>();
            foreach (ALLObjectInfoItem obj in arrObj)
            {
                // The default id is "Id" plus the passed GUID. It is replaced for an object whose
                // zuNoteZON has a second dot-separated part: a note "A.B7.C" gives "IdB7". With no
                // dot, the default stays.
                string cs_id = "Id" + GUID_coord_sys;
                string name1 = obj.zuSystemCoord;
                if (!string.IsNullOrEmpty(obj.zuNoteZON))
                {
                    string[] zoneParts = obj.zuNoteZON.Split('.');
                    if (zoneParts.Length > 1)
                        cs_id = "Id" + zoneParts[1];
                }
                // Pairs are keyed as id|name, so two objects with the same id but different names
                // produce two CoordSystem elements.
                if (!lst.Contains(cs_id + "|" + name1)) lst.Add(cs_id + "|" + name1);
            }
            foreach (string str in lst)
            {
                // Splitting on '|' puts the id in data[0] and the name in data[1].
                string[] data = str.Split('|');
                // используем систему координат
                XmlNode xn = Doc.CreateElement("CoordSystem");
                AddAttribute(Doc, xn, "CsId", data[0], false);
                AddAttribute(Doc, xn, "Name", data[1], false);

                Node.AppendChild(xn);
            }
        }

    }

    /// <summary>
    /// определение пакета метаданных о пространственных данных
    /// </summary>
    public class ePackage6 : BaseXML9
    {
        /// <summary>
        /// This is filled by eFormParcels6 through ref, and only on the last branch; otherwise it
        /// stays empty.
        /// </summary>
        public string usecode = "";
        public ePackage6(XmlDocument doc, ALLObjectInfoItem[] arrObj, string CoordSys_GUID, bool changeXY, int xml3, bool EZPChild, xmlMP.frmRubric frmRub, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("Package");
            // Only arrObj[0] decides the branch, so arrObj must hold at least one object, and all
            // objects are handled as if they shared its target code.
            if (arrObj[0].FileParent.flTargetCode == "14" || arrObj[0].FileParent.flTargetCode == "20")
            {
                // The created instance is not kept; Node is passed to it as the parent to write
                // into.
                new ePartionSubParcel6(Doc, Node, arrObj, CoordSys_GUID, changeXY, frmRub, dest, true);
            }
            else if (arrObj[0].FileParent.flTargetCode == "7" || arrObj[0].FileParent.flTargetCode == "8" || arrObj[0].FileParent.flTargetCode == "15" || arrObj[0].FileParent.flTargetCode == "18" || arrObj[0].FileParent.flTargetCode == "19")
            {
                // A single object becomes one SpecifyParcel directly under Package. Several
                // objects become SpecifyParcelApproximal entries under one
                // SpecifyParcelsApproximal wrapper, with the boolean argument set to true or false
                // to match.
                if (arrObj.Length == 1)
                {
                    foreach (ALLObjectInfoItem obj in arrObj)
                    {
                        XmlNode xn2 = new eSpecifyParcels6(Doc, "SpecifyParcel", obj, CoordSys_GUID, changeXY, true, frmRub, dest).Node;
                        Node.AppendChild(xn2);
                    }
                }
                else
                {
                    XmlNode xn = Doc.CreateElement("SpecifyParcelsApproximal");
                    foreach (ALLObjectInfoItem obj in arrObj)
                    {
                        XmlNode xn2 = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", obj, CoordSys_GUID, changeXY, false, frmRub, dest).Node;
                        xn.AppendChild(xn2);
                    }
                    Node.AppendChild(xn);
                }
            }
            else // FormParcel
            {                
                // Every other target code lands here, including an empty one.
                XmlNode xn = new eFormParcels6(Doc, arrObj, CoordSys_GUID, changeXY, xml3, frmRub, dest, ref usecode).Node;
                Node.AppendChild(xn);
            }
        }
        
    }
}
