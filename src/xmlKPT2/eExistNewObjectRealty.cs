/*
 * Builds one ExistObjectRealty element for a realty object and leaves it unattached in Node for
 * the caller to append. The children go in a fixed order: object type, former vellenixl numbers,
 * old numbers, parent plot numbers, a structured address, geometry, then explanations. Each
 * address level comes from a refKLADR lookup on obj.zuAddress and is written only when its name is
 * not empty. Geometry goes to eContours6 when there are several current contours, to
 * eEntity_Spatial6 when there is exactly one, and is left out when there are none.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Xml;

namespace xmlKPT2
{
    public class eExistNewObjectRealty : BaseXML6
    {
        /// <summary>
        /// CoordSys_GUID, changeXY, frm and dest are not used in the element itself and are passed
        /// unchanged to the geometry writers.
        /// </summary>
        public eExistNewObjectRealty(XmlDocument doc, ALLObjectInfoItem obj,string CoordSys_GUID,bool changeXY, xmlMP.frmRubric frm,string dest )
        {
            Doc = doc;
            // Node is created here but not inserted into doc, so the caller must append it.
            Node = Doc.CreateElement("ExistObjectRealty");
            AddAttribute(Doc, Node,"VellenixlNumber", obj.zuVellenixlNumber,true);
            geomContourItem[] contL1 = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Current, obj.zuVellenixlNumber);
            
            XmlNode elemn17 = Doc.CreateElement("ObjectType");
            elemn17.InnerText = obj.objTypeRealty;
            Node.AppendChild(elemn17);

            #region кадастровый номер ранее был присвоен
            // Former numbers are read with file type TP, while old numbers below use MP, so the
            // two lists can come from different file sets.
            AllPrevVellenixlNumber[] prevnumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,ALLICFileType.TP);
            // The wrapper is added only when there is at least one former number, so no empty
            // VellenixlBlocks is written.
            if (prevnumber.Length != 0)
            {
                XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber pr in prevnumber)
                {
                    XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                    VellenixlBlock.InnerText =  pr.VellenixlNumber;
                    VellenixlBlocks.AppendChild(VellenixlBlock);
                }
                Node.AppendChild(VellenixlBlocks);
            }
            #endregion

            #region Old number
            // Each OldNumber gets four attributes (number, type, date and organ) and is written in
            // the order GetOldNumber returns them; with no entries, no OldNumbers wrapper is
            // written.
            AllOldNumber[] oldnumber = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.MP);
            if (oldnumber.Length != 0)
            {
                XmlNode oldNumbers = Doc.CreateElement("OldNumbers");
                foreach (AllOldNumber oldnm in oldnumber)
                {
                    XmlNode oldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, oldNumber,"Number", oldnm.Number,true);
                    AddAttribute(Doc, oldNumber, "Type", oldnm.Type_Number,true);
                    AddAttribute(Doc, oldNumber, "Date", oldnm.DateXML,true);
                    AddAttribute(Doc, oldNumber, "Organ", oldnm.Organ,true);
                    oldNumbers.AppendChild(oldNumber);
                }
                Node.AppendChild(oldNumbers);
            }
            #endregion

            #region номер исходного земельного участка 
            ALLParcelInfoItem[] parcelList = obj.GetParcelList();
            // ParentVellenixlNumbers lists the plots the object stands on, in the order
            // GetParcelList returns them; it is omitted when there are none.
            if (parcelList.Length != 0)
            {
                XmlNode parNumbers = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem par in parcelList)
                {
                    XmlNode VellenixlBlock = Doc.CreateElement("VellenixlNumber");
                    VellenixlBlock.InnerText = par.zuVellenixlNumber;
                    parNumbers.AppendChild(VellenixlBlock);
                }
                Node.AppendChild(parNumbers);
            }
            #endregion

            // existNode is set true and not changed in this constructor, so whether Address is
            // appended depends only on its child count at the append below.
            bool existNode = true;
            XmlNode elem4 = Doc.CreateElement("Address");

            // AddressOrLocation is "0" when zuOrient is true and "1" otherwise; it is an
            // attribute, so it does not count as a child when Address is checked later.
            AddAttribute(Doc, elem4, "AddressOrLocation", (obj.zuOrient)?"0":"1", false);


                string index = refKLADR.XMLIndex(obj.zuAddress);
                AddNode(Doc, elem4, "PostalCode", index, false);
                // The region code is derived from the address together with the object's own
                // vellenixl number, unlike the other parts, which use the address alone.
                string subject = refKLADR.XMLRegionCodeKPT2(obj.zuAddress,obj.zuVellenixlNumber);
                AddNode(Doc, elem4, "Region", subject, false);
               
                // District, City, UrbanDistrict, SovietVillage, Locality and Street each follow
                // the same pattern: the element is added only when isEmptyName is false, with the
                // level's name and type as Name and Type attributes.
                KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
                if (!district.isEmptyName)
                {
                    XmlNode elem6 = Doc.CreateElement("District");
                    AddAttribute(Doc, elem6, "Name", district.NameLevel, false);
                    AddAttribute(Doc, elem6, "Type", district.TypeLevel, false);
                    elem4.AppendChild(elem6);
                }
                KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
                if (!city.isEmptyName)
                {
                    XmlNode elem7 = Doc.CreateElement("City");
                    AddAttribute(Doc, elem7, "Name", city.NameLevel, false);
                    AddAttribute(Doc, elem7, "Type", city.TypeLevel, false);
                    elem4.AppendChild(elem7);
                }
                KLADRLevel urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
                if (!urban.isEmptyName)
                {
                    XmlNode elem8 = Doc.CreateElement("UrbanDistrict");
                    AddAttribute(Doc, elem8, "Name", urban.NameLevel, false);
                    AddAttribute(Doc, elem8, "Type", urban.TypeLevel, false);
                    elem4.AppendChild(elem8);
                }
                KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
                if (!soviet.isEmptyName)
                {
                    XmlNode elem9 = Doc.CreateElement("SovietVillage");
                    AddAttribute(Doc, elem9, "Name", soviet.NameLevel, false);
                    AddAttribute(Doc, elem9, "Type", soviet.TypeLevel, false);
                    elem4.AppendChild(elem9);
                }
                KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
                if (!locality.isEmptyName)
                {
                    XmlNode elem10 = Doc.CreateElement("Locality");
                    AddAttribute(Doc, elem10, "Name", locality.NameLevel, false);
                    AddAttribute(Doc, elem10, "Type", locality.TypeLevel, false);
                    elem4.AppendChild(elem10);
                }
                KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
                if (!street.isEmptyName)
                {
                    XmlNode elem11 = Doc.CreateElement("Street");
                    AddAttribute(Doc, elem11, "Name", street.NameLevel, false);
                    AddAttribute(Doc, elem11, "Type", street.TypeLevel, false);
                    elem4.AppendChild(elem11);
                }
                // From Level1 through Apartment the text goes into a Value attribute instead of
                // Name; as above, empty levels are skipped.
                KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
                if (!level1.isEmptyName)
                {
                    XmlNode elem12 = Doc.CreateElement("Level1");
                    AddAttribute(Doc, elem12, "Value", level1.NameLevel, false);
                    AddAttribute(Doc, elem12, "Type", level1.TypeLevel, false);
                    elem4.AppendChild(elem12);
                }
                KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
                if (!level2.isEmptyName)
                {
                    XmlNode elem13 = Doc.CreateElement("Level2");
                    AddAttribute(Doc, elem13, "Value", level2.NameLevel, false);
                    AddAttribute(Doc, elem13, "Type", level2.TypeLevel, false);
                    elem4.AppendChild(elem13);
                }
                KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
                if (!level3.isEmptyName)
                {
                    XmlNode elem14 = Doc.CreateElement("Level3");
                    AddAttribute(Doc, elem14, "Value", level3.NameLevel, false);
                    AddAttribute(Doc, elem14, "Type", level3.TypeLevel, false);
                    elem4.AppendChild(elem14);
                }
                KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
                if (!apartment.isEmptyName)
                {
                    XmlNode elem15 = Doc.CreateElement("Apartment");
                    AddAttribute(Doc, elem15, "Value", apartment.NameLevel, false);
                    AddAttribute(Doc, elem15, "Type", apartment.TypeLevel, false);
                    elem4.AppendChild(elem15);
                }
                // остальное
                string other = refKLADR.XMLOther(obj.zuAddress);
                // Other and Note close the address, after every KLADR level, so they are its last
                // children.
                AddNode(Doc, elem4, "Other", other, false);
                string note = refKLADR.XMLNote(obj.zuAddress);
                AddNode(Doc, elem4, "Note", note, false);


           
            // For example, an address where no level is found and no PostalCode, Region, Other or
            // Note child is added leaves Address with only its attribute, so ChildNodes.Count is 0
            // and the element is dropped.
            if(existNode && elem4.ChildNodes.Count>0) Node.AppendChild(elem4);

            geomContourItem[] contL2 = geomContourItem.GetContourList(obj.Id,geomContourTypeObject.Current,obj.zuVellenixlNumber);

            // The object with the same number in the parent file supplies the existing contours;
            // if it is not found, contLisx stays null and eContours6 receives null.
            ALLObjectInfoItem objIsx = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
            geomContourItem[] contLisx = null;
            if (objIsx != null)
            {
                contLisx = geomContourItem.GetContourList(objIsx.Id, geomContourTypeObject.Current, objIsx.zuVellenixlNumber);
            }
            // Node is passed to the writers so they add geometry under it; the writer objects are
            // not kept. For example, 3 contours go to eContours6, 1 goes to eEntity_Spatial6 as
            // contL2[0], and 0 writes no geometry.
            if (contL2.Length > 1) new eContours6(Doc, Node, contL2, contLisx, CoordSys_GUID, changeXY, obj, frm,dest,true);
            else
            {
                if(contL2.Length!=0) new eEntity_Spatial6(Doc, Node, contL2[0], obj, null, CoordSys_GUID,changeXY,false,false);
            }

            // Explanations are appended in list order after the geometry; entries whose TXT is
            // null or empty are skipped.
            List<ALLExplanation> listExplanation = ALLExplanation.GetList(obj);
            foreach (ALLExplanation exp in listExplanation)
            {
                if (!String.IsNullOrEmpty(exp.TXT))
                {
                    XmlNode node201 = Doc.CreateElement("Explanation");
                    node201.InnerText = exp.TXT;
                    Node.AppendChild(node201);
                }
            }
   
        }

    }
}
