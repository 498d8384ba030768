/*
 * Builds one XML element that describes an existing parcel object, and picks its shape from
 * obj.zuName. An object named ALLZUName.ВновьОбразуемЗУ gets an ExistEZ element holding an
 * ExistEZParcels child and, when existObj is non-empty, an ExistEZEntryParcels sibling. Any other
 * object gets a single ExistParcel element that carries the same kinds of data directly. Both
 * branches read the object's linked records, create detached elements and attach each one only
 * when it has content, so the output order follows the order of the AppendChild calls. The form
 * frm picks which documents are written, and eSubParcels6, eEntity_Spatial6 and eContours6 are
 * handed parent nodes for geometry. A missing area inaccuracy shows a message box and throws, so
 * no element is produced.
 */
using kiCommonType;
using aldeLia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xmlMP9
{
    /// <summary>
    /// All the work happens in the constructor, which leaves the document in the inherited Doc
    /// field and the element it built in Node. AddAttribute, AddNode, AddDocument and
    /// AddAttributeIfNotEmpty are not declared in this class, so they come from BaseXML9.
    /// </summary>
    public class eExistParcelRelated : BaseXML9
    {
        /// <summary>
        /// Returns true only when the array has exactly one contour and that contour's cnVidContour
        /// is geomContourVid.RiverContour. An empty array or two or more contours give false, and a
        /// null array throws on Length.
        /// </summary>
        bool IsChangeBorderRelated(geomContourItem[] zc)
        {
            bool result = false;
            if (zc.Length == 1)
            {
                if (zc[0].cnVidContour == geomContourVid.RiverContour)
                {
                    result = true;
                }
            }
            return result;
        }



        /// <summary>
        /// obj is the parcel being described. existObj, newObj and delObj are the entry parcels to
        /// list as kept, inserted or removed, and are read only in the ВновьОбразуемЗУ branch.
        /// CoordSys_GUID and changeXY are passed to the geometry helpers, frm supplies the document
        /// selection and dest is passed on to AddDocument and the geometry helpers. None of the
        /// arrays may be null, because their Length is read directly.
        /// </summary>
        public eExistParcelRelated(XmlDocument doc,
                            ALLObjectInfoItem obj,
                            string CoordSys_GUID,
                            bool changeXY,
                            ALLObjectInfoItem[] existObj,
                            ALLObjectInfoItem[] newObj,
                            ALLObjectInfoItem[] delObj,
                            xmlMP.frmRubric frm,
                            string dest)
        {
            // The vellenixl number is parsed before either branch runs, so anything Parse does
            // with a malformed zuVellenixlNumber happens before any XML is built.
            eCadNumPlot6 pc = eCadNumPlot6.Parse(obj.zuVellenixlNumber);

            // This test alone picks the output shape: the holding shape for ВновьОбразуемЗУ, and
            // the plain ExistParcel shape for every other zuName.
            if (obj.zuName == ALLZUName.ВновьОбразуемЗУ)
            {
                // Doc is taken from the caller so that every CreateElement below produces nodes
                // owned by that same document, which AppendChild requires.
                Doc = doc;
                // Node is created but never appended to Doc here; it stays detached and holds the
                // whole result of this constructor.
                Node = Doc.CreateElement("ExistEZ");

                // Unlike the plain branch, the number attribute and the parcel details go on this
                // inner ExistEZParcels element, and Node only wraps it and the entry list.
                XmlNode ExistEZParcels = Doc.CreateElement("ExistEZParcels");
                AddAttribute(Doc, ExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

                //1 Кадастровый квартал
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                // VellenixlBlock is appended unconditionally, so an empty zuVellenixlBlock still
                // produces an empty element.
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                ExistEZParcels.AppendChild(VellenixlBlock);

                // 1.1 Обеспечивающие проезд кадастровые номера и документы
                XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                // The flag records whether any child was written, so that
                // ProvidingPassVellenixlNumbers is attached only when it has content.
                bool as_ProvidingPassVellenixlNumbers = false;
                // The four lookups run in a fixed order, which fixes the child order:
                // VellenixlNumber entries first, then Definition, then Other, then Documents.
                AllProvidingPassVellenixlNumber[] app = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id);

                if (app.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in app)
                    {
                        // Each number becomes its own VellenixlNumber child. Duplicates in the
                        // array are written as repeated elements.
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", p.Number, true);
                    }
                }
                // This lookup and the two after it differ only in the ALLICNumberType value, and
                // each kind is written under its own element name.
                AllProvidingPassVellenixlNumber[] appDef = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.VellenixlNumberDefinition);
                if (appDef.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in appDef)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", p.Number, true);
                    }
                }
                AllProvidingPassVellenixlNumber[] appDef2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.OtherVellenixlNumbers);
                if (appDef2.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in appDef2)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", p.Number, true);
                    }
                }
                // Documents-type entries hold a document Id rather than a number. Each Id is
                // resolved against obj.FileParent and then matched against the form's selection.
                AllProvidingPassVellenixlNumber[] appDoc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Documents);
                if (appDoc.Length != 0)
                {
                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool as_Document = false;
                    foreach (AllProvidingPassVellenixlNumber p in appDoc)
                    {
                        // An Id that resolves to null is skipped without any output.
                        ALLDocInfoItem d = ALLDocInfoItem.GetDoc(obj.FileParent, p.Id_Doc);
                        if (d != null)
                        {
                            as_ProvidingPassVellenixlNumbers = true;

                            string NameDoc = d.doDocName;
                            // Empty or null name, series and number fields are replaced by the
                            // placeholder "б/н". The issuing organ falls back to "н/н" instead.
                            if ((NameDoc == string.Empty) || (NameDoc == null)) NameDoc = "б/н";
                            string NumSeriesDoc = d.doDocSeries;
                            if ((NumSeriesDoc == string.Empty) || (NumSeriesDoc == null)) NumSeriesDoc = "б/н";
                            string NumRecordDoc = d.doDocNum;
                            if ((NumRecordDoc == string.Empty) || (NumRecordDoc == null)) NumRecordDoc = "б/н";
                            string NameFromOrgan = d.doIssueOrgName;
                            if ((NameFromOrgan == string.Empty) || (NameFromOrgan == null)) NameFromOrgan = "н/н";
                            string DateDocument = string.Empty;
                            // DateTime.MinValue counts as no date and leaves the string empty; any
                            // other date is formatted as yyyy-MM-dd. The same rule applies to the
                            // start, creation and update dates below.
                            if (d.doDocDate != DateTime.MinValue) DateDocument = d.doDocDate.ToString("yyyy-MM-dd");
                            string DateStart = string.Empty;
                            if (d.GetStartDate() != DateTime.MinValue) DateStart = d.GetStartDate().ToString("yyyy-MM-dd");
                            string DateCreation = string.Empty;
                            if (d.doDateCreate != DateTime.MinValue) DateCreation = d.doDateCreate.ToString("yyyy-MM-dd");
                            string DateUpdate = string.Empty;
                            if (d.doDateUpdate != DateTime.MinValue) DateUpdate = d.doDateUpdate.ToString("yyyy-MM-dd");
                            string docScale = d.doScaleDoc;
                            if ((docScale == string.Empty) || (docScale == null)) docScale = string.Empty;

                            // A document is written only through a form row. The row must have a
                            // non-null Doc, be ticked (SelectUse) and have the same Id as the
                            // resolved document. If two ticked rows carry the same document, it is
                            // written twice.
                            foreach (usListDocMulti dm in frm.SelectListDoc)
                            {
                                if (dm.Doc!=null)
                                {
                                    if ((dm.SelectUse) && (dm.Doc.Id == d.Id))
                                    {
                                        as_Document = true;
                                        // The code, page count and link come from the form row;
                                        // the name, numbers, dates and organ come from the
                                        // resolved document. doc and Doc refer to the same
                                        // document at this point.
                                        AddDocument(doc, Documents, "Document",
                                        dm.SelectItem.Code,
                                        NameDoc, NumSeriesDoc,
                                        NumRecordDoc, DateDocument,
                                        DateStart, NameFromOrgan,
                                        "558403170000", dm.SelectCountPages.ToString(),
                                        dm.SelectLink, dest, docScale, DateCreation,DateUpdate, dm.Doc.Id, dm.Doc);
                                    }
                                }
                            }                            
                        }
                    }
                    // as_Document is set only when a ticked form row wrote the document, so
                    // Documents is never appended empty.
                    if (as_Document) ProvidingPassVellenixlNumbers.AppendChild(Documents);
                }

                // The wrapper is attached after the Documents step, so it lands right after
                // VellenixlBlock.
                if (as_ProvidingPassVellenixlNumbers)
                    ExistEZParcels.AppendChild(ProvidingPassVellenixlNumbers);

                // Inner numbers and old numbers share one ObjectsRealty container, and each part
                // has its own flag. The container is attached if either part produced output.
                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                bool as_ObjectsRealty = false;
                bool as_OldNumber = false;

                // 1.2 Кадастровые номера расположеных в границах существующего ЗУ ОКС
                AllInnerVellenixlNumber[] ani = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ParcelFile);
                // Each inner vellenixl number gets its own ObjectRealty wrapper.
                if (ani.Length != 0)
                {
                    // With three inner numbers, for example, the loop writes three ObjectRealty
                    // siblings, each holding one InnerVellenixlNumbers with one VellenixlNumber.
                    foreach (AllInnerVellenixlNumber a in ani)
                    {
                        as_ObjectsRealty = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode  InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = a.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                // 1.3 Старые кадастровые (условные, инвентаризационные) номера существующего земельного участка 

                AllOldNumber[] aon = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OldNumbers);
                // All old numbers go into one ObjectRealty holding one OldNumbers list. That
                // element follows the inner-number wrappers inside ObjectsRealty.
                if (aon.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber on in aon)
                    {
                        as_OldNumber = true;
                        XmlNode OldNumber = Doc.CreateElement("OldNumber");
                        // Each OldNumber carries its type and number as attributes rather than as
                        // child elements.
                        AddAttribute(Doc, OldNumber, "Type", on.Type_Number, true);
                        AddAttribute(Doc, OldNumber, "Number", on.Number, true);
                        OldNumbers.AppendChild(OldNumber);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
                // With neither inner nor old numbers, ObjectsRealty stays detached and does not
                // appear in the output.
                if (as_OldNumber || as_ObjectsRealty)
                {
                    ExistEZParcels.AppendChild(ObjectsRealty);
                }

                // 2 Площадь земельного участка
                XmlNode Area = Doc.CreateElement("Area");
                // The outer and inner elements are both named Area: the outer one groups the
                // value, unit and inaccuracy. The Replace turns a decimal comma into a dot, so
                // "1234,5" becomes "1234.5".
                XmlNode Area__ = Doc.CreateElement("Area");
                Area__.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode Unit = Doc.CreateElement("Unit");
                // The unit code is a fixed literal and is written whatever the area value is.
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

                // ОБЯЗАТЕЛЬНЫЙ ЭЛЕМЕНТ
                if (Inaccuracy.InnerText == string.Empty)
                {
                    // The message box blocks until it is dismissed. The exception then leaves the
                    // constructor, so the caller gets no element for this parcel.
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                // An empty area value is left out, but Unit is always written. Inaccuracy cannot
                // be empty here because of the throw above.
                if (Area__.InnerText != string.Empty) Area.AppendChild(Area__);
                Area.AppendChild(Unit);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                XmlNode sFormula = Doc.CreateElement("Formula");
                sFormula.InnerText = obj.zuFormula;
                // Formula is appended even when zuFormula is empty. The entry parcels below add it
                // only when it is non-empty.
                Area.AppendChild(sFormula);

                // Area is attached before eSubParcels6 is handed ExistEZParcels, so the area comes
                // ahead of whatever that helper adds.
                ExistEZParcels.AppendChild(Area);


                // 4 Сведения о контурах участка – ПРИЕМ
                new eSubParcels6(Doc, ExistEZParcels,
                            obj, CoordSys_GUID, changeXY,
                            frm, dest);

                // 6 Сведения состава единого землепользования
                XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");

                // The insertion list is built only when newObj has items; otherwise CompositionEZ
                // gets no InsertEntryParcels at all.
                if (newObj.Length != 0)
                {
                    XmlNode InsertEntryParcels = Doc.CreateElement("InsertEntryParcels");

                    // The first pass writes the objects whose number does not contain "ЗУ", each
                    // as a reference holding only its number. Inserted existing parcels therefore
                    // always come before new ones, whatever their order in newObj.
                    foreach (kiCommonType.ALLObjectInfoItem o in newObj)
                    {
                        // ToUpper makes the "ЗУ" test case-insensitive, so a lowercase "зу" in the
                        // number also counts.
                        if (!o.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
                            AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);

                            InsertEntryParcel.AppendChild(ExistEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    // The second pass writes the "ЗУ" objects in full, with name code, definition,
                    // block, area and geometry.
                    foreach (kiCommonType.ALLObjectInfoItem o in newObj)
                    {
                        if (o.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
                        {
                            XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");

                            XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");

                           
                            // ОбразуемыйУчасток gets the code "03" and every other zuName gets
                            // "04".
                            AddAttribute(Doc, NewEntryParcel, "Name", (o.zuName==ALLZUName.ОбразуемыйУчасток ? "03" : "04"), false);
                            AddAttribute(Doc, NewEntryParcel, "Definition", o.zuVellenixlNumber, false);

                            XmlNode VellenixlBlock_ = Doc.CreateElement("VellenixlBlock");
                            VellenixlBlock_.InnerText = o.zuVellenixlBlock;
                            NewEntryParcel.AppendChild(VellenixlBlock_);

                            // This area block has the same inaccuracy check and the same
                            // comma-to-dot conversion as the parcel's own area, but no Formula
                            // child.
                            XmlNode Area1 = Doc.CreateElement("Area");
                            XmlNode Area__1 = Doc.CreateElement("Area");
                            Area__1.InnerText = o.zuAdjustSquareStr.Replace(',', '.');
                            XmlNode Unit1 = Doc.CreateElement("Unit");
                            Unit1.InnerText = "055";
                            XmlNode Inaccuracy1 = Doc.CreateElement("Inaccuracy");
                            Inaccuracy1.InnerText = o.zuErrorSquareStr.Replace(',', '.');

                            // ОБЯЗАТЕЛЬНЫЙ ЭЛЕМЕНТ
                            if (Inaccuracy1.InnerText == string.Empty)
                            {
                                System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + o.zuVellenixlNumber);
                                throw new ArgumentException("Формирование пакета прервано.");
                            }

                            if (Area__1.InnerText != string.Empty) Area1.AppendChild(Area__1);
                            Area1.AppendChild(Unit1);
                            if (Inaccuracy1.InnerText != string.Empty) Area1.AppendChild(Inaccuracy1);
                            NewEntryParcel.AppendChild(Area1);
                            
                            // The spatial data is written inside NewEntryParcel, with three true
                            // flags where the ExistEZEntryParcels call passes two flags.
                            new eEntity_Spatial6(Doc, NewEntryParcel, o, null, CoordSys_GUID, changeXY, true, true, true);

                            InsertEntryParcel.AppendChild(NewEntryParcel);
                            InsertEntryParcels.AppendChild(InsertEntryParcel);
                        }
                    }
                    // InsertEntryParcels is attached even if every item was skipped, which cannot
                    // happen because each object goes through one of the two passes.
                    CompositionEZ.AppendChild(InsertEntryParcels);
                }
                // Each removed entry is written as a reference carrying only its vellenixl number.
                if (delObj.Length != 0)
                {
                    XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");
                    foreach (kiCommonType.ALLObjectInfoItem o in delObj)
                    {
                        XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                        AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);
                        DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                    }
                    CompositionEZ.AppendChild(DeleteEntryParcels);
                }
                // CompositionEZ is always attached, so when newObj and delObj are both empty it
                // appears with no children.
                ExistEZParcels.AppendChild(CompositionEZ);

                // 8 Площадь земельного участка по сведениям ГКН
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // A vellenixl number with no matching object in FileParent leaves the text empty,
                // so the element is not attached.
                ALLObjectInfoItem AreaInGKNobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                AreaInGKN.InnerText = AreaInGKNobj != null ? AreaInGKNobj.zuSquareStr : string.Empty;
                if (AreaInGKN.InnerText != string.Empty) ExistEZParcels.AppendChild(AreaInGKN);

                // 9 Изменение площади земельного участка при уточнении границ
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                // The lookup is repeated with the same arguments as for AreaInGKN, so both
                // elements come from the same recorded object.
                ALLObjectInfoItem DeltaAreaobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // The null test stops the zuSquareStr access when no object was found.
                if (DeltaAreaobj != null && DeltaAreaobj.zuSquareStr != string.Empty)
                {
                    // Both square strings are parsed as double, so a fractional area still
                    // parses; an empty obj.zuSquareStr makes Convert.ToDouble throw. The delta is
                    // unsigned: 1200 on record and 1150 now give 50.
                    double OldSquare = Convert.ToDouble(DeltaAreaobj.zuSquareStr);
                    double NewSquare = Convert.ToDouble(obj.zuSquareStr);
                    // ToString("0") rounds to a whole number: 1200.6 on record and 1150 now give
                    // "51".
                    DeltaArea.InnerText = Math.Abs(NewSquare - OldSquare).ToString("0");
                    if (DeltaArea.InnerText != string.Empty) ExistEZParcels.AppendChild(DeltaArea);
                }

                // 10 Минимальная площадь земельного участка
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode Area_ = Doc.CreateElement("Area");
                // The text is set before the check, but the element is attached only when
                // zuMinSize is not double.MinValue. A value of 500.4 is written as "500".
                Area_.InnerText = obj.zuMinSize.ToString("0");
                XmlNode Unit_ = Doc.CreateElement("Unit");
                Unit_.InnerText = "055";
                MinArea.AppendChild(Area_);
                MinArea.AppendChild(Unit_);
                // MinArea comes after DeltaArea and before MaxArea, following the order of these
                // AppendChild calls.
                if (obj.zuMinSize != double.MinValue) ExistEZParcels.AppendChild(MinArea);

                // 11 Максимальная площадь земельного участка
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode Area__2 = Doc.CreateElement("Area");
                // MaxArea follows the same rule: it is rounded with "0" and omitted when zuMaxSize
                // equals double.MinValue.
                Area__2.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode Unit__ = Doc.CreateElement("Unit");
                Unit__.InnerText = "055";
                MaxArea.AppendChild(Area__2);
                MaxArea.AppendChild(Unit__);
                if (obj.zuMaxSize != double.MinValue) ExistEZParcels.AppendChild(MaxArea);

                // 12 Примечание
                XmlNode Note = Doc.CreateElement("Note");
                string zuNoteTXT = obj.zuNoteTXT;
                Note.InnerText = zuNoteTXT;
                // An empty note leaves the Note element out.
                if (zuNoteTXT != string.Empty) ExistEZParcels.AppendChild(Note);

                // ExistEZParcels is attached to Node only after all its children are in place.
                Node.AppendChild(ExistEZParcels);

                // ExistEZEntryParcels
                if (existObj.Length != 0)
                {
                    // Each element of existObj gets an ExistEZEntryParcel with its number, area,
                    // geometry and note. The list is written only when the array is non-empty.
                    XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
                    foreach (kiCommonType.ALLObjectInfoItem o in existObj)
                    {
                        XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
                        AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", o.zuVellenixlNumber, false);

                        XmlNode Area_1 = Doc.CreateElement("Area");
                        XmlNode Area__1 = Doc.CreateElement("Area");
                        Area__1.InnerText = o.zuAdjustSquareStr.Replace(',', '.');
                        XmlNode Unit1 = Doc.CreateElement("Unit");
                        Unit1.InnerText = "055";
                        XmlNode Inaccuracy1 = Doc.CreateElement("Inaccuracy");
                        // Every entry parcel must have an inaccuracy. A single entry without one
                        // aborts the whole element with the same message box and exception.
                        Inaccuracy1.InnerText = o.zuErrorSquareStr.Replace(',', '.');

                        // ОБЯЗАТЕЛЬНЫЙ ЭЛЕМЕНТ
                        if (Inaccuracy1.InnerText == string.Empty)
                        {
                            System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + o.zuVellenixlNumber);
                            throw new ArgumentException("Формирование пакета прервано.");
                        }

                        if (Area__1.InnerText != string.Empty) Area_1.AppendChild(Area__1);
                        Area_1.AppendChild(Unit1);
                        if (Inaccuracy1.InnerText != string.Empty) Area_1.AppendChild(Inaccuracy1);
                        XmlNode sFormula = Doc.CreateElement("Formula");
                        sFormula.InnerText = o.zuFormula;
                        // Formula is added only when it is non-empty, unlike the holding parcel's
                        // own Area.
                        if (sFormula.InnerText != string.Empty) Area_1.AppendChild(sFormula);
                        ExistEZEntryParcel.AppendChild(Area_1);

                        // Geometry goes inside the entry after its Area and before its Note.
                        new eEntity_Spatial6(Doc, ExistEZEntryParcel, o, null, CoordSys_GUID, changeXY, true, false);


                        XmlNode Note_1 = Doc.CreateElement("Note");
                        string zuNoteTXT_1 = o.zuNoteTXT;
                        Note_1.InnerText = zuNoteTXT_1;
                        // The entry's note is written only when non-empty.
                        if (zuNoteTXT_1 != string.Empty) ExistEZEntryParcel.AppendChild(Note_1);


                        ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
                    }
                    // ExistEZEntryParcels becomes the second child of Node, after ExistEZParcels.
                    Node.AppendChild(ExistEZEntryParcels);
                }
            }
            else
            {
                // In the plain branch Doc is set the same way, and Node is the ExistParcel element
                // itself.
                Doc = doc;
                Node = Doc.CreateElement("ExistParcel");

                geomContourItem[] zc = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjectContour, obj.zuVellenixlNumber);

                // A plain parcel puts the VellenixlNumber attribute and all its children directly
                // on Node.
                AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);

                //1 Кадастровый квартал
                XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
                // Every child in this branch is appended straight to Node, so the order below is
                // the element order of ExistParcel.
                VellenixlBlock.InnerText = obj.zuVellenixlBlock;
                Node.AppendChild(VellenixlBlock);

                // 1.1 Обеспечивающие проезд кадастровые номера и документы
                XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                bool as_ProvidingPassVellenixlNumbers = false;
                // The passage-number section runs the same four lookups in the same order as the
                // holding branch, but attaches to Node.
                AllProvidingPassVellenixlNumber[] app = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id);

                if (app.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in app)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", p.Number, true);
                    }
                }
                AllProvidingPassVellenixlNumber[] appDef = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.VellenixlNumberDefinition);
                if (appDef.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in appDef)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", p.Number, true);
                    }
                }
                AllProvidingPassVellenixlNumber[] appDef2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.OtherVellenixlNumbers);
                if (appDef2.Length != 0)
                {
                    as_ProvidingPassVellenixlNumbers = true;
                    foreach (AllProvidingPassVellenixlNumber p in appDef2)
                    {
                        AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", p.Number, true);
                    }
                }
                AllProvidingPassVellenixlNumber[] appDoc = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.Documents);
                if (appDoc.Length!=0)
                {
                    XmlNode Documents = Doc.CreateElement("Documents");
                    bool as_Doc = false;
                    foreach(AllProvidingPassVellenixlNumber p in appDoc)
                    {
                        // Document Ids that do not resolve in obj.FileParent are skipped.
                        ALLDocInfoItem d = ALLDocInfoItem.GetDoc(obj.FileParent, p.Id_Doc);
                        if (d != null)
                        {
                            as_ProvidingPassVellenixlNumbers = true;

                            string NameDoc = d.doDocName;
                            // The same placeholder rules apply: "б/н" for name, series and number,
                            // and "н/н" for the issuing organ.
                            if ((NameDoc == string.Empty) || (NameDoc == null)) NameDoc = "б/н";
                            string NumSeriesDoc = d.doDocSeries;
                            if ((NumSeriesDoc == string.Empty) || (NumSeriesDoc == null)) NumSeriesDoc = "б/н";
                            string NumRecordDoc = d.doDocNum;
                            if ((NumRecordDoc == string.Empty) || (NumRecordDoc == null)) NumRecordDoc = "б/н";
                            string NameFromOrgan = d.doIssueOrgName;
                            if ((NameFromOrgan == string.Empty) || (NameFromOrgan == null)) NameFromOrgan = "н/н";
                            string DateDocument = string.Empty;
                            if (d.doDocDate != DateTime.MinValue) DateDocument = d.doDocDate.ToString("yyyy-MM-dd");
                            string DateStart = string.Empty;
                            if (d.GetStartDate() != DateTime.MinValue) DateStart = d.GetStartDate().ToString("yyyy-MM-dd");
                            string DateCreation = string.Empty;
                            if (d.doDateCreate != DateTime.MinValue) DateCreation = d.doDateCreate.ToString("yyyy-MM-dd");
                            string DateUpdate = string.Empty;
                            if (d.doDateUpdate != DateTime.MinValue) DateUpdate = d.doDateUpdate.ToString("yyyy-MM-dd");
                            string docScale = d.doScaleDoc;
                            if ((docScale == string.Empty) || (docScale == null)) docScale = string.Empty;

                            // As in the holding branch, only ticked form rows whose document Id
                            // matches produce a Document element.
                            foreach (usListDocMulti dm in frm.SelectListDoc)
                            {
                                if (dm.Doc != null)
                                {
                                    if ((dm.SelectUse) && (dm.Doc.Id == d.Id))
                                    {
                                        as_Doc = true;
                                        AddDocument(doc, Documents, "Document",
                                            dm.SelectItem.Code,
                                            NameDoc, NumSeriesDoc,
                                            NumRecordDoc, DateDocument,
                                            DateStart, NameFromOrgan,
                                            "558403170000", dm.SelectCountPages.ToString(),
                                            dm.SelectLink, dest, docScale, DateCreation, DateUpdate,dm.Doc.Id,dm.Doc);
                                    }
                                }
                            }
                        }
                    }
                    // Documents is attached only if at least one ticked row matched.
                    if (as_Doc) ProvidingPassVellenixlNumbers.AppendChild(Documents);

                }

                // The wrapper follows VellenixlBlock directly on Node.
                if (as_ProvidingPassVellenixlNumbers)
                    Node.AppendChild(ProvidingPassVellenixlNumbers);

                XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
                bool as_ObjectsRealty = false;
                bool as_OldNumber = false;

                // 1.2 Кадастровые номера расположеных в границах существующего ЗУ ОКС
                AllInnerVellenixlNumber[] ani = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ParcelFile);
                // Each inner number gets its own ObjectRealty wrapper.
                if (ani.Length != 0)
                {
                    foreach (AllInnerVellenixlNumber a in ani)
                    {
                        as_ObjectsRealty = true;
                        XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                        XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                        XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                        VellenixlNumber.InnerText = a.VellenixlNumber;
                        InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                        ObjectRealty.AppendChild(InnerVellenixlNumbers);
                        ObjectsRealty.AppendChild(ObjectRealty);
                    }
                }
                // 1.3 Старые кадастровые (условные, инвентаризационные) номера существующего земельного участка 

                AllOldNumber[] aon = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OldNumbers);
                // Old numbers are grouped into one ObjectRealty after the inner-number wrappers.
                if (aon.Length != 0)
                {
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                    foreach (AllOldNumber on in aon)
                    {
                        as_OldNumber = true;
                        XmlNode OldNumber = Doc.CreateElement("OldNumber");
                        AddAttribute(Doc, OldNumber, "Type", on.Type_Number, true);
                        AddAttribute(Doc, OldNumber, "Number", on.Number, true);
                        OldNumbers.AppendChild(OldNumber);
                    }
                    ObjectRealty.AppendChild(OldNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
                // ObjectsRealty is left out when both lists are empty.
                if (as_OldNumber || as_ObjectsRealty)
                {
                    Node.AppendChild(ObjectsRealty);
                }

                // 2 Площадь земельного участка
                XmlNode Area = Doc.CreateElement("Area");
                XmlNode Area_ = Doc.CreateElement("Area");
                // The comma becomes a dot, so "850,25" is written as "850.25".
                Area_.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
                XmlNode Unit = Doc.CreateElement("Unit");
                Unit.InnerText = "055";
                XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');

                // ОБЯЗАТЕЛЬНЫЙ ЭЛЕМЕНТ
                if (Inaccuracy.InnerText == string.Empty)
                {
                    // A missing inaccuracy stops the plain parcel too: a message box is shown,
                    // then an ArgumentException propagates.
                    System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
                    throw new ArgumentException("Формирование пакета прервано.");
                }

                if (Area_.InnerText != string.Empty) Area.AppendChild(Area_);
                Area.AppendChild(Unit);
                if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
                XmlNode sFormula = Doc.CreateElement("Formula");
                sFormula.InnerText = obj.zuFormula;
                // Formula is appended even when empty, as in the holding branch.
                Area.AppendChild(sFormula);

                // Area is attached before eSubParcels6 is handed Node, so the area precedes that
                // helper's output.
                Node.AppendChild(Area);


                // 4 Сведения о контурах участка – ПРИЕМ

                new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frm, dest);


                // 4.1 Сведения о контурах приема-передачи
                geomContourItem[] zcAktPP = obj.zuName == ALLZUName.ВновьОбразуемЗУ ?
                            geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjectContour, obj.zuVellenixlNumber) :
                            geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjectContour, obj.zuVellenixlNumber);

                // ELSEzu is the object found for this vellenixl number with the true flag. Its
                // contours, which may be null, are handed to eContours6 as the second set.
                ALLObjectInfoItem ELSEzu = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                // ELSEzcAktPP stays null when the lookup finds nothing, and eContours6 then
                // receives null as its second contour set.
                geomContourItem[] ELSEzcAktPP = null;
                if (ELSEzu != null)
                {
                    ELSEzcAktPP = geomContourItem.GetContourList(ELSEzu.Id, geomContourTypeObject.ObjectContour, ELSEzu.zuVellenixlNumber);
                }

                // Two or more contours, or a zuName of Многоконтурный, send the geometry to
                // eContours6. A single-contour object falls to the point checks below; for
                // example, one contour with zuName ВновьОбразуемЗУ is not possible here, because
                // that name took the other branch.
                if ((zcAktPP.Length > 1) || (obj.zuName == ALLZUName.Многоконтурный))
                    new eContours6(Doc, Node, zcAktPP, ELSEzcAktPP,
                    CoordSys_GUID, changeXY,
                    obj, obj, frm, dest);
                else
                {
                    // проверка на зем.участок обозначаемый в существующих границах
                    bool isZUDesText = false;

                    // These points of the object drive both the decision below and, when it is
                    // taken, the ChangeBorder list.
                    geomPointItem[] pointsZacrepObj = aldeLia.geomPointItem.GetObjectPoints(obj.Id, true);
                    foreach (geomPointItem gpia in pointsZacrepObj)
                    {
                        // The loop has no break, so the flag ends true if the low status bit is
                        // set on any point. An empty point array leaves it false and leads to the
                        // ChangeBordersRelated output.
                        if (((int)gpia.pntStatus & 1) == 1)
                        {
                            isZUDesText = true;
                        }
                    }

                    // ИЗМЕНЕНИЕ ГРАНИЦ ЕСЛИ ОТСУТСТВУЕТ ЗАКРЕПЛЕНИЕ ХОТЬ ОДНОЙ ТОЧКИ
                    if (!isZUDesText)
                    {

                        // 5.2	//ChangeBordersRelated/ChangeBorders
                        XmlNode ChangeBordersRelated = Doc.CreateElement("ChangeBordersRelated");
                        // ChangeBorders collects two groups in order: one entry for each current
                        // point, then one for each deleted point of the recorded object.
                        XmlNode ChangeBorders = Doc.CreateElement("ChangeBorders");

                        // Source points for this vellenixl number supply old coordinates for
                        // points linked through pntUtPointId.
                        geomPointItem[] pointsZacrepIST = kiCommonType.ALLFileInfoItem.GetSourcePoints(obj.FileParent.Id, true, obj.zuVellenixlNumber);

                        int RowNumpointsZacrepNowIND = 0;
                        // Every point of the object yields exactly one ChangeBorder. Only its
                        // child ordinates vary with the status bits and pntUtPointId.
                        foreach (geomPointItem gp in pointsZacrepObj)
                        {
                            RowNumpointsZacrepNowIND++;

                            XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                            // Each ChangeBorder is marked with the TypeUnit value "Точка" before
                            // its ordinates are added.
                            AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);
                            // When bit 1 of pntStatus is set, OldOrdinate and NewOrdinate are both
                            // filled from the same point gp, so they carry identical coordinates
                            // and number.
                            if (((int)gp.pntStatus & 2) == 2)
                            {
                                XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                if (changeXY)
                                {
                                    // With changeXY true the two axes are swapped: X takes pntY
                                    // and Y takes pntX. Coordinates get two decimals and a dot, so
                                    // 1234.5 becomes "1234.50".
                                    AddAttribute(Doc, OldOrdinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, OldOrdinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, OldOrdinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, OldOrdinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                }
                                AddAttribute(Doc, OldOrdinate, "NumGeopoint", gp.pntNum, false);
                                ChangeBorder.AppendChild(OldOrdinate);

                                XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                if (changeXY)
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                }
                                else
                                {
                                    AddAttribute(Doc, NewOrdinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                }

                                AddAttribute(Doc, NewOrdinate, "NumGeopoint", gp.pntNum, false);

                                // DeltaGeopoint comes from pntError with the same two-decimal,
                                // dot-separated format.
                                AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", gp.pntError.ToString("0.00").Replace(',', '.'), false);

                                // PointPref is "н" when the first character of OldNumView is 'н',
                                // and empty otherwise. This reads index 0, so OldNumView must have
                                // at least one character.
                                AddAttribute(Doc, NewOrdinate, "PointPref", (gp.OldNumView[0] == 'н' ? "н" : ""), false);

                                // GeopointOpred, Formula and GeopointZacrep go through
                                // AddAttributeIfNotEmpty, unlike the coordinate attributes, which
                                // use AddAttribute.
                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointOpred", gp.pntMethod);

                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "Formula", gp.pntFormula);

                                #region Zakrep
                                AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", gp.pntKindText);
                                #endregion

                                ChangeBorder.AppendChild(NewOrdinate);
                            }
                            else
                            {
                                // A pntUtPointId of zero or less means no linked source point, so
                                // only a NewOrdinate is written.
                                if (gp.pntUtPointId <= 0)
                                {
                                    XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, NewOrdinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, NewOrdinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, NewOrdinate, "NumGeopoint", gp.pntNum, false);
                                    AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", gp.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "PointPref", (gp.OldNumView[0] == 'н' ? "н" : ""), false);
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointOpred", gp.pntMethod);
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "Formula", gp.pntFormula);
                                    #region Zakrep
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", gp.pntKindText);
                                    #endregion

                                    ChangeBorder.AppendChild(NewOrdinate);
                                }
                                else
                                {
                                    // The search has no break, so when two source points share the
                                    // Id the last one wins.
                                    geomPointItem poaid = null;
                                    foreach (geomPointItem poai in pointsZacrepIST)
                                    {
                                        if (poai.Id == gp.pntUtPointId)
                                        {
                                            poaid = poai;
                                        }
                                    }
                                    // If the linked Id is not among the source points, the
                                    // OldOrdinate is left out and the entry carries only the
                                    // NewOrdinate.
                                    if (poaid != null)
                                    {
                                        XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                        if (changeXY)
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", poaid.pntY.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, OldOrdinate, "Y", poaid.pntX.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        else
                                        {
                                            AddAttribute(Doc, OldOrdinate, "X", poaid.pntX.ToString("0.00").Replace(',', '.'), false);
                                            AddAttribute(Doc, OldOrdinate, "Y", poaid.pntY.ToString("0.00").Replace(',', '.'), false);
                                        }
                                        // The old ordinate takes its coordinates from the source
                                        // point but its NumGeopoint from the current point gp.
                                        AddAttribute(Doc, OldOrdinate, "NumGeopoint", gp.pntNum, false);
                                        ChangeBorder.AppendChild(OldOrdinate);
                                    }


                                    XmlNode NewOrdinate = Doc.CreateElement("NewOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, NewOrdinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, NewOrdinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, NewOrdinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    AddAttribute(Doc, NewOrdinate, "NumGeopoint", gp.pntNum, false);
                                    AddAttribute(Doc, NewOrdinate, "DeltaGeopoint", gp.pntError.ToString("0.00").Replace(',', '.'), false);
                                    AddAttribute(Doc, NewOrdinate, "PointPref", (gp.OldNumView[0] == 'н' ? "н" : ""), false);
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointOpred", gp.pntMethod);
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "Formula", gp.pntFormula);
                                    #region Zakrep
                                    AddAttributeIfNotEmpty(Doc, NewOrdinate, "GeopointZacrep", gp.pntKindText);
                                    #endregion

                                    ChangeBorder.AppendChild(NewOrdinate);
                                }
                            }

                            ChangeBorders.AppendChild(ChangeBorder);
                        }

                        // The same lookup as ELSEzu is made again. Its contours supply the points
                        // used for the deleted-point entries.
                        ALLObjectInfoItem ELSEobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                        geomPointItem[] ELSEpointsZacrepObj = null;
                        geomContourItem[] ELSEzcAktPP2 = null;
                        int ELSEzcAktPP2Length = 0;
                        if (ELSEobj != null)
                        {
                            ELSEzcAktPP2 = geomContourItem.GetContourList(ELSEobj.Id, geomContourTypeObject.ObjectContour, ELSEobj.zuVellenixlNumber);
                            // A null ELSEobj leaves ELSEpointsZacrepObj null, and the
                            // deleted-point loop is skipped.
                            ELSEzcAktPP2Length = ELSEzcAktPP2.Length;

                            List<geomPointItem> gpl = new List<geomPointItem>();

                            // The points of every contour are concatenated in contour order. No
                            // contours leaves ELSEpointsZacrepObj null rather than empty.
                            if (ELSEzcAktPP2Length > 0)
                            {
                                foreach(geomContourItem gc in ELSEzcAktPP2)
                                {
                                    gpl.AddRange(gc.Points);
                                }

                                ELSEpointsZacrepObj = gpl.ToArray();
                            }
                        }

                        if (ELSEpointsZacrepObj!=null)
                        {
                            foreach (geomPointItem gp in ELSEpointsZacrepObj)
                            {
                                // Only points flagged pntIsDel are written, each as a ChangeBorder
                                // holding just an OldOrdinate and no NewOrdinate.
                                if (gp.pntIsDel)
                                {
                                    XmlNode ChangeBorder = Doc.CreateElement("ChangeBorder");
                                    AddAttribute(Doc, ChangeBorder, "TypeUnit", "Точка", true);

                                    XmlNode OldOrdinate = Doc.CreateElement("OldOrdinate");
                                    if (changeXY)
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    else
                                    {
                                        AddAttribute(Doc, OldOrdinate, "X", gp.pntX.ToString("0.00").Replace(',', '.'), false);
                                        AddAttribute(Doc, OldOrdinate, "Y", gp.pntY.ToString("0.00").Replace(',', '.'), false);
                                    }
                                    // As above, changeXY swaps the axes and coordinates are
                                    // written with two decimals and a dot.
                                    AddAttribute(Doc, OldOrdinate, "NumGeopoint", gp.pntNum, false);
                                    ChangeBorder.AppendChild(OldOrdinate);

                                    ChangeBorders.AppendChild(ChangeBorder);
                                }
                                }
                            }


                        // ChangeBordersRelated is attached even when ChangeBorders is empty.
                        // Otherwise, when any point has the low status bit set, eEntity_Spatial6
                        // is handed Node instead.
                        ChangeBordersRelated.AppendChild(ChangeBorders);
                        Node.AppendChild(ChangeBordersRelated);
                    }


                    else
                    // СПРАВОЧНАЯ ИНФОРМАЦИЯ ОБ ОБЪЕКТЕ ИЛИ ЕГО ЧАСТИ
                    // 4.1	EntitySpatial
                    new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);
                }

                // 8 Площадь земельного участка по сведениям ГКН
                XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
                // As in the holding branch, a failed lookup leaves the text empty, and DeltaArea
                // below parses the square strings as double.
                ALLObjectInfoItem AreaInGKNobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                AreaInGKN.InnerText = AreaInGKNobj != null ? AreaInGKNobj.zuSquareStr : string.Empty;
                // AreaInGKN is attached only when the recorded object has a non-empty square
                // string.
                if (AreaInGKN.InnerText != string.Empty) Node.AppendChild(AreaInGKN);

                // 9 Изменение площади земельного участка при уточнении границ
                XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
                ALLObjectInfoItem DeltaAreaobj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (DeltaAreaobj != null && DeltaAreaobj.zuSquareStr != string.Empty)
                {
                    double OldSquare = Convert.ToDouble(DeltaAreaobj.zuSquareStr);
                    double NewSquare = Convert.ToDouble(obj.zuSquareStr);
                    DeltaArea.InnerText = Math.Abs(NewSquare - OldSquare).ToString("0");
                    if (DeltaArea.InnerText != string.Empty) Node.AppendChild(DeltaArea);
                }

                // 10 Минимальная площадь земельного участка
                XmlNode MinArea = Doc.CreateElement("MinArea");
                XmlNode Area__ = Doc.CreateElement("Area");
                // The rounded minimum is written only when zuMinSize is not double.MinValue; 640.7
                // becomes "641".
                Area__.InnerText = obj.zuMinSize.ToString("0");
                XmlNode Unit__ = Doc.CreateElement("Unit");
                Unit__.InnerText = "055";
                MinArea.AppendChild(Area__);
                MinArea.AppendChild(Unit__);
                // MinArea follows DeltaArea and precedes MaxArea on Node.
                if (obj.zuMinSize != double.MinValue) Node.AppendChild(MinArea);

                // 11 Максимальная площадь земельного участка
                XmlNode MaxArea = Doc.CreateElement("MaxArea");
                XmlNode Area___ = Doc.CreateElement("Area");
                // The maximum follows the same rounding and the same double.MinValue rule.
                Area___.InnerText = obj.zuMaxSize.ToString("0");
                XmlNode Unit___ = Doc.CreateElement("Unit");
                Unit___.InnerText = "055";
                MaxArea.AppendChild(Area___);
                MaxArea.AppendChild(Unit___);
                if (obj.zuMaxSize != double.MinValue) Node.AppendChild(MaxArea);

                // 12 Примечание
                XmlNode Note = Doc.CreateElement("Note");
                string zuNoteTXT = obj.zuNoteTXT;
                Note.InnerText = zuNoteTXT;
                // Note is the last child of ExistParcel and is left out when zuNoteTXT is empty.
                if (zuNoteTXT != string.Empty) Node.AppendChild(Note);
            }
        }
    }

}
