/*
 * Builds a CoordSystems element listing each distinct pair of coordinate-system id and name found
 * on the given objects, and separately checks the method code of every point of a set of objects.
 * The constructor first collects unique id/name keys in first-seen order, then emits one
 * CoordSystem child per key. UseAnalitik shares no state with the constructor and can be called on
 * its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using kiCommonType;
using aldeLia;
using System;

namespace xmlMP9
{
    /// <summary>
    /// eКоординатные системы
    /// </summary>
    public class eCoord_Systems6 : BaseXML9
    {
        public bool UseAnalitik(ALLObjectInfoItem[] objs)
        {
            // Starts true, so an empty object array, or objects without points, yields true.
            bool bUseAnalitik = true; //использовать ключи вычисления аналитическим методом или графическим
            foreach (ALLObjectInfoItem parcel in objs)
            {
                geomPointItem[] points = geomPointItem.GetObjectPoints(parcel.Id, true);
                foreach (geomPointItem point in points)
                {
                    // Any point whose method is neither of these two codes clears the flag for
                    // good; the loop does not stop early, so every object's points are still
                    // loaded.
                    if (point.pntMethod != "692006000000" && point.pntMethod != "692003000000")
                    {
                        bUseAnalitik = false;
                    }
                }
            }
            return bUseAnalitik;
        }

        /// <summary>
        /// eКоординатные системы
        /// </summary>
        /// <param name="doc">XML документ</param>
        /// <param name="GUID_coord_sys">GUID координат</param>
        /// <param name="name">Имя</param>
        /// <param name="desc">Описание</param>
        /// <param name="arrObj">Объекты</param>
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name, string desc, ALLObjectInfoItem[] arrObj)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            List<string> coordSystems = new List<string>();
            foreach (ALLObjectInfoItem objInfo in arrObj)
            {
                // Default id comes from the caller's GUID and is used when the object has no
                // usable zone note.
                string GUID_Id = "Id" + GUID_coord_sys;
                string GUID_Name = objInfo.zuSystemCoord;
                if (!string.IsNullOrEmpty(objInfo.zuNoteZON))
                {
                    // Only the second dot-separated segment is used, so a note "A.5.9" gives the
                    // id "Id5"; a note without a dot keeps the default id.
                    string[] arr = objInfo.zuNoteZON.Split('.');
                    if (arr.Length > 1)
                        GUID_Id = "Id" + arr[1];
                }
                // The id and name are joined with '|' so the list can reject duplicate pairs while
                // keeping insertion order; two objects with the same id but different names still
                // give two entries.
                if (!coordSystems.Contains(GUID_Id + '|' + GUID_Name))
                    coordSystems.Add(GUID_Id + '|' + GUID_Name);
            }
            foreach (string coord in coordSystems)
            {
                // Splitting the key back apart gives the id in arr[0] and the name in arr[1].
                string[] arr = coord.Split('|');
                XmlNode coordSystem = doc.CreateElement("CoordSystem");
                AddAttribute(doc, coordSystem, "CsId", arr[0], false);
                AddAttribute(doc, coordSystem, "Name", arr[1], false);
                Node.AppendChild(coordSystem);
            }
        }

    }
}
