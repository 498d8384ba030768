/*
 * Writes the spatial description of the first item in arrObj and, when its area is positive, an
 * Area block under the given parent node. eEntity_Spatial6 is constructed first with the same
 * parent and item. The Area block is then built from that item's area and inaccuracy values, in
 * one of two unit forms chosen by size.
 */
using System;
using System.Xml;

namespace xmlKP_v5
{
    public class eObjectTerritory : BaseXML
    {
        public eObjectTerritory(XmlDocument doc, XmlNode xn_Parent, string coordGUID, kiCommonType.ALLObjectInfoItem[] arrObj, string dest, bool changeXY)
        {
            Doc = doc;
            eEntity_Spatial6 espatial = new eEntity_Spatial6(Doc, xn_Parent, arrObj[0], coordGUID, changeXY);
                       
            String strSquare = arrObj[0].kpSquareStr;
            String strError = arrObj[0].kpErrorStr;
            // A zero or negative kpSquare writes no Area element at all, although the spatial part
            // above has still been built.
            if (arrObj[0].kpSquare > 0.0)
            {
                // The threshold is in kpSquare's own units: 1,000,000 divided by 10,000 gives the
                // 100 in the comment below. Above it, both area and inaccuracy are rescaled, so
                // 2,500,000 becomes "250.00". InvariantCulture keeps a dot as the decimal
                // separator.
                if (arrObj[0].kpSquare > 1000000.0)
                {
                    strSquare = (arrObj[0].kpSquare / 10000.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    strError = (arrObj[0].kpError / 10000.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                    // Если Площадь > 100 Га
                    XmlNode xnAreaParent = Doc.CreateElement("Area");
                    XmlNode xnArea = Doc.CreateElement("AreaHectare");
                    XmlNode xnAreaText = Doc.CreateElement("Area");
                    xnAreaText.InnerText = strSquare;
                    XmlNode xnUnitText = Doc.CreateElement("Unit");
                    xnUnitText.InnerText = "059";
                    XmlNode xnErrorText = Doc.CreateElement("Inaccuracy");
                    xnErrorText.InnerText = strError;
                    // Children go in the order Area, Unit, Inaccuracy. The outer wrapper and the
                    // inner value element are both named Area.
                    xnArea.AppendChild(xnAreaText);
                    xnArea.AppendChild(xnUnitText);
                    xnArea.AppendChild(xnErrorText);
                    xnAreaParent.AppendChild(xnArea);
                    xn_Parent.AppendChild(xnAreaParent);
                }
                else
                {
                    // Если Площадь <= 100 Га
                    XmlNode xnAreaParent = Doc.CreateElement("Area");
                    // The preformatted kpSquareStr and kpErrorStr are written unchanged here,
                    // under AreaMeter and with a different Unit code from the hectare branch.
                    XmlNode xnArea = Doc.CreateElement("AreaMeter");
                    XmlNode xnAreaText = Doc.CreateElement("Area");
                    xnAreaText.InnerText = strSquare;
                    XmlNode xnUnitText = Doc.CreateElement("Unit");
                    xnUnitText.InnerText = "055";
                    XmlNode xnErrorText = Doc.CreateElement("Inaccuracy");
                    xnErrorText.InnerText = strError;
                    xnArea.AppendChild(xnAreaText);
                    xnArea.AppendChild(xnUnitText);
                    xnArea.AppendChild(xnErrorText);
                    xnAreaParent.AppendChild(xnArea);
                    xn_Parent.AppendChild(xnAreaParent);
                }
            }
        }
    }
}
