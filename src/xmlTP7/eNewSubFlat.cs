/*
 * Builds the SubFlats section of an XML package, writing one NewSubFlat element for each part of
 * an ALLObjectInfoItem. Each element holds the area with an optional inaccuracy, an optional
 * location, an encumbrance and a description. Every part is treated as new: there is no lookup of
 * a registered object and no ExistSubFlat form. Plan images are copied into path with the same
 * renaming and scale rules as the sub-building builder.
 */
using System;
using System.Xml;

using kiCommonType;
using System.IO;
using Ionic.Zip;
using System.Windows.Forms;
using alvaVel;
using ellaLix;

namespace xmlTP7
{
    /// <summary>
    /// The constructor does all the work, adding elements through the Doc field and AddAttribute
    /// from BaseXML.
    /// </summary>
    public class eNewSubFlat : BaseXML
    {
        /// <summary>
        /// Builds one SubFlats element holding a NewSubFlat per part, in GetPartList order. path is
        /// the folder that plan images are copied into.
        /// </summary>
        public eNewSubFlat(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, String CoordSys_GUID, Boolean changeXY, string path)
        {
            //первоначально создаётся полный список объекта 
            //затем идет проверка кеширования списка подобъектов.
            Doc = doc;
            // The wrapper stays detached until the loop ends, so an abort on a missing area leaves
            // Parent untouched.
            XmlNode n = Doc.CreateElement("SubFlats");
            //------------------------------------------------------------
            ALLObjPartInfoItem[] objp = obj.GetPartList(); //получим список 

            foreach (ALLObjPartInfoItem part in objp)
            {
                XmlNode node = Doc.CreateElement("NewSubFlat");

                        // Every flat part carries its oksNumberRecord in a Definition attribute.
                        AddAttribute(Doc, node, "Definition", part.oksNumberRecord, false);
                

                XmlNode n21 = Doc.CreateElement("Area");
                // An empty area shows the part number in a message box and throws
                // ArgumentException, stopping the whole package. Otherwise a comma becomes a dot,
                // e.g. 30,2 becomes 30.2.
                if (part.oksSquareStr == String.Empty)
                {
                    MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
                    throw new System.ArgumentException("Формирование пакета прервано.");
                }
                else
                    n21.InnerText = part.oksSquareStr.Replace(',', '.');
                // The outer Area wraps the value and, when dopInaccuracyStr is non-empty, an
                // Inaccuracy element.
                XmlNode node_ = Doc.CreateElement("Area"); node_.AppendChild(n21);

                XmlNode n22 = Doc.CreateElement("Inaccuracy");
                if (part.dopInaccuracyStr != String.Empty)
                {
                    n22.InnerText = part.dopInaccuracyStr;
                    node_.AppendChild(n22);
                }

                if (n21.InnerText != String.Empty)
                    node.AppendChild(node_);


                AllPositionInObject[] posob = AllPositionInObject.GetPositionInObject(part.Id, ALLTypePositionInObject.Part);
                // A part with no position records gets no location element at all; there is no
                // contour fallback here.
                if (posob.Length > 0)
                {
                    XmlNode n7 = Doc.CreateElement("PositionInObject");
                    XmlNode n71 = Doc.CreateElement("Levels");
                    XmlNode n72 = Doc.CreateElement("Position");

                    AllPositionInObject posob_inv = AllPositionInObject.GetPosition(part.Id, ALLTypePositionInObject.Part);
                    AllPositionInObject[] posob_level = AllPositionInObject.GetLevels(part.Id, ALLTypePositionInObject.Part);

                    // A single position is preferred; levels are listed only when GetPosition
                    // returns null.
                    if (posob_inv != null)
                    {
                        AddAttribute(Doc, n72, "NumberOnPlan", posob_inv.NumberOnPlan, false);
                        string rootFolder = obj.FileParent.GetDocDir(true);
                        // Files whose name continues the Id with another digit belong to a longer
                        // Id and are skipped. Subfolders are not searched.
                        string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, posob_inv.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                        if (p.Length > 0)
                        {
                            XmlNode n35 = Doc.CreateElement("Plans");
                            foreach (string inv_items in p)
                            {
                                string[] mas = inv_items.Split('\\');
                                string imag = mas[mas.Length - 1];

                                //скопируем файлы в отдельный каталог
                                string fileСopyFrom = rootFolder + "\\" + imag;
                                // The file is copied with '#' replaced by '_' and overwrite on;
                                // File.Copy throws if path does not exist.
                                System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                XmlNode n30 = Doc.CreateElement("Plan");
                                AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                // Example: p#200#x.jpg splits into three pieces and yields 1:200;
                                // any other name gives 1:1.
                                string[] d2 = imag.Split('#');
                                string d4 = "1:1";
                                if (d2.Length == 3)
                                    d4 = "1:" + d2[1];

                                AddAttribute(Doc, n30, "Scale", d4, false);
                                n35.AppendChild(n30);
                            }
                            n72.AppendChild(n35);
                        }

                        n7.AppendChild(n72);
                        node.AppendChild(n7);
                    }
                    else
                    {
                        // One Level per level record, each with its own Position and with plans
                        // looked up by that record's Id.
                        foreach (AllPositionInObject poslevel in posob_level) //подземный уровень тоже 
                        {
                            XmlNode n710 = Doc.CreateElement("Level");
                            AddAttribute(Doc, n710, "Number", poslevel.NumberLevel, false);
                            AddAttribute(Doc, n710, "Type", poslevel.TypeLevelCode, false);
                            XmlNode n72_ = Doc.CreateElement("Position");
                            AddAttribute(Doc, n72_, "NumberOnPlan", poslevel.NumberOnPlan, false);

                            string rootFolder = obj.FileParent.GetDocDir(true);
                            string[] p = ALLDocInfoItem.GetPlanFiles(rootFolder, poslevel.Id, "*.*"); //просмотрим все файлы, содержащие в имени позиции PlanPositionshort_NAME+Id; и добавим в план
                            if (p.Length > 0)
                            {
                                XmlNode n35 = Doc.CreateElement("Plans");
                                foreach (string inv_items in p)
                                {
                                    string[] mas = inv_items.Split('\\');
                                    string imag = mas[mas.Length - 1];

                                    //скопируем файлы в отдельный каталог
                                    string fileСopyFrom = rootFolder + "\\" + imag;
                                    System.IO.File.Copy(fileСopyFrom, path + "\\" + imag.Replace('#', '_'), true);

                                    XmlNode n30 = Doc.CreateElement("Plan");
                                    AddAttribute(Doc, n30, "Name", @"Requests_GZK_Realty\" + imag.Replace('#', '_'), false);

                                    string[] d2 = imag.Split('#');
                                    string d4 = "1:1";
                                    if (d2.Length == 3)
                                        d4 = "1:" + d2[1];

                                    AddAttribute(Doc, n30, "Scale", d4, false);
                                    n35.AppendChild(n30);
                                }
                                n72_.AppendChild(n35);
                            }

                            n710.AppendChild(n72_);

                            n71.AppendChild(n710);
                        }

                        n7.AppendChild(n71);
                        node.AppendChild(n7);

                    }
                }

                
                // Encumbrance and Description are written only when non-empty, after any location.
                XmlNode n19 = Doc.CreateElement("Encumbrance");
                n19.InnerText = part.oksEncumbrance;
                if (n19.InnerText != String.Empty)
                    node.AppendChild(n19);


                XmlNode n20 = Doc.CreateElement("Description");
                n20.InnerText = part.oksDescription;
                if (n20.InnerText != String.Empty)
                    node.AppendChild(n20);


                n.AppendChild(node);
            }
            // With no parts, no SubFlats element is added to Parent.
            if (objp.Length > 0)
                Parent.AppendChild(n);


        }

    }
}
