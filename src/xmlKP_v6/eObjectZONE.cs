/*
 * Writes the area of a boundary object in two layouts, reading only the first element of arrObj.
 * eObjectZONE builds a namespaced information_registry_boundary element holding the boundary type,
 * the description and an area block. eObjectTerritory creates an eEntity_Spatial6 for the same
 * object and appends an Area element straight into a caller-supplied parent. In both, an area
 * above 1,000,000 is divided by 10,000 and written in hectare form, and an area of zero or less is
 * left out.
 */
using System.Windows.Forms;
using System.Xml;
using kiCommonType;

namespace xmlKP_v6
{
  public class eObjectZONE : BaseXML
  {
    public eObjectZONE(System.Xml.XmlDocument doc, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
    {
      Doc = doc;
      Node = Doc.CreateElement("iMAP1", "information_registry_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

      XmlNode xn1 = Doc.CreateElement("iMAP1", "type_boundary", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      // arrObj must hold at least one item; an empty array throws here before anything else is
      // built.
      xn1.InnerText = arrObj[0].kpBoundType;
      Node.AppendChild(xn1);

      XmlNode xn2 = Doc.CreateElement("iMAP1", "name_land_object", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      xn2.InnerText = arrObj[0].kpDescription;
      Node.AppendChild(xn2);

      XmlNode xn3 = Doc.CreateElement("iMAP1", "all_border_or_part_border", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
      xn3.InnerText = "1";
      Node.AppendChild(xn3);

      // Area is written only for a positive kpSquare; zero or a negative value leaves the boundary
      // without area.
      if (arrObj[0].kpSquare > 0)
      {
        string sq = arrObj[0].kpSquareStr;
        string er = arrObj[0].kpErrorStr;

        // Above 1,000,000 the value and inaccuracy are divided by 10,000 and formatted with two
        // decimals, so kpSquare 2,500,000 becomes 250.00 under area_hectare. Otherwise the
        // preformatted kpSquareStr and kpErrorStr go under area_meter unchanged.
        if (arrObj[0].kpSquare > 1000000)
        {
          sq = (arrObj[0].kpSquare / 10000).ToString("0.00");
          er = (arrObj[0].kpError / 10000).ToString("0.00");

          // area gets the text 1 ahead of its child element. It is appended here and again below,
          // and because AppendChild moves a node that is already a child, Node ends up with one
          // area element.
          XmlNode xn41 = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
          xn41.InnerText = "1";
          Node.AppendChild(xn41);

          XmlNode xn411 = Doc.CreateElement("iMAP1", "area_hectare", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
          XmlNode xn41m1 = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
          xn41m1.InnerText = sq;

          XmlNode xn41m2 = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
          xn41m2.InnerText = er;

          xn411.AppendChild(xn41m1);
          xn411.AppendChild(xn41m2);
          xn41.AppendChild(xn411);
          Node.AppendChild(xn41);
        }
        else
        {
          XmlNode xn42 = Doc.CreateElement("iMAP1", "area", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
          xn42.InnerText = "1";
          Node.AppendChild(xn42);

          XmlNode xn421 = Doc.CreateElement("iMAP1", "area_meter", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
          XmlNode xn42m1 = Doc.CreateElement("Are1", "value", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
          xn42m1.InnerText = sq;

          XmlNode xn42m2 = Doc.CreateElement("Are1", "inaccuracy", "urn://x-artefacts-rosreestr-ru/commons/complex-types/area/1.0.1");
          xn42m2.InnerText = er;

          xn421.AppendChild(xn42m1);
          xn421.AppendChild(xn42m2);
          xn42.AppendChild(xn421);
          Node.AppendChild(xn42);
        }

      }
    }
  }

  public class eObjectTerritory : BaseXML
  {
    public eObjectTerritory(System.Xml.XmlDocument doc, XmlNode xn_Parent, string coordGUID, ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
    {
      Doc = doc;

      // Built first so that anything it adds under xn_Parent precedes Area. This constructor never
      // sets Node; all of its output goes into xn_Parent.
      eEntity_Spatial6 Spatial = new eEntity_Spatial6(Doc, xn_Parent, arrObj[0], coordGUID, changeXY);

      string sq = arrObj[0].kpSquareStr;
      string er = arrObj[0].kpErrorStr;

      if (arrObj[0].kpSquare > 0)
      {
        // Same 1,000,000 threshold and division by 10,000 as eObjectZONE. The two branches write
        // different Unit codes, and the value and inaccuracy sit beside the unit in one wrapper.
        if (arrObj[0].kpSquare > 1000000)
        {
          sq = (arrObj[0].kpSquare / 10000).ToString("0.00");
          er = (arrObj[0].kpError / 10000).ToString("0.00");

          XmlNode xn1 = Doc.CreateElement("Area");
          XmlNode xn1m1 = Doc.CreateElement("AreaHectare");

          XmlNode xn1m1m1 = Doc.CreateElement("Area");
          xn1m1m1.InnerText = sq;

          XmlNode xn1m1m2 = Doc.CreateElement("Unit");
          xn1m1m2.InnerText = "059";

          XmlNode xn1m1m3 = Doc.CreateElement("Inaccuracy");
          xn1m1m3.InnerText = er;

          xn1m1.AppendChild(xn1m1m1);
          xn1m1.AppendChild(xn1m1m2);
          xn1m1.AppendChild(xn1m1m3);
          xn1.AppendChild(xn1m1);

          xn_Parent.AppendChild(xn1);
        }
        else
        {
          XmlNode xn2 = Doc.CreateElement("Area");
          XmlNode xn2m1 = Doc.CreateElement("AreaMeter");

          XmlNode xn2m1m1 = Doc.CreateElement("Area");
          xn2m1m1.InnerText = sq;

          XmlNode xn2m1m2 = Doc.CreateElement("Unit");
          xn2m1m2.InnerText = "055";

          XmlNode xn2m1m3 = Doc.CreateElement("Inaccuracy");
          xn2m1m3.InnerText = er;

          xn2m1.AppendChild(xn2m1m1);
          xn2m1.AppendChild(xn2m1m2);
          xn2m1.AppendChild(xn2m1m3);
          xn2.AppendChild(xn2m1);

          xn_Parent.AppendChild(xn2);
        };
      }
    }
  }
}
