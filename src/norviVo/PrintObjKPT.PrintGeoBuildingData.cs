/*
 * Builds a geodetic construction scheme for the selected objects and writes it into a DOCX
 * document as one or more map pages. One of three map forms is chosen from the land-object and
 * map-info flags, and that same choice is re-checked at every later drawing step. The form is
 * filled in this order: measurement lines and points, parcel boundary segments, parcel points, and
 * finally number labels for the selected parcels and for the parcels in _dictSrcParcel. Each
 * element takes its colour and style from SetupParams and is recorded in a UslObozKPT legend
 * object. The filled form is shown as a modal dialog, and every image file it returns on OK is
 * passed to DOCX_GeoBuildingPlan_NMP. The shared fields _points, _segments, KDFormDocMapG and
 * KDFormDocMapVG are reset, filled or disposed within this single call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DocX = Novacode.DocX;
using Table = Novacode.Table;
using Novacode;
using kiCommonType;
using aldeLia;
using garveRo;
using allCommonTypeObmen;


namespace norviVo
{
	public partial class PrintObjKPT
	{


		/// <summary>
		/// Returns true when the user confirms the print dialog and every returned map file has
		/// been written, and false on cancel or on any exception, after showing a message box.
		/// arrObjSel must hold at least one element, because its first item supplies the parent
		/// folder, the document directory and the label setup file. markbeg reaches only the first
		/// written page. markend is forwarded only in the land-object branch; the other two
		/// branches always pass true.
		/// </summary>
		public bool DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile, DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavKTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
		{
			bool AllSrc = _mp.AllSrc;
			// Collects, through SetUseAndColor calls, the symbol types and colours the drawn
			// scheme uses. The finished object is passed to DOCX_GeoBuildingPlan_NMP for every
			// output page, so every drawing step below adds to it before the dialog is shown.
			UslObozKPT _uoz = new UslObozKPT();
			// isLand is checked before isMap everywhere, so when both are true the land form is
			// used and the map-info form is never created.
			bool isMap = MI.CheckMapInfo();
			bool isLand = MI.GetUseObjectLand();

			bool isDeleted = false;

			// Both collections are refilled by InitPointsSegmentsMP below. Clearing them first
			// keeps points and segments from an earlier call out of this scheme.
			_points.Clear();
			_segments.Clear();

			ObjectStyle OS = new ObjectStyle();
			_formGeomOL KDFormDocMapL = null;

			// The settings file path is the first object's document directory plus its parent's Id
			// and ".xml". Only the third form branch uses it, when it assigns LSetup just before
			// showing the dialog.
			LabelSetup _LSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + @"\" + ((ALLBaseInfoItem)arrObjSel[0].FileParent).Id.ToString() + ".xml", true);

			// Exactly one of the three forms is created here. Every later add or label call
			// repeats the same isLand / isMap / else test, so only the created form is ever
			// touched.
			if (isLand)
			{
				SetObjectStyleFromBase(OS);
				KDFormDocMapL = new _formGeomOL(arrObjSel[0].FileParent.flDir, OS);
				KDFormDocMapL.Preview = true;
			}
			else
				if (isMap)
				{
					KDFormDocMapG = new _formGeomMI(arrObjSel);
					KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
					KDFormDocMapG.VisibleGrid = false;
					KDFormDocMapG.MapSize = 4;
				}
				else
				{
					KDFormDocMapVG = new _formGeom(arrObjSel);
					KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
					KDFormDocMapVG.mapControl._preview = true;
				}

			DocMapObject obj;
			ObjContur oc;
			actDocMapObject aobj;
			actObjContur ct;

			bool ext = false;
			try
			{
				// Both Init calls run before any drawing; the segment and point regions read
				// _points and _segments only after InitPointsSegmentsMP has filled them.
				InitLinksParcel(arrObjSel, false);
				List<geomMeasureItem> lMeasureList = new List<geomMeasureItem>();
				InitPointsSegmentsMP(true, arrObjSel);

				// Boundary line settings are read in pairs: a colour through GetColorFromParam and
				// a line type through GetTypeLineFromParam, with line type 1 as the default. Keys
				// with "Isx" default to black and keys with "Pro" default to red. Keys ending in T
				// feed the _prom variables, which the segment region uses when a segment's Enough
				// flag is set.
				Color col_oks_zu_isx_prom = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
				int typeline_oks_zu_isx_prom = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);

				Color col_oks_zu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
				int typeline_oks_zu_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);

				Color col_oks_czu_isx_prom = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
				int typeline_oks_czu_isx_prom = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);

				Color col_oks_czu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
				int typeline_oks_czu_isx = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);


				Color col_oks_zu_pro_prom = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
				int typeline_oks_zu_pro_prom = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);

				Color col_oks_zu_pro = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
				int typeline_oks_zu_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);

				Color col_oks_czu_pro_prom = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
				int typeline_oks_czu_pro_prom = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);

				Color col_oks_czu_pro = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
				int typeline_oks_czu_pro = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);



				// Colours for down and up ground contours are fixed here rather than read from
				// settings. Existing down contours are black, existing up contours are blue, and
				// every projected contour is red.
				Color col_gr_down_isx = Color.Black;
				Color col_gr_down_isx_t = Color.Black;

				Color col_gr_down_pro = Color.Red;
				Color col_gr_down_pro_t = Color.Red;

				Color col_gr_up_isx = Color.Blue;
				Color col_gr_up_isx_t = Color.Blue;

				Color col_gr_up_pro = Color.Red;
				Color col_gr_up_pro_t = Color.Red;



				// Point settings come in triples: point colour, label colour and point type, with
				// 6 as the default type. The T-suffixed keys again feed the _prom variables,
				// chosen when a point's pntEnough is true.
				Color col_point_zu_isx_prom = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
				Color col_label_zu_isx_prom = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
				int type_point_zu_isx_prom = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);

				Color col_point_zu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
				Color col_label_zu_isx = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
				int type_point_zu_isx = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);

				Color col_point_czu_isx_prom = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
				Color col_label_czu_isx_prom = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
				int type_point_czu_isx_prom = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);

				Color col_point_czu_isx = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
				Color col_label_czu_isx = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
				int type_point_czu_isx = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);


				Color col_point_zu_pro_prom = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
				Color col_label_zu_pro_prom = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
				int type_point_zu_pro_prom = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);

				Color col_point_zu_pro = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
				Color col_label_zu_pro = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
				int type_point_zu_pro = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);

				Color col_point_czu_pro_prom = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
				Color col_label_czu_pro_prom = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
				int type_point_czu_pro_prom = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);

				Color col_point_czu_pro = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
				Color col_label_czu_pro = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
				int type_point_czu_pro = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);


				// These two lists hold every measurement line and point already placed on the map,
				// across all selected objects. FindLineOMS and FindPointOMS check them, so an
				// element shared by several objects is added to the form only once.
				List<DocMapObject> DocPromers = new List<DocMapObject>();
				DocPromers.Clear();
				List<DocMapObject> DocPoints = new List<DocMapObject>();
				DocPoints.Clear();
				{

					#region "Old"
					// For every selected object, GetMeasuresDict returns its measurement chains
					// keyed by string. Each chain is drawn as lines between neighbouring items,
					// followed by its points.
					foreach (ALLObjectInfoItem item in arrObjSel)
					{
						SortedDictionary<string,List<geomMeasureItem>> mylist_item = geomMeasureItem.GetMeasuresDict(_project.Id, ((ALLBaseInfoItem)item).Id);
						SortedDictionary<string, List<geomMeasureItem>>.Enumerator mylist_enumerator = mylist_item.GetEnumerator();
						while (mylist_enumerator.MoveNext())
						{
							List<geomMeasureItem> mylist = mylist_enumerator.Current.Value;
							// A chain of n items gives n-1 lines, one per neighbouring pair. A
							// chain of 0 or 1 items gives no lines but still reaches the point
							// loop.
							for (int i = 0; i < mylist.Count - 1; i++)
							{
								geomMeasureItem bItem = mylist[i];
								geomMeasureItem eItem = mylist[i + 1];
								// Plain Euclidean length, formatted with "0.##". From (0,0) to
								// (3,4) this gives "5"; from (0,0) to (1,1) it gives 1.41421…,
								// shown as "1.41". The text becomes the object's name.
								string sdist = Math.Sqrt((bItem.measX - eItem.measX) * (bItem.measX - eItem.measX) + (bItem.measY - eItem.measY) * (bItem.measY - eItem.measY)).ToString("0.##");
								// -2147483648L equals int.MinValue, so the DocMapObject (long id)
								// and the actDocMapObject (int id) carry the same id value.
								obj = new DocMapObject(sdist, -2147483648L, 1);
								aobj = new actDocMapObject(sdist, int.MinValue, 1);
								string slabel = string.Empty;
								string tlabel = OS.FT_TEXT_STEP;
								// A line whose ends are both OMS points gets the uoBase legend
								// entry, line style 4 and FT_STEP_LINE_TWO. Any other pair gets
								// uookspromer, style 1 and FT_STEP_LINE_ONE. Both cases use the
								// okspPromer / okstPromer colours with dark blue as the default.
								if ((bItem.measTypePoint == geomMeasurePointType.gmp_OMS) && (eItem.measTypePoint == geomMeasurePointType.gmp_OMS))
								{
									_uoz.SetUseAndColor(UslObozType.uoBase, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
									oc = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 4, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
									ct = new actObjContur();
									slabel = OS.FT_STEP_LINE_TWO;
								}
								else
								{
									_uoz.SetUseAndColor(UslObozType.uookspromer, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
									oc = new ObjContur(GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 1, GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
									ct = new actObjContur();
									slabel = OS.FT_STEP_LINE_ONE;
								}

								oc.Color = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue);
								oc.ColorLabel = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue);

								oc.X.Add(bItem.measX);
								oc.Y.Add(bItem.measY);
								oc.X.Add(eItem.measX);
								oc.Y.Add(eItem.measY);

								// ct.Num takes three entries in a fixed order: line symbol, text
								// symbol, then an empty string. The point branch below fills the
								// same three slots, with numType in the third.
								ct.Num.Add(slabel);
								ct.Num.Add(tlabel);
								ct.Num.Add(string.Empty);
								ct.X.Add(bItem.measX);
								ct.Y.Add(bItem.measY);
								ct.X.Add(eItem.measX);
								ct.Y.Add(eItem.measY);

								aobj.objContur.Add(ct);

								obj.objContur.Add(oc);

								// Only the first copy of a line is added. The land form receives
								// the act object; the other two forms receive the DocMapObject.
								if (!FindLineOMS(DocPromers, obj))
								{
									if (isLand)
									{
										KDFormDocMapL.ObjectLand.objMapProl.objRegion.Add(aobj);
									}
									else
										if (isMap)
									{
										KDFormDocMapG.objMapProl.objRegion.Add(obj);
									}
									else
									{
										KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(obj);
									}
									DocPromers.Add(obj);
								}
							}

							foreach (geomMeasureItem mitem in mylist)
							{
								int numType;
								Color colPoint;
								string fLab;
								UslObozType uOz;
								// GetTypePointMeasure derives the symbol number, colour, label and
								// legend type from the point's measurement type and its OKS point
								// name.
								GetTypePointMeasure(mitem.measTypePoint, _uoz, mitem.measPointNameOKS, out numType, out colPoint, out fLab, out uOz);
								// exist ends false when _points already holds a point with the
								// same name and exactly equal X and Y. Such a point is drawn later
								// in the parcel point region, so nothing is added for it here. The
								// coordinate test uses exact floating-point equality.
								bool exist = true;
								foreach (geomPointItem ite in _points)
								{
									if (mitem.measPointNameOKS == ite.pntNum & mitem.measX == ite.pntX & mitem.measY == ite.pntY)
										exist = false;
								}

								if (exist)
								{
									_uoz.SetUseAndColor(uOz, colPoint, mitem.measTypePoint);

									obj = new DocMapObject(fLab, -2147483648L, numType);

									oc = new ObjContur(colPoint, 1, colPoint);
									oc.X.Add(mitem.measX);
									oc.Y.Add(mitem.measY);

									obj.objContur.Add(oc);

									aobj = new actDocMapObject(fLab, int.MinValue, numType);
									ct = new actObjContur();
									ct.X.Add(mitem.measX);
									ct.Y.Add(mitem.measY);

									if (isLand)
									{

									}
									else
										if (isMap)
									{
									}
									else
									{
										// The angle arc is drawn only on the third form type, with
										// radius measDistance / 10; a distance of 25 gives a
										// radius of 2.5. The call comes before the FindPointOMS
										// check, so it runs for every point that passed the exist
										// test, even when the point object itself is skipped as a
										// repeat.
										KDFormDocMapVG.mapControl.SetAngleArc(mitem.measX, mitem.measY, mitem.measDistance / 10.0d, mitem.measDirAngle, GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
									}

									if (!FindPointOMS(DocPoints, obj))
									{
										if (isLand)
										{
											string sSymbolPoints = string.Empty;
											string sSymbolLabels = OS.FT_TEXT_STEP;
											// numType picks a pair of point and label symbols; a
											// numType matching no case leaves an empty point
											// symbol and FT_TEXT_STEP. The second switch then
											// overrides only the label, from measTypePoint, so for
											// the six listed measurement types the label follows
											// that type rather than numType.
											switch (numType)
											{
												case 12: sSymbolPoints = OS.FT_PT_STEP_GPS; sSymbolLabels = OS.FT_TEXT_PT_STEP_GPS; break;
												case 11: sSymbolPoints = OS.FT_PT_STEP_MZ; sSymbolLabels = OS.FT_TEXT_PT_STEP_MZ; break;
												case 4: sSymbolPoints = OS.FT_PT_STEP_OMS; sSymbolLabels = OS.FT_TEXT_PT_STEP_OMS; break;
												case 13: sSymbolPoints = OS.FT_PT_STEP_SO; sSymbolLabels = OS.FT_TEXT_PT_STEP_SO; break;
												case 14: sSymbolPoints = OS.FT_PT_STEP_TS; sSymbolLabels = OS.FT_TEXT_PT_STEP_TS; break;
												case 15: sSymbolPoints = string.Empty; sSymbolLabels = OS.FT_TEXT_STEP; break;
											}
											switch (mitem.measTypePoint)
											{
												case geomMeasurePointType.gmp_GPS: sSymbolLabels = OS.FT_TEXT_PT_STEP_GPS; break;
												case geomMeasurePointType.gmp_MZ: sSymbolLabels = OS.FT_TEXT_PT_STEP_MZ; break;
												case geomMeasurePointType.gmp_OMS: sSymbolLabels = OS.FT_TEXT_PT_STEP_OMS; break;
												case geomMeasurePointType.gmp_SO: sSymbolLabels = OS.FT_TEXT_PT_STEP_SO; break;
												case geomMeasurePointType.gmp_TS: sSymbolLabels = OS.FT_TEXT_PT_STEP_TS; break;
												case geomMeasurePointType.gmp_Point: sSymbolLabels = OS.FT_TEXT_STEP; break;
											}
											ct.Num.Add(sSymbolPoints);
											ct.Num.Add(sSymbolLabels);
											ct.Num.Add(numType.ToString());
											aobj.objContur.Add(ct);
											KDFormDocMapL.ObjectLand.objMapOMS.objRegion.Add(aobj);
										}
										else
											if (isMap)
										{
											KDFormDocMapG.objMapOMC.objRegion.Add(obj);
										}
										else
										{
											KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(obj);
										}
										DocPoints.Add(obj);
									}
								}

							}
						}
					}

					#endregion
					#region "Контуры ЗУ"
					// Each boundary segment gets its colour, line type, label colour and legend
					// entry here. A segment with the Change flag takes the existing styling; any
					// other segment takes the projected styling.
					foreach (geomSegmentItem item in _segments)
					{
						string texttype = string.Empty;
						string texttype2 = string.Empty;
						obj = new DocMapObject("", -1L, 1);
						texttype2 = OS.FT_TEXT_ZU_ISX;
						int type_point;
						Color col;
						Color col_prom;
						if ((item.segStatus & geomSegmentStatus.Change) == geomSegmentStatus.Change)
						{
							// The contour holding the segment's start point decides the style.
							// Down and up contours use line types 84 and 85 with the fixed ground
							// colours. Otherwise CZU and Enough choose among the four configured
							// settings. If no contour is found the type is cnNone, and the
							// CZU/Enough choice applies.
							geomContourItem country = geomContourItem.GetContourByPoint(item.segBegPointId, "");
							geomContourType countryvid = geomContourType.cnNone;
							if (country != null)
							{
								countryvid = country.cnTypeContour;
							}
							if (countryvid == geomContourType.cnDown)
							{
								type_point = 84; col = col_gr_down_isx; col_prom = col_gr_down_isx_t;
								_uoz.SetUseAndColor(UslObozType.uoGrDownIsx, col);
							}
							else
								if (countryvid == geomContourType.cnUp)
							{
								type_point = 85;
								col = col_gr_up_isx; col_prom = col_gr_up_isx_t;
								_uoz.SetUseAndColor(UslObozType.uoGrUpIsx, col);
							}
							else
								if (!item.CZU)
							{
								if (!item.Enough)
								{
									col = col_oks_zu_isx; col_prom = col;
									type_point = typeline_oks_zu_isx;
									_uoz.SetUseAndColor(UslObozType.uoGrIsx, col);
									// texttype is set only in the CZU/Enough cases; for down and
									// up contours it stays empty when passed to the land form.
									texttype = OS.FT_GR_ZU_ISX_N;
								}
								else
								{
									col = col_oks_zu_isx_prom; col_prom = col;
									type_point = typeline_oks_zu_isx_prom;
									_uoz.SetUseAndColor(UslObozType.uoGrIsxT, col);
									texttype = OS.FT_GR_ZU_ISX_T;
								}
							}
							else
							{
								if (!item.Enough)
								{
									col = col_oks_czu_isx; col_prom = col;
									type_point = typeline_oks_czu_isx;
									_uoz.SetUseAndColor(UslObozType.uoGrIsx, col);
									texttype = OS.FT_GR_CZU_ISX_N;
								}
								else
								{
									col = col_oks_czu_isx_prom; col_prom = col;
									type_point = typeline_oks_czu_isx_prom;
									_uoz.SetUseAndColor(UslObozType.uoGrIsxT, col);
									texttype = OS.FT_GR_CZU_ISX_T;
								}
							}
						}
						else
						{
							geomContourItem country = geomContourItem.GetContourByPoint(item.segBegPointId, "");
							geomContourType countryvid = geomContourType.cnNone;
							if (country != null)
							{
								countryvid = country.cnTypeContour;
							}
							if (countryvid == geomContourType.cnDown)
							{
								type_point = 84; col = col_gr_down_pro; col_prom = col_gr_down_pro_t;
								_uoz.SetUseAndColor(UslObozType.uoGrDownPro, col);
							}
							else
								if (countryvid == geomContourType.cnUp)
							{
								type_point = 85; col = col_gr_up_pro; col_prom = col_gr_up_pro_t;
								_uoz.SetUseAndColor(UslObozType.uoGrUpPro, col);
							}
							else
								if (!item.CZU)
							{
								if (!item.Enough)
								{
									col = col_oks_zu_pro; col_prom = col;
									type_point = typeline_oks_zu_pro;
									_uoz.SetUseAndColor(UslObozType.uoGrPro, col);
									texttype = OS.FT_GR_ZU_PRO_N;
								}
								else
								{
									col = col_oks_zu_pro_prom; col_prom = col;
									type_point = typeline_oks_zu_pro_prom;
									_uoz.SetUseAndColor(UslObozType.uoGrProT, col);
									texttype = OS.FT_GR_ZU_PRO_T;
								}
							}
							else
							{
								if (!item.Enough)
								{
									col = col_oks_czu_pro; col_prom = col;
									type_point = typeline_oks_czu_pro;
									_uoz.SetUseAndColor(UslObozType.uoGrPro, col);
									texttype = OS.FT_GR_CZU_PRO_N;
								}
								else
								{
									col = col_oks_czu_pro_prom; col_prom = col;
									type_point = typeline_oks_czu_pro_prom;
									_uoz.SetUseAndColor(UslObozType.uoGrProT, col);
									texttype = OS.FT_GR_CZU_PRO_T;
								}
							}
						}
						// The ObjContur is a two-point line from BegX,BegY to EndX,EndY.
						oc = new ObjContur(col, type_point);
						oc.X.Add(item.BegX);
						oc.Y.Add(item.BegY);

						oc.X.Add(item.EndX);
						oc.Y.Add(item.EndY);
						obj.objContur.Add(oc);
						// The land form receives symbol names and raw coordinates. The other two
						// forms receive the line object and a length label at the midpoint; from
						// (0,0) to (6,8) the label "10" is placed at (3,4). col_prom colours that
						// label.
						if (isLand)
						{
							KDFormDocMapL.ObjectLand.AddLineObject(texttype, texttype2, string.Empty, item.BegX, item.BegY, item.EndX, item.EndY);
						}
						else
							if (isMap)
						{
							string sdist = Math.Sqrt((item.BegX - item.EndX) * (item.BegX - item.EndX) + (item.BegY - item.EndY) * (item.BegY - item.EndY)).ToString("0.##");
							KDFormDocMapG.objMapData.objRegion.Add(obj);
							KDFormDocMapG.SetLabelPromer(sdist, col_prom, ((item.BegX + item.EndX)) / 2.0, ((item.BegY + item.EndY)) / 2.0, false);
						}
						else
						{
							string sdist = Math.Sqrt((item.BegX - item.EndX) * (item.BegX - item.EndX) + (item.BegY - item.EndY) * (item.BegY - item.EndY)).ToString("0.##");
							KDFormDocMapVG.mapControl.objMapData.objRegion.Add(obj);
							KDFormDocMapVG.mapControl.SetLabelPromer(sdist, col_prom, ((item.BegX + item.EndX)) / 2.0, ((item.BegY + item.EndY)) / 2.0, false);
						}


					}

					#endregion
					#region "Точки ЗУ"
					// Each parcel point is styled the same way as the segments: the Change flag
					// means existing styling, CZU selects the part-parcel settings, and pntEnough
					// selects the T settings.
					foreach (geomPointItem item in _points)
					{
						string SymbolPoints = string.Empty;
						string SymbolLabels = string.Empty;

						Color col;
						Color col_label;
						int type_point = 0;
						int type_point1;
						Color ccol = Color.Black;
						Color ccol_t = Color.Black;
						// When no contour holds the point, vid defaults to cnvUchastok and type to
						// cnNone, so the contour override below is skipped.
						geomContourItem country = geomContourItem.GetContourByPoint(item.Id, "");
						geomContourVid countryvid = geomContourVid.cnvUchastok;
						if (country != null)
						{
							countryvid = country.cnVidContour;
						}
						geomContourType countryType = geomContourType.cnNone;
						if (country != null)
						{
							countryType = country.cnTypeContour;
						}
						if ((item.pntStatus & geomPointStatus.Change) == geomPointStatus.Change)
						{
							if (!item.CZU)
							{
								if (item.pntEnough)
								{
									col = col_point_zu_isx_prom;
									col_label = col_label_zu_isx_prom;
									type_point = type_point_zu_isx_prom;
									_uoz.SetUseAndColor(UslObozType.uoPointIsxT, col);
									SymbolPoints = OS.FT_PT_ZU_ISX_T;
									SymbolLabels = OS.FT_TEXT_PT_ZU_ISX_T;
								}
								else
								{
									col = col_point_zu_isx;
									col_label = col_label_zu_isx;
									type_point = type_point_zu_isx;
									_uoz.SetUseAndColor(UslObozType.uoPointIsx, col);
									SymbolPoints = OS.FT_PT_ZU_ISX_N;
									SymbolLabels = OS.FT_TEXT_PT_ZU_ISX_N;
								}
							}
							else
							{
								if (item.pntEnough)
								{
									col = col_point_czu_isx_prom;
									col_label = col_label_czu_isx_prom;
									type_point = type_point_czu_isx_prom;
									_uoz.SetUseAndColor(UslObozType.uoPointIsxT, col);
									SymbolPoints = OS.FT_PT_CZU_ISX_T;
									SymbolLabels = OS.FT_TEXT_PT_CZU_ISX_T;
								}
								else
								{
									col = col_point_czu_isx;
									col_label = col_label_czu_isx;
									type_point = type_point_czu_isx;
									_uoz.SetUseAndColor(UslObozType.uoPointIsx, col);
									SymbolPoints = OS.FT_PT_CZU_ISX_N;
									SymbolLabels = OS.FT_TEXT_PT_CZU_ISX_N;
								}
							}
							// type_point1 keeps the point's own style. For points in a cnvPod
							// contour, type_point is then replaced with 84, 85 or 86 according to
							// the contour type, and ccol holds the matching contour colour. Type
							// 86 keeps black here and red in the projected branch.
							type_point1 = type_point;
							if (countryvid == geomContourVid.cnvPod)
							{
								if (countryType == geomContourType.cnDown)
								{
									ccol = col_gr_down_isx; ccol_t = col_gr_down_isx_t;
									type_point = 84;
									_uoz.SetUseAndColor(UslObozType.uoGrDownIsx, ccol);
								}
								if (countryType == geomContourType.cnUp)
								{
									ccol = col_gr_up_isx; ccol_t = col_gr_up_isx_t;
									type_point = 85;
									_uoz.SetUseAndColor(UslObozType.uoGrUpIsx, ccol);
								}
								if (countryType == geomContourType.cnNone)
								{
									ccol = Color.Black; ccol_t = Color.Black;
									type_point = 86;
								}
							}
						}
						else
						{
							if (!item.CZU)
							{
								if (item.pntEnough)
								{
									col = col_point_zu_pro_prom; col_label = col_label_zu_pro_prom;
									type_point = type_point_zu_pro_prom;
									_uoz.SetUseAndColor(UslObozType.uoPointProT, col);
									SymbolPoints = OS.FT_PT_ZU_PRO_T;
									SymbolLabels = OS.FT_TEXT_PT_ZU_PRO_T;
								}
								else
								{
									col = col_point_zu_pro; col_label = col_label_zu_pro;
									type_point = type_point_zu_pro;
									_uoz.SetUseAndColor(UslObozType.uoPointPro, col);
									SymbolPoints = OS.FT_PT_ZU_PRO_N;
									SymbolLabels = OS.FT_TEXT_PT_ZU_PRO_N;
								}
							}
							else
							{
								if (item.pntEnough)
								{
									col = col_point_czu_pro_prom; col_label = col_label_czu_pro_prom;
									type_point = type_point_czu_pro_prom;
									_uoz.SetUseAndColor(UslObozType.uoPointProT, col);
									SymbolPoints = OS.FT_PT_CZU_PRO_T;
									SymbolLabels = OS.FT_TEXT_PT_CZU_PRO_T;
								}
								else
								{
									col = col_point_czu_pro; col_label = col_label_czu_pro;
									type_point = type_point_czu_pro;
									_uoz.SetUseAndColor(UslObozType.uoPointPro, col);
									SymbolPoints = OS.FT_PT_CZU_PRO_N;
									SymbolLabels = OS.FT_TEXT_PT_CZU_PRO_N;
								}
							}
							type_point1 = type_point;
							if (countryvid == geomContourVid.cnvPod)
							{
								if (countryType == geomContourType.cnDown)
								{
									ccol = col_gr_down_pro; ccol_t = col_gr_down_pro_t;
									type_point = 84;
									_uoz.SetUseAndColor(UslObozType.uoGrDownPro, ccol);
								}
								if (countryType == geomContourType.cnUp)
								{
									ccol = col_gr_up_pro; ccol_t = col_gr_up_pro_t;
									type_point = 85;
									_uoz.SetUseAndColor(UslObozType.uoGrUpPro, ccol);
								}
								if (countryType == geomContourType.cnNone)
								{
									ccol = Color.Red; ccol_t = Color.Red;
									type_point = 86;
								}
							}
						}
						// dmo carries the possibly overridden type, so it draws the contour-style
						// symbol when an override happened.
						DocMapObject dmo = new DocMapObject(string.Empty, -1L, type_point);
						// For an overridden point an extra object, dmo11, is added first with the
						// point's own type and colour, so the point appears twice: in its own
						// style and in the contour style. col then switches to ccol for dmo. dmo's
						// Radius comes from pntRadius only in this case.
						if (type_point == 84 || type_point == 85 || type_point == 86)
						{
							dmo.Radius = item.pntRadius;
							DocMapObject dmo11 = new DocMapObject(string.Empty, -1L, type_point1);
							oc = new ObjContur(col, 2, col_label, item);
							oc.X.Add(item.pntX);
							oc.Y.Add(item.pntY);
							// The -1 and empty-name assignments are overwritten; dmo11 ends up
							// with item.Id cast to int.
							dmo11.ID = -1L;
							dmo11.Name = "";
							dmo11.ID = (int)item.Id;
							oc.Color = col;
							oc.ColorLabel = col_label;
							dmo11.objContur.Add(oc);
							if (isLand)
								KDFormDocMapL.ObjectLand.AddPointObject(SymbolPoints, SymbolLabels, "", item.pntX, item.pntY);
							else
							{
								if (isMap)
								{
									KDFormDocMapG.objMapPoint.objRegion.Add(dmo11);
								}
								else
									KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmo11);
							}
							col = ccol;
						}
						oc = new ObjContur(col, 2, col_label, item);
						oc.X.Add(item.pntX);
						oc.Y.Add(item.pntY);

						dmo.ID = -1L;
						string name = item.pntNum;
						// An existing point marked deleted gets the uoPointIsxDel legend entry and
						// the deletion label symbol. dmo keeps ID -1 and no name, and the number
						// is drawn as a separate label with the last flag set to true. In land
						// mode no separate label is made; the name still reaches AddPointObject
						// below, with the deletion label symbol.
						if (item.pntIsDel && ((item.pntStatus & geomPointStatus.Change) == geomPointStatus.Change))
						{
							_uoz.SetUseAndColor(UslObozType.uoPointIsxDel, col);
							SymbolLabels = OS.FT_TEXT_ZU_ISX_DEL;
							if (isLand)
							{
							}
							else
								if (isMap)
							{
								KDFormDocMapG.SetLabelMap(item.pntNum, col_label, item.pntX, item.pntY, true);
							}
							else
								KDFormDocMapVG.mapControl.SetLabelMap((int)item.Id, item.pntNum, col_label, item.pntX, item.pntY, true);
						}
						else
						{
							// Only points not caught by the deletion check carry their number as
							// the object name and their Id, cast to int, as the object ID.
							dmo.Name = item.pntNum;
							dmo.ID = (int)item.Id;
						}
						oc.Color = col;
						oc.ColorLabel = col_label;
						dmo.objContur.Add(oc);

						if (isLand)
							KDFormDocMapL.ObjectLand.AddPointObject(SymbolPoints, SymbolLabels, name, item.pntX, item.pntY);
						else
						{
							if (isMap)
							{
								KDFormDocMapG.objMapPoint.objRegion.Add(dmo);
							}
							else
								KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(dmo);
						}

					}
					#endregion
				}
				// Labels the vellenixl numbers of the selected parcels. Only parcels that have
				// points are labelled. exist picks existing (black defaults) over projected (red
				// defaults) colours.
				foreach (ALLObjectInfoItem item in arrObjSel)
				{
					ALLObjectInfoItem refN = null;

					double x=item.CenterX;
					double y = item.CenterY;
					bool exist = false;
					// fin selects the labelling path. When false, the parcel number is labelled
					// and, for multi-contour parcels, each contour number too. When true, only
					// contours whose cnNumberRecord is missing from refN's contours are labelled.
					// exist selects colours: false uses okstKNZUP with red and the projected text
					// and legend, true uses okstKNZU with black and the existing ones.
					bool fin=FindFromSource(item, _dictSrcParcel.Values,out exist, out refN);
					if (!fin)
					{
						// A parcel with no points gets no label at all, even when it is selected.
						if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)item).Id, true).Length != 0)
						{
							if (!exist)
							{
								// On the third form type, parcel labels use the negated object Id
								// as the label id, while contour labels below use int.MinValue.
								_uoz.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
								if (isLand)
								{
									KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_PRO, GetKN1(item.oksVellenixlNumber) , x,y);
								}
								else
									if (isMap)
								{
									KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
								}
								else
									KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)item).Id, GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), x, y, false);
							}
							else
							{
								_uoz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
								if (isLand)
								{
									KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_ISX, GetKN1(item.oksVellenixlNumber), x,y);
								}
								else if (isMap)
								{
									KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
								}
								else
									KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)item).Id, GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, false);
							}

							// Contour numbers are labelled only when the parcel has more than one
							// contour; a single-contour parcel shows only its parcel number.
							// cnNumberView1 receives the contour count.
							geomContourItem[] mass = geomContourItem.GetContourList(((ALLBaseInfoItem)item).Id, geomContourTypeObject.cnto_point, GetKN1(item.oksVellenixlNumber));
							if (mass.Length > 1)
							{

								foreach (geomContourItem mite in mass)
								{
									if (!exist)
									{
										_uoz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
										if (isLand)
										{
											KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_PRO, mite.cnNumberView1(mass.Length), mite.CenterX,mite.CenterY);
										}
										else
											if (isMap)
										{
											KDFormDocMapG.SetLabelMap(mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), mite.CenterX, mite.CenterY, false);
										}
										else
											KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), mite.CenterX, mite.CenterY, false);
									}
									else {
										_uoz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
										if (isLand)
										{
											KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_ISX, mite.cnNumberView1(mass.Length), mite.CenterX,mite.CenterY);
										}
										else
											if (isMap)
										{
											KDFormDocMapG.SetLabelMap(mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, false);
										}
										else
									KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, false);
									}
								}
							}
						}
					}
					else {

						// This path relies on refN having been set by FindFromSource whenever fin
						// is true.
						geomContourItem[] mass1 = geomContourItem.GetContourList(((ALLBaseInfoItem)item).Id, geomContourTypeObject.cnto_point, GetKN1(item.oksVellenixlNumber));
						geomContourItem[] mass11 = geomContourItem.GetContourList(((ALLBaseInfoItem)refN).Id, geomContourTypeObject.cnto_point, GetKN1(refN.oksVellenixlNumber));
						if (mass1.Length > 1)
						{

							foreach (geomContourItem mite in mass1)
							{
								bool find = false;
								foreach (geomContourItem mite1 in mass11)
								{
									// A contour is labelled only when no contour of refN has the
									// same cnNumberRecord. If item has records 1, 2 and 3 and refN
									// has 1 and 2, only contour 3 is labelled. The parcel number
									// itself is not labelled on this path.
									if (mite.cnNumberRecord == mite1.cnNumberRecord) find = true;
								}
								if (!find)
								{
									if (!exist)
									{
										_uoz.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
										if (isLand)
										{
											KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_PRO, mite.cnNumberView1(mass1.Length), mite.CenterX,mite.CenterY);
										}
										else
											if (isMap)
										{
											KDFormDocMapG.SetLabelMap(mite.cnNumberView1(mass1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), mite.CenterX, mite.CenterY, false);
										}
										else
											KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, mite.cnNumberView1(mass1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), mite.CenterX, mite.CenterY, false);

									}
									else {
										_uoz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
										if (isLand)
										{
											KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_ZU_ISX, mite.cnNumberView1(mass1.Length), mite.CenterX,mite.CenterY);
										}
										else
											if (isMap)
										{
											KDFormDocMapG.SetLabelMap(mite.cnNumberView1(mass1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, false);
										}
										else
									KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, mite.cnNumberView1(mass1.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, false);



									}
								}
							}

						}
					}
					// Part parcels are handled whatever fin was. Each part with points is labelled
					// as the parent's GetKN1 number, "/", then the part's oksNumberRecord, at the
					// part's centre, with FindPartFromSource's exist1 choosing the colours.
					foreach (ALLObjPartInfoItem ipar in item.GetPartList())
					{
						bool exist1 = false;
						bool fin1 = FindPartFromSource(ipar, _dictSrcParcel.Values, out exist1);
						if (!fin1)
						{
							if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)ipar).Id, true).Length != 0)
							{
								if (!exist1)
								{
									_uoz.SetUseAndColor(UslObozType.uoCOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
									if (isLand)
									{
										KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_CZU_PRO, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, ipar.CenterX,ipar.CenterY);
									}
									else if (isMap)
									{
										KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), ipar.CenterX, ipar.CenterY, false);
									}
									else
										KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)ipar).Id, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), ipar.CenterX, ipar.CenterY, false);
								}
								else
								{
									_uoz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
									if (isLand)
									{
										KDFormDocMapL.ObjectLand.AddTextObject(OS.FT_TEXT_CZU_ISX, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, ipar.CenterX,ipar.CenterY);
									}
									else if (isMap)
									{
										KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord,   GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ipar.CenterX, ipar.CenterY, false);
									}
									else
										KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)ipar).Id, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ipar.CenterX, ipar.CenterY, false);
								}
							}
						}
					}
				}
				// Every parcel in _dictSrcParcel is labelled with existing styling only: black
				// okstKNZU for the parcel and contour numbers, and okstKNCZU for part numbers. As
				// above, this happens only when the parcel or part has points.
				foreach (ALLObjectInfoItem item in _dictSrcParcel.Values)
				{
					double x = item.CenterX;
					double y = item.CenterY;



					#region "Кадастровый номер ЗУ "

					if (geomPointItem.GetObjectPoints(((ALLBaseInfoItem)item).Id, true).Length != 0)
					{
						_uoz.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
						if (isLand)
						{
							// isDeleted chooses between the deletion label symbol and the normal
							// one in land mode, and is passed as the last label flag for the other
							// forms.
							string sLabel = isDeleted ? OS.FT_TEXT_ZU_ISX_DEL : OS.FT_TEXT_ZU_ISX;
							KDFormDocMapL.ObjectLand.AddTextObject(sLabel, GetKN1(item.oksVellenixlNumber), x, y);
						}
						else
							if (isMap)
						{
							KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, isDeleted);
						}
						else
							KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)item).Id, GetKN1(item.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), x, y, isDeleted);

						geomContourItem[] mass = geomContourItem.GetContourList(((ALLBaseInfoItem)item).Id, geomContourTypeObject.cnto_point, GetKN1(item.oksVellenixlNumber));
						// As for the selected parcels, contour numbers appear only when there are
						// at least two contours.
						if (mass.Length > 1)
						{
							foreach (geomContourItem mite in mass)
							{
								_uoz.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
								if (isLand)
								{
									string sLabel = isDeleted ? OS.FT_TEXT_ZU_ISX_DEL : OS.FT_TEXT_ZU_ISX;
									KDFormDocMapL.ObjectLand.AddTextObject(sLabel, mite.cnNumberView1(mass.Length), mite.CenterX, mite.CenterY);
								}
								else
									if (isMap)
								{
									KDFormDocMapG.SetLabelMap(mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, isDeleted);
								}
								else
									KDFormDocMapVG.mapControl.SetLabelMap(int.MinValue, mite.cnNumberView1(mass.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), mite.CenterX, mite.CenterY, isDeleted);
							}
						}
					}

					#endregion
					#region "Номер ЧЗУ"
					foreach (ALLObjPartInfoItem ipar in item.GetPartList())
					{
						if (geomPointItem.GetObjectPartPoints(((ALLBaseInfoItem)ipar).Id, true).Length != 0)
						{
							_uoz.SetUseAndColor(UslObozType.uoCOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
							if (isLand)
							{
								string sLabel = isDeleted ? OS.FT_TEXT_ZU_ISX_DEL : OS.FT_TEXT_CZU_ISX;
								KDFormDocMapL.ObjectLand.AddTextObject(sLabel, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, ipar.CenterX, ipar.CenterY);
							}
							else if (isMap)
							{
								KDFormDocMapG.SetLabelMap(GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord,  GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ipar.CenterX, ipar.CenterY, isDeleted);
							}
							else
								KDFormDocMapVG.mapControl.SetLabelMap(-((ALLBaseInfoItem)ipar).Id, GetKN1(item.oksVellenixlNumber) + "/" + ipar.oksNumberRecord, GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), ipar.CenterX, ipar.CenterY, isDeleted);
						}
					}
					#endregion

				}
				// A first-page number of zero gives an empty string. sLast is appended to PageNum
				// as it stands.
				string sfirst = FistPageNum == 0 ? string.Empty : FistPageNum.ToString();
				string sLast = string.Empty;
				// The land form is shown modally under a print-setup title. Cancelling returns
				// false without writing anything to the document.
				if (isLand)
				{

					((Control)KDFormDocMapL).Text = "Настройка печати - Схема геодезических построений";
					KDFormDocMapL.PrintUO = _mp.UO;
					if (KDFormDocMapL.ShowDialog() == DialogResult.OK)
					{
						int sz = KDFormDocMapL.ReturnMap.Format;

					

						// i1 is a 1-based file counter. Each page's image name is "POSTROENIE",
						// then index, "_" and i1; with index 2 the second file is named
						// "POSTROENIE2_2". mark is true only for the first file, the multi-page
						// flag is set when more than one file came back, and the last-file flag is
						// set when i1 equals the count.
						int i1 = 0;
						bool mark = markbeg;
						foreach (string fl in KDFormDocMapL.ReturnMap.File)
						{
							i1++;
							// The land branch passes one MapScale value for every page and
							// forwards the caller's markend.
							DOCX_GeoBuildingPlan_NMP(document, sz, KDFormDocMapL.PathMapLocal, fl, sfirst, (PageNum).ToString() + sLast, Convert.ToString(KDFormDocMapL.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + i1.ToString(), _uoz, (KDFormDocMapL.ReturnMap.File.Count > 1), i1, _mp.UO, mark, markend, last, KDFormDocMapL.ReturnMap.File.Count == i1, eonnum);
							mark = false;
						}


						return true;
					}
					else
					{
						return false;
					}
				}
				else
					if (isMap)
				{
					// ReturnMap is replaced with a new ImageMapFile before the dialog opens, so
					// only files produced in this dialog are written.
					KDFormDocMapG.FormatEdit = true;
					((Control)KDFormDocMapG).Text = "Настройка печати - Схема геодезических построений";
					KDFormDocMapG.Used = false;
					KDFormDocMapG.ReturnMap = new ImageMapFile();
					KDFormDocMapG.PrintUO = _mp.UO;
					if (KDFormDocMapG.ShowDialog() == DialogResult.OK)
					{
						int sz = KDFormDocMapG.FormatSize;

						int i1 = 0;
						bool mark = markbeg;
						foreach (string fl in KDFormDocMapG.ReturnMap.File)
						{
							i1++;
							// The map-info branch takes a separate scale for each file from
							// ReturnMap.Scale at i1 - 1, so Scale must hold at least as many
							// entries as File. markend is always passed as true here.
							DOCX_GeoBuildingPlan_NMP(document, sz, KDFormDocMapG.KDMapInfo.PathMapLocal, fl, sfirst, (PageNum).ToString() + sLast, KDFormDocMapG.ReturnMap.Scale[i1 - 1], dir, "POSTROENIE" + index.ToString() + "_" + i1.ToString(), _uoz, (KDFormDocMapG.ReturnMap.File.Count > 1), i1, _mp.UO, mark, true, last, KDFormDocMapG.ReturnMap.File.Count == i1, eonnum);
							mark = false;

						}

						

						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					((Control)KDFormDocMapVG).Text = "Настройка печати - Схема геодезических построений";
					// objectId is set only when exactly one object was selected.
					KDFormDocMapVG.mapControl.LSetup = _LSetup;
					KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
					KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
					if (arrObjSel.Length ==1) KDFormDocMapVG.mapControl.objectId = ((ALLBaseInfoItem)arrObjSel[0]).Id;
					if (KDFormDocMapVG.ShowDialog() == DialogResult.OK)
					{
						int sz = KDFormDocMapVG.mapControl.ReturnMap.Format;

						int i1 = 0;
						bool mark = markbeg;
						foreach (string fl in KDFormDocMapVG.mapControl.ReturnMap.File)
						{
							i1++;
							DOCX_GeoBuildingPlan_NMP(document, sz, KDFormDocMapVG.PathMapLocal, fl, sfirst, (PageNum).ToString() + sLast, Convert.ToString(KDFormDocMapVG.MapScale), dir, "POSTROENIE" + index.ToString() + "_" + i1.ToString(), _uoz, (KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1), i1, _mp.UO, mark,true, last, KDFormDocMapVG.mapControl.ReturnMap.File.Count == i1, eonnum);
							mark = false;
						}
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch (Exception e)
			{
				// Any exception from drawing, the dialog or page writing ends here with a message
				// and a false result; the finally block still runs.
				MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + e.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			finally
			{
				// KDFormDocMapG is always disposed and cleared. KDFormDocMapVG is disposed and
				// cleared when _mp.Tabl11 is false, index is non-zero or ext is set; otherwise the
				// field keeps its reference after the call.
				if (KDFormDocMapG != null) { KDFormDocMapG.Dispose(); KDFormDocMapG = null; }
				if ((KDFormDocMapVG != null && !_mp.Tabl11) || index != 0 || ext) { if (KDFormDocMapVG != null) KDFormDocMapVG.Dispose(); KDFormDocMapVG = null; }
			}
		}

	}
}
