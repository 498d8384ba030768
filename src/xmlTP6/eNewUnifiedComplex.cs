/*
 * Builds XML elements for a cadastral export of a unified real-estate complex and of the parts of
 * a building, using one XmlDocument passed in by the caller. The two complex classes each fill the
 * BaseXML fields Doc and Node. They read the object's stored previous and old numbers, its
 * parcels, its naming fields and its address. The address is split into levels through refKLADR,
 * and the project's object list becomes the composition section. Node is left unattached for the
 * caller to place. eNewSubBuilding sets only Doc and appends a SubBuildings element straight to a
 * given parent. Along the way it copies plan files into a target directory, and it aborts with an
 * exception when a part has no area.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

using kiCommonType;

/*
Класс выгрузки нового Единого недвижимого комплекса(ЕНК)
*/
namespace xmlTP6
{
	/// <summary>
	/// Emits a NewUnifiedComplex element, with all of the work done in the constructor. The child
	/// order in the output follows the order of the AppendChild calls: VellenixlBlocks, OldNumbers,
	/// ParentVellenixlNumbers, Method, PrevVellenixlNumbers, AssignationName, Name, Locations,
	/// CompositionENK. Moving a block therefore changes the element order in the produced XML.
	/// </summary>
	public class eNewUnifiedComplex : BaseXML
	{
		/// <summary>
		/// doc must be the document the result will be inserted into, because every node is created
		/// from it. The body reads obj for all content.
		/// </summary>
		public eNewUnifiedComplex(System.Xml.XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,string metod,string path)
		{
			Doc = doc;
			// The root is created from Doc but never appended anywhere here. The caller is
			// expected to take Node and insert it into the tree.
			Node = Doc.CreateElement("NewUnifiedComplex");

			string kv = "00";
			//Предыдущие Кадастровые номера
			kiCommonType.AllPrevVellenixlNumber[] pn = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Parcel);
			// Previous numbers stored against the Parcel file type go out as VellenixlBlock
			// entries. Those stored against the Realty type go further down as
			// PrevVellenixlNumbers. An empty result omits the wrapper element entirely, rather
			// than emitting an empty one.
			if (pn.Length!=0)
			{
				System.Xml.XmlNode NodePrevVellenixlNumbers = Doc.CreateElement("VellenixlBlocks");
				foreach (kiCommonType.AllPrevVellenixlNumber pni in pn)
				{
					System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlBlock");
					NodeVellenixlNumber.InnerText = pni.VellenixlNumber;
					// Substring(0,2) needs at least two characters. A stored previous number
					// shorter than that throws ArgumentOutOfRangeException and aborts the whole
					// constructor.
					kv = pni.VellenixlNumber.Substring(0,2);
					NodePrevVellenixlNumbers.AppendChild(NodeVellenixlNumber);
				}
				Node.AppendChild(NodePrevVellenixlNumbers);
			}

				// Old numbers are looked up under the Realty file type. Each becomes an OldNumber
				// element carrying Number, Type, Date and Organ attributes, all passed to
				// AddAttribute with the flag true, whereas the address parts below pass false.
				kiCommonType.AllOldNumber[] Old = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.Realty);

			if (Old.Length != 0)
			{
				System.Xml.XmlNode NodeOldNumbers = Doc.CreateElement("OldNumbers");
				foreach (kiCommonType.AllOldNumber obn in Old)
				{
					System.Xml.XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
					AddAttribute(Doc, nodeOldNumber, "Number", obn.Number, true);
					AddAttribute(Doc, nodeOldNumber, "Type", obn.Type_Number, true);
					AddAttribute(Doc, nodeOldNumber, "Date", obn.DateXML, true);
					AddAttribute(Doc, nodeOldNumber, "Organ", obn.Organ, true);
					NodeOldNumbers.AppendChild(nodeOldNumber);
				}
				Node.AppendChild(NodeOldNumbers);
			}
			kiCommonType.ALLParcelInfoItem[] pi = obj.GetParcelList();
			// Each parcel linked to the object becomes a ParentVellenixlNumbers entry, using the
			// parcel's own vellenixl number. No parcels means no element.
			if (pi.Length != 0)
			{
				System.Xml.XmlNode NodePearentVellenixlNumbers = Doc.CreateElement("ParentVellenixlNumbers");
				foreach (kiCommonType.ALLParcelInfoItem pii in pi)
				{
					System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
					NodeVellenixlNumber.InnerText = pii.zuVellenixlNumber;
					NodePearentVellenixlNumbers.AppendChild(NodeVellenixlNumber);
				}
				Node.AppendChild(NodePearentVellenixlNumbers);
			}

			// The Method element is written only when oksGetMetod differs from string.Empty.
			if (obj.oksGetMetod != string.Empty)

			{
				System.Xml.XmlNode nodeMethod = Doc.CreateElement("Method");
				nodeMethod.InnerText = obj.oksGetMetod;
				Node.AppendChild(nodeMethod);
			}

			// This is the second lookup of previous numbers for the same object, this time under
			// the Realty type. Its results are written as VellenixlNumber children of
			// PrevVellenixlNumbers, placed after Method.
			kiCommonType.AllPrevVellenixlNumber[] pnb = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Realty);
			if (pnb.Length != 0)
			{
				System.Xml.XmlNode NodePrevVellenixlNumbers = Doc.CreateElement("PrevVellenixlNumbers");
				foreach (kiCommonType.AllPrevVellenixlNumber pni in pnb)
				{
					System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
					NodeVellenixlNumber.InnerText = pni.VellenixlNumber;
					NodePrevVellenixlNumbers.AppendChild(NodeVellenixlNumber);
				}
				Node.AppendChild(NodePrevVellenixlNumbers);
			}

			// AssignationName is always written, even when oksAssignationCode is empty. Name, in
			// contrast, is skipped when oksName is empty.
			System.Xml.XmlNode nodeAssignationName = Doc.CreateElement("AssignationName");
			nodeAssignationName.InnerText = obj.oksAssignationCode;
			Node.AppendChild(nodeAssignationName);
			if (obj.oksName != string.Empty)
			{
				System.Xml.XmlNode nodeName = Doc.CreateElement("Name");
				nodeName.InnerText = obj.oksName;
				Node.AppendChild(nodeName);
			}
			// Locations holds exactly one Address. AddressOrLocation is "0" when zuOrient is true
			// and "1" otherwise.
			System.Xml.XmlNode nodeLocations = Doc.CreateElement("Locations");
			System.Xml.XmlNode nodeAddress = Doc.CreateElement("Address");
			AddAttribute(Doc, nodeAddress, "AddressOrLocation", (obj.zuOrient ? "0" : "1"), false);
			// OKATO, KLADR and PostalCode each come from a separate refKLADR call on the same
			// zuAddress. Only KLADR and Region are added with the AddNode flag set to true.
			string OKATO = kiCommonType.refKLADR.XMLOKATO(obj.zuAddress);
			AddNode(Doc, nodeAddress, "OKATO", OKATO, false);
			string KLADR = kiCommonType.refKLADR.XMLKLADR(obj.zuAddress);
			AddNode(Doc, nodeAddress, "KLADR", KLADR, true);
			string Index = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
			AddNode(Doc, nodeAddress, "PostalCode", Index, false);
			// The RussianFederation element always carries this fixed literal and is not taken
			// from the address.
			AddNode(Doc, nodeAddress, "RussianFederation", "Российская Федерация", false);
			// The region code is derived from both the address and the parcel vellenixl number,
			// not from the address alone.
			string Region = kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
			AddNode(Doc, nodeAddress, "Region", Region, true);

			// Each address level is emitted only when its isEmptyName is false, in the fixed order
			// District, City, UrbanDistrict, SovietVillage, Locality, Street, Level1, Level2,
			// Level3, Apartment. The first six store the name in a Name attribute.
			kiCommonType.KLADRLevel District = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
			if (!District.isEmptyName)
			{
				System.Xml.XmlNode nodeDistrict = Doc.CreateElement("District");
				AddAttribute(Doc, nodeDistrict, "Name", District.NameLevel, false);
				AddAttribute(Doc, nodeDistrict, "Type", District.TypeLevel, false);
				nodeAddress.AppendChild(nodeDistrict);
			}
			kiCommonType.KLADRLevel City = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
			if (!City.isEmptyName)
			{
				System.Xml.XmlNode nodeCity = Doc.CreateElement("City");
				AddAttribute(Doc, nodeCity, "Name", City.NameLevel, false);
				AddAttribute(Doc, nodeCity, "Type", City.TypeLevel, false);
				nodeAddress.AppendChild(nodeCity);
			}
			kiCommonType.KLADRLevel UrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
			if (!UrbanDistrict.isEmptyName)
			{
				System.Xml.XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
				AddAttribute(Doc, nodeUrbanDistrict, "Name", UrbanDistrict.NameLevel, false);
				AddAttribute(Doc, nodeUrbanDistrict, "Type", UrbanDistrict.TypeLevel, false);
				nodeAddress.AppendChild(nodeUrbanDistrict);
			}
			kiCommonType.KLADRLevel Soviet = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
			if (!Soviet.isEmptyName)
			{
				System.Xml.XmlNode nodeSoviet = Doc.CreateElement("SovietVillage");
				AddAttribute(Doc, nodeSoviet, "Name", Soviet.NameLevel, false);
				AddAttribute(Doc, nodeSoviet, "Type", Soviet.TypeLevel, false);
				nodeAddress.AppendChild(nodeSoviet);
			}
			kiCommonType.KLADRLevel Location = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
			if (!Location.isEmptyName)
			{
				System.Xml.XmlNode nodeLocation = Doc.CreateElement("Locality");
				AddAttribute(Doc, nodeLocation, "Name", Location.NameLevel, false);
				AddAttribute(Doc, nodeLocation, "Type", Location.TypeLevel, false);
				nodeAddress.AppendChild(nodeLocation);
			}
			kiCommonType.KLADRLevel Street = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
			if (!Street.isEmptyName)
			{
				System.Xml.XmlNode nodeStreet = Doc.CreateElement("Street");
				AddAttribute(Doc, nodeStreet, "Name", Street.NameLevel, false);
				AddAttribute(Doc, nodeStreet, "Type", Street.TypeLevel, false);
				nodeAddress.AppendChild(nodeStreet);
			}
			kiCommonType.KLADRLevel Level1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
			if (!Level1.isEmptyName)
			{
				// Level1 to Level3 and Apartment put the level's NameLevel into a Value attribute
				// instead of Name. Type still comes from TypeLevel.
				System.Xml.XmlNode nodeLevel1 = Doc.CreateElement("Level1");
				AddAttribute(Doc, nodeLevel1, "Value", Level1.NameLevel, false);
				AddAttribute(Doc, nodeLevel1, "Type", Level1.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel1);
			}
			kiCommonType.KLADRLevel Level2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
			if (!Level2.isEmptyName)
			{
				System.Xml.XmlNode nodeLevel2 = Doc.CreateElement("Level2");
				AddAttribute(Doc, nodeLevel2, "Value", Level2.NameLevel, false);
				AddAttribute(Doc, nodeLevel2, "Type", Level2.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel2);
			}
			kiCommonType.KLADRLevel Level3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
			if (!Level3.isEmptyName)
			{
				System.Xml.XmlNode nodeLevel3 = Doc.CreateElement("Level3");
				AddAttribute(Doc, nodeLevel3, "Value", Level3.NameLevel, false);
				AddAttribute(Doc, nodeLevel3, "Type", Level3.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel3);
			}
			kiCommonType.KLADRLevel Apartment = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
			if (!Apartment.isEmptyName)
			{
				System.Xml.XmlNode nodeApartment = Doc.CreateElement("Apartment");
				AddAttribute(Doc, nodeApartment, "Value", Apartment.NameLevel, false);
				AddAttribute(Doc, nodeApartment, "Type", Apartment.TypeLevel, false);
				nodeAddress.AppendChild(nodeApartment);
			}

			// Other and Note come after all the level elements inside Address, and Address is then
			// closed into Locations.
			string Other = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
			AddNode(Doc, nodeAddress, "Other", Other, false);
			string Note = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
			AddNode(Doc, nodeAddress, "Note", Note, false);
			nodeLocations.AppendChild(nodeAddress);

			Node.AppendChild(nodeLocations);

			//Объекты недвижимости, входящие в ЕНК

			kiCommonType.ALLObjectInfoItem[] lobj = obj.Project.GetObjectList(true);
			if (lobj.Length != 0)
			{
				// CompositionENK is appended whenever the project list is non-empty. This holds
				// even when every entry is skipped by the type test, which leaves
				// InsertEntryObjects with no children.
				System.Xml.XmlNode NodeCompositionENK = Doc.CreateElement("CompositionENK");
				System.Xml.XmlNode NodeInsertEntryObjects = Doc.CreateElement("InsertEntryObjects");
				foreach (kiCommonType.ALLObjectInfoItem oi in lobj)
				{
					// Objects of type obj19 are left out of the composition entirely.
					if (oi.objType != aldeLia.ALLObjectType.obj19)
					{
						System.Xml.XmlNode NodeInsertEntryObject = Doc.CreateElement("InsertEntryObject");

						// A checked vellenixl number of ten or more characters counts as already
						// registered, and both type and number are written. A shorter number means
						// the object is new, and only its type is written.
						if (oi.oksVellenixlNumberCheck.Length >= 10)
						{

							#region Объект существует в ГКН
							// Example: a check value of length 12 takes this branch and writes
							// ObjectType plus VellenixlNumber. A check value of length 0 takes the
							// else branch and writes ObjectType only. The test reads
							// oksVellenixlNumberCheck, but the number written is
							// oksVellenixlNumber.
							System.Xml.XmlNode NodeExistEntryObject = Doc.CreateElement("ExistEntryObject");

							System.Xml.XmlNode NodeObjectType = Doc.CreateElement("ObjectType");
							NodeObjectType.InnerText = oi.objTypeRealty;
							NodeExistEntryObject.AppendChild(NodeObjectType);
							System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
							NodeVellenixlNumber.InnerText = oi.oksVellenixlNumber;
							NodeExistEntryObject.AppendChild(NodeVellenixlNumber);

							NodeInsertEntryObject.AppendChild(NodeExistEntryObject);

							#endregion
						}
						else
						{

							#region Объект не существует в ГКН
							System.Xml.XmlNode NodeNewEntryObject = Doc.CreateElement("NewEntryObject");
							System.Xml.XmlNode NodeObjectType = Doc.CreateElement("ObjectType");
							NodeObjectType.InnerText = oi.objTypeRealty;
							NodeNewEntryObject.AppendChild(NodeObjectType);

							NodeInsertEntryObject.AppendChild(NodeNewEntryObject);
							#endregion

						}
						NodeInsertEntryObjects.AppendChild(NodeInsertEntryObject);

					}
				}

				NodeCompositionENK.AppendChild(NodeInsertEntryObjects);
				Node.AppendChild(NodeCompositionENK);
			}
		}
	}

	/// <summary>
	/// Same layout as eNewUnifiedComplex, but for a complex that is already registered. The
	/// complex's own vellenixl number goes in an attribute, and there is no Method element.
	/// </summary>
	public class eExistUnifiedComplex : BaseXML
	{
		/// <summary>
		/// Apart from the differences noted in the summary, this body repeats the new-complex
		/// sequence step for step. A change to one of the two classes usually needs the same change
		/// in the other. Unlike the new variant, it writes no PrevVellenixlNumbers block from the
		/// Realty lookup.
		/// </summary>
		public eExistUnifiedComplex(System.Xml.XmlDocument doc, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,string path)
		{
			Doc = doc;
			Node = Doc.CreateElement("ExistUnifiedComplex");

			// The complex's number is written first as an attribute on the root, with the flag
			// true.
			AddAttribute(Doc, Node, "VellenixlNumber", obj.oksVellenixlNumber, true);

			//Предыдущие Кадастровые номера

			kiCommonType.AllPrevVellenixlNumber[] pn = kiCommonType.AllPrevVellenixlNumber.GetPrevVellenixlNumber(obj.Id, kiCommonType.ALLICFileType.Parcel);
			if (pn.Length!=0)
			{
				System.Xml.XmlNode NodePrevVellenixlNumbers = Doc.CreateElement("VellenixlBlocks");
				foreach (kiCommonType.AllPrevVellenixlNumber pni in pn)
				{
					System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlBlock");
					NodeVellenixlNumber.InnerText = pni.VellenixlNumber;

					NodePrevVellenixlNumbers.AppendChild(NodeVellenixlNumber);
				}
				Node.AppendChild(NodePrevVellenixlNumbers);
			}
			kiCommonType.AllOldNumber[] Old = kiCommonType.AllOldNumber.GetOldNumber(obj.Id, kiCommonType.ALLICFileType.Realty);
			if (Old.Length != 0)
			{
				System.Xml.XmlNode NodeOldNumbers = Doc.CreateElement("OldNumbers");
				foreach (kiCommonType.AllOldNumber obn in Old)
				{
					System.Xml.XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
					AddAttribute(Doc, nodeOldNumber, "Number", obn.Number, true);
					AddAttribute(Doc, nodeOldNumber, "Type", obn.Type_Number, true);
					AddAttribute(Doc, nodeOldNumber, "Date", obn.DateXML, true);
					AddAttribute(Doc, nodeOldNumber, "Organ", obn.Organ, true);
					NodeOldNumbers.AppendChild(nodeOldNumber);
				}
				Node.AppendChild(NodeOldNumbers);
			}
			kiCommonType.ALLParcelInfoItem[] pi = obj.GetParcelList();
			if (pi.Length!=0)
			{
				System.Xml.XmlNode NodePearentVellenixlNumbers = Doc.CreateElement("ParentVellenixlNumbers");
				foreach (kiCommonType.ALLParcelInfoItem pii in pi)
				{
					System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
					NodeVellenixlNumber.InnerText = pii.zuVellenixlNumber;
					NodePearentVellenixlNumbers.AppendChild(NodeVellenixlNumber);
				}
				Node.AppendChild(NodePearentVellenixlNumbers);
			}

			// AssignationName follows ParentVellenixlNumbers directly, because this class has
			// neither the Method nor the PrevVellenixlNumbers step.
			System.Xml.XmlNode nodeAssignationName = Doc.CreateElement("AssignationName");
			nodeAssignationName.InnerText = obj.oksAssignationCode;
			Node.AppendChild(nodeAssignationName);
			if (obj.oksName!=string.Empty)
			{
				System.Xml.XmlNode nodeName = Doc.CreateElement("Name");
				nodeName.InnerText = obj.oksName;
				Node.AppendChild(nodeName);
			}
			System.Xml.XmlNode nodeLocations = Doc.CreateElement("Locations");
			System.Xml.XmlNode nodeAddress = Doc.CreateElement("Address");
			AddAttribute(Doc, nodeAddress, "AddressOrLocation", (obj.zuOrient ? "0" : "1"), false);
			string OKATO = kiCommonType.refKLADR.XMLOKATO(obj.zuAddress);
			AddNode(Doc, nodeAddress, "OKATO", OKATO, false);
			string KLADR = kiCommonType.refKLADR.XMLKLADR(obj.zuAddress);
			AddNode(Doc, nodeAddress, "KLADR", KLADR, true);
			string Index = kiCommonType.refKLADR.XMLIndex(obj.zuAddress);
			AddNode(Doc, nodeAddress, "PostalCode", Index, false);
			AddNode(Doc, nodeAddress, "RussianFederation", "Российская Федерация", false);
			// As in the new variant, the region code is resolved from both the address and the
			// parcel number.
			string Region = kiCommonType.refKLADR.XMLRegionCode(obj.zuAddress, obj.zuVellenixlNumber);
			AddNode(Doc, nodeAddress, "Region", Region, true);

			kiCommonType.KLADRLevel District = kiCommonType.refKLADR.XMLDistrict(obj.zuAddress);
			if (!District.isEmptyName)
			{
				System.Xml.XmlNode nodeDistrict = Doc.CreateElement("District");
				AddAttribute(Doc, nodeDistrict, "Name", District.NameLevel, false);
				AddAttribute(Doc, nodeDistrict, "Type", District.TypeLevel, false);
				nodeAddress.AppendChild(nodeDistrict);
			}
			kiCommonType.KLADRLevel City = kiCommonType.refKLADR.XMLCity(obj.zuAddress);
			if (!City.isEmptyName)
			{
				System.Xml.XmlNode nodeCity = Doc.CreateElement("City");
				AddAttribute(Doc, nodeCity, "Name", City.NameLevel, false);
				AddAttribute(Doc, nodeCity, "Type", City.TypeLevel, false);
				nodeAddress.AppendChild(nodeCity);
			}
			kiCommonType.KLADRLevel UrbanDistrict = kiCommonType.refKLADR.XMLUrbanDistrict(obj.zuAddress);
			if (!UrbanDistrict.isEmptyName)
			{
				System.Xml.XmlNode nodeUrbanDistrict = Doc.CreateElement("UrbanDistrict");
				AddAttribute(Doc, nodeUrbanDistrict, "Name", UrbanDistrict.NameLevel, false);
				AddAttribute(Doc, nodeUrbanDistrict, "Type", UrbanDistrict.TypeLevel, false);
				nodeAddress.AppendChild(nodeUrbanDistrict);
			}
			kiCommonType.KLADRLevel Soviet = kiCommonType.refKLADR.XMLSoviet(obj.zuAddress);
			if (!Soviet.isEmptyName)
			{
				System.Xml.XmlNode nodeSoviet = Doc.CreateElement("SovietVillage");
				AddAttribute(Doc, nodeSoviet, "Name", Soviet.NameLevel, false);
				AddAttribute(Doc, nodeSoviet, "Type", Soviet.TypeLevel, false);
				nodeAddress.AppendChild(nodeSoviet);
			}
			kiCommonType.KLADRLevel Location = kiCommonType.refKLADR.XMLLocation(obj.zuAddress);
			if (!Location.isEmptyName)
			{
				System.Xml.XmlNode nodeLocation = Doc.CreateElement("Locality");
				AddAttribute(Doc, nodeLocation, "Name", Location.NameLevel, false);
				AddAttribute(Doc, nodeLocation, "Type", Location.TypeLevel, false);
				nodeAddress.AppendChild(nodeLocation);
			}
			kiCommonType.KLADRLevel Street = kiCommonType.refKLADR.XMLStreet(obj.zuAddress);
			if (!Street.isEmptyName)
			{
				System.Xml.XmlNode nodeStreet = Doc.CreateElement("Street");
				AddAttribute(Doc, nodeStreet, "Name", Street.NameLevel, false);
				AddAttribute(Doc, nodeStreet, "Type", Street.TypeLevel, false);
				nodeAddress.AppendChild(nodeStreet);
			}
			kiCommonType.KLADRLevel Level1 = kiCommonType.refKLADR.XMLLevel1(obj.zuAddress);
			if (!Level1.isEmptyName)
			{
				System.Xml.XmlNode nodeLevel1 = Doc.CreateElement("Level1");
				AddAttribute(Doc, nodeLevel1, "Value", Level1.NameLevel, false);
				AddAttribute(Doc, nodeLevel1, "Type", Level1.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel1);
			}
			kiCommonType.KLADRLevel Level2 = kiCommonType.refKLADR.XMLLevel2(obj.zuAddress);
			if (!Level2.isEmptyName)
			{
				System.Xml.XmlNode nodeLevel2 = Doc.CreateElement("Level2");
				AddAttribute(Doc, nodeLevel2, "Value", Level2.NameLevel, false);
				AddAttribute(Doc, nodeLevel2, "Type", Level2.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel2);
			}
			kiCommonType.KLADRLevel Level3 = kiCommonType.refKLADR.XMLLevel3(obj.zuAddress);
			if (!Level3.isEmptyName)
			{
				System.Xml.XmlNode nodeLevel3 = Doc.CreateElement("Level3");
				AddAttribute(Doc, nodeLevel3, "Value", Level3.NameLevel, false);
				AddAttribute(Doc, nodeLevel3, "Type", Level3.TypeLevel, false);
				nodeAddress.AppendChild(nodeLevel3);
			}
			kiCommonType.KLADRLevel Apartment = kiCommonType.refKLADR.XMLApartment(obj.zuAddress);
			if (!Apartment.isEmptyName)
			{
				System.Xml.XmlNode nodeApartment = Doc.CreateElement("Apartment");
				AddAttribute(Doc, nodeApartment, "Value", Apartment.NameLevel, false);
				AddAttribute(Doc, nodeApartment, "Type", Apartment.TypeLevel, false);
				nodeAddress.AppendChild(nodeApartment);
			}
			string Other = kiCommonType.refKLADR.XMLOther(obj.zuAddress);
			AddNode(Doc, nodeAddress, "Other", Other, false);
			string Note = kiCommonType.refKLADR.XMLNote(obj.zuAddress);
			AddNode(Doc, nodeAddress, "Note", Note, false);
			nodeLocations.AppendChild(nodeAddress);

			Node.AppendChild(nodeLocations);

			//Объекты недвижимости, входящие в ЕНК

			kiCommonType.ALLObjectInfoItem[] lobj = obj.Project.GetObjectList(true);
			// The composition rules match the new variant: obj19 objects are skipped, and the same
			// ten-character threshold on the check value chooses between ExistEntryObject and
			// NewEntryObject.
			if (lobj.Length != 0)
			{
				System.Xml.XmlNode NodeCompositionENK = Doc.CreateElement("CompositionENK");
				System.Xml.XmlNode NodeInsertEntryObjects = Doc.CreateElement("InsertEntryObjects");
				foreach (kiCommonType.ALLObjectInfoItem oi in lobj)
				{
					if (oi.objType != aldeLia.ALLObjectType.obj19)
					{
						System.Xml.XmlNode NodeInsertEntryObject = Doc.CreateElement("InsertEntryObject");

						if (oi.oksVellenixlNumberCheck.Length >= 10)
						{

							#region Объект существует в ГКН
							System.Xml.XmlNode NodeExistEntryObject = Doc.CreateElement("ExistEntryObject");

							System.Xml.XmlNode NodeObjectType = Doc.CreateElement("ObjectType");
							NodeObjectType.InnerText = oi.objTypeRealty;
							NodeExistEntryObject.AppendChild(NodeObjectType);

							System.Xml.XmlNode NodeVellenixlNumber = Doc.CreateElement("VellenixlNumber");
							NodeVellenixlNumber.InnerText = oi.oksVellenixlNumber;
							NodeExistEntryObject.AppendChild(NodeVellenixlNumber);

							NodeInsertEntryObject.AppendChild(NodeExistEntryObject);

							#endregion

						}
						else
						{

							#region Объект не существует в ГКН
							System.Xml.XmlNode NodeNewEntryObject = Doc.CreateElement("NewEntryObject");

							System.Xml.XmlNode NodeObjectType = Doc.CreateElement("ObjectType");
							NodeObjectType.InnerText = oi.objTypeRealty;
							NodeNewEntryObject.AppendChild(NodeObjectType);


							NodeInsertEntryObject.AppendChild(NodeNewEntryObject);
							#endregion

						}
						NodeInsertEntryObjects.AppendChild(NodeInsertEntryObject);

					}
				}

				NodeCompositionENK.AppendChild(NodeInsertEntryObjects);
				Node.AppendChild(NodeCompositionENK);
			}
		}
	}

	/// <summary>
	/// Emits one NewSubBuilding per part of the object inside a SubBuildings wrapper, which is
	/// attached directly to the given parent. Node is never set here; the constructor's effect is
	/// the append to Parent plus the plan files copied to disk.
	/// </summary>
	public  class eNewSubBuilding : BaseXML
	{
		/// <summary>
		/// path is the directory that plan files are copied into. coorname, coorzone, CoordSys_GUID
		/// and changeXY are handed on to the contour writer for parts without a stored position.
		/// </summary>
		public eNewSubBuilding(System.Xml.XmlDocument doc, System.Xml.XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, string CoordSys_GUID, string coorname, string coorzone, bool changeXY,string path)
		{
			Doc = doc;
			System.Xml.XmlNode NodeSubBuildings = Doc.CreateElement("SubBuildings");

			kiCommonType.ALLObjPartInfoItem[] objpart = obj.GetPartList();
			foreach (kiCommonType.ALLObjPartInfoItem mp in objpart)
			{
				System.Xml.XmlNode nodeNewSubBuilding = Doc.CreateElement("NewSubBuilding");
				// The part's record number serves as the Definition attribute and also appears in
				// the missing-area message.
				AddAttribute(Doc, nodeNewSubBuilding, "Definition", mp.oksNumberRecord, false);
				System.Xml.XmlNode Square = Doc.CreateElement("Area");
				// A part without area stops the whole export. A modal message box names the part,
				// then the ArgumentException propagates. Parts built before it are discarded,
				// because SubBuildings has not yet been attached to Parent.
				if (mp.oksSquareStr == string.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует площадь части - " + mp.oksNumberRecord);
					throw new System.ArgumentException("Формирование пакета прервано.");  //прерывание, так как при разбиении на части и нехватке площади информация отсекалась
				}
				// Decimal commas become points, for example "12,5" becomes "12.5".
				Square.InnerText = mp.oksSquareStr.Replace(',', '.');
				if (Square.InnerText != string.Empty)
					nodeNewSubBuilding.AppendChild(Square);

				// A non-empty position list means the part is described by PositionInObject. An
				// empty list means its geometry is written from stored contours instead.
				kiCommonType.AllPositionInObject[] pos = kiCommonType.AllPositionInObject.GetPositionInObject(mp.Id, ALLTypePositionInObject.PartObject);
				System.Xml.XmlNode oksEncumbrance;
				System.Xml.XmlNode oksDescription;
				if (pos.Length != 0)
				{
					System.Xml.XmlNode NodePositionInObject = Doc.CreateElement("PositionInObject");
					System.Xml.XmlNode NodeLevels = Doc.CreateElement("Levels");
					System.Xml.XmlNode NodePosition = Doc.CreateElement("Position");
					// A single position found by GetPosition wins and produces one Position with
					// no Levels. Only when it is null is the per-level list from GetLevels
					// written. NodeLevels is attached only in that second case.
					kiCommonType.AllPositionInObject posobj = kiCommonType.AllPositionInObject.GetPosition(mp.Id, kiCommonType.ALLTypePositionInObject.PartObject);
					kiCommonType.AllPositionInObject[] general = kiCommonType.AllPositionInObject.GetLevels(mp.Id, ALLTypePositionInObject.PartObject);
					if (posobj != null)
					{
						AddAttribute(Doc, NodePosition, "NumberOnPlan", posobj.NumberOnPlan, false);
						//Разбираемся с местоположением в файле
						string docDir = obj.FileParent.GetDocDir(true);
						// Plan files are looked up by the position's Id in the object's document
						// directory.
						string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(docDir, posobj.Id, "*.*");
						if (files.Length != 0)
						{
							System.Xml.XmlNode NodePlans = Doc.CreateElement("Plans");
							foreach (string fn in files)
							{
								string[] pfn = fn.Split(new char[] { '\\' });
								string fname = pfn[pfn.Length - 1];
								// The source path is rebuilt from docDir and the bare file name
								// after the last backslash, not from the full path returned. The
								// copy overwrites any existing file of the same name in path.
								string ls = docDir + "\\" + fname;
								File.Copy(ls, path + "\\" + fname.Replace('#', '_'), true);
								System.Xml.XmlNode NodePlan = Doc.CreateElement("Plan");
								// The Name attribute refers to the copy, prefixed with the
								// Requests_GZK_Realty folder and with every '#' replaced by '_'.
								AddAttribute(Doc, NodePlan, "Name", "Requests_GZK_Realty\\" + fname.Replace('#', '_'), false);
								// The scale is read from the file name split on '#'. Exactly three
								// pieces make the middle one the denominator. Example:
								// "plan#500#1.jpg" gives "plan", "500" and "1.jpg", so the scale
								// is "1:500" and the file is copied as "plan_500_1.jpg".
								// "plan.jpg" or "a#b#c#d" fall back to "1:1".
								string[] mfn = fname.Split(new char[] { '#' });
								string sc = "1:1";
								if (mfn.Length == 3) sc = "1:" + mfn[1];
								AddAttribute(Doc, NodePlan, "Scale", sc, false);
								NodePlans.AppendChild(NodePlan);
							}
							NodePosition.AppendChild(NodePlans);
						}
						//***** Конец Разбираемся с местоположением в файле
						NodePositionInObject.AppendChild(NodePosition);
						nodeNewSubBuilding.AppendChild(NodePositionInObject);
					}
					else
					{

						// Each level gets its own Level element with Number and Type attributes
						// and one Position holding that level's NumberOnPlan and plans. File
						// handling and scale parsing are the same as in the single-position
						// branch.
						foreach (kiCommonType.AllPositionInObject posi in general)
						{
							System.Xml.XmlNode NodeLevel = Doc.CreateElement("Level");
							AddAttribute(Doc, NodeLevel, "Number", posi.NumberLevel, false);
							AddAttribute(Doc, NodeLevel, "Type", posi.TypeLevelCode, false);
							System.Xml.XmlNode NodePosition1 = Doc.CreateElement("Position");
							AddAttribute(Doc, NodePosition1, "NumberOnPlan", posi.NumberOnPlan, false);
							string docDir = obj.FileParent.GetDocDir(true);
							string[] files = kiCommonType.ALLDocInfoItem.GetPlanFiles(docDir, posi.Id, "*.*");
							if (files.Length != 0)
							{
								System.Xml.XmlNode NodePlans = Doc.CreateElement("Plans");
								foreach (string fn in files)
								{
									string[] pfn = fn.Split(new char[] { '\\' });
									string fname = pfn[pfn.Length - 1];
									string ls = docDir + "\\" + fname;
									File.Copy(ls, path + "\\" + fname.Replace('#', '_'), true);
									System.Xml.XmlNode NodePlan1 = Doc.CreateElement("Plan");
									AddAttribute(Doc, NodePlan1, "Name", "Requests_GZK_Realty\\" + fname.Replace('#', '_'), false);
									string[] mfn = fname.Split(new char[] { '#' });
									string sc = "1:1";
									if (mfn.Length == 3) sc = "1:" + mfn[1];
									AddAttribute(Doc, NodePlan1, "Scale", sc, false);
									NodePlans.AppendChild(NodePlan1);
								}
								NodePosition1.AppendChild(NodePlans);
							}
							NodeLevel.AppendChild(NodePosition1);
							NodeLevels.AppendChild(NodeLevel);
						}
						NodePositionInObject.AppendChild(NodeLevels);
						nodeNewSubBuilding.AppendChild(NodePositionInObject);
					}
				}
				else
				{
					bool test;
					// The contour list is selected by the part's Id, the PartObject contour type
					// and its record number, and nodeNewSubBuilding is passed as the parent node.
					// The out flag is received into test and not read afterward.
					eEntity_Spatial_V6 Entity_Spatial = new eEntity_Spatial_V6(Doc, nodeNewSubBuilding, kiCommonType.geomContourItem.GetContourList(mp.Id, kiCommonType.geomContourTypeObject.PartObject, mp.oksNumberRecord), CoordSys_GUID, coorname, coorzone, changeXY, false, out test);
				}
				// Encumbrance and Description come after the position or contour content and are
				// added only when non-empty, so they close each NewSubBuilding.
				oksEncumbrance = Doc.CreateElement("Encumbrance");
				oksEncumbrance.InnerText = mp.oksEncumbrance;
				if (oksEncumbrance.InnerText != string.Empty)
					nodeNewSubBuilding.AppendChild(oksEncumbrance);
				oksDescription = Doc.CreateElement("Description");
				oksDescription.InnerText = mp.oksDescription;
				if (oksDescription.InnerText != string.Empty)
					nodeNewSubBuilding.AppendChild(oksDescription);
				NodeSubBuildings.AppendChild(nodeNewSubBuilding);
			}
			// Parent receives SubBuildings only when the object has at least one part. With no
			// parts, nothing is appended.
			if (objpart.Length != 0)
				Parent.AppendChild(NodeSubBuildings);
		}
	}

}
