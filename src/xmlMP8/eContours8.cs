/*
 * Builds the Contours section of an XML package from arrays of contour items. Each constructor
 * creates a Contours element, adds one child element per contour and attaches Contours to the
 * given parent as its last step. A contour child holds an Area block (value, unit code,
 * inaccuracy) and, through eEntity_Spatial8, its spatial data. The constructors differ in which
 * contours they write and how they number them: a plain list, a list that adds linked numbers and
 * source documents, a split-refinement layout that sorts contours by comparing record numbers
 * against a source array, and two update layouts. Doc and Node are set before anything else
 * because every later step creates elements through Doc and appends them under Node. An empty
 * inaccuracy text stops the build with a message box and an ArgumentException, and in that case
 * Contours is not attached to Parent.
 */
using System;
using kiCommonType;
using aldeLia;
using xmlMP;
using System.Windows.Forms;

namespace xmlMP8
{
    /// <summary>
    /// Each constructor does all of its work during construction. Afterwards the instance only
    /// carries the Doc and Node it filled, and Node is already attached to Parent.
    /// </summary>
    public class eContours8 : BaseXML8
    {
        /// <summary>
        /// Сформировать блок описания контуров.
        /// </summary>        
        public eContours8(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, frmRubric frmRub, string dest, bool nnew)
        {
            // Node is the container for every contour element. It is appended to Parent only after
            // the loop, so Parent receives the block in one step, fully built.
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contours");

            // An empty zc still produces an empty Contours element, which is attached to Parent. A
            // null zc makes the foreach throw before anything is attached.
            foreach (geomContourItem c in zc)
            {
                // The caller supplies both the element name for each contour (caption) and the
                // name of the attribute that carries its number (attrib). This lets the same loop
                // produce differently named elements.
                System.Xml.XmlNode nodeC = Doc.CreateElement(caption);
                
                if (numpp)
                {
                    this.AddAttribute(Doc, nodeC, attrib, c.cnNumberRecord, false);//Номер контура.(Нумерация как в ведомости) 
                }
                else
                {
                    this.AddAttribute(Doc, nodeC, attrib, c.cnNumberViewParcel, false);//Номер контура.(Из ведомости)                 
                }
                //Площадь
                System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                // An outer Area element wraps an inner Area that holds the value, followed by Unit
                // and Inaccuracy. The order of the AppendChild calls below fixes that child order
                // in the output.
                System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                // The unit is a fixed code written the same way for every contour. No unit is read
                // from the contour item.
                nodeUnit.InnerText = "055";
                System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                // The area gets two decimals, and any comma becomes a dot, so the text does not
                // depend on the culture's decimal separator. For example, 1234.567 becomes
                // "1234.57", and "1234,57" produced under a comma culture is rewritten to
                // "1234.57".
                nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                // The inaccuracy is written as a whole number: 12.6 becomes "13" and 12.4 becomes
                // "12".
                nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                // The user sees the message first. The exception then leaves the constructor, so
                // the rest of zc is not processed and the caller's package build stops.
                if (nodeAccur.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                nodeArea.AppendChild(nodeAreaV);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeAccur);

                nodeC.AppendChild(nodeArea);

                // point decides whether spatial data is written at all. When it is false, the
                // contour element carries only its number attribute and Area.
                if (point)
                {
                    // eEntity_Spatial8 receives the shared Doc and this contour's element, so its
                    // output belongs to nodeC. changeXY, border and newcontur pass through
                    // unchanged, followed by a trailing true.
                    new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, border, newcontur, obj, true);
                }

                // Each contour is appended only after its children are built, so the contour
                // elements follow the order of zc.
                this.Node.AppendChild(nodeC);
            }

            // Because Node is attached last, Parent gets the block only if every contour in zc was
            // built without throwing.
            Parent.AppendChild(Node);
        }
        /// <summary>
        /// Same as the overload above, except the number comes from cnNumberViewParcelFull. When
        /// caption is "NewContour", the linked vellenixl numbers and source documents are also
        /// written for each contour.
        /// </summary>
        public eContours8(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, string GUID, bool changeXY, bool border, bool point, string caption, string attrib, bool numpp, bool newcontur, ALLObjectInfoItem obj, xmlMP.frmRubric frmRub, string dest)
        {
            // The steps up to the Area block match the first constructor. The differences are how
            // eEntity_Spatial8 is called and the linked-number section that follows it.
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contours");

            foreach (geomContourItem c in zc)
            {
                System.Xml.XmlNode nodeC = Doc.CreateElement(caption);
                
                if (numpp)
                {
                    this.AddAttribute(Doc, nodeC, attrib, c.cnNumberRecord, false);//Номер контура.(Нумерация как в ведомости) 
                }
                else
                {
                    this.AddAttribute(Doc, nodeC, attrib, c.cnNumberViewParcelFull, false);//Номер контура.(Из ведомости)                 
                }
                //Площадь
                System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                if (nodeAccur.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }



                nodeArea.AppendChild(nodeAreaV);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeAccur);

                nodeC.AppendChild(nodeArea);

                if (point)
                {
                    // Only NewContour elements get the extra trailing true in the eEntity_Spatial8
                    // call. Any other caption uses the shorter call.
                    if (caption == "NewContour")
                    {
                        new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, border, newcontur, obj, true);
                    }
                    else
                    {
                        new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, border, newcontur, obj);
                    }
                }

                // Linked numbers are looked up per object and contour in four groups: existing,
                // being defined, other, and previous. The first three become VellenixlNumber,
                // Definition and Other children, in that order.
                if (caption == "NewContour")
                {
                    System.Xml.XmlNode nodeProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    // Tracks whether anything was added, so an empty ProvidingPassVellenixlNumbers
                    // element is never attached.
                    bool fldocnode = false;

                    // Every lookup is keyed by the object id and this contour's id, so the numbers
                    // belong to one contour. The same array variable is reused for each of the
                    // four groups in turn.
                    AllProvidingPassVellenixlNumber[] AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.СУЩЕСТВУЮЩИЙ);
                    // A group with no results adds nothing. Each returned item becomes its own
                    // element, in the order the lookup returns them.
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                        }
                    }

                    // Numbers being defined follow the same pattern as existing ones, written as
                    // Definition elements after all VellenixlNumber elements.
                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ОПРЕДЕЛЯЕМЫЙ);
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                        }
                    }

                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ПРОЧ);
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Other", item.Number, true);
                        }
                    }

                    // The previous group is never written as numbers. Its entries are used only to
                    // reach source documents through each item's Id_Doc.
                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ПРЕДЫДУЩИЙ);

                    if (AllProvPassCadNumber.Length != 0)
                    {
                        // Documents collects the documents of every previous entry of this
                        // contour. It is attached once, after the loop.
                        System.Xml.XmlNode nodeDocuments = Doc.CreateElement("Documents");
                        bool fldocnodeDocument = false;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            // The document is looked up in obj.FileParent by the item's Id_Doc. A
                            // null result skips that item without any message.
                            ALLDocInfoItem DocParrent = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                            if (!(DocParrent == null))
                            {
                                // fldocnode is set as soon as the document is found, even if no
                                // selected rubric entry matches it below; fldocnodeDocument only
                                // when one does, so Documents is never attached empty.
                                fldocnode = true;

                                // A null or empty name, series or number is replaced by a fixed
                                // placeholder. The issuing organisation gets a different
                                // placeholder, so none of these four fields is written empty.
                                string DocName = DocParrent.doDocName;
                                if (DocName == string.Empty || DocName == null) DocName = "б/н";
                                string DocSeries = DocParrent.doDocSeries;
                                if (DocSeries == string.Empty || DocSeries == null) DocSeries = "б/н";
                                string DocNumber = DocParrent.doDocNum;
                                if (DocNumber == string.Empty || DocNumber == null) DocNumber = "б/н";
                                string DocIssueOrgName = DocParrent.doIssueOrgName;
                                if (DocIssueOrgName == string.Empty || DocIssueOrgName == null) DocIssueOrgName = "н/н";
                                // A date equal to DateTime.MinValue is treated as unset and stays
                                // an empty string. Any other date is formatted in the yyyy-MM-dd
                                // pattern.
                                string DocDocDate = string.Empty;
                                if (DocParrent.doDocDate != DateTime.MinValue) DocDocDate = DocParrent.doDocDate.ToString("yyyy-MM-dd");
                                string DocGetStartDate = string.Empty;
                                if (DocParrent.GetStartDate() != DateTime.MinValue) DocGetStartDate = DocParrent.GetStartDate().ToString("yyyy-MM-dd");
                                string DocDateCreate = string.Empty;
                                if (DocParrent.doDateCreate != DateTime.MinValue) DocDateCreate = DocParrent.doDateCreate.ToString("yyyy-MM-dd");
                                string DocDateUpdate = string.Empty;
                                if (DocParrent.doDateUpdate != DateTime.MinValue) DocDateUpdate = DocParrent.doDateUpdate.ToString("yyyy-MM-dd");
                                string ScaleDoc = DocParrent.doScaleDoc;
                                // A null scale becomes an empty string, and an empty one stays
                                // empty, so AddDocument always receives a non-null value.
                                if (ScaleDoc == string.Empty || ScaleDoc == null) ScaleDoc = string.Empty;

                                // A document is written only if the rubric form lists it as
                                // selected. The selected entry supplies the type code, page count
                                // and link. The name, series, number, dates and organisation come
                                // from the looked-up document.
                                foreach (var itemDoc in frmRub.SelectListDoc)
                                {
                                    if (!(itemDoc.Doc == null))
                                    {
                                        // An entry must be both marked for use and have the same
                                        // Doc id. If the same document is selected in several
                                        // entries, one Document element is written per matching
                                        // entry.
                                        if (itemDoc.SelectUse & itemDoc.Doc.Id == DocParrent.Id)
                                        {
                                            fldocnodeDocument = true;
                                            // doc here is the constructor parameter, the same
                                            // object as this.Doc. The fixed code and dest are
                                            // passed unchanged for every document written.
                                            this.AddDocument(doc, nodeDocuments, "Document",
                                           itemDoc.SelectItem.Code,
                                           DocName,
                                           DocSeries,
                                           DocNumber,
                                           DocDocDate,
                                           DocGetStartDate,
                                           DocIssueOrgName,
                                           "558403170000",
                                           itemDoc.SelectCountPages.ToString(),
                                           itemDoc.SelectLink,
                                           dest,
                                           ScaleDoc,
                                           DocDateCreate,
                                           DocDateUpdate,
                                           itemDoc.Doc.Id,
                                           itemDoc.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        // Documents goes inside ProvidingPassVellenixlNumbers after the number
                        // children, so numbers come before documents in the output.
                        if (fldocnodeDocument) nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);
                    }
                    // The linked-number block is appended after Area and after the
                    // eEntity_Spatial8 call. So in a NewContour element it always comes after the
                    // area and spatial steps.
                    if (fldocnode) nodeC.AppendChild(nodeProvidingPassVellenixlNumbers);
                }

                this.Node.AppendChild(nodeC);
            }

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Сформировать блок описания контуров по схеме уточнения деления
        /// </summary>        
        public eContours8(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, ALLObjectInfoItem obj, frmRubric frmRub, string dest)
        {
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contours");

            // Three passes build the children in a fixed order. First come contours of zc missing
            // from sourcezc (NewContour), then those present (ExistContour), then source contours
            // missing from zc (DeleteAllBorder). Membership means equal cnNumberRecord values. For
            // example, with zc records 1, 2, 3 and sourcezc records 2, 4, the output is NewContour
            // 1, NewContour 3, ExistContour 2, DeleteAllBorder 4.
            foreach (geomContourItem c in zc)
            {
                bool fl = false;
                // The scan does not stop at the first match. fl only records whether any source
                // contour has the same record number.
                foreach (geomContourItem items in sourcezc)
                {
                    if (items.cnNumberRecord == c.cnNumberRecord) fl = true;
                }
                if (!fl)
                {
                    System.Xml.XmlNode nodeC = Doc.CreateElement("NewContour");
                    // New contours are numbered from cnNumberViewParcelFull in a Definition
                    // attribute, not from their record number.
                    this.AddAttribute(Doc, nodeC, "Definition", c.cnNumberViewParcelFull, false);//Номер контура
                    System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                    System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                    nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                    nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                    if (nodeAccur.InnerText == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    nodeArea.AppendChild(nodeAreaV);
                    nodeArea.AppendChild(nodeUnit);
                    nodeArea.AppendChild(nodeAccur);

                    nodeC.AppendChild(nodeArea);

                    // A new contour passes true in the two positions where the first two
                    // constructors pass border and newcontur. It also passes the trailing true.
                    new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, true, true, obj, true);                                        

                   
                    // This repeats the second constructor's NewContour section, with the same
                    // lookups, placeholders, selection check and attach conditions, once for each
                    // new contour.
                    System.Xml.XmlNode nodeProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool fldocnode = false;

                    AllProvidingPassVellenixlNumber[] AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.СУЩЕСТВУЮЩИЙ);
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;                        
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                        }
                    }

                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ОПРЕДЕЛЯЕМЫЙ);
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                        }
                    }

                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ПРОЧ);
                    if (AllProvPassCadNumber.Length != 0)
                    {
                        fldocnode = true;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            AddNode(Doc, nodeProvidingPassVellenixlNumbers, "Other", item.Number, true);
                        }
                    }

                    AllProvPassCadNumber = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber
                        (obj.Id, c.Id, ALLICNumberType.ПРЕДЫДУЩИЙ);

                    if (AllProvPassCadNumber.Length != 0)
                    {
                        System.Xml.XmlNode nodeDocuments = Doc.CreateElement("Documents");
                        bool fldocnodeDocument = false;
                        foreach (AllProvidingPassVellenixlNumber item in AllProvPassCadNumber)
                        {
                            ALLDocInfoItem DocParrent = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                            if (!(DocParrent == null))
                            {
                                fldocnode = true;

                                string DocName = DocParrent.doDocName;
                                if (DocName == string.Empty || DocName == null) DocName = "б/н";
                                string DocSeries = DocParrent.doDocSeries;
                                if (DocSeries == string.Empty || DocSeries == null) DocSeries = "б/н";
                                string DocNumber = DocParrent.doDocNum;
                                if (DocNumber == string.Empty || DocNumber == null) DocNumber = "б/н";
                                string DocIssueOrgName = DocParrent.doIssueOrgName;
                                if (DocIssueOrgName == string.Empty || DocIssueOrgName == null) DocIssueOrgName = "н/н";
                                string DocDocDate = string.Empty;
                                if (DocParrent.doDocDate != DateTime.MinValue) DocDocDate = DocParrent.doDocDate.ToString("yyyy-MM-dd");
                                string DocGetStartDate = string.Empty;
                                if (DocParrent.GetStartDate() != DateTime.MinValue) DocGetStartDate = DocParrent.GetStartDate().ToString("yyyy-MM-dd");
                                string DocDateCreate = string.Empty;
                                if (DocParrent.doDateCreate != DateTime.MinValue) DocDateCreate = DocParrent.doDateCreate.ToString("yyyy-MM-dd");
                                string DocDateUpdate = string.Empty;
                                if (DocParrent.doDateUpdate != DateTime.MinValue) DocDateUpdate = DocParrent.doDateUpdate.ToString("yyyy-MM-dd");
                                string ScaleDoc = DocParrent.doScaleDoc;
                                if (ScaleDoc == string.Empty || ScaleDoc == null) ScaleDoc = string.Empty;
                               
                                foreach (var itemDoc in frmRub.SelectListDoc)
                                {
                                    if (!(itemDoc.Doc == null))
                                    {
                                        if (itemDoc.SelectUse & itemDoc.Doc.Id == DocParrent.Id)
                                        {
                                            fldocnodeDocument = true;
                                            this.AddDocument(doc, nodeDocuments, "Document",
                                           itemDoc.SelectItem.Code,
                                           DocName,
                                           DocSeries,
                                           DocNumber,
                                           DocDocDate,
                                           DocGetStartDate,
                                           DocIssueOrgName,
                                           "558403170000",
                                           itemDoc.SelectCountPages.ToString(),
                                           itemDoc.SelectLink,
                                           dest,
                                           ScaleDoc,
                                           DocDateCreate,
                                           DocDateUpdate,
                                           itemDoc.Doc.Id,
                                           itemDoc.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        if (fldocnodeDocument) nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);
                    }
                    if (fldocnode) nodeC.AppendChild(nodeProvidingPassVellenixlNumbers);
                    // The contour is appended inside the branch, so contours found in sourcezc add
                    // nothing in this pass.
                    this.Node.AppendChild(nodeC);
                }
            }
            
            // The second pass repeats the same membership scan. Keeping it separate places every
            // ExistContour after all NewContour elements.
            foreach (geomContourItem c in zc)
            {
                bool fl = false;
                foreach (geomContourItem items in sourcezc)
                {
                    if (items.cnNumberRecord == c.cnNumberRecord) fl = true;
                }
                 
                if (fl)
                {
                    System.Xml.XmlNode nodeC = Doc.CreateElement("ExistContour");
                    // An existing contour is identified by its record number in a NumberRecord
                    // attribute.
                    this.AddAttribute(Doc, nodeC, "NumberRecord", c.cnNumberRecord, false);//Номер контура

                    System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                    System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                    System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                    nodeUnit.InnerText = "055";
                    System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                    nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                    nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                    if (nodeAccur.InnerText == string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                        throw new System.ArgumentException("Формирование пакета прервано.");
                    }

                    nodeArea.AppendChild(nodeAreaV);
                    nodeArea.AppendChild(nodeUnit);
                    nodeArea.AppendChild(nodeAccur);

                    nodeC.AppendChild(nodeArea);

                    // An existing contour passes true then false in the positions a new contour
                    // fills with true, true. It omits the trailing argument.
                    new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, true, false, obj);
                    this.Node.AppendChild(nodeC);

                }
            }

            if (sourcezc != null)
            {
                // The third pass walks the source contours to find those with no matching record
                // number left in zc.
                foreach (geomContourItem items in sourcezc)
                {
                    bool fl = false;
                    foreach (geomContourItem c in zc)
                    {
                        if (c.cnNumberRecord == items.cnNumberRecord) fl = true;
                    }

                    if (!fl)
                    {
                        // A source contour whose record number is "-" is never written as deleted.
                        if (items.cnNumberRecord != "-")
                        {
                            // A deleted contour lists its old points as OldOrdinate elements
                            // instead of an Area block or spatial data.
                            System.Xml.XmlNode nodeC = Doc.CreateElement("DeleteAllBorder");
                            this.AddAttribute(Doc, nodeC, "NumberRecord", items.cnNumberRecord, false);//Номер контура

                            geomPointItem[] Points = items.Points;
                            // Points are written in array order. An empty Points array gives a
                            // DeleteAllBorder element with only its NumberRecord attribute.
                            foreach (geomPointItem p in Points)
                            {
                                System.Xml.XmlNode nodeOrd = Doc.CreateElement("OldOrdinate");
                                // changeXY swaps the axes: the X attribute gets pntY and the Y
                                // attribute gets pntX. Each value keeps two decimals with a dot,
                                // so 512345.678 is written as "512345.68".
                                if (changeXY)
                                {
                                    this.AddAttribute(Doc, nodeOrd, "X", p.pntY.ToString("0.00").Replace(',', '.'), false);
                                    this.AddAttribute(Doc, nodeOrd, "Y", p.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    this.AddAttribute(Doc, nodeOrd, "X", p.pntX.ToString("0.00").Replace(',', '.'), false);
                                    this.AddAttribute(Doc, nodeOrd, "Y", p.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                // NumGeopoint carries the point's own number unchanged.
                                this.AddAttribute(Doc, nodeOrd, "NumGeopoint", p.pntNum, false);
                                nodeC.AppendChild(nodeOrd);
                            }
                            this.Node.AppendChild(nodeC);
                        }
                    }

                }
            }

            Parent.AppendChild(Node);
        }
       
        /// <summary>
        /// Сформировать блок описания контуров. Параметр обновление.
        /// </summary>        
        public eContours8(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part, ALLObjectInfoItem obj)
        {
            // In this update layout, every contour of zc becomes a Contour element. Only the
            // Number attribute and the flag passed to eEntity_Spatial8 depend on whether its
            // record number appears in sourcezc.
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contours");

            foreach (geomContourItem c in zc)
            {
                System.Xml.XmlNode nodeC = Doc.CreateElement("Contour");
                // The initial true is always overwritten by one of the two branches below.
                bool newCount = true;
                bool source = false;

                foreach (geomContourItem items in sourcezc)
                {
                    if (items.cnNumberRecord == c.cnNumberRecord) source = true;
                }

                // A contour absent from sourcezc counts as new: it is numbered from
                // cnNumberViewParcel and newCount is true. One found in sourcezc keeps
                // cnNumberRecord as its Number, and newCount is false. For example, if record 2 is
                // in sourcezc, Number is record 2's value and the spatial call gets false.
                if (!source)
                {
                    this.AddAttribute(Doc, nodeC, "Number", c.cnNumberViewParcel, false);//Номер контура
                    newCount = true;
                }
                else
                {
                    this.AddAttribute(Doc, nodeC, "Number", c.cnNumberRecord, false);//Номер контура
                    newCount = false;
                }

                System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                if (nodeAccur.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                nodeArea.AppendChild(nodeAreaV);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeAccur);

                nodeC.AppendChild(nodeArea);

                // This call passes false in the position the first two constructors use for
                // border, then newCount, and no trailing argument.
                new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, false, newCount, obj);
                this.Node.AppendChild(nodeC);
            }

            Parent.AppendChild(Node);
        }

        /// <summary>
        /// Сформировать блок описания контуров. Параметр обновление. И координаты нового фрагмента
        /// </summary>        
        public eContours8(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, geomContourItem[] zc, geomContourItem[] sourcezc, string GUID, bool changeXY, bool part, ALLObjectInfoItem obj, bool newordinate)
        {
            // Same layout and numbering rule as the previous update constructor. The difference is
            // the eEntity_Spatial8 call below.
            this.Doc = doc;
            this.Node = Doc.CreateElement("Contours");

            foreach (geomContourItem c in zc)
            {
                System.Xml.XmlNode nodeC = Doc.CreateElement("Contour");
                bool newCount = true;
                bool source = false;

                foreach (geomContourItem items in sourcezc)
                {
                    if (items.cnNumberRecord == c.cnNumberRecord) source = true;
                }

                if (!source)
                {
                    this.AddAttribute(Doc, nodeC, "Number", c.cnNumberViewParcel, false);//Номер контура
                    newCount = true;
                }
                else
                {
                    this.AddAttribute(Doc, nodeC, "Number", c.cnNumberRecord, false);//Номер контура
                    newCount = false;
                }

                System.Xml.XmlNode nodeArea = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeAreaV = Doc.CreateElement("Area");
                System.Xml.XmlNode nodeUnit = Doc.CreateElement("Unit");
                nodeUnit.InnerText = "055";
                System.Xml.XmlNode nodeAccur = Doc.CreateElement("Inaccuracy");

                nodeAreaV.InnerText = c.cnArea.ToString("0.00").Replace(',', '.');
                nodeAccur.InnerText = c.cnInaccuracy.ToString("0").Replace(',', '.');

                if (nodeAccur.InnerText == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность контура ");
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                nodeArea.AppendChild(nodeAreaV);
                nodeArea.AppendChild(nodeUnit);
                nodeArea.AppendChild(nodeAccur);

                nodeC.AppendChild(nodeArea);

                // The trailing true is the only thing that distinguishes this constructor's output
                // from the previous one.
                new eEntity_Spatial8(this.Doc, nodeC, c, GUID, changeXY, false, newCount, obj, true);
                this.Node.AppendChild(nodeC);
            }

            Parent.AppendChild(Node);
        }
    }
}
