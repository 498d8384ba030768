/*
 * Builds XML fragments that describe one boundary inside a caller-supplied XmlDocument, reading
 * only the first item of an ALLObjectInfoItem array. eObjectBND wraps a Bound element in an Object
 * node and passes Bound, with coordGUID and changeXY, to eEntity_Spatial. eObjectBNDREQ wraps a
 * NewBound or ChangedBound element, chosen by the parent file's target code. Instead of inline
 * spatial data, it adds a MapPlan document block that refers to a separate file named after
 * coordGUID. Both classes write Description first, then one boundary-kind child picked by
 * kpBoundType, and leave the finished tree in the inherited Node; nothing here attaches Node to
 * the document.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using kiCommonType;

namespace xmlKP_v4
{

  /// <summary>
  /// Produces the Object/Bound fragment with spatial content. Only arrObj[0] is read, so an empty
  /// array throws IndexOutOfRangeException at the first access and a null array throws
  /// NullReferenceException.
  /// </summary>
  public class eObjectBND : BaseXML
  {
    /// <summary>
    /// The order of children in Bound follows the order of the AppendChild calls: Description, then
    /// the kind-specific element, then anything eEntity_Spatial appends. Reordering these steps
    /// changes the element order in the output.
    /// </summary>
    public eObjectBND(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
    {
      // Doc is not declared in this class, so it is the inherited member; it is set first because
      // every later CreateElement on Doc depends on it.
      Doc = doc;

      // Elements made with the one-argument CreateElement have no prefix and no namespace. The
      // gBound2 and adrInp2 children below are instead bound to the boundary and address-input
      // namespace URIs.
      Node = Doc.CreateElement("Object");

      XmlNode xBound = Doc.CreateElement("Bound");
      
      // The description goes in as InnerText, so XmlDocument escapes characters such as < and &
      // instead of treating them as markup.
      XmlNode DescrNode = doc.CreateElement("gBound2", "Description", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");      
      DescrNode.InnerText = arrObj[0].kpBoundDescription;
      xBound.AppendChild(DescrNode);

      string bType = arrObj[0].kpBoundType;
      // Only the codes 01, 02 and 03 add a kind element. Any other value, including null or an
      // empty string, leaves Bound with just Description and the spatial content.
      if (bType == "01")
      {
        // Прохождение границы между субъектами Российской Федерации
        XmlNode xSubjBnd = doc.CreateElement("gBound2", "SubjectsBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        // Two sibling NameNeighbours elements are written, kpBoundSubject1 first and
        // kpBoundSubject2 second. The variable gets a fresh element because appending the same
        // node twice would move it, not duplicate it.
        XmlNode xNameNeighb = doc.CreateElement("gBound2", "NameNeighbours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");
        xNameNeighb.InnerText = arrObj[0].kpBoundSubject1;
        xSubjBnd.AppendChild(xNameNeighb);
        xNameNeighb = doc.CreateElement("gBound2", "NameNeighbours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");
        xNameNeighb.InnerText = arrObj[0].kpBoundSubject2;
        xSubjBnd.AppendChild(xNameNeighb);

        xBound.AppendChild(xSubjBnd);
      }
      else if (bType == "02")
      {
        // Прохождение муниципальной границы
        XmlNode xMunBnd = doc.CreateElement("gBound2", "MunicipalBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        // Each address part is looked up from the same kpBoundAdress through refKLADR. The results
        // are appended in the order OKATO, KLADR, Region, District, City, UrbanDistrict,
        // SovietVillage, Locality.
        string sOKATO = refKLADR.XMLOKATO(arrObj[0].kpBoundAdress);
        XmlNode xOKATO = doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xOKATO.InnerText = sOKATO;
        // OKATO is emitted only when its lookup returns a non-empty string. KLADR and Region below
        // are appended every time, even when their text comes back empty.
        if (sOKATO != String.Empty) xMunBnd.AppendChild(xOKATO);

        string sKLADR = refKLADR.XMLKLADR(arrObj[0].kpBoundAdress);
        XmlNode xKLADR = doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xKLADR.InnerText = sKLADR;
        xMunBnd.AppendChild(xKLADR);

        string sRegion = refKLADR.XMLRegionCode(arrObj[0].kpBoundAdress, "99");
        XmlNode xRegion = doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xRegion.InnerText = sRegion;
        xMunBnd.AppendChild(xRegion);

        KLADRLevel DistrictInfo = refKLADR.XMLDistrict(arrObj[0].kpBoundAdress);
        // A level element is written only when its isEmptyName flag is false. It then carries a
        // Name attribute and a Type attribute taken from the lookup result.
        if (!DistrictInfo.isEmptyName)
        {
          XmlNode xDistrict = doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xDistrict, "Name", DistrictInfo.NameLevel);
          AddAttribute(doc, xDistrict, "Type", DistrictInfo.TypeLevel);
          xMunBnd.AppendChild(xDistrict);
        }

        KLADRLevel CityInfo = refKLADR.XMLCity(arrObj[0].kpBoundAdress);
        if (!CityInfo.isEmptyName)
        {
          XmlNode xCity = doc.CreateElement("adrInp2", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xCity, "Name", CityInfo.NameLevel);
          AddAttribute(doc, xCity, "Type", CityInfo.TypeLevel);
          xMunBnd.AppendChild(xCity);
        }

        KLADRLevel UrbanDistInfo = refKLADR.XMLUrbanDistrict(arrObj[0].kpBoundAdress);
        if (!UrbanDistInfo.isEmptyName)
        {
          XmlNode xUrbanDist = doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xUrbanDist, "Name", UrbanDistInfo.NameLevel);
          // Unlike District, City and Locality, Type here is the fixed string "р-н" and not the
          // lookup's TypeLevel; SovietVillage below likewise uses the fixed "с/с".
          AddAttribute(doc, xUrbanDist, "Type", "р-н");
          xMunBnd.AppendChild(xUrbanDist);
        }

        KLADRLevel SovietInfo = refKLADR.XMLSoviet(arrObj[0].kpBoundAdress);
        if (!SovietInfo.isEmptyName)
        {
          XmlNode xSoviet = doc.CreateElement("adrInp2", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xSoviet, "Name", SovietInfo.NameLevel);
          AddAttribute(doc, xSoviet, "Type", "с/с");
          xMunBnd.AppendChild(xSoviet);
        }

        KLADRLevel LocInfo = refKLADR.XMLLocation(arrObj[0].kpBoundAdress);
        if (!LocInfo.isEmptyName)
        {
          XmlNode xLocality = doc.CreateElement("adrInp2", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xLocality, "Name", LocInfo.NameLevel);
          AddAttribute(doc, xLocality, "Type", LocInfo.TypeLevel);
          xMunBnd.AppendChild(xLocality);
        }

        xBound.AppendChild(xMunBnd);
      }
      else if (bType == "03")
      {
        // Прохождение границы населенного пункта
        XmlNode xBndSBJ = doc.CreateElement("gBound2", "InhabitedLocalityBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        // Same address sequence and conditions as the municipal branch, but the children go under
        // InhabitedLocalityBoundary instead of MunicipalBoundary.
        string sOKATO = refKLADR.XMLOKATO(arrObj[0].kpBoundAdress);
        XmlNode xOKATO = doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xOKATO.InnerText = sOKATO;
        if (sOKATO != String.Empty) xBndSBJ.AppendChild(xOKATO);

        string sKLADR = refKLADR.XMLKLADR(arrObj[0].kpBoundAdress);
        XmlNode xKLADR = doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xKLADR.InnerText = sKLADR;
        xBndSBJ.AppendChild(xKLADR);

        string sRegion = refKLADR.XMLRegionCode(arrObj[0].kpBoundAdress, "99");
        XmlNode xRegion = doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xRegion.InnerText = sRegion;
        xBndSBJ.AppendChild(xRegion);

        KLADRLevel DistrictInfo = refKLADR.XMLDistrict(arrObj[0].kpBoundAdress);
        if (!DistrictInfo.isEmptyName)
        {
          XmlNode xDistrict = doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xDistrict, "Name", DistrictInfo.NameLevel);
          AddAttribute(doc, xDistrict, "Type", DistrictInfo.TypeLevel);
          xBndSBJ.AppendChild(xDistrict);
        }

        KLADRLevel CityInfo = refKLADR.XMLCity(arrObj[0].kpBoundAdress);
        if (!CityInfo.isEmptyName)
        {
          XmlNode xCity = doc.CreateElement("adrInp2", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xCity, "Name", CityInfo.NameLevel);
          AddAttribute(doc, xCity, "Type", CityInfo.TypeLevel);
          xBndSBJ.AppendChild(xCity);
        }

        KLADRLevel UrbanDistInfo = refKLADR.XMLUrbanDistrict(arrObj[0].kpBoundAdress);
        if (!UrbanDistInfo.isEmptyName)
        {
          XmlNode xUrbanDist = doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xUrbanDist, "Name", UrbanDistInfo.NameLevel);
          AddAttribute(doc, xUrbanDist, "Type", "р-н");
          xBndSBJ.AppendChild(xUrbanDist);
        }

        KLADRLevel SovietInfo = refKLADR.XMLSoviet(arrObj[0].kpBoundAdress);
        if (!SovietInfo.isEmptyName)
        {
          XmlNode xSoviet = doc.CreateElement("adrInp2", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xSoviet, "Name", SovietInfo.NameLevel);
          AddAttribute(doc, xSoviet, "Type", "с/с");
          xBndSBJ.AppendChild(xSoviet);
        }

        KLADRLevel LocInfo = refKLADR.XMLLocation(arrObj[0].kpBoundAdress);
        if (!LocInfo.isEmptyName)
        {
          XmlNode xLocality = doc.CreateElement("adrInp2", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xLocality, "Name", LocInfo.NameLevel);
          AddAttribute(doc, xLocality, "Type", LocInfo.TypeLevel);
          xBndSBJ.AppendChild(xLocality);
        }

        xBound.AppendChild(xBndSBJ);
      }

      // The new eEntity_Spatial instance is not kept, so the call matters only for what it does
      // with xBound, arrObj[0], coordGUID and changeXY. It runs after the kind element, so
      // anything it appends to xBound follows that element.
      new eEntity_Spatial(Doc, xBound, arrObj[0], null, coordGUID, changeXY);

      // Bound is built detached and attached to Object only at the end, after all its children
      // exist.
      Node.AppendChild(xBound);
    }
  }


  /// <summary>
  /// Request variant with the same Description and kind-specific content. Its wrapper names depend
  /// on the target code, an AccountNumber may be added, and a MapPlan document reference takes the
  /// place of inline spatial data.
  /// </summary>
  public class eObjectBNDREQ : BaseXML
  {
    /// <summary>
    /// Reads arrObj[0].FileParent.flTargetCode, so arrObj[0] and its FileParent must both be
    /// non-null. enddate supplies the MapPlan date, and ki and ki.ParentSubject supply the
    /// IssueOrgan text.
    /// </summary>
    public eObjectBNDREQ(XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY, DateTime enddate, itUserItem ki)
    {
      Doc = doc;
      string kpCode = arrObj[0].FileParent.flTargetCode;
      // Target code 203 or 303 yields NewBounds; every other code, including null, yields
      // ChangedBounds. For example, 204 gives ChangedBounds plus an AccountNumber below, while 203
      // gives NewBounds with no AccountNumber.
      if(kpCode == "203" || kpCode == "303")
        Node = Doc.CreateElement("NewBounds");
      else
        Node = Doc.CreateElement("ChangedBounds");

      // The inner element uses the same test as the wrapper, so the pair is always
      // NewBounds/NewBound or ChangedBounds/ChangedBound.
      XmlNode xBound = null;
      if(kpCode == "203" || kpCode == "303")
        xBound = Doc.CreateElement("NewBound");
      else
        xBound = Doc.CreateElement("ChangedBound");

      XmlNode DescrNode = doc.CreateElement("gBound2", "Description", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");      
      DescrNode.InnerText = arrObj[0].kpBoundDescription;
      xBound.AppendChild(DescrNode);

      // This kind dispatch builds the same elements as the eObjectBND constructor. A change to the
      // boundary-kind output has to be made in both constructors to keep them alike.
      string bType = arrObj[0].kpBoundType;
      if (bType == "01")
      {
        // Прохождение границы между субъектами Российской Федерации
        XmlNode xSubjBnd = doc.CreateElement("gBound2", "SubjectsBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        XmlNode xNameNeighb = doc.CreateElement("gBound2", "NameNeighbours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");
        xNameNeighb.InnerText = arrObj[0].kpBoundSubject1;
        xSubjBnd.AppendChild(xNameNeighb);
        xNameNeighb = doc.CreateElement("gBound2", "NameNeighbours", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");
        xNameNeighb.InnerText = arrObj[0].kpBoundSubject2;
        xSubjBnd.AppendChild(xNameNeighb);

        xBound.AppendChild(xSubjBnd);
      }
      else if (bType == "02")
      {
        // Прохождение муниципальной границы
        XmlNode xMunBnd = doc.CreateElement("gBound2", "MunicipalBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        string sOKATO = refKLADR.XMLOKATO(arrObj[0].kpBoundAdress);
        XmlNode xOKATO = doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xOKATO.InnerText = sOKATO;
        if(sOKATO != String.Empty) xMunBnd.AppendChild(xOKATO);

        string sKLADR = refKLADR.XMLKLADR(arrObj[0].kpBoundAdress);
        XmlNode xKLADR = doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xKLADR.InnerText = sKLADR;
        xMunBnd.AppendChild(xKLADR);

        string sRegion = refKLADR.XMLRegionCode(arrObj[0].kpBoundAdress, "99");
        XmlNode xRegion = doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xRegion.InnerText = sRegion;
        xMunBnd.AppendChild(xRegion);

        KLADRLevel DistrictInfo = refKLADR.XMLDistrict(arrObj[0].kpBoundAdress);
        if (!DistrictInfo.isEmptyName)
        {
          XmlNode xDistrict = doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xDistrict, "Name", DistrictInfo.NameLevel);
          AddAttribute(doc, xDistrict, "Type", DistrictInfo.TypeLevel);
          xMunBnd.AppendChild(xDistrict);
        }

        KLADRLevel CityInfo = refKLADR.XMLCity(arrObj[0].kpBoundAdress);
        if (!CityInfo.isEmptyName)
        {
          XmlNode xCity = doc.CreateElement("adrInp2", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xCity, "Name", CityInfo.NameLevel);
          AddAttribute(doc, xCity, "Type", CityInfo.TypeLevel);
          xMunBnd.AppendChild(xCity);
        }

        KLADRLevel UrbanDistInfo = refKLADR.XMLUrbanDistrict(arrObj[0].kpBoundAdress);
        if (!UrbanDistInfo.isEmptyName)
        {
          XmlNode xUrbanDist = doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xUrbanDist, "Name", UrbanDistInfo.NameLevel);
          AddAttribute(doc, xUrbanDist, "Type", "р-н");
          xMunBnd.AppendChild(xUrbanDist);
        }

        KLADRLevel SovietInfo = refKLADR.XMLSoviet(arrObj[0].kpBoundAdress);
        if (!SovietInfo.isEmptyName)
        {
          XmlNode xSoviet = doc.CreateElement("adrInp2", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xSoviet, "Name", SovietInfo.NameLevel);
          AddAttribute(doc, xSoviet, "Type", "с/с");
          xMunBnd.AppendChild(xSoviet);
        }

        KLADRLevel LocInfo = refKLADR.XMLLocation(arrObj[0].kpBoundAdress);
        if (!LocInfo.isEmptyName)
        {
          XmlNode xLocality = doc.CreateElement("adrInp2", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xLocality, "Name", LocInfo.NameLevel);
          AddAttribute(doc, xLocality, "Type", LocInfo.TypeLevel);
          xMunBnd.AppendChild(xLocality);
        }

        xBound.AppendChild(xMunBnd);

      }
      else if (bType == "03")
      {
        // Прохождение границы населенного пункта
        XmlNode xBndSBJ = doc.CreateElement("gBound2", "InhabitedLocalityBoundary", "urn://x-artefacts-rosreestr-ru/commons/complex-types/boundary/2.0.1");

        string sOKATO = refKLADR.XMLOKATO(arrObj[0].kpBoundAdress);
        XmlNode xOKATO = doc.CreateElement("adrInp2", "OKATO", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xOKATO.InnerText = sOKATO;
        if (sOKATO != String.Empty) xBndSBJ.AppendChild(xOKATO);

        string sKLADR = refKLADR.XMLKLADR(arrObj[0].kpBoundAdress);
        XmlNode xKLADR = doc.CreateElement("adrInp2", "KLADR", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xKLADR.InnerText = sKLADR;
        xBndSBJ.AppendChild(xKLADR);

        string sRegion = refKLADR.XMLRegionCode(arrObj[0].kpBoundAdress, "99");
        XmlNode xRegion = doc.CreateElement("adrInp2", "Region", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
        xRegion.InnerText = sRegion;
        xBndSBJ.AppendChild(xRegion);

        KLADRLevel DistrictInfo = refKLADR.XMLDistrict(arrObj[0].kpBoundAdress);
        if (!DistrictInfo.isEmptyName)
        {
          XmlNode xDistrict = doc.CreateElement("adrInp2", "District", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xDistrict, "Name", DistrictInfo.NameLevel);
          AddAttribute(doc, xDistrict, "Type", DistrictInfo.TypeLevel);
          xBndSBJ.AppendChild(xDistrict);
        }

        KLADRLevel CityInfo = refKLADR.XMLCity(arrObj[0].kpBoundAdress);
        if (!CityInfo.isEmptyName)
        {
          XmlNode xCity = doc.CreateElement("adrInp2", "City", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xCity, "Name", CityInfo.NameLevel);
          AddAttribute(doc, xCity, "Type", CityInfo.TypeLevel);
          xBndSBJ.AppendChild(xCity);
        }

        KLADRLevel UrbanDistInfo = refKLADR.XMLUrbanDistrict(arrObj[0].kpBoundAdress);
        if (!UrbanDistInfo.isEmptyName)
        {
          XmlNode xUrbanDist = doc.CreateElement("adrInp2", "UrbanDistrict", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xUrbanDist, "Name", UrbanDistInfo.NameLevel);
          AddAttribute(doc, xUrbanDist, "Type", "р-н");
          xBndSBJ.AppendChild(xUrbanDist);
        }

        KLADRLevel SovietInfo = refKLADR.XMLSoviet(arrObj[0].kpBoundAdress);
        if (!SovietInfo.isEmptyName)
        {
          XmlNode xSoviet = doc.CreateElement("adrInp2", "SovietVillage", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xSoviet, "Name", SovietInfo.NameLevel);
          AddAttribute(doc, xSoviet, "Type", "с/с");
          xBndSBJ.AppendChild(xSoviet);
        }

        KLADRLevel LocInfo = refKLADR.XMLLocation(arrObj[0].kpBoundAdress);
        if (!LocInfo.isEmptyName)
        {
          XmlNode xLocality = doc.CreateElement("adrInp2", "Locality", "urn://x-artefacts-rosreestr-ru/commons/complex-types/address-input/2.0.1");
          AddAttribute(doc, xLocality, "Name", LocInfo.NameLevel);
          AddAttribute(doc, xLocality, "Type", LocInfo.TypeLevel);
          xBndSBJ.AppendChild(xLocality);
        }
        
        xBound.AppendChild(xBndSBJ);
      }

      // AccountNumber is added only for target codes 204 and 304. It sits after the kind element
      // and before MapPlan, and its text is kpUchNumber, written even if empty.
      if (kpCode == "204" || kpCode == "304")
      {
        XmlNode xAuthorNum = doc.CreateElement("AccountNumber");
        xAuthorNum.InnerText = arrObj[0].kpUchNumber;
        xBound.AppendChild(xAuthorNum);
      }
      

      // MapPlan describes an accompanying document through four document-info children, appended
      // in a fixed order: CodeDocument, Date, IssueOrgan, AppliedFile.
      XmlNode xMapPlan = doc.CreateElement("MapPlan");
      Dictionary<string, string> htParam = SetupParams.GetParamsDict();

      XmlNode xDocODoc = doc.CreateElement("Docl3", "CodeDocument", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
      // CodeDocument always receives this same literal, whatever the input.
      xDocODoc.InnerText = "558252000000";      

      XmlNode xDocDate = doc.CreateElement("Docl3", "Date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
      // The custom format gives a four-digit year, two-digit month and two-digit day joined by
      // hyphens; the time part of enddate is dropped.
      xDocDate.InnerText = enddate.ToString("yyyy-MM-dd");      

      XmlNode xIssueOrgan = doc.CreateElement("Docl3", "IssueOrgan", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
      // When urShortName is not the empty string, it comes first, followed by a comma and a space.
      // Then LastName, Name and PatName follow, separated by single spaces. With an empty
      // urShortName, the text starts directly with LastName.
      xIssueOrgan.InnerText = (ki.ParentSubject.urShortName != String.Empty ? ki.ParentSubject.urShortName + ", " : String.Empty) + ki.LastName + " " + ki.Name + " " + ki.PatName; 

      // AppliedFile has no text, only attributes: Kind "02", a Name built from coordGUID, and the
      // GUID itself. For a coordGUID of abc, Name becomes MapPlan_abc.xml.
      XmlNode xMPFile = doc.CreateElement("Docl3", "AppliedFile", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-info/3.1.1");
      AddAttribute(doc, xMPFile, "Kind", "02");
      AddAttribute(doc, xMPFile, "Name", "MapPlan_" + coordGUID + ".xml");
      AddAttribute(doc, xMPFile, "GUID", coordGUID);

      xMapPlan.AppendChild(xDocODoc);
      xMapPlan.AppendChild(xDocDate);
      xMapPlan.AppendChild(xIssueOrgan);
      xMapPlan.AppendChild(xMPFile);

      // MapPlan is appended last, so it follows AccountNumber whenever that element is present.
      xBound.AppendChild(xMapPlan);
      

      // Each call produces one bound inside the plural wrapper, built from arrObj[0] alone.
      Node.AppendChild(xBound);
    }
  }

}
