/*
 * Builds a NewUncompleted element for an object that is under construction and leaves it in the
 * inherited Node field. It is never appended to doc here. Children are added in a fixed order:
 * blocks, old numbers, parent parcel numbers, method, previous numbers, assignation, key
 * parameters, address, the spatial description from eEntity_Spatial, and readiness. Every list
 * block is skipped when its list is empty. The Address and AssignationName elements are always
 * present. Address parts come from refKLADR calls on obj.zuAddress, and each named level is
 * written only when its name is non-empty.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using xmlTP;

namespace xmlTP
{
    /// <summary>
    /// Класс NewUnderConstruction
    /// </summary>
    public class eNewUnderConstruction : BaseXML
    {
        /// <summary>
        /// Создание NewUndercConstruction
        /// </summary>
        /// <param name="doc">Документа</param>
        /// <param name="obj">объект типа</param>
        /// <param name="CoordSys_GUID">заполняется в случае использования местной системы координат</param>
        public eNewUnderConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod)
        {
            // The element name NewUncompleted differs from the class name; it is the name used in
            // the output.
            Doc = doc;

            // Not attached to doc or to any parent here; callers reach the finished element
            // through Node.
            XmlNode XML_object = Doc.CreateElement("NewUncompleted");
            // Every append below goes through Node, so it must be set before the first block.
            Node = XML_object; // NewUncompleted

             // Unlike the existing-object builders, this one writes no VellenixlNumber attribute,
             // because a new object has no number yet.
             AllPrevVellenixlNumber[] cadblock = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Block);
            // An empty list writes no VellenixlBlocks wrapper at all, not even an empty one.
            if(cadblock.Length!=0)
            {
                XmlNode BlockXML = Doc.CreateElement("VellenixlBlocks");
                foreach(AllPrevVellenixlNumber block in cadblock)
                {
                    XmlNode BlocXML = Doc.CreateElement("VellenixlBlock");
                    // One VellenixlBlock per block number, in the order the lookup returns them.
                    BlocXML.InnerText = block.VellenixlNumber;

                    BlockXML.AppendChild(BlocXML);
                }
                Node.AppendChild(BlockXML);
            }

            // Old numbers are read with the OKS file type for this object's Id.
            AllOldNumber[] oldnubmers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
            if(oldnubmers.Length!=0)
            {
                XmlNode OldNuberXML = Doc.CreateElement("OldNumbers");
                foreach(AllOldNumber oldnumb in oldnubmers)
                {
                    XmlNode oldXML = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, oldXML, "Number", oldnumb.Number, true);
                    AddAttribute(Doc, oldXML, "Type", oldnumb.Type_Number, true);
                    AddAttribute(Doc, oldXML, "Date", oldnumb.DateXML, true);
                    AddAttribute(Doc, oldXML, "Organ", oldnumb.Organ, true);
                    OldNuberXML.AppendChild(oldXML);
                }
                Node.AppendChild(OldNuberXML);
            }
            // The parent numbers are the vellenixl numbers of the land plots linked to the object,
            // one VellenixlNumber each.
            ALLParcelInfoItem[] parcels = obj.GetParcelList();

            if(parcels.Length!=0)
            {
                XmlNode parcelsXML = Doc.CreateElement("ParentVellenixlNumbers");
                foreach(ALLParcelInfoItem parcel in parcels)
                {
                    XmlNode parcelXML = Doc.CreateElement("VellenixlNumber");
                    parcelXML.InnerText = parcel.zuVellenixlNumber;

                    parcelsXML.AppendChild(parcelXML);
                }
                Node.AppendChild(parcelsXML);
            }
            
            // Способ образования объекта
            if (metod!= string.Empty)
            {
                XmlNode XML_metod = Doc.CreateElement("Method");
                XML_metod.InnerText=metod;
                Node.AppendChild(XML_metod);
            }

            // These previous numbers use the OKS file type, not Block, so they are a different
            // list from the VellenixlBlocks above.
            AllPrevVellenixlNumber[] cadnumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OKS);
            if(cadnumber.Length!=0)
            {
                XmlNode cadsXML = Doc.CreateElement("PrevVellenixlNumbers");
                foreach(AllPrevVellenixlNumber cadXML in cadnumber)
                {
                    XmlNode cadnumXML = Doc.CreateElement("VellenixlNumber");
                    cadnumXML.InnerText = cadXML.VellenixlNumber;
                    cadsXML.AppendChild(cadnumXML);
                }
                Node.AppendChild(cadsXML);
            }

            // AssignationName is always appended here, even when the code is empty, unlike the
            // existing-object builders.
            XmlNode XML_14_1 = Doc.CreateElement("AssignationName");
            // The code is written as stored. No lookup or translation happens here.
            XML_14_1.InnerText = obj.oksAssignationCode;
                Node.AppendChild(XML_14_1); // AssignationName

            // Example: "01:12,5|02:3" gives two KeyParameter elements, Type "01" with Value "12,5"
            // and Type "02" with Value "3". The comma is not turned into a point here.
            string KXML = obj.oksKeyCodeTXT;

            if (KXML != string.Empty)
            {
                // The key string uses the same "Type:Value|..." format; a part without a colon
                // is skipped.
                string[] Knodes = KXML.Split('|');
                XmlNode XML_KeyParameters = Doc.CreateElement("KeyParameters");

                foreach (string kn in Knodes)
                {
                    // For "a:b:c" only Type "a" and Value "b" are written; pieces after the second
                    // colon are dropped.
                    string[] nade = kn.Split(':');
                    if (nade.Length < 2)
                        continue;

                    XmlNode XML_for = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, XML_for, "Type", nade[0], false);
                    AddAttribute(Doc, XML_for, "Value", nade[1], false);

                    XML_KeyParameters.AppendChild(XML_for);
                }
                // Appended even when every piece was skipped, so a non-empty string with no colon
                // anywhere gives an empty KeyParameters element.
                Node.AppendChild(XML_KeyParameters);
            }

            /// Адрес
            XmlNode XML_Address = Doc.CreateElement("Address");

            // This builder has no fAddress check: Address is always appended, even when it has no
            // KLADR code and no other fields.
            string _okato = kiCommonType.refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, XML_Address, "OKATO", _okato, false);

            string _kladr = kiCommonType.refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, XML_Address, "KLADR", _kladr, true);

            string _postindex = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, XML_Address, "PostalCode", _postindex, false);

            // The region depends on both the address and the land plot's vellenixl number, not on
            // the address alone.
            string _regcode = kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, XML_Address, "Region", _regcode, true);

            // The named levels below are appended in this order, district down to apartment, and
            // that order is their order inside Address.
            KLADRLevel r = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            if (!r.isEmptyName)
            {
                XmlNode XML_X_District = Doc.CreateElement("District");
                AddAttribute(Doc, XML_X_District, "Name", r.NameLevel, false);
                AddAttribute(Doc, XML_X_District, "Type", r.TypeLevel, false);
                XML_Address.AppendChild(XML_X_District); //3 An_11_1
            }

            KLADRLevel c = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!c.isEmptyName)
            {
                XmlNode XML_X_City = Doc.CreateElement("City");
                AddAttribute(Doc, XML_X_City, "Name", c.NameLevel, false);
                AddAttribute(Doc, XML_X_City, "Type", c.TypeLevel, false);
                XML_Address.AppendChild(XML_X_City); //4 An_11_2
            }

            KLADRLevel um = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!um.isEmptyName)
            {
                XmlNode XML_X_UrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, XML_X_UrbanDistrict, "Name", um.NameLevel, false);
                AddAttribute(Doc, XML_X_UrbanDistrict, "Type", um.TypeLevel, false);
                XML_Address.AppendChild(XML_X_UrbanDistrict); //5 An_11_3
            }

            KLADRLevel sm = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!sm.isEmptyName)
            {
                XmlNode XML_X_SovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, XML_X_SovietVillage, "Name", sm.NameLevel, false);
                AddAttribute(Doc, XML_X_SovietVillage, "Type", sm.TypeLevel, false);
                XML_Address.AppendChild(XML_X_SovietVillage);  //6 An_11_4
            }

            KLADRLevel l = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!l.isEmptyName)
            {
                // The element is named Locality although the lookup is XMLLocation.
                XmlNode XML_X_Location = Doc.CreateElement("Locality");
                AddAttribute(Doc, XML_X_Location, "Name", l.NameLevel, false);
                AddAttribute(Doc, XML_X_Location, "Type", l.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Location);  //7 An_11_5
            }

            KLADRLevel st = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!st.isEmptyName)
            {
                XmlNode XML_X_Street = Doc.CreateElement("Street");
                AddAttribute(Doc, XML_X_Street, "Name", st.NameLevel, false);
                AddAttribute(Doc, XML_X_Street, "Type", st.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Street);  //8 24: An_11_6
            }

            // From this level on the text goes into a Value attribute, not Name.
            KLADRLevel level1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode XML_X_Level1 = Doc.CreateElement("Level1");
                AddAttribute(Doc, XML_X_Level1, "Value", level1.NameLevel, false);
                AddAttribute(Doc, XML_X_Level1, "Type", level1.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level1);  //9 25: An_11_7
            }

            KLADRLevel level2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode XML_X_Level2 = Doc.CreateElement("Level2");
                AddAttribute(Doc, XML_X_Level2, "Value", level2.NameLevel, false);
                AddAttribute(Doc, XML_X_Level2, "Type", level2.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level2);  //10 26: An_11_8
            }

            KLADRLevel level3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode XML_X_Level3 = Doc.CreateElement("Level3");
                AddAttribute(Doc, XML_X_Level3,  "Value", level3.NameLevel, false);
                AddAttribute(Doc, XML_X_Level3, "Type", level3.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level3);  //11 27: An_11_9
            }

            KLADRLevel apartment = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode XML_X_Apartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, XML_X_Apartment, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, XML_X_Apartment, "Type", apartment.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Apartment);	//12 An_11_10
            }

            // Other and Note come after all the named levels, so they are the last children of
            // Address.
            string _other = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, XML_Address, "Other", _other, false);

            string _note = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, XML_Address, "Note", _note, false);

            // Address is attached only after all its children are built, and it lands after
            // KeyParameters and before the spatial description.
            Node.AppendChild(XML_Address);

            /// Описание местоположения
            eEntity_Spatial Entity_Spatial = new eEntity_Spatial(Doc, Node,
                geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OKS, obj.oksVellenixlNumber),
                CoordSys_GUID ,changeXY, true);

            // DegreeReadiness is appended after the spatial description, so it is the last child;
            // the text is oksDegreeReadiness.ToString() with the current culture's formatting.
            XmlNode Degree_Readiness = Doc.CreateElement("DegreeReadiness");
            Degree_Readiness.InnerText = obj.oksDegreeReadiness.ToString();

            // This is the last append, so DegreeReadiness always closes the NewUncompleted
            // element.
            Node.AppendChild(Degree_Readiness);            
        }
    }
}
