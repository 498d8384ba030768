/*
 * Imports zones, vellenixl blocks and OMS points from XML nodes of several schema years into the
 * land-plot file, and exports chosen plots with their points to an SXEMA XML file. Each import
 * method reads its node's children and goes on only if the object's key is among the selected
 * names. When import is set, it also rewrites the object in the map table through a temporary MIF
 * file. It then deletes any record with the same name and saves a fresh one with its geometry. The
 * export writes into the shared xmlFile field: SXEMAtoXML creates it before AddObjects, AddPoints
 * and the attribute helpers append to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Windows.Forms;
using System.Xml;
using kiCommonType;
using garveRo;
using velriTo;
using aldeLia;

namespace velriTo
{
	public partial class XMLImport
	{
		/// <summary>
		/// Imports one vellenixl block. The map table and the land-plot file are updated only when
		/// "KK " plus the number is among the selected names.
		/// </summary>
		private void _GetKK2014(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string KK, string[] objlst, bool import, string file)
		{
			// Lets the form process pending messages between blocks, so a long import does not
			// freeze the window.
			Application.DoEvents();

			string Name = "KK " + KK;

			allCommonTypeObmen.actListRegion LstRegion = null;

			// If several Entity_Spatial children appear, the last one parsed is kept.
			foreach (XmlNode ch in xn.ChildNodes)
			{
				if (ch.Name == "Entity_Spatial")
					LstRegion = _GetPointObject2014(ch);
			}

			bool exists = false;
			foreach (string s in objlst)
			{
				// Prefixing both sides makes this the same test as s == KK; a match anywhere in
				// the list is enough.
				if ("KK " + s == Name)
					exists = true;
			}

			if (exists)
			{
				if (import)
				{
					if (LstRegion != null && LstRegion.CountRegion != 0)
					{
						// The first region is named with the bare number, without the "KK "
						// prefix, so that it matches the name passed to EraseObjectToTab below.
						LstRegion.objRegion[0].Name = KK;
						string tempDir = MI.GetMapDirDefaultLocal();
						RegConvert.ExportToMIF(LstRegion, tempDir + "tempMIF.mif", ReplaceXY);
						// The old object is erased before the new one is added, so a repeated
						// import leaves one object under this name in the table.
						RegConvert.EraseObjectToTab(file, KK);
						RegConvert.AddObjectToTab(file, tempDir + "tempMIF.mif", false);
					}
				}

				ALLObjectInfoItem CurObj = null;

				// Any record with the same name is deleted and rebuilt, so importing the same
				// block again replaces it rather than adding a second record.
				CurObj = curZUDFile.GetObjectByCadNum(Name, true);

				if (CurObj != null)
					CurObj.Del();

				CurObj = new ALLObjectInfoItem(curZUDFile);

				const string dt = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
				if (CurObj.Save(
					ALLZUOperation.ZedOperNone,
					Name,
					"",
					"",
					0,
					0,
					0,
					false,
					"",
					"",
					"",
					"",
					dt,
					-2147483648,
					"",
					-2147483648,
					"",
					"",
					-2147483648,
					0,
					0,
					"",
					-2147483648,
					ALLObjectType.NoType,
					string.Empty, string.Empty, string.Empty
				))
				{
					// Geometry is attached only when Save reports success; a block without
					// Entity_Spatial gets a record with no geometry.
					if (LstRegion != null)
						_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
				}
			}
		}

		private void _GetZone2018(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
		{
			Application.DoEvents();

			// An empty string results if the path is absent; it then matches only an empty entry
			// in objlst.
			string REG_NOMB = GetTextNode(xn, "b_object_zones_and_territories/b_object/reg_numb_border");

			allCommonTypeObmen.actListRegion LstRegion = null;

			string strParentCad = string.Empty;

			// Only contours under b_contours_location are read, and the last contours element
			// found wins.
			foreach (XmlNode ch in xn.ChildNodes)
			{
				if (ch.Name == "b_contours_location")
				{
					foreach (XmlNode ch2 in ch.ChildNodes)
					{
						if (ch2.Name == "contours")
						{
							// The parent vellenixl number returned here is not used for zones.
							LstRegion = _GetPointBoundContours2018(ch2, out strParentCad);
						}
					}
				}
			}

			bool exists = false;
			foreach (string s in objlst)
			{
				if (s == REG_NOMB)
					exists = true;
			}

			if (exists)
			{
				if (import)
				{
					if (LstRegion != null && LstRegion.CountRegion != 0)
					{
						LstRegion.objRegion[0].Name = REG_NOMB;
						string tempDir = MI.GetMapDirDefaultLocal();
						RegConvert.ExportToMIF(LstRegion, tempDir + "tempMIF.mif", ReplaceXY);
						RegConvert.EraseObjectToTab(file, REG_NOMB);
						RegConvert.AddObjectToTab(file, tempDir + "tempMIF.mif", false);
					}
				}

				ALLObjectInfoItem CurObj = null;

				// The lookup name must match the name saved below: a zones file keeps the plain
				// number, any other file type appends " (ТЗ)". For example "X" becomes "X (ТЗ)",
				// and the same name is looked up on the next import.
				CurObj = curZUDFile.GetObjectByCadNum(curZUDFile.flType == kiCommonType.ALLFileType.ftZones ? REG_NOMB : REG_NOMB + " (ТЗ)", true);

				if (CurObj != null)
					CurObj.Del();

				CurObj = new ALLObjectInfoItem(curZUDFile);

				const string dt = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
				if (curZUDFile.flType == kiCommonType.ALLFileType.ftZones)
				{
					// In a zones file the number goes in as the record's name, in the slot that
					// the other file types leave empty, and the type is Zone.
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						REG_NOMB,
						"",
						"",
						0,
						0,
						0,
						false,
						REG_NOMB,
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						"",
						-2147483648,
						ALLObjectType.Zone,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}

				}
				else
				{
					// Outside a zones file the record is stored as "number (ТЗ)" with NoType, and
					// the plain number goes into a later argument slot.
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						REG_NOMB + " (ТЗ)",
						"",
						"",
						0,
						0,
						0,
						false,
						"",
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						REG_NOMB,
						-2147483648,
						ALLObjectType.NoType,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
			}
		}
		
		private void _GetZone2021(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
		{
			Application.DoEvents();

			string REG_NOMB = GetTextNode(xn, "b_object_zones_and_territories/b_object/reg_numb_border");
			// Read from the same node as the number; it is stored only in a zones file, in the
			// slot that _GetZone2018 leaves empty.
			string TER_CODE = GetTextNode(xn, "b_object_zones_and_territories/type_zone/code");

			allCommonTypeObmen.actListRegion LstRegion = null;

			string strParentCad = string.Empty;

			foreach (XmlNode ch in xn.ChildNodes)
			{
				if (ch.Name == "b_contours_location")
				{
					foreach (XmlNode ch2 in ch.ChildNodes)
					{
						if (ch2.Name == "contours")
						{
							// The parent number in strParentCad is filled but not read in this
							// method.
							LstRegion = _GetPointBoundContours2018(ch2, out strParentCad);
						}
					}
				}
			}

			bool exists = false;
			// Only the registration number is compared; the zone type code plays no part in the
			// selection.
			foreach (string s in objlst)
			{
				if (s == REG_NOMB)
					exists = true;
			}

			if (exists)
			{
				if (import)
				{
					if (LstRegion != null && LstRegion.CountRegion != 0)
					{
						LstRegion.objRegion[0].Name = REG_NOMB;
						string tempDir = MI.GetMapDirDefaultLocal();
						RegConvert.ExportToMIF(LstRegion, tempDir + "tempMIF.mif", ReplaceXY);
						RegConvert.EraseObjectToTab(file, REG_NOMB);
						RegConvert.AddObjectToTab(file, tempDir + "tempMIF.mif", false);
					}
				}

				ALLObjectInfoItem CurObj = null;

				CurObj = curZUDFile.GetObjectByCadNum(curZUDFile.flType == kiCommonType.ALLFileType.ftZones ? REG_NOMB : REG_NOMB + " (ТЗ)", true);

				if (CurObj != null)
					CurObj.Del();

				CurObj = new ALLObjectInfoItem(curZUDFile);

				const string dt = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
				if (curZUDFile.flType == kiCommonType.ALLFileType.ftZones)
				{
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						REG_NOMB,
						"",
						"",
						0,
						0,
						0,
						false,
						REG_NOMB,
						"",
						"",
						"",
						dt,
						-2147483648,
						TER_CODE,
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						"",
						-2147483648,
						ALLObjectType.Zone,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
				else
				{
					// Outside a zones file TER_CODE is not stored, so this branch saves the same
					// record as _GetZone2018.
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						REG_NOMB + " (ТЗ)",
						"",
						"",
						0,
						0,
						0,
						false,
						"",
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						REG_NOMB,
						-2147483648,
						ALLObjectType.NoType,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
			}
		}
		
		private void _GetZone2015(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
		{
			Application.DoEvents();

			string Name = "";
			string KV = "";

			allCommonTypeObmen.actListRegion LstRegion = null;


			// Both EntitySpatial and Contours set LstRegion, so whichever comes later among the
			// children is the geometry kept.
			foreach (XmlNode ch in xn.ChildNodes)
			{
				if (ch.Name == "Description")
				{
					Name = ch.InnerText;
				}
				if (ch.Name == "AccountNumber")
				{
					KV = ch.InnerText;
				}
				if (ch.Name == "EntitySpatial")
					LstRegion = _GetPointObject2015(ch);

				if (ch.Name == "Contours")
					LstRegion = _GetPointObjectContours2015(ch);
			}

			bool exists = false;
			foreach (string s in objlst)
			{
				// The selection key joins the account number and description with a space:
				// AccountNumber "12" and Description "Park" must appear in objlst as "12 Park".
				if (s == KV + " " + Name)
					exists = true;
			}

			if (exists)
			{
				if (import)
				{
					if (LstRegion != null && LstRegion.CountRegion != 0)
					{
						// The map object and the record are keyed by the account number alone, not
						// by the joined selection key.
						LstRegion.objRegion[0].Name = KV;
						string tempDir = MI.GetMapDirDefaultLocal();
						RegConvert.ExportToMIF(LstRegion, tempDir + "tempMIF.mif", ReplaceXY);
						RegConvert.EraseObjectToTab(file, KV);
						RegConvert.AddObjectToTab(file, tempDir + "tempMIF.mif", false);
					}
				}

				ALLObjectInfoItem CurObj = null;

				CurObj = curZUDFile.GetObjectByCadNum(KV, true);

				if (CurObj != null)
					CurObj.Del();

				CurObj = new ALLObjectInfoItem(curZUDFile);

				const string dt = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
				if (curZUDFile.flType == kiCommonType.ALLFileType.ftZones)
				{
					// In a zones file the description is saved in the slot that the other branch
					// leaves empty; there it goes into a later slot with NoType.
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						KV,
						"",
						"",
						0,
						0,
						0,
						false,
						Name,
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						"",
						-2147483648,
						ALLObjectType.Zone,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
				else
				{
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						KV,
						"",
						"",
						0,
						0,
						0,
						false,
						"",
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						Name,
						-2147483648,
						ALLObjectType.NoType,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
			}
		}

		private void _GetZone2014(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
		{
			Application.DoEvents();

			string Name = "";
			string KV = "";

			allCommonTypeObmen.actListRegion LstRegion = null;


			foreach (XmlNode ch in xn.ChildNodes)
			{
				if (ch.Name == "Description")
				{
					Name = ch.InnerText;
				}
				if (ch.Name == "AccountNumber")
				{
					KV = ch.InnerText;
				}
				// The 2014 schema spells the element Entity_Spatial with an underscore, and uses
				// the 2014 parsers for single shapes and contours.
				if (ch.Name == "Entity_Spatial")
					LstRegion = _GetPointObject2014(ch);

				if (ch.Name == "Contours")
					LstRegion = _GetPointObjectContours2014(ch);
			}

			bool exists = false;
			foreach (string s in objlst)
			{
				// Unlike _GetZone2015, the selection key here is the account number alone.
				if (s == KV)
					exists = true;
			}

			if (exists)
			{
				if (import)
				{
					if (LstRegion != null && LstRegion.CountRegion != 0)
					{
						LstRegion.objRegion[0].Name = KV;
						string tempDir = MI.GetMapDirDefaultLocal();
						RegConvert.ExportToMIF(LstRegion, tempDir + "tempMIF.mif", ReplaceXY);
						RegConvert.EraseObjectToTab(file, KV);
						RegConvert.AddObjectToTab(file, tempDir + "tempMIF.mif", false);
					}
				}

				ALLObjectInfoItem CurObj = null;

				CurObj = curZUDFile.GetObjectByCadNum(KV, true);

				if (CurObj != null)
					CurObj.Del();

				CurObj = new ALLObjectInfoItem(curZUDFile);

				const string dt = "##%#%#%###%#%#%д#%корп#%строен#%кв##-#";
				if (curZUDFile.flType == kiCommonType.ALLFileType.ftZones)
				{
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						KV,
						"",
						"",
						0,
						0,
						0,
						false,
						Name,
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						"",
						-2147483648,
						ALLObjectType.Zone,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
				else
				{
					if (CurObj.Save(
						ALLZUOperation.ZedOperNone,
						KV,
						"",
						"",
						0,
						0,
						0,
						false,
						"",
						"",
						"",
						"",
						dt,
						-2147483648,
						"",
						-2147483648,
						"",
						"",
						-2147483648,
						0,
						0,
						Name,
						-2147483648,
						ALLObjectType.NoType,
						string.Empty, string.Empty, string.Empty
					))
					{
						if (LstRegion != null)
							_RegionToListObject2015(LstRegion.objRegion, CurObj, ReplaceXY, false);
					}
				}
			}
		}

		private Boolean _GetOMSPoint2015(XmlNode xn, object nFileId, int maxpoint, ALLFileInfoItem curZUDFile, string[] objlst, bool import, string file)
		{
			Application.DoEvents();

			string Name = string.Empty;
			string KV = "";

			string PCode = "", PClass = "", OrdX = "", OrdY = "";
			double X, Y;
			string[] s;

			foreach (XmlNode ch in xn.ChildNodes)
			{
				// PNmb fills KV only while KV is still empty, so a three-part PName read earlier
				// keeps its value.
				if (ch.Name == "PNmb")
				{
					if (KV == string.Empty)
						KV = ch.InnerText;
				}

				if (ch.Name == "PName")
				{
					Name = ch.InnerText;
					s = Name.Split(';');
					// A name of exactly three semicolon-separated parts overrides the number and
					// supplies the point code. For example "12;ABC;x" gives KV "12" and PCode
					// "ABC"; any other count of parts leaves KV and PCode unchanged.
					if (s.Length == 3)
					{
						KV = s[0].Trim();
						PCode = s[1].Trim();
					}
				}

				if (ch.Name == "PKlass")
				{
					PClass = ch.InnerText;
				}

				if (ch.Name == "OrdX")
				{
					OrdX = ch.InnerText;
				}

				if (ch.Name == "OrdY")
				{
					OrdY = ch.InnerText;
				}

			}

			// A missing or unparseable coordinate leaves 0 in X or Y, since TryParse sets its out
			// value to 0 on failure.
			System.Double.TryParse(OrdX, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out X);
			System.Double.TryParse(OrdY, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Y);

			bool exists = false;
			foreach (string s2 in objlst)
			{
				// The selection test uses the whole PName text, not the split number.
				if (s2 == Name)
					exists = true;
			}

			Boolean coordExsits = false;

			if (exists)
			{
				// Each stored item is compared with the parsed point; when ReplaceXY is set, X and
				// Y are swapped for the test, as they are for the item created below.
				kiCommonType.itOMSItem[]  OMSItemList = kiCommonType.itOMSItem.GetList(true);

				foreach (itOMSItem os in OMSItemList)
				{
					if (!ReplaceXY)
					{
						// One equal coordinate is enough: a stored item with the same X or the
						// same Y marks the point as present.
						if (os.X == X || os.Y == Y)
							coordExsits = true;
					}
					else
					{
						if (os.Y == X || os.X == Y)
							coordExsits = true;
					}
				}
				if (!coordExsits)
				{
					if (!ReplaceXY)
					{
						// The new item is not used again in this method; only its construction
						// matters here.
						kiCommonType.itOMSItem tt = new kiCommonType.itOMSItem(KV, Name, string.Empty, string.Empty, X, Y, PClass, PCode, 0, true);
					}
					else
					{
						kiCommonType.itOMSItem tt = new kiCommonType.itOMSItem(KV, Name, string.Empty, string.Empty, Y, X, PClass, PCode, 0, true);
					}
				}
			}

			// Returns false only when a selected point matched a stored coordinate; an unselected
			// point also returns true.
			return (!coordExsits);
		}

		/// <summary>
		/// Экспорт прописок для выделенных участков в XML-файл (SXEMA)
		/// </summary>
		/// <param name="objs">Участки</param>
		/// <param name="filename">Папка и имя файла SXEMA</param>
		/// <returns>Успешность операции</returns>
		public Boolean SXEMAtoXML(ALLObjectInfoItem[] objs, string filename)
		{
			// Must run before AddObjects, because AddObjects, AddPoints and both attribute helpers
			// all create their nodes from this field.
			xmlFile = new XmlDocument();
			xmlFile.AppendChild(xmlFile.CreateXmlDeclaration("1.0", "unicode", null));
			XmlNode xnParent = xmlFile.CreateElement("ZUDSXEMAtoXML");
			xmlFile.AppendChild(xnParent);

			try
			{
				// Any exception from building the elements or saving the file is reported in a
				// message box and turns into a false result. A missing UrNameSokr key in the
				// settings dictionary is one such case.
				AddObjects(objs, xnParent);
				xmlFile.Save(filename);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("При формировании XML произошла ошибка!" + Environment.NewLine + ex.Message,
								 "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Добавление блока с объектом в xml
		/// </summary>
		/// <param name="objs">Объекты для добавления в xml</param>
		/// <param name="xnPar">Базовый узел, к которому нужно добавить объекты</param>
		private void AddObjects(ALLObjectInfoItem[] objs, XmlNode xnPar)
		{
			Dictionary<string, string> paramsD = SetupParams.GetParamsDict();

			XmlNode xnObjs = xmlFile.CreateElement("ObjectsSXEMA");
			// A null array still yields an empty ObjectsSXEMA element.
			if (objs != null)
			{
				foreach (ALLObjectInfoItem obj in objs)
				{
					XmlNode xnObj = xmlFile.CreateElement("ObjectSXEMA");

					// A new GUID is generated for each object on each export, so two exports of
					// the same plot give different values.
					AddAttribute(xnObj, "nObjectGUID", Guid.NewGuid().ToString());

					// Numbers longer than 10 characters are taken as full vellenixl numbers.
					// Shorter ones are treated as a number within the block and prefixed with it,
					// so block "50:01:0010203" plus "45" gives "50:01:001020345".
					string cadNum = obj.zuVellenixlNumber.Length > 10 ? obj.zuVellenixlNumber : obj.zuVellenixlBlock + obj.zuVellenixlNumber;

					AddAttribute(xnObj, "cCadastrNum", cadNum);

					AddAttribute(xnObj, "cCadBlock", obj.zuVellenixlBlock);
					AddAttribute(xnObj, "cPermission", obj.zuUtilizationByDoc);
					AddAttribute(xnObj, "cCategory", obj.zuCategoryCode);
					AddAttribute(xnObj, "nTypeName", obj.zuNameCode);
					AddAttribute(xnObj, "cAddress", obj.zuAddressView);
					AddAttribute(xnObj, "nAdjustSquare", obj.zuAdjustSquareStr);
					AddAttribute(xnObj, "nInaccuracySquare", obj.zuErrorSquareStr);
					AddAttribute(xnObj, "nDeclaredSquare", obj.zuDeclaredSquareStr);
					AddAttribute(xnObj, "cCode", "");
					AddAttribute(xnObj, "cZone", "");
					// Throws KeyNotFoundException when the settings lack UrNameSokr; SXEMAtoXML
					// catches it.
					AddAttribute(xnObj, "cOrg", paramsD["UrNameSokr"]);

					AddPoints(xnObj, obj.Id);

					xnObjs.AppendChild(xnObj);
				}
			}
			xnPar.AppendChild(xnObjs);
		}

		/// <summary>
		/// Добавление атрибута для узла
		/// </summary>
		/// <param name="xn">Узел, к которому необходимо добавить атрибут</param>
		/// <param name="name">Имя атрибута</param>
		/// <param name="value">Значение атрибута</param>
		private void AddAttribute(XmlNode xn, string name, string value)
		{
			// Append returns the attribute it added, so the value is set on the node already
			// placed in the tree.
			XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(name));
			xa.Value = value;
		}

		/// <summary>
		/// Добавление атрибута для узла с ключом
		/// </summary>
		/// <param name="xn">Узел, к которому необходимо добавить атрибут</param>
		/// <param name="value">Значение атрибута</param>
		/// <param name="param">Имя атрибута</param>
		private void AddAttributeKey(XmlNode xn, string value, string param)
		{
			XmlAttribute xa = xn.Attributes.Append(xmlFile.CreateAttribute(param));
			// The value is written encrypted with the mask from _ctrlObjectPoints, not as plain
			// text.
			xa.Value = ellaLix.clsCryptography.Encrypt(value, _ctrlObjectPoints.lmMask);
		}

		/// <summary>
		/// Добавление блока с точками в xml
		/// </summary>
		/// <param name="xnPar">Блок с объектом, к которому нужно добавить блок с точками</param>
		/// <param name="idobj">Идентификатор объекта</param>
		private void AddPoints(XmlNode xnPar, long idobj)
		{
			// Points are written in the order this call returns them.
			geomPointItem[] points = geomPointItem.GetObjectPoints(idobj, true);

			XmlNode xnPoints = xmlFile.CreateElement("Points");

			// True whenever the next point starts a new contour, whose first point must be
			// remembered.
			Boolean isExtremePoint = true;

			XmlNode xnPont = xmlFile.CreateElement("Point");
			foreach (geomPointItem point in points)
			{
				Application.DoEvents();
				XmlNode xnPoint = xmlFile.CreateElement("Point");
				AddAttribute(xnPoint, "nPointId", point.Id.ToString());
				AddAttribute(xnPoint, "cNumPoint", point.pntNum);
				// The numbers (coordinates, order or circle radius, error) are written with the
				// invariant culture, with a dot, as readers of the file parse them.
				AddAttribute(xnPoint, "nCorX", point.pntX.ToString(CultureInfo.InvariantCulture));
				AddAttribute(xnPoint, "nCorY", point.pntY.ToString(CultureInfo.InvariantCulture));
				AddAttribute(xnPoint, "nOrder", point.pntOrder.ToString(CultureInfo.InvariantCulture));
				AddAttribute(xnPoint, "nInaccuracy", point.pntError.ToString(CultureInfo.InvariantCulture));
				AddAttribute(xnPoint, "nStatus", ((int)point.pntStatus).ToString());

				AddAttributeKey(xnPoint, point.pntX.ToString(), "nPointGUID");
				xnPoints.AppendChild(xnPoint);

				// A copy of each contour's first point is built here, as its own element, because
				// a node already appended cannot be appended a second time without moving it.
				if (isExtremePoint)
				{
					xnPont = xmlFile.CreateElement("Point");
					AddAttribute(xnPont, "nPointId", point.Id.ToString());
					AddAttribute(xnPont, "cNumPoint", point.pntNum);
					AddAttribute(xnPont, "nCorX", point.pntX.ToString(CultureInfo.InvariantCulture));
					AddAttribute(xnPont, "nCorY", point.pntY.ToString(CultureInfo.InvariantCulture));
					AddAttribute(xnPont, "nOrder", point.pntOrder.ToString(CultureInfo.InvariantCulture));
					AddAttribute(xnPont, "nInaccuracy", point.pntError.ToString(CultureInfo.InvariantCulture));
					AddAttribute(xnPont, "nStatus", ((int)point.pntStatus).ToString());

					AddAttributeKey(xnPont, point.pntX.ToString(), "nPointGUID");
					isExtremePoint = false;
				}
				
				geomPointStatus ffff = point.pntStatus;

				// When the low bit of the status is set, the saved copy of the contour's first
				// point is written after this point, and the next point starts a new contour. For
				// example, points A, B, C with only C's bit set give A, B, C, A.
				if (((int)ffff & 1) == 1)
				{
					xnPoints.AppendChild(xnPont);
					isExtremePoint = true;
				}
			}

			xnPar.AppendChild(xnPoints);
		}
	}
}
