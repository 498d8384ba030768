/*
 * Builds an EntitySpatial XML element for a set of point rings, taken from an object, an object
 * part or a contour, and appends it to the given parent node. Each constructor writes CsCode and
 * Name, then walks the point list: a point whose status carries NewContour closes the current
 * ring, which becomes one SpatialElement whose first point is repeated at its end, and the first
 * ring is written in reverse order. A second pass over the segments writes a Borders list whose
 * Point1 and Point2 numbers follow that same layout, and Borders is attached only when border is
 * true. Most overloads first merge deleted points from the object found by the same vellenixl
 * number into the point list, so those points show up with old coordinates and no new ones. The
 * overloads differ in whether they write single Ordinate elements or OldOrdinate and NewOrdinate
 * pairs, and in which object supplies the zone data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xmlMP9Old {
	/// <summary>
	/// Every constructor sets the inherited Doc and Node, fills Node completely and appends it to
	/// Parent as its very last step; PB supplies the placeholder text for edge descriptions.
	/// </summary>
	public class eEntity_Spatial6 : BaseXML9 {
		/// <summary>
		/// Writes plain Ordinate units for the points of obj, or of part when obj is null, with no
		/// merging of deleted points; Borders comes from the segments of the same source.
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part,
			string GUID, bool changeXY, bool border, bool newcontur, bool nnew) {
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			// alO is obj when given, otherwise the object that owns part; with obj null, part is
			// dereferenced, so at least one of the two must be non-null.
			kiCommonType.ALLObjectInfoItem alO = (obj == null) ? alO = part.Object : alO = obj; //объект связанный с контуром

			// In this overload zone and system-coordinate names always come from alO, while the
			// contour overloads prefer the contour's own values and fall back to an object only
			// when those are null or empty.
			AddAttribute(Doc, Node, "CsCode", alO.zuNoteZON, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", alO.zuSystemCoord);
			// spatialElement collects the units of the ring being built; it is replaced by a fresh
			// element each time a ring closes.
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			// The obj-over-part choice is made the same way again for segments below, so points
			// and Borders come from one source.
			aldeLia.geomPointItem[] pPoints = (obj != null) ?
			   aldeLia.geomPointItem.GetObjectPoints((obj).Id, true) :
			   aldeLia.geomPointItem.GetObjectPartPoints((part).Id, true);

			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			// Each loaded point gets pntIsDel cleared, which changes the point objects returned by
			// the lookup; nothing in this overload sets it back, so every unit below receives its
			// Ordinate.
			foreach (aldeLia.geomPointItem p in pPoints) {
				p.pntIsDel = false;
				pList.Add(p);
			}

			// Reading pList[1] and pList[2] needs at least three points; with fewer, the List
			// indexer throws before anything is appended to Parent.
			bool clock = garveRo.RegConvert.RoundClock(pList[1].pntX, pList[1].pntY, pList[0].pntX, pList[0].pntY, pList[2].pntX, pList[2].pntY);

			kiCommonType.ALLObjectInfoItem objForBoard = null;
			// The object for the same vellenixl number is looked up in the same parent file. Only
			// its absence or presence matters further on.
			if (obj != null) { objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); }

			// firstUnit means the next point opens a ring, firstFull turns true once the first
			// ring has closed and switches units from prepend to append, oldFirstPnt keeps the
			// first ring's point count for Borders, and posCur counts points walked so far.
			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			// Trace for a first ring A, B, C with NewContour on C: the units become [A], then [B,
			// A], then [C, B, A], and the held copy of A is prepended, giving A, C, B, A. A later
			// ring D, E, F is appended instead and gives D, E, F, D.
			foreach (aldeLia.geomPointItem geoPnt in pList.ToArray()) {
				posCur++;
				// For a ring's first point a second, separate unit is built and held in unit until
				// the ring closes; it must be a separate node because an XmlNode has only one
				// parent, and the point's own unit is still built below.
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					XmlNode ordFirst = Doc.CreateElement("Ordinate");
					if (changeXY) {
						// changeXY writes pntY as X and pntX as Y. The 0.00 format rounds to two
						// places, so 1234.567 becomes 1234.57; under a culture with a comma
						// decimal separator ToString yields 1234,57 and the Replace restores the
						// dot.
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordFirst, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordFirst, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					// OldNumView must have at least one element; PointPref gets н only when that
					// first element equals 1085, and otherwise the empty string is passed to
					// AddAttributeIfNotEmpty.
					AddAttributeIfNotEmpty(Doc, ordFirst, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordFirst, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordFirst);
					firstUnit = false;
				}

				// nunit is the point's own unit, built for every point, including the one whose
				// copy was just held aside.
				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				XmlNode ordForUnit = Doc.CreateElement("Ordinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);

				// While firstFull is false the first ring's units are prepended, which reverses
				// its point order; later rings keep the order of pList.
				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}

				// NewContour on a point marks it as the last point of its ring. Points after the
				// last flagged point fill a SpatialElement that is never added to Node.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					// Only the first closing sets oldFirstPnt, so it holds the first ring's size,
					// 3 for A, B, C; it stays 0 if no point carries NewContour.
					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					// The held copy closes the ring: prepended in the first ring, where it becomes
					// the leading unit, appended in later rings, where it becomes the trailing
					// one.
					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					// Appending the finished ring and starting a new element with firstUnit set
					// makes the next point open the next ring.
					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Borders numbering mirrors the point layout: first-ring points are counted in their
			// reversed written order, later rings in their own order, and numbering restarts at 1
			// in each ring.
			XmlNode nBorders = Doc.CreateElement("Borders"); //меняем порядок РУ
			kiCommonType.geomSegmentItem[] segments = (obj != null) ?
			   kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true) :
			   kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true);
			// loopNum is the 1-based segment position within its ring, loopRange is the ring
			// number written as Spatial, and firstCirc stays true until the first ring's closing
			// segment has been handled.
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in segments) {
				XmlNode nBorder = Doc.CreateElement("Border");
				if (firstCirc) {
					// With oldFirstPnt 3 the first ring's segments get Point1/Point2 of 3/1, 2/3
					// and 1/2. In the written order A, C, B, A position 3 is B and 1 is A, so the
					// segment A to B is written as B to A, matching the reversed ring.
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					// For loopNum 1 the formula would give oldFirstPnt + 1, the repeated copy of
					// the first point, which is numbered 1 instead.
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					// Later rings count forward, so a three-point ring gets 1/2, 2/3 and 3/1.
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					// The segment starting at the ring's NewContour point closes the ring, so its
					// end is point 1.
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				// Length uses the same two-decimal, dot-separated format as the coordinates.
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				// A null segDescr becomes - and is written, because null is not equal to
				// string.Empty; an empty description leaves Edge without any Definition element.
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				// First-ring borders are prepended, so with the numbers above they end up as 1/2,
				// 2/3, 3/1, the same order later rings get by appending.
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				loopNum++;
				// The reset runs after the increment, so the closing segment is still numbered
				// inside its own ring and the next segment starts at 1 with the next Spatial
				// value.
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			// With border false the segments are still read and numbered, but the Borders element
			// is dropped.
			if (border)
				Node.AppendChild(nBorders);
			// Node reaches Parent only here, after all children exist; an exception anywhere
			// earlier leaves Parent unchanged.
			Parent.AppendChild(Node);
		}

		/// <summary>
		/// This overload writes OldOrdinate and NewOrdinate pairs. It also merges in deleted points
		/// taken from the object found by vellenixl number, so the output shows points that are
		/// removed.
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjPartInfoItem part,
			string GUID, bool changeXY, bool border, bool newcontur) {
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			string sGUID = "Id" + GUID;
			// alO is chosen as in the plain overload, but the merge below needs obj itself, so a
			// call made with part only writes no deleted points.
			kiCommonType.ALLObjectInfoItem alO = (obj == null) ? alO = part.Object : alO = obj; //объект связанный с контуром

			AddAttribute(Doc, Node, "CsCode", alO.zuNoteZON, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", alO.zuSystemCoord);
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			// Points and segments come from obj's data when obj is given, and from the part
			// otherwise.
			aldeLia.geomPointItem[] pPoints = (obj != null) ?
			   aldeLia.geomPointItem.GetObjectPoints((obj).Id, true) :
			   aldeLia.geomPointItem.GetObjectPartPoints((part).Id, true);

			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			// Clearing pntIsDel on all loaded points leaves the deleted flag only on points merged
			// in from the board object.
			foreach (aldeLia.geomPointItem p in pPoints) {
				p.pntIsDel = false;
				pList.Add(p);
			}

			// At least three points are required here, or the List indexer throws.
			bool clock = garveRo.RegConvert.RoundClock(pList[1].pntX, pList[1].pntY, pList[0].pntX, pList[0].pntY, pList[2].pntX, pList[2].pntY);

			//добавим точки с границы
			kiCommonType.ALLObjectInfoItem objForBoard = null;
			if (obj != null) { objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); }

			// Merging only happens when obj is given and an object with its vellenixl number
			// exists in the same file.
			if (objForBoard != null) {

				List<aldeLia.geomPointItem> pListB = new List<aldeLia.geomPointItem>();
				aldeLia.geomPointItem[] pPointsB = aldeLia.geomPointItem.GetObjectPoints((objForBoard.Id), true);
				// An empty board point set skips the merge; a non-empty one needs at least three
				// points for the RoundClock call on its first three entries.
				if (pPointsB.Length != 0) {
					bool clockForBoard = garveRo.RegConvert.RoundClock(
						pPointsB[1].pntX, pPointsB[1].pntY, pPointsB[0].pntX, pPointsB[0].pntY, pPointsB[2].pntX, pPointsB[2].pntY);

					// Every board point, deleted or not, gets its status overwritten with
					// PointNew; only the deleted ones are then inserted into pList.
					for (int i = 0; i < pPointsB.Length; i++) {
						aldeLia.geomPointItem p = pPointsB[i];
						aldeLia.geomPointItem pAfter = null;
						p.pntStatus = kiCommonType.geomPointStatus.PointNew;
						if (p.pntIsDel) {
							// pAfter ends as the last non-deleted point before i. For board points
							// P0, P1, D2, P3 with D2 deleted, pAfter is P1.
							for (int j = 0; j < i; j++) {
								if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
							}
							// With nothing usable before i the search wraps: scanning from i to
							// the end keeps overwriting, so pAfter becomes the last non-deleted
							// point of the array, P2 for D0, P1, P2. It stays null only when every
							// board point is deleted.
							if (pAfter == null) {
								for (int j = i; j < pPointsB.Length; j++) {
									if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
								}
							}
							// When pAfter is null the else branch inserts p at index 1, right
							// after the first point; several such points end up in reverse order
							// because each goes to index 1.
							if (pAfter != null) {
								// Every entry matching pAfter by pntUtPointId or by coordinates
								// gets p inserted after it, so one point object can appear more
								// than once. Count is reread each pass, so the freshly inserted p
								// is itself tested on the next pass.
								for (int j = 0; j < pList.Count; j++) {
									if (pList[j].pntUtPointId == (long)pAfter.Id || pList[j].EqualsXY(pAfter)) {
										// A match that does not end a ring simply gets p placed
										// right after it.
										if ((pList[j].pntStatus & kiCommonType.geomPointStatus.NewContour) != kiCommonType.geomPointStatus.NewContour) {
											pList.Insert(j + 1, p);
										} else {
											// A match that ends a ring hands that role to p: the
											// match is left with only PointNew if it had it,
											// otherwise its status is reset to the default value,
											// and p gets NewContour with PointNew. Ring A, B, C
											// closing at C with a deleted D after C becomes A, B,
											// C, D closing at D.
											if ((pList[j].pntStatus & kiCommonType.geomPointStatus.PointNew) == kiCommonType.geomPointStatus.PointNew) {
												pList[j].pntStatus = kiCommonType.geomPointStatus.PointNew;
											} else {
												pList[j].pntStatus = default(kiCommonType.geomPointStatus);
											}
											p.pntStatus = kiCommonType.geomPointStatus.NewContour | kiCommonType.geomPointStatus.PointNew;
											pList.Insert(j + 1, p);
										}
									}
								}
							} else { //первая точка удалена - первая точка выход

								//1 добавить в начала 
								pList.Insert(1, p);
							}
						}
					}
				}
			}

			// Same ring layout as the plain overload, but each unit carries OldOrdinate and
			// NewOrdinate.
			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			foreach (aldeLia.geomPointItem geoPnt in pList.ToArray()) {
				// posCur counts only non-deleted points, so oldFirstPnt is the first ring's
				// non-deleted count: for A, deleted D, B, closing C, four point units are written
				// and oldFirstPnt is 3.
				if (!geoPnt.pntIsDel) posCur++;
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					// OldOrdinate is left out when newcontur is true, and for points whose first
					// OldNumView element is 1085, the same test that sets PointPref on the
					// NewOrdinate.
					if (!newcontur) {
						if (geoPnt.OldNumView[0] != 1085) {
							XmlNode ordOld = Doc.CreateElement("OldOrdinate");
							if (changeXY) {
								// Old coordinates follow the same changeXY swap and the same
								// formatting as the new ones.
								AddAttribute(Doc, ordOld, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
								AddAttribute(Doc, ordOld, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

							} else {
								AddAttribute(Doc, ordOld, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
								AddAttribute(Doc, ordOld, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
							}
							// The held first-point copy numbers its OldOrdinate by OldNum, like
							// the repeated copies below.
							AddAttribute(Doc, ordOld, "NumGeopoint", geoPnt.OldNum, false);
							unit.AppendChild(ordOld);

						}
					}
					// The held copy always gets a NewOrdinate; unlike the point's own unit, it
					// does not check pntIsDel.
					XmlNode ordNew = Doc.CreateElement("NewOrdinate");
					if (changeXY) {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordNew, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordNew, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					AddAttributeIfNotEmpty(Doc, ordNew, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordNew, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordNew);
					firstUnit = false;
				}

				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				// Each unit carries OldOrdinate first, then NewOrdinate, so both describe one
				// point.
				if (!newcontur) {
					if (geoPnt.OldNumView[0] != 1085) {
						XmlNode ordOldfLong = Doc.CreateElement("OldOrdinate");
						if (changeXY) {
							AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

						} else {
							AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
						}
						AddAttribute(Doc, ordOldfLong, "NumGeopoint", geoPnt.OldNum, false);
						nunit.AppendChild(ordOldfLong);

					}
				}
				XmlNode ordForUnit = Doc.CreateElement("NewOrdinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				// A merged deleted point gets no NewOrdinate; when newcontur is true or its
				// OldNumView starts with 1085, its unit is left with no ordinate child at all.
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);

				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}

				// The merge can move NewContour from a ring's last point onto an inserted deleted
				// point, so the ring then closes after that point.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Segments are reread from obj or part; merged deleted points add no segments, so
			// Borders rests on oldFirstPnt and the segment list alone.
			XmlNode nBorders = Doc.CreateElement("Borders"); //меняем порядок РУ
			kiCommonType.geomSegmentItem[] segments = (obj != null) ?
			   kiCommonType.geomSegmentItem.GetObjectSegments(obj.Id, true) :
			   kiCommonType.geomSegmentItem.GetObjectPartSegments(part.Id, true);
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in segments) {
				XmlNode nBorder = Doc.CreateElement("Border");
				if (firstCirc) {
					// Numbering is the same as in the plain overload, with oldFirstPnt counted
					// without deleted points.
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				loopNum++;
				// Spatial grows once per closing segment, so ring numbers in Borders follow the
				// order of the segments.
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			if (border)
				Node.AppendChild(nBorders);
			// Node is attached to Parent only once everything above has run.
			Parent.AppendChild(Node);
		}
		/// <summary>
		/// Returns - for null or empty input and the value itself otherwise: PB(null) and PB of an
		/// empty string give -, PB of abc gives abc. Every constructor sets Definition text through
		/// it.
		/// </summary>
		public string PB(string value) {
			if (value == null) { return "-"; }
			if (value == string.Empty) { return "-"; }
			return value;
		}
		/// <summary>
		/// По контуру
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.geomContourItem co,
			string GUID, bool changeXY, bool border, bool newcontur, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjectInfoItem objcoord) {
			// Works from a contour's own points and segments, merging deleted points of the object
			// found through obj only when newcontur is false; zone data falls back to objcoord.
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			// The contour's cnNumZone wins; objcoord.zuNoteZON is used only when it is null or
			// empty, and with objcoord null that null or empty value is passed on to CsCode.
			string sNumZone = co.cnNumZone;
			if (string.IsNullOrEmpty(sNumZone)) {
				if (objcoord != null) {
					sNumZone = objcoord.zuNoteZON;
				}
			}
			// Name follows the same fallback rule with cnSystemCoordinat and zuSystemCoord.
			string sSystemCoordinat = co.cnSystemCoordinat;
			if (string.IsNullOrEmpty(sSystemCoordinat)) {
				if (objcoord != null) {
					sSystemCoordinat = objcoord.zuSystemCoord;
				}
			}
			AddAttribute(Doc, Node, "CsCode", sNumZone, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", sSystemCoordinat);
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			// pList and sList are new lists, so the merge inserts into them without changing
			// co.Points or co.Segments.
			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			List<kiCommonType.geomSegmentItem> sList = new List<kiCommonType.geomSegmentItem>();
			foreach (aldeLia.geomPointItem p in co.Points) {
				p.pntIsDel = false;
				pList.Add(p);
			}
			foreach (kiCommonType.geomSegmentItem p in co.Segments) sList.Add(p);
			// At least three contour points are needed here, or the List indexer throws.
			bool clock = garveRo.RegConvert.RoundClock(pList[1].pntX, pList[1].pntY, pList[0].pntX, pList[0].pntY, pList[2].pntX, pList[2].pntY);
			kiCommonType.ALLObjectInfoItem objForBoard = null;
			if (obj != null) { objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); }
			// With newcontur true the merge is skipped entirely, so no deleted points appear and,
			// below, no OldOrdinate is written either.
			if (objForBoard != null & !newcontur) {
				List<aldeLia.geomPointItem> pListB = new List<aldeLia.geomPointItem>();
				aldeLia.geomPointItem[] pPointsB = aldeLia.geomPointItem.GetObjectPoints((objForBoard.Id), true);
				if (pPointsB.Length != 0) {
					bool clockForBoard = garveRo.RegConvert.RoundClock(
						pPointsB[1].pntX, pPointsB[1].pntY, pPointsB[0].pntX, pPointsB[0].pntY, pPointsB[2].pntX, pPointsB[2].pntY);
					// Same predecessor search and insertion as the object overload, except that
					// when every board point is deleted nothing is inserted, since there is no
					// index-1 branch here.
					for (int i = 0; i < pPointsB.Length; i++) {
						aldeLia.geomPointItem p = pPointsB[i];
						aldeLia.geomPointItem pAfter = null;
						p.pntStatus = kiCommonType.geomPointStatus.PointNew;
						if (p.pntIsDel) {
							for (int j = 0; j < i; j++) {
								if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
							}
							if (pAfter == null) {
								for (int j = i; j < pPointsB.Length; j++) {
									if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
								}
							}
							if (pAfter != null) {
								// cnt is read once. Each insertion shifts later entries right, so
								// the scan still stops at index cnt - 1: inserted points inside
								// that range are tested, and as many original entries at the tail
								// are not reached.
								for (int j = 0, cnt = pList.Count; j < cnt; j++) {
									if (pList[j].pntUtPointId == (long)pAfter.Id || pList[j].EqualsXY(pAfter)) {
										if ((pList[j].pntStatus & kiCommonType.geomPointStatus.NewContour) != kiCommonType.geomPointStatus.NewContour) {
											pList.Insert(j + 1, p);
										} else {
											if ((pList[j].pntStatus & kiCommonType.geomPointStatus.PointNew) == kiCommonType.geomPointStatus.PointNew) {
												pList[j].pntStatus = kiCommonType.geomPointStatus.PointNew;
											} else {
												pList[j].pntStatus = default(kiCommonType.geomPointStatus);
											}
											p.pntStatus = kiCommonType.geomPointStatus.NewContour | kiCommonType.geomPointStatus.PointNew;
											pList.Insert(j + 1, p);
										}
									}
								}
							}
						}
					}
				}
			}

			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			// The list is walked directly, since nothing in the loop changes it.
			foreach (aldeLia.geomPointItem geoPnt in pList) {
				// Only non-deleted points advance posCur here, so merged deleted points do not
				// count toward oldFirstPnt.
				if (!geoPnt.pntIsDel) posCur++;
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					// newcontur here both disables the merge and removes OldOrdinate from every
					// unit.
					if (!newcontur) {
						if (geoPnt.OldNumView[0] != 1085) {
							XmlNode ordOld = Doc.CreateElement("OldOrdinate");
							if (changeXY) {
								AddAttribute(Doc, ordOld, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
								AddAttribute(Doc, ordOld, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

							} else {
								AddAttribute(Doc, ordOld, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
								AddAttribute(Doc, ordOld, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
							}
							AddAttribute(Doc, ordOld, "NumGeopoint", geoPnt.OldNum, false);
							unit.AppendChild(ordOld);

						}
					}
					// The held copy's NewOrdinate is written for the first point of each ring,
					// merged or not.
					XmlNode ordNew = Doc.CreateElement("NewOrdinate");
					if (changeXY) {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordNew, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordNew, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					AddAttributeIfNotEmpty(Doc, ordNew, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordNew, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordNew);
					firstUnit = false;
				}

				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				// Each unit gets OldOrdinate unless newcontur is true or the OldNumView test marks
				// the point, then NewOrdinate for non-deleted points only.
				if (!newcontur) {
					if (geoPnt.OldNumView[0] != 1085) {
						XmlNode ordOldfLong = Doc.CreateElement("OldOrdinate");
						if (changeXY) {
							AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

						} else {
							AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
						}
						AddAttribute(Doc, ordOldfLong, "NumGeopoint", geoPnt.OldNum, false);
						nunit.AppendChild(ordOldfLong);

					}
				}
				XmlNode ordForUnit = Doc.CreateElement("NewOrdinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				// Deleted points keep only the old coordinates. The unit is still emitted.
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);

				// The first ring is prepended as before, so merged points inserted after a
				// first-ring point also come out reversed.
				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}

				// The ring end may be a merged point that received NewContour during the insertion
				// step.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					// Set once, from the non-deleted count at the first closing.
					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Borders uses the contour's own segments through sList, not the merged point list.
			XmlNode nBorders = Doc.CreateElement("Borders");
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in sList) {
				XmlNode nBorder = Doc.CreateElement("Border");
				if (firstCirc) {
					// Uses the same backwards numbering for the first ring, based on oldFirstPnt
					// counted without deleted points.
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					// Later rings count forward and close on the segment whose start point has
					// NewContour.
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				// Same two-decimal, dot-separated format as the coordinates.
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				// Null descriptions are written as -, empty ones leave out Definition.
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				loopNum++;
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			// Borders is added after all SpatialElements, so it is Node's last child when border
			// is true.
			if (border)
				Node.AppendChild(nBorders);
			// Parent is touched only here.
			Parent.AppendChild(Node);
		}

		/// <summary>
		///  По контуру
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.geomContourItem co,
			string GUID, bool changeXY, bool border, kiCommonType.ALLObjectInfoItem obj) {

			// Writes OldOrdinate and NewOrdinate pairs for a contour with no newcontur switch, so
			// OldOrdinate depends only on the OldNumView test and the merge runs whenever obj
			// leads to a board object.
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			string sNumZone = co.cnNumZone;
			// Fallback comes from obj, the same object that is used for the vellenixl lookup.
			if (string.IsNullOrEmpty(sNumZone)) {
				if (obj != null) {
					sNumZone = obj.zuNoteZON;
				}
			}
			// Name follows the same fallback from obj.
			string sSystemCoordinat = co.cnSystemCoordinat;
			if (string.IsNullOrEmpty(sSystemCoordinat)) {
				if (obj != null) {
					sSystemCoordinat = obj.zuSystemCoord;
				}
			}
			AddAttribute(Doc, Node, "CsCode", sNumZone, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", sSystemCoordinat);
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			// pList is never indexed directly in this overload, so contours with fewer than three
			// points do not throw here; an empty one produces no SpatialElement.
			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			List<kiCommonType.geomSegmentItem> sList = new List<kiCommonType.geomSegmentItem>();
			foreach (aldeLia.geomPointItem p in co.Points) {
				p.pntIsDel = false;
				pList.Add(p);
			}
			foreach (kiCommonType.geomSegmentItem p in co.Segments) sList.Add(p);

			//добавим точки с границы
			kiCommonType.ALLObjectInfoItem objForBoard = null;
			if (obj != null) {
				objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
			}
			// The merge runs whenever the board object is found; there is no RoundClock call, so
			// board objects of any size are merged.
			if (objForBoard != null) {

				aldeLia.geomPointItem[] pPointsB = aldeLia.geomPointItem.GetObjectPoints((objForBoard.Id), true);
				if (pPointsB.Length != 0) {
					for (int i = 0; i < pPointsB.Length; i++) {
						aldeLia.geomPointItem p = pPointsB[i];
						aldeLia.geomPointItem pAfter = null;
						// Every board point's status is overwritten with PointNew before the
						// deleted check.
						p.pntStatus = kiCommonType.geomPointStatus.PointNew;
						if (p.pntIsDel) {
							for (int j = 0; j < i; j++) {
								if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
							}
							if (pAfter == null) {
								for (int j = i; j < pPointsB.Length; j++) {
									if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
								}
							}
							if (pAfter != null) {
								// cnt is fixed at the start, as in the objcoord overload, so the
								// scan covers only the first cnt positions.
								for (int j = 0, cnt = pList.Count; j < cnt; j++) {
									if (pList[j].pntUtPointId == (long)pAfter.Id || pList[j].EqualsXY(pAfter)) {
										if ((pList[j].pntStatus & kiCommonType.geomPointStatus.NewContour) != kiCommonType.geomPointStatus.NewContour) {
											pList.Insert(j + 1, p);
										} else {
											if ((pList[j].pntStatus & kiCommonType.geomPointStatus.PointNew) == kiCommonType.geomPointStatus.PointNew) {
												pList[j].pntStatus = kiCommonType.geomPointStatus.PointNew;
											} else {
												pList[j].pntStatus = default(kiCommonType.geomPointStatus);
											}
											p.pntStatus = kiCommonType.geomPointStatus.NewContour | kiCommonType.geomPointStatus.PointNew;
											pList.Insert(j + 1, p);
										}
									}
								}
							}
						}
					}
				}
			}

			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			foreach (aldeLia.geomPointItem geoPnt in pList) {
				// posCur counts non-deleted points only, so oldFirstPnt skips merged deleted
				// points.
				if (!geoPnt.pntIsDel) posCur++;
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					// OldOrdinate is written for every point whose first OldNumView element is not
					// 1085, merged deleted points included.
					if (geoPnt.OldNumView[0] != 1085) {
						XmlNode ordOld = Doc.CreateElement("OldOrdinate");
						if (changeXY) {
							AddAttribute(Doc, ordOld, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOld, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

						} else {
							AddAttribute(Doc, ordOld, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
							AddAttribute(Doc, ordOld, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
						}
						AddAttribute(Doc, ordOld, "NumGeopoint", geoPnt.OldNum, false);
						unit.AppendChild(ordOld);

					}


					XmlNode ordNew = Doc.CreateElement("NewOrdinate");
					if (changeXY) {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordNew, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordNew, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordNew, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordNew, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					AddAttributeIfNotEmpty(Doc, ordNew, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordNew, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordNew, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordNew);
					firstUnit = false;
				}

				// Each unit carries an optional OldOrdinate, then NewOrdinate for non-deleted
				// points.
				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				if (geoPnt.OldNumView[0] != 1085) {
					XmlNode ordOldfLong = Doc.CreateElement("OldOrdinate");
					if (changeXY) {
						AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);

					} else {
						AddAttribute(Doc, ordOldfLong, "X", geoPnt.OldX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordOldfLong, "Y", geoPnt.OldY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordOldfLong, "NumGeopoint", geoPnt.OldNum, false);
					nunit.AppendChild(ordOldfLong);

				}

				XmlNode ordForUnit = Doc.CreateElement("NewOrdinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "");
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				// Deleted points end with only their OldOrdinate, or with no ordinate child when
				// the OldNumView test also drops that.
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);


				// First-ring units are prepended, later ones appended.
				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}


				// A NewContour point ends the ring and triggers the held copy and a new
				// SpatialElement.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Borders numbering works as in the other overloads, reversed for the first ring.
			XmlNode nBorders = Doc.CreateElement("Borders");
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in sList) {
				XmlNode nBorder = Doc.CreateElement("Border");
				if (firstCirc) {
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				// The reset after the increment keeps the closing segment inside its own ring.
				loopNum++;
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			// Borders is dropped when border is false.
			if (border)
				Node.AppendChild(nBorders);
			// Node is attached to Parent last.
			Parent.AppendChild(Node);

		}
		/// <summary>
		/// По контуру
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.geomContourItem co,
			string GUID, bool changeXY, bool border, bool newcontur, kiCommonType.ALLObjectInfoItem obj, bool onlyord) {
			// Writes single Ordinate elements for a contour, like the plain object overload, but
			// first merges deleted points when newcontur is false; zone data falls back to obj.
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			string sNumZone = co.cnNumZone;
			if (string.IsNullOrEmpty(sNumZone)) {
				if (obj != null) {
					sNumZone = obj.zuNoteZON;
				}
			}
			string sSystemCoordinat = co.cnSystemCoordinat;
			if (string.IsNullOrEmpty(sSystemCoordinat)) {
				if (obj != null) {
					sSystemCoordinat = obj.zuSystemCoord;
				}
			}
			// CsCode and Name use the contour's values, or obj's when those are null or empty.
			AddAttribute(Doc, Node, "CsCode", sNumZone, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", sSystemCoordinat);
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			List<kiCommonType.geomSegmentItem> sList = new List<kiCommonType.geomSegmentItem>();
			foreach (aldeLia.geomPointItem p in co.Points) {
				p.pntIsDel = false;
				pList.Add(p);
			}
			foreach (kiCommonType.geomSegmentItem p in co.Segments) sList.Add(p);
			// At least three contour points are needed for this indexing.
			bool clock = garveRo.RegConvert.RoundClock(pList[1].pntX, pList[1].pntY, pList[0].pntX, pList[0].pntY, pList[2].pntX, pList[2].pntY);
			kiCommonType.ALLObjectInfoItem objForBoard = null;
			if (obj != null) { objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true); }
			// The merge needs obj, a board object found by its vellenixl number, and newcontur
			// false.
			if (objForBoard != null & !newcontur) {
				List<aldeLia.geomPointItem> pListB = new List<aldeLia.geomPointItem>();
				aldeLia.geomPointItem[] pPointsB = aldeLia.geomPointItem.GetObjectPoints((objForBoard.Id), true);
				if (pPointsB.Length != 0) {
					bool clockForBoard = garveRo.RegConvert.RoundClock(
						pPointsB[1].pntX, pPointsB[1].pntY, pPointsB[0].pntX, pPointsB[0].pntY, pPointsB[2].pntX, pPointsB[2].pntY);
					for (int i = 0; i < pPointsB.Length; i++) {
						aldeLia.geomPointItem p = pPointsB[i];
						aldeLia.geomPointItem pAfter = null;
						p.pntStatus = kiCommonType.geomPointStatus.PointNew;
						if (p.pntIsDel) {
							for (int j = 0; j < i; j++) {
								if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
							}
							if (pAfter == null) {
								for (int j = i; j < pPointsB.Length; j++) {
									if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
								}
							}
							if (pAfter != null) {
								// Count is reread on every pass, so an inserted point is itself
								// tested on the next pass.
								for (int j = 0; j < pList.Count; j++) {
									if (pList[j].pntUtPointId == (long)pAfter.Id || pList[j].EqualsXY(pAfter)) {
										if ((pList[j].pntStatus & kiCommonType.geomPointStatus.NewContour) != kiCommonType.geomPointStatus.NewContour) {
											pList.Insert(j + 1, p);
										} else {
											if ((pList[j].pntStatus & kiCommonType.geomPointStatus.PointNew) == kiCommonType.geomPointStatus.PointNew) {
												pList[j].pntStatus = kiCommonType.geomPointStatus.PointNew;
											} else {
												pList[j].pntStatus = default(kiCommonType.geomPointStatus);
											}
											p.pntStatus = kiCommonType.geomPointStatus.NewContour | kiCommonType.geomPointStatus.PointNew;
											pList.Insert(j + 1, p);
										}
									}
								}
							}
						}
					}
				}
			}

			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			foreach (aldeLia.geomPointItem geoPnt in pList) {
				// Only non-deleted points advance posCur, and so oldFirstPnt.
				if (!geoPnt.pntIsDel) posCur++;
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					// The held copy of the ring's first point gets an Ordinate whether or not that
					// point is deleted.
					XmlNode ordFirst = Doc.CreateElement("Ordinate");
					if (changeXY) {
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordFirst, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordFirst, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					// PointPref goes through AddAttribute here, not AddAttributeIfNotEmpty, so the
					// empty-prefix case is handled by a different helper than in the pair-writing
					// overloads.
					AddAttribute(Doc, ordFirst, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "", false);
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordFirst, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordFirst);
					firstUnit = false;
				}

				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				XmlNode ordForUnit = Doc.CreateElement("Ordinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttribute(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "", false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				// A merged deleted point gets no Ordinate, so its unit holds only the TypeUnit
				// attribute.
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);

				// The first ring is prepended and so written in reverse, later rings in order.
				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}

				// A NewContour point closes the ring.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					// oldFirstPnt is the first ring's non-deleted point count.
					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Borders numbering matches the reversed first ring and the forward later rings.
			XmlNode nBorders = Doc.CreateElement("Borders"); //меняем порядок РУ
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in sList) {
				XmlNode nBorder = Doc.CreateElement("Border");
				if (firstCirc) {
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				// The reset after the increment keeps the closing segment inside its own ring.
				loopNum++;
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			// Borders is dropped when border is false.
			if (border)
				Node.AppendChild(nBorders);
			// Node reaches Parent only here.
			Parent.AppendChild(Node);
		}

		/// <summary>
		/// Same output as the preceding onlyord overload, except that the zone and
		/// system-coordinate fallbacks come from objForZone while obj still drives the vellenixl
		/// lookup and the merge.
		/// </summary>
		public eEntity_Spatial6(XmlDocument doc, XmlNode Parent, kiCommonType.geomContourItem co,
			string GUID, bool changeXY, bool border, bool newcontur, kiCommonType.ALLObjectInfoItem obj, kiCommonType.ALLObjectInfoItem objForZone, bool onlyord) {
			Doc = doc;
			Node = Doc.CreateElement("EntitySpatial");
			// cnNumZone wins; objForZone.zuNoteZON is used only when it is null or empty.
			string sNumZone = co.cnNumZone;
			if (string.IsNullOrEmpty(sNumZone)) {
				if (objForZone != null) {
					sNumZone = objForZone.zuNoteZON;
				}
			}
			string sSystemCoordinat = co.cnSystemCoordinat;
			if (string.IsNullOrEmpty(sSystemCoordinat)) {
				if (objForZone != null) {
					sSystemCoordinat = objForZone.zuSystemCoord;
				}
			}
			AddAttribute(Doc, Node, "CsCode", sNumZone, false);
			AddAttributeIfNotEmpty(Doc, Node, "Name", sSystemCoordinat);
			XmlNode spatialElement = Doc.CreateElement("SpatialElement");

			List<aldeLia.geomPointItem> pList = new List<aldeLia.geomPointItem>();
			List<kiCommonType.geomSegmentItem> sList = new List<kiCommonType.geomSegmentItem>();
			foreach (aldeLia.geomPointItem p in co.Points) {
				p.pntIsDel = false;
				pList.Add(p);
			}
			foreach (kiCommonType.geomSegmentItem p in co.Segments) sList.Add(p);
			// At least three contour points are needed for this indexing.
			bool clock = garveRo.RegConvert.RoundClock(pList[1].pntX, pList[1].pntY, pList[0].pntX, pList[0].pntY, pList[2].pntX, pList[2].pntY);
			kiCommonType.ALLObjectInfoItem objForBoard = null;
			if (obj != null) {
				objForBoard = obj.FileParent.GetObjectByCadNum(obj.zuVellenixlNumber, true);
			}
			// With obj null no board object is looked up, so objForZone alone never triggers a
			// merge.
			if (objForBoard != null & !newcontur) {
				List<aldeLia.geomPointItem> pListB = new List<aldeLia.geomPointItem>();
				aldeLia.geomPointItem[] pPointsB = aldeLia.geomPointItem.GetObjectPoints((objForBoard.Id), true);
				if (pPointsB.Length != 0) {
					bool clockForBoard = garveRo.RegConvert.RoundClock(
						pPointsB[1].pntX, pPointsB[1].pntY, pPointsB[0].pntX, pPointsB[0].pntY, pPointsB[2].pntX, pPointsB[2].pntY);
					for (int i = 0; i < pPointsB.Length; i++) {
						aldeLia.geomPointItem p = pPointsB[i];
						aldeLia.geomPointItem pAfter = null;
						p.pntStatus = kiCommonType.geomPointStatus.PointNew;
						if (p.pntIsDel) {
							for (int j = 0; j < i; j++) {
								if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
							}
							if (pAfter == null) {
								for (int j = i; j < pPointsB.Length; j++) {
									if (!pPointsB[j].pntIsDel) { pAfter = pPointsB[j]; }
								}
							}
							if (pAfter != null) {
								// Count is reread on every pass, as in the object overloads.
								for (int j = 0; j < pList.Count; j++) {
									if (pList[j].pntUtPointId == (long)pAfter.Id || pList[j].EqualsXY(pAfter)) {
										if ((pList[j].pntStatus & kiCommonType.geomPointStatus.NewContour) != kiCommonType.geomPointStatus.NewContour) {
											pList.Insert(j + 1, p);
										} else {
											if ((pList[j].pntStatus & kiCommonType.geomPointStatus.PointNew) == kiCommonType.geomPointStatus.PointNew) {
												pList[j].pntStatus = kiCommonType.geomPointStatus.PointNew;
											} else {
												pList[j].pntStatus = default(kiCommonType.geomPointStatus);
											}
											p.pntStatus = kiCommonType.geomPointStatus.NewContour | kiCommonType.geomPointStatus.PointNew;
											pList.Insert(j + 1, p);
										}
									}
								}
							}
						}
					}
				}
			}

			bool firstUnit = true;
			XmlNode unit = null;
			bool firstFull = false;
			int oldFirstPnt = 0;
			int posCur = 0;
			foreach (aldeLia.geomPointItem geoPnt in pList) {
				// posCur skips deleted points, so oldFirstPnt counts only non-deleted ones.
				if (!geoPnt.pntIsDel) posCur++;
				if (firstUnit) {
					unit = Doc.CreateElement("SpelementUnit");
					AddAttribute(Doc, unit, "TypeUnit", "Точка", false);
					XmlNode ordFirst = Doc.CreateElement("Ordinate");
					if (changeXY) {
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					} else {
						AddAttribute(Doc, ordFirst, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
						AddAttribute(Doc, ordFirst, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					}
					AddAttribute(Doc, ordFirst, "NumGeopoint", geoPnt.OldNum, false);
					AddAttribute(Doc, ordFirst, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
					// PointPref uses AddAttribute here, as in the previous onlyord overload.
					AddAttribute(Doc, ordFirst, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "", false);
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointOpred", geoPnt.pntMethod);
					AddAttributeIfNotEmpty(Doc, ordFirst, "Formula", geoPnt.pntFormula);
					AddAttributeIfNotEmpty(Doc, ordFirst, "GeopointZacrep", geoPnt.pntKindText);
					unit.AppendChild(ordFirst);
					firstUnit = false;
				}

				XmlNode nunit = Doc.CreateElement("SpelementUnit");
				AddAttribute(Doc, nunit, "TypeUnit", "Точка", false);
				XmlNode ordForUnit = Doc.CreateElement("Ordinate");
				if (changeXY) {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
				} else {
					AddAttribute(Doc, ordForUnit, "X", geoPnt.pntX.ToString("0.00").Replace(',', '.'), false);
					AddAttribute(Doc, ordForUnit, "Y", geoPnt.pntY.ToString("0.00").Replace(',', '.'), false);
				}
				AddAttribute(Doc, ordForUnit, "NumGeopoint", geoPnt.OldNum, false);
				AddAttribute(Doc, ordForUnit, "DeltaGeopoint", geoPnt.pntError.ToString("0.00").Replace(',', '.'), false);
				AddAttribute(Doc, ordForUnit, "PointPref", (geoPnt.OldNumView[0] == 1085) ? "н" : "", false);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointOpred", geoPnt.pntMethod);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "Formula", geoPnt.pntFormula);
				AddAttributeIfNotEmpty(Doc, ordForUnit, "GeopointZacrep", geoPnt.pntKindText);
				// A deleted point's unit is emitted without any Ordinate child.
				if (!geoPnt.pntIsDel)
					nunit.AppendChild(ordForUnit);

				// First-ring units are prepended, reversing that ring.
				if (firstFull) {
					spatialElement.AppendChild(nunit);
				} else {
					spatialElement.PrependChild(nunit);
				}

				// A NewContour point closes the ring and starts a new SpatialElement.
				if ((geoPnt.pntStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {

					// Set once, at the first closing.
					if (oldFirstPnt == 0) { oldFirstPnt = posCur; }

					if (unit != null) {
						if (firstFull) {
							spatialElement.AppendChild(unit);
						} else {
							spatialElement.PrependChild(unit);
						}
					}

					Node.AppendChild(spatialElement);
					spatialElement = Doc.CreateElement("SpatialElement");
					firstUnit = true;
					firstFull = true;
				}
			}

			// Borders follows the same numbering as the other overloads.
			XmlNode nBorders = Doc.CreateElement("Borders");
			int loopNum = 1;
			int loopRange = 1;
			bool firstCirc = true;
			foreach (kiCommonType.geomSegmentItem s in sList) {
				XmlNode nBorder = Doc.CreateElement("Border");
				// First-ring numbers count back from oldFirstPnt, with loopNum 1 mapped to point
				// 1.
				if (firstCirc) {
					AddAttribute(Doc, nBorder, "Point1", ((oldFirstPnt - loopNum + 1)).ToString(), false);
					if (loopNum == 1)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", ((oldFirstPnt - loopNum + 2)).ToString(), false);
				} else {
					AddAttribute(Doc, nBorder, "Point1", loopNum.ToString(), false);
					if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour)
						AddAttribute(Doc, nBorder, "Point2", (1).ToString(), false);
					else
						AddAttribute(Doc, nBorder, "Point2", (loopNum + 1).ToString(), false);
				}
				AddAttribute(Doc, nBorder, "Spatial", loopRange.ToString(), false);
				XmlNode edge = Doc.CreateElement("Edge");
				XmlNode length = Doc.CreateElement("Length");
				length.InnerText = s.segHzProlozh.ToString("0.00").Replace(',', '.');
				XmlNode definition = Doc.CreateElement("Definition");
				definition.InnerText = PB(s.segDescr);
				edge.AppendChild(length);
				if (s.segDescr != string.Empty)
					edge.AppendChild(definition);
				nBorder.AppendChild(edge);
				if (firstCirc)
					nBorders.PrependChild(nBorder);
				else
					nBorders.AppendChild(nBorder);
				// loopNum resets after the closing segment, starting the next ring at 1.
				loopNum++;
				if ((s.BegStatus & kiCommonType.geomPointStatus.NewContour) == kiCommonType.geomPointStatus.NewContour) {
					loopRange++;
					loopNum = 1;
					firstCirc = false;
				}
			}

			// Borders is dropped when border is false.
			if (border)
				Node.AppendChild(nBorders);
			// Node is attached to Parent only at the end.
			Parent.AppendChild(Node);
		}

	}
}
