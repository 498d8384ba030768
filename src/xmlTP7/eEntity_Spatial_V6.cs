/*
 * Builds spatial XML for contour geometry. For zero or one contour the result is a single
 * EntitySpatial element; for more contours it is a Contours element in which each contour element
 * holds its own EntitySpatial. Each easy contour becomes a SpatialElement with one SpelementUnit
 * and Ordinate per point. The first constructor marks every contour as new or plain by a flag; the
 * second compares record numbers against an older contour set. Either way the node is attached to
 * Parent only when at least one easy contour was written.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using kiCommonType;
using aldeLia;

namespace xmlTP7
{
	public class eEntity_Spatial_V6 : BaseXML
	{
		/// <summary>
		/// Ok reports whether any easy contour was emitted. newcont selects NewContour with
		/// Definition instead of Contour with Number for every contour element.
		/// </summary>
		public eEntity_Spatial_V6(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, string GUID, string coordname, string CsCode, bool changeXY, bool newcont, out bool Ok)
		{
			this.Doc = doc;

			// With two or more contours, each contour gets its own EntitySpatial inside Contours.
			// With one or none, spatial elements go straight into the root EntitySpatial.
			bool genCont = conts.Length > 1;

			if (genCont)
			{
				Node = Doc.CreateElement("Contours");
			}
			else
			{
				Node = Doc.CreateElement("EntitySpatial");
				if (conts.Length > 0)
				{
					// An empty zone or system name on the contour falls back to the CsCode or
					// coordname argument.
					AddAttribute(Doc, Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode, false);
					AddAttribute(Doc, Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
				}
				else
				{
					AddAttribute(Doc, Node, "CsCode", CsCode, false);
					AddAttribute(Doc, Node, "Name", coordname, true);
				}
			}

			List<geomPointItem> lPnt = new List<geomPointItem>();
			List<geomSegmentItem> lSgm = new List<geomSegmentItem>();

			Ok = false;

			foreach (geomContourItem contour in conts)
			{
				// A contour element is built for every contour, but it is attached only in the
				// Contours case; with a single contour it is dropped and its spatial elements land
				// in the root.
				XmlNode contEl = Doc.CreateElement(newcont ? "NewContour" : "Contour");
				AddAttribute(Doc, contEl, newcont ? "Definition" : "Number", contour.cnNumberRecord, true);
				XmlNode cchNode = Doc.CreateElement("EntitySpatial");
				AddAttribute(Doc, cchNode, "CsCode", contour.cnNumZone != string.Empty ? contour.cnNumZone : CsCode, false);
				AddAttribute(Doc, cchNode, "Name", contour.cnSystemCoordinat != string.Empty ? contour.cnSystemCoordinat : coordname, true);

				// создаём "лёгкие" контуры
				contour.FillContours();

				// пробегаем простые контуры (без разрывов)
				foreach (geomEasyContour newcontour in contour.cnEasyContours)
				{
					// Ok becomes true only here, so contours that yield no easy contours leave
					// Parent untouched.
					Ok = true;

					XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
					// Underground is 1 for Border, 2 for Wall and 0 for any other contour type.
					string undergr = "0";
					if (contour.cnTypeContour == geomContourType.Border) undergr = "1";
					if (contour.cnTypeContour == geomContourType.Wall) undergr = "2";
					AddAttribute(Doc, SpatialElement, "Underground", undergr, false);

					lPnt.Clear();
					foreach (geomPointItem pnt in newcontour.PointArray) lPnt.Add(pnt);
					// A closed line repeats its first point at the end, so 4 points become 5 units
					// numbered SuNmb 1 to 5.
					if (contour.cnVidContour == geomContourVid.ClosedLine)
					{
						lPnt.Add(newcontour.PointArray[0]);
					}

					// пробегаем точки
					int ipnt = 1;
					foreach (geomPointItem pnt in lPnt)
					{
						XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
						if (contour.cnVidContour == geomContourVid.Circle)
						{
							AddAttribute(Doc, SpelementUnit, "TypeUnit", "Окружность", false);
						}
						else
						{
							AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
						}
						AddAttribute(Doc, SpelementUnit, "SuNmb", ipnt.ToString(), false);

						XmlNode Ordinate = Doc.CreateElement("Ordinate");

						AddAttribute(Doc, Ordinate, "NumGeopoint", pnt.pntNum, false);
						// When changeXY is set, X receives pntY and Y receives pntX.
						if (!changeXY)
						{
							// The format string rounds to two decimals, and the comma replacement
							// keeps a dot separator under cultures that print 12.3456 as "12,35".
							AddAttribute(Doc, Ordinate, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, Ordinate, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
						}
						else
						{// поменять местами
							AddAttribute(Doc, Ordinate, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, Ordinate, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
						}
						AddAttribute(Doc, Ordinate, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
						// PointPref gets "н" only when the first entry of OldNumView equals 1085;
						// otherwise the empty value is passed to AddAttributeIfNotEmpty.
						AddAttributeIfNotEmpty(Doc, Ordinate, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
						AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", pnt.pntMethod);
						AddAttributeIfNotEmpty(Doc, Ordinate, "Formula", pnt.pntFormula);

						if (contour.cnVidContour == geomContourVid.Circle)
						{
							// Only circle contours carry a radius attribute R.
							AddAttribute(Doc, Ordinate, "R", pnt.pntRadius.ToString("0.00").Replace(',', '.'), false);
						}

						SpelementUnit.AppendChild(Ordinate);

						ipnt++;
						SpatialElement.AppendChild(SpelementUnit);
					}
					if (!genCont)
					{
						Node.AppendChild(SpatialElement);
					}
					else
					{
						cchNode.AppendChild(SpatialElement);
					}
					ipnt = 1;
				}
				if (genCont)
				{
					contEl.AppendChild(cchNode);
					Node.AppendChild(contEl);
				}
			}
			// The built node is discarded unless some easy contour set Ok.
			if (Ok) Parent.AppendChild(Node);
		}

		/// <summary>
		/// Contours whose record number appears in oldconts become ExistContour; others become
		/// NewContour; old contours absent from conts get DeleteAllBorder entries.
		/// </summary>
		public eEntity_Spatial_V6(XmlDocument doc, XmlNode Parent, geomContourItem[] conts, geomContourItem[] oldconts, string GUID, string coordname, string CsCode, bool changeXY, out bool Ok)
		{
			this.Doc = doc;

			List<string> oldLst = new List<string>();
			// oldLst stays empty unless oldconts has more than one contour, so with a single old
			// contour every contour counts as new.
			if (oldconts.Length > 1)
			{
				foreach (geomContourItem contour in oldconts)
				{
					oldLst.Add(contour.cnNumberRecord);
				}
			}

			List<string> newLst = new List<string>();
			// newLst stays empty for one or zero contours; it is only read in the Contours branch,
			// which needs more than one anyway.
			if (conts.Length > 1)
			{
				foreach (geomContourItem contour in conts)
				{
					newLst.Add(contour.cnNumberRecord);
				}
			}


			bool genCont = conts.Length > 1;

			if (genCont)
			{
				Node = Doc.CreateElement("Contours");
			}
			else
			{
				Node = Doc.CreateElement("EntitySpatial");
				if (conts.Length > 0)
				{
					AddAttribute(Doc, Node, "CsCode", conts[0].cnNumZone != string.Empty ? conts[0].cnNumZone : CsCode, false);
					AddAttribute(Doc, Node, "Name", conts[0].cnSystemCoordinat != string.Empty ? conts[0].cnSystemCoordinat : coordname, true);
				}
				else
				{
					AddAttribute(Doc, Node, "CsCode", CsCode, false);
					AddAttribute(Doc, Node, "Name", coordname, true);
				}
			}

			List<geomPointItem> lPnt = new List<geomPointItem>();
			List<geomSegmentItem> lSgm = new List<geomSegmentItem>();

			Ok = false;

			// The two passes put new contours first and existing ones after, keeping input order
			// within each group. Because the tests are complementary, each contour appears exactly
			// once.
			List<geomContourItem> lcont = new List<geomContourItem>();
			foreach (geomContourItem contour in conts)
				if (!(oldLst.Contains(contour.cnNumberRecord)))
					lcont.Add(contour);

			foreach (geomContourItem contour in conts)
				if (oldLst.Contains(contour.cnNumberRecord))
					lcont.Add(contour);

			foreach (geomContourItem contour in lcont)
			{
				// The same oldLst test that ordered lcont decides the element and attribute names
				// here.
				bool newcont = !(oldLst.Contains(contour.cnNumberRecord));
				XmlNode contEl = Doc.CreateElement(newcont ? "NewContour" : "ExistContour");
				AddAttribute(Doc, contEl, newcont ? "Definition" : "NumberRecord", contour.cnNumberRecord, true);

				XmlNode cchNode = Doc.CreateElement("EntitySpatial");
				AddAttribute(Doc, cchNode, "CsCode", contour.cnNumZone != string.Empty ? contour.cnNumZone : CsCode, false);
				AddAttribute(Doc, cchNode, "Name", contour.cnSystemCoordinat != string.Empty ? contour.cnSystemCoordinat : coordname, true);

				// создаём "лёгкие" контуры
				contour.FillContours();

				// пробегаем простые контуры (без разрывов)
				foreach (geomEasyContour newcontour in contour.cnEasyContours)
				{
					// As in the first constructor, only written easy contours set Ok; delete
					// entries below never do.
					Ok = true;

					XmlNode SpatialElement = Doc.CreateElement("SpatialElement");
					string undergr = "0";
					if (contour.cnTypeContour == geomContourType.Border) undergr = "1";
					if (contour.cnTypeContour == geomContourType.Wall) undergr = "2";
					AddAttribute(Doc, SpatialElement, "Underground", undergr, false);

					lPnt.Clear();
					foreach (geomPointItem pnt in newcontour.PointArray) lPnt.Add(pnt);
					if (contour.cnVidContour == geomContourVid.ClosedLine)
					{
						lPnt.Add(newcontour.PointArray[0]);
					}

					// пробегаем точки
					int ipnt = 1;
					foreach (geomPointItem pnt in lPnt)
					{
						XmlNode SpelementUnit = Doc.CreateElement("SpelementUnit");
						if (contour.cnVidContour == geomContourVid.Circle)
						{
							AddAttribute(Doc, SpelementUnit, "TypeUnit", "Окружность", false);
						}
						else
						{
							AddAttribute(Doc, SpelementUnit, "TypeUnit", "Точка", false);
						}
						AddAttribute(Doc, SpelementUnit, "SuNmb", ipnt.ToString(), false);

						XmlNode Ordinate = Doc.CreateElement("Ordinate");

						AddAttribute(Doc, Ordinate, "NumGeopoint", pnt.pntNum, false);
						if (!changeXY)
						{
							AddAttribute(Doc, Ordinate, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, Ordinate, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
						}
						else
						{// поменять местами
							AddAttribute(Doc, Ordinate, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, Ordinate, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
						}
						AddAttribute(Doc, Ordinate, "DeltaGeopoint", pnt.pntError.ToString("0.00").Replace(',', '.'), false);
						AddAttributeIfNotEmpty(Doc, Ordinate, "PointPref", pnt.OldNumView[0] == 1085 ? "н" : "");
						AddAttributeIfNotEmpty(Doc, Ordinate, "GeopointOpred", pnt.pntMethod);
						AddAttributeIfNotEmpty(Doc, Ordinate, "Formula", pnt.pntFormula);

						if (contour.cnVidContour == geomContourVid.Circle)
						{
							AddAttribute(Doc, Ordinate, "R", pnt.pntRadius.ToString("0.00").Replace(',', '.'), false);
						}

						SpelementUnit.AppendChild(Ordinate);

						ipnt++;
						SpatialElement.AppendChild(SpelementUnit);
					}
					if (!genCont)
					{
						Node.AppendChild(SpatialElement);
					}
					else
					{
						cchNode.AppendChild(SpatialElement);
					}
					ipnt = 1;
				}
				if (genCont)
				{
					contEl.AppendChild(cchNode);
					Node.AppendChild(contEl);
				}
			}

			// Deletions are written only in the Contours form and only for old contours whose
			// record number is missing from newLst.
			if (genCont)
			{
				foreach (geomContourItem contour in oldconts)
				{
					bool deleted = !(newLst.Contains(contour.cnNumberRecord));
					if (deleted)
					{
						XmlNode deletenode = Doc.CreateElement("DeleteAllBorder");
						AddAttribute(Doc, deletenode, "NumberRecord", contour.cnNumberRecord, true);

						// FillContours must run before cnEasyContours is read here too.
						contour.FillContours();
						bool del = false;
						foreach (geomEasyContour newcontour in contour.cnEasyContours)
						{
							// Old ordinates list points as stored, without repeating the first
							// point for closed lines.
							foreach (geomPointItem pnt in newcontour.PointArray)
							{
								XmlNode oldOrdinate = Doc.CreateElement("OldOrdinate");
								del = true;
								if (!changeXY)
								{
									AddAttribute(Doc, oldOrdinate, "X", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
									AddAttribute(Doc, oldOrdinate, "Y", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
								}
								else
								{// поменять местами
									AddAttribute(Doc, oldOrdinate, "X", pnt.pntY.ToString("0.00").Replace(',', '.'), false);
									AddAttribute(Doc, oldOrdinate, "Y", pnt.pntX.ToString("0.00").Replace(',', '.'), false);
								}
								AddAttribute(Doc, oldOrdinate, "NumGeopoint", pnt.pntNum, false);
								if (contour.cnVidContour == geomContourVid.Circle)
								{
									AddAttribute(Doc, oldOrdinate, "R", pnt.pntRadius.ToString("0.00").Replace(',', '.'), false);
								}
								deletenode.AppendChild(oldOrdinate);
							}
						}
						// A deleted contour without any points adds no DeleteAllBorder element.
						if (del)
							Node.AppendChild(deletenode);
					}
				}
			}

			// If no new or existing contour produced an easy contour, the delete entries are
			// dropped along with the node.
			if (Ok) Parent.AppendChild(Node);
		}
	}
}
