/*
 * Builds one XML element describing a property object, filling it from an object record, its
 * lookup tables and files on disk. The constructor appends children in a fixed order: the current
 * number, optional old and previous numbers, a structured address, the area with an optional
 * inaccuracy, and an optional position block with plan references. Plan files found for a position
 * are copied into the output directory as they are referenced. The finished node is then passed to
 * eSpecificLocation together with the document and the coordinate flag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using kiCommonType;

namespace xmlTP7 {
    /// <summary>
	/// Запрос сведений об уточнении характеристик объекта недвижимости (лист 6.7 Формата передачи XML сведений)
	/// 'эксплуатация автомобилей'
	/// </summary>
	public class eExChangeCar : BaseXML {
		/// <summary>
		/// Everything is done in the constructor: Doc and Node are set first, then filled. The path
		/// argument is the directory that receives copies of plan files, orient selects the
		/// AddressOrLocation value, and changeXY is only forwarded to eSpecificLocation.
		/// </summary>
		public eExChangeCar (string tagname, XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string metod, bool orient) {
			this.Doc = doc;
			// CreateElement gives a node that is not yet in the document tree; this constructor
			// only fills it with children.
			Node = Doc.CreateElement (tagname);

			// The current number is appended first, so it comes before every other child in the
			// output.
			XmlNode NodeVellenixlNumber = Doc.CreateElement ("VellenixlNumber");
			NodeVellenixlNumber.InnerText = obj.oksVellenixlNumber;
			Node.AppendChild(NodeVellenixlNumber);					

			// OldNumbers is written only when the lookup returns at least one entry; an empty
			// array leaves the element out. Each entry becomes one OldNumber element with four
			// attributes.
			AllOldNumber[] AN = AllOldNumber.GetOldNumber (((ALLBaseInfoItem)obj).Id, ALLICFileType.OksFile);
			if (AN.Length > 0) {
				XmlNode NodeOldNumbers = Doc.CreateElement ("OldNumbers");
				foreach (AllOldNumber tmpOldNum in AN) {
					XmlNode NodeOldNumber = Doc.CreateElement ("OldNumber");
					AddAttribute (Doc, NodeOldNumber, "Number", tmpOldNum.Number, true);
					AddAttribute (Doc, NodeOldNumber, "Type", tmpOldNum.Type_Number, true);
					AddAttribute (Doc, NodeOldNumber, "Date", tmpOldNum.DateXML, true);
					AddAttribute (Doc, NodeOldNumber, "Organ", tmpOldNum.Organ, true);
					NodeOldNumbers.AppendChild (NodeOldNumber);
				}
				Node.AppendChild (NodeOldNumbers);
			}

			// Same pattern as the old numbers. The children reuse the element name
			// VellenixlNumber, one for each previous number, in the order the lookup returns them.
			AllPrevVellenixlNumber[] APCN = AllPrevVellenixlNumber.GetPrevVellenixlNumber (((ALLBaseInfoItem)obj).Id, ALLICFileType.OksFile);
			if (APCN.Length > 0) {
				XmlNode NodePrevVellenixlNumbers = Doc.CreateElement ("PrevVellenixlNumbers");
				foreach (AllPrevVellenixlNumber tmpPrevVellenixlNumber in APCN) {
					XmlNode NodeVellenixlNumber1 = Doc.CreateElement ("VellenixlNumber");
					NodeVellenixlNumber1.InnerText = tmpPrevVellenixlNumber.VellenixlNumber;
					NodePrevVellenixlNumbers.AppendChild (NodeVellenixlNumber1);
				}
				Node.AppendChild (NodePrevVellenixlNumbers);
			}
			// Адрес итоговый
			XmlNode NodeAddress = Doc.CreateElement ("Address");
			// orient true gives "0" and false gives "1".
			AddAttribute(Doc, NodeAddress, "AddressOrLocation", orient ? "0" : "1", false);

			// Every address part below comes from obj.zuAddress through the refKLADR helpers.
			string FIAS = kiCommonType.refKLADR.XMLFIAS (obj.zuAddress);
			AddNode(Doc, NodeAddress, "FIAS", FIAS, false);

			string PostCode = refKLADR.XMLIndex (obj.zuAddress);
			AddNode(Doc, NodeAddress, "PostalCode", PostCode, false);

			AddNode(Doc, NodeAddress, "RussianFederation", "Российская Федерация", false);

			// The region code is the only address part that also uses the object's
			// zuVellenixlNumber, not just the address.
			string CodeByKLADR = kiCommonType.refKLADR.XMLRegionCodeMP9 (obj.zuAddress, obj.zuVellenixlNumber);
			AddNode(Doc, NodeAddress, "Region", CodeByKLADR, true);

			// Each address level is appended only when its name is not empty. Because the appends
			// run in sequence, the output order is fixed: District, City, UrbanDistrict,
			// SovietVillage, Locality, Street, Level1 to Level3, Apartment.
			KLADRLevel Level = kiCommonType.refKLADR.XMLDistrict (obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeDistrict = Doc.CreateElement ("District");
				AddAttribute(Doc, NodeDistrict, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeDistrict, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeDistrict);
			}			

			Level = kiCommonType.refKLADR.XMLCity (obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeCity = Doc.CreateElement ("City");
				AddAttribute(Doc, NodeCity, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeCity, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeCity);
			}

			Level = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeUrbanDistrict = Doc.CreateElement ("UrbanDistrict");
				AddAttribute(Doc, NodeUrbanDistrict, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeUrbanDistrict, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeUrbanDistrict);
			}

			Level = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeSovietVillage = Doc.CreateElement ("SovietVillage");
				AddAttribute(Doc, NodeSovietVillage, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeSovietVillage, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeSovietVillage);
			}

			Level = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeLocality = Doc.CreateElement ("Locality");
				AddAttribute(Doc, NodeLocality, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeLocality, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeLocality);
			}

			Level = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeStreet = Doc.CreateElement ("Street");
				AddAttribute(Doc, NodeStreet, "Name", Level.NameLevel, false);
				AddAttribute(Doc, NodeStreet, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeStreet);
			}

			// From Level1 through Apartment the level name goes into a "Value" attribute rather
			// than "Name".
			Level = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeLevel1 = Doc.CreateElement ("Level1");
				AddAttribute(Doc, NodeLevel1, "Value", Level.NameLevel, false);
				AddAttribute(Doc, NodeLevel1, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeLevel1);
			}

			Level = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeLevel2 = Doc.CreateElement ("Level2");
				AddAttribute(Doc, NodeLevel2, "Value", Level.NameLevel, false);
				AddAttribute(Doc, NodeLevel2, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeLevel2);
			}

			Level = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeLevel3 = Doc.CreateElement ("Level3");
				AddAttribute(Doc, NodeLevel3, "Value", Level.NameLevel, false);
				AddAttribute(Doc, NodeLevel3, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeLevel3);
			}

			Level = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
			if (!Level.isEmptyName) {
				XmlNode NodeApartment = Doc.CreateElement ("Apartment");
				AddAttribute(Doc, NodeApartment, "Value", Level.NameLevel, false);
				AddAttribute(Doc, NodeApartment, "Type", Level.TypeLevel, false);
				NodeAddress.AppendChild (NodeApartment);
			}

			// Other and Note are added after all level elements, so they end the Address block.
			string other = kiCommonType.refKLADR.XMLOther (obj.zuAddress);			
			AddNode(Doc, NodeAddress, "Other", other, false);

			string note = kiCommonType.refKLADR.XMLNote (obj.zuAddress);
			AddNode(Doc, NodeAddress, "Note", note, false);

			// Address is attached only after all its children are built. It follows the number
			// blocks in the output.
			Node.AppendChild (NodeAddress);

			XmlNode NArea = Doc.CreateElement ("Area");
			// The area is rounded to one decimal, and any comma separator becomes a dot. For
			// example, 12.34 formats as "12.3", or "12,3" under a comma culture, and is written as
			// "12.3".
			NArea.InnerText = obj.oksSquare.ToString ("0.0").Replace(',', '.');
			
			// Inaccuracy is created here but attached only when an error text exists.
			XmlNode NInaccuracy = Doc.CreateElement ("Inaccuracy");

			// The result nests an Area inside an Area: the outer element holds the value element
			// and, optionally, Inaccuracy.
			XmlNode NodeAreaDetail = Doc.CreateElement ("Area");
			NodeAreaDetail.AppendChild (NArea);
			
			//Значение погрешности в определении площади объекта. Приводится только при наличии погрешности. Для объекта, информация о котором уточняется или подтверждается в результате кадастровых работ: при наличии акта согласования границ части согласуемого земельного участка, отображающих пересечением границ такого земельного участка и объекта, или акта обследования в отношении объекта, для которого орган технического учета и технической инвентаризации отсутствовал до 1 января 2013 г., - указывается величина допустимой погрешности, а в иных случаях - величина предельного минимального расстояния до зданий, строений, сооружений, расположенных на смежных земельных участках, в пределах которого могут располагаться характерные точки ординат и (или) поворотных точек контура такого объекта. В отношении рас-                   положенных в одном контуре зданий, сооружений, объектов незавершенного строительства - указывается максимальное значение из установленных для них в соответствии с частями 13 и (или) 15 статьи 33  Федерального закона "О государственной регистрации недвижимости".
			if (obj.oksErrorStr != String.Empty) {
				// The error text is copied as it is, without any number formatting.
				NInaccuracy.InnerText = obj.oksErrorStr;
				NodeAreaDetail.AppendChild (NInaccuracy);
			}

			Node.AppendChild (NodeAreaDetail);

			// Positions is used only for its count. With no positions, the whole PositionInObject
			// block is skipped.
			AllPositionInObject[] Positions = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.CapitalConstruction);
			
			if (Positions.Length > 0) {
				XmlNode NodePosition = Doc.CreateElement ("PositionInObject");
				XmlNode NodePositionDetail = Doc.CreateElement ("Position");
				
				// A single Position from GetPosition takes the first branch. When it returns null,
				// the per-level list from GetLevels is used instead.
				AllPositionInObject Position = AllPositionInObject.GetPosition(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.CapitalConstruction);
				AllPositionInObject[] Levels = AllPositionInObject.GetLevels(((ALLBaseInfoItem)obj).Id, ALLTypePositionInObject.CapitalConstruction);
			
				if (Position != null) {
					AddAttribute(Doc, NodePositionDetail, "NumberOnPlan", Position.NumberOnPlan, false); //Номер на плане участка, здания (сооружения, объекта незавершенного строительства) расположения помещения
					
					// Plan files are looked up in the parent file's document directory, filtered
					// by this position's Id.
					string path_plan = obj.FileParent.GetDocDir(true);
					string[] planes = ALLDocInfoItem.GetPlanFiles(path_plan, Position.Id, "*.*");
                    if (planes.Length > 0) {
						XmlNode NodePlans = Doc.CreateElement ("Plans");
						foreach (string curPlanFile in planes) {
							// Only the file name after the last backslash is kept, and it is
							// rejoined to path_plan to form the source path.
							string[] split_path1 = curPlanFile.Split(new char[]{'\\'});
							string name_f1 = split_path1[split_path1.Length - 1];
							string name_f1_plan = path_plan + "\\" + name_f1;
							// The copy overwrites any file with the same name in path. '#' becomes
							// '_' both in the copied name and in the Name attribute, so the two
							// match.
							System.IO.File.Copy(name_f1_plan, path + "\\" + name_f1.Replace('#', '_'), true);
							XmlNode NodePlan = Doc.CreateElement ("Plan");
							AddAttribute(Doc, NodePlan, "Name", "Requests_GZK_Realty\\" + name_f1.Replace('#', '_'), false);
							// The scale comes from the unmodified name. For example,
							// "plan#500#a.png" splits into three parts and gives "1:500" (the file
							// is written as "plan_500_a.png"). Any other part count keeps "1:1".
							string[] name_plan = name_f1.Split(new char[]{'#'});
							string scale = "1:1";
							if (name_plan.Length == 3) scale = "1:" + name_plan[1];
                            AddAttribute(Doc, NodePlan, "Scale", scale, false);
                            NodePlans.AppendChild(NodePlan);
						}
						NodePositionDetail.AppendChild (NodePlans);
					}
					
					// In this branch PositionInObject is always appended, even when no plan files
					// were found.
					NodePosition.AppendChild (NodePositionDetail);
					Node.AppendChild (NodePosition);
				} else {
					// NodePosition1 stays null unless at least one level is processed. This is
					// later used to decide whether to attach PositionInObject.
					XmlNode NodePosition1 = null;
					
					// Each level gets its own Level element with Number and Type, holding one
					// nested Position. Its plan files are handled the same way as in the
					// single-position branch.
					foreach (AllPositionInObject curPosition in Levels) {
						NodePosition1 = Doc.CreateElement ("Level");
						AddAttribute(Doc, NodePosition1, "Number", curPosition.NumberLevel, false);
						AddAttribute(Doc, NodePosition1, "Type", curPosition.TypeLevelCode, false);

						XmlNode NodePosition2 = Doc.CreateElement ("Position");
						AddAttribute(Doc, NodePosition2, "NumberOnPlan", curPosition.NumberOnPlan, false);
						
						// The document directory is looked up again for each level; only the
						// position Id changes between iterations.
						string path_plan = obj.FileParent.GetDocDir(true);
						string[] planes = ALLDocInfoItem.GetPlanFiles(path_plan, curPosition.Id, "*.*");
						if (planes.Length > 0) {
							XmlNode NodePlans = Doc.CreateElement ("Plans");
							foreach (string curPlanFile in planes) {
								string[] split_path1 = curPlanFile.Split(new char[]{'\\'});
								string name_f1 = split_path1[split_path1.Length - 1];
								string name_f1_plan = path_plan + "\\" + name_f1;
								System.IO.File.Copy(name_f1_plan, path + "\\" + name_f1.Replace('#', '_'), true);
								XmlNode NodePlan = Doc.CreateElement ("Plan");
								AddAttribute(Doc, NodePlan, "Name", "Requests_GZK_Realty\\" + name_f1.Replace('#', '_'), false);
								string[] name_plan = name_f1.Split(new char[]{'#'});
								string scale = "1:1";
								if (name_plan.Length == 3) scale = "1:" + name_plan[1];
								AddAttribute(Doc, NodePlan, "Scale", scale, false);
								NodePlans.AppendChild (NodePlan);
							}
							NodePosition2.AppendChild (NodePlans);
						}
						
						NodePosition1.AppendChild (NodePosition2);
						NodePosition.AppendChild (NodePosition1);
					}
					// If Levels was empty, PositionInObject is never attached, although Positions
					// had entries.
					if (NodePosition1 != null) {
						Node.AppendChild (NodePosition);
					}
				}
			}

			// Called last, after all elements above are appended to Node. The instance is not
			// stored anywhere.
			eSpecificLocation eSL = new eSpecificLocation (doc, Node, obj, changeXY);

		}

	}
}
