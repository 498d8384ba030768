/*
 * Writes every part of an object as a NewSubFlat inside one SubFlats element. Each part gets a
 * Definition attribute holding its record number, its area, an optional PositionInObject with plan
 * references, and encumbrance and description when not empty. Unlike the two building writers
 * above, it writes no contour for a part. Plan image files are copied into the path folder with
 * '#' replaced by '_', and those names, prefixed by Requests_GZK_Realty, go into the Plan
 * elements. SubFlats is attached to Parent after the loop, and only if the object has parts.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP
{
	public class eNewSubFlat: BaseXML
	{
		public eNewSubFlat(
			XmlDocument doc, 
			XmlNode Parent,
			ALLObjectInfoItem obj, 
			string CoordSys_GUID,
			bool changeXY,
			string path)
		{
			this.Doc = doc;
		
			XmlNode eSubBuildings = Doc.CreateElement("SubFlats");
			ALLObjPartInfoItem[] PartList = obj.GetPartList();
			foreach (ALLObjPartInfoItem part in PartList) 
			{
				XmlNode eNewSubBuilding = Doc.CreateElement("NewSubFlat");
				AddAttribute(Doc, eNewSubBuilding, "Definition", part.oksNumberRecord, false);

				XmlNode eArea = Doc.CreateElement("Area");
				// An empty area aborts the build with a message box and ArgumentException before
				// SubFlats is attached, so Parent is left unchanged.
				if (part.oksSquareStr == String.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
					throw new ArgumentException("Формирование пакета прервано.");

				}
				// A comma decimal separator becomes a point, so "31,7" is written as "31.7".
				eArea.InnerText = part.oksSquareStr.Replace(',','.');
				if (eArea.InnerText != String.Empty) eNewSubBuilding.AppendChild(eArea); 
				
				AllPositionInObject[] PIOList = AllPositionInObject.GetPositionInObject (part.Id , ALLTypePositionInObject.oksPart);
				if (PIOList.Length != 0) 
				{
					XmlNode ePositionInObject = Doc.CreateElement("PositionInObject");
					XmlNode eLevels = Doc.CreateElement("Levels");
					XmlNode ePosition = Doc.CreateElement("Position");

					AllPositionInObject PIO = AllPositionInObject.GetPosition (part.Id, ALLTypePositionInObject.oksPart);
					AllPositionInObject[] PIOLevelList = AllPositionInObject.GetLevels(part.Id,ALLTypePositionInObject.oksPart);

					// A single position wins over levels: only when GetPosition returns null are
					// the level entries written, each as its own Level.
					if (PIO != null) 
					{
						AddAttribute(Doc,ePosition,"NumberOnPlan",PIO.NumberOnPlan,false);
						string DocDir = obj.FileParent.GetDocDir(true);
						// Files are found by the prefix "PlanPosition" plus the Id, then '#' or
						// the extension.
						string [] File_ = ALLDocInfoItem.GetPlanFiles(DocDir, PIO.Id, "*.*");
						if (File_.Length != 0)
						{
							XmlNode ePlans = Doc.CreateElement ("Plans");
							foreach (string f in File_)
							{
								string [] s = f.Split('\\');
								string fileName = s[s.Length-1];
								string destName = DocDir + "\\" + fileName;
								// Overwrites any same-named file in path, and the Name attribute
								// below refers to this rewritten name.
								System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
								XmlNode ePlan = Doc.CreateElement("Plan");
								AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
								string [] strScale = fileName.Split('#');
								string scale = "1:1";
								// Exactly two '#' in the name give a scale from the middle piece,
								// so "PlanPosition5#100#2.jpg" becomes "1:100". Any other name
								// gives "1:1".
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
						// Each level carries Number, Type and a Position whose plans are found by
						// the level's Id.
						foreach (AllPositionInObject PIOLevel in PIOLevelList)
						{
							XmlNode eLevel = Doc.CreateElement("Level");
							AddAttribute(Doc,eLevel,"Number", PIOLevel.NumberLevel,false);
							AddAttribute(Doc,eLevel,"Type",PIOLevel.TypeLevelCode,false);
							XmlNode ePosition_ = Doc.CreateElement("Position");
							AddAttribute(Doc,ePosition_,"NumberOnPlan",PIOLevel.NumberOnPlan,false);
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
