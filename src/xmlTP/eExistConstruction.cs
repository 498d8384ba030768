/*
 * Builds one ExistConstruction XML element for a construction object, with every node created
 * through Doc and the root kept in the inherited Node field. The constructor sets the
 * VellenixlNumber attribute first, then appends optional children in a fixed order: previous block
 * numbers, old numbers, parent parcel numbers, assignation, name, exploitation years, floors, key
 * parameters and address. Each of these sections is appended only when its source data is
 * non-empty. Last, it hands Node to eEntity_Spatial for the object's contours and to
 * eExtSubConstruction for sub-construction data. The constructor never appends Node to Doc itself.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using xmlTP;

namespace xmlTP
{
    /// <summary>
    /// Класс ExistConstruction
    /// </summary>
    public class eExistConstruction : BaseXML
    {
       
       /// <summary>
       /// Создание  ExistConstruction
       /// </summary>
       /// <param name="doc">Документ</param>
       /// <param name="obj">объект типа</param>
       /// <param name="CoordSys_GUID">Заполняется в случае использования местной с/к</param>
       public eExistConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID,bool changeXY, string path)
       {
            // Doc must be assigned first, because every CreateElement and AddAttribute call below
            // goes through it.
            Doc     =doc;

            XmlNode XML_object = Doc.CreateElement("ExistConstruction");
            // All later sections append to Node, so the order of the AppendChild calls below is
            // the order of child elements in the output.
            Node =XML_object; // ExistConstruction
            
            // The vellenixl number is an attribute of the root element, so it must be set before
            // any child element is appended.
            AddAttribute(Doc, Node,"VellenixlNumber", obj.oksVellenixlNumber, true);

            // Previous numbers are looked up by the object's Id and the Block file type, and each
            // record becomes one VellenixlBlock whose text is its number.
            AllPrevVellenixlNumber[] cadblock = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Block);
            // An empty block list leaves out the whole VellenixlBlocks wrapper, so no empty
            // container element is written.
            if(cadblock.Length!=0)
            {
                XmlNode BlockXML = Doc.CreateElement("VellenixlBlocks");
                foreach(AllPrevVellenixlNumber block in cadblock)
                {
                    XmlNode BlocXML = Doc.CreateElement("VellenixlBlock");
                    // The value goes in through InnerText, so XmlDocument escapes any markup
                    // characters in the number.
                    BlocXML.InnerText = block.VellenixlNumber;

                    BlockXML.AppendChild(BlocXML);
                }
                // The wrapper is attached only after all its VellenixlBlock children are filled.
                Node.AppendChild(BlockXML);
            }

            // Old numbers are read with the OKS file type, while the vellenixl blocks above use
            // the Block type; swapping the type reads a different set of records.
            AllOldNumber[] oldnubmers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKS);
            if(oldnubmers.Length!=0)
            {
                XmlNode OldNuberXML = Doc.CreateElement("OldNumbers");
                foreach(AllOldNumber oldnumb in oldnubmers)
                {
                    XmlNode oldXML = Doc.CreateElement("OldNumber");
                    // Each old-number record becomes one OldNumber element with four attributes,
                    // and Date is taken from the record's DateXML property.
                    AddAttribute(Doc, oldXML, "Number", oldnumb.Number, true);
                    AddAttribute(Doc, oldXML, "Type", oldnumb.Type_Number, true);
                    AddAttribute(Doc, oldXML, "Date", oldnumb.DateXML, true);
                    AddAttribute(Doc, oldXML, "Organ", oldnumb.Organ, true);
                    OldNuberXML.AppendChild(oldXML);
                }
                Node.AppendChild(OldNuberXML);
            }
              
            // Parent numbers come from the land parcels linked to the object, one VellenixlNumber
            // per parcel, in the order GetParcelList returns them.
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
            
       
            // The element is created before the emptiness check, but it is appended only when
            // oksAssignationCode is not empty; otherwise it is simply discarded.
            XmlNode XML_14_1 = Doc.CreateElement("AssignationName");
            XML_14_1.InnerText =  obj.oksAssignationCode;

            if (obj.oksAssignationCode != string.Empty)
                Node.AppendChild(XML_14_1); // AssignationName
            
            if (obj.oksName != string.Empty)
            {
                XmlNode XML_14_3 = Doc.CreateElement("Name");
                XML_14_3.InnerText =obj.oksName;
                Node.AppendChild(XML_14_3); //Name
            }

            // The element is written when at least one year is present, and both attributes are
            // still passed. For example, a known YearBuilt with an empty YearUsed still produces
            // ExploitationChar.
            if (obj.oksYearBuilt != string.Empty || obj.oksYearUsed != string.Empty)
            {
                XmlNode XML_14_7 = Doc.CreateElement("ExploitationChar");
                AddAttribute(Doc, XML_14_7, "YearBuilt", obj.oksYearBuilt, true);
                AddAttribute(Doc, XML_14_7, "YearUsed", obj.oksYearUsed, true);
                Node.AppendChild(XML_14_7);//ExploitationChar

            }
                       
            // Same rule as the exploitation years: one non-empty floor count is enough to write
            // Floors with both attributes.
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                XmlNode XML_14_8 = Doc.CreateElement("Floors");
                AddAttribute(Doc, XML_14_8, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, XML_14_8, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(XML_14_8); //Floors
            }
                                 
            string KXML = obj.oksKeyCodeTXT;

            if (KXML != string.Empty)
            {
                // oksKeyCodeTXT holds pairs separated by '|', each as type:value. For example,
                // "A:1|B:2" gives two KeyParameter elements (Type A Value 1, Type B Value 2). A
                // part "D:3:4" gives Type D Value 3 and drops the rest.
                string[] Knodes = KXML.Split('|');
                XmlNode XML_KeyParameters = Doc.CreateElement("KeyParameters");

                foreach (string kn in Knodes)
                {
                    // A part without a colon is skipped.
                    string[] nade = kn.Split(':');
                    if (nade.Length < 2)
                        continue;

                    XmlNode XML_for = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, XML_for, "Type", nade[0], false);
                    AddAttribute(Doc, XML_for, "Value", nade[1], false);

                    XML_KeyParameters.AppendChild(XML_for);
                }
                // The wrapper is appended even when every part was skipped for lacking a colon, so
                // an empty KeyParameters element can be written.
                Node.AppendChild(XML_KeyParameters);
            }
         
            /// Адрес
            XmlNode XML_Address =Doc.CreateElement("Address");
            // The Address element is built in full regardless, but fAddress becomes true only when
            // the KLADR string is non-empty. An address with a city or street but no KLADR code is
            // therefore dropped entirely.
            bool fAddress=false;
           
            // Every address part is derived from obj.zuAddress through refKLADR helpers. The call
            // order fixes the child order: OKATO, KLADR, PostalCode, Region, then the named
            // levels, then Other and Note.
            string  _okato     =kiCommonType.refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, XML_Address, "OKATO", _okato,false);
           
            string  _kladr     =kiCommonType.refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, XML_Address, "KLADR", _kladr,true);
            if (_kladr != string.Empty)
                fAddress = true;

            string  _postindex =kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, XML_Address, "PostalCode", _postindex,false);
           
            // The region code is taken from the address together with the land parcel's vellenixl
            // number zuVellenixlNumber, not from the building's number.
            string  _regcode   =kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress,obj.zuVellenixlNumber);
            // Region is the second code passed to AddNode with true, alongside KLADR, while OKATO
            // and PostalCode pass false.
            AddNode(Doc, XML_Address, "Region", _regcode,true);
           
            KLADRLevel r       =kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
            // Each KLADRLevel is appended only when its name is non-empty, so missing levels leave
            // no empty District, City or similar element.
            if (!r.isEmptyName)
            {
                XmlNode XML_X_District =Doc.CreateElement("District");
                AddAttribute(Doc, XML_X_District, "Name",r.NameLevel, false);
                AddAttribute(Doc, XML_X_District, "Type",r.TypeLevel, false);
                XML_Address.AppendChild(XML_X_District); //3 An_11_1
            }
          
            // Levels are appended from larger to smaller units: district, city, urban district,
            // soviet village, locality, street.
            KLADRLevel c       =kiCommonType.refKLADR.XMLCity(obj.zuAddress);
            if (!c.isEmptyName)
            {
                XmlNode XML_X_City =Doc.CreateElement("City");
                AddAttribute(Doc, XML_X_City, "Name",c.NameLevel, false);
                AddAttribute(Doc, XML_X_City, "Type",c.TypeLevel, false);
                XML_Address.AppendChild(XML_X_City); //4 An_11_2
            }

            KLADRLevel um      =kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!um.isEmptyName)
            {
                XmlNode XML_X_UrbanDistrict =Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, XML_X_UrbanDistrict, "Name",um.NameLevel, false);
                AddAttribute(Doc, XML_X_UrbanDistrict, "Type",um.TypeLevel, false);
                XML_Address.AppendChild(XML_X_UrbanDistrict); //5 An_11_3
            }

            KLADRLevel sm      =kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
            if (!sm.isEmptyName)
            {
                XmlNode XML_X_SovietVillage =Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, XML_X_SovietVillage, "Name",sm.NameLevel, false);
                AddAttribute(Doc, XML_X_SovietVillage, "Type",sm.TypeLevel, false);
                XML_Address.AppendChild(XML_X_SovietVillage);  //6 An_11_4
            }

            KLADRLevel l       =kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
            if (!l.isEmptyName)
            {
                XmlNode XML_X_Location =Doc.CreateElement("Locality");
                AddAttribute(Doc, XML_X_Location, "Name",l.NameLevel, false);
                AddAttribute(Doc, XML_X_Location, "Type",l.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Location);  //7 An_11_5
            }

            KLADRLevel st      =kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
            if (!st.isEmptyName)
            {
                XmlNode XML_X_Street =Doc.CreateElement("Street");
                AddAttribute(Doc, XML_X_Street, "Name",st.NameLevel, false);
                AddAttribute(Doc, XML_X_Street, "Type",st.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Street);  //8 24: An_11_6
            }

            // Level1, Level2, Level3 and Apartment put NameLevel into a Value attribute instead of
            // the Name attribute used by the area and street levels above.
            KLADRLevel level1  =kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode XML_X_Level1 =Doc.CreateElement("Level1");
                AddAttribute(Doc, XML_X_Level1, "Value",level1.NameLevel, false);
                AddAttribute(Doc, XML_X_Level1, "Type",level1.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level1);  //9 25: An_11_7
            }

            KLADRLevel level2  =kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode XML_X_Level2 =Doc.CreateElement("Level2");
                AddAttribute(Doc, XML_X_Level2, "Value",level2.NameLevel, false);
                AddAttribute(Doc, XML_X_Level2, "Type",level2.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level2);  //10 26: An_11_8
            }

            KLADRLevel level3  =kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode XML_X_Level3 =Doc.CreateElement("Level3");
                AddAttribute(Doc, XML_X_Level3,  "Value",level3.NameLevel, false);
                AddAttribute(Doc, XML_X_Level3, "Type",level3.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Level3);  //11 27: An_11_9
            }

            KLADRLevel apartment =kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode XML_X_Apartment =Doc.CreateElement("Apartment");
                AddAttribute(Doc, XML_X_Apartment, "Value",apartment.NameLevel, false);
                AddAttribute(Doc, XML_X_Apartment, "Type",apartment.TypeLevel, false);
                XML_Address.AppendChild(XML_X_Apartment);	//12 An_11_10
            }

            // Other and Note are the last children of Address and are added through AddNode with
            // false, like OKATO and PostalCode.
            string  _other =kiCommonType.refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, XML_Address, "Other", _other,false);
           
            string  _note  =kiCommonType.refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, XML_Address, "Note", _note,false);

            // Appending here, after all address children are built, keeps Address after
            // KeyParameters and before the spatial and sub-construction data added below.
            if (fAddress)
                Node.AppendChild(XML_Address); // Address
            
            /// Описание местоположения
            eEntity_Spatial Entity_Spatial = new eEntity_Spatial(Doc, Node,
                geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OKS, obj.oksVellenixlNumber),
                CoordSys_GUID, changeXY, true);

           ///extSubConstruction
         
           eExtSubConstruction extSubConstruction = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path);
           
        }
    }
}
