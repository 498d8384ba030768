/*
 * Turns arrays of geomContourItem into XML geometry blocks inside a caller's XmlDocument. Each
 * constructor sets the inherited Doc and Node, builds a root element, fills it with
 * SpatialElement, SpelementUnit and Ordinate children, and appends the root to Parent only when it
 * wrote something. The variants differ in where points come from and how they are wrapped. Some
 * read item.Points directly; others call FillContours and walk cnEasyContours. The V6 constructors
 * add coordinate-system attributes and Contours wrappers, and the second V6 constructor also
 * compares old and new contours by cnNumberRecord. Shared rules: closed contours repeat their
 * first point, circle contours add a radius, coordinates are written with two decimals and a dot,
 * and changeXY swaps X and Y.
 */
namespace xmlTP6
{
    using System;
    using System.Xml;
    using kiCommonType;
    using aldeLia;

    /// <summary>
    /// Its first constructor reads each item's Points directly. The second constructor expands each
    /// item with FillContours and writes one SpatialElement per sub-contour in cnEasyContours.
    /// </summary>
    public class eEntity_Spatial_New : BaseXML
    {
        /// <summary>
        /// Ok becomes true as soon as any contour is visited, even one with no points, so an empty
        /// conts array is the only case where Parent is left untouched. A contour with no points
        /// still produces an empty SpatialElement.
        /// </summary>
        public eEntity_Spatial_New(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, out bool Ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("EntitySpatial");
            // The EntSys attribute value is the literal prefix "Id" with GUID appended.
            base.AddAttribute(this.Doc, this.Node, "EntSys", "Id" + GUID, false);
            // One list is reused for every contour and is cleared before each contour's points are
            // copied into it.
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            Ok = false;
            foreach (geomContourItem item in conts)
            {
                Ok = true;
                XmlNode refChild = this.Doc.CreateElement("SpatialElement");
                string underground = "0";
                // The code starts at "0" and overrides it to "1" for Гос_границы or "2" for
                // Границы_расчетного_раздела. Both checks test the same field, so at most one
                // override applies.
                if (item.cnTypeContour == geomContourType.Гос_границы)
                {
                    underground = "1";
                }
                if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                {
                    underground = "2";
                }
                // cnNumberViewXMLOKSAll receives the total contour count, so the Number text for
                // each item may depend on how many contours are written together.
                base.AddAttribute(this.Doc, refChild, "Number", item.cnNumberViewXMLOKSAll(conts.Length), true);
                base.AddAttribute(this.Doc, refChild, "Underground", underground, false);
                list.Clear();
                foreach (geomPointItem item2 in item.Points)
                {
                    list.Add(item2);
                }
                // A closed contour gets its first point appended again so the ring ends where it
                // started. For example, points A, B, C become A, B, C, A with SuNmb 1 to 4.
                // Points[0] is indexed here, so a closed contour needs at least one point.
                if (item.cnVidContour == geomContourVid.Замкнутый)
                {
                    list.Add(item.Points[0]);
                }
                // SuNmb restarts at 1 for each SpatialElement and counts the repeated closing
                // point as well.
                int suNmb = 1;
                foreach (geomPointItem item3 in list)
                {
                    XmlNode node2 = this.Doc.CreateElement("SpelementUnit");
                    // For Окружность contours every unit is typed "Окружность" and later gets an R
                    // child with pntRadius. All other contour kinds are typed "Точка" and get no R
                    // child.
                    if (item.cnVidContour == geomContourVid.Окружность)
                    {
                        base.AddAttribute(this.Doc, node2, "TypeUnit", "Окружность", false);
                    }
                    else
                    {
                        base.AddAttribute(this.Doc, node2, "TypeUnit", "Точка", false);
                    }
                    base.AddAttribute(this.Doc, node2, "SuNmb", suNmb.ToString(), false);
                    XmlNode node3 = this.Doc.CreateElement("Ordinate");
                    base.AddAttribute(this.Doc, node3, "NumGeopoint", item3.pntNum, false);
                    // With changeXY set, the stored Y goes into attribute X and vice versa. For
                    // example, pntX 10.5 and pntY 20 give X="20.00" and Y="10.50".
                    if (!changeXY)
                    {
                        // ToString("0.00") rounds to two decimals in the current culture, and
                        // Replace turns a comma decimal separator into a dot. For example,
                        // 1234.567 under a comma culture becomes "1234,57", then "1234.57". This
                        // format has no group separators, so only the decimal mark is affected.
                        base.AddAttribute(this.Doc, node3, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        base.AddAttribute(this.Doc, node3, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        base.AddAttribute(this.Doc, node3, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        base.AddAttribute(this.Doc, node3, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    // The point error is written in the same two-decimal, dot-separated form as
                    // the coordinates.
                    base.AddAttribute(this.Doc, node3, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                    node2.AppendChild(node3);
                    // The radius is written as element text, not as an attribute, and is placed
                    // after the Ordinate inside the same unit.
                    if (item.cnVidContour == geomContourVid.Окружность)
                    {
                        XmlNode node4 = this.Doc.CreateElement("R");
                        node4.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                        node2.AppendChild(node4);
                    }
                    suNmb++;
                    refChild.AppendChild(node2);
                }
                this.Node.AppendChild(refChild);
            }
            // If no contour was visited, the built node stays detached from the document tree.
            if (Ok)
            {
                Parent.AppendChild(this.Node);
            }
        }


        /// <summary>
        /// Each geomContourItem is first expanded by FillContours, and each resulting
        /// geomEasyContour becomes its own SpatialElement. All SpatialElements from one item carry
        /// the same Number. Ok is set per sub-contour, so an item with no easy contours does not
        /// count as written.
        /// </summary>
        public eEntity_Spatial_New(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, out bool Ok, bool usedirka)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("EntitySpatial");
            base.AddAttribute(this.Doc, this.Node, "EntSys", "Id" + GUID, false);
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            Ok = false;
            foreach (geomContourItem item in conts)
            {
                // FillContours runs on the caller's item before cnEasyContours is read. It changes
                // that object, so the call has to stay ahead of the inner loop.
                item.FillContours();
                foreach (geomEasyContour contour in item.cnEasyContours)
                {
                    Ok = true;
                    XmlNode refChild = this.Doc.CreateElement("SpatialElement");
                    string underground = "0";
                    if (item.cnTypeContour == geomContourType.Гос_границы)
                    {
                        underground = "1";
                    }
                    if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                    {
                        underground = "2";
                    }
                    // The Number is still taken from the parent item, not the sub-contour, so
                    // several SpatialElements can share one Number.
                    base.AddAttribute(this.Doc, refChild, "Number", item.cnNumberViewXMLOKSAll(conts.Length), true);
                    base.AddAttribute(this.Doc, refChild, "Underground", underground, false);
                    list.Clear();
                    foreach (geomPointItem item2 in contour.PointArray)
                    {
                        list.Add(item2);
                    }
                    if (item.cnVidContour == geomContourVid.Замкнутый)
                    {
                        // The closing point is the first point of this sub-contour's PointArray,
                        // not of the item as a whole, so each sub-contour forms its own ring.
                        list.Add(contour.PointArray[0]);
                    }
                    int suNmb = 1;
                    foreach (geomPointItem item3 in list)
                    {
                        XmlNode node2 = this.Doc.CreateElement("SpelementUnit");
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Окружность", false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Точка", false);
                        }
                        base.AddAttribute(this.Doc, node2, "SuNmb", suNmb.ToString(), false);
                        XmlNode node3 = this.Doc.CreateElement("Ordinate");
                        base.AddAttribute(this.Doc, node3, "NumGeopoint", item3.pntNum, false);
                        if (!changeXY)
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        base.AddAttribute(this.Doc, node3, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                        node2.AppendChild(node3);
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            XmlNode node4 = this.Doc.CreateElement("R");
                            node4.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                            node2.AppendChild(node4);
                        }
                        suNmb++;
                        refChild.AppendChild(node2);
                    }
                    this.Node.AppendChild(refChild);
                }
            }
            if (Ok)
            {
                Parent.AppendChild(this.Node);
            }
        }
    }

    /// <summary>
    /// Its constructor has the same FillContours-based body as the second eEntity_Spatial_New
    /// constructor. It writes one SpatialElement per easy contour and reports through Ok whether
    /// any sub-contour existed.
    /// </summary>
    public class eEntity_Spatial_OLD : BaseXML
    {
        public eEntity_Spatial_OLD(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, out bool Ok)
        {
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("EntitySpatial");
            base.AddAttribute(this.Doc, this.Node, "EntSys", "Id" + GUID, false);
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            Ok = false;
            foreach (geomContourItem item in conts)
            {
                // This expands the item into cnEasyContours, which the next loop reads. Without
                // this call the loop would see whatever cnEasyContours held before.
                item.FillContours();
                foreach (geomEasyContour contour in item.cnEasyContours)
                {
                    Ok = true;
                    XmlNode refChild = this.Doc.CreateElement("SpatialElement");
                    string underground = "0";
                    if (item.cnTypeContour == geomContourType.Гос_границы)
                    {
                        underground = "1";
                    }
                    if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                    {
                        underground = "2";
                    }
                    base.AddAttribute(this.Doc, refChild, "Number", item.cnNumberViewXMLOKSAll(conts.Length), true);
                    base.AddAttribute(this.Doc, refChild, "Underground", underground, false);
                    list.Clear();
                    foreach (geomPointItem item2 in contour.PointArray)
                    {
                        list.Add(item2);
                    }
                    // Closed sub-contours repeat their first point. For example, a four-point
                    // PointArray yields five units, SuNmb 1 to 5.
                    if (item.cnVidContour == geomContourVid.Замкнутый)
                    {
                        list.Add(contour.PointArray[0]);
                    }
                    int suNmb = 1;
                    foreach (geomPointItem item3 in list)
                    {
                        XmlNode node2 = this.Doc.CreateElement("SpelementUnit");
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Окружность", false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Точка", false);
                        }
                        base.AddAttribute(this.Doc, node2, "SuNmb", suNmb.ToString(), false);
                        XmlNode node3 = this.Doc.CreateElement("Ordinate");
                        base.AddAttribute(this.Doc, node3, "NumGeopoint", item3.pntNum, false);
                        if (!changeXY)
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        base.AddAttribute(this.Doc, node3, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                        node2.AppendChild(node3);
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            XmlNode node4 = this.Doc.CreateElement("R");
                            node4.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                            node2.AppendChild(node4);
                        }
                        suNmb++;
                        refChild.AppendChild(node2);
                    }
                    this.Node.AppendChild(refChild);
                }
            }
            // Parent gets the EntitySpatial only when at least one easy contour was found across
            // all items.
            if (Ok)
            {
                Parent.AppendChild(this.Node);
            }
        }
    }

    /// <summary>
    /// It writes the coordinate-system attributes CsCode and Name, and switches layout on contour
    /// count. A single contour or none gives a flat EntitySpatial; two or more give a Contours
    /// element with one wrapper per item, each holding its own EntitySpatial.
    /// </summary>
    public class eEntity_Spatial_V6 : BaseXML
    {
        /// <summary>
        /// When conts.Length is 1 or 0, the root EntitySpatial takes CsCode and Name from the first
        /// item's cnNumZone and cnSystemCoordinat. Each falls back to the CsCode and coordname
        /// parameters when that field equals string.Empty. For example, cnNumZone "" and CsCode "K"
        /// give CsCode="K".
        /// </summary>
        public eEntity_Spatial_V6(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, string coordname, string CsCode, bool changeXY, bool newcont, out bool Ok)
        {
            this.Doc = doc;
            // This flag decides both the root element name and, later, whether SpatialElements go
            // into a per-item wrapper or straight into the root.
            bool iscontours = conts.Length>1;
            if (iscontours)
            {
                this.Node = this.Doc.CreateElement("Contours");
            }
            else
            {
                this.Node = this.Doc.CreateElement("EntitySpatial");
                // With an empty array the defaults are written, but Ok stays false, so this node
                // is not attached.
                if (conts.Length > 0)
                {
                    base.AddAttribute(this.Doc, this.Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode, false);
                    base.AddAttribute(this.Doc, this.Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
                }
                else
                {
                    base.AddAttribute(this.Doc, this.Node, "CsCode", CsCode, false);
                    base.AddAttribute(this.Doc, this.Node, "Name", coordname, true);
                }
            }

            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            Ok = false;
            foreach (geomContourItem item in conts)
            {
                // newcont selects the wrapper form: a NewContour element with a Definition
                // attribute, or a Contour element with a Number attribute. Both take their value
                // from cnNumberRecord.
                XmlNode refChild = this.Doc.CreateElement((newcont) ? "NewContour" : "Contour");
                base.AddAttribute(this.Doc, refChild, (newcont) ? "Definition" : "Number", item.cnNumberRecord, true);
                // Each item gets its own EntitySpatial with its own CsCode and Name fallbacks, so
                // contours in one Contours block can carry different coordinate systems.
                XmlNode node3 = this.Doc.CreateElement("EntitySpatial");
                base.AddAttribute(this.Doc, node3, "CsCode", item.cnNumZone != string.Empty ? item.cnNumZone : CsCode, false);
                base.AddAttribute(this.Doc, node3, "Name", item.cnSystemCoordinat != string.Empty ? item.cnSystemCoordinat : coordname, true);
                item.FillContours();
                foreach (geomEasyContour contour in item.cnEasyContours)
                {
                    Ok = true;
                    XmlNode node4 = this.Doc.CreateElement("SpatialElement");
                    string underground = "0";
                    if (item.cnTypeContour == geomContourType.Гос_границы)
                    {
                        underground = "1";
                    }
                    if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                    {
                        underground = "2";
                    }
                    // SpatialElements here carry only Underground and no Number, because the
                    // item's number is on the wrapper element.
                    base.AddAttribute(this.Doc, node4, "Underground", underground, false);
                    list.Clear();
                    foreach (geomPointItem item2 in contour.PointArray)
                    {
                        list.Add(item2);
                    }
                    if (item.cnVidContour == geomContourVid.Замкнутый)
                    {
                        // The ring is closed with the sub-contour's own first point, as in the
                        // other FillContours-based constructors.
                        list.Add(contour.PointArray[0]);
                    }
                    int suNmb = 1;
                    foreach (geomPointItem item3 in list)
                    {
                        XmlNode node5 = this.Doc.CreateElement("SpelementUnit");
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            base.AddAttribute(this.Doc, node5, "TypeUnit", "Окружность", false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node5, "TypeUnit", "Точка", false);
                        }
                        base.AddAttribute(this.Doc, node5, "SuNmb", suNmb.ToString(), false);
                        XmlNode node6 = this.Doc.CreateElement("Ordinate");
                        base.AddAttribute(this.Doc, node6, "NumGeopoint", item3.pntNum, false);
                        if (!changeXY)
                        {
                            base.AddAttribute(this.Doc, node6, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node6, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node6, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node6, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        base.AddAttribute(this.Doc, node6, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                        node5.AppendChild(node6);
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            XmlNode node7 = this.Doc.CreateElement("R");
                            node7.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                            node5.AppendChild(node7);
                        }
                        suNmb++;
                        node4.AppendChild(node5);
                    }
                    // In the single-contour layout the SpatialElement goes directly under the root
                    // EntitySpatial, and node3 and refChild are not attached anywhere. In the
                    // multi-contour layout it goes under the item's own EntitySpatial.
                    if (!iscontours)
                    {
                        this.Node.AppendChild(node4);
                    }
                    else
                    {
                        node3.AppendChild(node4);
                    }
                }
                // The wrapper is appended once per item after all its sub-contours are written. An
                // item with no easy contours still adds a wrapper holding an empty EntitySpatial.
                if (iscontours)
                {
                    refChild.AppendChild(node3);
                    this.Node.AppendChild(refChild);
                }
            }
            // Ok is true only if some item yielded at least one easy contour. Otherwise the
            // Contours or EntitySpatial root is not attached.
            if (Ok)
            {
                Parent.AppendChild(this.Node);
            }
        }

        /// <summary>
        /// It compares the new contours against oldconts by cnNumberRecord. Records in both become
        /// ExistContour, records only in conts become NewContour, and, in the multi-contour layout,
        /// records only in oldconts become DeleteAllBorder entries listing their old ordinates.
        /// </summary>
        public eEntity_Spatial_V6(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, geomContourItem[] oldconts, string GUID, string coordname, string CsCode, bool changeXY, out bool Ok)
        {
            this.Doc = doc;

            System.Collections.Generic.List<string> existcontlist = new System.Collections.Generic.List<string>();

            // The existing-record list is filled only when there are two or more old contours.
            // With zero or one old contour, every new contour is written as NewContour.
            if (oldconts.Length > 1)
            {
                foreach (geomContourItem item in oldconts)
                {
                    existcontlist.Add(item.cnNumberRecord);
                }
            }

            System.Collections.Generic.List<string> contlist = new System.Collections.Generic.List<string>();
            // contlist is filled only for two or more new contours. It is read only in the
            // deletion pass, which also runs only in that case.
            if (conts.Length > 1)
            {
                foreach (geomContourItem item in conts)
                {
                    contlist.Add(item.cnNumberRecord);
                }
            }

            bool iscontours = conts.Length > 1;
            if (iscontours)
            {
                this.Node = this.Doc.CreateElement("Contours");
            }
            else
            {
                this.Node = this.Doc.CreateElement("EntitySpatial");
                if (conts.Length > 0)
                {
                    base.AddAttribute(this.Doc, this.Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode, false);
                    base.AddAttribute(this.Doc, this.Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
                }
                else
                {
                    base.AddAttribute(this.Doc, this.Node, "CsCode", CsCode, false);
                    base.AddAttribute(this.Doc, this.Node, "Name", coordname, true);
                }
            }

            
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            Ok = false;

            // Two passes over conts put contours whose record is absent from existcontlist first
            // and existing ones after, each group keeping input order. For example, records 2, 5,
            // 3 against old records 2, 3, 4 are written as NewContour 5, ExistContour 2,
            // ExistContour 3. Contains is a linear search on a list.
            var neworderedconts = new System.Collections.Generic.List<geomContourItem>();

            foreach (geomContourItem item in conts)
            {
                var existflag = existcontlist.Contains(item.cnNumberRecord);
                if (!existflag) neworderedconts.Add(item);
            }
            foreach (geomContourItem item in conts)
            {
                var existflag = existcontlist.Contains(item.cnNumberRecord);
                if (existflag) neworderedconts.Add(item);
            }

            // Membership is checked again here for each item because it decides the element name
            // and the attribute name for this wrapper.
            foreach (geomContourItem item in neworderedconts)
            {
                var existflag = existcontlist.Contains(item.cnNumberRecord);
                // An existing contour is identified by a NumberRecord attribute, while a new one
                // uses Definition, both set from cnNumberRecord.
                XmlNode refChild = this.Doc.CreateElement((existflag) ? "ExistContour" : "NewContour");
                base.AddAttribute(this.Doc, refChild, (existflag) ? "NumberRecord" : "Definition", item.cnNumberRecord, true);
                XmlNode node3 = this.Doc.CreateElement("EntitySpatial");
                base.AddAttribute(this.Doc, node3, "CsCode", item.cnNumZone != string.Empty ? item.cnNumZone : CsCode, false);
                base.AddAttribute(this.Doc, node3, "Name", item.cnSystemCoordinat != string.Empty ? item.cnSystemCoordinat : coordname, true);
                item.FillContours();
                foreach (geomEasyContour contour in item.cnEasyContours)
                {
                    Ok = true;
                    XmlNode node4 = this.Doc.CreateElement("SpatialElement");
                    string underground = "0";
                    if (item.cnTypeContour == geomContourType.Гос_границы)
                    {
                        underground = "1";
                    }
                    if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                    {
                        underground = "2";
                    }
                    // As in the first V6 constructor, SpatialElements carry no Number, and the
                    // underground code follows the same 0, 1, 2 rule.
                    base.AddAttribute(this.Doc, node4, "Underground", underground, false);
                    list.Clear();
                    foreach (geomPointItem item2 in contour.PointArray)
                    {
                        list.Add(item2);
                    }
                    if (item.cnVidContour == geomContourVid.Замкнутый)
                    {
                        list.Add(contour.PointArray[0]);
                    }
                    int suNmb = 1;
                    foreach (geomPointItem item3 in list)
                    {
                        XmlNode node5 = this.Doc.CreateElement("SpelementUnit");
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            base.AddAttribute(this.Doc, node5, "TypeUnit", "Окружность", false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node5, "TypeUnit", "Точка", false);
                        }
                        base.AddAttribute(this.Doc, node5, "SuNmb", suNmb.ToString(), false);
                        XmlNode node6 = this.Doc.CreateElement("Ordinate");
                        base.AddAttribute(this.Doc, node6, "NumGeopoint", item3.pntNum, false);
                        if (!changeXY)
                        {
                            base.AddAttribute(this.Doc, node6, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node6, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node6, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node6, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        base.AddAttribute(this.Doc, node6, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                        node5.AppendChild(node6);
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            XmlNode node7 = this.Doc.CreateElement("R");
                            node7.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                            node5.AppendChild(node7);
                        }
                        suNmb++;
                        node4.AppendChild(node5);
                    }
                    // With a single contour, the ExistContour or NewContour choice made above is
                    // built but not attached, and only the SpatialElements reach the flat root.
                    if (!iscontours)
                    {
                        this.Node.AppendChild(node4);
                    }
                    else
                    {
                        node3.AppendChild(node4);
                    }
                }
                if (iscontours)
                {
                    refChild.AppendChild(node3);
                    this.Node.AppendChild(refChild);
                }
            }

            // Deletion entries are written only in the multi-contour layout, after all new and
            // existing wrappers. An old record is deleted when no new contour carries the same
            // cnNumberRecord.
            if (iscontours)
            {
                foreach (geomContourItem item in oldconts)
                {
                    // Despite its name, this flag is true when the old record is missing from the
                    // new contours, which is the case that needs a DeleteAllBorder.
                    var newexistflag = !contlist.Contains(item.cnNumberRecord);
                    if (newexistflag)
                    {
                        XmlNode refChild = this.Doc.CreateElement("DeleteAllBorder");
                        base.AddAttribute(this.Doc, refChild, "NumberRecord", item.cnNumberRecord, true);
                        // FillContours is also run on the old items so that their sub-contour
                        // points can be listed.
                        item.FillContours();
                        // DeleteAllBorder is appended only when at least one old point was found,
                        // so old contours without points leave no trace. These OldOrdinate lists
                        // are not closed with a repeated first point, and they carry no SuNmb or
                        // DeltaGeopoint.
                        bool somepntpresent = false;
                        foreach (geomEasyContour contour in item.cnEasyContours)
                        {
                            foreach (geomPointItem item2 in contour.PointArray)
                            {
                                XmlNode node4 = this.Doc.CreateElement("OldOrdinate");
                                somepntpresent = true;
                                // The X/Y swap and the two-decimal, dot-separated format match the
                                // ordinates written for new contours, so old and new coordinates
                                // stay comparable.
                                if (!changeXY)
                                {
                                    base.AddAttribute(this.Doc, node4, "X", item2.pntX.ToString("0.00").Replace(',', '.'), false);
                                    base.AddAttribute(this.Doc, node4, "Y", item2.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    base.AddAttribute(this.Doc, node4, "X", item2.pntY.ToString("0.00").Replace(',', '.'), false);
                                    base.AddAttribute(this.Doc, node4, "Y", item2.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                base.AddAttribute(this.Doc, node4, "NumGeopoint", item2.pntNum, false);
                                // For an old Окружность contour the radius is nested as an R child
                                // inside OldOrdinate itself, not beside it.
                                if (item.cnVidContour == geomContourVid.Окружность)
                                {
                                    XmlNode node7 = this.Doc.CreateElement("R");
                                    node7.InnerText = item2.pntRadius.ToString("0.00").Replace(',', '.');
                                    node4.AppendChild(node7);
                                }
                                refChild.AppendChild(node4);
                            }
                        }
                        if (somepntpresent) this.Node.AppendChild(refChild);
                    }
                }
                
            }
            // Ok is set only while writing new or existing contours. If no item in conts had an
            // easy contour, the whole root, including any DeleteAllBorder entries, stays detached.
            if (Ok)
            {
                Parent.AppendChild(this.Node);
            }
        }

    }
    
    /// <summary>
    /// Success is judged by points actually written, not by contours visited, and no out flag is
    /// returned to the caller.
    /// </summary>
    public class eEntity_Spatial : BaseXML
    {
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY)
        {
            // anyPointWritten is set per written point, not per contour, so contours without points alone
            // never cause the block to be attached.
            bool anyPointWritten = false;
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("EntitySpatial");
            base.AddAttribute(this.Doc, this.Node, "EntSys", "Id" + GUID, false);
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            foreach (geomContourItem item in conts)
            {
                XmlNode refChild = this.Doc.CreateElement("SpatialElement");
                // Number is added before Underground here, computed from the full contour count as
                // in eEntity_Spatial_New.
                base.AddAttribute(this.Doc, refChild, "Number", item.cnNumberViewXMLOKSAll(conts.Length), true);
                string underground = "0";
                if (item.cnTypeContour == geomContourType.Гос_границы)
                {
                    underground = "1";
                }
                if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                {
                    underground = "2";
                }
                base.AddAttribute(this.Doc, refChild, "Underground", underground, false);
                list.Clear();
                foreach (geomPointItem item2 in item.Points)
                {
                    list.Add(item2);
                }
                if (item.cnVidContour == geomContourVid.Замкнутый)
                {
                    // A closed contour repeats Points[0] at the end, so it needs at least one
                    // point. A three-point ring yields four units.
                    list.Add(item.Points[0]);
                }
                int suNmb = 1;
                foreach (geomPointItem item3 in list)
                {
                    // The flag is set inside the point loop, so it only becomes true when a unit
                    // is about to be written.
                    anyPointWritten = true;
                    XmlNode node2 = this.Doc.CreateElement("SpelementUnit");
                    if (item.cnVidContour == geomContourVid.Окружность)
                    {
                        base.AddAttribute(this.Doc, node2, "TypeUnit", "Окружность", false);
                    }
                    else
                    {
                        base.AddAttribute(this.Doc, node2, "TypeUnit", "Точка", false);
                    }
                    base.AddAttribute(this.Doc, node2, "SuNmb", suNmb.ToString(), false);
                    XmlNode node3 = this.Doc.CreateElement("Ordinate");
                    base.AddAttribute(this.Doc, node3, "NumGeopoint", item3.pntNum, false);
                    if (!changeXY)
                    {
                        base.AddAttribute(this.Doc, node3, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        base.AddAttribute(this.Doc, node3, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                    }
                    else
                    {
                        base.AddAttribute(this.Doc, node3, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        base.AddAttribute(this.Doc, node3, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                    }
                    base.AddAttribute(this.Doc, node3, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                    node2.AppendChild(node3);
                    if (item.cnVidContour == geomContourVid.Окружность)
                    {
                        XmlNode node4 = this.Doc.CreateElement("R");
                        node4.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                        node2.AppendChild(node4);
                    }
                    suNmb++;
                    refChild.AppendChild(node2);
                }
                // Each SpatialElement is appended even when it got no units. Whether any of this
                // reaches Parent is decided only by anyPointWritten.
                this.Node.AppendChild(refChild);
            }
            if (anyPointWritten)
            {
                Parent.AppendChild(this.Node);
            }
        }

        /// <summary>
        /// This constructor expands every item with FillContours and writes one SpatialElement per
        /// easy contour. Like the first overload, it attaches the result to Parent only when at
        /// least one point was written.
        /// </summary>
        public eEntity_Spatial(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, bool changeXY, bool construction)
        {
            bool anyPointWritten = false;
            this.Doc = doc;
            this.Node = this.Doc.CreateElement("EntitySpatial");
            base.AddAttribute(this.Doc, this.Node, "EntSys", "Id" + GUID, false);
            System.Collections.Generic.List<geomPointItem> list = new System.Collections.Generic.List<geomPointItem>();
            foreach (geomContourItem item in conts)
            {
                // This must run before cnEasyContours is enumerated; it updates the caller's item.
                item.FillContours();
                foreach (geomEasyContour contour in item.cnEasyContours)
                {
                    XmlNode refChild = this.Doc.CreateElement("SpatialElement");
                    // Every sub-contour of one item repeats that item's Number, computed from the
                    // total count of conts.
                    base.AddAttribute(this.Doc, refChild, "Number", item.cnNumberViewXMLOKSAll(conts.Length), true);
                    string underground = "0";
                    if (item.cnTypeContour == geomContourType.Гос_границы)
                    {
                        underground = "1";
                    }
                    if (item.cnTypeContour == geomContourType.Границы_расчетного_раздела)
                    {
                        underground = "2";
                    }
                    base.AddAttribute(this.Doc, refChild, "Underground", underground, false);
                    list.Clear();
                    foreach (geomPointItem item2 in contour.PointArray)
                    {
                        list.Add(item2);
                    }
                    if (item.cnVidContour == geomContourVid.Замкнутый)
                    {
                        // Each sub-contour is closed with its own first point, so PointArray must
                        // be non-empty for closed contours.
                        list.Add(contour.PointArray[0]);
                    }
                    int suNmb = 1;
                    foreach (geomPointItem item3 in list)
                    {
                        // A point, not a sub-contour, marks success here, so items whose easy
                        // contours are all empty do not cause attachment.
                        anyPointWritten = true;
                        XmlNode node2 = this.Doc.CreateElement("SpelementUnit");
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Окружность", false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node2, "TypeUnit", "Точка", false);
                        }
                        base.AddAttribute(this.Doc, node2, "SuNmb", suNmb.ToString(), false);
                        XmlNode node3 = this.Doc.CreateElement("Ordinate");
                        base.AddAttribute(this.Doc, node3, "NumGeopoint", item3.pntNum, false);
                        if (!changeXY)
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                        }
                        else
                        {
                            base.AddAttribute(this.Doc, node3, "X", item3.pntY.ToString("0.00").Replace(',', '.'), false);
                            base.AddAttribute(this.Doc, node3, "Y", item3.pntX.ToString("0.00").Replace(',', '.'), false);
                        }
                        base.AddAttribute(this.Doc, node3, "DeltaGeopoint", item3.pntError.ToString("0.00").Replace(',', '.'), false);
                        node2.AppendChild(node3);
                        if (item.cnVidContour == geomContourVid.Окружность)
                        {
                            XmlNode node4 = this.Doc.CreateElement("R");
                            node4.InnerText = item3.pntRadius.ToString("0.00").Replace(',', '.');
                            node2.AppendChild(node4);
                        }
                        suNmb++;
                        refChild.AppendChild(node2);
                    }
                    this.Node.AppendChild(refChild);
                }
            }
            // Without any written point the EntitySpatial built above is left out of the document
            // tree.
            if (anyPointWritten)
            {
                Parent.AppendChild(this.Node);
            }
        }
    }
}
