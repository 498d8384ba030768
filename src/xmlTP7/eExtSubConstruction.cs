/*
 * Builds XML elements that describe the parts of an object and attaches them to a caller-supplied
 * parent node in the given XmlDocument. Each part becomes one NewSubConstruction or
 * ExistSubConstruction element. The choice is made by comparing the part's record number with the
 * parts of the object that the file parent returns for the object's vellenixl number. Each element
 * holds a key parameter, then either a position block with plan files or a spatial contour block,
 * then an optional encumbrance and description. Plan files are copied into the folder named by
 * path while the XML is built. One constructor wraps all parts in a SubConstructions element; the
 * other appends them straight to the parent, new parts first and existing parts after.
 */
using System;
using System.Xml;
using kiCommonType;
using System.IO;

namespace xmlTP7
{
    /// <summary>
    /// All work happens in the constructors. Each one stores doc into the inherited Doc field
    /// first, because every element below is created through it.
    /// </summary>
    public class eExtSubConstruction : BaseXML
    {
        /// <summary>
        /// Emits every part in the order GetPartList returns it, inside one SubConstructions
        /// element. That element is attached to Parent only after the loop ends, so a part that
        /// aborts the loop leaves Parent unchanged. Plan files copied before the failure stay in
        /// path.
        /// </summary>
        public eExtSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string coorname, string coorzone)
	    {
		    Doc = doc;
		    XmlNode mpSubConstructions = Doc.CreateElement("SubConstructions");

            ALLObjPartInfoItem[] itms = obj.GetPartList();
		    foreach (ALLObjPartInfoItem _itm in itms)
		    {
			    // A part counts as existing when its oksNumberRecord equals that of any part of
			    // the object found under the same vellenixl number. If no such object is found,
			    // every part is new. The lookup is repeated for each part.
			    bool isexist = false;
			    ALLObjectInfoItem parentItem = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
			    if (parentItem != null)
			    {
				    ALLObjPartInfoItem[] parentParts  = parentItem.GetPartList();
				    foreach (ALLObjPartInfoItem parentParts_I in parentParts)
				    {
					    // The loop does not stop at the first match; a later match only sets the
					    // flag again, so duplicate record numbers among the parent's parts change
					    // nothing.
					    if (_itm.oksNumberRecord == parentParts_I.oksNumberRecord)
						    isexist = true;
				    }
			    }
			
			    XmlNode mpSubConstruction=null;
			    string ctype = "NewSubConstruction";
			    if (isexist)
				    ctype = "ExistSubConstruction";

			    // The element name and its identifying attribute go together: ExistSubConstruction
			    // carries NumberRecord and NewSubConstruction carries Definition, both filled from
			    // oksNumberRecord.
			    mpSubConstruction = Doc.CreateElement(ctype);
			    if (isexist)
				    AddAttribute(Doc, mpSubConstruction, "NumberRecord", _itm.oksNumberRecord, false);
			    else
				    AddAttribute(Doc, mpSubConstruction, "Definition", _itm.oksNumberRecord, false);

			    // Only an exactly empty key value stops the build. The user sees a message box
			    // naming the part's record number, then an ArgumentException ends the constructor,
			    // so neither this part nor any later one is emitted.
			    if (_itm.oksKeyValueStr == String.Empty)
			    {
				    System.Windows.Forms.MessageBox.Show("Отсутствует характеристика части - " + _itm.oksNumberRecord);
				    throw new ArgumentException("Формирование пакета прервано.");
			    }

			    // Decimal commas become points, so a key value of 45,7 is written as 45.7; no
			    // other formatting is applied.
			    string keyValStr = _itm.oksKeyValueStr.Replace(',', '.');
			    XmlNode mpKeyParameterSubObject = Doc.CreateElement("KeyParameterSubObject");
			    AddAttribute(Doc, mpKeyParameterSubObject, "Type", _itm.oksKeyType, false);
			    AddAttribute(Doc, mpKeyParameterSubObject, "Value", keyValStr, false);
			    mpSubConstruction.AppendChild(mpKeyParameterSubObject);
			
			    AllPositionInObject[] positions;

                // A non-empty position list selects the PositionInObject branch and an empty one
                // selects the contour branch below, so a part gets one or the other, never both.
                positions = kiCommonType.AllPositionInObject.GetPositionInObject(_itm.Id, ALLTypePositionInObject.Part);

			    if (positions.Length != 0)
			    {
				    XmlNode mpPositionInObject = Doc.CreateElement("PositionInObject");
				    XmlNode mpLevels = Doc.CreateElement("Levels");
				    XmlNode mpPosition = Doc.CreateElement("Position");
				    // Both lookups run before the branch. When GetPosition returns a plan
				    // position, it wins and the level list is ignored.
				    AllPositionInObject plan = AllPositionInObject.GetPosition(_itm.Id, ALLTypePositionInObject.Part);
				    AllPositionInObject[] levels  = AllPositionInObject.GetLevels(_itm.Id, ALLTypePositionInObject.Part);
				    if (plan != null)
				    {
					    AddAttribute(Doc, mpPosition, "NumberOnPlan", plan.NumberOnPlan, false);
					    // This directory is used both to search for plan files and as the source
					    // folder of every copy.
					    String dir = obj.FileParent.GetDocDir(true);
					    string[] plans = ALLDocInfoItem.GetPlanFiles(dir, plan.Id, "*.*");
					    if (plans.Length != 0)
					    {
						    XmlNode mpPlans = Doc.CreateElement("Plans");
						    foreach (string i in plans)
						    {
							    // Only the last backslash-separated segment of each entry is kept
							    // and the source path is rebuilt from dir, so the file is always
							    // read from dir whatever folder the entry named.
							    string[] g = i.Split(new char[] { '\\' });
							    string name = g[g.Length - 1];

							    string iFileN = dir + "\\" + name;
							    // The copy overwrites any file of the same name in path, and '#'
							    // becomes '_' in the copy's name. Names differing only by '#'
							    // versus '_' therefore overwrite each other. A missing source
							    // makes File.Copy throw, which ends the build.
							    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

							    XmlNode mpPlan = Doc.CreateElement("Plan");
							    // The Name attribute points at the copied file under the
							    // Requests_GZK_Realty prefix, using the same '#'-to-'_' name as
							    // the copy so the two match.
							    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
							    string[] g1 = name.Split(new char[] { '#' });
							    string scale = "1:1";
							    // Scale comes from the original name split on '#'. Exactly three
							    // pieces give 1: plus the middle piece, so plan#500#a.jpg gives
							    // 1:500. Any other count, such as a name with no '#' or a#b.jpg,
							    // gives 1:1. The middle piece is used as is, without checking that
							    // it is a number.
							    if (g1.Length == 3) scale = "1:" + g1[1];
							
							    AddAttribute(Doc, mpPlan, "Scale", scale, false);
							    mpPlans.AppendChild(mpPlan);
						    }
						    // Plans is attached only when at least one file was found; a plan with
						    // no files yields a Position holding just NumberOnPlan.
						    mpPosition.AppendChild(mpPlans);
					    }
					    mpPositionInObject.AppendChild(mpPosition);
					    mpSubConstruction.AppendChild(mpPositionInObject);
				    }
				    else
				    {
					    // Without a plan position, each level becomes a Level element holding its
					    // own Position and Plans. If levels is empty, an empty Levels element is
					    // still written inside PositionInObject.
					    foreach (AllPositionInObject lvl_I in levels)
					    {
						    XmlNode Level = Doc.CreateElement("Level");
						    AddAttribute(Doc, Level, "Number", lvl_I.NumberLevel, false);
						    AddAttribute(Doc, Level, "Type", lvl_I.TypeLevelCode, false);

						    XmlNode mpPosition1 = Doc.CreateElement("Position");
						    AddAttribute(Doc, mpPosition1, "NumberOnPlan", lvl_I.NumberOnPlan, false);
						    String dir = obj.FileParent.GetDocDir(true);
                            // The plan search is keyed by the level's Id rather than the part's,
                            // so each level lists only its own files. Copying and naming follow
                            // the plan branch above.
                            string[] plans = ALLDocInfoItem.GetPlanFiles(dir, lvl_I.Id, "*.*");
						    if (plans.Length != 0)
						    {
							    XmlNode mpPlans = Doc.CreateElement("Plans");
							    foreach (string _i in plans)
							    {
								    string[] g = _i.Split(new char[] { '\\' });
								    string name = g[g.Length - 1];

								    string iFileN = dir + "\\" + name;
								    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

								    XmlNode mpPlan = Doc.CreateElement("Plan");
								    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
								    string[] g1 = name.Split(new char[] { '#' });
								    string scale = "1:1";
								    if (g1.Length == 3) scale = "1:" + g1[1];
								
								    AddAttribute(Doc, mpPlan, "Scale", scale, false);
								    mpPlans.AppendChild(mpPlan);
							    }
							    mpPosition1.AppendChild(mpPlans);
						    }
						    Level.AppendChild(mpPosition1);
						    mpLevels.AppendChild(Level);
					    }
					    mpPositionInObject.AppendChild(mpLevels);
					    mpSubConstruction.AppendChild(mpPositionInObject);
				    }
			    }
			    else
			    {
				    bool flag = false;
				    // The part's SubObject contours, looked up by its Id and record number, go to
				    // eEntity_Spatial_V6 with mpSubConstruction as the node to build under. The
				    // coordinate system GUID, name, zone and changeXY are passed through
				    // unchanged.
				    eEntity_Spatial_V6 esp1 = new eEntity_Spatial_V6(Doc, mpSubConstruction,
				        geomContourItem.GetContourList(_itm.Id, geomContourTypeObject.SubObject, _itm.oksNumberRecord),
				        CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
			    }

			    // Encumbrance and Description are always created but attached only when their text
			    // is non-empty; when both are present, Encumbrance comes first.
			    XmlNode mpEncumbrance = Doc.CreateElement("Encumbrance");
			    mpEncumbrance.InnerText = _itm.oksEncumbrance;
			    if (mpEncumbrance.InnerText != String.Empty) 
				    mpSubConstruction.AppendChild(mpEncumbrance);

			    XmlNode mpDescription = Doc.CreateElement("Description");
			    mpDescription.InnerText = _itm.oksDescription;
			    if (mpDescription.InnerText != String.Empty)
				    mpSubConstruction.AppendChild(mpDescription);

			    mpSubConstructions.AppendChild(mpSubConstruction);
		    }
		    // With zero parts the wrapper stays detached, so Parent never gets an empty
		    // SubConstructions element.
		    if (itms.Length != 0)
			    Parent.AppendChild(mpSubConstructions);
	    }

        /// <summary>
        /// Writes the same per-part elements as the other constructor, but with no wrapper,
        /// appending each one to Parent as soon as it is finished. It makes two passes over the
        /// part list: the first emits only new parts and the second only existing ones. Because
        /// elements reach Parent at once, an exception from a later part leaves the earlier
        /// elements in Parent.
        /// </summary>
        public eExtSubConstruction(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string CoordSys_GUID,
		    bool changeXY, string path, bool onlysub, string coorname, string coorzone)
	    {
		    Doc = doc;

            kiCommonType.ALLObjPartInfoItem[] itms = obj.GetPartList();
		    foreach (ALLObjPartInfoItem _itm in itms)
		    {
			    bool isexist = false;
			    ALLObjectInfoItem parentItem = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
			    if (parentItem != null)
			    {
				    kiCommonType.ALLObjPartInfoItem[] parentParts = parentItem.GetPartList();
				    foreach (ALLObjPartInfoItem parentParts_I in parentParts)
				    {
					    if (_itm.oksNumberRecord == parentParts_I.oksNumberRecord)
						    isexist = true;
				    }
			    }
			    // The first pass keeps only parts with no match. For parts A (new), B (existing)
			    // and C (new) in list order, Parent receives A and C here and B in the second
			    // pass.
			    if (!isexist)
			    {
				    XmlNode mpSubConstruction = null;
				    string ctype = "NewSubConstruction";
				    if (isexist)
					    ctype = "ExistSubConstruction";

				    // Within this pass isexist is false, so the element is always
				    // NewSubConstruction with a Definition attribute.
				    mpSubConstruction = Doc.CreateElement(ctype);
				    if (isexist)
					    AddAttribute(Doc, mpSubConstruction, "NumberRecord", _itm.oksNumberRecord, false);
				    else
					    AddAttribute(Doc, mpSubConstruction, "Definition", _itm.oksNumberRecord, false);

				    // An existing part with an empty key value is not checked until the second
				    // pass, after all new parts are already in Parent.
				    if (_itm.oksKeyValueStr == String.Empty)
				    {
					    System.Windows.Forms.MessageBox.Show("Отсутствует характеристика части - " + _itm.oksNumberRecord);
					    throw new ArgumentException("Формирование пакета прервано.");
				    }

				    string keyValStr = _itm.oksKeyValueStr.Replace(',', '.');
				    XmlNode mpKeyParameterSubObject = Doc.CreateElement("KeyParameterSubObject");
				    AddAttribute(Doc, mpKeyParameterSubObject, "Type", _itm.oksKeyType, false);
				    AddAttribute(Doc, mpKeyParameterSubObject, "Value", keyValStr, false);
				    mpSubConstruction.AppendChild(mpKeyParameterSubObject);

                    AllPositionInObject[] positions
                        = kiCommonType.AllPositionInObject.GetPositionInObject(_itm.Id, ALLTypePositionInObject.Part);
				    // Position and contour content are built the same way as in the first
				    // constructor: a plan position beats levels, and an empty position list falls
				    // back to contours.
				    if (positions.Length != 0)
				    {
					    XmlNode mpPositionInObject = Doc.CreateElement("PositionInObject");
					    XmlNode mpLevels = Doc.CreateElement("Levels");
					    XmlNode mpPosition = Doc.CreateElement("Position");
					    AllPositionInObject plan = AllPositionInObject.GetPosition(_itm.Id, ALLTypePositionInObject.Part);
					    AllPositionInObject[] levels = AllPositionInObject.GetLevels(_itm.Id, ALLTypePositionInObject.Part);
					    if (plan != null)
					    {
						    AddAttribute(Doc, mpPosition, "NumberOnPlan", plan.NumberOnPlan, false);
						    String dir = obj.FileParent.GetDocDir(true);
						    string[] plans = ALLDocInfoItem.GetPlanFiles(dir, plan.Id, "*.*");
						    if (plans.Length != 0)
						    {
							    XmlNode mpPlans = Doc.CreateElement("Plans");
							    foreach (string i in plans)
							    {
								    string[] g = i.Split(new char[] { '\\' });
								    string name = g[g.Length - 1];

								    string iFileN = dir + "\\" + name;
								    // Copies happen while elements are built, so the files of
								    // parts emitted before a failure remain in path.
								    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

								    XmlNode mpPlan = Doc.CreateElement("Plan");
								    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
								    string[] g1 = name.Split(new char[] { '#' });
								    string scale = "1:1";
								    if (g1.Length == 3) scale = "1:" + g1[1];

								    AddAttribute(Doc, mpPlan, "Scale", scale, false);
								    mpPlans.AppendChild(mpPlan);
							    }
							    mpPosition.AppendChild(mpPlans);
						    }
						    mpPositionInObject.AppendChild(mpPosition);
						    mpSubConstruction.AppendChild(mpPositionInObject);
					    }
					    else
					    {
						    foreach (AllPositionInObject lvl_I in levels)
						    {
							    XmlNode Level = Doc.CreateElement("Level");
							    AddAttribute(Doc, Level, "Number", lvl_I.NumberLevel, false);
							    AddAttribute(Doc, Level, "Type", lvl_I.TypeLevelCode, false);

							    XmlNode mpPosition1 = Doc.CreateElement("Position");
							    AddAttribute(Doc, mpPosition1, "NumberOnPlan", lvl_I.NumberOnPlan, false);
							    String dir = obj.FileParent.GetDocDir(true);
							    // Each level is searched by its own Id, as in the first
							    // constructor.
							    string[] plans = ALLDocInfoItem.GetPlanFiles(dir, lvl_I.Id, "*.*");
							    if (plans.Length != 0)
							    {
								    XmlNode mpPlans = Doc.CreateElement("Plans");
								    foreach (string _i in plans)
								    {
									    string[] g = _i.Split(new char[] { '\\' });
									    string name = g[g.Length - 1];

									    string iFileN = dir + "\\" + name;
									    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

									    XmlNode mpPlan = Doc.CreateElement("Plan");
									    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
									    string[] g1 = name.Split(new char[] { '#' });
									    string scale = "1:1";
									    if (g1.Length == 3) scale = "1:" + g1[1];

									    AddAttribute(Doc, mpPlan, "Scale", scale, false);
									    mpPlans.AppendChild(mpPlan);
								    }
								    mpPosition1.AppendChild(mpPlans);
							    }
							    Level.AppendChild(mpPosition1);
							    mpLevels.AppendChild(Level);
						    }
						    mpPositionInObject.AppendChild(mpLevels);
						    mpSubConstruction.AppendChild(mpPositionInObject);
					    }
				    }
				    else
				    {
					    bool flag = false;
					    eEntity_Spatial_V6 esp1 = new eEntity_Spatial_V6(Doc, mpSubConstruction,
					        geomContourItem.GetContourList(_itm.Id, geomContourTypeObject.SubObject, _itm.oksNumberRecord),
					        CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
				    }

				    XmlNode mpEncumbrance = Doc.CreateElement("Encumbrance");
				    mpEncumbrance.InnerText = _itm.oksEncumbrance;
				    if (mpEncumbrance.InnerText != String.Empty)
					    mpSubConstruction.AppendChild(mpEncumbrance);

				    XmlNode mpDescription = Doc.CreateElement("Description");
				    mpDescription.InnerText = _itm.oksDescription;
				    if (mpDescription.InnerText != String.Empty)
					    mpSubConstruction.AppendChild(mpDescription);

				    // Appended directly to Parent, whereas the first constructor collects parts in
				    // a wrapper first.
				    Parent.AppendChild(mpSubConstruction);
			    }
		    }
		    // The second pass repeats the lookup and keeps only matched parts. As long as the
		    // lookup gives the same answer both times, each part is emitted in exactly one pass.
		    foreach (ALLObjPartInfoItem _itm in itms)
		    {
			    bool isexist = false;
			    ALLObjectInfoItem parentItem = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
			    if (parentItem != null)
			    {
				    kiCommonType.ALLObjPartInfoItem[] parentParts = parentItem.GetPartList();
				    foreach (ALLObjPartInfoItem parentParts_I in parentParts)
				    {
					    if (_itm.oksNumberRecord == parentParts_I.oksNumberRecord)
						    isexist = true;
				    }
			    }
			    if (isexist)
			    {
				    XmlNode mpSubConstruction = null;
				    string ctype = "NewSubConstruction";
				    if (isexist)
					    ctype = "ExistSubConstruction";

				    // Within this pass isexist is true, so the element is always
				    // ExistSubConstruction carrying NumberRecord.
				    mpSubConstruction = Doc.CreateElement(ctype);
				    if (isexist)
					    AddAttribute(Doc, mpSubConstruction, "NumberRecord", _itm.oksNumberRecord, false);
				    else
					    AddAttribute(Doc, mpSubConstruction, "Definition", _itm.oksNumberRecord, false);

				    // This check runs only for existing parts; new parts were already checked in
				    // the first pass.
				    if (_itm.oksKeyValueStr == String.Empty)
				    {
					    System.Windows.Forms.MessageBox.Show("Отсутствует характеристика части - " + _itm.oksNumberRecord);
					    throw new ArgumentException("Формирование пакета прервано.");
				    }

				    string keyValStr = _itm.oksKeyValueStr.Replace(',', '.');
				    XmlNode mpKeyParameterSubObject = Doc.CreateElement("KeyParameterSubObject");
				    AddAttribute(Doc, mpKeyParameterSubObject, "Type", _itm.oksKeyType, false);
				    AddAttribute(Doc, mpKeyParameterSubObject, "Value", keyValStr, false);
				    mpSubConstruction.AppendChild(mpKeyParameterSubObject);

				    AllPositionInObject[] positions 
                        = kiCommonType.AllPositionInObject.GetPositionInObject(_itm.Id, ALLTypePositionInObject.Part);
				    if (positions.Length != 0)
				    {
					    XmlNode mpPositionInObject = Doc.CreateElement("PositionInObject");
					    XmlNode mpLevels = Doc.CreateElement("Levels");
					    XmlNode mpPosition = Doc.CreateElement("Position");
					    AllPositionInObject plan = AllPositionInObject.GetPosition(_itm.Id, ALLTypePositionInObject.Part);
					    AllPositionInObject[] levels = AllPositionInObject.GetLevels(_itm.Id, ALLTypePositionInObject.Part);
					    if (plan != null)
					    {
						    AddAttribute(Doc, mpPosition, "NumberOnPlan", plan.NumberOnPlan, false);
						    String dir = obj.FileParent.GetDocDir(true);
						    string[] plans = ALLDocInfoItem.GetPlanFiles(dir, plan.Id, "*.*");
						    if (plans.Length != 0)
						    {
							    XmlNode mpPlans = Doc.CreateElement("Plans");
							    foreach (string i in plans)
							    {
								    string[] g = i.Split(new char[] { '\\' });
								    string name = g[g.Length - 1];

								    string iFileN = dir + "\\" + name;
								    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

								    XmlNode mpPlan = Doc.CreateElement("Plan");
								    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
								    string[] g1 = name.Split(new char[] { '#' });
								    string scale = "1:1";
								    // Same scale rule as elsewhere: only a name with exactly three
								    // '#'-separated pieces gets a scale other than 1:1.
								    if (g1.Length == 3) scale = "1:" + g1[1];

								    AddAttribute(Doc, mpPlan, "Scale", scale, false);
								    mpPlans.AppendChild(mpPlan);
							    }
							    mpPosition.AppendChild(mpPlans);
						    }
						    mpPositionInObject.AppendChild(mpPosition);
						    mpSubConstruction.AppendChild(mpPositionInObject);
					    }
					    else
					    {
						    // With no plan position, each level becomes its own Level element; an
						    // empty level list still yields an empty Levels element.
						    foreach (AllPositionInObject lvl_I in levels)
						    {
							    XmlNode Level = Doc.CreateElement("Level");
							    AddAttribute(Doc, Level, "Number", lvl_I.NumberLevel, false);
							    AddAttribute(Doc, Level, "Type", lvl_I.TypeLevelCode, false);

							    XmlNode mpPosition1 = Doc.CreateElement("Position");
							    AddAttribute(Doc, mpPosition1, "NumberOnPlan", lvl_I.NumberOnPlan, false);
							    String dir = obj.FileParent.GetDocDir(true);
							    string[] plans = ALLDocInfoItem.GetPlanFiles(dir, lvl_I.Id, "*.*");
							    if (plans.Length != 0)
							    {
								    XmlNode mpPlans = Doc.CreateElement("Plans");
								    foreach (string _i in plans)
								    {
									    string[] g = _i.Split(new char[] { '\\' });
									    string name = g[g.Length - 1];

									    string iFileN = dir + "\\" + name;
									    System.IO.File.Copy(iFileN, path + "\\" + name.Replace('#', '_'), true);

									    XmlNode mpPlan = Doc.CreateElement("Plan");
									    AddAttribute(Doc, mpPlan, "Name", "Requests_GZK_Realty\\" + name.Replace('#', '_'), false);
									    string[] g1 = name.Split(new char[] { '#' });
									    string scale = "1:1";
									    // For example, floor#200#b.png is copied as
									    // floor_200_b.png and gets the scale 1:200.
									    if (g1.Length == 3) scale = "1:" + g1[1];

									    AddAttribute(Doc, mpPlan, "Scale", scale, false);
									    mpPlans.AppendChild(mpPlan);
								    }
								    mpPosition1.AppendChild(mpPlans);
							    }
							    Level.AppendChild(mpPosition1);
							    mpLevels.AppendChild(Level);
						    }
						    mpPositionInObject.AppendChild(mpLevels);
						    mpSubConstruction.AppendChild(mpPositionInObject);
					    }
				    }
				    else
				    {
					    bool flag = false;
					    // Existing parts with no position entries get contour geometry the same
					    // way as new parts.
					    eEntity_Spatial_V6 esp1 = new eEntity_Spatial_V6(Doc, mpSubConstruction,
					        geomContourItem.GetContourList(_itm.Id, geomContourTypeObject.SubObject, _itm.oksNumberRecord),
					        CoordSys_GUID, coorname, coorzone, changeXY, false, out flag);
				    }

				    XmlNode mpEncumbrance = Doc.CreateElement("Encumbrance");
				    mpEncumbrance.InnerText = _itm.oksEncumbrance;
				    if (mpEncumbrance.InnerText != String.Empty)
					    mpSubConstruction.AppendChild(mpEncumbrance);

				    XmlNode mpDescription = Doc.CreateElement("Description");
				    mpDescription.InnerText = _itm.oksDescription;
				    if (mpDescription.InnerText != String.Empty)
					    mpSubConstruction.AppendChild(mpDescription);

				    // Existing parts are appended after every new part, keeping their order in the
				    // part list.
				    Parent.AppendChild(mpSubConstruction);
			    }
		    }
	    }
    }
}
