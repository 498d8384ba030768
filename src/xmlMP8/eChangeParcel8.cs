/*
 * Builds one ChangeParcel XML element for a parcel record, using the caller's XmlDocument and the
 * inherited Node, AddAttribute, AddNode and AddDocument members. The constructor does all the work
 * in a fixed order. It writes the block, then the providing numbers with any selected documents,
 * then inner and old numbers. Next come sub-parcels through eSubParcels8, the removed and
 * transformed member lists for a parent parcel, per-contour providing numbers, and the note. Most
 * wrapper elements are created up front and attached only when flags or counts show they received
 * content. Documents are written only when the form's selection list marks them for use.
 */
using kiCommonType;
using System;
using System.Collections.Generic;
using System.Xml;
using xmlMP;

namespace xmlMP8
{
	/// <summary>
	/// Produces one ChangeParcel element and leaves it in Node; attaching that element to a parent
	/// is left to the caller.
	/// </summary>
	public class eChangeParcel8 : BaseXML8
	{
		/// <summary>
		/// Doc is set from doc before anything else, and the two are used interchangeably below, so
		/// every child comes from the same document that AppendChild requires. CoordSys_GUID and
		/// changeXY are only passed on to eSubParcels8. frmRub and dest reach both eSubParcels8 and
		/// AddDocument.
		/// </summary>
		public eChangeParcel8(XmlDocument doc, ALLObjectInfoItem obj, string CoordSys_GUID, bool changeXY, frmRubric frmRub, string dest)
		{
			Doc = doc;
			Node = Doc.CreateElement("ChangeParcel");
			AddAttribute(Doc, Node, "VellenixlNumber", obj.zuVellenixlNumber, false);
			// The parcel number is an attribute of ChangeParcel, while the block is a child
			// element that is attached unconditionally, unlike the later sections.
			XmlNode blockNode = Doc.CreateElement("VellenixlBlock");
			blockNode.InnerText = obj.zuVellenixlBlock;
			Node.AppendChild(blockNode);
			// providingNode collects entries in a fixed order: GKN numbers as VellenixlNumber, ZU
			// numbers as Definition, other numbers as Other, then a Documents wrapper. Each of the
			// first three queries sets hasProviding only when it returns entries.
			XmlNode providingNode = Doc.CreateElement("ProvidingPassVellenixlNumbers");
			bool hasProviding = false;
			// The same four queries are repeated per contour further down, with the contour's Id
			// as the second argument in place of this constant.
			AllProvidingPassVellenixlNumber[] gknNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.cnGKN);
			if (gknNumbers.Length != 0)
			{
				hasProviding = true;
				foreach (AllProvidingPassVellenixlNumber gknNumber in gknNumbers)
				{
					AddNode(Doc, providingNode, "VellenixlNumber", gknNumber.Number, true);
				}
			}
			AllProvidingPassVellenixlNumber[] zuNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.cnZU);
			if (zuNumbers.Length != 0)
			{
				hasProviding = true;
				foreach (AllProvidingPassVellenixlNumber zuNumber in zuNumbers)
				{
					AddNode(Doc, providingNode, "Definition", zuNumber.Number, true);
				}
			}
			AllProvidingPassVellenixlNumber[] otherNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.cnOther);
			if (otherNumbers.Length != 0)
			{
				hasProviding = true;
				foreach (AllProvidingPassVellenixlNumber otherNumber in otherNumbers)
				{
					AddNode(Doc, providingNode, "Other", otherNumber.Number, true);
				}
			}
			AllProvidingPassVellenixlNumber[] docNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, -2147483648L, ALLICNumberType.cnDoc);
			if (docNumbers.Length != 0)
			{
				XmlNode documentsNode = Doc.CreateElement("Documents");
				bool hasDocuments = false;
				foreach (AllProvidingPassVellenixlNumber docNumber in docNumbers)
				{
					// A document id that GetDoc cannot resolve is skipped and produces no output.
					ALLDocInfoItem docInfo = ALLDocInfoItem.GetDoc(obj.FileParent, docNumber.Id_Doc);
					if (docInfo != null)
					{
						// hasProviding becomes true here whenever the document record exists, even
						// if it isn't selected in the form and no Document element results. An
						// empty ProvidingPassVellenixlNumbers can then be written.
						hasProviding = true;
						string docName = docInfo.doDocName;
						// Null and empty text fields are replaced by fixed placeholders so each
						// Document attribute gets a value. Name, series and number share one
						// placeholder, and the issuing body uses another.
						if (docName == string.Empty || docName == null)
						{
							docName = "б/н";
						}
						string docSeries = docInfo.doDocSeries;
						if (docSeries == string.Empty || docSeries == null)
						{
							docSeries = "б/н";
						}
						string docNum = docInfo.doDocNum;
						if (docNum == string.Empty || docNum == null)
						{
							docNum = "б/н";
						}
						string issueOrgName = docInfo.doIssueOrgName;
						if (issueOrgName == string.Empty || issueOrgName == null)
						{
							issueOrgName = "н/н";
						}
						string docDate = string.Empty;
						// DateTime.MinValue is treated as no date and gives an empty string. Any
						// other value is written as a four-digit year, two-digit month and
						// two-digit day joined by hyphens.
						if (docInfo.doDocDate != DateTime.MinValue)
						{
							docDate = docInfo.doDocDate.ToString("yyyy-MM-dd");
						}
						string startDate = string.Empty;
						if (docInfo.GetStartDate() != DateTime.MinValue)
						{
							startDate = docInfo.GetStartDate().ToString("yyyy-MM-dd");
						}
						string dateCreate = string.Empty;
						if (docInfo.doDateCreate != DateTime.MinValue)
						{
							dateCreate = docInfo.doDateCreate.ToString("yyyy-MM-dd");
						}
						string dateUpdate = string.Empty;
						if (docInfo.doDateUpdate != DateTime.MinValue)
						{
							dateUpdate = docInfo.doDateUpdate.ToString("yyyy-MM-dd");
						}
						// Unlike the text fields above, a missing scale gets no placeholder; null
						// simply becomes an empty string.
						string scaleDoc = docInfo.doScaleDoc;
						if (scaleDoc == string.Empty || scaleDoc == null)
						{
							scaleDoc = string.Empty;
						}
						// Each form entry that has a document, is marked for use and has the same
						// Id yields its own Document element, so two matching entries give two
						// Documents. Entries not marked for use add nothing even though the record
						// exists. Code, page count and link come from the form entry, while the
						// text and date values come from the stored record.
						foreach (usListDocMulti listDoc in frmRub.SelectListDoc)
						{
							if (listDoc.Doc != null && listDoc.SelectUse && listDoc.Doc.Id == docInfo.Id)
							{
								hasDocuments = true;
								AddDocument(doc, documentsNode, "Document", listDoc.SelectItem.Code, docName, docSeries, docNum, docDate, startDate, issueOrgName, "558403170000", listDoc.SelectCountPages.ToString(), listDoc.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, listDoc.Doc.Id, listDoc.Doc);
							}
						}
					}
				}
				// The Documents wrapper is attached only after at least one Document is written
				// into it, so no empty Documents element is produced.
				if (hasDocuments)
				{
					providingNode.AppendChild(documentsNode);
				}
			}
			if (hasProviding)
			{
				Node.AppendChild(providingNode);
			}
			XmlNode realtyNode = Doc.CreateElement("ObjectRealty");
			bool hasInner = false;
			bool hasOld = false;
			// Inner numbers are read with the itZU file type and old numbers with itPLAN. hasInner
			// and hasOld are set inside the loops, so each is true only once an element has
			// actually been appended.
			AllInnerVellenixlNumber[] innerNumbers = AllInnerVellenixlNumber.GetInnerVellenixlNumber(obj.Id, ALLICFileType.itZU);
			XmlNode innerNode = Doc.CreateElement("InnerVellenixlNumbers");
			if (innerNumbers.Length != 0)
			{
				foreach (AllInnerVellenixlNumber innerNumber in innerNumbers)
				{
					hasInner = true;
					XmlNode cadNumNode = Doc.CreateElement("VellenixlNumber");
					cadNumNode.InnerText = innerNumber.VellenixlNumber;
					innerNode.AppendChild(cadNumNode);
				}
			}
			AllOldNumber[] oldNumbers = AllOldNumber.GetOldNumber(obj.Id, ALLICFileType.itPLAN);
			XmlNode oldNumbersNode = Doc.CreateElement("OldNumbers");
			if (oldNumbers.Length != 0)
			{
				foreach (AllOldNumber oldNumber in oldNumbers)
				{
					hasOld = true;
					XmlNode oldNumberNode = Doc.CreateElement("OldNumber");
					// Each old number gets its own OldNumber element carrying its Type and Number.
					AddAttribute(Doc, oldNumberNode, "Type", oldNumber.Type_Number, true);
					AddAttribute(Doc, oldNumberNode, "Number", oldNumber.Number, true);
					oldNumbersNode.AppendChild(oldNumberNode);
				}
			}
			if (hasInner)
			{
				realtyNode.AppendChild(innerNode);
			}
			if (hasOld)
			{
				realtyNode.AppendChild(oldNumbersNode);
			}
			// ObjectRealty is attached only if it holds at least one of InnerVellenixlNumbers or
			// OldNumbers, in that order.
			if (hasOld || hasInner)
			{
				Node.AppendChild(realtyNode);
			}
			// eSubParcels8 receives Node itself, so anything it appends lands after ObjectRealty
			// and before the delete, transformation, contour and note sections.
			eSubParcels8 subParcels = new eSubParcels8(Doc, Node, obj, CoordSys_GUID, changeXY, frmRub, dest);
			// For a parcel whose zuName is znParent, the current members from GetChildList(true)
			// are compared with the members of the stored version, and this block lists stored
			// members that are gone. Example: stored A and B, current A and C gives one
			// DeleteEntryParcel, for B.
			if (obj.zuName == ALLZUName.znParent)
			{
				ALLObjectInfoItem[] children = obj.GetChildList(true);
				// The lookup by the parcel's own vellenixl number finds the stored version of the
				// parcel; when it is null, neither the removed nor the transformed list is
				// written.
				ALLObjectInfoItem existing = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				if (existing != null)
				{
					ALLObjectInfoItem[] existingChildren = existing.GetChildList(true);
					List<ALLObjectInfoItem> deleted = new List<ALLObjectInfoItem>();
					foreach (ALLObjectInfoItem existingChild in existingChildren)
					{
						bool found = false;
						foreach (ALLObjectInfoItem child in children)
						{
							// A stored member counts as deleted when no current child has the same
							// vellenixl number; area is ignored for this test. The inner loop
							// keeps going after a match, which only repeats the assignment.
							if (existingChild.zuVellenixlNumber == child.zuVellenixlNumber)
							{
								found = true;
							}
						}
						if (!found)
						{
							deleted.Add(existingChild);
						}
					}
					if (deleted.Count > 0)
					{
						XmlNode deleteNode = Doc.CreateElement("DeleteEntryParcels");
						foreach (ALLObjectInfoItem deletedItem in deleted)
						{
							XmlNode deleteItemNode = Doc.CreateElement("DeleteEntryParcel");
							AddAttribute(Doc, deleteItemNode, "VellenixlNumber", deletedItem.zuVellenixlNumber, false);
							deleteNode.AppendChild(deleteItemNode);
						}
						Node.AppendChild(deleteNode);
					}
				}
			}
			// A second pass over the same data runs after the delete list, so
			// TransformationEntryParcels follows DeleteEntryParcels. Example: stored A with area
			// 100 and B with 200, current A with 100, B with 250 and C with 50 gives entries for B
			// and C, while A is left out.
			if (obj.zuName == ALLZUName.znParent)
			{
				ALLObjectInfoItem[] children = obj.GetChildList(true);
				ALLObjectInfoItem existing = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				if (existing != null)
				{
					ALLObjectInfoItem[] existingChildren = existing.GetChildList(true);
					List<ALLObjectInfoItem> transformed = new List<ALLObjectInfoItem>();
					foreach (ALLObjectInfoItem child in children)
					{
						bool found = false;
						foreach (ALLObjectInfoItem existingChild in existingChildren)
						{
							// A member counts as transformed when no stored member matches it on
							// both vellenixl number and zuSquare, so a new member or a changed
							// area lands here.
							if (existingChild.zuVellenixlNumber == child.zuVellenixlNumber && existingChild.zuSquare == child.zuSquare)
							{
								found = true;
							}
						}
						if (!found)
						{
							transformed.Add(child);
						}
					}
					if (transformed.Count > 0)
					{
						XmlNode transformNode = Doc.CreateElement("TransformationEntryParcels");
						foreach (ALLObjectInfoItem transformedItem in transformed)
						{
							XmlNode transformItemNode = Doc.CreateElement("TransformationEntryParcel");
							AddAttribute(Doc, transformItemNode, "VellenixlNumber", transformedItem.zuVellenixlNumber, false);
							transformNode.AppendChild(transformItemNode);
						}
						Node.AppendChild(transformNode);
					}
				}
			}
			// Contours are looked up by the parcel's Id and vellenixl number.
			// TransformationContours is built only when more than one contour comes back, so a
			// single-contour parcel gets no such section.
			geomContourItem[] contourList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.coZU, obj.zuVellenixlNumber);
			if (contourList.Length > 1)
			{
				XmlNode contoursNode = Doc.CreateElement("TransformationContours");
				foreach (geomContourItem contur in contourList)
				{
					XmlNode contourNode = Doc.CreateElement("TransformationContour");
					AddAttribute(Doc, contourNode, "NumberRecord", contur.cnNumberRecord, false);
					// Each contour gets its own providing element, built the same way as the
					// parcel-level one but queried with contur.Id. Only entries tied to that
					// contour appear in it.
					XmlNode contourProvidingNode = Doc.CreateElement("ProvidingPassVellenixlNumbers");
					bool hasContourProviding = false;
					AllProvidingPassVellenixlNumber[] contourGknNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contur.Id, ALLICNumberType.cnGKN);
					if (contourGknNumbers.Length != 0)
					{
						hasContourProviding = true;
						foreach (AllProvidingPassVellenixlNumber gknNumber in contourGknNumbers)
						{
							AddNode(Doc, contourProvidingNode, "VellenixlNumber", gknNumber.Number, true);
						}
					}
					AllProvidingPassVellenixlNumber[] contourZuNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contur.Id, ALLICNumberType.cnZU);
					if (contourZuNumbers.Length != 0)
					{
						hasContourProviding = true;
						foreach (AllProvidingPassVellenixlNumber zuNumber in contourZuNumbers)
						{
							AddNode(Doc, contourProvidingNode, "Definition", zuNumber.Number, true);
						}
					}
					AllProvidingPassVellenixlNumber[] contourOtherNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contur.Id, ALLICNumberType.cnOther);
					if (contourOtherNumbers.Length != 0)
					{
						hasContourProviding = true;
						foreach (AllProvidingPassVellenixlNumber otherNumber in contourOtherNumbers)
						{
							AddNode(Doc, contourProvidingNode, "Other", otherNumber.Number, true);
						}
					}
					AllProvidingPassVellenixlNumber[] contourDocNumbers = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(obj.Id, contur.Id, ALLICNumberType.cnDoc);
					if (contourDocNumbers.Length != 0)
					{
						XmlNode contourDocumentsNode = Doc.CreateElement("Documents");
						bool hasContourDocuments = false;
						foreach (AllProvidingPassVellenixlNumber docNumber in contourDocNumbers)
						{
							ALLDocInfoItem contourDoc = ALLDocInfoItem.GetDoc(obj.FileParent, docNumber.Id_Doc);
							if (contourDoc != null)
							{
								hasContourProviding = true;
								string docName = contourDoc.doDocName;
								if (docName == string.Empty || docName == null)
								{
									docName = "б/н";
								}
								string docSeries = contourDoc.doDocSeries;
								if (docSeries == string.Empty || docSeries == null)
								{
									docSeries = "б/н";
								}
								string docNum = contourDoc.doDocNum;
								if (docNum == string.Empty || docNum == null)
								{
									docNum = "б/н";
								}
								string issueOrgName = contourDoc.doIssueOrgName;
								if (issueOrgName == string.Empty || issueOrgName == null)
								{
									issueOrgName = "н/н";
								}
								string docDate = string.Empty;
								if (contourDoc.doDocDate != DateTime.MinValue)
								{
									docDate = contourDoc.doDocDate.ToString("yyyy-MM-dd");
								}
								string startDate = string.Empty;
								if (contourDoc.GetStartDate() != DateTime.MinValue)
								{
									startDate = contourDoc.GetStartDate().ToString("yyyy-MM-dd");
								}
								string dateCreate = string.Empty;
								if (contourDoc.doDateCreate != DateTime.MinValue)
								{
									dateCreate = contourDoc.doDateCreate.ToString("yyyy-MM-dd");
								}
								string dateUpdate = string.Empty;
								if (contourDoc.doDateUpdate != DateTime.MinValue)
								{
									dateUpdate = contourDoc.doDateUpdate.ToString("yyyy-MM-dd");
								}
								string scaleDoc = contourDoc.doScaleDoc;
								if (scaleDoc == string.Empty || scaleDoc == null)
								{
									scaleDoc = string.Empty;
								}
								// Matching against the form list works as at parcel level: one
								// Document per selected entry whose document Id equals this
								// record's Id.
								foreach (usListDocMulti listDoc in frmRub.SelectListDoc)
								{
									if (listDoc.Doc != null && listDoc.SelectUse && listDoc.Doc.Id == contourDoc.Id)
									{
										hasContourDocuments = true;
										AddDocument(doc, contourDocumentsNode, "Document", listDoc.SelectItem.Code, docName, docSeries, docNum, docDate, startDate, issueOrgName, "558403170000", listDoc.SelectCountPages.ToString(), listDoc.SelectLink, dest, scaleDoc, dateCreate, dateUpdate, listDoc.Doc.Id, listDoc.Doc);
									}
								}
							}
						}
						if (hasContourDocuments)
						{
							contourProvidingNode.AppendChild(contourDocumentsNode);
						}
					}
					if (hasContourProviding)
					{
						contourNode.AppendChild(contourProvidingNode);
					}
					// XmlNode.ChildNodes does not include attributes, so this count reflects only
					// what was appended as children, here the providing element. A contour without
					// it is dropped, and if every contour is dropped, TransformationContours is
					// left out as well.
					if (contourNode.ChildNodes.Count > 0)
					{
						contoursNode.AppendChild(contourNode);
					}
				}
				if (contoursNode.ChildNodes.Count > 0)
				{
					Node.AppendChild(contoursNode);
				}
			}
			// The note is written as the last child of ChangeParcel, and only when zuNoteTXT
			// differs from the empty string.
			XmlNode noteNode = Doc.CreateElement("Note");
			string note = obj.zuNoteTXT;
			noteNode.InnerText = note;
			if (note != string.Empty)
			{
				Node.AppendChild(noteNode);
			}
		}
	}
}
