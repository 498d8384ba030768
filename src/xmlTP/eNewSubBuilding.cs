/*
 * Writes every part of an object as a NewSubBuilding inside one SubBuildings element, without
 * checking against any registered object. Each part gets a Definition attribute with its record
 * number, its area with decimal commas turned into points, its contour through
 * eEntity_Spatial_New, an optional PositionInObject with plan references, and encumbrance and
 * description when not empty. Plan image files are copied into the path folder under names with
 * '#' replaced by '_'. The wrapper is attached to Parent only after the last part, and only when
 * there was at least one part.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP
{
	public class eNewSubBuilding: BaseXML
	{
		public eNewSubBuilding(
			XmlDocument doc, 
			XmlNode Parent,
			ALLObjectInfoItem obj, 
			string CoordSys_GUID,
			bool changeXY,
			string path)
		{
			this.Doc = doc;
		
			XmlNode eSubBuildings = Doc.CreateElement("SubBuildings");
			ALLObjPartInfoItem[] PartList = obj.GetPartList();
			foreach (ALLObjPartInfoItem part in PartList) 
			{
				XmlNode eNewSubBuilding = Doc.CreateElement("NewSubBuilding");
				AddAttribute(Doc, eNewSubBuilding, "Definition", part.oksNumberRecord, false);

				XmlNode eArea = Doc.CreateElement("Area");
				// An empty area stops the whole build: a message box names the part's record
				// number and ArgumentException is thrown. SubBuildings is not yet attached, so
				// Parent gets nothing, though plan files copied for earlier parts remain.
				if (part.oksSquareStr == String.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
					throw new ArgumentException("Формирование пакета прервано.");

				}
				eArea.InnerText = part.oksSquareStr.Replace(',','.');
				if (eArea.InnerText != String.Empty) eNewSubBuilding.AppendChild(eArea); 

				//// Контура части, как части ЗУ 
				bool transformZone;

				new eEntity_Spatial_New (Doc, 
					eNewSubBuilding,
					geomContourItem.GetContourList(part.Id , geomContourTypeObject.ObjectPart,part.oksNumberRecord),
					CoordSys_GUID,changeXY,out transformZone); 
				
				AllPositionInObject[] PIOList = AllPositionInObject.GetPositionInObject (part.Id , ALLTypePositionInObject.oksPart);
				if (PIOList.Length != 0) 
				{
					XmlNode ePositionInObject = Doc.CreateElement("PositionInObject");
					XmlNode eLevels = Doc.CreateElement("Levels");
					XmlNode ePosition = Doc.CreateElement("Position");

					AllPositionInObject PIO = AllPositionInObject.GetPosition (part.Id, ALLTypePositionInObject.oksPart);
					AllPositionInObject[] PIOLevelList = AllPositionInObject.GetLevels(part.Id,ALLTypePositionInObject.oksPart);

					// When a single position exists, levels are ignored and only Position is
					// written. Otherwise one Level is written per level entry and ePosition stays
					// detached.
					if (PIO != null) 
							{
							AddAttribute(Doc,ePosition,"NumberOnPlan",PIO.NumberOnPlan,false);
							string DocDir = obj.FileParent.GetDocDir(true);
							// Plan images are found by name prefix "PlanPosition" plus the
							// position Id, then '#' or the extension.
							string [] File_ = ALLDocInfoItem.GetPlanFiles(DocDir, PIO.Id, "*.*");
							if (File_.Length != 0)
								{
								XmlNode ePlans = Doc.CreateElement ("Plans");
								foreach (string f in File_)
									{
									string [] s = f.Split('\\');
									string fileName = s[s.Length-1];
									string destName = DocDir + "\\" + fileName;
									// The source is DocDir plus the bare name taken after the last
									// backslash, and the target in path overwrites any file with
									// the same name.
									System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
									XmlNode ePlan = Doc.CreateElement("Plan");
									AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
									string [] strScale = fileName.Split('#');
									string scale = "1:1";
									// The scale comes from the middle piece only when the name has
									// exactly two '#': "PlanPosition3#200#1.png" gives "1:200",
									// and any other name gives "1:1".
									if (strScale.Length == 3) scale = "1:" + strScale[1]; 
									AddAttribute(Doc,ePlan,"Scale",scale,false);
									ePlans.AppendChild (ePlan);
									}
								ePosition.AppendChild(ePlans);
								}
							ePositionInObject.AppendChild(ePosition);
							eNewSubBuilding.AppendChild(ePositionInObject);
							}
					else 
						{
						foreach (AllPositionInObject PIOLevel in PIOLevelList)
							{
							XmlNode eLevel = Doc.CreateElement("Level");
							AddAttribute(Doc,eLevel,"Number", PIOLevel.NumberLevel,false);
							AddAttribute(Doc,eLevel,"Type",PIOLevel.TypeLevelCode,false);
							XmlNode ePosition_ = Doc.CreateElement("Position");
							AddAttribute(Doc,ePosition_,"NumberOnPlan",PIOLevel.NumberOnPlan,false);
							// Level plans are looked up by each level's own Id, not by the part's.
							string DocDir_ = obj.FileParent.GetDocDir(true);
							string [] File_Level = ALLDocInfoItem.GetPlanFiles(DocDir_, PIOLevel.Id, "*.*");
							if (File_Level.Length != 0)
								{
								XmlNode ePlans_ = Doc.CreateElement ("Plans");
								foreach (string f in File_Level)
									{
									string [] s = f.Split('\\');
									string fileName = s[s.Length-1];
									string destName = DocDir_ + "\\" + fileName;
									System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
									XmlNode ePlan = Doc.CreateElement("Plan");
									AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
									string [] strScale = fileName.Split('#');
									string scale = "1:1";
									if (strScale.Length == 3) scale = "1:" + strScale[1]; 
									AddAttribute(Doc,ePlan,"Scale",scale,false);
									ePlans_.AppendChild (ePlan);
									}
								ePosition_.AppendChild(ePlans_);
								}
							eLevel.AppendChild(ePosition_);
							eLevels.AppendChild(eLevel);
							}
						ePositionInObject.AppendChild(eLevels);
						eNewSubBuilding.AppendChild(ePositionInObject);
						}
				}

				XmlNode eEncumbrance = Doc.CreateElement("Encumbrance");
				eEncumbrance.InnerText = part.oksEncumbrance;
				// An empty encumbrance or description leaves that element out of the part.
				if (eEncumbrance.InnerText != String.Empty) eNewSubBuilding.AppendChild(eEncumbrance); 

				XmlNode eDescription = Doc.CreateElement("Description");
				eDescription.InnerText = part.oksDescription;
				if (eDescription.InnerText != String.Empty) eNewSubBuilding.AppendChild(eDescription);


				eSubBuildings.AppendChild(eNewSubBuilding);
			}
			if (PartList.Length != 0) Parent.AppendChild(eSubBuildings);
		}
    }
}
