/*
 * Builds one NewUncompleted XML element for an unfinished construction object that has no number
 * of its own yet, reading the object's stored records and appending sections to Node in a fixed
 * order. The order runs: region codes, block numbers, old numbers, parcel numbers, method,
 * previous numbers, purpose, name, key parameters, address, spatial data, readiness, plan files
 * and depth/height. Region and block sections come from the realt number records, while old and
 * previous numbers come from the create records. Address parts come from refKLADR lookups on
 * zuAddress, contours go to eEntity_Spatial_V6, and plan files are copied into path. The
 * constructor does not itself attach Node to doc.
 */
using System;
	using System.Xml;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.IO;
	using System.Globalization;
	
	using alvaVel;
	using kiCommonType;
	
	namespace xmlTP7
	{	// Незавершенный строительством
		public class eNewUnderConstruction : BaseXML
		{
			/// <summary>
			/// Doc and Node must be assigned first because every later helper writes into them;
			/// path must name an existing folder when the object has plan files, since files are
			/// copied there.
			/// </summary>
			public eNewUnderConstruction(XmlDocument doc,
										 ALLObjectInfoItem obj,
										 String CoordSys_GUID,
										 Boolean changeXY,
										 String metod, String path)
			{
				Doc  = doc;
				Node = Doc.CreateElement("NewUncompleted");

				// Раздел НомераРегионов XML-документа
				AllPrevVellenixlNumber[] prevCadNumbersReg = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.realt);
				// With no realt block records neither the region nor the block section is
				// produced.
				if (prevCadNumbersReg.Length != 0)
				{
					List<string> numRegionList = new List<string>();
					XmlNode CadNumbersRegionNode = Doc.CreateElement("VellenixlRegions");
					foreach (AllPrevVellenixlNumber prevVellenixlNumbersItem in prevCadNumbersReg)
					{
						// Takes the first two characters of each vellenixl number as its region
						// code; a number shorter than two characters makes Substring throw.
						string numRegion = prevVellenixlNumbersItem.VellenixlNumber.Substring(0,2);
						// The list keeps each region code once, so three blocks in regions 50, 50
						// and 77 give two VellenixlRegion entries.
						if (!numRegionList.Contains(numRegion))
						{
							XmlNode numRegionNode = Doc.CreateElement("VellenixlRegion");
							numRegionNode.InnerText = numRegion;
							CadNumbersRegionNode.AppendChild(numRegionNode);
							numRegionList.Add(numRegion);
						}
					}
					// One distinct region leaves the region list out of the output; it appears
					// only for objects spanning several regions.
					if (numRegionList.Count > 1)
						Node.AppendChild(CadNumbersRegionNode);
				}

				// Раздел НомераКварталов XML-документа
				string Region = "00";
				// This query repeats the one used for regions, so both sections describe the same
				// records.
				AllPrevVellenixlNumber[] prevCadNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.realt);
				if (prevCadNumbers.Length != 0)
				{
					XmlNode CadNumbersBlockNode = Doc.CreateElement("VellenixlBlocks");
					foreach (AllPrevVellenixlNumber prevVellenixlNumbersItem in prevCadNumbers)
					{
						XmlNode CadBlockNode = Doc.CreateElement("VellenixlBlock");
						CadBlockNode.InnerText = prevVellenixlNumbersItem.VellenixlNumber;
						CadNumbersBlockNode.AppendChild(CadBlockNode);
						// Region ends up holding the first two characters of the last block, or
						// stays "00" when there are none; a block number shorter than two
						// characters throws here too.
						Region = prevVellenixlNumbersItem.VellenixlNumber.Substring(0, 2);
					}
					Node.AppendChild(CadNumbersBlockNode);
				}

				// Раздел ДавниеНомера XML-документа
				AllOldNumber[] oldNumberList = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.create);
				if (oldNumberList.Length != 0)
				{
					XmlNode oldNumbersNode = Doc.CreateElement("OldNumbers");
					foreach (AllOldNumber oldNumber in oldNumberList)
					{
						XmlNode numberNode = Doc.CreateElement("OldNumber");
						AddAttribute(Doc, numberNode, "Number", oldNumber.Number, true);
						AddAttribute(Doc, numberNode, "Type", oldNumber.Type_Number, true);
						AddAttribute(Doc, numberNode, "Date", oldNumber.DateXML, true);
						AddAttribute(Doc, numberNode, "Organ", oldNumber.Organ, true);
						oldNumbersNode.AppendChild(numberNode);
					}
					Node.AppendChild(oldNumbersNode);
				}

				// Parcel numbers are listed in the order GetParcelList returns them.
				ALLParcelInfoItem[] parcelList = obj.GetParcelList();
				if (parcelList.Length != 0)
				{
					XmlNode parentNode = Doc.CreateElement("ParentVellenixlNumbers");
					foreach (ALLParcelInfoItem parcelItem in parcelList)
					{
						XmlNode cadNode = Doc.CreateElement("VellenixlNumber");
						cadNode.InnerText = parcelItem.zuVellenixlNumber;
						parentNode.AppendChild(cadNode);
					}
					Node.AppendChild(parentNode);
				}

				// The Method element is filled from oksGetMetod on the object, not from the metod
				// parameter, and is skipped when that field is empty.
				if (obj.oksGetMetod != String.Empty)
				{
					XmlNode mtdNode = Doc.CreateElement("Method");
					mtdNode.InnerText = obj.oksGetMetod;
					Node.AppendChild(mtdNode);
				}

				// Раздел КадастровыйНомер XML-документа
				AllPrevVellenixlNumber[] prevCadNumbersProps = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.create);
				// Previous numbers use the create file type, so they are a different set from the
				// realt blocks above.
				if (prevCadNumbersProps.Length != 0)
				{
					XmlNode prevNode = Doc.CreateElement("PrevVellenixlNumbers");
					foreach (AllPrevVellenixlNumber prevVellenixlNumbersItem in prevCadNumbersProps)
					{
						XmlNode newNode = Doc.CreateElement("VellenixlNumber");
						newNode.InnerText = prevVellenixlNumbersItem.VellenixlNumber;
						prevNode.AppendChild(newNode);
					}
					Node.AppendChild(prevNode);
				}
				
				// Раздел НаименованиеНазначения XML-документа
				XmlNode naznNode = Doc.CreateElement("AssignationName");
				naznNode.InnerText = obj.oksAssignationCode;
				// Here AssignationName is appended unconditionally, so an empty code still
				// produces an empty element.
				Node.AppendChild(naznNode);

				if (obj.oksName != String.Empty)
				{
					// Раздел НаименованиеОбъектаНед XML-документа
					XmlNode nameNode = Doc.CreateElement("Name");
					nameNode.InnerText = obj.oksName;
					Node.AppendChild(nameNode);
				}

				if (obj.oksKeyCodeTXT != String.Empty)
				{
					// Раздел ХарактеристикиОбъекта XML-документа
					string[] keyList = obj.oksKeyCodeTXT.Split('|');
					XmlNode keyNode = Doc.CreateElement("KeyParameters");
					// Each '|'-separated item gives at most one KeyParameter: "floors:3" becomes
					// Type floors, Value 3, and any text after a second ':' is dropped.
					foreach (string keyItem in keyList)
					{
						// An item without a ':' is skipped.
						string[] keyListItem = keyItem.Split(':');
						if (keyListItem.Length < 2)
							continue;
						XmlNode new_keyNode = Doc.CreateElement("KeyParameter");
						AddAttribute(Doc, new_keyNode, "Type", keyListItem[0], false);
						AddAttribute(Doc, new_keyNode, "Value", keyListItem[1], false);
						keyNode.AppendChild(new_keyNode);
					}
					Node.AppendChild(keyNode);
				}
			
				// Раздел Location XML-документа
				XmlNode locations = Doc.CreateElement("Locations");

				// Раздел Address XML-документа
				XmlNode Address = Doc.CreateElement("Address");
				// The address is built the same way whether or not zuAddress holds text; the "0"
				// or "1" flag follows zuOrient.
				AddAttribute(Doc, Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
				string Fias = refKLADR.XMLFIAS(obj.zuAddress);
				AddNode(Doc, Address, "FIAS", Fias, false);
				string Index = refKLADR.XMLIndex(obj.zuAddress);
				AddNode(Doc, Address, "PostalCode", Index, false);
				AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
				string strRegion = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);		// код субъекта (нормативный)
				AddNode(Doc, Address, "Region", strRegion, true);
				// Every KLADR level from District to Apartment is attached only when its name is
				// non-empty, keeping a fixed order.
				KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
				if (!District.isEmptyName)
				{
					XmlNode District_Node = Doc.CreateElement("District");
					AddAttribute(Doc, District_Node, "Name", District.NameLevel, false);
					AddAttribute(Doc, District_Node, "Type", District.TypeLevel, false);
					Address.AppendChild(District_Node);
				}
				KLADRLevel City = refKLADR.XMLCity(obj.zuAddress);
				if (!City.isEmptyName)
				{
					XmlNode City_Node = Doc.CreateElement("City");
					AddAttribute(Doc, City_Node, "Name", City.NameLevel, false);
					AddAttribute(Doc, City_Node, "Type", City.TypeLevel, false);
					Address.AppendChild(City_Node);
				}
				KLADRLevel UrbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
				if (!UrbanDistrict.isEmptyName)
				{
					XmlNode UrbanDistrict_Node = Doc.CreateElement("UrbanDistrict");
					AddAttribute(Doc, UrbanDistrict_Node, "Name", UrbanDistrict.NameLevel, false);
					AddAttribute(Doc, UrbanDistrict_Node, "Type", UrbanDistrict.TypeLevel, false);
					Address.AppendChild(UrbanDistrict_Node);
				}
				KLADRLevel Soviet = refKLADR.XMLSoviet(obj.zuAddress);
				if (!Soviet.isEmptyName)
				{
					XmlNode Soviet_Node = Doc.CreateElement("SovietVillage");
					AddAttribute(Doc, Soviet_Node, "Name", Soviet.NameLevel, false);
					AddAttribute(Doc, Soviet_Node, "Type", Soviet.TypeLevel, false);
					Address.AppendChild(Soviet_Node);
				}
				KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
				if (!Location.isEmptyName)
				{
					XmlNode Location_Node = Doc.CreateElement("Locality");
					AddAttribute(Doc, Location_Node, "Name", Location.NameLevel, false);
					AddAttribute(Doc, Location_Node, "Type", Location.TypeLevel, false);
					Address.AppendChild(Location_Node);
				}
				KLADRLevel Street = refKLADR.XMLStreet(obj.zuAddress);
				if (!Street.isEmptyName)
				{
					XmlNode Street_Node = Doc.CreateElement("Street");
					AddAttribute(Doc, Street_Node, "Name", Street.NameLevel, false);
					AddAttribute(Doc, Street_Node, "Type", Street.TypeLevel, false);
					Address.AppendChild(Street_Node);
				}
				KLADRLevel Level1 = refKLADR.XMLLevel1(obj.zuAddress);
				if (!Level1.isEmptyName)
				{
					XmlNode Level1_Node = Doc.CreateElement("Level1");
					AddAttribute(Doc, Level1_Node, "Value", Level1.NameLevel, false);
					AddAttribute(Doc, Level1_Node, "Type", Level1.TypeLevel, false);
					Address.AppendChild(Level1_Node);
				}
				KLADRLevel Level2 = refKLADR.XMLLevel2(obj.zuAddress);
				if (!Level2.isEmptyName)
				{
					XmlNode Level2_Node = Doc.CreateElement("Level2");
					AddAttribute(Doc, Level2_Node, "Value", Level2.NameLevel, false);
					AddAttribute(Doc, Level2_Node, "Type", Level2.TypeLevel, false);
					Address.AppendChild(Level2_Node);
				}
				KLADRLevel Level3 = refKLADR.XMLLevel3(obj.zuAddress);
				if (!Level3.isEmptyName)
				{
					XmlNode Level3_Node = Doc.CreateElement("Level3");
					AddAttribute(Doc, Level3_Node, "Value", Level3.NameLevel, false);
					AddAttribute(Doc, Level3_Node, "Type", Level3.TypeLevel, false);
					Address.AppendChild(Level3_Node);
				}
				KLADRLevel Apartment = refKLADR.XMLApartment(obj.zuAddress);
				if (!Apartment.isEmptyName)
				{
					XmlNode Apartment_Node = Doc.CreateElement("Apartment");
					AddAttribute(Doc, Apartment_Node, "Value", Apartment.NameLevel, false);
					AddAttribute(Doc, Apartment_Node, "Type", Apartment.TypeLevel, false);
					Address.AppendChild(Apartment_Node);
				}
				string Other = refKLADR.XMLOther(obj.zuAddress);
				AddNode(Doc, Address, "Other", Other, false);
				string Note = refKLADR.XMLNote(obj.zuAddress);
				AddNode(Doc, Address, "Note", Note, false);

				locations.AppendChild(Address);
				// Locations is attached unconditionally here, even for an empty address.
				Node.AppendChild(locations);
				Boolean IsSoZu = false;
				// Only the object's own contours are passed, with no parcel contour list; the
				// spatial output lands in Node after Locations.
				new eEntity_Spatial_V6(doc, Node,                                                           // РАЗДЕЛ ЗЕМЕЛЬНОГО УЧАСТКА 'КонтурЗУ'
									   geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Objreal, obj.oksVellenixlNumber), CoordSys_GUID,
									   obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, true, out IsSoZu);
				XmlNode readyNode = Doc.CreateElement("DegreeReadiness");
				readyNode.InnerText = obj.oksDegreeReadiness.ToString();
				// A negative readiness degree suppresses the element.
				if (obj.oksDegreeReadiness >= 0) Node.AppendChild(readyNode);
				
				AllPositionInObject[] ls = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
				if (ls.Length != 0)
				{
					AllPositionInObject pp = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
					AllPositionInObject[] pp_l = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
					// When GetPosition finds a single scheme position its files alone are used;
					// otherwise every level from GetLevels is scanned.
					if (pp != null)
					{
						String docDir = obj.FileParent.GetDocDir(true);
						// Plan files are picked by the prefix "PlanPosition" plus the position id,
						// skipping names where another digit follows the id.
						String[] fsDrs = ALLDocInfoItem.GetPlanFiles(docDir, pp.Id, "*.*");
						if (fsDrs.Length != 0)
						{
							XmlNode planNode = Doc.CreateElement("Plans");
							foreach (String fsDir in fsDrs)
							{
								// The file name is taken as the last segment after '\' and joined
								// back onto docDir to form the copy source.
								String[] dirs = fsDir.Split('\\');
								String newDir = dirs[dirs.Length - 1];
								String srcFile = docDir + "\\" + newDir;
								// '#' in the name becomes '_' both in the copied file and in the
								// Name attribute, and an existing copy is overwritten.
								File.Copy(srcFile, path + "\\" + newDir.Replace('#', '_'), true);
								XmlNode planNode2 = Doc.CreateElement("Plan");
								AddAttribute(Doc, planNode2, "Name", "Requests_GZK_Realty\\" + newDir.Replace('#', '_'), false);
								// Exactly three '#'-parts give a scale from the middle part, e.g.
								// "a#1000#b.tif" gives "1:1000"; other names default to "1:1".
								String[] scales = newDir.Split('#');
								String scale_ = "1:1";
								if (scales.Length == 3) scale_ = "1:" + scales[1];
								AddAttribute(Doc, planNode2, "Scale", scale_, false);
								AddAttribute(Doc, planNode2, "Number", pp.NumberLevel, true);
								AddAttribute(Doc, planNode2, "Type", pp.TypeLevelCode, true);
								planNode.AppendChild(planNode2);
							}
							Node.AppendChild(planNode);
						}
					}
					else
					{
						// Plans is created before the loop and appended even when no level yields
						// files.
						XmlNode planNode = Doc.CreateElement("Plans");
						foreach (AllPositionInObject ls_item in pp_l)
						{
							String docDir = obj.FileParent.GetDocDir(true);
							String[] fsDrs = ALLDocInfoItem.GetPlanFiles(docDir, ls_item.Id, "*.*");
							if (fsDrs.Length != 0)
							{
								foreach (String fsDir in fsDrs)
								{
									String[] dirs = fsDir.Split('\\');
									String newDir = dirs[dirs.Length - 1];
									String srcFile = docDir + "\\" + newDir;
									File.Copy(srcFile, path + "\\" + newDir.Replace('#', '_'), true);
									XmlNode planNode2 = Doc.CreateElement("Plan");
									AddAttribute(Doc, planNode2, "Name", "Requests_GZK_Realty\\" + newDir.Replace('#', '_'), false);
									String[] scales = newDir.Split('#');
									String scale_ = "1:1";
									if (scales.Length == 3) scale_ = "1:" + scales[1];
									AddAttribute(Doc, planNode2, "Scale", scale_, false);
									AddAttribute(Doc, planNode2, "Number", ls_item.NumberLevel, true);
									AddAttribute(Doc, planNode2, "Type", ls_item.TypeLevelCode, true);
									planNode.AppendChild(planNode2);
								}
							}
						}
						Node.AppendChild(planNode);
					}
				}

				XmlNode CoorDeepNode = Doc.CreateElement("MaximumDepthHeight");
				XmlNode deepNode = Doc.CreateElement("Depth");
				// Formatting with "0.0" and the invariant culture turns 3.14 into "3.1" with a dot
				// separator.
				deepNode.InnerText = obj.oksMinDown.ToString("0.0", CultureInfo.InvariantCulture);
				CoorDeepNode.AppendChild(deepNode);
				XmlNode upNode = Doc.CreateElement("Height");
				upNode.InnerText = obj.oksMaxUp.ToString("0.0", CultureInfo.InvariantCulture);
				CoorDeepNode.AppendChild(upNode);
				// The depth/height pair is written only when both values are zero or greater.
				if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0)) Node.AppendChild(CoorDeepNode);
			}
		}
	}
