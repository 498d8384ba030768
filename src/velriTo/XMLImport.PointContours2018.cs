using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace velriTo
{
	public partial class XMLImport
    {
		/// <summary>
		/// Получение координат объекта
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObjectOKS2015OLD(XmlNode xn)
		{
			// Builds one region per SpatialElement child, each with a single contour that gets one
			// point per SpelementUnit whose first child is an Ordinate. A circle unit also records
			// its radius in R and sets prCircle on its region, and other points get R 0.
			// countPoints runs across the whole call, so fallback point numbers keep rising from
			// one region to the next.
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			int countPoints = 0;
			int all = 0;
			bool notOne= false;
			foreach (XmlNode child in xn.ChildNodes)
			{
				// Contains is used, so any child whose name includes SpatialElement is counted;
				// the second pass uses the same test, so the count matches the regions built.
				if (child.Name.Contains("SpatialElement"))
				{
					all++;
				}
			}
			// With more than one element, regions are named by their 1-based position ("1", "2",
			// ...), and with exactly one the name stays "-". all is reset so the second pass can
			// reuse it as that position.
			if (all > 1) notOne = true;
			all = 0;
			foreach (XmlNode child in xn.ChildNodes)
			{
					if (child.Name.Contains("SpatialElement"))
					{
						string apName = "-";
						all++;
						if (notOne) apName = all.ToString();
						// Each SpatialElement gets its own region holding exactly one contour, and
						// the points below go into that contour.
						resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apName, "", -1));
						resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
						foreach (XmlNode xc0 in child.ChildNodes)
						{
							// r is declared inside the unit loop, so it restarts at 0 for each
							// unit and only circle units carry a radius.
							double r = 0;
							if (xc0.Name.Contains("SpelementUnit"))
							{
								// The radius is read only when TypeUnit equals the circle value.
								// It must be the second child and its name must contain R;
								// otherwise an Exception escapes the method and no result is
								// returned.
								if (xc0.Attributes["TypeUnit"] != null)
									if (xc0.Attributes["TypeUnit"].Value == "Окружность")
									{
										XmlNode xc1 = xc0.ChildNodes[1];
										if (xc1 != null)
										{
											if (xc1.Name.Contains("R"))	r = Convert.ToDouble(xc1.InnerText, CultureInfo.InvariantCulture);
											else throw new Exception("Отсутствует радиус окружности");
										}
										else throw new Exception("Отсутствует радиус окружности");
										resPoints.objRegion[resPoints.CountRegion - 1].prCircle = true;

									}
								// The unit's first child holds the point. SuNmb on the unit is the
								// preferred number, and the catch turns a missing attribute (a
								// null reference on .Value) into an empty number.
								XmlNode xc = xc0.ChildNodes[0];
								string apNum = "";
								try
								{
									apNum = xc0.Attributes["SuNmb"].Value;
								}
								catch
								{
									apNum = "";
								}
								// A unit whose first child is not an Ordinate adds no point,
								// though a circle unit has already set prCircle on the region by
								// this step.
								if (xc.Name.Contains("Ordinate"))
								{
									countPoints++;
									double x1, y1;
									double angle1 = 0;
									// TryParse leaves x1 or y1 at 0 when the text is not a number.
									// A missing X or Y attribute is not caught and throws.
									double.TryParse(xc.Attributes["X"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
									double.TryParse(xc.Attributes["Y"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
									
									// A missing DeltaGeopoint attribute throws inside the try, and
									// the catch keeps the angle at 0.
									try
									{
										double.TryParse(xc.Attributes["DeltaGeopoint"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out angle1);
									}
									catch
									{
										angle1 = 0;
									}
									// Number fallback order: SuNmb on the unit, then OrdNmb on the
									// Ordinate, then the running countPoints. For example, the
									// third point of the whole call with neither attribute is
									// numbered "3".
									if (apNum == "")
									{
										try
										{
											apNum = xc.Attributes["OrdNmb"].Value;
										}
										catch
										{
											apNum = countPoints.ToString();
										}
									}
									// All five lists are appended together, so index i in X, Y,
									// Angle, Num and R describes the same point.
									resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
									resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
									resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
									resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
									resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(r);
								}
							}
						}
					}
			} return resPoints;
		}

		/// <summary>
		/// Получение точек из Base2014
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObject2014(XmlNode xn)
		{
			// Reads the underscore-named layout into a single region named "-". Each
			// Spatial_Element becomes another contour of that one region, not a region of its own.
			// Numbers come from Su_Nmb, then Ord_Nmb, then countPoints, which is not reset between
			// contours. Nothing is added to R here.
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			// The only region is added before the loop so that every contour created below lands
			// in it. With no Spatial_Element children, the result still holds this region with no
			// contours.
			resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion("-", "", -1));
			int countPoints = 0;
			foreach (XmlNode child in xn.ChildNodes)
				if (child.Name.Contains("Spatial_Element"))
				{
					resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
					foreach (XmlNode xc0 in child.ChildNodes)
					{
						if (xc0.Name.Contains("Spelement_Unit"))
						{
							XmlNode xc = xc0.ChildNodes[0];
							string apNum = "";
							try
							{
								apNum = xc0.Attributes["Su_Nmb"].Value;
							}
							catch
							{
								apNum = "";
							}
							if (xc.Name.Contains("Ordinate"))
							{
								countPoints++;
								double x1, y1;
								double angle1 = 0;
								// Unparsable X or Y text is stored as 0, and a missing X or Y
								// attribute throws. A missing Delta_Geopoint is caught and leaves
								// the angle at 0.
								double.TryParse(xc.Attributes["X"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
								double.TryParse(xc.Attributes["Y"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y1);
								
								try
								{
									double.TryParse(xc.Attributes["Delta_Geopoint"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out angle1);
								}
								catch
								{
									angle1 = 0;
								}
								if (apNum == "")
								{
									try
									{
										apNum = xc.Attributes["Ord_Nmb"].Value;
									}
									catch
									{
										apNum = countPoints.ToString();
									}
								}
								// X, Y, Angle and Num stay parallel, with one entry per Ordinate
								// point.
								resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
								resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
								resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
								resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
							}
						}
					}
				}
			return resPoints;
		}
		/// <summary>
		/// Получение точек контуров
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObjectContours2018(XmlNode xn, out string sk)
		{
			// sk starts empty, so a node with no sk_id returns an empty string; each later sk_id
			// overwrites it. Contours are keyed by number and XML position, read in key order, and
			// each becomes a region with one contour per spatial_element.
			sk = string.Empty;
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			//Сортировка контуров
			SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
			resContours.Clear();
			// allCont is the contour number used for sorting, and num is the 1-based position
			// among contour children. Because num sits below the 1000000 multiplier, it only
			// breaks ties between equal numbers. A number above 2147 pushes the product past
			// int.MaxValue.
			int allCont = 0;
			int num = 0;
			foreach (XmlNode child in xn.ChildNodes)
			{
				if (child.Name == "contour")
				{
					num++;
					// A number_pp that is not an integer makes Convert.ToInt32 throw, which stops
					// the whole read.
					string np = GetTextNode(child, "number_pp");
					if (np != string.Empty)
					{
						// The counter continues from the last explicit number. Example: number_pp
						// 5 followed by a contour without one is counted as 6.
						allCont = Convert.ToInt32(np);
					}
					else
					{
						allCont++;
					}
					// The position in the XML is added to the key, so contours that share a
					// number are kept in document order.
					resContours.Add(allCont*1000000+num, child);
				}
			}
			// Values come out in ascending key order. For contours A (number_pp 3), B (none) and C
			// (number_pp 1), the keys are 3000001, 4000002 and 1000003, so regions are built in
			// the order C, A, B.
			allCont = 0;
			//Обработка контуров
			foreach (XmlNode contourNode in resContours.Values)
				if (contourNode.Name == "contour")
				{
					// The region is named by the number_pp text as written, not by the sort
					// counter, so every contour without number_pp is named "-".
					string apCont = GetTextNode(contourNode, "number_pp");
					if (apCont == string.Empty)
					{
						apCont = "-";
					}
					resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
					foreach (XmlNode c11 in contourNode.ChildNodes)
					{
						if (c11.Name == "entity_spatial")
						{
							int countPoints = 0;
							foreach (XmlNode c12 in c11.ChildNodes)
							{
								// sk_id is checked on every child of entity_spatial, so its place
								// relative to spatials_elements does not matter; only the last
								// value read across all contours is returned.
								if (c12.Name == "sk_id")
								{
									sk = c12.InnerText;
								}
								if (c12.Name == "spatials_elements")
									foreach (XmlNode c2 in c12.ChildNodes)
									{
										if (c2.Name == "spatial_element")
										{
											// Each spatial_element becomes a separate contour of
											// the current region, so a contour node with several
											// spatial_element children gives one region with
											// several contours.
											resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
											foreach (XmlNode c3 in c2.ChildNodes)
											{
												if (c3.Name == "ordinates")
												{
													foreach (XmlNode c4 in c3.ChildNodes)
													{
														if (c4.Name == "ordinate")
														{
															double x1, y1;
															double angle1 = 0;
															string xs = GetTextNode(c4, "x");
															x1 = Convert.ToDouble(xs, CultureInfo.InvariantCulture);
															string ys = GetTextNode(c4, "y");
															y1 = Convert.ToDouble(ys, CultureInfo.InvariantCulture);
															string apNum = GetTextNode(c4, "num_geopoint");
															if (apNum == string.Empty) apNum = GetTextNode(c4, "ord_nmb");
															string apAngle = GetTextNode(c4, "delta_geopoint");
															if (apAngle != string.Empty) angle1 = Convert.ToDouble(apAngle, CultureInfo.InvariantCulture);
															// One point with an r element is enough to set
															// prCircle on the whole region, and the flag is
															// never cleared for its later points.
															string apRad = GetTextNode(c4, "r");
															if (apRad != string.Empty)
															{
																resPoints.objRegion[resPoints.CountRegion - 1].prCircle = true;
																// R holds the radius for points that have an r
																// element and 0 for the rest, so its indexes
																// line up with X.
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(Convert.ToDouble(apRad, CultureInfo.InvariantCulture));
															}
															else resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(0);
															// R was appended above, so the other four lists are
															// appended now to keep all five the same length.
															countPoints++;
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
														}
													}
												}
											}
										}
									}
							}
						}
					}
				}
			return resPoints;
		}
		/// <summary>
		/// Получение точек контуров
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObjectContoursVP2018(XmlNode xn, out string sk)
		{
			// Reads the same way as _GetPointObjectContours2018, with three differences. A null
			// node returns an empty list with sk empty. x and y fall back to _x and _y. number_pp
			// sets the sort counter only on contours whose cad_number text is empty.
			sk = string.Empty;
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			if (xn != null)
			{
				//Сортировка контуров
				SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
				resContours.Clear();
				int allCont = 0;
				int num = 0;
				foreach (XmlNode child in xn.ChildNodes)
				{
					if (child.Name == "contour")
					{
						num++; //запасной вариант по порядку в XML
						string np = GetTextNode(child, "number_pp");
						string np1 = GetTextNode(child, "cad_number");
						// On a contour with cad_number, number_pp is ignored for ordering and the
						// counter just advances. For example, number_pp 5 with cad_number followed
						// by number_pp 2 without gives keys 1000001 and 2000002, which keeps XML
						// order.
						if (np != string.Empty && np1 == string.Empty)
						{
							allCont = Convert.ToInt32(np);
						}
						else
						{
							allCont ++;
						}
						resContours.Add(allCont*1000000+num, child);
					}
				}
				allCont = 0;
				//Обработка контуров
				foreach (XmlNode contourNode in resContours.Values)
					if (contourNode.Name == "contour")
					{
						// The name still comes from number_pp, even where the cad_number branch
						// ignored it for sorting.
						string apCont = GetTextNode(contourNode, "number_pp");
						if (apCont == string.Empty)
						{
							apCont = "-";
						}
						resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
						foreach (XmlNode c11 in contourNode.ChildNodes)
						{
							if (c11.Name == "entity_spatial")
							{
								int countPoints = 0;
								foreach (XmlNode c12 in c11.ChildNodes)
								{
									if (c12.Name == "sk_id")
									{
										sk = c12.InnerText;
									}
									if (c12.Name == "spatials_elements")
										foreach (XmlNode c2 in c12.ChildNodes)
										{
											if (c2.Name == "spatial_element")
											{
												resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
												foreach (XmlNode c3 in c2.ChildNodes)
												{
													if (c3.Name == "ordinates")
													{
														foreach (XmlNode c4 in c3.ChildNodes)
														{
															if (c4.Name == "ordinate")
															{
																double x1, y1;
																double angle1 = 0;
																string xs = GetTextNode(c4, "x");
																if (xs == string.Empty) xs = GetTextNode(c4, "_x");
																x1 = Convert.ToDouble(xs, CultureInfo.InvariantCulture);
																string ys = GetTextNode(c4, "y");
																if (ys == string.Empty) ys = GetTextNode(c4, "_y");
																y1 = Convert.ToDouble(ys, CultureInfo.InvariantCulture);
																string apNum = GetTextNode(c4, "num_geopoint");
																if (apNum == string.Empty) apNum = GetTextNode(c4, "ord_nmb");
																string apAngle = GetTextNode(c4, "delta_geopoint");
																if (apAngle != string.Empty) angle1 = Convert.ToDouble(apAngle, CultureInfo.InvariantCulture);
																// R and prCircle follow the same rule as in
																// _GetPointObjectContours2018: the radius for points
																// with r, 0 for the rest.
																string apRad = GetTextNode(c4, "r");
																if (apRad != string.Empty)
																{
																	resPoints.objRegion[resPoints.CountRegion - 1].prCircle = true;
																	resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(Convert.ToDouble(apRad, CultureInfo.InvariantCulture));
																}
																else resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(0);
																// R is appended first and the other four lists
																// follow, which keeps them aligned by index.
																countPoints++;
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
															}
														}
													}
												}
											}
										}
								}
							}
						}
					}
			}
			return resPoints;
		}

		/// <summary>
		/// Keeps only contours whose cad_number text equals kn, compared with ordinal ==, so case
		/// and spacing must match exactly. num counts only the matching contours, and number_pp
		/// always drives the sort counter, unlike the overload without kn. A null node, or no
		/// match, returns an empty list with sk empty.
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObjectContoursVP2018(XmlNode xn, string kn, out string sk)
		{
			sk = string.Empty;
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			if (xn != null)
			{
				//Сортировка контуров
				SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
				resContours.Clear();
				int allCont = 0;
				int num = 0;
				foreach (XmlNode child in xn.ChildNodes)
				{
					if (child.Name == "contour")
					{
						string cn = GetTextNode(child, "cad_number");
						if (cn == kn)
						{
							num++;
							string np = GetTextNode(child, "number_pp");
							if (np != string.Empty)
							{
								allCont = Convert.ToInt32(np);
							}
							else
							{
								allCont++;
							}
							// Only contours whose cad_number equals kn are kept. The position
							// in the XML is added to the key, so a duplicate number_pp is kept.
							resContours.Add(allCont*1000000+num, child);
						}
					}
				}
				// The matching contours are then read exactly as in the overload without kn,
				// including the _x and _y fallbacks and the R rule.
				allCont = 0;
				//Обработка контуров
				foreach (XmlNode contourNode in resContours.Values)
					if (contourNode.Name == "contour")
					{
						string apCont = GetTextNode(contourNode, "number_pp");
						if (apCont == string.Empty)
						{
							apCont = "-";
						}
						resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
						foreach (XmlNode c11 in contourNode.ChildNodes)
						{
							if (c11.Name == "entity_spatial")
							{
								int countPoints = 0;
								foreach (XmlNode c12 in c11.ChildNodes)
								{
									if (c12.Name == "sk_id")
									{
										sk = c12.InnerText;
									}
									if (c12.Name == "spatials_elements")
										foreach (XmlNode c2 in c12.ChildNodes)
										{
											if (c2.Name == "spatial_element")
											{
												// Each spatial_element of a matching contour becomes
												// its own contour in the current region.
												resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
												foreach (XmlNode c3 in c2.ChildNodes)
												{
													if (c3.Name == "ordinates")
													{
														foreach (XmlNode c4 in c3.ChildNodes)
														{
															if (c4.Name == "ordinate")
															{
																double x1, y1;
																double angle1 = 0;
																string xs = GetTextNode(c4, "x");
																if (xs == string.Empty) xs = GetTextNode(c4, "_x");
																x1 = Convert.ToDouble(xs, CultureInfo.InvariantCulture);
																string ys = GetTextNode(c4, "y");
																if (ys == string.Empty) ys = GetTextNode(c4, "_y");
																y1 = Convert.ToDouble(ys, CultureInfo.InvariantCulture);
																string apNum = GetTextNode(c4, "num_geopoint");
																if (apNum == string.Empty) apNum = GetTextNode(c4, "ord_nmb");
																string apAngle = GetTextNode(c4, "delta_geopoint");
																if (apAngle != string.Empty) angle1 = Convert.ToDouble(apAngle, CultureInfo.InvariantCulture);
																string apRad = GetTextNode(c4, "r");
																if (apRad != string.Empty)
																{
																	resPoints.objRegion[resPoints.CountRegion - 1].prCircle = true;
																	resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(Convert.ToDouble(apRad, CultureInfo.InvariantCulture));
																}
																else resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].R.Add(0);
																countPoints++;
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
																resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
															}
														}
													}
												}
											}
										}
								}
							}
						}
					}
			}
			return resPoints;
		}

		/// <summary>
		/// Reads contours in document order: the key is just the 1-based position, so number_pp
		/// plays no part. Regions are named by position, or "-" when there is exactly one contour,
		/// so three contours give "1", "2", "3". Points carry a Metod entry, and no R entry or
		/// prCircle flag is set.
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointBoundContours2018(XmlNode xn, out string sk)
		{
			sk = string.Empty;
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			//Сортировка контуров
			SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
			resContours.Clear();
			int allCont = 0;
			int contCount = 0;
			foreach (XmlNode child in xn.ChildNodes)
			{
				if (child.Name == "contour")
				{
					allCont++;
					resContours.Add(allCont, child);
				}
			}
			// contCount keeps the total so that naming can tell a single contour from several
			// before any region is built.
			contCount=allCont;
			allCont = 0;
			//Обработка контуров
			foreach (XmlNode contourNode in resContours.Values)
				if (contourNode.Name == "contour")
				{
					allCont++;
					string apCont = allCont.ToString();
					if (contCount == 1) apCont = "-";
					resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
					foreach (XmlNode c11 in contourNode.ChildNodes)
					{
						if (c11.Name == "entity_spatial")
						{
							int countPoints = 0;
							foreach (XmlNode c12 in c11.ChildNodes)
							{
								if (c12.Name == "sk_id")
								{
									sk = c12.InnerText;
								}
								if (c12.Name == "spatials_elements")
									foreach (XmlNode c2 in c12.ChildNodes)
									{
										if (c2.Name == "spatial_element")
										{
											resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
											foreach (XmlNode c3 in c2.ChildNodes)
											{
												if (c3.Name == "ordinates")
												{
													foreach (XmlNode c4 in c3.ChildNodes)
													{
														if (c4.Name == "ordinate")
														{
															double x1 = 0, y1 = 0;
															double angle1 = 0;
															string xs = GetTextNode(c4, "x");
															x1 = Convert.ToDouble(xs, CultureInfo.InvariantCulture);
															string ys = GetTextNode(c4, "y");
															y1 = Convert.ToDouble(ys, CultureInfo.InvariantCulture);
															string apAngle = GetTextNode(c4, "delta_geopoint");
															// IsNullOrEmpty also covers a null lookup result, so
															// a null or empty delta_geopoint leaves the angle at
															// 0.
															if (!string.IsNullOrEmpty(apAngle)) angle1 = Convert.ToDouble(apAngle, CultureInfo.InvariantCulture);
															// Unlike the other element-based readers, ord_nmb is
															// tried before num_geopoint.
															string apNum = GetTextNode(c4, "ord_nmb");
															if (apNum == string.Empty) apNum = GetTextNode(c4, "num_geopoint");
															// Whatever GetTextNode returns for this path, empty
															// included, is stored, so Metod stays aligned with
															// X.
															string apMetod = GetTextNode(c4, "geopoint_opred/code");
															countPoints++;
															// Metod is the fifth list appended per point, so X,
															// Y, Angle, Num and Metod share indexes.
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Metod.Add(apMetod);
														}
													}
												}
											}
										}
									}
							}
						}
					}
				}
			return resPoints;
		}


		/// <summary>
		/// Works like _GetPointBoundContours2018, except that each new contour is constructed with
		/// the current sk passed twice.
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointBoundContours2018Coast(XmlNode xn, out string sk)
		{
			sk = string.Empty;
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			//Сортировка контуров
			SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
			resContours.Clear();
			int allCont = 0;
			int contCount = 0;
			foreach (XmlNode child in xn.ChildNodes)
			{
				if (child.Name == "contour")
				{
					allCont++;
					resContours.Add(allCont, child);
				}
			}
			contCount = allCont;
			allCont = 0;
			//Обработка контуров
			foreach (XmlNode contourNode in resContours.Values)
				if (contourNode.Name == "contour")
				{
					allCont++;
					string apCont = allCont.ToString();
					if (contCount == 1) apCont = "-";
					resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
					foreach (XmlNode c11 in contourNode.ChildNodes)
					{
						if (c11.Name == "entity_spatial")
						{
							int countPoints = 0;
							foreach (XmlNode c12 in c11.ChildNodes)
							{
								if (c12.Name == "sk_id")
								{
									sk = c12.InnerText;
								}
								if (c12.Name == "spatials_elements")
									foreach (XmlNode c2 in c12.ChildNodes)
									{
										if (c2.Name == "spatial_element")
										{
											// sk holds whatever was read last at this moment. An
											// sk_id that comes before spatials_elements in the
											// same entity_spatial applies here, while one that
											// comes after applies only to later contours. A first
											// contour with no earlier sk_id gets the empty
											// starting value.
											resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur(sk, sk));
											foreach (XmlNode c3 in c2.ChildNodes)
											{
												if (c3.Name == "ordinates")
												{
													foreach (XmlNode c4 in c3.ChildNodes)
													{
														if (c4.Name == "ordinate")
														{
															double x1 = 0, y1 = 0;
															double angle1 = 0;
															string xs = GetTextNode(c4, "x");
															x1 = Convert.ToDouble(xs, CultureInfo.InvariantCulture);
															string ys = GetTextNode(c4, "y");
															y1 = Convert.ToDouble(ys, CultureInfo.InvariantCulture);
															string apAngle = GetTextNode(c4, "delta_geopoint");
															if (!string.IsNullOrEmpty(apAngle)) angle1 = Convert.ToDouble(apAngle, CultureInfo.InvariantCulture);
															string apNum = GetTextNode(c4, "ord_nmb");
															if (apNum == string.Empty) apNum = GetTextNode(c4, "num_geopoint");
															// Metod gets one entry per point, empty results
															// included, which keeps it aligned with the
															// coordinate lists.
															string apMetod = GetTextNode(c4, "geopoint_opred/code");
															countPoints++;
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
															resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Metod.Add(apMetod);
														}
													}
												}
											}
										}
									}
							}
						}
					}
				}
			return resPoints;
		}
		/// <summary>
		/// Получение точек контуров объекта капитального строительства
		/// </summary>
		public allCommonTypeObmen.actListRegion _GetPointObjectContours2018OKS(XmlNode xn)
		{
			// Attribute-based contour reader. Contour, EntitySpatial, SpatialElement and
			// SpelementUnit are matched case-insensitively by upper-casing both names, while the
			// Ordinate test stays case-sensitive. Contours sort by NumberRecord and position as in
			// _GetPointObjectContours2018. There is no sk output, and nothing is added to R.
			allCommonTypeObmen.actListRegion resPoints = new allCommonTypeObmen.actListRegion();
			resPoints.objRegion.Clear();
			//Сортировка контуров
			SortedDictionary<int, XmlNode> resContours = new SortedDictionary<int, XmlNode>();
			resContours.Clear();
			int allCont = 0;
			int num = 0;
			foreach (XmlNode child in xn.ChildNodes)
			{
				// For example, a Contour with NumberRecord 2 followed by one without gives keys
				// 2000001 and 3000002.
				if (child.Name.ToUpper() == "Contour".ToUpper())
				{
					num++;
					if (child.Attributes["NumberRecord"] != null)
						allCont = Convert.ToInt32(child.Attributes["NumberRecord"].Value);
					else
					{
						allCont++;
					}
					// NumberRecord sets the key, and the counter continues from it. The position
					// in the XML is added to the key, so a duplicate NumberRecord is kept.
					resContours.Add(allCont*1000000+num, child);
				}
			}
			//Обработка контуров
			foreach (XmlNode contourNode in resContours.Values)
				if (contourNode.Name.ToUpper() == "Contour".ToUpper())
				{
					// The name is the NumberRecord attribute text, so contours that were sorted by
					// the counter alone are named "-".
					string apCont = "-";
					if (contourNode.Attributes["NumberRecord"] != null) apCont = contourNode.Attributes["NumberRecord"].Value;
					resPoints.objRegion.Add(new allCommonTypeObmen.actObjRegion(apCont, "", -1));
					foreach (XmlNode c11 in contourNode.ChildNodes)
					{
						if (c11.Name.ToUpper() == "EntitySpatial".ToUpper())
						{
							// countPoints restarts for each EntitySpatial, so fallback numbers
							// start again at 1 there, unlike _GetPointObjectOKS2015OLD.
							int countPoints = 0;
							foreach (XmlNode c2 in c11.ChildNodes)
							{
								// Contains means any child name holding SpatialElement in any
								// letter case starts a new contour of the current region.
								if (c2.Name.ToUpper().Contains("SpatialElement".ToUpper()))
								{
									resPoints.objRegion[resPoints.CountRegion - 1].objContur.Add(new allCommonTypeObmen.actObjContur());
									foreach (XmlNode xc0 in c2.ChildNodes)
									{
										if (xc0.Name.ToUpper().Contains("SpelementUnit".ToUpper()))
										{
											// Numbering uses the same fallbacks as
											// _GetPointObjectOKS2015OLD: SuNmb on the unit, then
											// OrdNmb on the Ordinate, then countPoints.
											XmlNode xc = xc0.ChildNodes[0];
											string apNum = "";
											try
											{
												apNum = xc0.Attributes["SuNmb"].Value;
											}
											catch
											{
												apNum = "";
											}
											if (xc.Name.Contains("Ordinate"))
											{
												countPoints++;
												double x1, y1;
												double angle1 = 0;
												// Unparsable X or Y text is stored as 0, and a
												// missing X or Y attribute throws. A missing
												// DeltaGeopoint is caught and leaves the angle at 0.
												double.TryParse(xc.Attributes["X"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out x1);
												double.TryParse(xc.Attributes["Y"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out y1);

												try
												{
													double.TryParse(xc.Attributes["DeltaGeopoint"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out angle1);
												}
												catch
												{
													angle1 = 0;
												}
												if (apNum == "")
												{
													try
													{
														apNum = xc.Attributes["OrdNmb"].Value;
													}
													catch
													{
														apNum = countPoints.ToString();
													}
												}
												// X, Y, Angle and Num are appended together for each
												// point.
												resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].X.Add(x1);
												resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Y.Add(y1);
												resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Angle.Add(angle1);
												resPoints.objRegion[resPoints.CountRegion - 1].objContur[resPoints.objRegion[resPoints.CountRegion - 1].CountContur - 1].Num.Add(apNum);
											}
										}
									}
								}


							}
						}
					}
				}
			return resPoints;
		}
	}
}
