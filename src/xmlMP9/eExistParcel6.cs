/*
 * Builds the XML element for one existing land parcel and stores it in the base-class Node.
 * Objects whose zuName is СтруктураЕЗ produce an ExistEZ element: an ExistEZParcels child, whose
 * CompositionEZ part lists entry parcels added from newObj and removed by delObj, and an optional
 * ExistEZEntryParcels list built from existObj. Every other object produces a flat ExistParcel
 * element with its contours. Both branches use the base-class Doc for every CreateElement call and
 * fill in data through AddAttribute, AddNode, AddDocument and the nested builders eSubParcels6,
 * eEntity_Spatial6 and eContours6. Output order follows the order of the appends. A parcel with an
 * empty inaccuracy shows a message and throws ArgumentException, which stops the build.
 */
using System;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
namespace xmlMP9
{
	/// <summary>
	/// Сведения об изменяемых земельных участках
	/// </summary>
	public class eExistParcel6 : BaseXML9
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="doc">Документ</param>
		/// <param name="obj">Объект</param>
		/// <param name="CoordSys_GUID">Координатная система</param>
		public eExistParcel6(System.Xml.XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
		{
			eCadNumPlot6 CadNum = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
			// Choosing the branch decides the whole output shape. In the ЕЗ branch, the parcel's
			// own data sits inside ExistEZParcels under an ExistEZ wrapper. In the other branch,
			// the same kinds of data hang directly on an ExistParcel element.
			if(obj.zuName == ALLZUName.СтруктураЕЗ)
			{
				// Doc must be assigned before any element is created, because every CreateElement
				// call below goes through it. Node is the element this constructor produces.
				Doc		= doc;
				Node	= Doc.CreateElement("ExistEZ");

				// ExistEZParcels is filled completely while it is still detached, and is attached
				// to Node only after its Note is appended. Its children therefore appear in the
				// order they are appended here.
				System.Xml.XmlNode nodeExistEZParcels = Doc.CreateElement("ExistEZParcels");
				//Атрибуты
				AddAttribute(Doc, nodeExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);

				//Кадастровый квартал
				System.Xml.XmlNode	nodeVellenixlBlock = Doc.CreateElement("VellenixlBlock");
				// No emptiness check is made here, unlike for Area, so an empty block still
				// produces a VellenixlBlock element.
				nodeVellenixlBlock.InnerText = obj.zuVellenixlBlock;
				nodeExistEZParcels.AppendChild(nodeVellenixlBlock);

				//Обеспечивающие проход кадастровые номера
				System.Xml.XmlNode	nodeProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
				// ProvidingPassVellenixlNumbers is attached only when at least one number or one
				// resolved document was found, so an empty element is never emitted.
				bool allNodeProvidingPassVellenixlNumbers = false;
				//Кадастровые номера
				AllProvidingPassVellenixlNumber[] arr0 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Кадастровый);
				// The four lookups share obj.Id and int.MinValue and differ only in number type.
				// Each type maps to its own child name: Кадастровый to VellenixlNumber, Условный
				// to Definition and Другой to Other, and the document type goes to Documents. The
				// children therefore come in that order, grouped by type.
				if(arr0.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr0)
					{
						AddNode(Doc, 
								nodeProvidingPassVellenixlNumbers, 
								"VellenixlNumber", 
								item.Number, true);
					}
				}

				//Условные
				AllProvidingPassVellenixlNumber[] arr1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Условный);
				if(arr1.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr1)
					{
						AddNode(Doc,
								nodeProvidingPassVellenixlNumbers, 
								"Definition", 
								item.Number, true);
					}
				}

				//Другие номера
				AllProvidingPassVellenixlNumber[] arr2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Другой);
				if(arr2.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr2)
					{
						AddNode(Doc, 
								nodeProvidingPassVellenixlNumbers, 
								"Other", 
								item.Number, true);
					}
				}

				//Документы из слоя документов
				AllProvidingPassVellenixlNumber[] arr3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ДокументСЗУ);
				// Entries of the document type carry an Id_Doc that is looked up in the documents
				// of obj.FileParent. An entry whose document is not found is skipped without a
				// message.
				if(arr3.Length != 0)
				{
					System.Xml.XmlNode	nodeDocuments = Doc.CreateElement("Documents");
					bool nodeDocumentsIsAdded = false;
					foreach(AllProvidingPassVellenixlNumber item in arr3)
					{
						// The outer flag is raised as soon as the document resolves, before the
						// form selection below is checked.
						ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
						//Если найден документ с соответствующим id
						if(doc1 != null)
						{
							//Документ
							allNodeProvidingPassVellenixlNumbers = true;
							//Наименование документа
							string docName = doc1.doDocName;
							// An empty or null name, series or number falls back to "б/н", and an
							// empty or null issuing organ falls back to "н/н". These placeholders
							// are passed to AddDocument as they are.
							if(docName == string.Empty || docName == null) docName = "б/н";
							//Серия
							string docSeria = doc1.doDocSeries;
							if(docSeria == string.Empty || docSeria == null) docSeria = "б/н";
							//Номер
							string docNumber = doc1.doDocNum;
							if(docNumber == string.Empty || docNumber == null) docNumber = "б/н";
							//Кем выдан
							string docIssue_Organ = doc1.doIssueOrgName;
							if(docIssue_Organ == string.Empty || docIssue_Organ == null) docIssue_Organ = "н/н";
							//Дата выдачи
							string dt1 = string.Empty;
							// DateTime.MinValue marks an unset date. Set dates are written as
							// yyyy-MM-dd, with a four-digit year and two-digit month and day, and
							// unset ones become empty strings. The same rule applies to the start,
							// creation and update dates below.
							if(doc1.doDocDate != DateTime.MinValue)
								dt1 = doc1.doDocDate.ToString("yyyy-MM-dd");
							//Действует с
							string dt2 = string.Empty;
							// The start date comes from GetStartDate() rather than from a field,
							// and it is read again when formatted.
							if(doc1.GetStartDate() != DateTime.MinValue)
								dt2 = doc1.GetStartDate().ToString("yyyy-MM-dd");
							//Дата создания
							string dt3 = string.Empty;
							if(doc1.doDateCreate != DateTime.MinValue)
								dt3 = doc1.doDateCreate.ToString("yyyy-MM-dd");
							//Дата обновления
							string dt4 = string.Empty;
							if(doc1.doDateUpdate != DateTime.MinValue)
								dt4 = doc1.doDateUpdate.ToString("yyyy-MM-dd");
							//Масштаб документа
							string docScale = doc1.doScaleDoc;
							if(docScale == string.Empty || docScale == null) docScale = string.Empty;

							// A document is written only when the form's list holds an entry with
							// the same Id and SelectUse set. That entry supplies the code, the
							// page count and the link. If two selected entries match the same Id,
							// two Document elements are written.
							foreach(usListDocMulti item1 in frm.SelectListDoc)
							{
								if(item1.Doc != null)
									if(item1.SelectUse == true && item1.Doc.Id == doc1.Id)
								{
									nodeDocumentsIsAdded = true;
									// The parameter doc passed here is the same XmlDocument that
									// was assigned to Doc above. The fixed number string is passed
									// through unchanged.
									AddDocument(doc,
												nodeDocuments,
												"Document",
												item1.SelectItem.Code,									
												docName,
												docSeria,
												docNumber,
												dt1,
												dt2,
												docIssue_Organ,
												"558403170000",
												item1.SelectCountPages.ToString(),
												item1.SelectLink,
												dest,
												docScale,
												dt3,
												dt4,
												item1.Doc.Id,
												item1.Doc);
								}
							}
						}
					}
					//Если есть докуменрты - то добавляем
					if(nodeDocumentsIsAdded == true)
						nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);
				}
				//Если есть номера или документы - добавляем
				if(allNodeProvidingPassVellenixlNumbers == true) nodeExistEZParcels.AppendChild(nodeProvidingPassVellenixlNumbers);
				
				//Используемые Объекты недвижимости
				System.Xml.XmlNode	nodeObjectsRealty = Doc.CreateElement("ObjectsRealty");
				// One flag tracks the inner-number source and the other tracks the old-number
				// source. ObjectsRealty is attached only if at least one of them produced a child,
				// so no empty ObjectsRealty element is written.
				bool nodeObjectsRealtyAdded1	= false;
				bool nodeObjectsRealtyAdded2	= false;
				//Кадастровые номера
				AllInnerVellenixlNumber[] arr4	= AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ОКН);
				if(arr4.Length != 0)
				{
					// Each ОКН inner number gets its own ObjectRealty containing
					// InnerVellenixlNumbers with a single VellenixlNumber. For example, three
					// inner numbers and two old numbers give four ObjectRealty elements: three
					// single ones, then one holding both old numbers.
					foreach(AllInnerVellenixlNumber item in arr4)
					{
						nodeObjectsRealtyAdded1 = true;
						System.Xml.XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
						
						System.Xml.XmlNode nodeInnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
						System.Xml.XmlNode nodeInnerVellenixlNumbers_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
						nodeInnerVellenixlNumbers_VellenixlNumber.InnerText = item.VellenixlNumber;
						nodeInnerVellenixlNumbers.AppendChild(nodeInnerVellenixlNumbers_VellenixlNumber);
						nodeObjectRealty.AppendChild(nodeInnerVellenixlNumbers);
						nodeObjectsRealty.AppendChild(nodeObjectRealty);
					}
				}
				//Старые номера
				AllOldNumber[] arr5	= AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ОКН_блок);
				// Every old number shares one ObjectRealty/OldNumbers wrapper, while each inner
				// vellenixl number above gets its own ObjectRealty.
				if(arr5.Length != 0)
				{
					System.Xml.XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
					System.Xml.XmlNode nodeOldNumbers = Doc.CreateElement("OldNumbers");
					foreach(AllOldNumber item in arr5)
					{
						nodeObjectsRealtyAdded2 = true;
						System.Xml.XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
						// Each old number becomes one OldNumber element carrying the Type and
						// Number attributes.
						AddAttribute(Doc, nodeOldNumber, "Type", item.Type_Number, true);
						AddAttribute(Doc, nodeOldNumber, "Number", item.Number, true);
						nodeOldNumbers.AppendChild(nodeOldNumber);
					}
					nodeObjectRealty.AppendChild(nodeOldNumbers);
					nodeObjectsRealty.AppendChild(nodeObjectRealty);
				}
				
				if((nodeObjectsRealtyAdded2 || nodeObjectsRealtyAdded1))
				{
					nodeExistEZParcels.AppendChild(nodeObjectsRealty);
				}
				
				
				// The outer Area holds the adjusted area, the fixed unit code "055", the
				// inaccuracy and the formula. Commas are replaced with dots, so "1234,5" is
				// written as "1234.5".
				System.Xml.XmlNode  nodeArea = Doc.CreateElement("Area");
				System.Xml.XmlNode	nodeArea_Area = Doc.CreateElement("Area");
				nodeArea_Area.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
				System.Xml.XmlNode	nodeArea_Unit = Doc.CreateElement("Unit");
				nodeArea_Unit.InnerText = "055";
				System.Xml.XmlNode	nodeArea_Inaccuracy = Doc.CreateElement("Inaccuracy");
				nodeArea_Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');;
				// An empty inaccuracy shows a message naming the parcel and then throws. The
				// exception leaves the constructor, so the remaining steps are not run.
				if(nodeArea_Inaccuracy.InnerText == string.Empty)
				{
					MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
					throw new ArgumentException("Формирование пакета прервано.");
				}
				// An empty adjusted area leaves out only the inner Area. Unit is still written, so
				// Area is never empty.
				if(nodeArea_Area.InnerText != string.Empty)
					nodeArea.AppendChild(nodeArea_Area);
				nodeArea.AppendChild(nodeArea_Unit);
				if(nodeArea_Inaccuracy.InnerText != string.Empty)
					nodeArea.AppendChild(nodeArea_Inaccuracy);
				//Формула
				System.Xml.XmlNode  nodeArea_Formule = Doc.CreateElement("Formula");
				nodeArea_Formule.InnerText = obj.zuFormula;
				nodeArea.AppendChild(nodeArea_Formule);
				
				
				nodeExistEZParcels.AppendChild(nodeArea);

				// eSubParcels6 writes its data into ExistEZParcels itself. Because it runs after
				// Area, its output follows Area.
				new eSubParcels6(Doc, nodeExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);

				//Изменение состава единого землепользования


				System.Xml.XmlNode nodeEZEntryParcels	= Doc.CreateElement("CompositionEZ");

				// newObj is split by whether the vellenixl number contains "ЗУ"
				// (case-insensitive). Numbers without it are existing parcels listed by
				// VellenixlNumber; numbers with it are new entry parcels with area and contours.
				// All existing entries come first, then the new ones.
				if(newObj.Length != 0)
				{
					//InsertEntryParcels
					System.Xml.XmlNode	nodeInsertEntryParcels	= Doc.CreateElement("InsertEntryParcels");
					foreach(ALLObjectInfoItem item in newObj)
					{
						// ToUpper normalises the number before the substring test, so "зу" and
						// "ЗУ" count the same.
						if(!item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
						{
							//InsertEntryParcel
							System.Xml.XmlNode	nodeInsertEntryParcel	= Doc.CreateElement("InsertEntryParcel");
							//ExistEntryParcel
							System.Xml.XmlNode	nodeExistEntryParcel	= Doc.CreateElement("ExistEntryParcel");

							AddAttribute(Doc, nodeExistEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
							nodeInsertEntryParcel.AppendChild(nodeExistEntryParcel);
							nodeInsertEntryParcels.AppendChild(nodeInsertEntryParcel);
						}
					}
					//NewEntryParcel
					foreach(ALLObjectInfoItem item in newObj)
					{
						if(item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
						{
							//InsertEntryParcel
							System.Xml.XmlNode	nodeInsertEntryParcel	= Doc.CreateElement("InsertEntryParcel");
							//NewEntryParcel
							System.Xml.XmlNode	nodeNewEntryParcel	= Doc.CreateElement("NewEntryParcel");

							// The Name attribute is "03" for ОУ items and "04" for any other
							// zuName. Definition carries the number that contains "ЗУ".
							AddAttribute(Doc, nodeNewEntryParcel, "Name", item.zuName == ALLZUName.ОУ ? "03" : "04", false);
							AddAttribute(Doc, nodeNewEntryParcel, "Definition", item.zuVellenixlNumber, false);
							//Кадастровый квартал
							System.Xml.XmlNode	nodeCadastalBlock = Doc.CreateElement("VellenixlBlock");
							nodeCadastalBlock.InnerText = item.zuVellenixlBlock;
							nodeNewEntryParcel.AppendChild(nodeCadastalBlock);

							// This Area is built the same way as the parcel's Area, with the same
							// comma rule and the same abort on an empty inaccuracy, but it has no
							// Formula.
							System.Xml.XmlNode  nodeArea = Doc.CreateElement("Area");
							System.Xml.XmlNode	nodeArea_Area = Doc.CreateElement("Area");
							nodeArea_Area.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
							System.Xml.XmlNode	nodeArea_Unit = Doc.CreateElement("Unit");
							nodeArea_Unit.InnerText = "055";
							System.Xml.XmlNode	nodeArea_Inaccuracy = Doc.CreateElement("Inaccuracy");
							nodeArea_Inaccuracy.InnerText = item.zuErrorSquareStr.Replace(',', '.');;
							if(nodeArea_Inaccuracy.InnerText == string.Empty)
							{
								MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
								throw new ArgumentException("Формирование пакета прервано.");
							}
							if(nodeArea_Area.InnerText != string.Empty)
								nodeArea.AppendChild(nodeArea_Area);
							nodeArea.AppendChild(nodeArea_Unit);
							if(nodeArea_Inaccuracy.InnerText != string.Empty)
								nodeArea.AppendChild(nodeArea_Inaccuracy);
							
							nodeNewEntryParcel.AppendChild(nodeArea);
							
							//Контуры
							new eEntity_Spatial6(Doc, nodeNewEntryParcel,
								item, null, CoordSys_GUID,
								changeXY, true, true, true);
							nodeInsertEntryParcel.AppendChild(nodeNewEntryParcel);
							nodeInsertEntryParcels.AppendChild(nodeInsertEntryParcel);
						}
					}

					// Every item of newObj either contains "ЗУ" or not, so a non-empty newObj
					// always yields at least one InsertEntryParcel.
					nodeEZEntryParcels.AppendChild(nodeInsertEntryParcels);
				}

				if(delObj.Length != 0)
				{
					System.Xml.XmlNode	nodeDeleteEntryParcels	= Doc.CreateElement("DeleteEntryParcels");
					foreach(ALLObjectInfoItem item in delObj)
					{
						System.Xml.XmlNode	nodeDeleteEntryParcel	= Doc.CreateElement("DeleteEntryParcel");
						// A removed entry parcel is identified only by its number. No area or
						// contours are written for it.
						AddAttribute(Doc, nodeDeleteEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
						nodeDeleteEntryParcels.AppendChild(nodeDeleteEntryParcel);
					}
					nodeEZEntryParcels.AppendChild(nodeDeleteEntryParcels);
				}
				// CompositionEZ is appended even when newObj and delObj are both empty, in which
				// case it has no children.
				nodeExistEZParcels.AppendChild(nodeEZEntryParcels);

				//Площадь объекта недвижимости
				System.Xml.XmlNode  nodeAreaInGKN		= Doc.CreateElement("AreaInGKN");
				// AreaInGKN comes from the object with the same vellenixl number found with the
				// second argument true, so it is the stored area, not the adjusted one. A missing
				// object or empty area leaves the element out.
				ALLObjectInfoItem objGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				nodeAreaInGKN.InnerText = objGKN != null ? objGKN.zuSquareStr : string.Empty;
				if(nodeAreaInGKN.InnerText != string.Empty) nodeExistEZParcels.AppendChild(nodeAreaInGKN);

				//Приращение
				System.Xml.XmlNode  nodeDeltaArea		= Doc.CreateElement("DeltaArea");
				ALLObjectInfoItem oold = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				if(oold != null && oold.zuSquareStr != string.Empty)
				{
					// Convert.ToDouble also takes a fractional area; a non-numeric area throws
					// FormatException and stops the export.
					// DeltaArea is the absolute difference, e.g. old 1200 and new 1150 give 50.
					double aold	= Convert.ToDouble(oold.zuSquareStr);
					double anew	= Convert.ToDouble(obj.zuSquareStr);
					// Format "0" rounds the difference to a whole number. For example, an old area
					// of 1200.4 and a new area of 1150 give 50.4, which is written as "50". The
					// new area comes from zuSquareStr, not from the adjusted area used in Area.
					// Both strings are parsed with the current culture, unlike the Area text,
					// which only has its comma swapped.
					nodeDeltaArea.InnerText = Math.Abs(anew - aold).ToString("0");
					if(nodeDeltaArea.InnerText != string.Empty) nodeExistEZParcels.AppendChild(nodeDeltaArea);
				}
				//Минимальная площадь
				System.Xml.XmlNode  nodeMinArea			= Doc.CreateElement("MinArea");
				System.Xml.XmlNode  nodeMinArea_Area	= Doc.CreateElement("Area");
				// double.MinValue marks an unset size. The element is always built but is attached
				// only when a size is set. Format "0" rounds the size, so 600.7 is written as
				// "601". The same rule holds for MaxArea.
				nodeMinArea_Area.InnerText = obj.zuMinSize.ToString("0");
				System.Xml.XmlNode  nodeMinArea_Unit	= Doc.CreateElement("Unit");
				nodeMinArea_Unit.InnerText = "055";
				nodeMinArea.AppendChild(nodeMinArea_Area);
				nodeMinArea.AppendChild(nodeMinArea_Unit);
				if(obj.zuMinSize != double.MinValue) nodeExistEZParcels.AppendChild(nodeMinArea);

				//Максимальня площадь
				System.Xml.XmlNode  nodeMaxArea		= Doc.CreateElement("MaxArea");
				System.Xml.XmlNode  nodeMaxArea_Area	= Doc.CreateElement("Area");
				nodeMaxArea_Area.InnerText = obj.zuMaxSize.ToString("0");
				System.Xml.XmlNode  nodeMaxArea_Unit  = Doc.CreateElement("Unit");
				nodeMaxArea_Unit.InnerText = "055";
				nodeMaxArea.AppendChild(nodeMaxArea_Area);
				nodeMaxArea.AppendChild(nodeMaxArea_Unit);
				if(obj.zuMaxSize != double.MinValue) nodeExistEZParcels.AppendChild(nodeMaxArea);

				System.Xml.XmlNode  nodeNote			= Doc.CreateElement("Note");
				string stNote = obj.zuNoteTXT;

				nodeNote.InnerText = stNote;
				// Note is written only for non-empty text and is the last child of ExistEZParcels.
				if(stNote != string.Empty) nodeExistEZParcels.AppendChild(nodeNote);

				// ExistEZParcels becomes the first child of Node. ExistEZEntryParcels, when
				// present, follows it.
				Node.AppendChild(nodeExistEZParcels);

				//Сведения о земельных участках, изменяемых в результате перераспределения земельных участков
				if(existObj.Length != 0)
				{
					// Each existing entry parcel gets its number, a new Area, its spatial data and
					// an optional Note, in that order.
					System.Xml.XmlNode	nodeExistEZEntryParcels	= Doc.CreateElement("ExistEZEntryParcels");
					foreach(ALLObjectInfoItem item in existObj)
					{
						//ExistEZEntryParcel
						System.Xml.XmlNode	nodeExistEZEntryParcel	= Doc.CreateElement("ExistEZEntryParcel");
						AddAttribute(Doc, nodeExistEZEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
						//Новая площадь
						System.Xml.XmlNode  nodeAreaNew			= Doc.CreateElement("Area");
						System.Xml.XmlNode  nodeAreaNew_Area	= Doc.CreateElement("Area");
						nodeAreaNew_Area.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
						System.Xml.XmlNode  nodeAreaNew_Unit	= Doc.CreateElement("Unit");
						nodeAreaNew_Unit.InnerText = "055";
						System.Xml.XmlNode  nodeAreaNew_Inaccuracy  = Doc.CreateElement("Inaccuracy");
						nodeAreaNew_Inaccuracy.InnerText = item.zuErrorSquareStr.Replace(',', '.');
						// A missing inaccuracy aborts the build here too, naming the entry parcel
						// rather than the main parcel.
						if(nodeAreaNew_Inaccuracy.InnerText == string.Empty)
						{
							MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
							throw new ArgumentException("Формирование пакета прервано.");
						}

						if(nodeAreaNew_Area.InnerText != string.Empty)
							nodeAreaNew.AppendChild(nodeAreaNew_Area);
						nodeAreaNew.AppendChild(nodeAreaNew_Unit);
						if(nodeAreaNew_Inaccuracy.InnerText != string.Empty)
							nodeAreaNew.AppendChild(nodeAreaNew_Inaccuracy);
						//Формула
						System.Xml.XmlNode  nodeFormule	= Doc.CreateElement("Formula");
						nodeFormule.InnerText = item.zuFormula;
						// In this Area, Formula is added only when it is not empty.
						if(nodeFormule.InnerText != string.Empty) nodeAreaNew.AppendChild(nodeFormule);

						nodeExistEZEntryParcel.AppendChild(nodeAreaNew);
						// The two trailing flags are the same pair used for a single-contour
						// parcel in the other branch.
						new eEntity_Spatial6(Doc,nodeExistEZEntryParcel,
							item,null,CoordSys_GUID,changeXY, true, false);

						System.Xml.XmlNode  nodeNote	= Doc.CreateElement("Note");
						
						string stNoteU	= item.zuNoteTXT;

						nodeNote.InnerText = stNoteU;
						if(stNoteU != string.Empty) nodeExistEZEntryParcel.AppendChild(nodeNote);
	
						nodeExistEZEntryParcels.AppendChild(nodeExistEZEntryParcel);
					}
					Node.AppendChild(nodeExistEZEntryParcels);
				}
			
			}
			else
			{
				Doc		= doc;
				// In this branch the vellenixl number is an attribute on ExistParcel itself, and
				// all child elements hang directly on Node.
				Node	= Doc.CreateElement("ExistParcel");

				//получить координаты всех контуров
				geomContourItem[] coords = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Объект, obj.zuVellenixlNumber);

				// In this branch the number is an attribute on Node itself, not on a nested
				// element.
				AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
				//Кадастровый квартал
				System.Xml.XmlNode nodeVellenixlBlock		= Doc.CreateElement("VellenixlBlock");
				nodeVellenixlBlock.InnerText = obj.zuVellenixlBlock;
				Node.AppendChild(nodeVellenixlBlock);

				//Обеспечивающие проход кадастровые номера
				System.Xml.XmlNode	nodeProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
				// The four lookups below follow the ЕЗ branch, with the same flags, fallbacks and
				// form selection, but their results are attached directly to Node.
				bool allNodeProvidingPassVellenixlNumbers = false;
				//Кадастровые номера
				AllProvidingPassVellenixlNumber[] arr0 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Кадастровый);
				if(arr0.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr0)
					{
						AddNode(Doc, 
							nodeProvidingPassVellenixlNumbers, 
							"VellenixlNumber", 
							item.Number, true);
					}
				}

				//Условные
				AllProvidingPassVellenixlNumber[] arr1 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Условный);
				if(arr1.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr1)
					{
						AddNode(Doc,
							nodeProvidingPassVellenixlNumbers, 
							"Definition", 
							item.Number, true);
					}
				}

				//Другие номера
				AllProvidingPassVellenixlNumber[] arr2 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.Другой);
				if(arr2.Length != 0)
				{
					allNodeProvidingPassVellenixlNumbers = true;
					foreach(AllProvidingPassVellenixlNumber item in arr2)
					{
						AddNode(Doc, 
							nodeProvidingPassVellenixlNumbers, 
							"Other", 
							item.Number, true);
					}
				}

				//Документы из слоя документов
				AllProvidingPassVellenixlNumber[] arr3 = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, int.MinValue, ALLICNumberType.ДокументСЗУ);
				if(arr3.Length != 0)
				{
					System.Xml.XmlNode	nodeDocuments = Doc.CreateElement("Documents");
					bool nodeDocumentsIsAdded = false;
					foreach(AllProvidingPassVellenixlNumber item in arr3)
					{
						ALLDocInfoItem doc1 = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
						//Если найден документ с соответствующим id
						if(doc1 != null)
						{
							//Документ
							allNodeProvidingPassVellenixlNumbers = true;
							//Наименование документа
							string docName = doc1.doDocName;
							if(docName == string.Empty || docName == null) docName = "б/н";
							//Серия
							string docSeria = doc1.doDocSeries;
							if(docSeria == string.Empty || docSeria == null) docSeria = "б/н";
							//Номер
							string docNumber = doc1.doDocNum;
							if(docNumber == string.Empty || docNumber == null) docNumber = "б/н";
							//Кем выдан
							string docIssue_Organ = doc1.doIssueOrgName;
							if(docIssue_Organ == string.Empty || docIssue_Organ == null) docIssue_Organ = "н/н";
							//Дата выдачи
							string dt1 = string.Empty;
							if(doc1.doDocDate != DateTime.MinValue)
								dt1 = doc1.doDocDate.ToString("yyyy-MM-dd");
							//Действует с
							string dt2 = string.Empty;
							if(doc1.GetStartDate() != DateTime.MinValue)
								dt2 = doc1.GetStartDate().ToString("yyyy-MM-dd");
							//Дата создания
							string dt3 = string.Empty;
							if(doc1.doDateCreate != DateTime.MinValue)
								dt3 = doc1.doDateCreate.ToString("yyyy-MM-dd");
							//Дата обновления
							string dt4 = string.Empty;
							if(doc1.doDateUpdate != DateTime.MinValue)
								dt4 = doc1.doDateUpdate.ToString("yyyy-MM-dd");
							//Масштаб документа
							string docScale = doc1.doScaleDoc;
							if(docScale == string.Empty || docScale == null) docScale = string.Empty;

							// As in the ЕЗ branch, only documents selected in the form are
							// written, and duplicate selections produce duplicate Document
							// elements.
							foreach(usListDocMulti item1 in frm.SelectListDoc)
							{
								if(item1.Doc != null)
									if(item1.SelectUse == true && item1.Doc.Id == doc1.Id)
								{
									nodeDocumentsIsAdded = true;
									AddDocument(doc,
										nodeDocuments,
										"Document",
										item1.SelectItem.Code,									
										docName,
										docSeria,
										docNumber,
										dt1,
										dt2,
										docIssue_Organ,
										"558403170000",
										item1.SelectCountPages.ToString(),
										item1.SelectLink,
										dest,
										docScale,
										dt3,
										dt4,
										item1.Doc.Id,
										item1.Doc);
								}
							}
						}
					}
					//Если есть докуменрты - то добавляем
					if(nodeDocumentsIsAdded == true)
						nodeProvidingPassVellenixlNumbers.AppendChild(nodeDocuments);
				}
				//Если есть номера или документы - добавляем
				if(allNodeProvidingPassVellenixlNumbers == true) Node.AppendChild(nodeProvidingPassVellenixlNumbers);

				//Используемые Объекты недвижимости
				System.Xml.XmlNode	nodeObjectsRealty = Doc.CreateElement("ObjectsRealty");
				bool nodeObjectsRealtyAdded1	= false;
				bool nodeObjectsRealtyAdded2	= false;
				//Кадастровые номера
				AllInnerVellenixlNumber[] arr4	= AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.ОКН);
				if(arr4.Length != 0)
				{
					foreach(AllInnerVellenixlNumber item in arr4)
					{
						nodeObjectsRealtyAdded1 = true;
						System.Xml.XmlNode nodeObjectRealty = Doc.CreateElement("ObjectRealty");
						
						System.Xml.XmlNode nodeInnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
						System.Xml.XmlNode nodeInnerVellenixlNumbers_VellenixlNumber = Doc.CreateElement("VellenixlNumber");
						nodeInnerVellenixlNumbers_VellenixlNumber.InnerText = item.VellenixlNumber;
						nodeInnerVellenixlNumbers.AppendChild(nodeInnerVellenixlNumbers_VellenixlNumber);
						nodeObjectRealty.AppendChild(nodeInnerVellenixlNumbers);
						nodeObjectsRealty.AppendChild(nodeObjectRealty);
					}
				}
				//Старые номера
				AllOldNumber[] arr5	= AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ОКН_блок);
				if(arr5.Length != 0)
				{
					System.Xml.XmlNode nodeObjectRealty	= Doc.CreateElement("ObjectRealty");
					System.Xml.XmlNode nodeOldNumbers = Doc.CreateElement("OldNumbers");
					foreach(AllOldNumber item in arr5)
					{
						nodeObjectsRealtyAdded2 = true;
						System.Xml.XmlNode nodeOldNumber = Doc.CreateElement("OldNumber");
						AddAttribute(Doc, nodeOldNumber, "Type", item.Type_Number, true);
						AddAttribute(Doc, nodeOldNumber, "Number", item.Number, true);
						nodeOldNumbers.AppendChild(nodeOldNumber);
					}
					nodeObjectRealty.AppendChild(nodeOldNumbers);
					nodeObjectsRealty.AppendChild(nodeObjectRealty);
				}
						
				if((nodeObjectsRealtyAdded2 || nodeObjectsRealtyAdded1))
				{
					Node.AppendChild(nodeObjectsRealty);
				}


				System.Xml.XmlNode  nodeArea = Doc.CreateElement("Area");
				System.Xml.XmlNode	nodeArea_Area = Doc.CreateElement("Area");
				// The comma-to-dot replacement and the abort on an empty inaccuracy work the same
				// as for the ЕЗ parcel.
				nodeArea_Area.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
				System.Xml.XmlNode	nodeArea_Unit = Doc.CreateElement("Unit");
				nodeArea_Unit.InnerText = "055";
				System.Xml.XmlNode	nodeArea_Inaccuracy = Doc.CreateElement("Inaccuracy");
				nodeArea_Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');;
				if(nodeArea_Inaccuracy.InnerText == string.Empty)
				{
					MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
					throw new ArgumentException("Формирование пакета прервано.");
				}
				if(nodeArea_Area.InnerText != string.Empty)
					nodeArea.AppendChild(nodeArea_Area);
				nodeArea.AppendChild(nodeArea_Unit);
				if(nodeArea_Inaccuracy.InnerText != string.Empty)
					nodeArea.AppendChild(nodeArea_Inaccuracy);
				//Формула
				System.Xml.XmlNode  nodeArea_Formule = Doc.CreateElement("Formula");
				nodeArea_Formule.InnerText = obj.zuFormula;
				// Formula is appended unconditionally here, as in the ЕЗ parcel's Area.
				nodeArea.AppendChild(nodeArea_Formule);
				Node.AppendChild(nodeArea);

				// Subparcel data is attached to Node after Area and before the contours.
				new eSubParcels6(Doc, Node, obj, CoordSys_GUID, changeXY, frm, dest);
				
				//получить координаты всех конутров
				geomContourItem[] coords1 =
					(obj.zuName == ALLZUName.СтруктураЕЗ) ?
					geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Объект, obj.zuVellenixlNumber)
					: geomContourItem.GetContourList(obj.Id, geomContourTypeObject.Объект, obj.zuVellenixlNumber);


				// The object found by the same number with the second argument true supplies the
				// previous contours. coordsPrev stays null when no such object is found.
				ALLObjectInfoItem objPrev = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				geomContourItem[] coordsPrev = null;
				if(objPrev != null)
				{
					coordsPrev = geomContourItem.GetContourList(objPrev.Id, geomContourTypeObject.Объект, objPrev.zuVellenixlNumber);
				}

				// Two or more contours, or a ВП object even with one contour, go through
				// eContours6 with the current and previous contours. Otherwise eEntity_Spatial6 is
				// called without previous contours. For example, 2 contours lead to eContours6,
				// while 1 or 0 contours on a non-ВП object lead to eEntity_Spatial6.
				if(coords1.Length > 1 || obj.zuName == ALLZUName.ВП)
					new eContours6(Doc, Node,
						coords1, coordsPrev, CoordSys_GUID,
						changeXY,
						obj, obj, frm, dest);
				else 
					new eEntity_Spatial6(Doc, Node, obj, null, CoordSys_GUID, changeXY, true, false);

				// In this branch AreaInGKN follows the spatial data, whereas in the ЕЗ branch it
				// follows CompositionEZ. An object that is not found, or has an empty area, leaves
				// the element out.
				System.Xml.XmlNode  nodeAreaInGKN		= Doc.CreateElement("AreaInGKN");
				ALLObjectInfoItem objGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				nodeAreaInGKN.InnerText = objGKN != null ? objGKN.zuSquareStr : string.Empty;
				if(nodeAreaInGKN.InnerText != string.Empty) Node.AppendChild(nodeAreaInGKN);

				//Приращение
				System.Xml.XmlNode  nodeDeltaArea		= Doc.CreateElement("DeltaArea");
				ALLObjectInfoItem o = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				// DeltaArea is written only when the matching object exists and its stored area is
				// not empty.
				if(o != null && o.zuSquareStr != string.Empty)
				{
					// The same rule holds here: both areas are parsed as double, and DeltaArea
					// is the unsigned difference, e.g. 980 against 1000 gives 20.
					double aold	= Convert.ToDouble(o.zuSquareStr);
					double anew	= Convert.ToDouble(obj.zuSquareStr);
					nodeDeltaArea.InnerText = Math.Abs(anew - aold).ToString("0");
					if(nodeDeltaArea.InnerText != string.Empty) Node.AppendChild(nodeDeltaArea);
				}
				//Минимальная площадь
				System.Xml.XmlNode  nodeMinArea = Doc.CreateElement("MinArea");
				System.Xml.XmlNode  nodeMinArea_Area = Doc.CreateElement("Area");
				// MinArea and MaxArea follow the same unset-marker and rounding rules as in the ЕЗ
				// branch.
				nodeMinArea_Area.InnerText = obj.zuMinSize.ToString("0");
				System.Xml.XmlNode  nodeMinArea_Unit  = Doc.CreateElement("Unit");
				nodeMinArea_Unit.InnerText = "055";
				nodeMinArea.AppendChild(nodeMinArea_Area);
				nodeMinArea.AppendChild(nodeMinArea_Unit);
				if(obj.zuMinSize != double.MinValue) Node.AppendChild(nodeMinArea);
							
				//Максимальня площадь
				System.Xml.XmlNode  nodeMaxArea = Doc.CreateElement("MaxArea");
				System.Xml.XmlNode  nodeMaxArea_Area = Doc.CreateElement("Area");
				nodeMaxArea_Area.InnerText = obj.zuMaxSize.ToString("0");
				System.Xml.XmlNode  nodeMaxArea_Unit = Doc.CreateElement("Unit");
				nodeMaxArea_Unit.InnerText = "055";
				nodeMaxArea.AppendChild(nodeMaxArea_Area);
				nodeMaxArea.AppendChild(nodeMaxArea_Unit);
				if(obj.zuMaxSize != double.MinValue) Node.AppendChild(nodeMaxArea);

				System.Xml.XmlNode  nodeNote = Doc.CreateElement("Note");
				string stNote = obj.zuNoteTXT;
				
				nodeNote.InnerText = stNote;
				// Note, when present, is the last child of ExistParcel.
				if(stNote != string.Empty) Node.AppendChild(nodeNote);
			}
		}
	}
}
