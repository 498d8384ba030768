/*
 * Builds a SubConstructions element for a construction and appends it to Parent when the
 * construction has parts. Each part becomes a NewSubConstruction that holds its key parameter and
 * its contour, and may also hold a position on plans, an encumbrance and a description. The
 * contour writer eEntity_Spatial_New runs before the position block and returns isgpB, which
 * decides whether that block is written. Plan files found for a position or level are copied into
 * path while the XML is built, so the disk changes as the document grows. Doc must belong to the
 * same document as Parent, because every node is created from it.
 */
using System.Xml;
using kiCommonType;
using System.IO;
using System.Windows.Forms;


namespace xmlTP
{
    /// <summary>
    /// Writes the parts of a construction as NewSubConstruction elements under one SubConstructions
    /// wrapper. The wrapper is added only when there are parts. Every part is treated as new; there
    /// is no lookup for existing parts.
    /// </summary>
    public class eNewSubConstruction : BaseXML
    {
        public eNewSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
        {
            // Set first, because every CreateElement below goes through Doc, and nodes from a
            // different XmlDocument cannot be appended to Parent.
            Doc = doc;
            // The wrapper is filled part by part and attached to Parent only after the loop, so an
            // exception part way leaves Parent untouched.
            XmlNode ElementNewSubConstructions = Doc.CreateElement("SubConstructions");
            // The order of this array is the order of the NewSubConstruction elements in the
            // output.
            ALLObjPartInfoItem[] parts = obj.GetPartList();

            foreach (ALLObjPartInfoItem part in parts)
            {
                XmlNode ElementNewSubConstruction = Doc.CreateElement("NewSubConstruction");
                // The same record number names the part in the error message below and is passed
                // to the contour lookup.
                AddAttribute(Doc, ElementNewSubConstruction, "Definition", part.oksNumberRecord);

                // An empty key value stops the package, with a message naming the part. A null
                // value is not checked here.
                if (part.oksKeyValueStr == string.Empty)
                {
                    MessageBox.Show("Отсутствует характеристика части - " + part.oksNumberRecord);
                    // Plan files already copied into path for earlier parts stay on disk after
                    // this throw.
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }

                // The decimal comma becomes a point. The type code goes into the Type attribute as
                // given.
                string valueString = part.oksKeyValueStr.Replace(',', '.');
                XmlNode ElementKeyParameterSubObject = Doc.CreateElement("KeyParameterSubObject");
                AddAttribute(Doc, ElementKeyParameterSubObject, "Type", part.oksKeyType);
                AddAttribute(Doc, ElementKeyParameterSubObject, "Value", valueString);
                ElementNewSubConstruction.AppendChild(ElementKeyParameterSubObject);

                bool isgpB;
                // The contour is written before the position. isgpB comes back from
                // eEntity_Spatial_New and decides whether the position block below is written.
                new eEntity_Spatial_New(Doc, ElementNewSubConstruction, geomContourItem.GetContourList(part.Id, geomContourTypeObject.Building, part.oksNumberRecord),
                        CoordSys_GUID, changeXY, out isgpB);

                // The position on plans is written only when isgpB is false. When it is true, the
                // element keeps only the key parameter, contour, encumbrance and description.
                if ( !isgpB)
                {
                    /////////////////////////////POSITIONINOBJECT
                    AllPositionInObject[] XmlPositions = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Building);
                    // This array is used only to test whether any position data exists; the values
                    // written come from GetPosition and GetLevels.
                    if (XmlPositions.Length != 0)
                    {
                        XmlNode ElementPositionInObject = Doc.CreateElement("PositionInObject");
                        XmlNode ElementPosLevels = Doc.CreateElement("Levels");
                        XmlNode ElementPosPosition = Doc.CreateElement("Position");

                        // GetPosition and GetLevels read the same part and type as the test above;
                        // a single position, when present, is used instead of the levels.
                        AllPositionInObject XmlPosition = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Building);
                        AllPositionInObject[] XmlLevels = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Building);
                        if (XmlPosition != null)
                        {
                            AddAttribute(Doc, ElementPosPosition, "NumberOnPlan", XmlPosition.NumberOnPlan);
                            // Plan files are looked up in the object's document directory, not in
                            // a directory of the part.
                            string oks_dir = obj.FileParent.GetDocDir(true);
                            // Plan files are matched and named exactly as for flat parts. The copy
                            // overwrites, '#' becomes '_', and a name with exactly two '#' gives
                            // the scale from its middle piece.
                            string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlPosition.Id, "*.*");
                            if (files.Length != 0)
                            {
                                XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                foreach (string file in files)
                                {
                                    // Only the last segment after a backslash is kept, and the
                                    // file is then re-read from oks_dir under that name. Example:
                                    // ".\docs\plan#200#a.png" gives "plan#200#a.png", copied to
                                    // path as "plan_200_a.png".
                                    string[] part_file = file.Split(new[] { '\\' });
                                    string newfile = part_file[part_file.Length - 1];
                                    string pathfile = oks_dir + "\\" + newfile;
                                    File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                    XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                    // The Name is written relative to a Requests_GZK_Realty folder
                                    // whatever path holds.
                                    AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                    string[] part_name = newfile.Split(new[] { '#' });
                                    string scale = "1:1";
                                    // For "plan#200#a.png" the split gives three pieces and the
                                    // scale "1:200". Both "plan.png" and "a#b#c#d.png" give "1:1".
                                    if (part_name.Length == 3)
                                        scale = "1:" + part_name[1];

                                    AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                    ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                }
                                ElementPosPosition.AppendChild(ElementPosPositionPlans);
                            }

                            ElementPositionInObject.AppendChild(ElementPosPosition);

                            ElementNewSubConstruction.AppendChild(ElementPositionInObject);
                        }
                        else
                        {
                            // Each level gets its own Level with its own Position and Plans. When
                            // XmlLevels is empty, PositionInObject is still appended, holding an
                            // empty Levels element.
                            foreach (AllPositionInObject XmlLevel in XmlLevels)
                            {
                                XmlNode ElementPosLevel = Doc.CreateElement("Level");
                                AddAttribute(Doc, ElementPosLevel, "Number", XmlLevel.NumberLevel);
                                AddAttribute(Doc, ElementPosLevel, "Type", XmlLevel.TypeLevelCode);

                                XmlNode ElementPosPosition1 = Doc.CreateElement("Position");
                                AddAttribute(Doc, ElementPosPosition1, "NumberOnPlan", XmlLevel.NumberOnPlan);

                                // The directory is fetched again on each level, from the same
                                // object.
                                string oks_dir = obj.FileParent.GetDocDir(true);
                                string[] files = ALLDocInfoItem.GetPlanFiles(oks_dir, XmlLevel.Id, "*.*");
                                if (files.Length != 0)
                                {
                                    XmlNode ElementPosPositionPlans = Doc.CreateElement("Plans");
                                    foreach (string file in files)
                                    {
                                        string[] part_file = file.Split(new[] { '\\' });
                                        string newfile = part_file[part_file.Length - 1];
                                        string pathfile = oks_dir + "\\" + newfile;
                                        File.Copy(pathfile, path + "\\" + newfile.Replace('#', '_'), true);

                                        XmlNode ElementPosPositionPlan = Doc.CreateElement("Plan");
                                        AddAttribute(Doc, ElementPosPositionPlan, "Name", @"Requests_GZK_Realty\" + newfile.Replace('#', '_'));

                                        string[] part_name = newfile.Split(new[] { '#' });
                                        string scale = "1:1";
                                        if (part_name.Length == 3)
                                            scale = "1:" + part_name[1];

                                        AddAttribute(Doc, ElementPosPositionPlan, "Scale", scale);
                                        ElementPosPositionPlans.AppendChild(ElementPosPositionPlan);
                                    }
                                    ElementPosPosition1.AppendChild(ElementPosPositionPlans);
                                }

                                ElementPosLevel.AppendChild(ElementPosPosition1);

                                ElementPosLevels.AppendChild(ElementPosLevel);
                            }

                            ElementPositionInObject.AppendChild(ElementPosLevels);

                            ElementNewSubConstruction.AppendChild(ElementPositionInObject);
                        }
                    }
                }

                // Encumbrance and Description are written whatever the value of isgpB, and are
                // left out when empty.
                XmlNode ElementEncumbrance = Doc.CreateElement("Encumbrance");
                ElementEncumbrance.InnerText = part.oksEncumbrance;
                if (ElementEncumbrance.InnerText != string.Empty)
                    ElementNewSubConstruction.AppendChild(ElementEncumbrance);

                XmlNode ElementDescription = Doc.CreateElement("Description");
                ElementDescription.InnerText = part.oksDescription;
                if (ElementDescription.InnerText != string.Empty)
                    ElementNewSubConstruction.AppendChild(ElementDescription);

                // A part is appended even when it carries only its Definition, key parameter and
                // contour.
                ElementNewSubConstructions.AppendChild(ElementNewSubConstruction);
            }

            // With no parts, nothing is added and Parent stays as it was.
            if (parts.Length != 0)
                Parent.AppendChild(ElementNewSubConstructions);
        }
    }
}
