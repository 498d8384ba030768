/*
 * Builds the ExistConstruction XML element for one construction object by reading its registry
 * data, address levels, plan files and contours and appending child elements to a node created in
 * the given document. Most optional sections are built first and appended only when their data is
 * present, so the order of sections in the output follows the order of the constructor's steps.
 * Geometry and extended sub-constructions are passed to eEntity_Spatial_V6 and eExtSubConstruction
 * along with the same document and node. Plan files are copied into the output folder passed as
 * path while their names are written into the XML. eSubConstruction wraps a construction's number
 * and its extended sub-construction entries in a SubConstructions element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;
using System.IO;
using System.Windows.Forms;

namespace xmlTP6
{
	public class eExistConstruction : BaseXML
	{
		/// <summary>
		/// Doc and Node must be set first, because every later step creates elements through Doc
		/// and appends them under Node. The path argument is the folder that plan files are copied
		/// into, and changeXY swaps X and Y when writing coordinates.
		/// </summary>
		public eExistConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path)
		{

			this.Doc = doc;
			this.Node = this.Doc.CreateElement("ExistConstruction");

			//Кадастровый номер
			this.AddAttribute(this.Doc, this.Node, "VellenixlNumber", obj.oksVellenixlNumber, true);


			//КадастровыеКварталы(список)
			AllPrevVellenixlNumber[] CadNumBlocks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,
    ALLICFileType.CP);
			if (CadNumBlocks.Length > 0)
			{
				//Кадастровые регионы
				List<string> regions = new List<string>();
				// Each block number contributes its first two characters as a region, and the list
				// keeps each region only once. The region list is attached only when there are at
				// least two distinct regions: blocks "77:01..." and "50:02..." give two regions
				// and are written, while blocks that all start with "77" are not.
				XmlNode elements = this.Doc.CreateElement("VellenixlRegions");
				foreach (AllPrevVellenixlNumber CN_KVARTAL in CadNumBlocks)
				{
					string cadRegion = "";
					cadRegion = CN_KVARTAL.VellenixlNumber.Substring(0, 2);
					if (!regions.Contains(cadRegion))
					{
						XmlNode node = this.Doc.CreateElement("VellenixlRegion");
						node.InnerText = cadRegion;
						elements.AppendChild(node);
						regions.Add(cadRegion);
					}
				}
				if (regions.Count > 1)
					Node.AppendChild(elements);

			}
			// The block numbers are read again with the same arguments, and every block is listed
			// in its full form without removing duplicates.
			CadNumBlocks = AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id,
ALLICFileType.CP);
			if (CadNumBlocks.Length > 0)
			{
				XmlNode elements = this.Doc.CreateElement("VellenixlBlocks");
				foreach (AllPrevVellenixlNumber CN_KVARTAL in CadNumBlocks)
				{
					XmlNode node = this.Doc.CreateElement("VellenixlBlock");
					node.InnerText = CN_KVARTAL.VellenixlNumber;
					elements.AppendChild(node);
				}
				Node.AppendChild(elements);
			}

			//СтарыйНомер(список)
			AllOldNumber[] OLD_NUMBERlIST_oks = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.OKSCP); //Предыдущий кадастровый номер
			if (OLD_NUMBERlIST_oks.Length > 0)
			{
				XmlNode OldNums = this.Doc.CreateElement("OldNumbers");
				foreach (AllOldNumber OLD_OKS in OLD_NUMBERlIST_oks)
				{
					XmlNode OldNum = this.Doc.CreateElement("OldNumber");
					this.AddAttribute(this.Doc, OldNum, "Number", OLD_OKS.Number, true);
					this.AddAttribute(this.Doc, OldNum, "Type", OLD_OKS.Type_Number, true);
					this.AddAttribute(this.Doc, OldNum, "Date", OLD_OKS.DateXML, true);
					this.AddAttribute(this.Doc, OldNum, "Organ", OLD_OKS.Organ, true);
					OldNums.AppendChild(OldNum);
				}
				Node.AppendChild(OldNums);
			}

			//КадастровыйНомерРодительскогоЗУ(список)
			ALLParcelInfoItem[] parcels = obj.GetParcelList();
			if (parcels.Length > 0)
			{
				XmlNode ParentVellenixlNumbers = this.Doc.CreateElement("ParentVellenixlNumbers");
				foreach (ALLParcelInfoItem parcel in parcels)
				{
					XmlNode ParentVellenixlNumber = this.Doc.CreateElement("VellenixlNumber");
					ParentVellenixlNumber.InnerText = parcel.zuVellenixlNumber;
					ParentVellenixlNumbers.AppendChild(ParentVellenixlNumber);
				}
				Node.AppendChild(ParentVellenixlNumbers);
			}

			//ИмяПодчиненности
			XmlNode AssignationName = this.Doc.CreateElement("AssignationName");
			AssignationName.InnerText = obj.oksAssignationCode;
			if (obj.oksAssignationCode != String.Empty)
				this.Node.AppendChild(AssignationName);

			//Наименование
			if (obj.oksName != String.Empty)
			{
				XmlNode Name = this.Doc.CreateElement("Name");
				Name.InnerText = obj.oksName;
				this.Node.AppendChild(Name);
			}


			//ХарактеристикаЭкслуатации
			if (obj.oksYearBuilt != String.Empty || obj.oksYearUsed != String.Empty)
			{
				XmlNode ExploitationChar = this.Doc.CreateElement("ExploitationChar");
				AddAttribute(this.Doc, ExploitationChar, "YearBuilt", obj.oksYearBuilt, true);
				AddAttribute(this.Doc, ExploitationChar, "YearUsed", obj.oksYearUsed, true);
				this.Node.AppendChild(ExploitationChar);
			}

			if (obj.oksFloors != String.Empty || obj.oksUnFloors != String.Empty)
			{
				XmlNode FLOORS = this.Doc.CreateElement("Floors");
				AddAttribute(this.Doc, FLOORS, "Floors", obj.oksFloors, true);
				AddAttribute(this.Doc, FLOORS, "UndergroundFloors", obj.oksUnFloors, true);
				this.Node.AppendChild(FLOORS);
			}


			//КлючевыеПараметры
			string keyParameters_oks_UZ = obj.oksKeyCodeTXT;
			// An empty parameter string produces no KeyParameters element. A non-empty string
			// whose pairs all lack ':' still produces an empty KeyParameters element.
			if (keyParameters_oks_UZ != String.Empty)
			{
				// Parameters are stored as "Type:Value" pairs joined by '|', e.g. "01:12.5|02:3"
				// gives two KeyParameter elements. A pair without ':' is skipped.
				string[] KeyTypeValue = keyParameters_oks_UZ.Split('|');
				XmlNode KeyParameters = this.Doc.CreateElement("KeyParameters");
				foreach (string keyTypeValue in KeyTypeValue)
				{
					string[] tmp = keyTypeValue.Split(':');
					// Only the first two parts are used, so "01:12:5" is written with Type "01"
					// and Value "12".
					if (tmp.Length < 2) continue;
					XmlNode KeyParameter = this.Doc.CreateElement("KeyParameter");
					this.AddAttribute(this.Doc, KeyParameter, "Type", tmp[0],
						false);
					this.AddAttribute(this.Doc, KeyParameter, "Value", tmp[1],
						false);
					KeyParameters.AppendChild(KeyParameter);

				}
				Node.AppendChild(KeyParameters);
			}

			//Адрес 
			XmlNode LOCATIONS_OKS_UZ = this.Doc.CreateElement("Locations");
			XmlNode LOCATION = this.Doc.CreateElement("Address");
			// Only a non-empty KLADR code makes this flag true. The address is dropped when the
			// KLADR code is empty, even if other fields are filled.
			bool NotEmptyAddress = false;

			// AddressOrLocation is "0" when zuOrient is true and "1" otherwise.
			this.AddAttribute(this.Doc, LOCATION, "AddressOrLocation", obj.zuOrient ? "0" : "1", false);

			string okato = "";
			okato = refKLADR.XMLOKATO(obj.zuAddress);

			this.AddNode(this.Doc, LOCATION, "OKATO", okato,
				false);


			string klad = "";
			klad = refKLADR.XMLKLADR(obj.zuAddress);

			this.AddNode(this.Doc, LOCATION, "KLADR", klad,
				true);

			if (klad != String.Empty)
				NotEmptyAddress = true;

			string index = "";
			index = refKLADR.XMLIndex(obj.zuAddress);

			this.AddNode(this.Doc, LOCATION, "PostalCode", index, false);
			this.AddNode(this.Doc, LOCATION, "RussianFederation", "Российская Федерация", false); //Статеческое значение
			string region = "";
			// The region code is taken from the address together with the parcel's number, not
			// from the address alone.
			region = refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);

			this.AddNode(this.Doc, LOCATION, "Region", region,
				true);

			//Округ
			KLADRLevel district = new KLADRLevel();
			district = refKLADR.XMLDistrict(obj.zuAddress);
			// Each KLADR level below is added only when its name is not empty, in a fixed order:
			// district, city, urban district, soviet village, locality, street, levels 1 to 3,
			// then apartment.
			if (!district.isEmptyName)
			{
				XmlNode DISTRICT = this.Doc.CreateElement("District");
				this.AddAttribute(this.Doc, DISTRICT, "Name", district.NameLevel, false);
				this.AddAttribute(this.Doc, DISTRICT, "Type", district.TypeLevel, false);
				LOCATION.AppendChild(DISTRICT);
			}
			//Город
			KLADRLevel city = new KLADRLevel();
			city = refKLADR.XMLCity(obj.zuAddress);
			if (!city.isEmptyName)
			{
				XmlNode CITY = this.Doc.CreateElement("City");
				this.AddAttribute(this.Doc, CITY, "Name", city.NameLevel, false);
				this.AddAttribute(this.Doc, CITY, "Type", city.TypeLevel, false);
				LOCATION.AppendChild(CITY);
			}
			//УрбанОкруга
			KLADRLevel urbanDuistrict = new KLADRLevel();
			urbanDuistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
			if (!urbanDuistrict.isEmptyName)
			{
				XmlNode URBAN_DISTRICT = this.Doc.CreateElement("UrbanDistrict");
				this.AddAttribute(this.Doc, URBAN_DISTRICT, "Name", urbanDuistrict.NameLevel, false);
				this.AddAttribute(this.Doc, URBAN_DISTRICT, "Type", urbanDuistrict.TypeLevel, false);
				LOCATION.AppendChild(URBAN_DISTRICT);
			}
			//СоветСельсовет
			KLADRLevel sovet = new KLADRLevel();
			sovet = refKLADR.XMLSoviet(obj.zuAddress);
			if (!sovet.isEmptyName)
			{
				XmlNode Soviet = this.Doc.CreateElement("SovietVillage");
				this.AddAttribute(this.Doc, Soviet, "Name", sovet.NameLevel, false);
				this.AddAttribute(this.Doc, Soviet, "Type", sovet.TypeLevel, false);
				LOCATION.AppendChild(Soviet);
			}
			//Местность
			KLADRLevel locality = new KLADRLevel();
			locality = refKLADR.XMLLocation(obj.zuAddress);
			if (!locality.isEmptyName)
			{
				XmlNode Locality = this.Doc.CreateElement("Locality");
				this.AddAttribute(this.Doc, Locality, "Name", locality.NameLevel, false);
				this.AddAttribute(this.Doc, Locality, "Type", locality.TypeLevel, false);
				LOCATION.AppendChild(Locality);
			}
			//Улица
			KLADRLevel street = new KLADRLevel();
			street = refKLADR.XMLStreet(obj.zuAddress);
			if (!street.isEmptyName)
			{
				XmlNode STREET = this.Doc.CreateElement("Street");
				this.AddAttribute(this.Doc, STREET, "Name", street.NameLevel, false);
				this.AddAttribute(this.Doc, STREET, "Type", street.TypeLevel, false);
				LOCATION.AppendChild(STREET);
			}
			//Уровень1
			KLADRLevel level1 = new KLADRLevel();
			level1 = refKLADR.XMLLevel1(obj.zuAddress);
			// Levels 1 to 3 and the apartment write their NameLevel into a Value attribute, not a
			// Name attribute.
			if (!level1.isEmptyName)
			{
				XmlNode LEVEL1 = this.Doc.CreateElement("Level1");
				this.AddAttribute(this.Doc, LEVEL1, "Value", level1.NameLevel, false);
				this.AddAttribute(this.Doc, LEVEL1, "Type", level1.TypeLevel, false);
				LOCATION.AppendChild(LEVEL1);
			}
			//Уровень2
			KLADRLevel level2 = new KLADRLevel();
			level2 = refKLADR.XMLLevel2(obj.zuAddress);
			if (!level2.isEmptyName)
			{
				XmlNode LEVEL2 = this.Doc.CreateElement("Level2");
				this.AddAttribute(this.Doc, LEVEL2, "Value", level2.NameLevel, false);
				this.AddAttribute(this.Doc, LEVEL2, "Type", level2.TypeLevel, false);
				LOCATION.AppendChild(LEVEL2);
			}
			//Уровень3
			KLADRLevel level3 = new KLADRLevel();
			level3 = refKLADR.XMLLevel3(obj.zuAddress);
			if (!level3.isEmptyName)
			{
				XmlNode LEVEL3 = this.Doc.CreateElement("Level3");
				this.AddAttribute(this.Doc, LEVEL3, "Value", level3.NameLevel, false);
				this.AddAttribute(this.Doc, LEVEL3, "Type", level3.TypeLevel, false);
				LOCATION.AppendChild(LEVEL3);
			}
			//Квартира
			KLADRLevel Apartment = new KLADRLevel();
			Apartment = refKLADR.XMLApartment(obj.zuAddress);
			if (!Apartment.isEmptyName)
			{
				XmlNode apartment = this.Doc.CreateElement("Apartment");
				this.AddAttribute(this.Doc, apartment, "Value", Apartment.NameLevel, false);
				this.AddAttribute(this.Doc, apartment, "Type", Apartment.TypeLevel, false);
				LOCATION.AppendChild(apartment);
			}

			string other = "";
			other = refKLADR.XMLOther(obj.zuAddress);

			this.AddNode(this.Doc, LOCATION, "Other", other, false);
			string note = "";
			note = refKLADR.XMLNote(obj.zuAddress);

			this.AddNode(this.Doc, LOCATION, "Note", note, false);

			LOCATIONS_OKS_UZ.AppendChild(LOCATION);
			if (NotEmptyAddress)
				this.Node.AppendChild(LOCATIONS_OKS_UZ);



			// RezultOKS receives the out result of the spatial element builder.
			bool RezultOKS = false;
			// The parcel is looked up by the construction's own vellenixl number; without a match
			// an empty contour array is passed rather than null.
			ALLObjectInfoItem objParcel = obj.FileParent.GetObjectByCadNum(obj.oksVellenixlNumber, true);
			geomContourItem[] contourZUSO = new geomContourItem[0];
			if (objParcel != null)
			{
				contourZUSO = geomContourItem.GetContourList(objParcel.Id, geomContourTypeObject.ObjectPlan,
					obj.oksVellenixlNumber);
			}
			// The builder gets the construction's own ObjectPlan contours and, as a separate
			// argument, the parcel's contours for the same number, together with the coordinate
			// system name and zone of the construction.
			new eEntity_Spatial_V6(Doc, Node,
				geomContourItem.GetContourList(obj.Id, geomContourTypeObject.ObjectPlan,
				obj.oksVellenixlNumber), contourZUSO, CoordSys_GUID, obj.oksSystemCoord, obj.oksKeyCodeZON, changeXY, out RezultOKS);


			//Использования объекта по назначению
			XmlNode ObjectPermittedUses = this.Doc.CreateElement("ObjectPermittedUses");
			// The element is always built but is attached only when the usage code is not empty.
			XmlNode OBJECT_USE_3 = this.Doc.CreateElement("ObjectPermittedUse");
			OBJECT_USE_3.InnerText = obj.oksKeyCodeVID;
			ObjectPermittedUses.AppendChild(OBJECT_USE_3);
			if (obj.oksKeyCodeVID != string.Empty)
				this.Node.AppendChild(ObjectPermittedUses);


			//СхемаРасположения
			AllPositionInObject[] position_ZU_11list =
				AllPositionInObject.GetPositionInObject(obj.Id, ALLTypePositionInObject.Construction);
			// When a single position is found, only its plan files are used. Otherwise the files
			// of every level are gathered under one Plans element.
			if (position_ZU_11list.Length > 0)
			{
				AllPositionInObject position_ZU_11 = AllPositionInObject.GetPosition(obj.Id, ALLTypePositionInObject.Construction);
				AllPositionInObject[] position_ZU_11_level = AllPositionInObject.GetLevels(obj.Id, ALLTypePositionInObject.Construction);
				if (position_ZU_11 != null)
				{
					string dirpath = obj.FileParent.GetDocDir(true);
					// Only files in the top level of the document folder whose names start with
					// "PlanPosition" followed by the position id and '#' or '.' are taken, so id 1
					// does not match "PlanPosition12...".
					string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dirpath, position_ZU_11.Id, "*.*");
					if (files.Length > 0)
					{
						XmlNode Plans = this.Doc.CreateElement("Plans");
						foreach (string file in files)
						{
							// Only the file name is kept. The source path is rebuilt from dirpath,
							// so the file is always read from the document folder itself.
							string[] dirfile = file.Split('\\');
							string fileName = dirfile[dirfile.Length - 1];
							string inFile = dirpath + @"\" + fileName;
							// Copying overwrites a file of the same name in the output folder, and
							// '#' in the name becomes '_', so "PlanPosition5#500#a.pdf" is saved
							// as "PlanPosition5_500_a.pdf".
							File.Copy(inFile, path + @"\" + fileName.Replace('#', '_'), true);
							XmlNode Plan = this.Doc.CreateElement("Plan");
							this.AddAttribute(this.Doc, Plan, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
							string[] tmp = fileName.Split('#');
							//Масштаб
							string scale = "1:1";
							// The scale is read from a name with exactly two '#':
							// "PlanPosition5#500#a.pdf" splits into three parts and gives "1:500".
							// A name with one '#' or none keeps "1:1".
							if (tmp.Length == 3)
								scale = "1:" + tmp[1];
							this.AddAttribute(this.Doc, Plan, "Scale", scale, false);

							this.AddAttribute(this.Doc, Plan, "Number", position_ZU_11.NumberLevel, true);
							this.AddAttribute(this.Doc, Plan, "Type", position_ZU_11.TypeLevelCode, true);
							Plans.AppendChild(Plan);
						}

						Node.AppendChild(Plans);
					}

				}
				else
				{
					// In this branch Plans is attached even when no level has any files, so it can
					// be written empty.
					XmlNode Plans = this.Doc.CreateElement("Plans");
					foreach (AllPositionInObject levPosition in position_ZU_11_level)
					{
						// The document folder is read again for each level, and each level's own
						// Number and Type go onto its plans.
						string dirpath = obj.FileParent.GetDocDir(true);
						string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(dirpath, levPosition.Id, "*.*");
						if (files.Length > 0)
						{
							foreach (string file in files)
							{
								string[] dirfile = file.Split('\\');
								string fileName = dirfile[dirfile.Length - 1];
								string inFile = dirpath + @"\" + fileName;
								File.Copy(inFile, path + @"\" + fileName.Replace('#', '_'), true);
								XmlNode Plan = this.Doc.CreateElement("Plan");
								this.AddAttribute(this.Doc, Plan, "Name", @"Requests_GZK_Realty\" + fileName.Replace('#', '_'), false);
								string[] tmp = fileName.Split('#');
								//Масштаб
								string scale = "1:1";
								if (tmp.Length == 3)
									scale = "1:" + tmp[1];
								this.AddAttribute(this.Doc, Plan, "Scale", scale, false);

								this.AddAttribute(this.Doc, Plan, "Number", levPosition.NumberLevel, true);
								this.AddAttribute(this.Doc, Plan, "Type", levPosition.TypeLevelCode, true);
								Plans.AppendChild(Plan);
							}
						}
					}
					Node.AppendChild(Plans);
				}
			}

			// Extended sub-construction entries are added here, after the plans and before the
			// depth and height section, which sets their place in the output.
			eExtSubConstruction extSub = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path, obj.oksSystemCoord, obj.oksKeyCodeZON);
			//МаксимальнаяГлубинаВысота
			XmlNode MaximumDepthHeight = this.Doc.CreateElement("MaximumDepthHeight");
			XmlNode Depth = this.Doc.CreateElement("Depth");
			// The value is written with one decimal, and a comma decimal separator from the
			// current culture becomes a dot, so 12.34 is written as "12.3" in every culture.
			Depth.InnerText = obj.oksMinDown.ToString("0.0").Replace(',', '.');
			MaximumDepthHeight.AppendChild(Depth);
			XmlNode HEIGHT = this.Doc.CreateElement("Height");
			HEIGHT.InnerText = obj.oksMaxUp.ToString("0.0").Replace(',', '.');
			MaximumDepthHeight.AppendChild(HEIGHT);
			// The section is written only when both values are zero or greater, so a negative
			// depth or height drops the section.
			if (obj.oksMinDown >= 0 && obj.oksMaxUp >= 0)
				Node.AppendChild(MaximumDepthHeight);

			//Точкипересечения(список)
			XmlNode IntersectionPoints = this.Doc.CreateElement("IntersectionPoints");
			bool notEmptyIntersection = false;
			geomContourItem[] mageomContourItemList = null;
			if (obj != null)
			{
				// This flag lives outside the contour loop and is never reset. Once any contour
				// has had a point, every later IntersectionPoint is appended too, even one with no
				// points.
				bool empty = false;
				mageomContourItemList = geomContourItem.GetContourList(obj.Id,
					geomContourTypeObject.ObjectIntersection, obj.oksVellenixlNumber);
				// The point counter is shared by all contours, so SuNmb keeps counting: four
				// points in the first contour and three in the second give 1 to 4, then 5 to 7.
				int indexUnit = 0;
				foreach (geomContourItem mageomContourItem in mageomContourItemList)
				{
					XmlNode IntersectionPoint = this.Doc.CreateElement("IntersectionPoint");
					int recordNumber;
					// A record value that parses as an integer is written as NumberRecord in its
					// parsed form, so "007" becomes "7". Any other value is written unchanged as
					// Definition.
					bool isDefinition = !int.TryParse(mageomContourItem.cnNumberRecord, out recordNumber);
					if (isDefinition)
					{
						this.AddAttribute(this.Doc, IntersectionPoint, "Definition", mageomContourItem.cnNumberRecord,
							 false);
					}
					else
					{
						this.AddAttribute(this.Doc, IntersectionPoint, "NumberRecord", recordNumber.ToString(),
							false);
					}


					XmlNode ENTITY_INTERSECTION = this.Doc.CreateElement("EntitySpatialIntersection");
					// When the contour has no zone or coordinate system name of its own, the
					// construction's values are used.
					this.AddAttribute(this.Doc, ENTITY_INTERSECTION, "CsCode",
						mageomContourItem.cnNumZone != string.Empty ? mageomContourItem.cnNumZone : obj.oksKeyCodeZON,
						false);
					this.AddAttribute(this.Doc, ENTITY_INTERSECTION, "Name",
						mageomContourItem.cnSystemCoordinat != string.Empty ? mageomContourItem.cnSystemCoordinat : obj.oksSystemCoord,
						true);

					XmlNode SPELEMENT_INTERSECTION = this.Doc.CreateElement("SpatialElementIntersection");
					string Underground = "0";
					// Underground is "1" for Contour_OS, "2" for Contour_P and "0" for every other
					// contour type.
					if (mageomContourItem.cnTypeContour == geomContourType.Contour_OS)
						Underground = "1";
					if (mageomContourItem.cnTypeContour == geomContourType.Contour_P)
						Underground = "2";
					this.AddAttribute(this.Doc, SPELEMENT_INTERSECTION, "Underground",
						Underground, false);



					geomPointItem[] geomPointItemList = null;

					geomPointItemList = geomPointItem.GetContourPoints(mageomContourItem.Id);
					foreach (geomPointItem geomPointItem in geomPointItemList)
					{
						indexUnit++;
						empty = true;
						notEmptyIntersection = true;
						XmlNode SPELEMENT_INTERSECTION_UNIT = this.Doc.CreateElement("SpelementUnitIntersection");
						this.AddAttribute(this.Doc, SPELEMENT_INTERSECTION_UNIT, "TypeUnit", "Точка",
							false);
						this.AddAttribute(this.Doc, SPELEMENT_INTERSECTION_UNIT, "SuNmb", indexUnit.ToString(),
							false);

						XmlNode ORD_INTERSECTION_1 = this.Doc.CreateElement("OrdinateIntersection");
						// With changeXY the stored Y is written as X and the stored X as Y. Both
						// values use two decimals with a dot separator.
						if (!changeXY)
						{
							this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "X", geomPointItem.pntX.ToString("0.00").Replace(',', '.'),
								false);
							this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "Y", geomPointItem.pntY.ToString("0.00").Replace(',', '.'),
								false);
						}
						else
						{
							this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "X", geomPointItem.pntY.ToString("0.00").Replace(',', '.'),
								false);
							this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "Y", geomPointItem.pntX.ToString("0.00").Replace(',', '.'),
								false);
						}
						this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "NumGeopoint", geomPointItem.pntNum,
							false);
						this.AddAttribute(this.Doc, ORD_INTERSECTION_1, "DeltaGeopoint", geomPointItem.pntError.ToString("0.00").Replace(',', '.'),
							false);
						SPELEMENT_INTERSECTION_UNIT.AppendChild(ORD_INTERSECTION_1);
						SPELEMENT_INTERSECTION.AppendChild(SPELEMENT_INTERSECTION_UNIT);

					}

					ENTITY_INTERSECTION.AppendChild(SPELEMENT_INTERSECTION);
					IntersectionPoint.AppendChild(ENTITY_INTERSECTION);
					if (empty)
						IntersectionPoints.AppendChild(IntersectionPoint);
				}

			}

			// IntersectionPoints is attached only when at least one point was written across all
			// contours.
			if (notEmptyIntersection)
				Node.AppendChild(IntersectionPoints);

		}
	}

	/// <summary>
	/// Wraps one construction's number and its extended sub-construction entries in a single
	/// SubConstructions element.
	/// </summary>
	public class eSubConstruction : BaseXML
	{
		public eSubConstruction(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, string path, string coorname, string coorzone)
		{
			this.Doc = doc;
			// The number element comes first, so it stays ahead of any entries that
			// eExtSubConstruction adds under the same node.
			this.Node = this.Doc.CreateElement("SubConstructions");
			XmlNode VellenixlNumber = this.Doc.CreateElement("VellenixlNumber");
			VellenixlNumber.InnerText = obj.oksVellenixlNumber;
			this.Node.AppendChild(VellenixlNumber);

			// The sub-construction list holds the vellenixl number first, then the extended
			// entries, which receive the given coordinate system name and zone.
			eExtSubConstruction extSubConstruction = new eExtSubConstruction(Doc, Node, obj, CoordSys_GUID, changeXY, path, true, coorname, coorzone);

		}
	}
}
