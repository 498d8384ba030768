/*
 * Builds one "ExistBuilding" XML element describing a building from an ALLObjectInfoItem and keeps
 * it in Node; this constructor does not attach Node to the document itself. Child groups are
 * appended in a fixed order: previous and old numbers, parent parcel numbers, assignation, name,
 * wall materials, years, floors, area, address, spatial data, permitted use, plans, sub-building
 * parts, depth and height, and intersection points. Most groups are added only when their source
 * field or lookup is non-empty, so missing data leaves the element out instead of writing an empty
 * one. Address parts come from refKLADR lookups on obj.zuAddress. Geometry comes from
 * geomContourItem and geomPointItem lists. Plan files are copied from the parent file's document
 * directory into path, and the copied names are written as Plan entries.
 */
using System;
using kiCommonType;
using aldeLia;

namespace xmlTP6
{
  /// <summary>
  /// Здание (сооружение)
  /// </summary>
  public class eExistBuilding : BaseXML
  {
    /// <summary>
    /// Здание (сооружение)
    /// </summary>
    /// <param name="doc">xml документ</param>
    /// <param name="obj">бъект недвижимости</param>
    /// <param name="CoordSys_GUID">ИД системы координат</param>
    /// <param name="changeXY">Признак смены X Y</param>
    public eExistBuilding(System.Xml.XmlDocument doc,
      ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
    {
      // Doc has to be set before Node because every element below is created through Doc, and the
      // helper builders receive this same Doc and Node.
      Doc = doc;
      Node = Doc.CreateElement("ExistBuilding");

      // The true/false flag passed to AddAttribute and AddNode is chosen per field, and its
      // handling is defined in BaseXML; it is kept field by field when adding new attributes.
      AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

      //прежние кадастровые номера
      AllPrevVellenixlNumber[] CadNums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.ALLICTP);
      // The VellenixlBlocks wrapper is created only when at least one previous number was found.
      // Each number becomes a VellenixlBlock text child, in the order the lookup returns them.
      if (CadNums.Length > 0)
      {
        System.Xml.XmlNode nodeCadNum = Doc.CreateElement("VellenixlBlocks");
        foreach (AllPrevVellenixlNumber cn in CadNums)
        {
          System.Xml.XmlNode node1 = Doc.CreateElement("VellenixlBlock");
          node1.InnerText = cn.VellenixlNumber;
          nodeCadNum.AppendChild(node1);
        }
        Node.AppendChild(nodeCadNum);
      }

      //старые номера
      AllOldNumber[] Nums = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ALLICTP);
      // Each old number becomes one OldNumber element with four attributes (Number, Type, Date,
      // Organ), and the OldNumbers wrapper is attached only for a non-empty list.
      if (Nums.Length > 0)
      {
        System.Xml.XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
        foreach (AllOldNumber n in Nums)
        {
          System.Xml.XmlNode node = Doc.CreateElement("OldNumber");
          AddAttribute(Doc, node, "Number", n.Number, true);
          AddAttribute(Doc, node, "Type", n.Type_Number, true);
          AddAttribute(Doc, node, "Date", n.DateXML, true);
          AddAttribute(Doc, node, "Organ", n.Organ, true);
          OldNumbers.AppendChild(node);
        }
        Node.AppendChild(OldNumbers);
      }

      // Numbers of the parcels linked to the building, from obj.GetParcelList, go into
      // ParentVellenixlNumbers, one VellenixlNumber text child per parcel, in list order.
      ALLParcelInfoItem[] parcels = obj.GetParcelList();
      if (parcels.Length > 0)
      {
        System.Xml.XmlNode ParentVellenixlNumbers = Doc.CreateElement("ParentVellenixlNumbers");
        foreach (ALLParcelInfoItem item in parcels)
        {
          System.Xml.XmlNode n = Doc.CreateElement("VellenixlNumber");
          n.InnerText = item.zuVellenixlNumber;
          ParentVellenixlNumbers.AppendChild(n);
        }
        Node.AppendChild(ParentVellenixlNumbers);
      }

      // The code is written as stored except for two specific codes, which are both rewritten to
      // 204001000000. For example "204004000000" is output as "204001000000", while any other code
      // passes through unchanged.
      if (obj.oksAssignationCode != string.Empty)
      {
        System.Xml.XmlNode AssignationBuilding = Doc.CreateElement("AssignationBuilding");
        string nazn = obj.oksAssignationCode;
        if (nazn == "204005000000")
          nazn = "204001000000";
        if (nazn == "204004000000")
          nazn = "204001000000";
        AssignationBuilding.InnerText = nazn;
        Node.AppendChild(AssignationBuilding);
      }

      if (obj.oksName != string.Empty)
      {
        System.Xml.XmlNode Name = Doc.CreateElement("Name");
        Name.InnerText = obj.oksName;
        Node.AppendChild(Name);
      }


      // oksWallCode holds several materials separated by '|'. For example "A|B" produces two
      // Material children, with Wall="A" and Wall="B", inside a single ElementsConstruct.
      string m = obj.oksWallCode;
      //возможно создавать этот узел только если есть материалы
      if (m != string.Empty)
      {
        string[] conts = m.Split('|');
        System.Xml.XmlNode ElementsConstruct = Doc.CreateElement("ElementsConstruct");
        foreach (string item in conts)
        {
          System.Xml.XmlNode n = Doc.CreateElement("Material");
          AddAttribute(Doc, n, "Wall", item, false);
          ElementsConstruct.AppendChild(n);
        }
        Node.AppendChild(ElementsConstruct);
      }



      // ExploitationChar is written when either year is present. Both attributes are always
      // passed, and AddAttribute receives the empty one as well.
      if ((obj.oksYearBuilt != string.Empty) || (obj.oksYearUsed != string.Empty))
      {
        System.Xml.XmlNode ExploitationChar = Doc.CreateElement("ExploitationChar");
        AddAttribute(Doc, ExploitationChar, "YearBuilt", obj.oksYearBuilt, true);
        AddAttribute(Doc, ExploitationChar, "YearUsed", obj.oksYearUsed, true);
        Node.AppendChild(ExploitationChar);
      }

      // Floors follows the same rule: it is written when either the above-ground or the
      // underground count is present.
      if ((obj.oksFloors != string.Empty) || (obj.oksUnFloors != string.Empty))
      {
        System.Xml.XmlNode Floors = Doc.CreateElement("Floors");
        AddAttribute(Doc, Floors, "Floors", obj.oksFloors, true);
        AddAttribute(Doc, Floors, "UndergroundFloors", obj.oksUnFloors, true);
        Node.AppendChild(Floors);
      }

      // double.MinValue marks an unknown area. ToString("0.0") rounds to one decimal with the
      // current culture, so a decimal comma is turned into a point; for example 87.26 is written
      // as "87.3".
      if (obj.oksSquare != double.MinValue)
      {
        System.Xml.XmlNode Area = Doc.CreateElement("Area");
        Area.InnerText =
          obj.oksSquare.ToString("0.0").Replace(@",", @".");
        Node.AppendChild(Area);
      }


      // adr records whether a KLADR code was found. The whole Address element is filled
      // regardless, but it is attached at the end only when adr is true.
      bool adr = false;
      System.Xml.XmlNode Address = Doc.CreateElement("Address");
      // AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
      AddAttribute(Doc, Address, "AddressOrLocation",
        obj.zuOrient ? "0" : "1", false);
      string CodeOKATO = refKLADR.XMLOKATO(obj.zuAddress);
      AddNode(Doc, Address, "OKATO", CodeOKATO, false);
      string KLADR = refKLADR.XMLKLADR(obj.zuAddress);
      AddNode(Doc, Address, "KLADR", KLADR, true);
      if (KLADR != string.Empty) adr = true;

      string PostalCode = refKLADR.XMLIndex(obj.zuAddress);
      AddNode(Doc, Address, "PostalCode", PostalCode, false);
      AddNode(Doc, Address, "RussianFederation", @"Российская Федерация",
        false);

      // Unlike the other lookups, the region code also receives the object's zuVellenixlNumber
      // along with the address.
      string region = refKLADR.XMLRegionCode(obj.zuAddress,
        obj.zuVellenixlNumber);
      AddNode(Doc, Address, "Region", region, true);

      // Each administrative level from District down to Street becomes a child with Name and Type
      // only when its name is not empty. The order of these blocks fixes the order of the children
      // in the output.
      KLADRLevel uraDistrict = refKLADR.XMLDistrict(obj.zuAddress);
      if (!uraDistrict.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("District");
        AddAttribute(Doc, n, "Name", uraDistrict.NameLevel, false);
        AddAttribute(Doc, n, "Type", uraDistrict.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
      if (!city.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("City");
        AddAttribute(Doc, n, "Name", city.NameLevel, false);
        AddAttribute(Doc, n, "Type", city.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Urban = refKLADR.XMLUrbanDistrict(obj.zuAddress);
      if (!Urban.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("UrbanDistrict");
        AddAttribute(Doc, n, "Name", Urban.NameLevel, false);
        AddAttribute(Doc, n, "Type", Urban.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
      if (!Soviet.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("SovietVillage");
        AddAttribute(Doc, n, "Name", Soviet.NameLevel, false);
        AddAttribute(Doc, n, "Type", Soviet.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
      if (!Location.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Locality");
        AddAttribute(Doc, n, "Name", Location.NameLevel, false);
        AddAttribute(Doc, n, "Type", Location.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
      if (!Street.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Street");
        AddAttribute(Doc, n, "Name", Street.NameLevel, false);
        AddAttribute(Doc, n, "Type", Street.TypeLevel, false);
        Address.AppendChild(n);
      }

  

      // Level1, Level2, Level3 and Apartment carry their text in a Value attribute rather than
      // Name, each with its Type.
      KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
      if (!Level1.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Level1");
        AddAttribute(Doc, n, "Value", Level1.NameLevel, false);
        AddAttribute(Doc, n, "Type", Level1.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
      if (!Level2.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Level2");
        AddAttribute(Doc, n, "Value", Level2.NameLevel, false);
        AddAttribute(Doc, n, "Type", Level2.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
      if (!Level3.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Level3");
        AddAttribute(Doc, n, "Value", Level3.NameLevel, false);
        AddAttribute(Doc, n, "Type", Level3.TypeLevel, false);
        Address.AppendChild(n);
      }

      KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
      if (!Apartment.isEmptyName)
      {
        System.Xml.XmlNode n = Doc.CreateElement("Apartment");
        AddAttribute(Doc, n, "Value", Apartment.NameLevel, false);
        AddAttribute(Doc, n, "Type", Apartment.TypeLevel, false);
        Address.AppendChild(n);
      }

      // Other and Note are added as plain text children after all the structured levels.
      string Other = refKLADR.XMLOther(obj.zuAddress);
      AddNode(Doc, Address, "Other", Other, false);

      string Note = refKLADR.XMLNote(obj.zuAddress);
      AddNode(Doc, Address, "Note", Note, false);

      if (adr) Node.AppendChild(Address);


      bool rastNaZZ = false;

      xmlTP6.eEntity_Spatial_V6 en;

      // The contours of the object with the same vellenixl number found in the parent file are
      // passed alongside the object's own contours.
      ALLObjectInfoItem parcel = obj.FileParent.GetObjectByCadNum(
        obj.oksVellenixlNumber, true);
      // gnz starts empty, so the spatial builder gets an empty second list when the parent file
      // has no object with this number.
      geomContourItem[] gnz = new geomContourItem[] { };
      if (parcel != null)
      {
        gnz = geomContourItem.GetContourList(
          parcel.Id, geomContourTypeObject.oksContour,
          obj.oksVellenixlNumber);
      }

      // eEntity_Spatial_V6 writes the spatial part under Node from the object's own oksContour
      // list plus gnz. It uses CoordSys_GUID, the object's coordinate system name and zone, and
      // changeXY for axis order.
      en = new eEntity_Spatial_V6(Doc, Node,
        geomContourItem.GetContourList(
        obj.Id, geomContourTypeObject.oksContour,
        obj.oksVellenixlNumber)
        , gnz
        , CoordSys_GUID
          , obj.oksSystemCoord, obj.oksKeyCodeZON
        , changeXY, out rastNaZZ);

      // A single ObjectPermittedUse holding oksKeyCodeVID is built, and the wrapper is attached
      // only when that code is non-empty.
      System.Xml.XmlNode ObjectPermittedUses = Doc.CreateElement("ObjectPermittedUses");
      System.Xml.XmlNode ObjectPermittedUse = Doc.CreateElement("ObjectPermittedUse");
      ObjectPermittedUse.InnerText = obj.oksKeyCodeVID;
      ObjectPermittedUses.AppendChild(ObjectPermittedUse);
      if (obj.oksKeyCodeVID != string.Empty) Node.AppendChild(ObjectPermittedUses);

      //Планы
      AllPositionInObject[] ppp = AllPositionInObject.GetPositionInObject(
        obj.Id, ALLTypePositionInObject.Text);
      // Plans are built only when text positions exist. If GetPosition returns a plan position,
      // only that position's files are used; otherwise the files of every level from GetLevels are
      // gathered into one Plans element.
      if (ppp.Length > 0)
      {
        AllPositionInObject Plan = AllPositionInObject.GetPosition(obj.Id,
          ALLTypePositionInObject.Text);
        AllPositionInObject[] Levels = AllPositionInObject.GetLevels(obj.Id,
          ALLTypePositionInObject.Text);
        if (Plan != null)
        {
          string DocDir = obj.FileParent.GetDocDir(true);
          // Only "PlanPosition" + Id followed by '#' or '.' is taken, so Id 1 does not match the
          // files of Id 12.
          string[] Mask = kiCommonType.ALLDocInfoItem.GetPlanFiles(DocDir, Plan.Id, "*.*");
          //новый вариант когда есть только Текст
          if (Mask.Length > 0)
          {
            System.Xml.XmlNode Plans = Doc.CreateElement("Plans");
            foreach (string item in Mask)
            {
              // Only the file name after the last backslash is kept and then joined back to DocDir
              // to get the source path for the copy.
              string[] a = item.Split('\\');
              string RealName = a[a.Length - 1];
              string RealFullName = DocDir + @"\" + RealName;

              // The copy overwrites any existing file and turns every '#' into '_'. The Name
              // attribute below uses the same replaced name under the Requests_GZK_Realty folder,
              // so the XML points at the copied file.
              System.IO.File.Copy(RealFullName, path + @"\"
                + RealName.Replace('#', '_'), true);


              System.Xml.XmlNode node = Doc.CreateElement("Plan");
              AddAttribute(Doc, node, "Name",
                @"Requests_GZK_Realty\" + RealName.Replace('#', '_'), false);

              // A name with exactly two '#' gives its middle part as the scale. For example
              // "PlanPosition5#500#a.jpg" splits into three parts and gives "1:500", while
              // "PlanPosition5.jpg" stays "1:1".
              string[] sc = RealName.Split('#');
              string scale = @"1:1";
              if (sc.Length == 3)
                scale = @"1:" + sc[1];
              AddAttribute(Doc, node, "Scale", scale, false);

              // Every file of this branch gets the Number and Type of the single plan position.
              AddAttribute(Doc, node, "Number", Plan.NumberLevel, true);
              AddAttribute(Doc, node, "Type", Plan.TypeLevelCode, true);

              Plans.AppendChild(node);
            }
            Node.AppendChild(Plans);
          }
        }
        else
        {
          // In this branch Plans is attached after the loop even when no level has files, so it
          // can have no Plan children.
          System.Xml.XmlNode Plans = Doc.CreateElement("Plans");
          foreach (AllPositionInObject level in Levels)
          {
            string DocDir = obj.FileParent.GetDocDir(true);
            string[] Mask = kiCommonType.ALLDocInfoItem.GetPlanFiles(DocDir, level.Id, "*.*");
            //новый вариант когда есть только Текст
            if (Mask.Length > 0)
            {
              foreach (string item in Mask)
              {
                string[] a = item.Split('\\');
                string RealName = a[a.Length - 1];
                string RealFullName = DocDir + @"\" + RealName;

                System.IO.File.Copy(RealFullName, path + @"\"
                  + RealName.Replace('#', '_'), true);

                System.Xml.XmlNode node = Doc.CreateElement("Plan");
                AddAttribute(Doc, node, "Name",
                  @"Requests_GZK_Realty\" + RealName.Replace('#', '_'), false);

                string[] sc = RealName.Split('#');
                string scale = @"1:1";
                if (sc.Length == 3)
                  scale = @"1:" + sc[1];
                AddAttribute(Doc, node, "Scale", scale, false);

                // Here Number and Type come from the level whose files are being listed, so files
                // of different levels carry different values.
                AddAttribute(Doc, node, "Number", level.NumberLevel, true);
                AddAttribute(Doc, node, "Type", level.TypeLevelCode, true);

                Plans.AppendChild(node);
              }
            }
          }
          Node.AppendChild(Plans);
        }
      }

      // eExtSubBuilding appends the building's parts to Node. It receives path for plan files and
      // the object's coordinate system name and zone. eSubBuilding calls the variant that takes an
      // extra true flag.
      eExtSubBuilding ss = new eExtSubBuilding(Doc, Node, obj,
        CoordSys_GUID, changeXY, path,
        obj.oksSystemCoord, obj.oksKeyCodeZON
        );

      // With oksMinDown 2.04 and oksMaxUp 15.66 the children read "2.0" and "15.7". A negative
      // value in either one leaves out the whole element.
      System.Xml.XmlNode MaximumDepthHeight = Doc.CreateElement("MaximumDepthHeight");
      System.Xml.XmlNode Depth = Doc.CreateElement("Depth");
      // Depth and height get one decimal, and a decimal comma becomes a point; the
      // element is attached only when both values are zero or more.
      Depth.InnerText = obj.oksMinDown.ToString("0.0").Replace(@",", @".");
      MaximumDepthHeight.AppendChild(Depth);
      System.Xml.XmlNode Height = Doc.CreateElement("Height");
      Height.InnerText = obj.oksMaxUp.ToString("0.0").Replace(@",", @".");
      MaximumDepthHeight.AppendChild(Height);

      if (obj.oksMinDown >= 0 && obj.oksMaxUp >= 0)
        Node.AppendChild(MaximumDepthHeight);

      // Intersection points come from the object's TSP contours. f2 turns true once any point is
      // written and decides whether IntersectionPoints is attached, while ff decides whether each
      // IntersectionPoint is attached.
      System.Xml.XmlNode IntersectionPoints = Doc.CreateElement("IntersectionPoints");
      bool f2 = false;
      geomContourItem[] contoursZU = null;
      if (obj != null)
      {
        bool ff = false;
        contoursZU = geomContourItem.GetContourList(
            obj.Id, geomContourTypeObject.TSP,
          obj.oksVellenixlNumber);

        // sp_ numbers points consecutively across all contours and does not restart per contour.
        // For example, contours with 4 and 3 points give SuNmb 1 to 4, then 5 to 7.
        int sp_ = 0;
        foreach (geomContourItem cur in contoursZU)
        {
          System.Xml.XmlNode node = Doc.CreateElement("IntersectionPoint");
          int x;
          // A record number that parses as an integer is written as NumberRecord in normalized
          // form, for example "007" becomes "7". Any other text goes unchanged into Definition.
          if (!int.TryParse(cur.cnNumberRecord, out x))
          {
            AddAttribute(Doc, node, "Definition", cur.cnNumberRecord, false);
          }
          else
          {
            AddAttribute(Doc, node, "NumberRecord", x.ToString(), false);
          }

          System.Xml.XmlNode EntitySpatialInt = Doc.CreateElement("EntitySpatialIntersection");
          // The contour's own zone and coordinate system name take priority, and the object's
          // values are used when the contour's are empty.
          AddAttribute(Doc, EntitySpatialInt, "CsCode", 
            cur.cnNumZone != string.Empty ? 
            cur.cnNumZone : obj.oksKeyCodeZON, false);
          AddAttribute(Doc, EntitySpatialInt, "Name",
            cur.cnSystemCoordinat != string.Empty ? 
            cur.cnSystemCoordinat : obj.oksSystemCoord, true);
          System.Xml.XmlNode SpElemInt = Doc.CreateElement("SpatialElementIntersection");
          // Underground is "1" for a Node contour, "2" for a Boundary contour, and "0" for any
          // other type.
          string ok = "0";
          if (cur.cnTypeContour == geomContourType.Node) ok = "1";
          if (cur.cnTypeContour == geomContourType.Boundary) ok = "2";
          AddAttribute(Doc, SpElemInt, "Underground", ok, false);
          geomPointItem[] gpPoints = null;
          gpPoints = geomPointItem.GetContourPoints(cur.Id);
          foreach (geomPointItem cur1 in gpPoints)
          {
            sp_ = sp_ + 1;
            System.Xml.XmlNode SpUInt = Doc.CreateElement("SpelementUnitIntersection");

            AddAttribute(Doc, SpUInt, "TypeUnit", @"Точка", false);
            ff = true;
            f2 = true;
            AddAttribute(Doc, SpUInt, "SuNmb", sp_.ToString(), false);
            System.Xml.XmlNode OrdinateInt = Doc.CreateElement("OrdinateIntersection");
            // With changeXY the axes are swapped, so X receives pntY and Y receives pntX.
            // Coordinates get two decimals with a point, for example 1234.5 becomes "1234.50".
            if (!changeXY)
            {
              AddAttribute(Doc, OrdinateInt, "X",
                cur1.pntX.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(Doc, OrdinateInt, "Y",
                cur1.pntY.ToString("0.00").Replace(',', '.'), false);
            }
            else
            {
              AddAttribute(Doc, OrdinateInt, "X",
                cur1.pntY.ToString("0.00").Replace(',', '.'), false);
              AddAttribute(Doc, OrdinateInt, "Y",
                cur1.pntX.ToString("0.00").Replace(',', '.'), false);
            }
            // NumGeopoint is written as stored, and DeltaGeopoint is pntError formatted to two
            // decimals the same way as the coordinates.
            AddAttribute(Doc, OrdinateInt, "NumGeopoint", cur1.pntNum, false);
            AddAttribute(Doc, OrdinateInt, "DeltaGeopoint",
              cur1.pntError.ToString("0.00").Replace(',', '.'), false);
            SpUInt.AppendChild(OrdinateInt);
            SpElemInt.AppendChild(SpUInt);
          }
          EntitySpatialInt.AppendChild(SpElemInt);
          node.AppendChild(EntitySpatialInt);
          if (ff) IntersectionPoints.AppendChild(node);
        }

      }
      if (f2) Node.AppendChild(IntersectionPoints);
    }
  }
}
