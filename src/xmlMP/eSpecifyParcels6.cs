/*
 * Builds an XML element, named by the caller, for a parcel whose boundaries are being specified.
 * It wraps an eExistParcel6 node built from the parcel and its children, split against the
 * archived state. When related is set, it shows a dialog of related parcels. Parcels not flagged
 * RelatedSquare become eDefParcel6 entries under Node. Flagged ones become nested
 * SpecifyParcelApproximal elements built by this same constructor.
 */
using System;
using System.Xml;

using System.Collections.Generic;

using kiCommonType;

namespace xmlMP
{
	/// <summary>
	/// Элемент Сведения об уточняемом земельном участке.
	/// </summary>
	public class eSpecifyParcels6 : BaseXML6
	{
		/// <summary>
		/// Сведения об уточняемом земельном участке.
		/// </summary>
		public eSpecifyParcels6(XmlDocument doc, string Name, ALLObjectInfoItem obj, 
			string CoordSys_GUID, bool changeXY, bool related, frmRubric frm, string dest)
		{
			Doc = doc;
			Node = Doc.CreateElement(Name);

			List<ALLObjectInfoItem> chForDef = new List<ALLObjectInfoItem>();
			List<ALLObjectInfoItem> allArchivChild = new List<ALLObjectInfoItem>();
			List<ALLObjectInfoItem> allNewChild = new List<ALLObjectInfoItem>();

			// For a multi-contour parcel, children are split by vellenixl number against the
			// archived state: both present, only current (chForDef), only archived (allNewChild).
			if(obj.zuName == ALLZUName.MN)
			{
				ALLObjectInfoItem[] childAll = obj.GetChildList(true);
				// The archived object is found by the same vellenixl number. Both directions
				// compare children by number with nested loops, and any single match sets the
				// flag.
				ALLObjectInfoItem[] childArhAll = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true).GetChildList(true);

				foreach(ALLObjectInfoItem objNew in childArhAll)
				{
					bool flAdd = false;
					foreach(ALLObjectInfoItem child in childAll)
					{
						if(objNew.zuVellenixlNumber==child.zuVellenixlNumber)
							flAdd = true;
					}
				
					if(!flAdd)
						allNewChild.Add(objNew);
				}

				foreach(ALLObjectInfoItem objNew in childAll)
				{
					bool flAdd = false;
					foreach(ALLObjectInfoItem child in childArhAll)
					{
						if(child.zuVellenixlNumber==objNew.zuVellenixlNumber)
							flAdd = true;
					}
				
					if(flAdd)
						allArchivChild.Add(objNew);
					else
						chForDef.Add(objNew);
				}
			}

			// For a parcel that is not MN, all three lists stay empty, so eExistParcel6 receives
			// three empty arrays.
			XmlNode n = new eExistParcel6(Doc, obj, CoordSys_GUID, changeXY, allArchivChild.ToArray(),chForDef.ToArray(),allNewChild.ToArray(),frm, dest).Node;

			Node.AppendChild(n);

			if (related)
			{
				// The dialog is shown only when this lookup returns at least one object. Otherwise
				// nothing follows the existing-parcel node.
				ALLObjectInfoItem[] withrelated = eFormParcels6.objIsxDefenition(obj.Project, new ALLObjectInfoItem[]{obj});
			
				if (withrelated.Length > 0)
				{
					frmParcel frmPel = new frmParcel();
					frmPel.Init(withrelated);
					// ShowDialog blocks until the form closes. Its parcels are read afterwards
					// whatever the dialog result.
					frmPel.ShowDialog();

					foreach (ucParcel parc in frmPel.parcels)
					{
						if (!parc.RelatedSquare)
						{
							if (!(parc.Object.zuName == ALLZUName.MN))
							{
								new eDefParcel6(Doc, Node, parc.Object, changeXY, CoordSys_GUID, frm, dest);
							}
							else
							{
								ALLObjectInfoItem[] childobjs = parc.Object.GetChildList(true);
								foreach (ALLObjectInfoItem childobj in childobjs)
								{
									new eDefParcel6(Doc, Node, childobj, changeXY, CoordSys_GUID, frm, dest);
								}
							}
						}
					}
					// Every eDefParcel6 entry is created before any approximal element is
					// appended.
					foreach (ucParcel parc in frmPel.parcels)
					{
						if (parc.RelatedSquare)
						{
							// Passing related=false stops the recursion at one level, so an
							// approximal element never opens another dialog.
							XmlNode n2 = new eSpecifyParcels6(Doc, "SpecifyParcelApproximal", parc.Object, CoordSys_GUID, changeXY, false, frm, dest).Node;

							Node.AppendChild(n2);
						}
					}
				}
			}
		}
	}
}
