/*
 * Builds the "NewConstruction" XML element for one object under construction. It collects linked
 * numbers, parcels, the formation method, descriptive characteristics, the address and contours.
 * Sections are appended to Node in a fixed order, and optional lists are omitted when their
 * lookups return nothing. The address is parsed from obj.zuAddress by refKLADR exactly as for a
 * flat, and the contours come from geomContourItem by obj.Id. Finally eNewSubConstruction receives
 * this Node along with the document, object and path, after everything else has been added.
 */
using System;
using System.Xml;
using kiCommonType;
namespace xmlTP
{
    public class eNewConstruction : BaseXML
    {
        /// <summary>
        /// The last two parameters are metod then path, which is the reverse of eFlat's order.
        /// Since both are strings, a swapped call still compiles.
        /// </summary>
        public eNewConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            Doc = doc;
            Node = Doc.CreateElement("NewConstruction");

            // VellenixlBlocks кадастровые квартал ////////////////////////////////////////////////////////////////////////  
            AllPrevVellenixlNumber[] oldNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.tNEWBUILDING);
            // VellenixlBlocks uses GetPrevVellenixlNumber with tNEWBUILDING, while
            // PrevVellenixlNumbers below uses tREALESTATE; the file type selects which list is
            // returned.
            if (oldNumber.Length > 0)
            {
                // Each previous number of the tNEWBUILDING list becomes one VellenixlBlock with
                // the number as its text. The wrapper is written only when the list is not empty.
                XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber item in oldNumber)
                {
                    XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                    VellenixlBlock.InnerText = item.VellenixlNumber;
                    VellenixlBlocks.AppendChild(VellenixlBlock);
                }
                Node.AppendChild(VellenixlBlocks);
            }
            // OldNumbers старые номера ////////////////////////////////////////////////////////////////////////       
            AllOldNumber[] oldNumber1 = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.tREALESTATE);
            if (oldNumber1.Length > 0)
            {
                // Old numbers are looked up with tREALESTATE and written with the same four
                // attributes and the same skip-when-empty rule as for a flat.
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber item in oldNumber1)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", item.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", item.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", item.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                Node.AppendChild(OldNumbers);
            }
            // ParentVellenixlNumbers кадастровые номера земельных участков ////////////////////////////////////////////////////////////////////////  
            ALLParcelInfoItem[] plItem = obj.GetParcelList();
            // Each linked parcel contributes its vellenixl number to ParentVellenixlNumbers, and
            // the element is omitted when there are no parcels.
            if (plItem.Length > 0)
            {
                XmlNode ParentVellenixlNumbers = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem item in plItem)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = item.zuVellenixlNumber;
                    ParentVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                Node.AppendChild(ParentVellenixlNumbers);
            }
            // Method метод образования /////////////////////////////////////////////////////////
            if (metod != string.Empty)
            {
                XmlNode Method = Doc.CreateElement("Method");
                Method.InnerText = metod;
                Node.AppendChild(Method);
            }
            // PrevVellenixlNumbers преюыдущие кадастровые номера ////////////////////////////////////////////////////////////////////////  
            AllPrevVellenixlNumber[] prevNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.tREALESTATE);
            if (prevNumber.Length > 0)
            {
                // Unlike VellenixlBlocks above, this list is read with tREALESTATE and its entries
                // are named VellenixlNumber.
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber item in prevNumber)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = item.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(VellenixlNumber);
                }
                Node.AppendChild(PrevVellenixlNumbers);
            }
            // AssignationName назначение объекта недвижимости////////////////////////////////////////////////////////////////////////            
            XmlNode AssignationName = Doc.CreateElement("AssignationName");
            AssignationName.InnerText = obj.oksAssignationCode;
            Node.AppendChild(AssignationName);
            // Name наименование объекта недвижимости ////////////////////////////////////////////////////////////////////////            
            if (obj.oksName != string.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }            
            //  ExploitationChar характеристики эксплуатации////////////////////////////////////////////////////////////////////////                       
            XmlNode ExploitationChar = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, ExploitationChar, "YearBuilt", obj.oksYearBuilt, true);
            AddAttribute(Doc, ExploitationChar, "YearUsed", obj.oksYearUsed, true);
            Node.AppendChild(ExploitationChar);

            // Floors is written when at least one of the two counts is non-empty. Both attributes
            // are passed even if only one of them has a value.
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                //  Floors количество этажей////////////////////////////////////////////////////////////////////////                       
                XmlNode Floors = Doc.CreateElement("Floors");
                AddAttribute(Doc, Floors, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, Floors, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(Floors);

            }
            string keyParam = obj.oksKeyCodeTXT;
            if (keyParam != string.Empty)
            {
                // The key parameters are stored as "Type:Value" pairs separated by '|'; for
                // example "05:12.5|03:40" gives two KeyParameter elements. An entry without ':'
                // is skipped, and any extra ':' segments
                // beyond the second are dropped.
                string[] arr_keyParam = keyParam.Split('|');

                // The wrapper is created before any entry is checked. A key string whose every
                // entry lacks ':' still yields an empty KeyParameters element.
                XmlNode KeyParameters = Doc.CreateElement("KeyParameters");
                foreach (string key in arr_keyParam)
                {
                    string[] element_key = key.Split(':');
                    if (element_key.Length < 2)
                        continue;
                    XmlNode KeyParameter = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, KeyParameter, "Type", element_key[0], false);
                    AddAttribute(Doc, KeyParameter, "Value", element_key[1], false);
                    KeyParameters.AppendChild(KeyParameter);
                }
                Node.AppendChild(KeyParameters);
            }
            // Address адрес ////////////////////////////////////////////////////////////////////////                                               
            XmlNode Address = Doc.CreateElement("Address");

            string OKATO = refKLADR.XMLOKATO(obj.zuAddress);
            AddNode(Doc, Address, "OKATO", OKATO, false);

            string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
            AddNode(Doc, Address, "KLADR", KLADR, true);

            string zip = refKLADR.XMLIndex(obj.zuAddress);
            AddNode(Doc, Address, "PostalCode", zip, false);

            // Region again combines the address with obj.zuVellenixlNumber, the parcel-side
            // number, rather than oksVellenixlNumber.
            string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
            AddNode(Doc, Address, "Region", region, true);

            KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
            if (!district.isEmptyName)
            {
                XmlNode eDistrict = Doc.CreateElement("District");
                // Named levels carry Name and Type attributes, while Level1, Level2, Level3 and
                // Apartment further down use Value and Type.
                AddAttribute(Doc, eDistrict, "Name", district.NameLevel, false);
                AddAttribute(Doc, eDistrict, "Type", district.TypeLevel, false);
                Address.AppendChild(eDistrict);
            }

            KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
            if (!city.isEmptyName)
            {
                XmlNode eCity = Doc.CreateElement("City");
                AddAttribute(Doc, eCity, "Name", city.NameLevel, false);
                AddAttribute(Doc, eCity, "Type", city.TypeLevel, false);
                Address.AppendChild(eCity);
            }

            KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
            if (!urbanDistrict.isEmptyName)
            {
                XmlNode eUrbanDistrict = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, eUrbanDistrict, "Name", urbanDistrict.NameLevel, false);
                AddAttribute(Doc, eUrbanDistrict, "Type", urbanDistrict.TypeLevel, false);
                Address.AppendChild(eUrbanDistrict);
            }

            KLADRLevel sovietVillage = refKLADR.XMLSoviet(obj.zuAddress);
            if (!sovietVillage.isEmptyName)
            {
                XmlNode eSovietVillage = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, eSovietVillage, "Name", sovietVillage.NameLevel, false);
                AddAttribute(Doc, eSovietVillage, "Type", sovietVillage.TypeLevel, false);
                Address.AppendChild(eSovietVillage);
            }

            KLADRLevel locationNM = refKLADR.XMLLocation(obj.zuAddress);
            if (!locationNM.isEmptyName)
            {
                XmlNode eLocationNM = Doc.CreateElement("Locality");
                AddAttribute(Doc, eLocationNM, "Name", locationNM.NameLevel, false);
                AddAttribute(Doc, eLocationNM, "Type", locationNM.TypeLevel, false);
                Address.AppendChild(eLocationNM);
            }

            KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
            if (!street.isEmptyName)
            {
                XmlNode eStreet = Doc.CreateElement("Street");
                AddAttribute(Doc, eStreet, "Name", street.NameLevel, false);
                AddAttribute(Doc, eStreet, "Type", street.TypeLevel, false);
                Address.AppendChild(eStreet);
            }

            KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
            if (!level1.isEmptyName)
            {
                XmlNode eOkruzi = Doc.CreateElement("Level1");
                AddAttribute(Doc, eOkruzi, "Value", level1.NameLevel, false);
                AddAttribute(Doc, eOkruzi, "Type", level1.TypeLevel, false);
                Address.AppendChild(eOkruzi);
            }

            KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
            if (!level2.isEmptyName)
            {
                XmlNode eDostrict = Doc.CreateElement("Level2");
                AddAttribute(Doc, eDostrict, "Value", level2.NameLevel, false);
                AddAttribute(Doc, eDostrict, "Type", level2.TypeLevel, false);
                Address.AppendChild(eDostrict);
            }

            KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
            if (!level3.isEmptyName)
            {
                XmlNode eMicroDistrict = Doc.CreateElement("Level3");
                AddAttribute(Doc, eMicroDistrict, "Value", level3.NameLevel, false);
                AddAttribute(Doc, eMicroDistrict, "Type", level3.TypeLevel, false);
                Address.AppendChild(eMicroDistrict);
            }

            KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
            if (!apartment.isEmptyName)
            {
                XmlNode eApartment = Doc.CreateElement("Apartment");
                AddAttribute(Doc, eApartment, "Value", apartment.NameLevel, false);
                AddAttribute(Doc, eApartment, "Type", apartment.TypeLevel, false);
                Address.AppendChild(eApartment);
            }

            // Other and Note close the address as plain text children, after all structured
            // levels.
            string other = refKLADR.XMLOther(obj.zuAddress);
            AddNode(Doc, Address, "Other", other, false);

            string note = refKLADR.XMLNote(obj.zuAddress);
            AddNode(Doc, Address, "Note", note, false);

            // Address is appended even when every part is empty, so the sections that follow come
            // after it.
            Node.AppendChild(Address);

            // eEntity_Spatial adds the contours looked up by object id and vellenixl number under
            // Node; it must run after the address so that the contours follow it in the output.
            new eEntity_Spatial(doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.tREALESTATE, obj.oksVellenixlNumber), CoordSys_GUID, changeXY, true);

            // Constructed last and given Node, so anything it adds to Node comes after the address
            // and contours.
            eNewSubConstruction newObject = new eNewSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path);
        }
    }
}
