/*
 * Builds an ExistSubParcels element for a land object by matching its parts, by record number,
 * against the parts of the plot that obj.zuVellenixlNumber names in the same file. Each matched
 * part becomes an ExistSubParcel child with a NumberRecord attribute and geometry from
 * eEntity_Spatial6 or eContours6. The element joins Parent only after the loop, and only if some
 * part matched.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using kiCommonType;
using aldeLia;
using xmlType;
using xmlMP;
namespace xmlMP9
{
	/// <summary>
	/// Emits an "ExistSubParcels" element under Parent, listing each part of obj whose record
	/// number also appears among the parts of the plot with obj.zuVellenixlNumber.
	/// </summary>
	public class eExistSubParcels6 : BaseXML9
	{
		public eExistSubParcels6(XmlDocument doc, XmlNode Parent, ALLObjectInfoItem obj, string GUID, bool changeXY, frmRubric frmRub, string dest)
		{
			Doc = doc;
		Node = Doc.CreateElement("ExistSubParcels");
		
				ALLObjPartInfoItem[] exParts = obj.GetPartList();
		
				ALLObjectInfoItem parentObject = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
				// An empty array rather than null lets the match loop below run zero times when no
				// parent plot is found, so no part matches.
				ALLObjPartInfoItem[] parentParts = new ALLObjPartInfoItem[] { };
				if (parentObject != null)
					parentParts = parentObject.GetPartList();
		
				bool isExistSubParcel = false;
		
				foreach (ALLObjPartInfoItem exPartObj in exParts)
				{
					//если часть есть в обоих объектах, тогда выводим
					bool isOk = false;
					foreach (ALLObjPartInfoItem parentPartObj in parentParts)
					{
						if (parentPartObj.partNumberRecord == exPartObj.partNumberRecord)
							isOk = true;
					}
		
					if (isOk)
					{
		
						XmlNode SubParcel = Doc.CreateElement("ExistSubParcel");
						isExistSubParcel = true;
		
						string numRecord = exPartObj.partNumberRecord;
						// A "-" record falls back to the part's object id, or to "1" when that id
						// is int.MinValue. For example, an id of 42 gives "42".
						if (exPartObj.partNumberRecord == "-")
						{
							if (exPartObj.partObjectId == int.MinValue)
								numRecord = "1";
							else
								numRecord = exPartObj.partObjectId.ToString();
						}
		
						AddAttribute(Doc, SubParcel, "NumberRecord", numRecord, false);
		
						geomContourItem[] conts = geomContourItem.GetContourList(exPartObj.Id, geomContourTypeObject.POLYGONE, exPartObj.partNumberRecord);
						ALLObjectInfoItem parentObject1 = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
						geomContourItem[] parentcon = null;
						if (parentObject1 != null)
						{
							ALLObjPartInfoItem[] parts = parentObject1.GetPartList();
							// parentcon ends up holding the contours of the last parent part with
							// the same record, and stays null if none match.
							foreach (ALLObjPartInfoItem p in parts)
							{
								if (p.partNumberRecord == exPartObj.partNumberRecord)
								{
									parentcon = geomContourItem.GetContourList(p.Id, geomContourTypeObject.POLYGONE, p.partNumberRecord);
								}
							}
						}
		
						bool ok = true;
						if (exPartObj.partIsFull == true)
						{
							new eEntity_Spatial6(Doc, SubParcel, exPartObj.Object, null, GUID, changeXY, false, false, false);
						}
						else
						{
							// More than one contour goes to eContours6 with the parent's contours.
							// A single contour is written only if the part has at least three
							// points. Otherwise ok is false and this child is left out.
							if (conts.Length > 1)
								new eContours6(Doc, SubParcel, conts, parentcon, GUID, changeXY, true, null, exPartObj.Object, true);
							else
							{
								geomPointItem[] ppoints = geomPointItem.GetObjectPartPoints(exPartObj.Id, true);
								if (ppoints.Length > 2)
								{
									new eEntity_Spatial6(Doc, SubParcel, conts[0], GUID, changeXY, false, exPartObj.Object);
								}
								else
								{
									ok = false;
								}
							}
						}
						if (ok)
							Node.AppendChild(SubParcel);
					}
				}
		
				// isExistSubParcel is set when a part matches, before the point check, so a match
				// whose geometry was dropped still attaches the element.
				if (isExistSubParcel)
					Parent.AppendChild(Node);
		}
	}
}
