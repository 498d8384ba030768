/*
 * Builds one NewSubConstruction element for each part of obj, in list order, inside a
 * SubConstructions node that is attached to Parent only when there is at least one part. Each
 * element carries a Definition and a key parameter with type and value. Next comes either a
 * position with plan drawings copied into path or, when the part has no position rows, spatial
 * data written by eEntity_Spatial_V6 from the part's contours. Optional encumbrance and
 * description close the element.
 */
using System;
using System.IO;
using System.Xml;
using kiCommonType;

namespace xmlTP6
{
    public class eNewSubConstruction : BaseXML
    {
        /// <summary>
        /// Every part is written as new; there is no check against a stored object. An empty key
        /// value aborts with an ArgumentException before SubConstructions reaches Parent, though
        /// files copied for earlier parts remain in path.
        /// </summary>
        public eNewSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, string coorname, string coorzone, bool changeXY, string path)
        {
            Doc = doc;

            XmlNode SubConstructions = Doc.CreateElement("SubConstructions");

            ALLObjPartInfoItem[] AllSubConstruction = obj.GetPartList();
            foreach (ALLObjPartInfoItem loc in AllSubConstruction)
            {
                XmlNode SubBuild = Doc.CreateElement("NewSubConstruction");
                
                AddAttribute(Doc, SubBuild, "Definition", loc.oksNumberRecord, false);

                // A missing key value is fatal for the whole package. The record number of the
                // offending part is shown before the exception.
                if (loc.oksKeyValueStr == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Отсутствует характеристика части - " + loc.oksNumberRecord);
                    throw new ArgumentException("Формирование пакета прервано.");
                }
                // Decimal commas become points, so "3,5" is written as Value 3.5.
                string val = loc.oksKeyValueStr.Replace(',', '.');

                XmlNode KeyParameter = Doc.CreateElement("KeyParameterSubObject");
                // The type is written as loc.oksKeyType without conversion; only the value is
                // normalised.
                AddAttribute(Doc, KeyParameter, "Type", loc.oksKeyType, false);
                AddAttribute(Doc, KeyParameter, "Value", val, false);
                SubBuild.AppendChild(KeyParameter);

                // Наличие чертежей
                AllPositionInObject[] allpos = AllPositionInObject.GetPositionInObject(loc.Id, ALLTypePositionInObject.SubFlatPos);
                // Position rows choose between two exclusive outputs. With any rows the part gets
                // PositionInObject and no contours; with none it gets spatial data instead.
                if (allpos.Length != 0)  // Есть план территории
                {
                    XmlNode PositionInObj = Doc.CreateElement("PositionInObject");
                    XmlNode Levels = Doc.CreateElement("Levels");
                    XmlNode Position = Doc.CreateElement("Position");

                    AllPositionInObject allposlocation = AllPositionInObject.GetPosition(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    AllPositionInObject[] allposlevel = AllPositionInObject.GetLevels(loc.Id, ALLTypePositionInObject.SubFlatPos);
                    // A single position takes precedence over levels. Otherwise one Level per
                    // level row is written, and an empty Levels element if there are none.
                    if (allposlocation != null)
                    {
                        AddAttribute(Doc, Position, "NumberOnPlan", allposlocation.NumberOnPlan, false);

                        string pathDocDir = obj.FileParent.GetDocDir(true);
                        // Drawings are matched by file name prefix followed by '#' or '.', so an
                        // Id of 1 does not match files of Ids 10, 11 and so on.
                        string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, allposlocation.Id, "*.*");
                        if (files.Length != 0)
                        {
                            XmlNode Plans = Doc.CreateElement("Plans");
                            foreach (string file in files)
                            {
                                string[] mas = file.Split('\\');
                                string fileName = mas[mas.Length - 1];
                                string oldFileName = pathDocDir + "\\" + fileName;

                                // Копирую чертежи в пакет
                                File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                // Формирую тэги с планами
                                XmlNode Plan = Doc.CreateElement("Plan");
                                AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                // The scale comes from the name before '#' is replaced. For
                                // example, 5#250#x.jpg gives 1:250, and any name that does not
                                // split into exactly three pieces gives 1:1.
                                string[] parts = fileName.Split('#');
                                string scale = "1:1";
                                if (parts.Length == 3)
                                    scale = "1:" + parts[1];
                                AddAttribute(Doc, Plan, "Scale", scale, false);
                                Plans.AppendChild(Plan);
                            }
                            Position.AppendChild(Plans);
                        }

                        PositionInObj.AppendChild(Position);
                        SubBuild.AppendChild(PositionInObj);
                    }
                    else
                    {
                        // Plan files for each level are looked up by that level row's Id.
                        foreach (AllPositionInObject posobj in allposlevel)
                        {
                            XmlNode Level = Doc.CreateElement("Level");
                            AddAttribute(Doc, Level, "Number", posobj.NumberLevel, false);
                            AddAttribute(Doc, Level, "Type", posobj.TypeLevelCode, false);

                            XmlNode Position1 = Doc.CreateElement("Position");
                            AddAttribute(Doc, Position1, "NumberOnPlan", posobj.NumberOnPlan, false);

                            string pathDocDir = obj.FileParent.GetDocDir(true);
                            string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(pathDocDir, posobj.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode Plans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    string[] mas = file.Split('\\');
                                    string fileName = mas[mas.Length - 1];
                                    string oldFileName = pathDocDir + "\\" + fileName;

                                    // Копирую чертежи в пакет
                                    File.Copy(oldFileName, path + "\\" + fileName.Replace('#', '_'), true);

                                    // Формирую тэги с планами
                                    XmlNode Plan = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, Plan, "Name", "Requests_GZK_Realty\\" + fileName.Replace('#', '_'), false);
                                    string[] parts = fileName.Split('#');
                                    string scale = "1:1";
                                    if (parts.Length == 3)
                                        scale = "1:" + parts[1];
                                    AddAttribute(Doc, Plan, "Scale", scale, false);
                                    Plans.AppendChild(Plan);
                                }
                                Position1.AppendChild(Plans);
                            }
                            Level.AppendChild(Position1);
                            Levels.AppendChild(Level);
                        }
                        PositionInObj.AppendChild(Levels);
                        SubBuild.AppendChild(PositionInObj);
                    }
                }
                else
                {
                    bool exist;
                    // Contours are fetched by the part's Id, the SubConstr type and its record
                    // number. SubBuild is handed over as the parent node, together with the
                    // coordinate system arguments of this constructor.
                    new eEntity_Spatial_V6(doc, SubBuild, geomContourItem.GetContourList(loc.Id, geomContourTypeObject.SubConstr, loc.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY, false, out exist);
                }

                // Added only when non-empty, after the key parameter and after the position or
                // spatial data.
                XmlNode Ecum = Doc.CreateElement("Encumbrance");
                Ecum.InnerText = loc.oksEncumbrance;
                if (Ecum.InnerText != string.Empty)
                    SubBuild.AppendChild(Ecum);

                XmlNode Descrip = Doc.CreateElement("Description");
                Descrip.InnerText = loc.oksDescription;
                if (Descrip.InnerText != string.Empty)
                    SubBuild.AppendChild(Descrip);

                SubConstructions.AppendChild(SubBuild);
            }
            // An object with no parts leaves Parent without a SubConstructions node.
            if (AllSubConstruction.Length != 0)
                Parent.AppendChild(SubConstructions);
        }
    }
}
