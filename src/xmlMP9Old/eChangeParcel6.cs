using System;
using System.Collections.Generic;
using xmlMP;
using System.Xml;
using kiCommonType;


namespace xmlMP9Old
{
    /// <summary>
    /// Builds the ChangeParcel element for one plot. The order in which children are appended to
    /// Node fixes their order in the output XML.
    /// </summary>
    public class eChangeParcel6 : BaseXML9
    {
        /// <summary>
        /// Appends everything to Node, which is created here and left for the caller to attach.
        /// frmRub supplies which documents are ticked, their codes, page counts and links.
        /// CoordSys_GUID and changeXY are passed on only to the sub-plot builder.
        /// </summary>
        public eChangeParcel6(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest)
        {
            Doc = doc;

            //ChangeParcel
            Node = Doc.CreateElement("ChangeParcel");

            //Атрибуты Node
            AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
            //Кадастровый номер, в пределах которого расположен объект недвижимости.
            XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
            // VellenixlBlock is always written, even when zuVellenixlBlock is empty.
            VellenixlBlock.InnerText = obj.zuVellenixlBlock;
            Node.AppendChild(VellenixlBlock);
            //Кадастровые номера или обозначения исходных объектов недвижимости
            XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
            // ProvidingPassVellenixlNumbers is attached only when at least one number,
            // designation, other designation or resolved document was found. This means no empty
            // element is written.
            bool isDrivePassage = false;
            //Кадастровые номера
            AllProvidingPassVellenixlNumber[] AllProvidingPassNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Number);
            if (AllProvidingPassNumbers.Length != 0)
            {
                isDrivePassage = true;
                foreach (AllProvidingPassVellenixlNumber item in AllProvidingPassNumbers)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
                }
            }
            //Условные обозначения
            AllProvidingPassVellenixlNumber[] AllProvidingPassDefinitionNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Definition);
            if (AllProvidingPassDefinitionNumbers.Length != 0)
            {
                isDrivePassage = true;
                foreach (AllProvidingPassVellenixlNumber item in AllProvidingPassDefinitionNumbers)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", item.Number, true);
                }
            }
            //Прочие обозначения
            AllProvidingPassVellenixlNumber[] AllProvidingPassOtherNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Other);
            if (AllProvidingPassOtherNumbers.Length != 0)
            {
                isDrivePassage = true;
                foreach (AllProvidingPassVellenixlNumber item in AllProvidingPassOtherNumbers)
                {
                    AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", item.Number, true);
                }
            }
            //Документы
            AllProvidingPassVellenixlNumber[] AllProvidingDocCadNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.IdDoc);
            if (AllProvidingDocCadNumbers.Length != 0)
            {
                XmlNode Documents = Doc.CreateElement("Documents");
                bool FlagXMLDocument = false;
                foreach (AllProvidingPassVellenixlNumber item in AllProvidingDocCadNumbers)
                {
                    ALLDocInfoItem AllDocInfoItem = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
                    if (AllDocInfoItem != null)
                    {
                        // A resolved document alone is enough to make the parent section be
                        // attached.
                        isDrivePassage = true;
                        string doDocName = AllDocInfoItem.doDocName;
                        // The same placeholder is substituted for null or empty name, series and
                        // number, so the document is never written with blank values. The issuing
                        // organisation at line 83 gets its own placeholder.
                        if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                        string doDocSeries = AllDocInfoItem.doDocSeries;
                        if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                        string doDocNum = AllDocInfoItem.doDocNum;
                        if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                        string doIssueOrgName = AllDocInfoItem.doIssueOrgName;
                        if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                        string doDocDate = string.Empty;
                        // DateTime.MinValue stands for an unset date and becomes an empty string.
                        // Set dates are written as yyyy-MM-dd, for example 2021-03-05.
                        if (AllDocInfoItem.doDocDate != DateTime.MinValue) doDocDate = AllDocInfoItem.doDocDate.ToString("yyyy-MM-dd");
                        string doDataDoc = string.Empty;
                        // GetStartDate() is called a second time for formatting, so both calls
                        // have to return the same value.
                        if (AllDocInfoItem.GetStartDate() != DateTime.MinValue) doDataDoc = AllDocInfoItem.GetStartDate().ToString("yyyy-MM-dd");
                        string doDateCreate = string.Empty;
                        if (AllDocInfoItem.doDateCreate != DateTime.MinValue) doDateCreate = AllDocInfoItem.doDateCreate.ToString("yyyy-MM-dd");
                        string doDateUpdate = string.Empty;
                        if (AllDocInfoItem.doDateUpdate != DateTime.MinValue) doDateUpdate = AllDocInfoItem.doDateUpdate.ToString("yyyy-MM-dd");


                        string doScaleDoc = AllDocInfoItem.doScaleDoc;
                        if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                        foreach (usListDocMulti item1 in frmRub.SelectListDoc)
                        {
                            if (item1.Doc != null)
                            {
                                // The non-short-circuit & still evaluates the Id comparison, which
                                // is only reached because line 99 has already ruled out a null
                                // Doc. A Document is written only for a document that resolves and
                                // is also ticked in frmRub.SelectListDoc. If the same document is
                                // ticked in two list entries, it is written twice.
                                if (item1.SelectUse & item1.Doc.Id == AllDocInfoItem.Id)
                                {
                                    FlagXMLDocument = true;
                                    AddDocument(doc, Documents, "Document", item1.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doDataDoc, doIssueOrgName, "558403170000", item1.SelectCountPages.ToString(), item1.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, item1.Doc.Id, item1.Doc);
                                }
                            }
                        }
                    }
                }
                // Documents is nested inside ProvidingPassVellenixlNumbers rather than under Node.
                if (FlagXMLDocument) ProvidingPassVellenixlNumbers.AppendChild(Documents);
            }

            // This attach comes after the whole source section is built, because the flag depends
            // on every query above it.
            if (isDrivePassage) Node.AppendChild(ProvidingPassVellenixlNumbers);
            //<ProvidingPassVellenixlNumbers> 
            //Данные по перешедшим из объектов недвижимости, прошедших государственный кадастровый учет, в объект("ы") недвижимости: 
            //если данный формат используется для образования объектов 
            //недвижимости из объектов недвижимости, прошедших государственный кадастровый учет, то указываются кадастровые номера земельного участка (земельных участков); 
            //или (1) представленные на бумажном носителе кадастровый(е) план(ы) территории; 
            //или (2) акт(ы) обследовании; 
            //или (3) чертеж (и) с каталогом(и) координат в установленной системе координат образуемого(ых) земельного(ых) участка(ов); 
            //или (4) схема(ы) расположения сооружения, а также иного объекта капитального строительства.

            XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
            bool isDriveObjectsRealty = false;
            bool isDriveObjectRealty = false;
            // Each inner vellenixl number gets its own ObjectRealty. All old numbers, by contrast,
            // share a single ObjectRealty created at line 147.
            AllInnerVellenixlNumber[] AllInnerVellenixlNumbers = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Doc);
            if (AllInnerVellenixlNumbers.Length != 0)
            {
                foreach (AllInnerVellenixlNumber item in AllInnerVellenixlNumbers)
                {
                    isDriveObjectsRealty = true;
                    XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                    XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    VellenixlNumber.InnerText = item.VellenixlNumber;
                    InnerVellenixlNumbers.AppendChild(VellenixlNumber);
                    ObjectRealty.AppendChild(InnerVellenixlNumbers);
                    ObjectsRealty.AppendChild(ObjectRealty);
                }
            }

            //Данные по перешедшим из объектов недвижимости, прошедших государственный кадастровый учет, в объект("ы") недвижимости: 
            //если данный формат используется для образования объектов недвижимости из объектов недвижимости, 
            //прошедших государственный кадастровый учет, то указываются кадастровые номера кадастрового квартала, 
            AllOldNumber[] AllOldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Any);
            // The old-number ObjectRealty is added only when at least one old number exists, and
            // it follows all the inner-number entries.
            if (AllOldNumbers.Length != 0)
            {
                XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                //, инвентаризационный номер, кадастровый номер объекта недвижимости, прошедшего ранее технический учет, 
                //в том числе в другой инвентаризационной книге, или ранее учтенный в соответствии с законодательством, действовавшим до 1 января 2017 г., 
                //если такой номер был присвоен указанному объекту недвижимости, или условный номер объекта недвижимости, прошедшего ранее технический учет.
                foreach (AllOldNumber item in AllOldNumbers)
                {
                    // This flag only reaches line 164 once the loop has run, and the loop runs
                    // only for a non-empty array.
                    isDriveObjectRealty = true;
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Number", item.Number, true);
                    OldNumbers.AppendChild(OldNumber);
                }
                ObjectRealty.AppendChild(OldNumbers);
                ObjectsRealty.AppendChild(ObjectRealty);
            }

            // ObjectsRealty is attached only if either group produced an ObjectRealty, so an empty
            // container is never written.
            if (isDriveObjectRealty | isDriveObjectsRealty)
            {
                Node.AppendChild(ObjectsRealty);
            }

            // The sub-plot builder receives Node at this point. Anything it adds therefore comes
            // after ObjectsRealty and before the deletion and transformation entries.
            eSubParcels6 eSubParcelsV01 = new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
            //Список образуемых объектов недвижимости
            //в форматах объекта "Пространственная зона сооружения" (SpatialDataOfConstruction) (Приложение № 1), 
            //в форматах объекта "Пространственная зона объекта незавершенного строительства" (SpatialDataOfSpatialDataOfIncomplete) (Приложение № 20), 
            //в форматах объекта "Земельный участок" (Parcel) (Приложение № 18)

            #region Удаление

            if (obj.zuName == ALLZUName.zuMP)
            {
                ALLObjectInfoItem[] CurrentObjs = obj.GetChildList(true);
                // The previous state is found by the plot's own vellenixl number. When nothing
                // matches, both the deletion and the transformation lists are skipped entirely.
                ALLObjectInfoItem oldObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (oldObj != null)
                {
                    ALLObjectInfoItem[] OriginalObjs = oldObj.GetChildList(true);
                    List<ALLObjectInfoItem> delObj = new List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem original in OriginalObjs)
                    {
                        bool Flag = false;
                        foreach (ALLObjectInfoItem current in CurrentObjs)
                        {
                            // An original sub-plot is listed for deletion when no current child
                            // carries its vellenixl number. For example, with originals {A,B,C}
                            // and current {A,C,D}, only B is listed. The loop keeps scanning after
                            // a match, so the cost is originals times currents.
                            if (original.zuVellenixlNumber == current.zuVellenixlNumber) Flag = true;
                        }
                        if (!Flag) delObj.Add(original);
                    }

                    // DeleteEntryParcels is written only when at least one original is missing
                    // from the current children.
                    if (delObj.Count > 0)
                    {
                        XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");
                        foreach (ALLObjectInfoItem item in delObj)
                        {
                            XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
                            AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
                            DeleteEntryParcels.AppendChild(DeleteEntryParcel);
                        }

                        Node.AppendChild(DeleteEntryParcels);
                    }
                }
            }

            #endregion

            #region Преобразование

            if (obj.zuName == ALLZUName.zuMP)
            {
                // The children and the previous object are fetched again here, separately from the
                // deletion block. Both blocks run only for zuMP objects.
                ALLObjectInfoItem[] CurrentObjs = obj.GetChildList(true);
                ALLObjectInfoItem oldObj = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
                if (oldObj != null)
                {
                    ALLObjectInfoItem[] OriginalObjs = oldObj.GetChildList(true);
                    List<ALLObjectInfoItem> delObj = new List<ALLObjectInfoItem>();
                    foreach (ALLObjectInfoItem current in CurrentObjs)
                    {
                        bool Flag = false;
                        foreach (ALLObjectInfoItem original in OriginalObjs)
                        {
                            // A current sub-plot counts as transformed when no original has both
                            // the same vellenixl number and the same square. For example, with
                            // originals A=500 and B=300 and current A=480, B=300 and D=120, the
                            // result is A (changed square) and D (new number). The squares are
                            // compared for exact equality, with no tolerance.
                            if (original.zuVellenixlNumber == current.zuVellenixlNumber&original.zuSquare==current.zuSquare) Flag = true;
                        }
                        if (!Flag) delObj.Add(current);
                    }

                    // TransformationEntryParcels is written only when at least one current
                    // sub-plot is new or changed.
                    if (delObj.Count > 0)
                    {
                        XmlNode TransformationEntryParcels = Doc.CreateElement("TransformationEntryParcels");
                        foreach (ALLObjectInfoItem item in delObj)
                        {
                            XmlNode TransformationEntryParcel = Doc.CreateElement("TransformationEntryParcel");
                            AddAttribute(Doc, TransformationEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
                            TransformationEntryParcels.AppendChild(TransformationEntryParcel);
                        }

                        Node.AppendChild(TransformationEntryParcels);
                    }
                }
            }

            #endregion


            //Где рисовали контура
            //Преобразование контуров
            geomContourItem[] Contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.DuplicatePP, obj.zuVellenixlNumber);
            // The container is created up front but added to Node only if it ends up with
            // children.
            XmlNode TransformationContours = Doc.CreateElement("TransformationContours");
            foreach (geomContourItem item in Contours)
            {
                // Contours whose record number is "-" or empty are skipped and produce no
                // TransformationContour.
                if (item.cnNumberRecord != "-" && item.cnNumberRecord != "")
                {
                    XmlNode TransformationContour = Doc.CreateElement("TransformationContour");
                    AddAttribute(Doc, TransformationContour, "NumberRecord", item.cnNumberRecord, false);

                    XmlNode TProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
                    bool TisDrivePassage = false;
                    //Кадастровые номера
                    AllProvidingPassVellenixlNumber[] TAllProvidingPassNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Number);
                    if (TAllProvidingPassNumbers.Length != 0)
                    {
                        TisDrivePassage = true;
                        foreach (AllProvidingPassVellenixlNumber titem in TAllProvidingPassNumbers)
                        {
                            AddNode(Doc, TProvidingPassVellenixlNumbers, "VellenixlNumber", titem.Number, true);
                        }
                    }
                    //Условные обозначения
                    AllProvidingPassVellenixlNumber[] TAllProvidingPassDefinitionNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Definition);
                    if (TAllProvidingPassDefinitionNumbers.Length != 0)
                    {
                        TisDrivePassage = true;
                        foreach (AllProvidingPassVellenixlNumber titem in TAllProvidingPassDefinitionNumbers)
                        {
                            AddNode(Doc, TProvidingPassVellenixlNumbers, "Definition", titem.Number, true);
                        }
                    }
                    //Прочие обозначения
                    AllProvidingPassVellenixlNumber[] TAllProvidingPassOtherNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.Other);
                    if (TAllProvidingPassOtherNumbers.Length != 0)
                    {
                        TisDrivePassage = true;
                        foreach (AllProvidingPassVellenixlNumber titem in TAllProvidingPassOtherNumbers)
                        {
                            AddNode(Doc, TProvidingPassVellenixlNumbers, "Other", titem.Number, true);
                        }
                    }
                    //Документы
                    AllProvidingPassVellenixlNumber[] TAllProvidingDocCadNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, item.Id, ALLICNumberType.IdDoc);
                    if (TAllProvidingDocCadNumbers.Length != 0)
                    {
                        XmlNode Documents = Doc.CreateElement("Documents");
                        bool FlagXMLDocument = false;
                        foreach (AllProvidingPassVellenixlNumber titem in TAllProvidingDocCadNumbers)
                        {
                            ALLDocInfoItem AllDocInfoItem = ALLDocInfoItem.GetDoc(obj.FileParent, titem.Id_Doc);
                            if (AllDocInfoItem != null)
                            {
                                // In a contour, a resolved document also forces the section to be
                                // attached, even when no ticked list entry produces a Document.
                                TisDrivePassage = true;
                                string doDocName = AllDocInfoItem.doDocName;
                                if (doDocName == string.Empty || doDocName == null) doDocName = "б/н";
                                string doDocSeries = AllDocInfoItem.doDocSeries;
                                if (doDocSeries == string.Empty || doDocSeries == null) doDocSeries = "б/н";
                                string doDocNum = AllDocInfoItem.doDocNum;
                                if (doDocNum == string.Empty || doDocNum == null) doDocNum = "б/н";
                                string doIssueOrgName = AllDocInfoItem.doIssueOrgName;
                                if (doIssueOrgName == string.Empty || doIssueOrgName == null) doIssueOrgName = "н/н";
                                string doDocDate = string.Empty;
                                if (AllDocInfoItem.doDocDate != DateTime.MinValue) doDocDate = AllDocInfoItem.doDocDate.ToString("yyyy-MM-dd");
                                string doDataDoc = string.Empty;
                                if (AllDocInfoItem.GetStartDate() != DateTime.MinValue) doDataDoc = AllDocInfoItem.GetStartDate().ToString("yyyy-MM-dd");
                                string doDateCreate = string.Empty;
                                if (AllDocInfoItem.doDateCreate != DateTime.MinValue) doDateCreate = AllDocInfoItem.doDateCreate.ToString("yyyy-MM-dd");
                                string doDateUpdate = string.Empty;
                                if (AllDocInfoItem.doDateUpdate != DateTime.MinValue) doDateUpdate = AllDocInfoItem.doDateUpdate.ToString("yyyy-MM-dd");

                                string doScaleDoc = AllDocInfoItem.doScaleDoc;
                                if (doScaleDoc == string.Empty || doScaleDoc == null) doScaleDoc = string.Empty;

                                foreach (usListDocMulti item1 in frmRub.SelectListDoc)
                                {
                                    if (item1.Doc != null)
                                    {
                                        if (item1.SelectUse & item1.Doc.Id == AllDocInfoItem.Id)
                                        {
                                            // The flag is raised only when AddDocument actually
                                            // ran. This keeps an empty Documents element out of
                                            // the contour's section.
                                            FlagXMLDocument = true;
                                            AddDocument(doc, Documents, "Document", item1.SelectItem.Code, doDocName, doDocSeries, doDocNum, doDocDate, doDataDoc, doIssueOrgName, "558403170000", item1.SelectCountPages.ToString(), item1.SelectLink, dest, doScaleDoc, doDateCreate, doDateUpdate, item1.Doc.Id, item1.Doc);
                                        }
                                    }
                                }
                            }
                        }
                        if (FlagXMLDocument) TProvidingPassVellenixlNumbers.AppendChild(Documents);
                    }

                    if (TisDrivePassage) TransformationContour.AppendChild(TProvidingPassVellenixlNumbers);

                    // NumberRecord is an attribute, and attributes are not counted in ChildNodes.
                    // So a contour is kept only when its ProvidingPassVellenixlNumbers section was
                    // attached at line 341.
                    if (TransformationContour.ChildNodes.Count > 0) TransformationContours.AppendChild(TransformationContour);
                }
            }
            // TransformationContours is written only when at least one contour survived the check
            // at line 343.
            if (TransformationContours.ChildNodes.Count > 0) Node.AppendChild(TransformationContours);

            XmlNode Notes = Doc.CreateElement("Note");
            string Note = obj.zuNoteTXT;
            Notes.InnerText = Note;
            // The Note element is added only for a non-empty note text.
            if (Note != string.Empty) Node.AppendChild(Notes);
        }
    }
}
