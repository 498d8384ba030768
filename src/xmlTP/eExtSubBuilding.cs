/*
 * Builds the sub-building section of an XML package from an object's part list. Each part's record
 * number is compared with the parts of the object that GetObjectByCadNum returns for the object's
 * vellenixl number. A matched part is written as ExistSubBuilding with a NumberRecord attribute,
 * and an unmatched one as NewSubBuilding with a Definition attribute. Every part element gets its
 * area, a contour from eEntity_Spatial_New, an optional PositionInObject with plan references
 * (whose image files are copied into the folder given as path), and encumbrance and description
 * when they are not empty. The first constructor wraps all parts in one SubBuildings element,
 * while the second appends parts straight to the parent, all new ones before all existing ones.
 */
using System;
using System.Xml;
using kiCommonType;

namespace xmlTP
{
	/// <summary>
	/// Writes building parts for an object that may already be on record, marking each part as
	/// existing or new by matching its record number against the registered object with the same
	/// vellenixl number.
	/// </summary>
	public class eExtSubBuilding: BaseXML
	{
		/// <summary>
		/// Collects one node per part, in part-list order, inside a detached SubBuildings element
		/// that is attached to Parent only after the loop. If any part throws, Parent receives
		/// nothing from this call, but plan files already copied for earlier parts stay in the path
		/// folder.
		/// </summary>
		public eExtSubBuilding(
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
				bool newpart = false;
				// The registered object is looked up again for every part. A null result leaves
				// newpart false, so the part is written as new.
				ALLObjectInfoItem oldobj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber,true);
				if (oldobj != null) 
				{
					ALLObjPartInfoItem[] oldPartList = oldobj.GetPartList();
					foreach (ALLObjPartInfoItem oldpart in oldPartList) 
					{
						// Every old part is compared with no early exit, and once any record
						// number matches, the flag stays true.
						if (part.oksNumberRecord == oldpart.oksNumberRecord) newpart = true;
					}

				}
				string nodename = "NewSubBuilding";
				// A matched part becomes ExistSubBuilding and carries its record number as
				// NumberRecord. An unmatched one becomes NewSubBuilding and carries the same value
				// as Definition.
				if (newpart) nodename = "ExistSubBuilding";
				XmlNode eNewSubBuilding = Doc.CreateElement(nodename);
				if (newpart) 
					AddAttribute(Doc, eNewSubBuilding, "NumberRecord", part.oksNumberRecord, false);
				else
					AddAttribute(Doc, eNewSubBuilding, "Definition", part.oksNumberRecord, false);

				XmlNode eArea = Doc.CreateElement("Area");
				// An empty area is fatal for the whole package: a message box naming the part's
				// record number is shown, and ArgumentException is thrown before any later part is
				// processed.
				if (part.oksSquareStr == String.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
					throw new ArgumentException("Формирование пакета прервано.");

				}
				// Decimal commas become points, so an area of "54,3" is written as "54.3".
				eArea.InnerText = part.oksSquareStr.Replace(',','.');
				if (eArea.InnerText != String.Empty) eNewSubBuilding.AppendChild(eArea); 

				//// Контура части, как части ЗУ 
				bool TransferZone;
				// Writes the part's contour, fetched by part Id with type ObjectPart, under the
				// part node. This call passes a trailing true that the other contour calls in
				// these files omit.
				new eEntity_Spatial_New (Doc, 
					eNewSubBuilding,
					geomContourItem.GetContourList(part.Id , geomContourTypeObject.ObjectPart, part.oksNumberRecord),
					CoordSys_GUID,changeXY,out TransferZone,true); 
				
				// This list only decides whether a PositionInObject element is written at all. Its
				// contents come from GetPosition and GetLevels below.
				AllPositionInObject[] PIOList = AllPositionInObject.GetPositionInObject (part.Id , ALLTypePositionInObject.oksPart);
				if (PIOList.Length != 0) 
				{
					XmlNode ePositionInObject = Doc.CreateElement("PositionInObject");
					XmlNode eLevels = Doc.CreateElement("Levels");
					XmlNode ePosition = Doc.CreateElement("Position");

					// A single position takes priority: when GetPosition finds one, the level list
					// is ignored and eLevels is never attached. Otherwise ePosition stays detached
					// and each level gets its own Level and Position pair.
					AllPositionInObject PIO = AllPositionInObject.GetPosition (part.Id, ALLTypePositionInObject.oksPart);
					AllPositionInObject[] PIOLevelList = AllPositionInObject.GetLevels(part.Id,ALLTypePositionInObject.oksPart);

					if (PIO != null) 
					{
						AddAttribute(Doc,ePosition,"NumberOnPlan",PIO.NumberOnPlan,false);
						string DocDir = obj.FileParent.GetDocDir(true);
						// Plan files are matched by the prefix "PlanPosition" plus the position
						// Id, followed by '#' or the extension.
						string [] File_ = ALLDocInfoItem.GetPlanFiles(DocDir, PIO.Id, "*.*");
						if (File_.Length != 0)
						{
							XmlNode ePlans = Doc.CreateElement ("Plans");
							foreach (string f in File_)
							{
								// The text after the last backslash is the bare file name, and the
								// copy source is rebuilt from DocDir plus that name.
								string [] s = f.Split('\\');
								string fileName = s[s.Length-1];
								string destName = DocDir + "\\" + fileName;
								// Copies into the output folder, overwriting any file with the
								// same name, with every '#' turned into '_'. The Name attribute
								// below uses the same rewritten name under Requests_GZK_Realty, so
								// the XML reference and the copied file agree.
								System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
								XmlNode ePlan = Doc.CreateElement("Plan");
								AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
								// The scale is read only when the name splits into exactly three
								// pieces on '#'. "PlanPosition7#500#1.jpg" gives "1:500", while
								// "PlanPosition7.jpg" (one piece) or a name with three '#' (four
								// pieces) falls back to "1:1".
								string [] strScale = fileName.Split('#');
								string scale = "1:1";
								if (strScale.Length == 3) scale = "1:" + strScale[1]; 
								AddAttribute(Doc,ePlan,"Scale",scale,false);
								ePlans.AppendChild (ePlan);
							}
							ePosition.AppendChild(ePlans);
						}
						// PositionInObject is attached either here, holding Position, or in the
						// else branch, holding Levels, and never holds both.
						ePositionInObject.AppendChild(ePosition);
						eNewSubBuilding.AppendChild(ePositionInObject);
					}
					else 
					{
						// Each level entry yields a Level with Number and Type attributes. Its
						// Position holds plans found exactly as in the single-position branch, but
						// looked up by the level's own Id.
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

				// Encumbrance and description are optional: when the text is empty, the element is
				// created but never attached.
				XmlNode eEncumbrance = Doc.CreateElement("Encumbrance");
				eEncumbrance.InnerText = part.oksEncumbrance;
				if (eEncumbrance.InnerText != String.Empty) eNewSubBuilding.AppendChild(eEncumbrance); 

				XmlNode eDescription = Doc.CreateElement("Description");
				eDescription.InnerText = part.oksDescription;
				if (eDescription.InnerText != String.Empty) eNewSubBuilding.AppendChild(eDescription);


				eSubBuildings.AppendChild(eNewSubBuilding);
			}
			// An object without parts adds no empty SubBuildings element.
			if (PartList.Length != 0) Parent.AppendChild(eSubBuildings);
		}
		/// <summary>
		/// Writes part elements directly under Parent with no SubBuildings wrapper, in two passes
		/// over the same part list. The first pass writes every unmatched part as NewSubBuilding
		/// and the second every matched part as ExistSubBuilding, so the output is grouped by kind
		/// rather than following the list. Parts appended before an exception stay in Parent.
		/// </summary>
		public eExtSubBuilding(
			XmlDocument doc, 
			XmlNode Parent,
			ALLObjectInfoItem obj, 
			string CoordSys_GUID,
			bool changeXY,
			string path, bool onlysub)
		{
			this.Doc = doc;
			
			ALLObjPartInfoItem[] PartList = obj.GetPartList();
			foreach (ALLObjPartInfoItem part in PartList) 
			{
				bool newpart = false;
				// If no registered object is found under the vellenixl number, every part counts
				// as new here and the second pass writes nothing.
				ALLObjectInfoItem oldobj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber,true);
				if (oldobj != null) 
				{
					ALLObjPartInfoItem[] oldPartList = oldobj.GetPartList();
					foreach (ALLObjPartInfoItem oldpart in oldPartList) 
					{
						if (part.oksNumberRecord == oldpart.oksNumberRecord) newpart = true;
					}

				}
				// Only unmatched parts are written in this pass, and matched ones wait for the
				// second loop.
				if (!newpart )
				{
					string nodename = "NewSubBuilding";
					XmlNode eNewSubBuilding = Doc.CreateElement(nodename);
					AddAttribute(Doc, eNewSubBuilding, "Definition", part.oksNumberRecord, false);
					

					XmlNode eArea = Doc.CreateElement("Area");
					// Only parts written in this pass are checked here. A matched part with an
					// empty area throws in the second pass, after all new parts have already been
					// appended to Parent.
					if (part.oksSquareStr == String.Empty)
					{
						System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
						throw new ArgumentException("Формирование пакета прервано.");

					}
					eArea.InnerText = part.oksSquareStr.Replace(',','.');
					if (eArea.InnerText != String.Empty) eNewSubBuilding.AppendChild(eArea); 

					//// Контура части, как части ЗУ 
					bool TransferZone;
					// This is the same contour call as in the first constructor, but without the
					// trailing true.
					new eEntity_Spatial_New (Doc, 
						eNewSubBuilding,
						geomContourItem.GetContourList(part.Id , geomContourTypeObject.ObjectPart, part.oksNumberRecord),
						CoordSys_GUID,changeXY,out TransferZone); 
				
					AllPositionInObject[] PIOList = AllPositionInObject.GetPositionInObject (part.Id , ALLTypePositionInObject.oksPart);
					if (PIOList.Length != 0) 
					{
						XmlNode ePositionInObject = Doc.CreateElement("PositionInObject");
						XmlNode eLevels = Doc.CreateElement("Levels");
						XmlNode ePosition = Doc.CreateElement("Position");

						AllPositionInObject PIO = AllPositionInObject.GetPosition (part.Id, ALLTypePositionInObject.oksPart);
						AllPositionInObject[] PIOLevelList = AllPositionInObject.GetLevels(part.Id,ALLTypePositionInObject.oksPart);

						if (PIO != null) 
						{
							AddAttribute(Doc,ePosition,"NumberOnPlan",PIO.NumberOnPlan,false);
							string DocDir = obj.FileParent.GetDocDir(true);
							string [] File_ = ALLDocInfoItem.GetPlanFiles(DocDir, PIO.Id, "*.*");
							if (File_.Length != 0)
							{
								XmlNode ePlans = Doc.CreateElement ("Plans");
								foreach (string f in File_)
								{
									string [] s = f.Split('\\');
									string fileName = s[s.Length-1];
									string destName = DocDir + "\\" + fileName;
									System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
									XmlNode ePlan = Doc.CreateElement("Plan");
									AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
									string [] strScale = fileName.Split('#');
									string scale = "1:1";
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


					// Each part is appended as soon as it is complete, so earlier parts remain in
					// Parent if a later one throws.
					Parent.AppendChild(eNewSubBuilding);
				}
			}
			// The second pass repeats the lookup and matching for each part and takes exactly the
			// parts the first pass skipped.
			foreach (ALLObjPartInfoItem part in PartList) 
			{
				bool newpart = false;
				ALLObjectInfoItem oldobj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber,true);
				if (oldobj != null) 
				{
					ALLObjPartInfoItem[] oldPartList = oldobj.GetPartList();
					foreach (ALLObjPartInfoItem oldpart in oldPartList) 
					{
						if (part.oksNumberRecord == oldpart.oksNumberRecord) newpart = true;
					}

				}
				// Only matched parts reach this branch, so the element always carries NumberRecord
				// rather than Definition.
				if (newpart)
				{
					string nodename = "ExistSubBuilding";
					XmlNode eNewSubBuilding = Doc.CreateElement(nodename);
						AddAttribute(Doc, eNewSubBuilding, "NumberRecord", part.oksNumberRecord, false);

					XmlNode eArea = Doc.CreateElement("Area");
					if (part.oksSquareStr == String.Empty)
					{
						System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + part.oksNumberRecord);
						throw new ArgumentException("Формирование пакета прервано.");

					}
					eArea.InnerText = part.oksSquareStr.Replace(',','.');
					if (eArea.InnerText != String.Empty) eNewSubBuilding.AppendChild(eArea); 

					//// Контура части, как части ЗУ 
					bool TransferZone;
					new eEntity_Spatial_New (Doc, 
						eNewSubBuilding,
						geomContourItem.GetContourList(part.Id , geomContourTypeObject.ObjectPart, part.oksNumberRecord),
						CoordSys_GUID,changeXY,out TransferZone); 
				
					AllPositionInObject[] PIOList = AllPositionInObject.GetPositionInObject (part.Id , ALLTypePositionInObject.oksPart);
					if (PIOList.Length != 0) 
					{
						XmlNode ePositionInObject = Doc.CreateElement("PositionInObject");
						XmlNode eLevels = Doc.CreateElement("Levels");
						XmlNode ePosition = Doc.CreateElement("Position");

						AllPositionInObject PIO = AllPositionInObject.GetPosition (part.Id, ALLTypePositionInObject.oksPart);
						AllPositionInObject[] PIOLevelList = AllPositionInObject.GetLevels(part.Id,ALLTypePositionInObject.oksPart);

						if (PIO != null) 
						{
							AddAttribute(Doc,ePosition,"NumberOnPlan",PIO.NumberOnPlan,false);
							string DocDir = obj.FileParent.GetDocDir(true);
							string [] File_ = ALLDocInfoItem.GetPlanFiles(DocDir, PIO.Id, "*.*");
							if (File_.Length != 0)
							{
								XmlNode ePlans = Doc.CreateElement ("Plans");
								foreach (string f in File_)
								{
									string [] s = f.Split('\\');
									string fileName = s[s.Length-1];
									string destName = DocDir + "\\" + fileName;
									System.IO.File.Copy(destName,path + "\\" + fileName.Replace('#','_'),true);
									XmlNode ePlan = Doc.CreateElement("Plan");
									AddAttribute(Doc,ePlan,"Name","Requests_GZK_Realty\\" + fileName.Replace('#','_'),false);
									string [] strScale = fileName.Split('#');
									string scale = "1:1";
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


					// Existing parts land after all new parts that the first pass already
					// appended.
					Parent.AppendChild(eNewSubBuilding);
				}
			}
		}
    }
}
