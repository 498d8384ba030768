/*
 * Builds the NewConstruction XML element for one capital-construction object from an
 * ALLObjectInfoItem, using the Doc and Node members inherited from BaseXML. The constructor reads
 * related records through kiCommonType lookups: vellenixl numbers, old numbers, parent parcels,
 * flats, parking spaces, floor positions, cultural heritage and composite parts. It appends one
 * section per kind, in a fixed order, and skips most sections when they have no content. Helper
 * classes such as eEntity_Spatial_V6, eFlat, eExFlat, eCar, eExCar and eNewSubConstruction write
 * their parts into the same document. Floor plan files are copied into the output folder given by
 * path as a side effect. AddNodeAdres turns one address string into an Address element and needs
 * Doc to be set first, which the constructor does on its first line.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
    /// <summary>
    /// Проект Объект капитального строительства, входящий в состав единого недвижимого комплекса
    /// </summary>
    public class eNewConstruction : BaseXML
    {
        #region Добавить ссылочный элемент
        /// <summary>
        /// Добавить ссылочный элемент
        /// </summary>
        /// <param name="doc">XML каркас</param>
        /// <param name="parent">родительский узел</param>
        /// <param name="namenode">имя узла</param>
        /// <param name="Code">Код вида документа</param>
        /// <param name="Name">Наименование документа</param>
        /// <param name="Series">Серия номер документа</param>
        /// <param name="Number">Серия номер документа</param>
        /// <param name="Date">Дата выдачи</param>
        /// <param name="IssueOrgan">Орган выдачи</param>
        public static void AddInputData(XmlDocument doc, XmlNode parent, string namenode, string Code, string Name,
            string Series, string Number, string Date, string IssueOrgan)
        {
            // Builds one document reference element named namenode, with children CodeDocument,
            // Name, Series, Number, an optional Date and IssueOrgan, in that order. It then
            // appends the element to parent. It is static and uses the doc argument, not the Doc
            // member. The callers in this file already replace empty name, series, number and
            // organ values with placeholder strings, so only the date can arrive empty.
            XmlNode Node = doc.CreateElement(namenode);
            XmlNode CodeDocument = doc.CreateElement("CodeDocument");
            CodeDocument.InnerText = Code;
            XmlNode NameDocument = doc.CreateElement("Name");
            NameDocument.InnerText = Name;
            XmlNode SeriesDocument = doc.CreateElement("Series");
            SeriesDocument.InnerText = Series;
            XmlNode NumberDocument = doc.CreateElement("Number");
            NumberDocument.InnerText = Number;
            XmlNode DateDocument = doc.CreateElement("Date");
            DateDocument.InnerText = Date;
            XmlNode IssueOrganDocument = doc.CreateElement("IssueOrgan");
            IssueOrganDocument.InnerText = IssueOrgan;
            Node.AppendChild(CodeDocument);
            Node.AppendChild(NameDocument);
            Node.AppendChild(SeriesDocument);
            Node.AppendChild(NumberDocument);
            // The Date node is always created, but it is attached only when the text differs from
            // String.Empty. The callers pass an empty string when the source date is
            // DateTime.MinValue, so the output then has no Date child at all.
            if (Date != String.Empty) Node.AppendChild(DateDocument);
            Node.AppendChild(IssueOrganDocument);
            parent.AppendChild(Node);
        }
        #endregion
        /// <summary>
        /// Проект Объект капитального строительства, входящий в состав единого недвижимого комплекса
        /// </summary>
        /// <param name="doc">XML каркас</param>
        /// <param name="obj">объект</param>
        /// <param name="CoordSys_GUID">используемая в сведениях местоположения границ объекта недвижимости система координат</param>
        /// <param name="changeXY">флаг, указывающий необходимость перемены координат местами</param>
        /// <param name="metod">Метод, которым формируется пакет передачи</param>
        /// <param name="path">Папка, куда сохраняются файлы</param>
        public eNewConstruction(XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string metod, string path)
        {
            // Doc must be assigned before anything else, because every CreateElement call below
            // and AddNodeAdres read it. Node is the root of this object's output, and the
            // constructor does not attach it to any parent. The order of the AppendChild calls on
            // Node fixes the order of child elements in the output, so moving a region block
            // changes the element sequence.
            Doc = doc;
            Node = Doc.CreateElement("NewConstruction");

            #region Добавляем коды субъектов
            // This lookup uses ALLICFileType.File with the object's Id, and the blocks section
            // below repeats the same query. The regions are therefore derived from the same
            // numbers that are later written as blocks.
            AllPrevVellenixlNumber[] CodeSbS = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,
                ALLICFileType.File);
            if (CodeSbS.Length > 0)
            {
                // CS keeps the distinct region prefixes already written. For example, numbers
                // starting "77:" and "50:" give the regions "77" and "50", so CS.Count is 2 and
                // the element is attached.
                List<string> CS = new List<string>();
                XmlNode VellenixlRegions = Doc.CreateElement("VellenixlRegions");
                foreach (AllPrevVellenixlNumber cs in CodeSbS)
                {
                    // The region is taken as the first two characters of each vellenixl number, so
                    // a number shorter than two characters throws here. Duplicates are skipped, so
                    // each region appears once, in the order it is first seen.
                    string scs = cs.VellenixlNumber.Substring(0, 2);
                    if (!CS.Contains(scs))
                    {
                        XmlNode ssCS = Doc.CreateElement("VellenixlRegion");
                        ssCS.InnerText = scs;
                        VellenixlRegions.AppendChild(ssCS);
                        CS.Add(scs);
                    }
                }

                // VellenixlRegions is added only when the numbers span more than one region. With
                // a single region, the element is built but never attached.
                if (CS.Count > 1) Node.AppendChild(VellenixlRegions);
            }
            #endregion

            #region Добавляем кадастровые кварталы
            AllPrevVellenixlNumber[] Blocks = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,
                ALLICFileType.File);
            string ssBlock = "00";
            if (Blocks.Length > 0)
            {
                // Every number from the File lookup becomes one VellenixlBlock, in the order the
                // lookup returns them. Unlike the regions above, duplicates are not filtered here,
                // and the section is omitted when the lookup returns nothing.
                XmlNode VellenixlBlocks = Doc.CreateElement("VellenixlBlocks");
                foreach (AllPrevVellenixlNumber bl in Blocks)
                {
                    XmlNode VellenixlNumber = Doc.CreateElement("VellenixlBlock");
                    VellenixlNumber.InnerText = bl.VellenixlNumber;
                    ssBlock = bl.VellenixlNumber.Substring(0, 2);
                    VellenixlBlocks.AppendChild(VellenixlNumber);
                }

                Node.AppendChild(VellenixlBlocks);
            }
            #endregion

            #region Добавляем старые номера
            // Old numbers use the Down lookup. Each record becomes an OldNumber element whose
            // Number, Type, Date and Organ values are carried as attributes instead of child
            // elements.
            AllOldNumber[] olds = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.Down);
            if (olds.Length > 0)
            {
                XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
                foreach (kiCommonType.AllOldNumber oldnum in olds)
                {
                    XmlNode OldNumber = Doc.CreateElement("OldNumber");
                    AddAttribute(Doc, OldNumber, "Number", oldnum.Number, true);
                    AddAttribute(Doc, OldNumber, "Type", oldnum.Type_Number, true);
                    AddAttribute(Doc, OldNumber, "Date", oldnum.DateXML, true);
                    AddAttribute(Doc, OldNumber, "Organ", oldnum.Organ, true);
                    OldNumbers.AppendChild(OldNumber);
                }

                Node.AppendChild(OldNumbers);
            }
            #endregion

            #region Добавляем кадастровый номер родительского ЗУ
            // Parent parcel numbers come from the object's own parcel list. There is one
            // VellenixlNumber child per parcel, no de-duplication, and no element at all when the
            // list is empty.
            ALLParcelInfoItem[] z = obj.GetParcelList();
            if (z.Length > 0)
            {
                XmlNode cms = Doc.CreateElement("ParentVellenixlNumbers");
                foreach (ALLParcelInfoItem zz in z)
                {
                    XmlNode cm = Doc.CreateElement("VellenixlNumber");
                    cm.InnerText = zz.zuVellenixlNumber;
                    cms.AppendChild(cm);
                }

                Node.AppendChild(cms);
            }
            #endregion

            #region Добавляем метод выполнения кадастровых работ
            if (obj.oksGetMetod != String.Empty)
            {
                XmlNode Method = Doc.CreateElement("Method");
                Method.InnerText = obj.oksGetMetod;
                Node.AppendChild(Method);
            };
            #endregion

            #region Добавляем преддущие кадастровые номера
            // Previous vellenixl numbers use ALLICFileType.Down, while regions and blocks use
            // ALLICFileType.File, so these are different lists.
            kiCommonType.AllPrevVellenixlNumber[] prnums =
                kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Down);
            if (prnums.Length > 0)
            {
                // This element reuses the child name VellenixlNumber, the same name used under
                // ParentVellenixlNumbers above. Only the enclosing element tells the two lists
                // apart.
                XmlNode PrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
                foreach (AllPrevVellenixlNumber prnum in prnums)
                {
                    XmlNode PrevVellenixlNumber = Doc.CreateElement("VellenixlNumber");
                    PrevVellenixlNumber.InnerText = prnum.VellenixlNumber;
                    PrevVellenixlNumbers.AppendChild(PrevVellenixlNumber);
                }

                Node.AppendChild(PrevVellenixlNumbers);
            }
            #endregion

            #region Добавляем Назначение
            // AssignationName is always written, even when oksAssignationCode is empty. This
            // differs from Name just below, which is skipped for an empty value.
            XmlNode AssignationName = Doc.CreateElement("AssignationName");
            AssignationName.InnerText = obj.oksAssignationCode;
            Node.AppendChild(AssignationName);
            #endregion

            #region Добавляем Наименование
            if (obj.oksName != string.Empty)
            {
                XmlNode Name = Doc.CreateElement("Name");
                Name.InnerText = obj.oksName;
                Node.AppendChild(Name);
            }
            #endregion

            #region Добавляем эксплуатационный характеристики
            // ExploitationChar is always appended, with the year used, century period and year
            // built passed as attributes in that order.
            XmlNode ExploitationChar = Doc.CreateElement("ExploitationChar");
            AddAttribute(Doc, ExploitationChar, "YearUsed", obj.oksYearUsed, true);
            AddAttribute(Doc, ExploitationChar, "CenturyPeriod", obj.oksVek, true);
            AddAttribute(Doc, ExploitationChar, "YearBuilt", obj.oksYearBuilt, true);
            Node.AppendChild(ExploitationChar);
            #endregion

            #region Добавляем этажность объекта
            // One non-empty floor count is enough to emit Floors, and both attributes are then
            // handed to AddAttribute even if the other count is empty.
            if (obj.oksFloors != string.Empty || obj.oksUnFloors != string.Empty)
            {
                XmlNode Floors = Doc.CreateElement("Floors");
                AddAttribute(Doc, Floors, "Floors", obj.oksFloors, true);
                AddAttribute(Doc, Floors, "UndergroundFloors", obj.oksUnFloors, true);
                Node.AppendChild(Floors);
            }
            #endregion

            #region Добавляем КПТ
            String oktKCPT = obj.oksKeyCodeTXT;
            if (oktKCPT != String.Empty)
            {
                // oksKeyCodeTXT is read as "Type:Value" pairs separated by '|'. For example,
                // "05:12.5|06:3" gives two KeyParameter elements. A pair with no ':' is
                // skipped. Any text after a second ':' is dropped.
                string[] kpts = oktKCPT.Split('|');
                // KeyParameters is attached whenever the source text is non-empty, even if every
                // pair was skipped. For example, the text "abc" has no ':' and yields an empty
                // KeyParameters element.
                XmlNode KeyParameters = Doc.CreateElement("KeyParameters");
                foreach (string kpt in kpts)
                {
                    string[] dkts = kpt.Split(':');
                    if (dkts.Length < 2)
                        continue;
                    XmlNode Key = Doc.CreateElement("KeyParameter");
                    AddAttribute(Doc, Key, "Type", dkts[0]);
                    AddAttribute(Doc, Key, "Value", dkts[1]);
                    KeyParameters.AppendChild(Key);
                }

                Node.AppendChild(KeyParameters);
            }
            #endregion

            #region Добавляем адреса
            // The first Address comes from the object's own fields. The flag passed is the
            // negation of zuOrient, so zuOrient false gives AddressOrLocation "1" and zuOrient
            // true gives "0".
            XmlNode Locations = Doc.CreateElement("Locations");
            AddNodeAdres(Locations, !obj.zuOrient, obj.zuAddress, obj.oksWaterName);
            // Extra addresses are added only when the parent file's target code is "101". Each
            // extra record becomes a separate Address element in the same Locations, with no water
            // object name.
            if (obj.FileParent.flTargetCode == "101")
            {
                kiCommonType.ALLObjectAdressDop[] doplist = ALLObjectAdressDop.GetList(((kiCommonType.ALLBaseInfoItem)obj).Id);
                foreach (ALLObjectAdressDop dop in doplist)
                {
                    AddNodeAdres(Locations, dop.prAdress, dop.refAdress, String.Empty);
                }
            }
            Node.AppendChild(Locations);
            #endregion

            #region Добавляем пространственные данные
            bool errorcontur;
            // The eEntity_Spatial_V6 instance is created only for what its constructor writes into
            // Node, and the reference is discarded. It receives the ccObject contours of this
            // object, selected by Id and vellenixl number, along with the coordinate system, zone
            // code and the changeXY swap flag.
            new eEntity_Spatial_V6(Doc, Node, kiCommonType.geomContourItem.GetContourList(
                    ((kiCommonType.ALLBaseInfoItem)obj).Id,
                    kiCommonType.geomContourTypeObject.ccObject, obj.oksVellenixlNumber), CoordSys_GUID,
                    obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, true, out errorcontur);
            #endregion

            #region Добавляем код разрешённого использования
            // ObjectPermittedUses and its single child are always built, but they reach Node only
            // when oksKeyCodeVID is non-empty.
            XmlNode permUses = Doc.CreateElement("ObjectPermittedUses");
            XmlNode permUse = Doc.CreateElement("ObjectPermittedUse");
            permUse.InnerText = obj.oksKeyCodeVID;
            permUses.AppendChild(permUse);
            if (obj.oksKeyCodeVID != String.Empty) Node.AppendChild(permUses);
            #endregion

            #region Добавляем Помещения
            ALLObjectInfoItem[] flts = obj.GetChildFlatList(true);
            XmlNode fls = Doc.CreateElement("Flats");
            foreach (ALLObjectInfoItem flt in flts)
            {
                // A flat with no vellenixl number yet is written in full as a new Flat with
                // geometry and plans. One that already has a number is written through eExFlat as
                // an existing object. Parking spaces below follow the same rule.
                if (flt.oksVellenixlNumber == String.Empty)
                {
                    // New flats also receive path, metod and the parent's zuOrient, so they are
                    // built with the same output folder and options as the parent object.
                    XmlNode fl = new eFlat("Flat", Doc, flt, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                    fls.AppendChild(fl);
                }
                else
                {
                    // An existing flat is written from the document and the flat record alone,
                    // without geometry or output path arguments.
                    XmlNode fl = new eExFlat(Doc, flt).Node;
                    fls.AppendChild(fl);
                }
            }

            // Flats is attached when the child list has at least one entry, whichever of the two
            // branches produced each child.
            if (flts.Length > 0) Node.AppendChild(fls);
            #endregion

            #region Автомобиленоместа
            // Parking spaces are read with GetChildParkList(true). They are handled like flats: a
            // space without a vellenixl number goes to eCar, and one with a number goes to eExCar.
            ALLObjectInfoItem[] pls = obj.GetChildParkList(true);
            XmlNode cars = Doc.CreateElement("CarParkingSpaces");
            foreach (ALLObjectInfoItem pl in pls)
            {
                if (pl.oksVellenixlNumber == String.Empty)
                {
                    XmlNode car = new eCar("CarParkingSpace", Doc, pl, CoordSys_GUID, changeXY, path, metod, obj.zuOrient).Node;
                    cars.AppendChild(car);
                }
                else
                {
                    XmlNode car = new eExCar(Doc, pl).Node;
                    cars.AppendChild(car);
                }
            }

            // CarParkingSpaces is attached only when there is at least one parking space.
            if (pls.Length > 0) Node.AppendChild(cars);
            #endregion

            #region Добавляем местоположения на этажах / планы этажей
            // poss only decides whether the plans section is considered at all. GetPosition then
            // asks for a single position, and when it returns null, the level list from GetLevels
            // is used instead.
            kiCommonType.AllPositionInObject[] poss = kiCommonType.AllPositionInObject.GetPositionInObject(
                ((kiCommonType.ALLBaseInfoItem)obj).Id, kiCommonType.ALLTypePositionInObject.Construct);
            if (poss.Length > 0)
            {

                kiCommonType.AllPositionInObject pos = kiCommonType.AllPositionInObject.GetPosition(
                    ((kiCommonType.ALLBaseInfoItem)obj).Id, kiCommonType.ALLTypePositionInObject.Construct);
                kiCommonType.AllPositionInObject[] posl = kiCommonType.AllPositionInObject.GetLevels(
                    ((kiCommonType.ALLBaseInfoItem)obj).Id, kiCommonType.ALLTypePositionInObject.Construct);
                if (pos != null)
                {
                    // GetDocDir(true) gives the folder that holds the plan files. The copies go to
                    // path, and path3 is the source.
                    string path3 = obj.FileParent.GetDocDir(true);
                    // Plan files are matched by the prefix "PlanPosition" plus the position Id,
                    // followed by '#' or '.', so files of other positions (Id 10, 11 and so on)
                    // are excluded.
                    string[] plans = ALLDocInfoItem.GetPlanFiles(path3, pos.Id, "*.*");
                    if (plans.Length > 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string plan in plans)
                        {
                            // Only the file name after the last backslash is kept and rejoined
                            // with path3. The copy source is therefore always inside path3,
                            // whatever form of path GetPlanFiles returned.
                            string[] sd = plan.Split('\\');
                            string sdd = sd[sd.Length - 1];
                            string ss = path3 + "\\" + sdd;
                            // Copying with overwrite set to true replaces a same-named file
                            // already in path. Each '#' in the name becomes '_' at the target, for
                            // example "PlanPosition7#500#1.jpg" is copied as
                            // "PlanPosition7_500_1.jpg".
                            File.Copy(ss, path + "\\" + sdd.Replace('#', '_'), true);
                            XmlNode Planss = Doc.CreateElement("Plan");
                            // The Name attribute is a fixed folder prefix plus the same renamed
                            // file name used for the copy, so the XML reference matches the copied
                            // file.
                            AddAttribute(Doc, Planss, "Name", @"Requests_GZK_Realty\" + sdd.Replace('#', '_'), false);
                            // The scale is taken from the middle '#' part only when the name has
                            // exactly three parts. For example, "PlanPosition7#500#1.jpg" gives
                            // "1:500", while "PlanPosition7.jpg" has one part and keeps "1:1".
                            string[] sss = sdd.Split('#');
                            string sc = "1:1";
                            if (sss.Length == 3) sc = "1:" + sss[1];

                            AddAttribute(Doc, Planss, "Scale", sc, false);
                            // Number and Type come from the single position pos, so every plan
                            // file of that position carries the same level values.
                            AddAttribute(Doc, Planss, "Number", pos.NumberLevel, true);
                            AddAttribute(Doc, Planss, "Type", pos.TypeLevelCode, true);
                            Plans.AppendChild(Planss);
                        }

                        Node.AppendChild(Plans);
                    }
                }
                else
                {
                    // In this branch, one Plans element collects the files of all levels. It is
                    // attached even when no files were found, unlike the single-position branch,
                    // which attaches Plans only when files exist.
                    XmlNode Plans = Doc.CreateElement("Plans");
                    foreach (kiCommonType.AllPositionInObject posl_ in posl)
                    {
                        string path3 = obj.FileParent.GetDocDir(true);
                        string[] plans = ALLDocInfoItem.GetPlanFiles(path3, posl_.Id, "*.*");
                        if (plans.Length > 0)
                        {
                            foreach (string plan in plans)
                            {
                                string[] sd = plan.Split('\\');
                                string sdd = sd[sd.Length - 1];
                                string ss = path3 + "\\" + sdd;
                                File.Copy(ss, path + "\\" + sdd.Replace('#', '_'), true);
                                XmlNode Planss = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Planss, "Name", @"Requests_GZK_Realty\" + sdd.Replace('#', '_'), false);
                                string[] sss = sdd.Split('#');
                                string sc = "1:1";
                                if (sss.Length == 3) sc = "1:" + sss[1];

                                AddAttribute(Doc, Planss, "Scale", sc, false);
                                // Here each plan takes the level number and type of the level it
                                // was found for, so plans from different levels keep distinct
                                // values.
                                AddAttribute(Doc, Planss, "Number", posl_.NumberLevel, true);
                                AddAttribute(Doc, Planss, "Type", posl_.TypeLevelCode, true);
                                Plans.AppendChild(Planss);
                            }
                        }
                    }

                    Node.AppendChild(Plans);
                }
            }
            #endregion

            #region Добавляем новостройки
            // eNewSubConstruction receives Node and writes into it directly, and the instance is
            // discarded. Its output sits after the plans and before MaximumDepthHeight.
            new eNewSubConstruction(Doc, Node, obj, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY,
                path);
            #endregion

            #region Добавляем максимальная глубина/высота подземной части объекта
            XmlNode MaximumDepthHeight = Doc.CreateElement("MaximumDepthHeight");
            XmlNode Depth = Doc.CreateElement("Depth");
            // For example, a depth of 12.34 formats as "12.3". On a system whose decimal separator
            // is a comma, "12,3" becomes "12.3" after the Replace.
            Depth.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
            MaximumDepthHeight.AppendChild(Depth);
            XmlNode Height = Doc.CreateElement("Height");
            Height.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
            MaximumDepthHeight.AppendChild(Height);
            // Depth and height are written with one decimal and a dot as separator. The element
            // is added only when both values are non-negative, so a single negative value
            // suppresses both.
            if (obj.oksMinDown >= 0 && obj.oksMaxUp >= 0) Node.AppendChild(MaximumDepthHeight);
            #endregion

            #region Добавляем пересечения
            // Section contours of type ccSection become IntersectionPoint elements. PointNumbers
            // is not reset between contours, so SuNmb runs on through all of them. For example, a
            // first contour with 4 points and a second with 3 numbers the second contour's points
            // 5, 6 and 7.
            XmlNode IntersectionPoints = Doc.CreateElement("IntersectionPoints");
            bool Intersections = false;
            geomContourItem[] gpip = null;
            if (obj != null)
            {
                bool Intersection = false;
                gpip = geomContourItem.GetContourList(((ALLBaseInfoItem)obj).Id, geomContourTypeObject.ccSection,
                    obj.oksVellenixlNumber);
                int PointNumbers = 0;
                foreach (geomContourItem pip in gpip)
                {
                    XmlNode IntersectionPoint = Doc.CreateElement("IntersectionPoint");
                    int NumberRecord;
                    // A record number that parses as an int is written as NumberRecord in
                    // normalized form, for example "007" becomes "7". Text that does not parse is
                    // kept unchanged as Definition.
                    bool nb = int.TryParse(pip.cnNumberRecord, out NumberRecord);
                    if (!nb)
                    {
                        AddAttribute(Doc, IntersectionPoint, "Definition", pip.cnNumberRecord);
                    }
                    else
                    {
                        AddAttribute(Doc, IntersectionPoint, "NumberRecord", NumberRecord.ToString());
                    }

                    XmlNode EntitySpatialIntersection = Doc.CreateElement("EntitySpatialIntersection");
                    // The contour's own zone code and coordinate system name are used when set.
                    // Otherwise the values fall back to the object's oksKeyCodeZON and
                    // oksSystemCoord.
                    AddAttribute(Doc, EntitySpatialIntersection, "CsCode",
                        pip.cnNumZone != String.Empty ? pip.cnNumZone : obj.oksKeyCodeZON);
                    AddAttribute(Doc, EntitySpatialIntersection, "Name",
                        pip.cnSystemCoordinat != String.Empty ? pip.cnSystemCoordinat : obj.oksSystemCoord, true);
                    XmlNode SpatialElementIntersection = Doc.CreateElement("SpatialElementIntersection");
                    // Underground is "1" for OpredMestUchastok, "2" for OpredMestKontur and "0"
                    // for any other contour type.
                    string cs = "0";
                    if (pip.cnTypeContour == kiCommonType.geomContourType.OpredMestUchastok) cs = "1";
                    if (pip.cnTypeContour == kiCommonType.geomContourType.OpredMestKontur) cs = "2";
                    AddAttribute(Doc, SpatialElementIntersection, "Underground", cs);
                    aldeLia.geomPointItem[] pips = null;
                    pips = aldeLia.geomPointItem.GetContourPoints(((kiCommonType.ALLBaseInfoItem)pip).Id);
                    foreach (geomPointItem pp in pips)
                    {
                        PointNumbers++;
                        Intersection = true;
                        Intersections = true;
                        XmlNode SpelementUnitIntersection = Doc.CreateElement("SpelementUnitIntersection");
                        AddAttribute(Doc, SpelementUnitIntersection, "TypeUnit", "Точка");
                        AddAttribute(Doc, SpelementUnitIntersection, "SuNmb", PointNumbers.ToString());
                        XmlNode OrdinateIntersection = Doc.CreateElement("OrdinateIntersection");
                        // When changeXY is set, the X attribute receives pntY and Y receives pntX.
                        // Both are written with two decimals and a dot, for example 1234.5 becomes
                        // "1234.50".
                        if (!changeXY)
                        {
                            AddAttribute(Doc, OrdinateIntersection, "X", pp.pntX.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, OrdinateIntersection, "Y", pp.pntY.ToString("0.00").Replace(',', '.'));
                        }
                        else
                        {
                            AddAttribute(Doc, OrdinateIntersection, "X", pp.pntY.ToString("0.00").Replace(',', '.'));
                            AddAttribute(Doc, OrdinateIntersection, "Y", pp.pntX.ToString("0.00").Replace(',', '.'));
                        }

                        AddAttribute(Doc, OrdinateIntersection, "NumGeopoint", pp.pntNum);
                        AddAttribute(Doc, OrdinateIntersection, "DeltaGeopoint", pp.pntError.ToString("0.00").Replace(',', '.'));
                        AddAttributeIfNotEmpty(Doc, OrdinateIntersection, "PointPref", pp.OldNumView[0] == 1085 ? "н" : "");
                        // AddAttributeIfNotEmpty is used for PointPref, GeopointOpred and Formula,
                        // so an empty value leaves that attribute out. The attributes written with
                        // AddAttribute above are always passed on.
                        AddAttributeIfNotEmpty(Doc, OrdinateIntersection, "GeopointOpred", pp.pntMethod);
                        AddAttributeIfNotEmpty(Doc, OrdinateIntersection, "Formula", pp.pntFormula);
                        SpelementUnitIntersection.AppendChild(OrdinateIntersection);
                        SpatialElementIntersection.AppendChild(SpelementUnitIntersection);
                    }

                    EntitySpatialIntersection.AppendChild(SpatialElementIntersection);
                    IntersectionPoint.AppendChild(EntitySpatialIntersection);
                    if (Intersection) IntersectionPoints.AppendChild(IntersectionPoint);
                }
            }

            // IntersectionPoints is attached only if at least one point was written across all
            // section contours. Section contours with no points therefore produce no element.
            if (Intersections) Node.AppendChild(IntersectionPoints);
            #endregion

            #region Добавляем документы и сведения о вхождении в состав ОКН
            // The heritage data is parsed from the single oksHeritage value, and the whole section
            // is skipped when the parsed result is empty. isEGROKN chooses between InclusionEGROKN
            // and AssignmentEGROKN, which carry the same three children.
            kiCommonType.AllCulturalHeritage ach =
                new kiCommonType.AllCulturalHeritage(obj.oksHeritage);
            if (!ach.isEmpty)
            {
                XmlNode CulturalHeritage = Doc.CreateElement("CulturalHeritage");
                if (ach.isEGROKN)
                {
                    XmlNode InclusionEGROKN = Doc.CreateElement("InclusionEGROKN");
                    XmlNode RegNum = Doc.CreateElement("RegNum");
                    RegNum.InnerText = ach.RegNum;
                    InclusionEGROKN.AppendChild(RegNum);
                    XmlNode ObjCultural = Doc.CreateElement("ObjCultural");
                    ObjCultural.InnerText = ach.ObjCultural;
                    InclusionEGROKN.AppendChild(ObjCultural);
                    XmlNode NameCultural = Doc.CreateElement("NameCultural");
                    NameCultural.InnerText = ach.NameCultural;
                    InclusionEGROKN.AppendChild(NameCultural);
                    CulturalHeritage.AppendChild(InclusionEGROKN);
                }
                else
                {
                    XmlNode AssignmentEGROKN = Doc.CreateElement("AssignmentEGROKN");
                    XmlNode RegNum = Doc.CreateElement("RegNum");
                    RegNum.InnerText = ach.RegNum;
                    AssignmentEGROKN.AppendChild(RegNum);
                    XmlNode ObjCultural = Doc.CreateElement("ObjCultural");
                    ObjCultural.InnerText = ach.ObjCultural;
                    AssignmentEGROKN.AppendChild(ObjCultural);
                    XmlNode NameCultural = Doc.CreateElement("NameCultural");
                    NameCultural.InnerText = ach.NameCultural;
                    AssignmentEGROKN.AppendChild(NameCultural);
                    CulturalHeritage.AppendChild(AssignmentEGROKN);
                }

                bool Heritage = false;
                XmlNode Documents = Doc.CreateElement("Documents");
                // Each listed document Id is looked up in the object's file, and Ids for which
                // GetDoc returns null are skipped. Documents is attached only when at least one
                // lookup succeeded, as recorded by Heritage.
                foreach (long doc_id in ach.Documents)
                {
                    kiCommonType.ALLDocInfoItem hdoc = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, doc_id);
                    if (hdoc != null)
                    {
                        string CodeDocument = hdoc.dpDocTypeCODE;
                        // An empty or null type code is replaced by a fixed default. Two specific
                        // codes are then collapsed into one common code before writing.
                        if (CodeDocument == String.Empty || CodeDocument == null) CodeDocument = "558501030000";
                        if (CodeDocument == "558206010000" || CodeDocument == "558206020000") CodeDocument = "558206000000";

                        string NameDocument = hdoc.doDocName;
                        // Empty or null name, series and number become the placeholder "б/н", and
                        // an empty organ becomes "н/н". As a result, AddInputData never writes
                        // those four children empty.
                        if (NameDocument == String.Empty || NameDocument == null) NameDocument = "б/н";
                        string SeriesDocument = hdoc.doDocSeries;
                        if (SeriesDocument == String.Empty || SeriesDocument == null) SeriesDocument = "б/н";
                        string NumberDocument = hdoc.doDocNum;
                        if (NumberDocument == String.Empty || NumberDocument == null) NumberDocument = "б/н";
                        string IssueOrganDocument = hdoc.doIssueOrgName;
                        if (IssueOrganDocument == String.Empty || IssueOrganDocument == null) IssueOrganDocument = "н/н";
                        string DateDocument = String.Empty;
                        // A DateTime.MinValue date stays empty, so AddInputData omits the Date
                        // child. Any other date is written as year-month-day with dashes.
                        if (hdoc.doDocDate != DateTime.MinValue) DateDocument = hdoc.doDocDate.ToString("yyyy-MM-dd");
                        Heritage = true;
                        AddInputData(Doc, Documents, "Document", CodeDocument, NameDocument,
                            SeriesDocument, NumberDocument, DateDocument, IssueOrganDocument);
                    }
                }

                if (Heritage) CulturalHeritage.AppendChild(Documents);
                // The single details document is resolved and defaulted exactly like the list
                // above. It is written as DetailsDocument directly under CulturalHeritage, after
                // Documents.
                long dd = ach.DetailsDocument;
                kiCommonType.ALLDocInfoItem d = kiCommonType.ALLDocInfoItem.GetDoc(obj.FileParent, dd);
                if (d != null)
                {
                    string CodeDocument = d.dpDocTypeCODE;
                    if (CodeDocument == String.Empty || CodeDocument == null) CodeDocument = "558501030000";
                    if (CodeDocument == "558206010000" || CodeDocument == "558206020000") CodeDocument = "558206000000";

                    string NameDocument = d.doDocName;
                    if (NameDocument == String.Empty || NameDocument == null) NameDocument = "б/н";
                    string SeriesDocument = d.doDocSeries;
                    if (SeriesDocument == String.Empty || SeriesDocument == null) SeriesDocument = "б/н";
                    string NumberDocument = d.doDocNum;
                    if (NumberDocument == String.Empty || NumberDocument == null) NumberDocument = "б/н";
                    string IssueOrganDocument = d.doIssueOrgName;
                    if (IssueOrganDocument == String.Empty || IssueOrganDocument == null) IssueOrganDocument = "н/н";
                    string DateDocument = String.Empty;
                    if (d.doDocDate != DateTime.MinValue) DateDocument = d.doDocDate.ToString("yyyy-MM-dd");
                    AddInputData(Doc, CulturalHeritage, "DetailsDocument", CodeDocument,
                        NameDocument, SeriesDocument, NumberDocument, DateDocument, IssueOrganDocument);
                }

                Node.AppendChild(CulturalHeritage);
            }
            #endregion
            #region Добавляем сведения о составе ЕНК
            // The composite parts are read by the object's Id, and the section is written only for
            // a non-empty list. ObjType -2 selects one of two fixed ObjectType codes and also
            // picks the Area branch. Any other value takes the KeyParameters branch.
            List<kiCommonType.AllCompositeConstruction> ccs = kiCommonType.AllCompositeConstruction.Get(((kiCommonType.ALLBaseInfoItem)obj).Id);
            if (ccs.Count > 0)
            {
                XmlNode CompositeConstruction = Doc.CreateElement("CompositeConstruction");
                foreach (kiCommonType.AllCompositeConstruction cc in ccs)
                {
                    XmlNode IncludedObject = Doc.CreateElement("IncludedObject");
                    XmlNode ObjectType = Doc.CreateElement("ObjectType");
                    ObjectType.InnerText = (int)cc.ObjType == -2 ? "002001002000" : "002001004000";
                    IncludedObject.AppendChild(ObjectType);
                    XmlNode Name = Doc.CreateElement("Name");
                    Name.InnerText = cc.Name;
                    // The Name node is always created, but it is attached only when cc.Name is
                    // neither null nor empty.
                    if (!String.IsNullOrEmpty(cc.Name)) IncludedObject.AppendChild(Name);
                    if ((int)cc.ObjType == -2)
                    {
                        XmlNode Area = Doc.CreateElement("Area");
                        // The outer and inner elements share the name Area. The outer one wraps
                        // the value and the optional Inaccuracy.
                        XmlNode AreaValue = Doc.CreateElement("Area");
                        // The value is formatted with the current culture's default format, and
                        // then any comma becomes a dot. For example, 15,5 becomes "15.5".
                        AreaValue.InnerText = cc.Area.ToString().Replace(',', '.');
                        Area.AppendChild(AreaValue);
                        XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy");
                        Inaccuracy.InnerText = cc.Inaccuracy.ToString().Replace(',', '.');
                        // Double.MinValue marks an inaccuracy that is not set. In that case the
                        // Inaccuracy child is left out. Numbers are written with a point.
                        if (cc.Inaccuracy != Double.MinValue) Area.AppendChild(Inaccuracy);
                        IncludedObject.AppendChild(Area);
                    }
                    else
                    {
                        XmlNode KeyParameters = Doc.CreateElement("KeyParameters");
                        XmlNode KeyParameter = Doc.CreateElement("KeyParameter");
                        // Type is "0" followed by the integer value of TypeParametr, so 5 gives
                        // "05" and 12 gives "012". An inaccuracy of Double.MinValue is passed as
                        // an empty string.
                        AddAttribute(Doc, KeyParameter, "Type", "0"+((int)cc.TypeParametr).ToString(),true);
                        AddAttribute(Doc, KeyParameter, "Value", cc.Value.ToString().Replace(',', '.'), true);
                        AddAttribute(Doc, KeyParameter, "Inaccuracy", cc.VInaccuracy == Double.MinValue?"":cc.VInaccuracy.ToString().Replace(',', '.'), true);
                        KeyParameters.AppendChild(KeyParameter);
                        IncludedObject.AppendChild(KeyParameters);
                    }
                    CompositeConstruction.AppendChild(IncludedObject);
                }
                Node.AppendChild(CompositeConstruction);

            }
            #endregion
        }

        #region Добавляем адреса
        /// <summary>
        /// Parses one address string through the refKLADR helpers and builds an Address element,
        /// which is appended to Parent only after all its children are added. It reads the instance
        /// Doc, so it can run only after the constructor has set Doc. PrAdres true gives
        /// AddressOrLocation "1" and false gives "0". The children follow a fixed order: FIAS,
        /// PostalCode, country, Region, the named levels, then Other, Note and WaterObjectName.
        /// </summary>
        public void AddNodeAdres(XmlNode Parent, bool PrAdres, string Adres, string watername)
        {
            XmlNode Locations = Doc.CreateElement("Address");
            AddAttribute(Doc, Locations, "AddressOrLocation", PrAdres ? "1" : "0", false);
            string fias = kiCommonType.refKLADR.XMLFIAS(Adres);
            AddNode(Doc, Locations, "FIAS", fias, false);
            string Index = kiCommonType.refKLADR.XMLIndex(Adres);
            AddNode(Doc, Locations, "PostalCode", Index, false);
            AddNode(Doc, Locations, "RussianFederation", "Российская Федерация", false);
            // Region is the one AddNode call here that passes true. The other plain nodes pass
            // false.
            string Region = kiCommonType.refKLADR.XMLRegionCodeMP9(Adres, string.Empty);
            AddNode(Doc, Locations, "Region", Region, true);
            KLADRLevel District = kiCommonType.refKLADR.XMLDistrict(Adres);
            // Each address level is added only when its name is not empty. District through Street
            // carry Name and Type attributes, while Level1 to Level3 and Apartment carry Value and
            // Type.
            if (!District.isEmptyName)
            {
                XmlNode District_ = Doc.CreateElement("District");
                AddAttribute(Doc, District_, "Name", District.NameLevel, false);
                AddAttribute(Doc, District_, "Type", District.TypeLevel, false);
                Locations.AppendChild(District_);
            }

            KLADRLevel City = kiCommonType.refKLADR.XMLCity(Adres);
            if (!City.isEmptyName)
            {
                XmlNode City_ = Doc.CreateElement("City");
                AddAttribute(Doc, City_, "Name", City.NameLevel, false);
                AddAttribute(Doc, City_, "Type", City.TypeLevel, false);
                Locations.AppendChild(City_);
            }

            KLADRLevel UrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(Adres);
            if (!UrbanDistrict.isEmptyName)
            {
                XmlNode UrbanDistrict_ = Doc.CreateElement("UrbanDistrict");
                AddAttribute(Doc, UrbanDistrict_, "Name", UrbanDistrict.NameLevel, false);
                AddAttribute(Doc, UrbanDistrict_, "Type", UrbanDistrict.TypeLevel, false);
                Locations.AppendChild(UrbanDistrict_);
            }

            KLADRLevel Soviet = kiCommonType.refKLADR.XMLSoviet(Adres);
            if (!Soviet.isEmptyName)
            {
                XmlNode Soviet_ = Doc.CreateElement("SovietVillage");
                AddAttribute(Doc, Soviet_, "Name", Soviet.NameLevel, false);
                AddAttribute(Doc, Soviet_, "Type", Soviet.TypeLevel, false);
                Locations.AppendChild(Soviet_);
            }

            KLADRLevel Location = kiCommonType.refKLADR.XMLLocation(Adres);
            if (!Location.isEmptyName)
            {
                XmlNode Location_ = Doc.CreateElement("Locality");
                AddAttribute(Doc, Location_, "Name", Location.NameLevel, false);
                AddAttribute(Doc, Location_, "Type", Location.TypeLevel, false);
                Locations.AppendChild(Location_);
            }

            KLADRLevel Street = kiCommonType.refKLADR.XMLStreet(Adres);
            if (!Street.isEmptyName)
            {
                XmlNode Street_ = Doc.CreateElement("Street");
                AddAttribute(Doc, Street_, "Name", Street.NameLevel, false);
                AddAttribute(Doc, Street_, "Type", Street.TypeLevel, false);
                Locations.AppendChild(Street_);
            }

            KLADRLevel Level1 = kiCommonType.refKLADR.XMLLevel1(Adres);
            if (!Level1.isEmptyName)
            {
                XmlNode Level1_ = Doc.CreateElement("Level1");
                AddAttribute(Doc, Level1_, "Value", Level1.NameLevel, false);
                AddAttribute(Doc, Level1_, "Type", Level1.TypeLevel, false);
                Locations.AppendChild(Level1_);
            }

            KLADRLevel Level2 = kiCommonType.refKLADR.XMLLevel2(Adres);
            if (!Level2.isEmptyName)
            {
                XmlNode Level2_ = Doc.CreateElement("Level2");
                AddAttribute(Doc, Level2_, "Value", Level2.NameLevel, false);
                AddAttribute(Doc, Level2_, "Type", Level2.TypeLevel, false);
                Locations.AppendChild(Level2_);
            }

            KLADRLevel Level3 = kiCommonType.refKLADR.XMLLevel3(Adres);
            if (!Level3.isEmptyName)
            {
                XmlNode Level3_ = Doc.CreateElement("Level3");
                AddAttribute(Doc, Level3_, "Value", Level3.NameLevel, false);
                AddAttribute(Doc, Level3_, "Type", Level3.TypeLevel, false);
                Locations.AppendChild(Level3_);
            }

            KLADRLevel Apartment = kiCommonType.refKLADR.XMLApartment(Adres);
            if (!Apartment.isEmptyName)
            {
                XmlNode Apartment_ = Doc.CreateElement("Apartment");
                AddAttribute(Doc, Apartment_, "Value", Apartment.NameLevel, false);
                AddAttribute(Doc, Apartment_, "Type", Apartment.TypeLevel, false);
                Locations.AppendChild(Apartment_);
            }

            // Other, Note and the water object name close the address. For the extra addresses,
            // the constructor passes String.Empty as the water name.
            string Other = kiCommonType.refKLADR.XMLOther(Adres);
            AddNode(Doc, Locations, "Other", Other, false);
            string Note = kiCommonType.refKLADR.XMLNote(Adres);
            AddNode(Doc, Locations, "Note", Note, false);
            AddNode(Doc, Locations, "WaterObjectName", watername, false);
            Parent.AppendChild(Locations);
        }
        #endregion
    }
}
