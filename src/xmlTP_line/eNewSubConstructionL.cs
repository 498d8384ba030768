/*
 * Turns the parts of the given objects into a SubConstructions element under Parent, with one
 * NewSubConstruction per part, walking the objects and then each object's part list in order. Each
 * part gets its record number, its key parameter and its line contour geometry. When no contour is
 * produced, it also gets a position description, and its plan images are copied into the output
 * folder. Encumbrance and description text follow as optional children. Nothing is attached to
 * Parent until every part has been processed, and only if at least one part exists.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP_line
{
	/// <summary>
	/// Новые подчиненные сооружения (линии)
	/// </summary>
	public class eNewSubConstructionL : xmlTP.BaseXML
	{
		/// <summary>
		/// Новые подчиненные сооружения (линии)
		/// </summary>
		/// <param name="doc">Исходный XML документ</param>
		/// <param name="Parent">Родительский тег</param>
		/// <param name="objs">Объекты недвижимости</param>
        /// <param name="CoordSys_GUID">GUID описания системы координат (совпадает со значением тега Coord_System)</param>
		/// <param name="changeXY">Признак необходимости смены осей координат</param>
		/// <param name="path">Каталог выгрузки графики</param>
		public eNewSubConstructionL(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem[] objs, string CoordSys_GUID, bool changeXY, string path)
		{
			Doc = doc;
			//----------
			XmlNode e_SubConstructions = Doc.CreateElement("SubConstructions");
			// Records whether any part was seen, so an object list with no parts leaves Parent
			// without an empty SubConstructions element.
			bool anyPart = false;
			foreach (ALLObjectInfoItem obj in objs)
			{
				ALLObjPartInfoItem[] parts = obj.GetPartList();
				foreach (ALLObjPartInfoItem part in parts)
				{
					anyPart = true;
					XmlNode e_NewSubConstruction = Doc.CreateElement("NewSubConstruction");
					AddAttribute(Doc, e_NewSubConstruction, "Definition", part.oksNumberRecord, false);

					// A missing key value stops the whole build after a message box. Parts built
					// so far are dropped with the unattached SubConstructions node, but plan files
					// already copied stay in the output folder.
					if (part.oksKeyValueStr == null)
					{
						System.Windows.Forms.MessageBox.Show("Отсутствует характеристика части - " + part.oksNumberRecord);
						throw new ArgumentException("Формирование пакета прервано.");
					}

					// Decimal commas become points, so "12,5" is written as "12.5".
					string key = part.oksKeyValueStr.Replace(',', '.');
					XmlNode e_KeyParameter = Doc.CreateElement("KeyParameterSubObject");
					AddAttribute(Doc, e_KeyParameter, "Type", part.oksKeyType, false);
					AddAttribute(Doc, e_KeyParameter, "Value", key, false);
					// The key parameter is appended to e_NewSubConstruction, so it ends up
					// inside the sub-construction element built here.
					e_NewSubConstruction.AppendChild(e_KeyParameter);
					//описание местоположения
					bool hasContour;
					// hasContour reports whether the part produced contours, and it decides below
					// whether a position description is written instead.
					xmlTP.eEntity_Spatial_New e_ESN = new xmlTP.eEntity_Spatial_New(Doc, e_NewSubConstruction, geomContourItem.GetContourList(part.Id, geomContourTypeObject.OldLine, part.oksNumberRecord), CoordSys_GUID, changeXY, out hasContour);
					//СвПоложНаКПТ -----
					if (!hasContour)
					{
						AllPositionInObject[] positions = AllPositionInObject.GetPositionInObject(
							part.Id, ALLTypePositionInObject.Object);
						if (positions.Length > 0)
						{
							XmlNode xmlPositionInObject = Doc.CreateElement("PositionInObject");
							XmlNode xmlLevels = Doc.CreateElement("Levels");
							XmlNode xmlPosition = Doc.CreateElement("Position");
							AllPositionInObject position = AllPositionInObject.GetPosition(
								part.Id, ALLTypePositionInObject.Object);
							AllPositionInObject[] levels = AllPositionInObject.GetLevels(
								 part.Id, ALLTypePositionInObject.Object);
							// A single position for the part takes precedence. Otherwise the
							// levels list is written, and each level carries its own position and
							// plans.
							if (position != null)
							{
								AddAttribute(Doc, xmlPosition, "NumberOnPlan", position.NumberOnPlan, false);
								string srcFolder = obj.FileParent.GetDocDir(true);
								// Plan images are matched by the "PlanPosition" prefix plus the
								// position Id, followed by '#' or the extension, so only that
								// position's files in the document folder are exported.
								string[] files = ALLDocInfoItem.GetPlanFiles(srcFolder, position.Id, "*.*");
								if (files.Length > 0)
								{
									XmlNode xmlPlans = Doc.CreateElement("Plans");
									foreach (string file in files)
									{
										string[] flist = file.Split('\\');
										string oldName = flist[flist.Length - 1];
										// Only the file name is kept from the match, and it is
										// joined again with the source folder.
										string src = srcFolder + "\\" + oldName;
										// A file of the same name in the output folder is
										// overwritten. '#' is replaced with '_' here and in the
										// Name attribute below, so the copied file and the written
										// name match.
										System.IO.File.Copy(src, path + "\\" + oldName.Replace('#', '_'), true);
										XmlNode xmlPlan = Doc.CreateElement("Plan");
										AddAttribute(Doc, xmlPlan, "Name", "Requests_GZK_Realty\\" + oldName.Replace('#', '_'), false);
										// The scale comes from the middle piece of a three-part
										// name: "P#500#a.png" splits into three and gives "1:500".
										// Any other piece count falls back to "1:1".
										string[] sc = oldName.Split('#');
										string scale = "1:1";
										if (sc.Length == 3)
											scale = "1:" + sc[1];
										AddAttribute(Doc, xmlPlan, "Scale", scale, false);
										xmlPlans.AppendChild(xmlPlan);
									}
									xmlPosition.AppendChild(xmlPlans);
								}
								xmlPositionInObject.AppendChild(xmlPosition);
								e_NewSubConstruction.AppendChild(xmlPositionInObject);
							}
							else
							{
								foreach (AllPositionInObject level in levels)
								{
									XmlNode xmlLevel = Doc.CreateElement("Level");
									AddAttribute(Doc, xmlLevel, "Number", level.NumberLevel, false);
									AddAttribute(Doc, xmlLevel, "Type", level.TypeLevelCode, false);
									XmlElement xmlPos1 = Doc.CreateElement("Position");
									AddAttribute(Doc, xmlPos1, "NumberOnPlan", level.NumberOnPlan, false);
									string srcFolder = obj.FileParent.GetDocDir(true);
									// Plans for a level are looked up by that level's Id, so each
									// level lists only its own images.
									string[] files = ALLDocInfoItem.GetPlanFiles(srcFolder, level.Id, "*.*");
									if (files.Length > 0)
									{
										XmlNode xmlPlans = Doc.CreateElement("Plans");
										foreach (string file in files)
										{
											string[] flist = file.Split('\\');
											string oldName = flist[flist.Length - 1];
											string src = srcFolder + "\\" + oldName;
											System.IO.File.Copy(src, path + "\\" + oldName.Replace('#', '_'), true);
											XmlNode xmlPlan = Doc.CreateElement("Plan");
											AddAttribute(Doc, xmlPlan, "Name", "Requests_GZK_Realty\\" + oldName.Replace('#', '_'), false);
											string[] sc = oldName.Split('#');
											string scale = "1:1";
											if (sc.Length == 3)
												scale = "1:" + sc[1];
											AddAttribute(Doc, xmlPlan, "Scale", scale, false);
											xmlPlans.AppendChild(xmlPlan);
										}
										xmlPos1.AppendChild(xmlPlans);
									}
									xmlLevel.AppendChild(xmlPos1);
									xmlLevels.AppendChild(xmlLevel);
								}
								xmlPositionInObject.AppendChild(xmlLevels);
								e_NewSubConstruction.AppendChild(xmlPositionInObject);
							}
						}
					}
					//----
					XmlNode e_Encumbrance = Doc.CreateElement("Encumbrance");
					e_Encumbrance.InnerText = part.oksEncumbrance;
					// Empty text leaves the element out rather than writing an empty tag.
					// Description below follows the same rule.
					if (e_Encumbrance.InnerText != string.Empty)
						e_NewSubConstruction.AppendChild(e_Encumbrance);

					XmlNode e_Description = Doc.CreateElement("Description");
					e_Description.InnerText = part.oksDescription;
					if (e_Description.InnerText != string.Empty)
						e_NewSubConstruction.AppendChild(e_Description);

					e_SubConstructions.AppendChild(e_NewSubConstruction);
				}
			}
			if (anyPart)
				Parent.AppendChild(e_SubConstructions);
		}
	}
}
