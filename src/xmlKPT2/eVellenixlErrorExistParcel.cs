/*
 * Turns one land plot object and its linked records into an XML element tree and leaves it in Node
 * for the caller to attach, with every element created through the caller's XmlDocument. The
 * constructor picks one of two layouts from obj.zuName: an "ExistEZ" tree built from obj plus the
 * new, deleted and existing entry lists, or a "VellenixlErrorExistParcel" tree that adds prior
 * numbers, address, permitted use and geometry. Related data comes from static lookups keyed by
 * obj.Id or obj.FileParent, and geometry is handed to eSubParcels6, eEntity_Spatial6 or eContours6
 * at fixed points so their output lands in the right order. Neighbour papers go through
 * AddSmegData, while documents the user selected in frm go through AddDocument together with dest.
 * An empty area tolerance on any parcel being written shows a message box and throws
 * ArgumentException, so construction stops before Node is finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using aldeLia;
using System.Xml;

namespace xmlKPT2
{
	/// <summary>
	/// Builds the XML block that corrects the recorded data of one land plot. A multi-part plot
	/// goes under "ExistEZ"; any other plot goes under "VellenixlErrorExistParcel". The result is
	/// left in Node, and the caller attaches it.
	/// </summary>
	public class eVellenixlErrorExistParcel : BaseXML6
	{
		#region интерфейс для класса документов с путем к файлу
		/// <summary>
		/// Writes one "Document" element under parent and copies its attached file into dest.
		/// CodeDocument, Name, Series, Number and IssueOrgan are always written, even when empty.
		/// Date is skipped when it is an empty string.
		/// </summary>
		public void AddInputData(XmlDocument doc, XmlNode parent,
			string Code, string Name, string Series, string Number, string Date, string startdate, string IssueOrgan,
			string Kind, string Original_Sheet, string link, string dest,
			string scale, string datecreate, string dateupdate, long docid, ALLDocInfoItem docum)
		{
			// Every child element is created up front, before any decision about which ones to
			// attach; the attach calls at the end alone decide what appears and in what order.
			XmlNode Document = doc.CreateElement("Document");

			XmlNode CodeDocument = doc.CreateElement("CodeDocument"); CodeDocument.InnerText = Code;
			XmlNode NameDoc = doc.CreateElement("Name"); NameDoc.InnerText = Name;
			XmlNode SeriesDoc = doc.CreateElement("Series"); SeriesDoc.InnerText = Series;
			XmlNode NumberDoc = doc.CreateElement("Number"); NumberDoc.InnerText = Number;
			XmlNode DateDoc = doc.CreateElement("Date"); DateDoc.InnerText = Date;
			XmlNode IssueOrganDoc = doc.CreateElement("IssueOrgan"); IssueOrganDoc.InnerText = IssueOrgan;
			// Created empty. It gets the Kind and Name attributes only when the source file
			// exists, which is what makes the attached element carry a file reference.
			XmlNode AppliedFilePDFDoc = doc.CreateElement("AppliedFilePDF");
			// An empty link skips all file work and leaves AppliedFilePDF out. Any other value,
			// whether the file exists or not, goes on to the existence check below.
			if (link != string.Empty)
			{
				if (System.IO.File.Exists(link))
				{
					// The file name is the text after the last backslash, and the extension is the
					// text after its last dot. For docid 12 and link "C:\scans\act.pdf", file
					// becomes "pfile12.pdf".
					string[] filepath = link.Split('\\');
					// A name with no dot leaves ext with a single element, so the whole name
					// becomes the extension: link "C:\scans\readme" with docid 12 gives
					// "pfile12.readme".
					var ext = filepath[filepath.Length - 1].Split('.');
					string file = "pfile" + docid.ToString() + "." + ext[ext.Length - 1];
					// When doECP is false, the file keeps its own name ("act.pdf" above), and a
					// neighbouring ".sig" file is copied under the same name plus ".sig".
					if (!docum.doECP)
					{
						// Two documents with the same file name can meet in dest here. With
						// "act.pdf" already in dest and SameFile returning false for the pair,
						// docid 12 renames this copy to "12_act.pdf". When SameFile returns true,
						// the name stays and the copy below is skipped because the target already
						// exists.
						file = filepath[filepath.Length - 1];
						if (System.IO.File.Exists(dest + @"\" + file) && !SameFile(link, dest + @"\" + file)) file = docid.ToString() + "_" + file;
						// The signature is looked up beside the source under the full source name,
						// so "C:\scans\act.pdf" looks for "C:\scans\act.pdf.sig". It is stored
						// under the possibly prefixed name, such as "12_act.pdf.sig".
						if (System.IO.File.Exists(link + ".sig"))
						{
							// A file already in dest is never overwritten. A second document with
							// other content under the same name took the docid prefix above.
							if (!System.IO.File.Exists(dest + @"\" + file + ".sig"))
								System.IO.File.Copy(link + ".sig", dest + @"\" + file + ".sig", true);
						}
					}
					// Copy runs only when the target is missing, so its overwrite flag has no
					// effect here. A "pfile12.pdf" that is already in dest is kept, even if the
					// source has changed since.
					if (!System.IO.File.Exists(dest + @"\" + file))
						System.IO.File.Copy(link, dest + @"\" + file, true);

					AddAttribute(doc, AppliedFilePDFDoc, "Kind", "01", false);
					// The Name attribute is a relative path inside the package folder, not the
					// path in dest, so it must stay in step with how the package is laid out.
					AddAttribute(doc, AppliedFilePDFDoc, "Name", @"Requests_GZK_Realty\" + file, false);
				}
				else
				{
					// A missing source file only shows a message. Building goes on, and no file
					// attributes are written.
					System.Windows.Forms.MessageBox.Show("Файл " + link + "не найден", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			// The child order is fixed here: CodeDocument, Name, Series, Number, Date, IssueOrgan,
			// AppliedFilePDF. Name, Series, Number and IssueOrgan are attached even when empty,
			// which gives empty elements.
			Document.AppendChild(CodeDocument);
			Document.AppendChild(NameDoc);
			Document.AppendChild(SeriesDoc);
			Document.AppendChild(NumberDoc);
			if (Date != string.Empty) Document.AppendChild(DateDoc);
			Document.AppendChild(IssueOrganDoc);
			// AppliedFilePDF is attached whenever link is not empty. If the source file was
			// missing, it is attached with no attributes, after the message box has been shown.
			if (link != string.Empty) Document.AppendChild(AppliedFilePDFDoc);
			// Document is added last, as one finished subtree. parent must come from doc, because
			// XmlNode.AppendChild throws ArgumentException for a node created by another document.
			parent.AppendChild(Document);
		}

		/// <summary>
		/// Writes one "Document" element for a neighbour's papers. CodeDocument and Number are
		/// always written. Name, Series, Date and IssueOrgan are left out when they are empty
		/// strings.
		/// </summary>
		public void AddSmegData(XmlDocument doc, XmlNode parent,
			string Code, string Name, string Series, string Number, string Date, string IssueOrgan,
			long docid, ALLDocInfoItem docum)
		{
			// Builds the same Document element as AddInputData but without a file reference, so
			// nothing is copied and no destination folder is involved.
			XmlNode Document = doc.CreateElement("Document");

			XmlNode CodeDocument = doc.CreateElement("CodeDocument"); CodeDocument.InnerText = Code;
			XmlNode NameDoc = doc.CreateElement("Name"); NameDoc.InnerText = Name;
			XmlNode SeriesDoc = doc.CreateElement("Series"); SeriesDoc.InnerText = Series;
			XmlNode NumberDoc = doc.CreateElement("Number"); NumberDoc.InnerText = Number;
			XmlNode DateDoc = doc.CreateElement("Date"); DateDoc.InnerText = Date;
			XmlNode IssueOrganDoc = doc.CreateElement("IssueOrgan"); IssueOrganDoc.InnerText = IssueOrgan;

			// The child order is CodeDocument, Name, Series, Number, Date, IssueOrgan. The callers
			// in this file first replace an empty name, series and number with "б/н" and an empty
			// issuing body with "н/н", so from those callers only Date can be missing.
			Document.AppendChild(CodeDocument);
			if (Name != string.Empty) Document.AppendChild(NameDoc);
			if (Series != string.Empty) Document.AppendChild(SeriesDoc);
			Document.AppendChild(NumberDoc);
			if (Date != string.Empty) Document.AppendChild(DateDoc);
			if (IssueOrgan != string.Empty) Document.AppendChild(IssueOrganDoc);

			parent.AppendChild(Document);
		}
		#endregion
		/// <summary>
		/// Builds the block for obj. existObj, newObj and delObj are used only in the multi-part
		/// branch. frm supplies the documents the user selected, and dest is the folder that
		/// attached files are copied into.
		/// </summary>
		public eVellenixlErrorExistParcel(XmlDocument doc,
			ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY,
			ALLObjectInfoItem[] existObj, ALLObjectInfoItem[] newObj, ALLObjectInfoItem[] delObj, xmlMP.frmRubric frm, string dest)
		{
			eCadNumPlot6 ecadNumPlot = eCadNumPlot6.Parse(obj.zuVellenixlNumber);
			// Multi-part plots take this branch. Every other obj takes the else branch.
			if (obj.zuName == ALLZUName.ExistParcels)
			{
				// Doc is set before any element is made, and every element below is created from
				// Doc, so Node and all its children belong to the caller's document and can be
				// appended there.
				Doc = doc;
				// Node gets at most two children, in this order: ExistEZParcels, which is always
				// added, and ExistEZEntryParcels, which is added only when existObj is not empty.
				Node = Doc.CreateElement("ExistEZ");
				#region Сведения о существующие земельном участке
				// The children of ExistEZParcels, in order, are VellenixlBlock, ObjectRealty,
				// Area, eSubParcels6 output, CompositionEZ, AreaInGKN, DeltaArea, MinArea,
				// MaxArea, Note and RelatedParcels. Any of them except VellenixlBlock, Area and
				// CompositionEZ may be left out.
				XmlNode ExistEZParcels = Doc.CreateElement("ExistEZParcels");
				AddAttribute(Doc, ExistEZParcels, "VellenixlNumber", obj.zuVellenixlNumber, false);
				XmlNode VellenixlBlockExistEZPaceles = Doc.CreateElement("VellenixlBlock");
				VellenixlBlockExistEZPaceles.InnerText = obj.zuVellenixlBlock;
				ExistEZParcels.AppendChild(VellenixlBlockExistEZPaceles);
				XmlNode ObjectRealtyExistEZPaceles = Doc.CreateElement("ObjectRealty");

				{
					// These flags record whether each list produced a child, so that the wrapper
					// elements are attached only when they have content.
					bool IsInnerCodeNumber = false;
					bool IsOldNumber = false;
					//Получение кадастровых номеров внутренних объектов недвижимости
					AllInnerVellenixlNumber[] innerCodes = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Parcel);
					// Inner numbers are read by obj.Id with the Parcel file type. With none found,
					// InnerVellenixlNumbers is built but never attached.
					XmlNode InnerVellenixlNumbersExistEZPaceles = Doc.CreateElement("InnerVellenixlNumbers");
					if (innerCodes.Length != 0)
					{
						foreach (AllInnerVellenixlNumber item in innerCodes)
						{
							// Set inside the loop, so it is true only when at least one inner
							// number was written.
							IsInnerCodeNumber = true;
							XmlNode VellenixlNumberExistEZPaceles = Doc.CreateElement("VellenixlNumber");
							VellenixlNumberExistEZPaceles.InnerText = item.VellenixlNumber;
							InnerVellenixlNumbersExistEZPaceles.AppendChild(VellenixlNumberExistEZPaceles);
						}
					}
					//Получение альтернативных номеров
					AllOldNumber[] oldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ParcelOld);
					// Old numbers use the ParcelOld file type. Each one becomes an OldNumber
					// element that carries Type and Number as attributes, not as text.
					XmlNode OldNumbersExistEZPaceles = Doc.CreateElement("OldNumbers");
					if (oldNumbers.Length != 0)
					{
						foreach (AllOldNumber item in oldNumbers)
						{
							IsOldNumber = true;
							XmlNode OldNumberExistEZPaceles = Doc.CreateElement("OldNumber");
							AddAttribute(Doc, OldNumberExistEZPaceles, "Type", item.Type_Number, true);
							AddAttribute(Doc, OldNumberExistEZPaceles, "Number", item.Number, true);
							OldNumbersExistEZPaceles.AppendChild(OldNumberExistEZPaceles);
						}
					}
					// Inner numbers come before old numbers inside ObjectRealty because of the
					// order of these two appends.
					if (IsInnerCodeNumber) ObjectRealtyExistEZPaceles.AppendChild(InnerVellenixlNumbersExistEZPaceles);
					if (IsOldNumber) ObjectRealtyExistEZPaceles.AppendChild(OldNumbersExistEZPaceles);
					// ObjectRealty is attached only when at least one inner or old number exists,
					// so an empty wrapper never appears.
					if (IsOldNumber | IsInnerCodeNumber) ExistEZParcels.AppendChild(ObjectRealtyExistEZPaceles);
				}

				// Area wraps three children in a fixed order: the adjusted area, then Unit, then
				// Inaccuracy. The surveyed string zuSquareStr is not used here; in this branch it
				// feeds only DeltaArea.
				XmlNode AreaExistEZPaceles = Doc.CreateElement("Area");
				// Commas are replaced with dots, so a value such as "1234,5" is written as
				// "1234.5" whatever the local decimal separator is.
				XmlNode AreaExistEZPacelesA = Doc.CreateElement("Area"); AreaExistEZPacelesA.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
				// Every area element in this file, whether main, entry, minimum or maximum, gets
				// this same Unit text.
				XmlNode UnitExistEZPaceles = Doc.CreateElement("Unit"); UnitExistEZPaceles.InnerText = "055";
				XmlNode InaccuracyExistEZPaceles = Doc.CreateElement("Inaccuracy"); InaccuracyExistEZPaceles.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
				// Building stops for the whole package if the tolerance is empty. The message is
				// shown first, because the exception text does not name the plot. The same rule is
				// repeated for every parcel written below.
				if (InaccuracyExistEZPaceles.InnerText == string.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
					throw new ArgumentException("Формирование пакета прервано.");
				}
				// An empty adjusted area drops only the inner Area element. With zuAdjustSquareStr
				// "" and tolerance "2", the wrapper holds just Unit and Inaccuracy.
				if (AreaExistEZPacelesA.InnerText != string.Empty) AreaExistEZPaceles.AppendChild(AreaExistEZPacelesA);
				AreaExistEZPaceles.AppendChild(UnitExistEZPaceles);
				if (InaccuracyExistEZPaceles.InnerText != string.Empty) AreaExistEZPaceles.AppendChild(InaccuracyExistEZPaceles);
				ExistEZParcels.AppendChild(AreaExistEZPaceles);

				// Called after Area is attached and before CompositionEZ is created, so anything
				// it appends to ExistEZParcels lands between those two elements. It gets the same
				// frm and dest as this constructor.
				new eSubParcels6(Doc, ExistEZParcels, obj, CoordSys_GUID, changeXY, frm, dest);

				// CompositionEZ is attached below even when newObj and delObj are both empty. In
				// that case it has no children.
				XmlNode CompositionEZ = Doc.CreateElement("CompositionEZ");
				#region СоставЕЗ
				//При наличии
				if (newObj.Length != 0)
				{
					// Each item in newObj lands in exactly one of the two loops below. So whenever
					// newObj is not empty, InsertEntryParcels holds one InsertEntryParcel per
					// item.
					XmlNode InsertEntryParcels = Doc.CreateElement("InsertEntryParcels");
					// ToUpper uses the current culture, so a lowercase "зу" also counts. A number
					// such as "12:01:0101:7" has no "ЗУ" and is written in this loop, while ":ЗУ1"
					// is written in the next one.
					foreach (ALLObjectInfoItem item in newObj)
					{
						// Parcels without "ЗУ" in their number are treated as existing ones and
						// written by number only. All existing entries come before all new ones,
						// because of the two separate loops.
						if (!item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
						{
							XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
							XmlNode ExistEntryParcel = Doc.CreateElement("ExistEntryParcel");
							AddAttribute(Doc, ExistEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
							InsertEntryParcel.AppendChild(ExistEntryParcel);
							InsertEntryParcels.AppendChild(InsertEntryParcel);
						}
					}
					foreach (ALLObjectInfoItem item in newObj)
					{
						// A number containing "ЗУ" marks a parcel still being formed. It is
						// written with its block, area, tolerance and geometry instead of a
						// vellenixl number.
						if (item.zuVellenixlNumber.ToUpper().Contains("ЗУ"))
						{
							XmlNode InsertEntryParcel = Doc.CreateElement("InsertEntryParcel");
							XmlNode NewEntryParcel = Doc.CreateElement("NewEntryParcel");
							// NewParcels items get "03"; every other item gets "04".
							AddAttribute(Doc, NewEntryParcel, "Name", item.zuName == ALLZUName.NewParcels ? "03" : "04", false);
							// The plot's designation string, including its "ЗУ" part, goes into
							// the Definition attribute. No VellenixlNumber attribute is written
							// for new entries.
							AddAttribute(Doc, NewEntryParcel, "Definition", item.zuVellenixlNumber, false);
							XmlNode VellenixlBlockInsertEntryParcel = Doc.CreateElement("VellenixlBlock");
							VellenixlBlockInsertEntryParcel.InnerText = item.zuVellenixlBlock;
							// Inside NewEntryParcel the order is VellenixlBlock, then Area, then
							// whatever eEntity_Spatial6 appends.
							NewEntryParcel.AppendChild(VellenixlBlockInsertEntryParcel);
							XmlNode AreaInsertEntryParcel = Doc.CreateElement("Area");
							XmlNode AreaInsertEntryParcelA = Doc.CreateElement("Area");
							AreaInsertEntryParcelA.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
							XmlNode UnitInsertEntryParcel = Doc.CreateElement("Unit");
							UnitInsertEntryParcel.InnerText = "055";
							XmlNode InaccuracyInsertEntryParcel = Doc.CreateElement("Inaccuracy");
							InaccuracyInsertEntryParcel.InnerText = item.zuErrorSquareStr.Replace(',', '.');
							if (InaccuracyInsertEntryParcel.InnerText == string.Empty)
							{
								System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
								throw new ArgumentException("Формирование пакета прервано.");
							}
							if (AreaInsertEntryParcelA.InnerText != string.Empty) AreaInsertEntryParcel.AppendChild(AreaInsertEntryParcelA);
							AreaInsertEntryParcel.AppendChild(UnitInsertEntryParcel);
							if (InaccuracyInsertEntryParcel.InnerText != string.Empty) AreaInsertEntryParcel.AppendChild(InaccuracyInsertEntryParcel);
							NewEntryParcel.AppendChild(AreaInsertEntryParcel);
							// Geometry for the new entry comes from item and is written straight
							// into NewEntryParcel, after Area. This call passes three flags after
							// changeXY, while the calls for existing entries and for the
							// single-contour plot pass two.
							new eEntity_Spatial6(Doc, NewEntryParcel,
								item, null,
								CoordSys_GUID, changeXY, true, true, true);
							InsertEntryParcel.AppendChild(NewEntryParcel);
							InsertEntryParcels.AppendChild(InsertEntryParcel);
						}
					}
					CompositionEZ.AppendChild(InsertEntryParcels);
				}

				// Each deleted entry carries only its vellenixl number, one DeleteEntryParcel per
				// item in delObj order. DeleteEntryParcels follows InsertEntryParcels inside
				// CompositionEZ.
				if (delObj.Length != 0)
				{
					XmlNode DeleteEntryParcels = Doc.CreateElement("DeleteEntryParcels");
					foreach (ALLObjectInfoItem item in delObj)
					{
						XmlNode DeleteEntryParcel = Doc.CreateElement("DeleteEntryParcel");
						AddAttribute(Doc, DeleteEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
						DeleteEntryParcels.AppendChild(DeleteEntryParcel);
					}
					CompositionEZ.AppendChild(DeleteEntryParcels);
				}
				#endregion
				ExistEZParcels.AppendChild(CompositionEZ);

				XmlNode AreaInGKNExistEZPaceles = Doc.CreateElement("AreaInGKN");
				ALLObjectInfoItem objInGKN = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				AreaInGKNExistEZPaceles.InnerText = objInGKN != null ? objInGKN.zuSquareStr : string.Empty;
				// The recorded area is read from the object with the same vellenixl number, looked
				// up through FileParent. Without that object or its area, AreaInGKN and DeltaArea
				// are left out.
				if (AreaInGKNExistEZPaceles.InnerText != string.Empty) ExistEZParcels.AppendChild(AreaInGKNExistEZPaceles);

				XmlNode DeltaAreaExistEZPaceles = Doc.CreateElement("DeltaArea");
				double kadplot = AreaInGKNExistEZPaceles.InnerText != string.Empty ? Convert.ToDouble(AreaInGKNExistEZPaceles.InnerText) : 0;
				// zu is read from zuSquareStr, not from the adjusted area written under Area, and
				// it is converted even when AreaInGKN is absent.
				double zu = Convert.ToDouble(obj.zuSquareStr);
				// With 1500 recorded and 1497.6 surveyed, the difference 2.4 is formatted as "2".
				DeltaAreaExistEZPaceles.InnerText = AreaInGKNExistEZPaceles.InnerText != string.Empty ? Math.Abs(zu - kadplot).ToString("0") : string.Empty;
				// A difference that rounds to zero, such as 0.3 giving "0", is dropped just like a
				// missing one. The & operator evaluates both sides, and both are plain string
				// comparisons.
				if (DeltaAreaExistEZPaceles.InnerText != string.Empty & DeltaAreaExistEZPaceles.InnerText != "0")
					ExistEZParcels.AppendChild(DeltaAreaExistEZPaceles);


				XmlNode MinAreaExistEZPaceles = Doc.CreateElement("MinArea");
				XmlNode AreaMinAreaExistEZPaceles = Doc.CreateElement("Area");
				AreaMinAreaExistEZPaceles.InnerText = obj.zuMinSize.ToString("0");
				XmlNode UnitMinAreaExistEZPaceles = Doc.CreateElement("Unit");
				UnitMinAreaExistEZPaceles.InnerText = "055";
				MinAreaExistEZPaceles.AppendChild(AreaMinAreaExistEZPaceles);
				MinAreaExistEZPaceles.AppendChild(UnitMinAreaExistEZPaceles);
				// double.MinValue means no size is set. The element is built anyway, but it is
				// attached only when a real value exists.
				if (obj.zuMinSize != double.MinValue)
					ExistEZParcels.AppendChild(MinAreaExistEZPaceles);

				XmlNode MaxAreaExistEZPaceles = Doc.CreateElement("MaxArea");
				XmlNode AreaMaxAreaExistEZPaceles = Doc.CreateElement("Area");
				AreaMaxAreaExistEZPaceles.InnerText = obj.zuMaxSize.ToString("0");
				XmlNode UnitMaxAreaExistEZPaceles = Doc.CreateElement("Unit");
				UnitMaxAreaExistEZPaceles.InnerText = "055";
				MaxAreaExistEZPaceles.AppendChild(AreaMaxAreaExistEZPaceles);
				MaxAreaExistEZPaceles.AppendChild(UnitMaxAreaExistEZPaceles);
				// Same rule as MinArea: the element is built from zuMaxSize with no decimals and
				// attached only when the value is not double.MinValue.
				if (obj.zuMaxSize != double.MinValue)
					ExistEZParcels.AppendChild(MaxAreaExistEZPaceles);

				XmlNode NoteExistEZPaceles = Doc.CreateElement("Note");
				// Note is attached only when its text is not empty. It comes before RelatedParcels
				// because of the order of these steps.
				string NoteTXT = obj.zuNoteTXT;
				NoteExistEZPaceles.InnerText = NoteTXT;
				if (NoteTXT != string.Empty)
					ExistEZParcels.AppendChild(NoteExistEZPaceles);
				//Сведния о лица, с которыми граничит существующий земельный участок
				XmlNode RelatedParcels = Doc.CreateElement("RelatedParcels");
				// Set when any point or segment of any part has a neighbour. Only then is
				// RelatedParcels attached.
				bool RelatedParcelsTemp = false;
				// Neighbours are collected part by part. Within each part, all point groups come
				// before all segment groups, so the output follows the GetChildList order, then
				// point order, then segment order.
				ALLObjectInfoItem[] parts = obj.GetChildList(true);
				foreach (ALLObjectInfoItem partArr in parts)
				{
					//Определяем стороны, по сторонам определяем соседние участки
					bool IsHaveSmeg = false;

					//Определение смежных по точкам
					geomPointItem[] pts = geomPointItem.GetObjectPoints(partArr.Id, true);
					// pts is kept for the whole part, because the segment labels below look up
					// their end points in it.
					foreach (geomPointItem ptItem in pts)
					{
						// Neighbour rows for a point are found by the point's Id in
						// obj.FileParent, while the documents further down are read from
						// partArr.FileParent.
						ALLSmegZUInfoItem[] dgz = ALLSmegZUInfoItem.GetList(obj.FileParent, ptItem.Id, ALLSmegZUParentType.Point);

						// Reset for each point, so one point's neighbours never make another
						// point's empty group appear.
						IsHaveSmeg = false;

						// One ParcelNeighbours group is built for every point and labelled with
						// the point's OldNumView. It is kept only if some row in it gave a number
						// or owner data; with no rows at all, the group is dropped.
						XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");
						XmlNode DefinitionParcelNeighbours = Doc.CreateElement("Definition");
						DefinitionParcelNeighbours.InnerText = ptItem.OldNumView;
						ParcelNeighbours.AppendChild(DefinitionParcelNeighbours);

						foreach (ALLSmegZUInfoItem dgzItem in dgz)
						{
							XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");

							// A neighbour row can carry a vellenixl number, owner data, or both. A
							// row with neither is still appended inside its group, but it does not
							// make the group count as having neighbours.
							if (dgzItem.smegKn != string.Empty)
							{
								XmlNode VellenixlNumberParcelNeighbour = Doc.CreateElement("VellenixlNumber");
								VellenixlNumberParcelNeighbour.InnerText = dgzItem.smegKn;
								ParcelNeighbour.AppendChild(VellenixlNumberParcelNeighbour);
								IsHaveSmeg = true;
								RelatedParcelsTemp = true;
							}
							// Owner data adds one OwnerNeighbours block with NameRight taken from
							// smegRigth. That block holds one OwnerNeighbour with NameOwner,
							// ContactAddress and, when a document matched, Documents.
							if (dgzItem.dopOwner != string.Empty)
							{
								XmlNode OwnerNeighboursParcelNeighbour = Doc.CreateElement("OwnerNeighbours");
								XmlNode NameRightOwnerNeighboursParcelNeighbour = Doc.CreateElement("NameRight");
								NameRightOwnerNeighboursParcelNeighbour.InnerText = dgzItem.smegRigth;
								OwnerNeighboursParcelNeighbour.AppendChild(NameRightOwnerNeighboursParcelNeighbour);
								XmlNode OwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("OwnerNeighbour");
								XmlNode NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("NameOwner");
								NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour.InnerText = dgzItem.OwnerName;
								OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour);
								XmlNode ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("ContactAddress");
								// The label text is removed from the stored address, so only the
								// address itself goes into ContactAddress.
								ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour.InnerText = dgzItem.OwnerAdres.Replace(", контактный адрес - ", "");
								OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour);
								XmlNode DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("Documents");
								bool DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp = false;
								// The full document list of the part's file is scanned for every
								// neighbour row that has owner data. Each document whose rebuilt
								// text matches adds its own Document, so two documents with the
								// same text both appear.
								ALLDocInfoItem[] docs = partArr.FileParent.GetDocList();
								foreach (ALLDocInfoItem doc2 in docs)
								{
									// Rebuilds the text that the neighbour record keeps in Doc:
									// the name, then ", № " and the number when it is not null,
									// then " от " and the date string when a date is set. Only
									// documents whose text matches exactly are written, so
									// changing this format breaks the match.
									string DocOwner = doc2.doDocName + (doc2.doDocNum == null ? string.Empty : ", № " + doc2.doDocNum) + (doc2.doDocDate == DateTime.MinValue ? string.Empty : " от " + doc2.dpDocDateStr);
									// An empty number still adds the separator: name "Акт", number
									// "" and no date give "Акт, № ", while a null number gives
									// just "Акт".
									if (DocOwner == dgzItem.Doc)
									{
										string NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocName;
										// Empty or null name, series and number become "б/н", and
										// an empty issuing body becomes "н/н". The date stays
										// empty when it equals DateTime.MinValue.
										if (NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null)
											NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocSeries;
										if (SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocNum;
										if (NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doIssueOrgName;
										if (IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "н/н";
										string DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
										if (doc2.doDocDate != DateTime.MinValue) DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocDate.ToString("yyyy-MM-dd");

										DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp = true;

										// Neighbour documents take their code from dpDocTypeCODE,
										// whereas the documents written through AddDocument
										// further down take it from the user's selection in frm.
										AddSmegData(Doc, DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour,
											doc2.dpDocTypeCODE, NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, doc2.Id, doc2);
									}
								}
								// Documents is attached only when at least one document matched.
								// OwnerNeighbour is attached either way, so the owner's name and
								// address are kept even without papers.
								if (DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp)
									OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour);
								OwnerNeighboursParcelNeighbour.AppendChild(OwnerNeighbourOwnerNeighboursParcelNeighbour);
								ParcelNeighbour.AppendChild(OwnerNeighboursParcelNeighbour);
								IsHaveSmeg = true;
								RelatedParcelsTemp = true;

							}
							ParcelNeighbours.AppendChild(ParcelNeighbour);
						}

						// The group is attached per point, after all of its rows, so
						// RelatedParcels keeps the points in pts order.
						if (IsHaveSmeg) RelatedParcels.AppendChild(ParcelNeighbours);
					}
					//Определение смежных по сегментам
					geomSegmentItem[] sgms = geomSegmentItem.GetObjectSegments(partArr.Id, true);
					// Segments are read per part with the same true flag as the points. Each
					// segment gets its own group, built the same way as for a point.
					foreach (geomSegmentItem sgmItem in sgms)
					{
						// Here the rows are found by segId under the Segment parent type.
						ALLSmegZUInfoItem[] dgz = ALLSmegZUInfoItem.GetList(obj.FileParent, sgmItem.segId, ALLSmegZUParentType.Segment);

						IsHaveSmeg = false;

						XmlNode ParcelNeighbours = Doc.CreateElement("ParcelNeighbours");
						XmlNode DefinitionParcelNeighbours = Doc.CreateElement("Definition");
						// Segment ends are looked up among the points of the same part, so the
						// label reads "от т.<begin> до т.<end>" using the old point numbering.
						DefinitionParcelNeighbours.InnerText = "от т." + geomPointItem.FindPoint(pts, sgmItem.segBegPointId).OldNumView + " до т." + geomPointItem.FindPoint(pts, sgmItem.segEndPointId).OldNumView;
						ParcelNeighbours.AppendChild(DefinitionParcelNeighbours);

						// The body below repeats the point loop row for row. A change to how
						// neighbours are written has to be made in both loops, or point groups and
						// segment groups will differ.
						foreach (ALLSmegZUInfoItem dgzItem in dgz)
						{
							XmlNode ParcelNeighbour = Doc.CreateElement("ParcelNeighbour");

							if (dgzItem.smegKn != string.Empty)
							{
								XmlNode VellenixlNumberParcelNeighbour = Doc.CreateElement("VellenixlNumber");
								VellenixlNumberParcelNeighbour.InnerText = dgzItem.smegKn;
								ParcelNeighbour.AppendChild(VellenixlNumberParcelNeighbour);
								IsHaveSmeg = true;
								RelatedParcelsTemp = true;
							}
							if (dgzItem.dopOwner != string.Empty)
							{
								XmlNode OwnerNeighboursParcelNeighbour = Doc.CreateElement("OwnerNeighbours");
								XmlNode NameRightOwnerNeighboursParcelNeighbour = Doc.CreateElement("NameRight");
								NameRightOwnerNeighboursParcelNeighbour.InnerText = dgzItem.smegRigth;
								OwnerNeighboursParcelNeighbour.AppendChild(NameRightOwnerNeighboursParcelNeighbour);
								XmlNode OwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("OwnerNeighbour");
								XmlNode NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("NameOwner");
								NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour.InnerText = dgzItem.OwnerName;
								OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbour);
								XmlNode ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("ContactAddress");
								ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour.InnerText = dgzItem.OwnerAdres.Replace(", контактный адрес - ", "");
								OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(ContactAddressOwnerNeighbourOwnerNeighboursParcelNeighbour);
								XmlNode DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour = Doc.CreateElement("Documents");
								bool DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp = false;
								ALLDocInfoItem[] docs = partArr.FileParent.GetDocList();
								foreach (ALLDocInfoItem doc2 in docs)
								{
									string DocOwner = doc2.doDocName + (doc2.doDocNum == null ? string.Empty : ", № " + doc2.doDocNum) + (doc2.doDocDate == DateTime.MinValue ? string.Empty : " от " + doc2.dpDocDateStr);
									if (DocOwner == dgzItem.Doc)
									{
										string NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocName;
										if (NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null)
											NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocSeries;
										if (SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocNum;
										if (NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
										string IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doIssueOrgName;
										if (IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "н/н";
										string DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
										if (doc2.doDocDate != DateTime.MinValue) DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocDate.ToString("yyyy-MM-dd");

										DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp = true;

										AddSmegData(Doc, DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour,
											doc2.dpDocTypeCODE, NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, doc2.Id, doc2);
									}
								}
								if (DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbourTemp)
									OwnerNeighbourOwnerNeighboursParcelNeighbour.AppendChild(DocumentsOwnerNeighbourOwnerNeighboursParcelNeighbour);
								OwnerNeighboursParcelNeighbour.AppendChild(OwnerNeighbourOwnerNeighboursParcelNeighbour);
								ParcelNeighbour.AppendChild(OwnerNeighboursParcelNeighbour);
								IsHaveSmeg = true;
								RelatedParcelsTemp = true;

							}
							ParcelNeighbours.AppendChild(ParcelNeighbour);
						}

						if (IsHaveSmeg) RelatedParcels.AppendChild(ParcelNeighbours);
					}
				}
				// RelatedParcels is the last child of ExistEZParcels. It is left out when no point
				// or segment had a neighbour.
				if (RelatedParcelsTemp) ExistEZParcels.AppendChild(RelatedParcels);
				// ExistEZParcels is attached to Node only after all of its children are built, so
				// a tolerance exception thrown earlier never leaves a partial ExistEZParcels
				// inside Node.
				Node.AppendChild(ExistEZParcels);
				#endregion
				// Existing parcels that change are written after the main parcel block, as
				// siblings inside ExistEZ.
				if (existObj.Length != 0)
				{
					//Сведения об образуемых изменяемых ранее существующих земельных участках
					XmlNode ExistEZEntryParcels = Doc.CreateElement("ExistEZEntryParcels");
					// Each existing entry gets, in order, its Area, geometry from
					// eEntity_Spatial6, an optional Note and the explanations, all under its own
					// VellenixlNumber attribute.
					foreach (ALLObjectInfoItem item in existObj)
					{
						XmlNode ExistEZEntryParcel = Doc.CreateElement("ExistEZEntryParcel");
						AddAttribute(Doc, ExistEZEntryParcel, "VellenixlNumber", item.zuVellenixlNumber, false);
						XmlNode AreaExistEZEntryParcel = Doc.CreateElement("Area");
						XmlNode AreaExistEZEntryParcelA = Doc.CreateElement("Area");
						AreaExistEZEntryParcelA.InnerText = item.zuAdjustSquareStr.Replace(',', '.');
						XmlNode UnitExistEZEntryParcel = Doc.CreateElement("Unit");
						UnitExistEZEntryParcel.InnerText = "055";
						XmlNode InaccuracyExistEZEntryParcel = Doc.CreateElement("Inaccuracy");
						InaccuracyExistEZEntryParcel.InnerText = item.zuErrorSquareStr.Replace(',', '.');
						if (InaccuracyExistEZEntryParcel.InnerText == string.Empty)
						{
							System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + item.zuVellenixlNumber);
							throw new ArgumentException("Формирование пакета прервано.");
						}

						if (AreaExistEZEntryParcelA.InnerText != string.Empty) AreaExistEZEntryParcel.AppendChild(AreaExistEZEntryParcelA);
						AreaExistEZEntryParcel.AppendChild(UnitExistEZEntryParcel);
						if (InaccuracyExistEZEntryParcel.InnerText != string.Empty) AreaExistEZEntryParcel.AppendChild(InaccuracyExistEZEntryParcel);

						ExistEZEntryParcel.AppendChild(AreaExistEZEntryParcel);
						// Geometry comes from item, not from obj, so each entry carries its own
						// shape.
						new eEntity_Spatial6(Doc, ExistEZEntryParcel,
							item, null,
							CoordSys_GUID, changeXY, true, false);

						XmlNode Note = Doc.CreateElement("Note");
						string NoteE = item.zuNoteTXT;
						Note.InnerText = NoteE;
						if (NoteE != string.Empty) ExistEZEntryParcel.AppendChild(Note);

						// The explanations are read from obj, not from item, so every entry here
						// receives the same explanation texts. Empty texts are skipped.
						List<ALLExplanation> exs = ALLExplanation.GetList(obj);
						foreach (ALLExplanation exItem in exs)
						{
							if (!string.IsNullOrEmpty(exItem.TXT))
							{
								XmlNode Explanation = Doc.CreateElement("Explanation");
								Explanation.InnerText = exItem.TXT;
								ExistEZEntryParcel.AppendChild(Explanation);
							}
						}
						ExistEZEntryParcels.AppendChild(ExistEZEntryParcel);
					}
					Node.AppendChild(ExistEZEntryParcels);
				}
			}
			else
			{
				// Same start as the other branch: Doc is set first, so every element below belongs
				// to the caller's document.
				Doc = doc;
                Node = Doc.CreateElement("VellenixlErrorExistParcel");
				
				// The children of Node follow the order of the appends: VellenixlBlock,
				// ProvidingPassVellenixlNumbers, ObjectsRealty, Area, Address, LandPermittedUses,
				// geometry, AreaInGKN, DeltaArea, MinArea, MaxArea, Note, and then the Explanation
				// elements.
				AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
				XmlNode VellenixlBlock = Doc.CreateElement("VellenixlBlock");
				VellenixlBlock.InnerText = obj.zuVellenixlBlock;
				Node.AppendChild(VellenixlBlock);
				XmlNode ProvidingPassVellenixlNumbers = Doc.CreateElement("ProvidingPassVellenixlNumbers");
				bool IsProvidingPassVellenixlNumbers = false;
				//Ранее присвоенные номера, учтенные ранее объекты недвижимости
				AllProvidingPassVellenixlNumber[] PassCNs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.CN);
				if (PassCNs.Length != 0)
				{
					IsProvidingPassVellenixlNumbers = true;
					foreach (AllProvidingPassVellenixlNumber item in PassCNs)
					{
						AddNode(Doc, ProvidingPassVellenixlNumbers, "VellenixlNumber", item.Number, true);
					}
				}
				PassCNs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Other);
				if (PassCNs.Length != 0)
				{
					IsProvidingPassVellenixlNumbers = true;
					foreach (AllProvidingPassVellenixlNumber item in PassCNs)
					{
						AddNode(Doc, ProvidingPassVellenixlNumbers, "Definition", item.Number, true);
					}
				}
				PassCNs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Old);
				if (PassCNs.Length != 0)
				{
					IsProvidingPassVellenixlNumbers = true;
					foreach (AllProvidingPassVellenixlNumber item in PassCNs)
					{
						AddNode(Doc, ProvidingPassVellenixlNumbers, "Other", item.Number, true);
					}
				}
				//Реквизиты документа, подтверждающего факт исторического внесения в ГКН сведений о ранее присвоенном государственном учетном номере здания, сооружения, объекта незавершенного строительства, кадастровом номере объекта недвижимости - здания, сооружения или помещения
				PassCNs = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, Int32.MinValue, ALLICNumberType.Manual);
				// Manual entries write no number of their own. Each one points by Id_Doc to a
				// document, and only documents the user selected in frm are written, all into one
				// shared Documents element.
				if (PassCNs.Length != 0)
				{
					XmlNode Documents = Doc.CreateElement("Documents");
					bool DocumentsTemp = false;
					foreach (AllProvidingPassVellenixlNumber item in PassCNs)
					{
						// An entry whose document is not found, so that GetDoc gives null, is
						// skipped.
						ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, item.Id_Doc);
						if (doc2 != null)
						{
							IsProvidingPassVellenixlNumbers = true;
							string NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocName;
							// Empty or null name, series and number become "б/н", and an empty
							// issuing body becomes "н/н", as in the neighbour documents.
							if (NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocSeries;
							if (SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocNum;
							if (NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doIssueOrgName;
							if (IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "н/н";
							string DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDocDate != DateTime.MinValue) DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocDate.ToString("yyyy-MM-dd");
							// The start, creation and update dates follow the same rule as the
							// document date: DateTime.MinValue gives an empty string, and any
							// other value is written as yyyy-MM-dd. So any of them can reach
							// AddDocument empty.
							string DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.GetStartDate() != DateTime.MinValue) DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.GetStartDate().ToString("yyyy-MM-dd");
							string DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDateCreate != DateTime.MinValue) DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateCreate.ToString("yyyy-MM-dd");
							string DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDateUpdate != DateTime.MinValue) DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateUpdate.ToString("yyyy-MM-dd");
							string ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doScaleDoc;
							// A null scale becomes an empty string, and an empty one stays empty.
							if (ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;

							// A document is written only if the user selected it in frm, matched
							// by Id. The code and the linked file come from that selection, not
							// from doc2.
							foreach (usListDocMulti doc3 in frm.SelectListDoc)
							{
								// Entries without a Doc are skipped before the Id comparison.
								if (doc3.Doc != null)
								{
									if (doc3.SelectUse && doc3.Doc.Id == doc2.Id)
									{
										DocumentsTemp = true;
										// Each matching selected entry adds one Document, so a
										// document linked by two Manual numbers is written twice.
										// The page count is passed as text, and SelectLink and
										// dest are passed on with it.
										AddDocument(doc, Documents,
												"Document", doc3.SelectItem.Code, NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
												NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
												IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, "558403170000", doc3.SelectCountPages.ToString(), doc3.SelectLink,
												dest, ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
												DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
												doc3.Doc.Id, doc3.Doc);
									}
								}
							}
						}
					}
					// Documents is appended after every number element, so it is the last child of
					// ProvidingPassVellenixlNumbers.
					if (DocumentsTemp) ProvidingPassVellenixlNumbers.AppendChild(Documents);
				}

				if (IsProvidingPassVellenixlNumbers) Node.AppendChild(ProvidingPassVellenixlNumbers);

				// ObjectsRealty gets one ObjectRealty per inner number, then at most one more that
				// holds all old numbers. With neither kind of number, it is left out.
				XmlNode ObjectsRealty = Doc.CreateElement("ObjectsRealty");
				bool IsInnerCodeNumber = false;
				bool IsOldNumber = false;
				//Получение кадастровых номеров внутренних объектов недвижимости
				AllInnerVellenixlNumber[] innerCodes = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.Parcel);
				if (innerCodes.Length != 0)
				{
					foreach (AllInnerVellenixlNumber item in innerCodes)
					{
						IsInnerCodeNumber = true;
						// Each inner number gets its own ObjectRealty, while all old numbers share
						// one ObjectRealty.
						XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
						XmlNode InnerVellenixlNumbers = Doc.CreateElement("InnerVellenixlNumbers");
						XmlNode VellenixlNumber = Doc.CreateElement("VellenixlNumber");
						VellenixlNumber.InnerText = item.VellenixlNumber;
						InnerVellenixlNumbers.AppendChild(VellenixlNumber);
						ObjectRealty.AppendChild(InnerVellenixlNumbers);
						ObjectsRealty.AppendChild(ObjectRealty);
					}
				}
				//Получение альтернативных номеров
				AllOldNumber[] oldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.ParcelOld);
				if (oldNumbers.Length != 0)
				{
					XmlNode ObjectRealty = Doc.CreateElement("ObjectRealty");
					XmlNode OldNumbers = Doc.CreateElement("OldNumbers");
					foreach (AllOldNumber item in oldNumbers)
					{
						IsOldNumber = true;
						XmlNode OldNumber = Doc.CreateElement("OldNumber");
						AddAttribute(Doc, OldNumber, "Type", item.Type_Number, true);
						AddAttribute(Doc, OldNumber, "Number", item.Number, true);
						OldNumbers.AppendChild(OldNumber);
					}
					if (IsOldNumber)
					{
						ObjectRealty.AppendChild(OldNumbers);
						ObjectsRealty.AppendChild(ObjectRealty);
					}
				}
				if (IsOldNumber | IsInnerCodeNumber)
				{
					Node.AppendChild(ObjectsRealty);
				}
				// Area holds the adjusted area when present, then Unit, then Inaccuracy, then
				// Formula when present. The tolerance check throws before anything is appended.
				XmlNode Area = Doc.CreateElement("Area");
				// Same decimal-separator rule as above. Formula is attached only when it is not
				// empty.
				XmlNode AreaA = Doc.CreateElement("Area"); AreaA.InnerText = obj.zuAdjustSquareStr.Replace(',', '.');
				XmlNode Unit = Doc.CreateElement("Unit"); Unit.InnerText = "055";
				XmlNode Inaccuracy = Doc.CreateElement("Inaccuracy"); Inaccuracy.InnerText = obj.zuErrorSquareStr.Replace(',', '.');
				XmlNode Formula = Doc.CreateElement("Formula"); Formula.InnerText = obj.zuFormula;
				if (Inaccuracy.InnerText == string.Empty)
				{
					System.Windows.Forms.MessageBox.Show("Отсутствует погрешность участка - " + obj.zuVellenixlNumber);
					throw new ArgumentException("Формирование пакета прервано.");
				}
				if (AreaA.InnerText != string.Empty) Area.AppendChild(AreaA);
				Area.AppendChild(Unit);
				if (Inaccuracy.InnerText != string.Empty) Area.AppendChild(Inaccuracy);
				if (Formula.InnerText != string.Empty) Area.AppendChild(Formula);
				Node.AppendChild(Area);

				// Address may end up with no children. Whether it is attached is checked only
				// after the address document step below.
				XmlNode Address = Doc.CreateElement("Address");

				// zuOrient set to true gives "0"; otherwise "1".
				AddAttribute(Doc, Address, "AddressOrLocation", obj.zuOrient ? "0" : "1", true);

				// Every address part is taken from the single string obj.zuAddress through
				// refKLADR. The region lookup also gets the vellenixl number.
				string PostalCode = refKLADR.XMLIndex(obj.zuAddress);
				AddNode(Doc, Address, "PostalCode", PostalCode, false);

				string RegionCode = refKLADR.XMLRegionCodeKPT2(obj.zuAddress, obj.zuVellenixlNumber);
				AddNode(Doc, Address, "Region", RegionCode, false);

				// Each address level is written only when its name is not empty. The element order
				// follows the order of the calls, so new levels must be inserted at their place in
				// that order.
				KLADRLevel distrinct = refKLADR.XMLDistrict(obj.zuAddress);
				if (!distrinct.isEmptyName)
				{
					XmlNode District = Doc.CreateElement("District");

					AddAttribute(Doc, District, "Name", distrinct.NameLevel, false);
					AddAttribute(Doc, District, "Type", distrinct.TypeLevel, false);

					Address.AppendChild(District);
				}

				KLADRLevel city = refKLADR.XMLCity(obj.zuAddress);
				if (!city.isEmptyName)
				{
					XmlNode City = Doc.CreateElement("City");

					AddAttribute(Doc, City, "Name", city.NameLevel, false);
					AddAttribute(Doc, City, "Type", city.TypeLevel, false);

					Address.AppendChild(City);
				}

				KLADRLevel urbanDistrict = refKLADR.XMLUrbanDistrict(obj.zuAddress);
				if (!urbanDistrict.isEmptyName)
				{
					XmlNode UrbanDistrict = Doc.CreateElement("UrbanDistrict");

					AddAttribute(Doc, UrbanDistrict, "Name", urbanDistrict.NameLevel, false);
					AddAttribute(Doc, UrbanDistrict, "Type", urbanDistrict.TypeLevel, false);

					Address.AppendChild(UrbanDistrict);
				}
				KLADRLevel soviet = refKLADR.XMLSoviet(obj.zuAddress);
				if (!soviet.isEmptyName)
				{
					XmlNode SovietVillage = Doc.CreateElement("SovietVillage");

					AddAttribute(Doc, SovietVillage, "Name", soviet.NameLevel, false);
					AddAttribute(Doc, SovietVillage, "Type", soviet.TypeLevel, false);

					Address.AppendChild(SovietVillage);
				}
				KLADRLevel Location = refKLADR.XMLLocation(obj.zuAddress);
				if (!Location.isEmptyName)
				{
					XmlNode locality = Doc.CreateElement("Locality");

					AddAttribute(Doc, locality, "Name", Location.NameLevel, false);
					AddAttribute(Doc, locality, "Type", Location.TypeLevel, false);

					Address.AppendChild(locality);
				}
				KLADRLevel street = refKLADR.XMLStreet(obj.zuAddress);
				if (!street.isEmptyName)
				{
					XmlNode Street = Doc.CreateElement("Street");

					AddAttribute(Doc, Street, "Name", street.NameLevel, false);
					AddAttribute(Doc, Street, "Type", street.TypeLevel, false);

					Address.AppendChild(Street);
				}
				KLADRLevel level1 = refKLADR.XMLLevel1(obj.zuAddress);
				if (!level1.isEmptyName)
				{
					XmlNode Level1 = Doc.CreateElement("Level1");

					// Level1 to Level3 and Apartment carry their text in a Value attribute, while
					// District through Street use Name.
					AddAttribute(Doc, Level1, "Value", level1.NameLevel, false);
					AddAttribute(Doc, Level1, "Type", level1.TypeLevel, false);

					Address.AppendChild(Level1);
				}
				KLADRLevel level2 = refKLADR.XMLLevel2(obj.zuAddress);
				if (!level2.isEmptyName)
				{
					XmlNode Level2 = Doc.CreateElement("Level2");

					AddAttribute(Doc, Level2, "Value", level2.NameLevel, false);
					AddAttribute(Doc, Level2, "Type", level2.TypeLevel, false);

					Address.AppendChild(Level2);
				}
				KLADRLevel level3 = refKLADR.XMLLevel3(obj.zuAddress);
				if (!level3.isEmptyName)
				{
					XmlNode Level3 = Doc.CreateElement("Level3");

					AddAttribute(Doc, Level3, "Value", level3.NameLevel, false);
					AddAttribute(Doc, Level3, "Type", level3.TypeLevel, false);

					Address.AppendChild(Level3);
				}
				KLADRLevel apartment = refKLADR.XMLApartment(obj.zuAddress);
				if (!apartment.isEmptyName)
				{
					XmlNode Apartment = Doc.CreateElement("Apartment");

					AddAttribute(Doc, Apartment, "Value", apartment.NameLevel, false);
					AddAttribute(Doc, Apartment, "Type", apartment.TypeLevel, false);

					Address.AppendChild(Apartment);
				}
				// Other is the last address part, written after Apartment.
				string other = refKLADR.XMLOther(obj.zuAddress);
				AddNode(Doc, Address, "Other", other, false);

				//Реквизиты документа, устанавливающего или удостоверяющего адрес здания, сооружения или помещения
				Int64 idfa2 = obj.zuAddressDocId;
				// Int32.MinValue means no document is linked to the address.
				if (idfa2 != Int32.MinValue)
				{
					ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, idfa2);
					if (doc2 != null)
					{
						string NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocName;
						if (NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
						string SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocSeries;
						if (SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
						string NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocNum;
						if (NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
						string IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doIssueOrgName;
						if (IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "н/н";
						string DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
						if (doc2.doDocDate != DateTime.MinValue) DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocDate.ToString("yyyy-MM-dd");
						string DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
						if (doc2.GetStartDate() != DateTime.MinValue) DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.GetStartDate().ToString("yyyy-MM-dd");
						string DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
						if (doc2.doDateCreate != DateTime.MinValue) DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateCreate.ToString("yyyy-MM-dd");
						string DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
						if (doc2.doDateUpdate != DateTime.MinValue) DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateUpdate.ToString("yyyy-MM-dd");
						string ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doScaleDoc;
						if (ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;

						// A selected address document is written straight into Address as a
						// Document element, after Other.
						foreach (usListDocMulti doc3 in frm.SelectListDoc)
						{
							if (doc3.Doc != null)
							{
								if (doc3.SelectUse && doc3.Doc.Id == doc2.Id)
								{
									AddDocument(doc, Address,
											"Document", doc3.SelectItem.Code, NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, "558403170000", doc3.SelectCountPages.ToString(), doc3.SelectLink,
											dest, ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											doc3.Doc.Id, doc3.Doc);
								}
							}
						}
					}
				}

				// The Address element is attached only if something was written into it.
				if (Address.ChildNodes.Count > 0) Node.AppendChild(Address);
				#region Сведения о разрешённом использовании ЗУ
				XmlNode LandPermittedUses = Doc.CreateElement("LandPermittedUses");

				bool useOther = false;
				// With no by-document text, the element becomes "PermittedUsesOther" and carries
				// the text, the land-use code and the supporting document. Otherwise it becomes
				// "PermittedUseEstablished" with only ByDocument.
				if (string.IsNullOrEmpty(obj.zuUtilizationByDoc)) useOther = true;
				// nodeName is used only when useOther is true. It becomes the element name of the
				// supporting document under PermittedUsesOther.
				string nodeName = "DocLandUse";
				string node = "PermittedUseEstablished";
				if (useOther) node = "PermittedUsesOther";
				XmlNode PermittedUseEstablished = Doc.CreateElement(node);

				if (useOther)
				{
					// Empty values add no attribute here, so PermittedUsesOther may hold only the
					// document.
					AddAttributeIfNotEmpty(Doc, PermittedUseEstablished, "PermittedUseText", obj.zuPermisUse);
					AddAttributeIfNotEmpty(Doc, PermittedUseEstablished, "LandUse", obj.zuUtilizationCode);

					Int64 idfa = obj.zuUtilizationDocId;
					// Int32.MinValue means no document is linked for the permitted use.
					if (idfa != Int32.MinValue)
					{
						ALLDocInfoItem doc2 = ALLDocInfoItem.GetDoc(obj.FileParent, idfa);
						if (doc2 != null)
						{
							string NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocName;
							if (NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocSeries;
							if (SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocNum;
							if (NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "б/н";
							string IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doIssueOrgName;
							if (IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = "н/н";
							string DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDocDate != DateTime.MinValue) DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDocDate.ToString("yyyy-MM-dd");
							string DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.GetStartDate() != DateTime.MinValue) DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.GetStartDate().ToString("yyyy-MM-dd");
							string DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDateCreate != DateTime.MinValue) DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateCreate.ToString("yyyy-MM-dd");
							string DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;
							if (doc2.doDateUpdate != DateTime.MinValue) DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doDateUpdate.ToString("yyyy-MM-dd");
							string ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = doc2.doScaleDoc;
							if (ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == string.Empty || ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc == null) ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc = string.Empty;

							// Same selection rule as for the address: only a document that was
							// picked in frm and matches by Id is written.
							foreach (usListDocMulti doc3 in frm.SelectListDoc)
							{
								if (doc3.Doc != null)
								{
									if (doc3.SelectUse && doc3.Doc.Id == doc2.Id)
									{
										AddDocument(doc, PermittedUseEstablished, nodeName, doc3.SelectItem.Code, NameOwnerOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, SeriesOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											NumberOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatestartOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											IssueOrganOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, "558403170000", doc3.SelectCountPages.ToString(), doc3.SelectLink,
											dest, ScaleOwnerNeighbourOwnerNeighboursParcelNeighbourDoc, DatecreateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											DateupdateOwnerNeighbourOwnerNeighboursParcelNeighbourDoc,
											doc3.Doc.Id, doc3.Doc);
									}
								}
							}
						}
					}
				}
				else
				{
					// ByDocument is the only content in this case. zuPermisUse and the land-use
					// code are not read.
					AddAttributeIfNotEmpty(Doc, PermittedUseEstablished, "ByDocument",
					   obj.zuUtilizationByDoc);
				}

				// PermittedUseEstablished always goes into LandPermittedUses, and the rule below
				// decides whether either one reaches Node. With both texts empty but a land-use
				// code set, the LandUse attribute is written and then dropped with the block.
				LandPermittedUses.AppendChild(PermittedUseEstablished);

				// The block is attached only when either text is present. If both are empty, it is
				// built and then dropped.
				if (!string.IsNullOrEmpty(obj.zuUtilizationByDoc) ||
					 !string.IsNullOrEmpty(obj.zuPermisUse))
					Node.AppendChild(LandPermittedUses);
				#endregion
				#region контура
				//Сведения о местоположении ЗУ
				geomContourItem[] contours = obj.zuName == ALLZUName.ExistParcels ?
					geomContourItem.GetContourList(obj.Id, geomContourTypeObject.obRecordParcel, obj.zuVellenixlNumber) :
					geomContourItem.GetContourList(obj.Id, geomContourTypeObject.obRecordParcel, obj.zuVellenixlNumber);
				//есть ли родительский участок
				ALLObjectInfoItem oldParcel = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				// oldParcel is used again below for AreaInGKN and DeltaArea. oldContours stays
				// null when no object with the same number exists. It is used only by eContours6,
				// which runs when there is more than one contour; with one or no contour,
				// eEntity_Spatial6 writes the geometry from obj.
				geomContourItem[] oldContours = null;
				if (oldParcel != null)
				{
					// The old contours are read for the matched object, using its own Id and
					// number.
					oldContours = geomContourItem.GetContourList(oldParcel.Id, geomContourTypeObject.obRecordParcel, oldParcel.zuVellenixlNumber);
				}

				//если контуров много, формируем контуры
				if (contours.Length > 1)
					new eContours6(Doc, Node, contours, oldContours,
					CoordSys_GUID, changeXY, obj, frm, dest);
				else
					new eEntity_Spatial6(Doc, Node,
						obj, null, CoordSys_GUID,
						changeXY, true, false);
				#endregion
				#region Сведения о площади земельного участка в ГКН
				// AreaInGKN is oldParcel's area string as stored, with no comma replacement. It is
				// left out when there is no oldParcel or when the string is empty.
				XmlNode AreaInGKN = Doc.CreateElement("AreaInGKN");
				AreaInGKN.InnerText = oldParcel != null ? oldParcel.zuSquareStr : string.Empty;
				if (AreaInGKN.InnerText != string.Empty) Node.AppendChild(AreaInGKN);

				XmlNode DeltaArea = Doc.CreateElement("DeltaArea");
				// Both area strings are read as numbers, and the difference is rounded to a whole
				// number. With 1200 recorded and 1180 surveyed, DeltaArea is "20".
				if (oldParcel != null)
				{
					double kadplotd = Convert.ToDouble(oldParcel.zuSquareStr);
					double zud = Convert.ToDouble(obj.zuSquareStr);
					DeltaArea.InnerText = Math.Abs(zud - kadplotd).ToString("0");
				}
				// As in the multi-part branch, a difference that rounds to "0" is left out.
				if (DeltaArea.InnerText != string.Empty & DeltaArea.InnerText != "0") Node.AppendChild(DeltaArea);
				#endregion
				#region Минимально возможная площадь
				// Same rule as in the multi-part branch: double.MinValue means no limit, and the
				// element is built with the formatted value before that check.
				XmlNode MinArea = Doc.CreateElement("MinArea");
				XmlNode AreaMinArea = Doc.CreateElement("Area");
				AreaMinArea.InnerText = obj.zuMinSize.ToString("0");
				XmlNode UnitMinArea = Doc.CreateElement("Unit");
				UnitMinArea.InnerText = "055";
				MinArea.AppendChild(AreaMinArea);
				MinArea.AppendChild(UnitMinArea);
				if (obj.zuMinSize != double.MinValue)
					Node.AppendChild(MinArea);
				#endregion
				#region Максимально возможная площадь
				XmlNode MaxArea = Doc.CreateElement("MaxArea");
				XmlNode AreaMaxArea = Doc.CreateElement("Area");
				AreaMaxArea.InnerText = obj.zuMaxSize.ToString("0");
				XmlNode UnitMaxArea = Doc.CreateElement("Unit");
				UnitMaxArea.InnerText = "055";
				MaxArea.AppendChild(AreaMaxArea);
				MaxArea.AppendChild(UnitMaxArea);
				if (obj.zuMaxSize != double.MinValue)
					Node.AppendChild(MaxArea);
				#endregion
				// Note and then every non-empty explanation close the block, so they are the last
				// children of Node.
				XmlNode Note = Doc.CreateElement("Note");
				string NoteTXT = obj.zuNoteTXT;
				Note.InnerText = NoteTXT;
				if (NoteTXT != string.Empty) Node.AppendChild(Note);
				// Explanations are read for obj and appended in list order. Empty or null texts
				// are skipped.
				List<ALLExplanation> exs = ALLExplanation.GetList(obj);
				foreach (ALLExplanation exItem in exs)
				{
					if (!string.IsNullOrEmpty(exItem.TXT))
					{
						XmlNode Explanation = Doc.CreateElement("Explanation");
						Explanation.InnerText = exItem.TXT;
						Node.AppendChild(Explanation);
					}
				}
			}
		}

	}
}
