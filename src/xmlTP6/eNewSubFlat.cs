/*
 * Builds a SubFlats node with one NewSubFlat element per part of the object, in part-list order,
 * and attaches it to the parent only when the object has parts. Each element gets a Definition
 * from the part's record number, then the mandatory Area, then an optional PositionInObject block
 * with plan files copied into the package folder, and then optional Encumbrance and Description.
 * Unlike the sub-building builder, it makes no existing-part check and writes no contour geometry,
 * so a part with no position records gets no placement at all.
 */
using System;
using System.Xml;
using System.IO;
using kiCommonType;
using Ionic.Zip;
using System.Windows.Forms;

namespace xmlTP6
{
public class eNewSubFlat : BaseXML
{
    /// <summary>
    /// Doc is assigned first because every element is created through it. A missing area shows a
    /// message and throws an ArgumentException before SubFlats is attached, so Parent is left
    /// unchanged, though plan files already copied for earlier parts remain in path.
    /// </summary>
    public eNewSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj
        , string CoordSys_GUID, bool changeXY, string path)
    {
        Doc = doc;
        // Формируем узел для знаний об объекте   
        XmlNode RootSubFlats = Doc.CreateElement("SubFlats");

        ALLObjPartInfoItem[] objs = obj.GetPartList();

        foreach (ALLObjPartInfoItem item in objs)
        {
           
            XmlNode NewElement = Doc.CreateElement("NewSubFlat");

            // Every part is written as new, so the record number always goes into Definition.
            AddAttribute(Doc, NewElement, "Definition", item.oksNumberRecord, false);

            // Создаем площадь
            XmlNode XMLArea = Doc.CreateElement("Area");
            if (item.oksSquareStr == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + item.oksNumberRecord);
                ArgumentException ex = new ArgumentException("Формирование пакета прервано.");
                throw ex;
            }
            // Decimal commas become points, so 38,2 is written as 38.2; an empty value has already
            // thrown, so Area is always added.
            XMLArea.InnerText = item.oksSquareStr.Replace(',', '.');
            // Формаруем XML
            if (XMLArea.InnerText != string.Empty)
                NewElement.AppendChild(XMLArea);

            // Position records are looked up with the building position type; with none, the
            // element skips placement and goes straight to Encumbrance.
            AllPositionInObject[] pospars = AllPositionInObject.GetPositionInObject(item.Id, ALLTypePositionInObject.typePositionBuilding);

            if (pospars.Length != 0)
            {
                XmlNode NewObjectPlacement = Doc.CreateElement("PositionInObject");
                XmlNode Levels = Doc.CreateElement("Levels");
                XmlNode Position = Doc.CreateElement("Position");
                AllPositionInObject pos0 = AllPositionInObject.GetPosition(item.Id, ALLTypePositionInObject.typePositionBuilding);
                AllPositionInObject[] pos0levels = AllPositionInObject.GetLevels(item.Id, ALLTypePositionInObject.typePositionBuilding);
                // A single position record gives one Position; otherwise every level record
                // becomes a Level with its own Position and plans, and an empty level list still
                // yields an empty Levels block.
                if (pos0 != null)
                {
                    AddAttribute(Doc, Position, "NumberOnPlan", pos0.NumberOnPlan, false);
                    // копирование файлов планов в папку пакета
                    string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                    // Plan files are matched by the prefix PlanPosition followed by the Id and '#'
                    // or '.', so Id 5 does not pick up files for Id 51.
                    string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, pos0.Id, "*.*");

                    if (files1.Length != 0)
                    {
                        XmlNode Plans = Doc.CreateElement("Plans");
                        foreach (string item_plan in files1)
                        {
                            string[] words = item_plan.Split('\\');
                            string FileName = words[words.Length - 1];
                            string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                            // The copy overwrites, and '#' becomes '_' in both the target and
                            // Name, so PlanPosition3#100#x.png is copied as
                            // PlanPosition3_100_x.png with Scale 1:100, while a name without '#'
                            // gets 1:1.
                            File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                            XmlNode Plan = Doc.CreateElement("Plan");
                            AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                            string[] strfortype = FileName.Split('#');
                            string planstype = "1:1";
                            if (strfortype.Length == 3)
                                planstype = "1:" + strfortype[1];

                            AddAttribute(Doc, Plan, "Scale", planstype, false);
                            Plans.AppendChild(Plan);
                        }
                        Position.AppendChild(Plans);
                    }
                    NewObjectPlacement.AppendChild(Position);
                    NewElement.AppendChild(NewObjectPlacement);
                }
                else
                {
                    foreach (AllPositionInObject levelPos in pos0levels)
                    {
                        XmlNode Level = Doc.CreateElement("Level");
                        AddAttribute(Doc, Level, "Number", levelPos.NumberLevel, false);
                        AddAttribute(Doc, Level, "Type", levelPos.TypeLevelCode, false);

                        XmlNode Position2 = Doc.CreateElement("Position");
                        AddAttribute(Doc, Position2, "NumberOnPlan", levelPos.NumberOnPlan, false);

                        // копирование файлов планов в папку пакета
                        string FilesPathDirXML = obj.FileParent.GetDocDir(true);
                        // Plans for a level are found by the level record's Id, not the part's.
                        string[] files1 = kiCommonType.ALLDocInfoItem.GetPlanFiles(FilesPathDirXML, levelPos.Id, "*.*");

                        if (files1.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string item_plan in files1)
                            {
                                string[] words = item_plan.Split('\\');
                                string FileName = words[words.Length - 1];
                                string MyFileDestination = FilesPathDirXML + "\\" + FileName;
                                File.Copy(MyFileDestination, path + "\\" + FileName.Replace('#', '_'), true);

                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + FileName.Replace('#', '_'), false);

                                string[] strfortype = FileName.Split('#');
                                string planstype = "1:1";
                                if (strfortype.Length == 3)
                                    planstype = "1:" + strfortype[1];

                                AddAttribute(Doc, Plan, "Scale", planstype, false);
                                Plans.AppendChild(Plan);
                            }
                            Position2.AppendChild(Plans);
                        }

                        Level.AppendChild(Position2);

                        Levels.AppendChild(Level);
                    }
                    NewObjectPlacement.AppendChild(Levels);
                    NewElement.AppendChild(NewObjectPlacement);
                }
            }

            // Создаем поле обременения
            XmlNode XMLEncumbrance = Doc.CreateElement("Encumbrance");
            XMLEncumbrance.InnerText = item.oksEncumbrance;

            // Формаруем XML
            if (XMLEncumbrance.InnerText != string.Empty)
                NewElement.AppendChild(XMLEncumbrance);

            // Создаем поле описания
            XmlNode XMLDescription = Doc.CreateElement("Description");
            XMLDescription.InnerText = item.oksDescription;

            // Формаруем XML
            if (XMLDescription.InnerText != string.Empty)
                NewElement.AppendChild(XMLDescription);
            
            // Elements gather under SubFlats, which reaches Parent only after the loop and only
            // when there was at least one part.
            RootSubFlats.AppendChild(NewElement);
        }
        // Формаруем XML
        if (objs.Length != 0)
            Parent.AppendChild(RootSubFlats);
    }
}
}
