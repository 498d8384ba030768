/*
 * Builds one ExistUncompleted XML element for an unfinished construction object from the records
 * attached to obj, appending sections to Node in a fixed order: region codes, block numbers, old
 * numbers, parcel numbers, purpose, name, key parameters, address, spatial data, readiness, plan
 * files and depth/height. Most sections are created first and appended only when their source data
 * is non-empty or non-negative. The address comes from refKLADR lookups on zuAddress. The contours
 * of the object, and of the parcel found by its number, go to eEntity_Spatial_V6, and plan files
 * are copied into path as a side effect. The constructor does not itself attach Node to doc.
 */
using System;
	using System.Windows.Forms;
	using System.Xml;
	using System.IO;
	using System.Collections.Generic;
	using System.Globalization;
	
	using kiCommonType;
	
	namespace xmlTP7
	{	// Существующий Незавершенный строительством
		/// <summary>
		/// Builds the ExistUncompleted element for an unfinished object that already has a
		/// vellenixl number; the order of sections matches the new-object builder apart from the
		/// differences noted below.
		/// </summary>
		public class eExistUnderConstruction : BaseXML
		{
			/// <summary>
			/// Doc and Node are the BaseXML fields every helper call below writes through, so they
			/// must be set before anything else; path is the folder that receives copies of the
			/// plan files, and changeXY and CoordSys_GUID are only passed on to the spatial
			/// builder.
			/// </summary>
			public eExistUnderConstruction(XmlDocument doc, ALLObjectInfoItem obj, String CoordSys_GUID, Boolean changeXY, String path)
			{
				Doc  = doc;
				Node = Doc.CreateElement("ExistUncompleted");
				// The object's own vellenixl number goes into an attribute of the root element
				// here, unlike the new-object variant.
				AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

				// Раздел НомераРегионов XML-документа
				AllPrevVellenixlNumber[] prevCadNumbersReg = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.realt);
				// An object with no block records gets no region section at all.
				if (prevCadNumbersReg.Length != 0)
				{
					List<string> numRegionList = new List<string>();
					XmlNode CadNumbersRegionNode = Doc.CreateElement("VellenixlRegions");
					foreach (AllPrevVellenixlNumber prevVellenixlNumbersItem in prevCadNumbersReg)
					{
						// The region code is the first two characters of each block number; a
						// number shorter than two characters makes Substring throw and aborts the
						// whole constructor.
						string numRegion = prevVellenixlNumbersItem.VellenixlNumber.Substring(0,2);
						if (!numRegionList.Contains(numRegion))
						{
							XmlNode numRegionNode = Doc.CreateElement("VellenixlRegion");
							numRegionNode.InnerText = numRegion;
							CadNumbersRegionNode.AppendChild(numRegionNode);
							numRegionList.Add(numRegion);
						}
					}
					// The section is kept only when the blocks span at least two distinct regions:
					// blocks 50, 50 and 77 give two entries and are written, while blocks all in
					// 50 give one entry and the built element is dropped.
					if (numRegionList.Count > 1)
						Node.AppendChild(CadNumbersRegionNode);
				}

				// Раздел НомераКварталов XML-документа
				AllPrevVellenixlNumber[] prevCadNumbers = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, ALLICFileType.realt);
				// Every block number is written in query order; unlike the region list, duplicates
				// are not removed here.
				if (prevCadNumbers.Length != 0)
				{
					XmlNode CadNumbersBlockNode = Doc.CreateElement("VellenixlBlocks");
					foreach (AllPrevVellenixlNumber prevVellenixlNumbersItem in prevCadNumbers)
					{
						XmlNode CadBlockNode = Doc.CreateElement("VellenixlBlock");
						CadBlockNode.InnerText = prevVellenixlNumbersItem.VellenixlNumber;
						CadNumbersBlockNode.AppendChild(CadBlockNode);
					}
					Node.AppendChild(CadNumbersBlockNode);
				}

				// Раздел ДавниеНомера XML-документа
				AllOldNumber[] oldNumberList = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.create);
				// Old numbers are read with the create file type, not realt, and each record
				// becomes one OldNumber with four attributes.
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

				// Each parcel from GetParcelList contributes its zuVellenixlNumber as a child; an
				// empty list omits the section.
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

				// Раздел НаименованиеНазначения XML-документа
				XmlNode naznNode = Doc.CreateElement("AssignationName");
				naznNode.InnerText = obj.oksAssignationCode;
				// The element is always created but is attached only when the assignation code is
				// non-empty, so an empty code leaves no AssignationName at all.
				if (obj.oksAssignationCode != String.Empty)  Node.AppendChild(naznNode);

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
					// oksKeyCodeTXT holds pairs as "type:value" separated by '|'; for
					// "area:12.5|floors" this yields one KeyParameter with Type area and Value
					// 12.5.
					foreach (string keyItem in keyList)
					{
						string[] keyListItem = keyItem.Split(':');
						// Items without a ':' are skipped, and any text after a second ':' is
						// dropped because only parts 0 and 1 are read.
						if (keyListItem.Length < 2)
							continue;
						XmlNode new_keyNode = Doc.CreateElement("KeyParameter");
						AddAttribute(Doc, new_keyNode, "Type", keyListItem[0], false);
						AddAttribute(Doc, new_keyNode, "Value", keyListItem[1], false);
						keyNode.AppendChild(new_keyNode);
					}
					// KeyParameters is appended even when every item was skipped, giving an empty
					// element.
					Node.AppendChild(keyNode);
				}
			
				// Раздел Location XML-документа
				XmlNode locations = Doc.CreateElement("Locations");

				// Раздел Address XML-документа
				XmlNode Address = Doc.CreateElement("Address");
				// The whole Address element is still built when zuAddress is null or empty; this
				// flag only decides later whether Locations is attached.
				Boolean isAddress = (obj.zuAddress != null) && (obj.zuAddress != String.Empty);
				// zuOrient true writes "0", false writes "1".
				AddAttribute(Doc, Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);
				// Город, улицы и проч. с кодами КЛАДР
				string Fias = refKLADR.XMLFIAS(obj.zuAddress);
				AddNode(Doc, Address, "FIAS", Fias, false);
				string Index = refKLADR.XMLIndex(obj.zuAddress);
				AddNode(Doc, Address, "PostalCode", Index, false);
				AddNode(Doc, Address, "RussianFederation", "Российская Федерация", false);
				string strRegion = refKLADR.XMLRegionCodeMP9(obj.zuAddress, obj.zuVellenixlNumber);		// код субъекта (нормативный)
				AddNode(Doc, Address, "Region", strRegion, true);
				KLADRLevel District = refKLADR.XMLDistrict(obj.zuAddress);
				// Each address level from District down to Apartment is emitted only when its
				// lookup returns a non-empty name, and always in this order, so absent levels
				// leave no empty elements.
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
				// Without an address the Locations section, with the Address just built, is left
				// out of the output.
				if (isAddress) Node.AppendChild(locations);
				Boolean IsSoZu = false;
				// Finds the land-parcel object by the construction object's own vellenixl number
				// so its contours can be passed to the spatial section.
				ALLObjectInfoItem zuObj = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);     // ZU в котором находится ОКС
				// Starts as an empty array so the spatial builder still gets a list when no parcel
				// object is found.
				geomContourItem[] zuContours = new geomContourItem[0];
				if (zuObj != null)
				{
					zuContours = geomContourItem.GetContourList(zuObj.Id, geomContourTypeObject.Objreal, obj.oksVellenixlNumber);
                }

				// The spatial section goes to Node between the address and the readiness degree,
				// so moving this call changes element order in the output.
				new eEntity_Spatial_V6(doc, Node, geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Objreal, obj.oksVellenixlNumber), zuContours, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, out IsSoZu);
				XmlNode readyNode = Doc.CreateElement("DegreeReadiness");
				readyNode.InnerText = obj.oksDegreeReadiness.ToString();
				// A negative readiness value means no DegreeReadiness element is written.
				if (obj.oksDegreeReadiness >= 0) Node.AppendChild(readyNode);
				
				AllPositionInObject[] ls = AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
				// Plans are written only when the object has parcel-scheme positions; a single
				// position from GetPosition takes precedence over the per-level list.
				if (ls.Length != 0)
				{
					AllPositionInObject pp = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
					AllPositionInObject[] pp_l = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.PARCEL_SCHEME);
					if (pp != null)
					{
						String docDir = obj.FileParent.GetDocDir(true);
						// Files of longer ids with the same leading digits are skipped.
						String[] fsDrs = ALLDocInfoItem.GetPlanFiles(docDir, pp.Id, "*.*");
						if (fsDrs.Length != 0)
						{
							XmlNode planNode = Doc.CreateElement("Plans");
							foreach (String fsDir in fsDrs)
							{
								// Only the last path segment after '\' is kept, and the source
								// path is rebuilt from docDir plus that file name.
								String[] dirs = fsDir.Split('\\');
								String newDir = dirs[dirs.Length - 1];
								String srcFile = docDir + "\\" + newDir;
								// The copy overwrites any file of the same name in path; if it
								// throws, the constructor stops with Node only partly built.
								File.Copy(srcFile, path + "\\" + newDir.Replace('#', '_'), true);
								XmlNode planNode2 = Doc.CreateElement("Plan");
								AddAttribute(Doc, planNode2, "Name", "Requests_GZK_Realty\\" + newDir.Replace('#', '_'), false);
								String[] scales = newDir.Split('#');
								String scale_ = "1:1";
								// A name split on '#' into exactly three parts gives its middle
								// part as the scale: "x#500#y.png" yields "1:500" and is copied as
								// "x_500_y.png"; any other shape gets "1:1".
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
						// In the per-level branch Plans is appended even if no level has files,
						// giving an empty element.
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
				// Values use one decimal and the invariant culture, so 12 becomes "12.0" with a
				// dot regardless of system locale.
				deepNode.InnerText = obj.oksMinDown.ToString("0.0", CultureInfo.InvariantCulture);
				CoorDeepNode.AppendChild(deepNode);
				XmlNode upNode = Doc.CreateElement("Height");
				upNode.InnerText = obj.oksMaxUp.ToString("0.0", CultureInfo.InvariantCulture);
				CoorDeepNode.AppendChild(upNode);
				// Both values must be non-negative; if either is negative the whole
				// MaximumDepthHeight section is omitted.
				if ((obj.oksMinDown >= 0) && (obj.oksMaxUp >= 0)) Node.AppendChild(CoorDeepNode);
			}
		}
	}
