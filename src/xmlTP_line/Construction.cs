/*
 * Builds the XML for a land-survey package describing linear constructions. Each Package wrapper
 * creates a Package element that holds a NewLinearConstruction or ExistLinearConstruction element,
 * and hands the inner content to one of four builders. Both the whole-construction builders,
 * eNewConstructionL and eExistConstructionL, merge an array of objects into one element. They take
 * regions, old numbers, key parameters and addresses from every object, but the assignation, name,
 * years and floors from the first object only. The part builders, eNewConstructionP and
 * eExistConstructionP, describe a single object and pass one of its region codes back through the
 * out parameter ko. Every element is created by the XmlDocument passed in, and none of these
 * constructors attaches Package to that document.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using xmlTP;
using kiCommonType;

namespace xmlTP_line
{
  /// <summary>
  /// Создание XML проекта межевания
  /// Создание нового линейного сооружения
  /// </summary>
  public class ePackageConstructionL : BaseXML
  {
    /// <summary>
    /// Produces Package &gt; NewLinearConstruction &gt; NewAllLinear. The inner element comes from
    /// eNewConstructionL, so all objects in objs are merged into one linear construction rather
    /// than one element per object.
    /// </summary>
    public ePackageConstructionL(XmlDocument doc, ALLObjectInfoItem[] objs, string CoordSys_GUID, bool changeXY, string metod, string path)
    {
      // Doc has to be set before Node, because Node and every child below are created through it.
      Doc = doc;
      Node = Doc.CreateElement("Package");

      XmlNode newXML = Doc.CreateElement("NewLinearConstruction");
      // The nested builder gets the same document, so its Node can be appended here. XmlDocument
      // rejects appending a node that was created by a different document.
      XmlNode newconstr = new eNewConstructionL(Doc, objs, CoordSys_GUID, changeXY, metod, path).Node;
      newXML.AppendChild(newconstr);

      // Package is only filled here, not attached to Doc, so the caller decides where it goes.
      Node.AppendChild(newXML);
    }
  }

  /// <summary>
  /// Создание XML проекта межевания
  /// Уточнение существующего линейного сооружения
  /// </summary>
  public class ePackageConstructionLE : BaseXML
  {
    /// <summary>
    /// Has the same shape as ePackageConstructionL, but uses the ExistLinearConstruction wrapper
    /// and the refining builder. pobj is dereferenced directly, so it must not be null.
    /// </summary>
    public ePackageConstructionLE(XmlDocument doc, ALLObjectInfoItem pobj, ALLObjectInfoItem[] objs, string CoordSys_GUID, bool changeXY, string metod, string path)
    {
      Doc = doc;
      Node = Doc.CreateElement("Package");

      XmlNode newXML = Doc.CreateElement("ExistLinearConstruction");
      // The wrapper takes only the vellenixl number from pobj. All the other data comes from objs.
      XmlNode newconstr = new eExistConstructionL(Doc, pobj.oksVellenixlNumber, objs, CoordSys_GUID, changeXY, metod, path).Node;
      newXML.AppendChild(newconstr);

      Node.AppendChild(newXML);
    }
  }

  /// <summary>
  /// Создание XML проекта межевания
  /// Создание нового сооружения с указанием части, образующей сооружение
  /// </summary>
  public class ePackageConstructionP : BaseXML
  {
    /// <summary>
    /// Wraps the single-object NewConditionalPart from eNewConstructionP. ko is handed straight
    /// through, so it ends up holding a region code of obj or an empty string.
    /// </summary>
    public ePackageConstructionP(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, out string ko)
    {
      Doc = doc;
      Node = Doc.CreateElement("Package");

      XmlNode newXML = Doc.CreateElement("NewLinearConstruction");
      XmlNode newconstr = new eNewConstructionP(Doc, obj, CoordSys_GUID, changeXY, metod, path, out ko).Node;
      newXML.AppendChild(newconstr);

      Node.AppendChild(newXML);
    }
  }

  /// <summary>
  /// Создание XML проекта межевания
  /// Уточнение части, образующей сооружение
  /// </summary>
  public class ePackageConstructionPE : BaseXML
  {
    /// <summary>
    /// The existing-part counterpart of ePackageConstructionP. ko again comes unchanged from the
    /// inner builder, eExistConstructionP.
    /// </summary>
    public ePackageConstructionPE(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, out string ko)
    {
      Doc = doc;
      Node = Doc.CreateElement("Package");

      XmlNode newXML = Doc.CreateElement("ExistLinearConstruction");
      XmlNode newconstr = new eExistConstructionP(Doc, obj, CoordSys_GUID, changeXY, metod, path, out ko).Node;
      newXML.AppendChild(newconstr);

      Node.AppendChild(newXML);
    }
  }

  /// <summary>
  /// Builds NewAllLinear for a new linear construction from several objects. Children are appended
  /// in a fixed order: regions, blocks, old numbers, parent parcels, method, previous numbers,
  /// assignation, name, years, floors, key parameters and addresses. The subsystem builder then
  /// runs last against the same Node.
  /// </summary>
  public class eNewConstructionL : BaseXML
  {
    /// <summary>
    /// doc - XmlDocument
    /// objs - если более одного участка, то при одном кадастровом районе объединяются в одно, если два района то как есть
    /// </summary>
    public eNewConstructionL(XmlDocument doc, ALLObjectInfoItem[] objs, string CoordSys_GUID, bool changeXY, string metod, string path)
    {
      Doc = doc;
      Node = Doc.CreateElement("NewAllLinear");

      //Кадастровые районы у сооружения - изменения
      XmlNode regions = Doc.CreateElement("VellenixlRegions");
      // Region codes are the text before the first ':' of each block number returned for the
      // Kvartal type, gathered over all objects with no duplicates and in first-seen order. For
      // example, blocks 11:22:33 and 11:22:44 give the single region 11.
      List<string> cadRegions = new List<string>();
      foreach (ALLObjectInfoItem obj in objs)
      {
        // This is the Kvartal lookup; the same call with the OldNumber type further down feeds
        // PrevVellenixlNumbers instead.
        AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Kvartal);
        if (prevObj.Length > 0)
        {
          foreach (AllPrevVellenixlNumber item in prevObj)
          {
            // Split always returns at least one element, so [0] exists even when the number has no
            // ':'; in that case the whole number counts as the region.
            string cadReg = item.VellenixlNumber.Split(new char[] { ':' })[0];
            if (!cadRegions.Contains(cadReg)) cadRegions.Add(cadReg);
          }
        }
      }
      foreach (string reg in cadRegions)
      {
        XmlNode cadRegion = Doc.CreateElement("VellenixlRegion");
        cadRegion.InnerText = reg;
        regions.AppendChild(cadRegion);
      }

      // VellenixlRegions is appended even when no region was found, which leaves it with no
      // children.
      Node.AppendChild(regions);

      //Кадастровые кварталы у сооружения
      XmlNode blocks = Doc.CreateElement("VellenixlBlocks");
      List<string> cadBlocks = new List<string>();

      //Только для одного кадастрового района
      if (cadRegions.Count == 1)
      {
        // This branch runs only with exactly one region. The full block numbers are then listed,
        // deduplicated across objects, in first-seen order.
        foreach (ALLObjectInfoItem obj in objs)
        {
          AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Kvartal);
          if (prevObj.Length > 0)
          {
            foreach (AllPrevVellenixlNumber item in prevObj)
            {
              if (!cadBlocks.Contains(item.VellenixlNumber)) cadBlocks.Add(item.VellenixlNumber);
            }
          }
        }
      }
      else
      {
        // Zero regions and two or more regions both land here, so the block list becomes the
        // single value 0:0:0 rather than any real block.
        cadBlocks.Add("0:0:0");
      }
      foreach (string block in cadBlocks)
      {
        XmlNode blo = Doc.CreateElement("VellenixlBlock");
        blo.InnerText = block;
        blocks.AppendChild(blo);
      }

      // VellenixlBlocks always has at least one child. The else branch adds 0:0:0, and the
      // one-region branch only runs after some block number produced that region.
      Node.AppendChild(blocks);

      //Старые номера у сооружения
      List<AllOldNumber> oldlst = new List<AllOldNumber>();
      // Old numbers from all objects are simply concatenated; unlike the region, block and parcel
      // lists, duplicates are kept.
      foreach (ALLObjectInfoItem obj in objs)
      {
        oldlst.AddRange(AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OldNumber));
      }
      // OldNumbers is written only when at least one entry exists.
      if (oldlst.Count > 0)
      {
        XmlNode oldNumbers = Doc.CreateElement("OldNumbers");
        foreach (AllOldNumber item in oldlst)
        {
          XmlNode oldNumber = Doc.CreateElement("OldNumber");
          AddAttribute(Doc, oldNumber, "Number", item.Number, true);
          AddAttribute(Doc, oldNumber, "Type", item.Type_Number, true);
          AddAttribute(Doc, oldNumber, "Date", item.Date.ToString("yyyy-MM-dd"), true);
          AddAttribute(Doc, oldNumber, "Organ", item.Organ, true);
          oldNumbers.AppendChild(oldNumber);
        }
        Node.AppendChild(oldNumbers);
      }

      //Кадастровые номера ЕЗ в которых расположен ОКС
      List<ALLParcelInfoItem> parcelLst = new List<ALLParcelInfoItem>();
      // zuLst collects the distinct parent-parcel numbers. It stays empty unless the single-region
      // branch below fills parcelLst.
      List<string> zuLst = new List<string>();

      //Только для одного кадастрового района
      if (cadRegions.Count == 1)
      {
        // Parcels are gathered only for a single region. With zero or several regions, parcelLst
        // stays empty and no ParentVellenixlNumbers element is written.
        foreach (ALLObjectInfoItem obj in objs)
        {
          parcelLst.AddRange(obj.GetParcelList());
        }
      }

      // Parcel numbers are deduplicated across objects in first-seen order, so a parcel shared by
      // two objects appears once.
      foreach (ALLParcelInfoItem item in parcelLst)
      {
        if (!zuLst.Contains(item.zuVellenixlNumber)) zuLst.Add(item.zuVellenixlNumber);
      }
      if (zuLst.Count > 0)
      {
        XmlNode parentCads = Doc.CreateElement("ParentVellenixlNumbers");
        foreach (string item in zuLst)
        {
          XmlNode cadNum = Doc.CreateElement("VellenixlNumber");
          cadNum.InnerText = item;
          parentCads.AppendChild(cadNum);
        }
        Node.AppendChild(parentCads);
      }
      
      //Метод определения координат сооружения
      if (metod != string.Empty)
      {
        // Method is left out only when metod equals string.Empty.
        XmlNode methodes = Doc.CreateElement("Method");
        methodes.InnerText = metod;
        Node.AppendChild(methodes);
      }

      //Сведения о предшествующем учете сооружения для уточнения
      List<string> cadnums = new List<string>();
      foreach (ALLObjectInfoItem obj in objs)
      {
        // Previous registration numbers use the OldNumber type with the same lookup. They are kept
        // whole and deduplicated, not cut down to region codes.
        AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.OldNumber);
        if (prevObj.Length > 0)
        {
          foreach (AllPrevVellenixlNumber item in prevObj)
          {
            if (!cadnums.Contains(item.VellenixlNumber)) cadnums.Add(item.VellenixlNumber);
          }
        }
      }
      // PrevVellenixlNumbers is written only when some object has such a number.
      if (cadnums.Count > 0)
      {
        XmlNode prevNums = Doc.CreateElement("PrevVellenixlNumbers");
        foreach (string item in cadnums)
        {
          XmlNode cadNum = Doc.CreateElement("VellenixlNumber");
          cadNum.InnerText = item;
          prevNums.AppendChild(cadNum);
        }
        Node.AppendChild(prevNums);
      }
      
      //Назначение
      XmlNode appoint = Doc.CreateElement("AssignationName");
      // Assignation, name, years and floors are read from objs[0] only, so an empty objs throws at
      // this point; the same fields on later objects are not read.
      appoint.InnerText = objs[0].oksAssignationCode;
      Node.AppendChild(appoint);
      
      //Наименование
      if (objs[0].oksName != string.Empty)
      {
        XmlNode names = Doc.CreateElement("Name");
        names.InnerText = objs[0].oksName;
        Node.AppendChild(names);
      }

      //Год ввода, год завершения
      XmlNode expl = Doc.CreateElement("ExploitationChar");
      // ExploitationChar is appended whatever the year values are, with both attributes passed
      // through AddAttribute.
      AddAttribute(Doc, expl, "YearBuilt", objs[0].oksYearBuilt, true);

      AddAttribute(Doc, expl, "YearUsed", objs[0].oksYearUsed, true);

      Node.AppendChild(expl);

      //Этажность
      if (objs[0].oksFloors != string.Empty || objs[0].oksUnFloors != string.Empty)
      {
        // Floors is written when either count is non-empty, and both attributes are passed even if
        // one of them is empty.
        XmlNode floors = Doc.CreateElement("Floors");
        AddAttribute(Doc, floors, "Floors", objs[0].oksFloors, true);
        AddAttribute(Doc, floors, "UndergroundFloors", objs[0].oksUnFloors, true);
        Node.AppendChild(floors);
      }

      //Ключевые параметры
      Dictionary<string, double> keyList = new Dictionary<string, double>();
      // Key parameters of all objects are summed per type. For example, one object with 1:10,5|2:4
      // and another with 1:3 give type 1 = 13.5 and type 2 = 4.
      foreach (ALLObjectInfoItem obj in objs)
      {
        if (obj.oksKeyCodeTXT != string.Empty)
        {
          var keyparams = obj.oksKeyCodeTXT.Split(new char[] { '|' });
          foreach (var param in keyparams)
          {
            // Each entry has the form type:value. An entry without a colon, such as the empty
            // entry after a trailing '|', is skipped.
            var keyarr = param.Split(new char[] { ':' });
            if (keyarr.Length < 2)
              continue;

            XmlNode keyparam = Doc.CreateElement("KeyParameter");
            // Only the first two ':'-separated parts are read; anything after a second ':' is
            // ignored.
            string type = keyarr[0];
            string value = keyarr[1];
            if (!keyList.ContainsKey(type))
            {
              keyList.Add(type, Convert.ToDouble(value.Replace(",", "."), CultureInfo.InvariantCulture));
            }
            else
            {
              double val;
              // The key is known to exist in this branch, so TryGetValue finds it. The entry is
              // then removed and added again holding the running sum.
              if (keyList.TryGetValue(type, out val))
              {
                val = val + Convert.ToDouble(value.Replace(",", "."), CultureInfo.InvariantCulture);

                keyList.Remove(type);
                keyList.Add(type, val);
              }
            }
          }
        }
      }
      // KeyParameters is omitted when no object had a usable type:value pair.
      if (keyList.Count > 0)
      {
        XmlNode keyparams = Doc.CreateElement("KeyParameters");
        foreach (var param in keyList)
        {
          XmlNode keyparam = Doc.CreateElement("KeyParameter");

          AddAttribute(Doc, keyparam, "Type", param.Key, false);
          // The summed value is written with the invariant culture, the same as used for parsing,
          // so the decimal separator in the XML does not depend on the machine's
          // regional settings.
          AddAttribute(Doc, keyparam, "Value", param.Value.ToString(CultureInfo.InvariantCulture), false);
          keyparams.AppendChild(keyparam);
        }
        Node.AppendChild(keyparams);
      }

      //Описание местоположения
      bool katze = false;
      // One Address element is built per object, in objs order, from that object's zuAddress.
      XmlNode locations = Doc.CreateElement("Locations");
      foreach (ALLObjectInfoItem obj in objs)
      {
        XmlNode location = Doc.CreateElement("Address");
        //Код ОКАТО
        string okato = refKLADR.XMLOKATO(obj.zuAddress);
        AddNode(Doc, location, "OKATO", okato, false);
        //КЛАДР
        string kladr = refKLADR.XMLKLADR(obj.zuAddress);
        AddNode(Doc, location, "KLADR", kladr, true);
        // katze records whether any object yielded a non-empty KLADR code; it decides below
        // whether Locations is attached at all.
        if (kladr != string.Empty) katze = true;
        //Index
        string index = refKLADR.XMLIndex(obj.zuAddress);
        AddNode(Doc, location, "PostalCode", index, false);
        //Регион
        string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
        // The region lookup receives the object's zuVellenixlNumber as well as its address.
        AddNode(Doc, location, "Region", region, true);
        //Address
        KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
        // Each address level is added only when its name is not empty. An Address can therefore
        // hold any subset of District, City, UrbanDistrict, SovietVillage and Locality, always in
        // that order.
        if (!district.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("District");
          AddAttribute(Doc, level, "Name", district.NameLevel, false);
          AddAttribute(Doc, level, "Type", district.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
        if (!city.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("City");
          AddAttribute(Doc, level, "Name", city.NameLevel, false);
          AddAttribute(Doc, level, "Type", city.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
        if (!urbanDistrict.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("UrbanDistrict");
          AddAttribute(Doc, level, "Name", urbanDistrict.NameLevel, false);
          AddAttribute(Doc, level, "Type", urbanDistrict.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
        if (!soviet.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("SovietVillage");
          AddAttribute(Doc, level, "Name", soviet.NameLevel, false);
          AddAttribute(Doc, level, "Type", soviet.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
        if (!locality.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("Locality");
          AddAttribute(Doc, level, "Name", locality.NameLevel, false);
          AddAttribute(Doc, level, "Type", locality.TypeLevel, false);
          location.AppendChild(level);
        }

        locations.AppendChild(location);
      }
      // If no object yielded a KLADR code, every Address built above is dropped, including any
      // OKATO, postal code or region it held.
      if (katze) Node.AppendChild(locations);


      //Подсистема
      eNewSubConstructionL ent_ls = new eNewSubConstructionL(Doc, Node, objs, CoordSys_GUID, changeXY, path);
    }
  }

  /// <summary>
  /// Уточнение линейного сооружения
  /// </summary>
  public class eExistConstructionL : BaseXML
  {
    /// <summary>
    /// Builds ExistAllLinear, keyed by cadnumall in its VellenixlNumber attribute. It repeats the
    /// region, old-number, assignation, years, floors, key-parameter and address steps of
    /// eNewConstructionL. It differs in that blocks are always 0:0:0 and no Method,
    /// ParentVellenixlNumbers or PrevVellenixlNumbers elements are written.
    /// </summary>
    public eExistConstructionL(XmlDocument doc, string cadnumall, ALLObjectInfoItem[] objs, string CoordSys_GUID, bool changeXY, string metod, string path)
    {
      Doc = doc;
      Node = Doc.CreateElement("ExistAllLinear");
      AddAttribute(Doc, Node, "VellenixlNumber", cadnumall, true);

      //Кадастровые районы у сооружения - изменения
      XmlNode regions = Doc.CreateElement("VellenixlRegions");
      // Regions are derived exactly as in eNewConstructionL: the distinct prefixes before the
      // first ':' of the Kvartal numbers of all objects.
      List<string> cadRegions = new List<string>();
      foreach (ALLObjectInfoItem obj in objs)
      {
        AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Kvartal);
        if (prevObj.Length > 0)
        {
          foreach (AllPrevVellenixlNumber item in prevObj)
          {
            string cadReg = item.VellenixlNumber.Split(new char[] { ':' })[0];
            if (!cadRegions.Contains(cadReg)) cadRegions.Add(cadReg);
          }
        }
      }
      foreach (string reg in cadRegions)
      {
        XmlNode cadRegion = Doc.CreateElement("VellenixlRegion");
        cadRegion.InnerText = reg;
        regions.AppendChild(cadRegion);
      }

      Node.AppendChild(regions);

      //Кадастровые кварталы у сооружения
      XmlNode blocks = Doc.CreateElement("VellenixlBlocks");
      List<string> cadBlocks = new List<string>();
      // The block list is fixed to the single value 0:0:0, however many regions were found.
      cadBlocks.Add("0:0:0");
      foreach (string block in cadBlocks)
      {
        XmlNode blo = Doc.CreateElement("VellenixlBlock");
        blo.InnerText = block;
        blocks.AppendChild(blo);
      }

      Node.AppendChild(blocks);

      //Старые номера у сооружения
      List<AllOldNumber> oldlst = new List<AllOldNumber>();
      foreach (ALLObjectInfoItem obj in objs)
      {
        // As in the new-construction builder, old numbers from all objects are concatenated with
        // duplicates kept.
        oldlst.AddRange(AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OldNumber));
      }
      if (oldlst.Count > 0)
      {
        XmlNode oldNumbers = Doc.CreateElement("OldNumbers");
        foreach (AllOldNumber item in oldlst)
        {
          XmlNode oldNumber = Doc.CreateElement("OldNumber");
          AddAttribute(Doc, oldNumber, "Number", item.Number, true);
          AddAttribute(Doc, oldNumber, "Type", item.Type_Number, true);
          AddAttribute(Doc, oldNumber, "Date", item.Date.ToString("yyyy-MM-dd"), true);
          AddAttribute(Doc, oldNumber, "Organ", item.Organ, true);
          oldNumbers.AppendChild(oldNumber);
        }
        Node.AppendChild(oldNumbers);
      }

      //Кадастровые номера ЕЗ в которых расположен ОКС
      List<ALLParcelInfoItem> parcelLst = new List<ALLParcelInfoItem>();
      foreach (ALLObjectInfoItem obj in objs)
      {
        parcelLst.AddRange(obj.GetParcelList());
      }

      //Назначение
      XmlNode appoint = Doc.CreateElement("AssignationName");
      // objs[0] supplies the assignation and the fields below it, so objs must not be empty.
      appoint.InnerText = objs[0].oksAssignationCode;
      Node.AppendChild(appoint);

      //Наименование
      if (objs[0].oksName != string.Empty)
      {
        XmlNode names = Doc.CreateElement("Name");
        names.InnerText = objs[0].oksName;
        Node.AppendChild(names);
      }

      //Год ввода, год завершения
      XmlNode expl = Doc.CreateElement("ExploitationChar");
      AddAttribute(Doc, expl, "YearBuilt", objs[0].oksYearBuilt, true);

      AddAttribute(Doc, expl, "YearUsed", objs[0].oksYearUsed, true);

      Node.AppendChild(expl);

      //Этажность
      if (objs[0].oksFloors != string.Empty || objs[0].oksUnFloors != string.Empty)
      {
        XmlNode floors = Doc.CreateElement("Floors");
        AddAttribute(Doc, floors, "Floors", objs[0].oksFloors, true);
        AddAttribute(Doc, floors, "UndergroundFloors", objs[0].oksUnFloors, true);
        Node.AppendChild(floors);
      }

      //Ключевые параметры
      Dictionary<string, double> keyList = new Dictionary<string, double>();
      // Values of the same key type are summed over all objects, as in eNewConstructionL. For
      // example, 3:2 on one object and 3:1,5 on another give type 3 = 3.5.
      foreach (ALLObjectInfoItem obj in objs)
      {
        if (obj.oksKeyCodeTXT != string.Empty)
        {
          var keyparams = obj.oksKeyCodeTXT.Split(new char[] { '|' });
          foreach (var param in keyparams)
          {
            var keyarr = param.Split(new char[] { ':' });
            // Entries without a ':' are skipped, which includes the empty entry produced by a
            // trailing '|'.
            if (keyarr.Length < 2)
              continue;

            XmlNode keyparam = Doc.CreateElement("KeyParameter");
            string type = keyarr[0];
            string value = keyarr[1];
            if (!keyList.ContainsKey(type))
            {
              // Comma and dot both parse as the decimal separator, and non-numeric text throws
              // FormatException.
              keyList.Add(type, Convert.ToDouble(value.Replace(",", "."), CultureInfo.InvariantCulture));
            }
            else
            {
              double val;
              if (keyList.TryGetValue(type, out val))
              {
                val = val + Convert.ToDouble(value.Replace(",", "."), CultureInfo.InvariantCulture);

                keyList.Remove(type);
                keyList.Add(type, val);
              }
            }
          }
        }
      }
      if (keyList.Count > 0)
      {
        XmlNode keyparams = Doc.CreateElement("KeyParameters");
        foreach (var param in keyList)
        {
          XmlNode keyparam = Doc.CreateElement("KeyParameter");

          AddAttribute(Doc, keyparam, "Type", param.Key, false);
          // The value is written with the same invariant culture used for parsing, so it always
          // has a dot as the separator.
          AddAttribute(Doc, keyparam, "Value", param.Value.ToString(CultureInfo.InvariantCulture), false);
          keyparams.AppendChild(keyparam);
        }
        Node.AppendChild(keyparams);
      }

      //Описание местоположения
      bool katze = false;
      XmlNode locations = Doc.CreateElement("Locations");
      foreach (ALLObjectInfoItem obj in objs)
      {
        XmlNode location = Doc.CreateElement("Address");
        //Код ОКАТО
        string okato = refKLADR.XMLOKATO(obj.zuAddress);
        AddNode(Doc, location, "OKATO", okato, false);
        //КЛАДР
        string kladr = refKLADR.XMLKLADR(obj.zuAddress);
        AddNode(Doc, location, "KLADR", kladr, true);
        // As in the new-construction builder, one non-empty KLADR code anywhere in objs is enough
        // to keep every Address element.
        if (kladr != string.Empty) katze = true;
        //Index
        string index = refKLADR.XMLIndex(obj.zuAddress);
        AddNode(Doc, location, "PostalCode", index, false);
        //Регион
        string region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
        AddNode(Doc, location, "Region", region, true);
        //Address
        KLADRLevel district = refKLADR.XMLDistrict(obj.zuAddress);
        if (!district.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("District");
          AddAttribute(Doc, level, "Name", district.NameLevel, false);
          AddAttribute(Doc, level, "Type", district.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
        if (!city.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("City");
          AddAttribute(Doc, level, "Name", city.NameLevel, false);
          AddAttribute(Doc, level, "Type", city.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
        if (!urbanDistrict.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("UrbanDistrict");
          AddAttribute(Doc, level, "Name", urbanDistrict.NameLevel, false);
          AddAttribute(Doc, level, "Type", urbanDistrict.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
        if (!soviet.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("SovietVillage");
          AddAttribute(Doc, level, "Name", soviet.NameLevel, false);
          AddAttribute(Doc, level, "Type", soviet.TypeLevel, false);
          location.AppendChild(level);
        }
        KLADRLevel locality = refKLADR.XMLLocation(obj.zuAddress);
        if (!locality.isEmptyName)
        {
          XmlNode level = Doc.CreateElement("Locality");
          AddAttribute(Doc, level, "Name", locality.NameLevel, false);
          AddAttribute(Doc, level, "Type", locality.TypeLevel, false);
          location.AppendChild(level);
        }

        locations.AppendChild(location);
      }
      // Without any KLADR code, Locations is built but never attached.
      if (katze) Node.AppendChild(locations);


      //Подсистема
      eNewSubConstructionL ent_ls = new eNewSubConstructionL(Doc, Node, objs, CoordSys_GUID, changeXY, path);
    }
  }

  /// <summary>
  /// Builds NewConditionalPart for a single object. It holds the object's region codes, its parent
  /// parcels and its spatial contour, and returns one region code through ko.
  /// </summary>
  public class eNewConstructionP : BaseXML
  {
    public eNewConstructionP(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, out string ko)
    {
      Doc = doc;
      Node = Doc.CreateElement("NewConditionalPart");
      // ko starts empty, so it is assigned on every path, including when no block number is found.
      ko = string.Empty;
      //Кадастровые районы у сооружения - изменения
      List<string> cadRegions = new List<string>();
      AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Kvartal);
      if (prevObj.Length > 0)
      {
        foreach (AllPrevVellenixlNumber item in prevObj)
        {
          string cadReg = item.VellenixlNumber.Split(new char[] { ':' })[0];
          if (!cadRegions.Contains(cadReg)) cadRegions.Add(cadReg);
        }
      }

      // Unlike the whole-construction builders, regions are appended directly under Node without a
      // VellenixlRegions wrapper, and no VellenixlBlocks element is written.
      foreach (string reg in cadRegions)
      {
        XmlNode cadRegion = Doc.CreateElement("VellenixlRegion");
        cadRegion.InnerText = reg;
        // ko is overwritten on each pass. With regions 11 and 22 in first-seen order, ko ends as
        // 22; with no regions it stays empty.
        ko = reg;
        Node.AppendChild(cadRegion);
      }

      //EZ ---
      ALLParcelInfoItem[] parcelLst = obj.GetParcelList();
      // Parcels are written in the order GetParcelList returns them, without deduplication. The
      // element is skipped when the list is empty.
      if (parcelLst.Length > 0)
      {
        XmlNode parentCads = Doc.CreateElement("ParentVellenixlNumbers");
        foreach (ALLParcelInfoItem item in parcelLst)
        {
          XmlNode cadNum = Doc.CreateElement("VellenixlNumber");
          cadNum.InnerText = item.zuVellenixlNumber;
          parentCads.AppendChild(cadNum);
        }
        Node.AppendChild(parentCads);
      }

      //SZU =
      new eEntity_Spatial(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Contour, obj.oksVellenixlNumber),
        CoordSys_GUID + "_" + obj.Id.ToString(), changeXY, true);
    }
  }

  /// <summary>
  /// Builds ExistConditionalPart for one existing object. obj.oksVellenixlNumber is used both as
  /// the root attribute and as an argument to the contour lookup at the end.
  /// </summary>
  public class eExistConstructionP : BaseXML
  {
    /// <summary>
    /// The same as eNewConstructionP, except the root is ExistConditionalPart and it carries the
    /// object's own vellenixl number.
    /// </summary>
    public eExistConstructionP(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path, out string ko)
    {
      Doc = doc;
      Node = Doc.CreateElement("ExistConditionalPart");
      AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);
      // ko is set to empty before the loop, so callers always receive a value even when obj has no
      // block numbers.
      ko = string.Empty;
      //Кадастровые районы у сооружения - изменения
      List<string> cadRegions = new List<string>();
      AllPrevVellenixlNumber[] prevObj = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.Kvartal);
      if (prevObj.Length > 0)
      {
        foreach (AllPrevVellenixlNumber item in prevObj)
        {
          string cadReg = item.VellenixlNumber.Split(new char[] { ':' })[0];
          if (!cadRegions.Contains(cadReg)) cadRegions.Add(cadReg);
        }
      }

      // Each region becomes a VellenixlRegion directly under Node, and the last one written is
      // what ko returns.
      foreach (string reg in cadRegions)
      {
        XmlNode cadRegion = Doc.CreateElement("VellenixlRegion");
        cadRegion.InnerText = reg;
        ko = reg;
        Node.AppendChild(cadRegion);
      }

      //EZ ---
      ALLParcelInfoItem[] parcelLst = obj.GetParcelList();
      // Every parcel of obj is listed as a parent, duplicates included. ParentVellenixlNumbers is
      // left out when there are none.
      if (parcelLst.Length > 0)
      {
        XmlNode parentCads = Doc.CreateElement("ParentVellenixlNumbers");
        foreach (ALLParcelInfoItem item in parcelLst)
        {
          XmlNode cadNum = Doc.CreateElement("VellenixlNumber");
          cadNum.InnerText = item.zuVellenixlNumber;
          parentCads.AppendChild(cadNum);
        }
        Node.AppendChild(parentCads);
      }

      //SZU =
      new eEntity_Spatial(Doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Contour, obj.oksVellenixlNumber),
        CoordSys_GUID + "_" + obj.Id.ToString(), changeXY, true);
    }
  }
}
