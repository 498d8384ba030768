/*
 * Lists the distinct non-empty point methods for each object, and then for each of its parts,
 * under a GeopointOpred entry keyed by its number. An entry is added only when it has at least one
 * method. The whole GeopointsOpred element is attached to Parent only when some entry was added,
 * and ok reports whether that happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using alvaVel;
using xmlControl;

namespace xmlKPT2
{
    /// <summary>
    /// Характерные точки и способы определения их координат (7.1.4)
    /// </summary>
    public class eGeopoint_Opred6 : BaseXML6
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="doc">Ссылка на документ</param>
        /// <param name="Parent">Родительский элемент</param>
        /// <param name="zc">Данные объекта</param>
        public eGeopoint_Opred6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] zc, string GUID, bool changeXY, out bool ok)
        {
            Doc = doc;
            ok = false;
            Node = Doc.CreateElement("GeopointsOpred");

            recArrayCODE geopar = new dictGeopointOpredCode();

            int count = 0;

            // An object's own entry comes first, followed by one entry for each of its parts.
            foreach (ALLObjectInfoItem item in zc)
            {
                // The duplicate check is per object, so the same method can appear again under
                // another object or part.
                List<string> rzValues = new List<string>();

                ++count;
                bool addvalue = false;
                geomPointItem[] pnts = geomPointItem.GetObjectPoints(item.Id, true);
                // взять список точек
                XmlNode spntItem = Doc.CreateElement("GeopointOpred");
                // The number element is added before the methods so that it stays the first child.
                XmlNode intopyn = Doc.CreateElement("VellenixlNumberDefinition");
                intopyn.InnerText = item.zuVellenixlNumber;
                spntItem.AppendChild(intopyn);

                // Each new method gets its own Methods wrapper with a single GeopointOpred child,
                // so points with methods X, Y and X give two Methods elements.
                foreach (geomPointItem item2 in pnts)
                {
                    XmlNode gennum = Doc.CreateElement("Methods");
                    XmlNode gennum1 = Doc.CreateElement("GeopointOpred");
                    string mtd = item2.pntMethod;
                    // Points with an empty method are skipped.
                    if (mtd != string.Empty)
                        if (!rzValues.Contains(mtd))
                        {
                            gennum1.InnerText = mtd;
                            gennum.AppendChild(gennum1);
                            spntItem.AppendChild(gennum);
                            rzValues.Add(mtd);
                            addvalue = true;
                        }
                }
                // An object with no usable methods gets no entry, but its parts are still
                // processed below.
                if (addvalue)
                {
                    Node.AppendChild(spntItem);
                    ok = true;
                }

                ALLObjPartInfoItem[] parts = item.GetPartList();
                int partNum = 0;
                foreach (ALLObjPartInfoItem part in parts)
                {
                    // A fresh list is made for each part, so a part does not share duplicates with
                    // its object or with other parts.
                    List<string> rzValues2 = new List<string>();
                    ++partNum;
                    bool addvalue2 = false;
                    geomPointItem[] pnts2 = geomPointItem.GetObjectPartPoints(part.Id, true);
                    XmlNode spntItem2 = Doc.CreateElement("GeopointOpred");
                    XmlNode intopyn2 = Doc.CreateElement("VellenixlNumberDefinition");
                    // A part's entry combines the object's number and the part record as
                    // "number/record".
                    intopyn2.InnerText = item.zuVellenixlNumber + "/" + part.partNumberRecord;
                    spntItem2.AppendChild(intopyn2);
                    foreach (geomPointItem item2 in pnts2)
                    {
                        XmlNode gennum = Doc.CreateElement("Methods");
                        XmlNode gennum1 = Doc.CreateElement("GeopointOpred");
                        string mtd = item2.pntMethod;
                        if (mtd != string.Empty)
                            if (!rzValues2.Contains(mtd))
                            {
                                gennum1.InnerText = mtd;
                                gennum.AppendChild(gennum1);
                                spntItem2.AppendChild(gennum);
                                rzValues2.Add(mtd);
                                addvalue2 = true;
                            }
                    }
                    if (addvalue2)
                    {
                        Node.AppendChild(spntItem2);
                        ok = true;
                    }
                }
            }
            // When no entry was added, nothing is attached and the caller sees ok as false.
            if (ok)
                Parent.AppendChild(Node);

        }
    }
}
