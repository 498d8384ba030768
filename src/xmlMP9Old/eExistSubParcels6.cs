/*
 * Builds an ExistSubParcels element for a parcel object, containing only those of its parts whose
 * record number also occurs among the parts of the parcel found in the parent file by the same
 * number. Each matched part becomes an ExistSubParcel with a NumberRecord attribute and geometry
 * taken from the whole object, its contours, or its own points. The container is attached to
 * Parent only when at least one part matched.
 */
using System.Xml;
namespace xmlMP9Old {
	public class eExistSubParcels6 : BaseXML9 {

		public eExistSubParcels6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, string GUID, bool changeXY, xmlMP.frmRubric frmRub, string dest) {
			Doc = doc;
			Node = Doc.CreateElement("ExistSubParcels");

			kiCommonType.ALLObjPartInfoItem[] arrObjPart = obj.GetPartList();

			// The same vellenixl number is looked up in the parent file; without a match no part
			// counts as existing and nothing is written.
			kiCommonType.ALLObjectInfoItem objectUpdate = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
			kiCommonType.ALLObjPartInfoItem[] objectUpdateArrObjPart = new kiCommonType.ALLObjPartInfoItem[0];
			if (objectUpdate != null) objectUpdateArrObjPart = objectUpdate.GetPartList();

			bool bFrozenSubParcel = false;
			foreach (kiCommonType.ALLObjPartInfoItem part in arrObjPart) {
				bool bExist = false;
				foreach (kiCommonType.ALLObjPartInfoItem partUpdate in objectUpdateArrObjPart) {
					// Matching compares the record-number strings as written, so two "-"
					// placeholders also count as a match.
					if (partUpdate.partNumberRecord == part.partNumberRecord) bExist = true;
				}

				if (bExist) {
					XmlNode nodeSubParcel = Doc.CreateElement("ExistSubParcel");

					bFrozenSubParcel = true;

					string partNumberRecord = part.partNumberRecord;
					// For a "-" record the written number falls back to the object id, for example
					// id 12 gives "12", or to "1" when the id is int.MinValue; the contour lookups
					// below still use the original "-".
					if (part.partNumberRecord == "-") {
						if (part.partObjectId != int.MinValue) partNumberRecord = part.partObjectId.ToString();
						else partNumberRecord = "1";
					}

					AddAttribute(Doc, nodeSubParcel, "NumberRecord", partNumberRecord, false);

					kiCommonType.geomContourItem[] arrContour = kiCommonType.geomContourItem.GetContourList(part.Id, kiCommonType.geomContourTypeObject.ALLObjPart, part.partNumberRecord);

					kiCommonType.ALLObjectInfoItem objectUpdateParent = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
					kiCommonType.geomContourItem[] arrContourUpdate = null;
					if (objectUpdateParent != null) {
						kiCommonType.ALLObjPartInfoItem[] arrPartUpdate = objectUpdateParent.GetPartList();
						foreach (kiCommonType.ALLObjPartInfoItem partUpdate in arrPartUpdate) {
							if (partUpdate.partNumberRecord == part.partNumberRecord) {
								// If several update parts share the number, the contours of the
								// last one win; the value stays null when none match.
								arrContourUpdate = kiCommonType.geomContourItem.GetContourList(partUpdate.Id, kiCommonType.geomContourTypeObject.ALLObjPart, partUpdate.partNumberRecord);
							}
						}
					}
					bool bCN1 = true;
					if (part.partIsFull) {
						// формируем Полный EntitySpatial из объекта
						new eEntity_Spatial6(Doc, nodeSubParcel, part.Object, null, GUID, changeXY, false, false, false);
					} else {
						// Записываем Части
						if (arrContour.Length > 1) new eContours6(Doc, nodeSubParcel, arrContour, arrContourUpdate, GUID, changeXY, true, null, part.Object, true);
						else {
							aldeLia.geomPointItem[] pnts = aldeLia.geomPointItem.GetObjectPartPoints(part.Id, true);
							// Fewer than three points cannot form an area, so bCN1 becomes false
							// and this subparcel is left out.
							if (pnts.Length > 2) {
							// формируем Полный EntitySpatial из ЧАСТИ
							new eEntity_Spatial6(Doc, nodeSubParcel, null, part, GUID, changeXY,false, false, false);
							} else bCN1 = false;
						}
					}
					if (bCN1) Node.AppendChild(nodeSubParcel);
				}
			}
			if (bFrozenSubParcel) Parent.AppendChild(Node);
		}
	}
}
