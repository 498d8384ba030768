/*
 * Builds fragments of an XML document through a shared XmlDocument: person and organisation name
 * blocks, coordinate-system declarations, diagram attachments, and the spatial description of an
 * object as closed point rings plus border segments. Each constructor creates its elements with
 * fixed prefixes and namespaces, then either appends them to a given parent or leaves them in Node
 * for the caller to place. The spatial builders write EntSys as "Id" plus a GUID, and the
 * coordinate-system builders write CsId the same way, so both must receive the same GUID for the
 * reference to match. Attached files are copied into a destination folder, and the XML refers to
 * each copy by a fixed folder prefix plus the copied name.
 */
using System;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Serialization;
using System.IO;

using kiCommonType;
using aldeLia;
using Ionic.Zip;


namespace xmlKP_v8
{
    #region Паспорт

    /// <summary>
    /// Заявитель
    /// </summary>
    public class tFIOACT6V2 : BaseXML
    {
        /// <summary>
        /// Builds the fio element with surname, name and optional patronymic children and appends
        /// it directly to parent. Node is never assigned here, so the caller has nothing further to
        /// place.
        /// </summary>
        public tFIOACT6V2(XmlDocument doc, XmlNode parent, string Surname, string First, string Patronymic)
        {
            Doc = doc;
            XmlNode FSApplicant = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode FSApplicant1 = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            FSApplicant1.InnerText = Surname;
            XmlNode FSApplicant2 = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            FSApplicant2.InnerText = First;
            XmlNode FSApplicant3 = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            FSApplicant3.InnerText = Patronymic;
            FSApplicant.AppendChild(FSApplicant1);
            FSApplicant.AppendChild(FSApplicant2);
            // The patronymic element is created in every case but attached only when the value is
            // not the empty string. A person without a patronymic therefore gets only surname and
            // name.
            if (Patronymic != string.Empty) FSApplicant.AppendChild(FSApplicant3);
            parent.AppendChild(FSApplicant);
        }
    }
    #endregion

    /// <summary>
    /// Системы координат
    /// </summary>
    public class eCoord_Systems : BaseXML
    {
        /// <summary>
        /// Leaves a CoordSystems wrapper in Node holding one CoordSystem whose CsId is "Id" plus
        /// GUID_coord_sys. A spatial block points to it by writing the same string in its EntSys
        /// attribute.
        /// </summary>
        public eCoord_Systems(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode coordSys = Doc.CreateElement("Spa1", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
            AddAttribute(Doc, coordSys, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, coordSys, "Name", name, false);
            Node.AppendChild(coordSys);
        }
    }

    /// <summary>
    /// Same layout as eCoord_Systems, except that the CoordSystem child uses the Spa2 prefix and
    /// the 2.0.1 entity-spatial namespace, matching the elements that eEntity_Spatial6 writes.
    /// </summary>
    public class eCoord_Systems6 : BaseXML
    {
        public eCoord_Systems6(XmlDocument doc, string GUID_coord_sys, string name)
        {
            Doc = doc;
            Node = Doc.CreateElement("CoordSystems");
            XmlNode coordSys = Doc.CreateElement("Spa2", "CoordSystem", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
            AddAttribute(Doc, coordSys, "CsId", "Id" + GUID_coord_sys, false);
            AddAttribute(Doc, coordSys, "Name", name, false);
            Node.AppendChild(coordSys);
        }
    }

    public class eDiagram : BaseXML
    {
        /// <summary>
        /// Copies each existing file from links into dest under a sequential name and adds one
        /// AppliedFile entry per copy to the Diagram element, which is left in Node.
        /// </summary>
        public eDiagram(XmlDocument doc, string name, string dest, string[] links)
        {
            Doc = doc;
            Node = Doc.CreateElement("Diagram");
            // n advances only after a file is copied, so skipped links leave no gaps. For links
            // "C:\a\plan.pdf", "" and "C:\b\scan.tif" the copies are pfileDiagram1.pdf and
            // pfileDiagram2.tif.
            int n = 1; //счетчик файлов
            foreach (string link in links)
            {
                // Empty strings and paths with no file behind them are skipped and produce no
                // AppliedFile.
                if (link != string.Empty)
                {
                    if (File.Exists(link))
                    {
                        XmlNode AppliedFile = Doc.CreateElement("AppliedFile");
                        // The file name is the text after the last backslash, and the extension is
                        // the text after its last dot. A name with no dot yields the whole name as
                        // extension, so "scan" becomes pfileDiagram1.scan.
                        string[] FileNameOrig = link.Split('\\');
                        string[] FileNameExt = FileNameOrig[FileNameOrig.Length - 1].Split('.');
                        string fileName = "pfileDiagram" + n.ToString() + "." + FileNameExt[FileNameExt.Length - 1];
                        // The copy overwrites any file of the same name already in dest, so a
                        // repeated run replaces earlier diagram copies.
                        File.Copy(link, dest + "\\" + fileName, true);
                        AddAttribute(doc, AppliedFile, "Kind", "01", false);
                        // Name records the fixed folder prefix plus the copied name, not the dest
                        // path passed in.
                        AddAttribute(doc, AppliedFile, "Name", "Requests_GZK_Zone\\" + fileName, false);
                        Node.AppendChild(AppliedFile);
                        n++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Сведения о пространственных данных о площадном объекте 
    /// </summary>
    public class eEntity_Spatial : BaseXML
    {
        //защита от нулл
        public string PB(string value)
        {
            // Null and empty both map to "-", so every Definition element written below gets
            // non-empty text.
            if (value == null) return "-";
            else if (value == string.Empty) return "-";
            else return value;
        }

        /// <summary>
        /// Writes an EntitySpatial element either for a whole object or, when obj is null, for
        /// part. In that case part must be non-null, since part.Id is read. Points are grouped into
        /// closed rings and segments into Border entries; the result is appended to Parent and also
        /// kept in Node.
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, ALLObjPartInfoItem part, string GUID, bool changeXY)
        {
            Doc = doc;
            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false); // указывает на идентификатор соответствующей СК
            XmlNode SpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

            // Uses the object's points whenever obj is given, otherwise the part's. The returned
            // order is the order written, and the ring split below depends on it.
            geomPointItem[] mass = obj != null ? geomPointItem.GetObjectPoints(obj.Id, true) : geomPointItem.GetObjectPartPoints(part.Id, true);
            //массив координат точек
            int count = 1;
            //координаты точек объекта
            foreach (geomPointItem pnt in mass)
            {
                // SuNmb starts at 1 for each ring, because count is reset whenever a ring closes.
                XmlNode SpelementUnit = Doc.CreateElement("Spa1", "SpelementUnit", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false); // указывает на тип сведений о пространственных данных
                AddAttribute(Doc, SpelementUnit, "SuNmb", count.ToString(), false); // порядковый номер в дополнение к атрибуту «Ordinate»
                XmlNode Ordinate = Doc.CreateElement("Spa1", "Ordinate", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                //нужно поменять координаты местами
                if (changeXY)
                {
                    // With changeXY set, the stored Y goes into X and X into Y. ToString follows
                    // the current culture, and replacing commas with dots keeps the decimal
                    // separator a dot where the culture writes a comma: 512345,67 becomes
                    // 512345.67.
                    AddAttribute(Doc, Ordinate, "X", pnt.pntY.ToString().Replace(',', '.'), false); // координата X для точки
                    AddAttribute(Doc, Ordinate, "Y", pnt.pntX.ToString().Replace(',', '.'), false); // координата Y для точки
                }
                else
                {
                    AddAttribute(Doc, Ordinate, "X", pnt.pntX.ToString().Replace(',', '.'), false); // координата X для точки
                    AddAttribute(Doc, Ordinate, "Y", pnt.pntY.ToString().Replace(',', '.'), false); // координата Y для точки
                }
                AddAttribute(Doc, Ordinate, "NumGeopoint", pnt.pntNum, false); // номер геопорфятной точки
                // The error is rounded to two decimals before the same comma replacement, so 0.1
                // is written as 0.10.
                AddAttribute(Doc, Ordinate, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false); // средняя квадратическая погрешность
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", pnt.pntMethod); // метод определения
                AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", pnt.pntKindText); // текстовая информация о закреплении точки
                SpelementUnit.AppendChild(Ordinate);
                count++;
                SpatialElement.AppendChild(SpelementUnit);
                //проверяем не замкнут ли контур
                if ((pnt.pntStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR) // true - если точка в конце
                {
                    //закрываем точку контура
                    XmlNode SpelementUnitNew = SpatialElement.FirstChild.Clone();
                    // A deep clone of the ring's first unit, still carrying SuNmb 1, is added last
                    // so the ring ends where it began. Points A, B, C with C flagged give units 1,
                    // 2, 3 and then a copy of 1.
                    SpatialElement.AppendChild(SpelementUnitNew);
                    // A ring reaches Node only at this point. Each ring must therefore end with a
                    // point flagged END_CONTUR for its points to appear in the output.
                    Node.AppendChild(SpatialElement);
                    count = 1;
                    // A fresh element starts the next ring. After the last flagged point it stays
                    // empty and is never appended.
                    SpatialElement = Doc.CreateElement("Spa1", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                }
            }
            XmlNode Borders = Doc.CreateElement("Spa1", "Borders", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");

            //массив координат отрезков
            geomSegmentItem[] massegm = obj != null ? geomSegmentItem.GetObjectSegments(obj.Id, true) : geomSegmentItem.GetObjectPartSegments(part.Id, true);
            //координаты сегментов
            int countsegm = 1, conturcount = 1;
            // Segments are numbered per ring in step with the point numbering above, so Point1 and
            // Point2 refer to SuNmb values within the ring named by Spatial.
            foreach (geomSegmentItem segm in massegm)
            {
                XmlNode Border = Doc.CreateElement("Spa1", "Border", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                AddAttribute(Doc, Border, "Spatial", conturcount.ToString(), false); // нумерация контуров для различения границ Контуров
                AddAttribute(Doc, Border, "Point1", countsegm.ToString(), false); // указывает на первую точку
                // A segment that begins at a flagged point is the closing one and points back to
                // 1. For a three-point ring the Borders are (Spatial, Point1, Point2) = (1,1,2),
                // (1,2,3), (1,3,1), and the next ring starts at Spatial 2.
                if ((segm.BegStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR) AddAttribute(Doc, Border, "Point2", 1.ToString(), false);// указывает на первую точку в случае когда точка замыкания
                else AddAttribute(Doc, Border, "Point2", (countsegm + 1).ToString(), false);// указывает на вторую точку
                countsegm++;
                // This check runs after Spatial and Point2 are written, so the closing segment
                // still carries the number of the ring it closes.
                if ((segm.BegStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR)
                {
                    //если у координаты такой статус значит следующий контур
                    conturcount++;
                    countsegm = 1;
                }
                XmlNode Edge = Doc.CreateElement("Spa1", "Edge", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                XmlNode Definition = Doc.CreateElement("Spa1", "Definition", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/1.0.2");
                // Each Border holds a single Edge whose Definition is the segment description
                // passed through PB.
                Definition.InnerText = PB(segm.segDescr);
                Edge.AppendChild(Definition);
                Border.AppendChild(Edge);
                Borders.AppendChild(Border);
            }
            // Borders is appended after all rings, so it is always the last child of
            // EntitySpatial. It is still appended, empty, when there are no segments.
            Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }
    }
    /// <summary>
    /// Сведения о пространственных данных о площадном объекте 
    /// </summary>
    public class eEntity_Spatial6 : BaseXML
    {
        //защита от нулл
        public string PB(string value)
        {
            if (value == null) return "-";
            else if (value == string.Empty) return "-";
            else return value;
        }

        /// <summary>
        /// Same output shape as eEntity_Spatial, but built from the object's contour list. Points
        /// and segments come per contour, and exterior and interior contours are closed
        /// differently. obj must be non-null here.
        /// </summary>
        public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY)
        {
            Doc = doc;

            Node = Doc.CreateElement("EntitySpatial");
            AddAttribute(Doc, Node, "EntSys", "Id" + GUID, false); // указывает на идентификатор соответствующей СК

            // The contour list is fetched once and read twice, first for the point rings and then
            // for the borders, so ring and border numbering follow the same contour order.
            geomContourItem[] conturmas = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.OBJECT, obj.zuVellenixlNumber);
            foreach (geomContourItem mcont in conturmas)
            {
                // count restarts for every contour, and also after each ring closed inside an
                // exterior contour.
                int count = 1; //счетчик точек контура
                XmlNode SpatialElement = Doc.CreateElement("Spa2", "SpatialElement", "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

                // Points come from the contour itself. An interior contour is appended after its
                // loop as one open ring, without a repeated first point. An exterior contour is
                // appended at each flagged point, with its first unit repeated.
                geomPointItem[] mass = mcont.Points; // получаем все точки контура

                //координаты точек объекта

                foreach (geomPointItem pnt in mass)
                {
                    XmlNode SpelementUnit = Doc.CreateElement("Spa2", "SpelementUnit",
                        "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
                    // указывает на тип сведений о пространственных данных
                    AddAttribute(Doc, SpelementUnit, "SuNmb", count.ToString(), false);
                    // порядковый номер в дополнение к атрибуту «Ordinate»
                    XmlNode Ordinate = Doc.CreateElement("Spa2", "Ordinate",
                        "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    //нужно поменять координаты местами
                    if (changeXY)
                    {
                        AddAttribute(Doc, Ordinate, "X", pnt.pntY.ToString().Replace(',', '.'), false);
                        // координата X для точки
                        AddAttribute(Doc, Ordinate, "Y", pnt.pntX.ToString().Replace(',', '.'), false);
                        // координата Y для точки
                    }
                    else
                    {
                        AddAttribute(Doc, Ordinate, "X", pnt.pntX.ToString().Replace(',', '.'), false);
                        // координата X для точки
                        AddAttribute(Doc, Ordinate, "Y", pnt.pntY.ToString().Replace(',', '.'), false);
                        // координата Y для точки
                    }
                    AddAttribute(Doc, Ordinate, "NumGeopoint", pnt.pntNum, false); // номер геопорфятной точки
                    AddAttribute(Doc, Ordinate, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
                    // средняя квадратическая погрешность
                    AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", pnt.pntMethod); // метод определения
                    AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointZacrep", pnt.pntKindText);
                    // текстовая информация о закреплении точки
                    SpelementUnit.AppendChild(Ordinate);
                    count++;
                    SpatialElement.AppendChild(SpelementUnit);
                    //проверяем не замкнут ли контур
                    if ((pnt.pntStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR && mcont.cnVidContour == geomContourVid.Exterior)
                        // true - если точка в конце и тип контура наружный
                    {
                        //закрываем точку контура
                        XmlNode SpelementUnitNew = SpatialElement.FirstChild.Clone();
                        // Only exterior contours are closed by repeating the first unit. A flagged
                        // point in an interior contour is written like any other point.
                        SpatialElement.AppendChild(SpelementUnitNew);
                        // An exterior contour with no flagged point adds nothing to Node, because
                        // its ring is appended only here.
                        Node.AppendChild(SpatialElement);
                        count = 1;
                        // For an exterior contour whose last point is flagged, this new element
                        // stays empty and is dropped when the loop moves to the next contour.
                        SpatialElement = Doc.CreateElement("Spa2", "SpatialElement",
                            "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    }
                }

                //если тип контура внутренний, то закрываем его в конце
                if (mcont.cnVidContour == geomContourVid.Interior) Node.AppendChild(SpatialElement);

            }

            XmlNode Borders = Doc.CreateElement("Spa2", "Borders",
                "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");

            // conturcount runs on across all contours. An exterior contour of four segments with
            // the last one flagged gives Spatial 1; an interior contour after it gives Spatial 2,
            // and conturcount then stands at 3.
            int conturcount = 1;
            foreach (geomContourItem conturm in conturmas)
            {
                //массив координат отрезков
                geomSegmentItem[] massegm = conturm.Segments;
                //координаты сегментов
                int countsegm = 1;
                // countsegm is reset per contour, so Point1 starts at 1 for every contour.
                foreach (geomSegmentItem segm in massegm)
                {
                    XmlNode Border = Doc.CreateElement("Spa2", "Border",
                        "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    AddAttribute(Doc, Border, "Spatial", conturcount.ToString(), false);
                    // нумерация контуров для различения границ Контуров
                    AddAttribute(Doc, Border, "Point1", countsegm.ToString(), false); // указывает на первую точку
                    // The closing segment points back to 1 for both kinds of contour. Only the
                    // ring counter below depends on the contour type.
                    if ((segm.BegStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR)
                        AddAttribute(Doc, Border, "Point2", 1.ToString(), false);
                        // указывает на первую точку в случае когда точка замыкания
                    else AddAttribute(Doc, Border, "Point2", (countsegm + 1).ToString(), false);
                    // указывает на вторую точку
                    countsegm++;
                    // In an exterior contour a flagged segment moves on to the next ring. Interior
                    // contours advance the counter once, after all of their segments.
                    if ((segm.BegStatus & geomPointStatus.END_CONTUR) == geomPointStatus.END_CONTUR &&
                        conturm.cnVidContour == geomContourVid.Exterior)
                    {
                        //если у координаты такой статус значит следующий контур
                        conturcount++;
                        countsegm = 1;
                    }
                    XmlNode Edge = Doc.CreateElement("Spa2", "Edge",
                        "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    XmlNode Definition = Doc.CreateElement("Spa2", "Definition",
                        "urn://x-artefacts-rosreestr-ru/commons/complex-types/entity-spatial/2.0.1");
                    Definition.InnerText = PB(segm.segDescr);
                    Edge.AppendChild(Definition);
                    Border.AppendChild(Edge);
                    Borders.AppendChild(Border);
                }
                // An interior contour takes exactly one Spatial number, matching the single open
                // ring written for it above.
                if (conturm.cnVidContour == geomContourVid.Interior)
                {
                    conturcount++;
                    countsegm = 1;
                }
            }

            // As in eEntity_Spatial, Borders follows all SpatialElement rings and is appended even
            // when empty.
            Node.AppendChild(Borders);
            Parent.AppendChild(Node);
        }
    }

    #region MP
    /// <summary>
    /// Заказчик
    /// </summary>
    public class eClient5 : BaseXML
    {
        /// <summary>
        /// Compares two files byte by byte after reading both fully into memory; different lengths
        /// return false at once. Both files must exist, since File.ReadAllBytes throws otherwise,
        /// and the callers below check File.Exists before comparing.
        /// </summary>
        internal static bool SameContent(string a, string b)
        {
            byte[] x = File.ReadAllBytes(a);
            byte[] y = File.ReadAllBytes(b);
            if (x.Length != y.Length) return false;
            for (int k = 0; k < x.Length; k++)
                if (x[k] != y[k]) return false;
            return true;
        }
        /// <summary>
        /// Client block for a private person: a date_signing element, then an individual with
        /// surname, name and, when o is not the empty string, a patronymic. The result stays in
        /// Node.
        /// </summary>
        public eClient5(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            // The date is written as year, month and day joined by hyphens, with no time part.
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);

            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode individual = Doc.CreateElement("iMAP1", "individual", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            name.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            individual.AppendChild(surname);
            individual.AppendChild(name);
            if (o != string.Empty) individual.AppendChild(patronymic);
            information_client.AppendChild(individual);
            Node.AppendChild(information_client);
        }

        /// <summary>
        /// Client block for an organisation acting through a representative. orgif picks the
        /// element name, and the representative gets a name and an appointment. When GetDoc finds
        /// the document iddoc, an attorney_document with its requisites and a copied attachment is
        /// added.
        /// </summary>
        public eClient5(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;
            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");

            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);

            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            string tgg = "resident";
            // Only the element name changes with orgif; the children are the same either way.
            if (orgif) tgg = "government_entity";
            XmlNode organization = Doc.CreateElement("iMAP1", tgg, "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode orgname = Doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            orgname.InnerText = name;
            organization.AppendChild(orgname);
            XmlNode reps = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode representative = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            surname.InnerText = f;
            XmlNode firstname = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            firstname.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");
            patronymic.InnerText = o;
            fio.AppendChild(surname);
            fio.AppendChild(firstname);
            if (o != string.Empty) fio.AppendChild(patronymic);
            representative.AppendChild(fio);
            XmlNode appointment = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
            appointment.InnerText = dolg;
            representative.AppendChild(appointment);
            reps.AppendChild(representative);
            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, iddoc);
            // When GetDoc returns null, the representative is written without any
            // attorney_document.
            if (doc1 != null)
            {
                XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/1.0.1");
                XmlNode document_requisites = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                XmlNode document_code = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_code.InnerText = doc1.dpDocTypeCODE;
                document_requisites.AppendChild(document_code);
                XmlNode document_name = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_name.InnerText = doc1.doDocName;
                document_requisites.AppendChild(document_name);
                XmlNode document_series = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_series.InnerText = doc1.doDocSeries;
                // The series is attached only when it is neither empty nor null. The other
                // requisites are attached whatever their value.
                if ((doc1.doDocSeries != string.Empty) & (doc1.doDocSeries != null)) document_requisites.AppendChild(document_series);
                XmlNode document_number = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_number.InnerText = doc1.doDocNum;
                document_requisites.AppendChild(document_number);
                XmlNode document_date = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_date.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                document_requisites.AppendChild(document_date);
                XmlNode document_issuer = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                document_issuer.InnerText = doc1.doIssueOrgName;
                document_requisites.AppendChild(document_issuer);
                attorney_document.AppendChild(document_requisites);
                // attachment_pdf is appended below whether or not link exists, so a missing source
                // file yields an empty attachment element.
                XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                if (File.Exists(link))
                {
                    string[] FileNameOrig = link.Split('\\');
                    string[] FileNameExt = FileNameOrig[FileNameOrig.Length - 1].Split('.');
                    // Default name, used when doECP is set: "pfile", the document id and the
                    // original extension. For example, C:\docs\power.pdf with id 42 becomes
                    // pfile42.pdf.
                    string fileName = "pfile" + doc1.Id.ToString() + "." + FileNameExt[FileNameExt.Length - 1];
                    if (doc1.doECP == false)
                    {
                        // Otherwise the original name is kept, power.pdf in the example. Only when
                        // dest already holds a file of that name with different content is it
                        // prefixed, giving pfile42_power.pdf.
                        fileName = FileNameOrig[FileNameOrig.Length - 1];
                        if (File.Exists(dest + "\\" + fileName) && !SameContent(link, dest + "\\" + fileName))
                            fileName = "pfile" + doc1.Id.ToString() + "_" + fileName;
                        // A signature next to the source, named by appending .sig, is stored under
                        // the chosen name plus .sig, so it follows any pfile prefix. This happens
                        // only in the branch where doECP is false.
                        if (File.Exists(link + ".sig"))
                        {
                            // Files in dest with the same content are left as they are, so a second
                            // client referring to the same document does not copy it again.
                            if (!File.Exists(dest + "\\" + fileName + ".sig") || !SameContent(link + ".sig", dest + "\\" + fileName + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + fileName + ".sig", true);
                        }
                    }
                    // Same rule for the document itself: it is copied unless dest already has it
                    // under that name.
                    if (!File.Exists(dest + "\\" + fileName) || !SameContent(link, dest + "\\" + fileName)) File.Copy(link, dest + "\\" + fileName, true);
                    XmlNode kind = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    //Заполняем код типа прилагаемого документа
                    kind.InnerText = "01";
                    attachment_pdf.AppendChild(kind);
                    XmlNode name1 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                    // The recorded name uses the same fileName as the copy in dest, including any
                    // pfile prefix, after the fixed folder prefix.
                    name1.InnerText = "Requests_GZK_Zone\\" + fileName;
                    attachment_pdf.AppendChild(name1);
                }
                attorney_document.AppendChild(attachment_pdf);
                reps.AppendChild(attorney_document);
            }
            organization.AppendChild(reps);
            information_client.AppendChild(organization);
            Node.AppendChild(information_client);
        }
    }
    #endregion

    /// <summary>
    /// Same two client builders as eClient5, but the client, organisation, representative and
    /// attorney_document elements use the 2.0.1 iMAP1 namespace. The name and document-requisites
    /// elements keep the namespaces eClient5 uses, and file comparison reuses eClient5.SameContent.
    /// </summary>
    public class eClient5V2 : BaseXML
    {
        public eClient5V2(XmlDocument doc, string f, string i, string o, DateTime dateend)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);

            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode individual = Doc.CreateElement("iMAP1", "individual", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            surname.InnerText = f;
            XmlNode name = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            name.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            patronymic.InnerText = o;
            individual.AppendChild(surname);
            individual.AppendChild(name);
            // As in eClient5, only the empty string drops the patronymic element.
            if (o != string.Empty) individual.AppendChild(patronymic);
            information_client.AppendChild(individual);
            Node.AppendChild(information_client);
        }

        /// <summary>
        /// Follows the same path as the organisation constructor of eClient5: element choice by
        /// orgif, the representative, then the optional attorney document with its copied
        /// attachment.
        /// </summary>
        public eClient5V2(XmlDocument doc, string name, string f, string i, string o, DateTime dateend, bool orgif, string dolg, long iddoc, ALLFileInfoItem file, string link, string dest)
        {
            Doc = doc;

            Node = Doc.CreateElement("iMAP1", "client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            XmlNode date_signing = Doc.CreateElement("iMAP1", "date_signing", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            date_signing.InnerText = dateend.ToString("yyyy-MM-dd");
            Node.AppendChild(date_signing);

            XmlNode information_client = Doc.CreateElement("iMAP1", "information_client", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            string tgg = "resident";
            if (orgif) tgg = "government_entity";
            XmlNode organization = Doc.CreateElement("iMAP1", tgg, "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode orgname = Doc.CreateElement("iMAP1", "name", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            orgname.InnerText = name;
            organization.AppendChild(orgname);
            XmlNode reps = Doc.CreateElement("iMAP1", "authorized_representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode representative = Doc.CreateElement("iMAP1", "representative", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode fio = Doc.CreateElement("iMAP1", "fio", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
            XmlNode surname = Doc.CreateElement("Fio1", "surname", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            surname.InnerText = f;
            XmlNode firstname = Doc.CreateElement("Fio1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            firstname.InnerText = i;
            XmlNode patronymic = Doc.CreateElement("Fio1", "patronymic", "urn://x-artefacts-rosreestr-ru/commons/complex-types/Fio/1.0.1");

            patronymic.InnerText = o;
            fio.AppendChild(surname);
            fio.AppendChild(firstname);
            if (o != string.Empty) fio.AppendChild(patronymic);
            representative.AppendChild(fio);
            XmlNode appointment = Doc.CreateElement("iMAP1", "appointment", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");

            appointment.InnerText = dolg;
            representative.AppendChild(appointment);
            reps.AppendChild(representative);
            ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(file, iddoc);

            if (doc1 != null)
            {
                XmlNode attorney_document = Doc.CreateElement("iMAP1", "attorney_document", "urn://x-artefacts-rosreestr-ru/interact/interact-map-plan/2.0.1");
                XmlNode document_requisites = Doc.CreateElement("DocAtt1", "document_requisites", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");
                XmlNode document_code = Doc.CreateElement("DocAtt1", "document_code", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_code.InnerText = doc1.dpDocTypeCODE;
                document_requisites.AppendChild(document_code);
                XmlNode document_name = Doc.CreateElement("DocAtt1", "document_name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_name.InnerText = doc1.doDocName;
                document_requisites.AppendChild(document_name);
                XmlNode document_series = Doc.CreateElement("DocAtt1", "document_series", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_series.InnerText = doc1.doDocSeries;
                // Here null is checked as well as empty, unlike o above, where only the empty
                // string leaves the element out.
                if ((doc1.doDocSeries != string.Empty) & (doc1.doDocSeries != null)) document_requisites.AppendChild(document_series);
                XmlNode document_number = Doc.CreateElement("DocAtt1", "document_number", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_number.InnerText = doc1.doDocNum;
                document_requisites.AppendChild(document_number);
                XmlNode document_date = Doc.CreateElement("DocAtt1", "document_date", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_date.InnerText = doc1.doDocDate.ToString("yyyy-MM-dd");
                document_requisites.AppendChild(document_date);
                XmlNode document_issuer = Doc.CreateElement("DocAtt1", "document_issuer", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                document_issuer.InnerText = doc1.doIssueOrgName;
                document_requisites.AppendChild(document_issuer);
                attorney_document.AppendChild(document_requisites);
                XmlNode attachment_pdf = Doc.CreateElement("DocAtt1", "attachment_pdf", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                if (File.Exists(link))
                {
                    string[] FileNameOrig = link.Split('\\');
                    string[] FileNameExt = FileNameOrig[FileNameOrig.Length - 1].Split('.');
                    string fileName = "pfile" + doc1.Id.ToString() + "." + FileNameExt[FileNameExt.Length - 1];

                    // For a document with doECP false, the original name is tried first. Only a
                    // clash with different content in dest adds the pfile and id prefix, and any
                    // .sig file follows that name.
                    if (doc1.doECP == false)
                    {
                        fileName = FileNameOrig[FileNameOrig.Length - 1];
                        if (File.Exists(dest + "\\" + fileName) && !eClient5.SameContent(link, dest + "\\" + fileName))
                            fileName = "pfile" + doc1.Id.ToString() + "_" + fileName;
                        if (File.Exists(link + ".sig"))
                        {
                            if (!File.Exists(dest + "\\" + fileName + ".sig") || !eClient5.SameContent(link + ".sig", dest + "\\" + fileName + ".sig"))
                                File.Copy(link + ".sig", dest + "\\" + fileName + ".sig", true);
                        }
                    }
                    // A file with the same content already present in dest under this name is
                    // reused rather than overwritten.
                    if (!File.Exists(dest + "\\" + fileName) || !eClient5.SameContent(link, dest + "\\" + fileName)) File.Copy(link, dest + "\\" + fileName, true);
                    XmlNode kind = Doc.CreateElement("DocAtt1", "kind", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                    //Заполняем код типа прилагаемого документа
                    kind.InnerText = "01";
                    attachment_pdf.AppendChild(kind);
                    XmlNode name1 = Doc.CreateElement("DocAtt1", "name", "urn://x-artefacts-rosreestr-ru/commons/complex-types/document-requisites-and-attachment/1.0.1");

                    // Matches the name under which the file was copied into dest, so the XML entry
                    // and the copy stay in step.
                    name1.InnerText = "Requests_GZK_Zone\\" + fileName;
                    attachment_pdf.AppendChild(name1);
                }
                attorney_document.AppendChild(attachment_pdf);
                // The attorney_document is attached after the authorised representative's details,
                // and only when GetDoc found the document.
                reps.AppendChild(attorney_document);
            }
            organization.AppendChild(reps);
            information_client.AppendChild(organization);
            Node.AppendChild(information_client);
        }
    }
}
