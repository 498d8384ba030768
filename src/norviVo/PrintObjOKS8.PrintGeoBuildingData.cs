/*
 * Builds a geodetic-construction map for the selected objects and writes it into a DOCX document
 * as one or more map images. One of three map editors is chosen at the start: the ObjectLand form,
 * the MapInfo form or the built-in vector form. Every later drawing step branches the same way.
 * Measurement lines and stations go into the editor first, then the boundary segments and points
 * held in _points and _segments, then number labels for the selected and source objects, while
 * uslOboz records which legend entries and colours were used. When the user confirms the print
 * dialog, each returned image file goes to DOCX_GeoBuildingPlan_NMP, and the finally block
 * releases the map forms kept in fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using allCommonTypeObmen;
using kiCommonType;
using aldeLia;
using garveRo;
using Novacode;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Xml.Linq;
using System.Collections;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace norviVo
{
		public partial class PrintObjOKS8
		{
				/// <summary>
				/// Returns true only when the print dialog closes with OK and every returned file
				/// has been passed to DOCX_GeoBuildingPlan_NMP. It returns false when the dialog is
				/// cancelled or when anything inside the try throws; in that case an error box is
				/// shown first. The marker flags, index, last and eonnum are handed on to
				/// DOCX_GeoBuildingPlan_NMP, with the adjustments made per file in the output loops
				/// at the end.
				/// </summary>
				public bool DOCX_PrintGeoBuildingDataMP(bool html, HTMLFile htmlfile, DocX document, string template, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, int FistPageNum, int PageNum, string dir, int index, bool markbeg, bool markend, bool last, bool insertbreak, string eonnum)
				{
						bool allSrc = _mp.AllSrc;
						UslOboz uslOboz = new UslOboz();
						// The two flags decide which editor is used, and ObjectLand wins when both
						// are true. The same if/else shape is repeated at every drawing step
						// below, so adding a fourth editor means touching each of those branches.
						bool useMapInfo = MI.CheckMapInfo();
						bool useObjectLand = MI.GetUseObjectLand();
						bool srcDeleted = false;
						// These are instance fields, and the segment and point loops further down
						// read them. Clearing them here keeps geometry from an earlier call out of
						// this map.
						this._points.Clear();
						this._segments.Clear();
						ObjectStyle objectStyle = new ObjectStyle();
						_formGeomOL formGeomOL = null;
						// arrObjSel[0] is read before the try, so the array must hold at least one
						// element. An empty array throws IndexOutOfRangeException here, outside
						// the catch, and no error box is shown. The settings path is the parent
						// document folder plus the parent id, so an id of 7 gives "<dir>\7.xml".
						LabelSetup lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id.ToString() + ".xml", true);
						if (useObjectLand)
						{
								// ObjectLand takes its text and line style names from objectStyle,
								// which is filled from the base before the form is built with it.
								// The FT_* members read throughout the method come from this
								// object.
								this.SetObjectStyleFromBase(objectStyle);
								formGeomOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, objectStyle);
								formGeomOL.Preview = true;
						}
						else
						{
								if (useMapInfo)
								{
										// The MapInfo and vector forms are stored in fields
										// (KDFormDocMapG and KDFormDocMapVG), not locals. That is
										// why the finally block disposes them and sets them back
										// to null.
										this.KDFormDocMapG = new _formGeomMI(arrObjSel);
										this.KDFormDocMapG._server = arrObjSel[0].FileParent.flDir;
										this.KDFormDocMapG.VisibleGrid = false;
										this.KDFormDocMapG.MapSize = 4;
								}
								else
								{
										this.KDFormDocMapVG = new _formGeom(arrObjSel);
										this.KDFormDocMapVG.PathServer = arrObjSel[0].FileParent.flDir;
										this.KDFormDocMapVG.mapControl._preview = true;
								}
						}
						DocMapObject docMapObject;
						ObjContur objContur;
						actDocMapObject desMapObject;
						actObjContur desContur;
						bool disposeMap = false;
						// Everything from here on runs under one catch and one finally. An
						// exception at any drawing step or inside the DOCX output produces the
						// same error box and a false result, and the map forms are cleaned up in
						// every case.
						try
						{
								this.InitLinksParcel(arrObjSel, false);
								List<geomMeasureItem> measures = new List<geomMeasureItem>();
								this.InitPointsSegmentsMP(true, arrObjSel);
								// Each boundary category reads a colour and a line type from
								// SetupParams, and falls back to a default when the value cannot
								// be used. Source (Isx) categories default to black and project
								// (Pro) categories to red. The T and non-T variants are chosen
								// later by the segment's Enough flag, and the CZu variants by its
								// CZU flag.
								Color colorIsxZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
								int lineIsxZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT", true), 1);
								Color colorIsxZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
								int lineIsxZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu", true), 1);
								Color colorIsxCZuT = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
								int lineIsxCZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 1);
								Color colorIsxCZu = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
								int lineIsxCZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu", true), 1);
								Color colorProZuT = this.GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
								int lineProZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT", true), 1);
								Color colorProZu = this.GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
								int lineProZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProZu", true), 1);
								Color colorProCZuT = this.GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
								int lineProCZuT = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT", true), 1);
								Color colorProCZu = this.GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
								int lineProCZu = this.GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu", true), 1);
								// The colours for contours of type ctDown and ctUp are fixed here
								// rather than read from settings. Isx down is black, Isx up is
								// blue, and both Pro variants are red.
								Color colorDownIsx = Color.Black;
								Color brushDownIsx = Color.Black;
								Color colorDownPro = Color.Red;
								Color brushDownPro = Color.Red;
								Color colorUpIsx = Color.Blue;
								Color brushUpIsx = Color.Blue;
								Color colorUpPro = Color.Red;
								Color brushUpPro = Color.Red;
								// For points, each category has a pen colour, a label (text)
								// colour and a point type, with a default type of 6. The point
								// loop later chooses among the eight sets using the inner-contour
								// status, CZU and pntEnough.
								Color penIsxZuPT = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
								Color textIsxZuPT = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
								int typeIsxZuPT = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 6);
								Color penIsxZuP = this.GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
								Color textIsxZuP = this.GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
								int typeIsxZuP = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP", true), 6);
								Color penIsxCZuPT = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
								Color textIsxCZuPT = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
								int typeIsxCZuPT = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 6);
								Color penIsxCZuP = this.GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
								Color textIsxCZuP = this.GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
								int typeIsxCZuP = this.GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 6);
								Color penProZuPT = this.GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
								Color textProZuPT = this.GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);
								int typeProZuPT = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT", true), 6);
								Color penProZuP = this.GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
								Color textProZuP = this.GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
								int typeProZuP = this.GetTypePointFromParam(SetupParams.GetValue("okscbProZuP", true), 6);
								Color penProCZuPT = this.GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
								Color textProCZuPT = this.GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);
								int typeProCZuPT = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT", true), 6);
								Color penProCZuP = this.GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
								Color textProCZuP = this.GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
								int typeProCZuP = this.GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP", true), 6);
								// These lists collect the measurement lines and stations already
								// handed to the editor for this call. FindLineOMS and FindPointOMS
								// check against them, so the same line or station coming from
								// several selected objects is added only once.
								List<DocMapObject> omsPoints = new List<DocMapObject>();
								omsPoints.Clear();
								List<DocMapObject> omsLines = new List<DocMapObject>();
								omsLines.Clear();
								foreach (ALLObjectInfoItem obj in arrObjSel)
								{
										// Measurements are loaded per project and object as a
										// sorted dictionary of lists. Each list is treated as a
										// chain of measured points, in order.
										SortedDictionary<string, List<geomMeasureItem>> measuresDict = geomMeasureItem.GetMeasuresDict(this._project.Id, obj.Id);
										IEnumerator<KeyValuePair<string, List<geomMeasureItem>>> measureEnum = measuresDict.GetEnumerator();
										while (measureEnum.MoveNext())
										{
												int i = 0;
												// Neighbouring items form the line segments, so a
												// list of n measures gives n-1 lines. A list with
												// zero or one item draws no line, but its points are
												// still handled by the foreach loop below.
												while (i < measureEnum.Current.Value.Count - 1)
												{
														geomMeasureItem measBeg = measureEnum.Current.Value[i];
														geomMeasureItem measEnd = measureEnum.Current.Value[i + 1];
														// The label is the plain Euclidean distance
														// formatted with "0.##". For example, points (0,0)
														// and (3,4) give 5, shown as "5", and a length of
														// 5.126 is shown as "5.13".
														string length = Math.Sqrt((measBeg.measX - measEnd.measX) * (measBeg.measX - measEnd.measX) + (measBeg.measY - measEnd.measY) * (measBeg.measY - measEnd.measY)).ToString("0.##");
														// Two objects are built in parallel. DocMapObject
														// feeds the MapInfo and vector editors, and
														// actDocMapObject feeds ObjectLand. The id argument
														// -2147483648L has the same value as int.MinValue,
														// which is passed to the second constructor.
														docMapObject = new DocMapObject(length, -2147483648L, 1);
														desMapObject = new actDocMapObject(length, int.MinValue, 1);
														string NumberView = string.Empty;
														string NumberView2 = objectStyle.FT_TEXT_STEP;
														if (measBeg.measTypePoint == geomMeasurePointType.mptOMSPoint && measEnd.measTypePoint == geomMeasurePointType.mptOMSPoint)
														{
																uslOboz.SetUseAndColor(UslObozType.uoBase, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
																objContur = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 4, this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
																desContur = new actObjContur();
																NumberView = objectStyle.FT_STEP_LINE_TWO;
														}
														// A segment whose end point is a direction point
														// (mptDirPoint) gets line type 5. Any other segment
														// gets line type 1. Both cases use the
														// FT_STEP_LINE_ONE view and the okspPromer and
														// okstPromer colours, with dark blue as the default.
														if (measEnd.measTypePoint == geomMeasurePointType.mptDirPoint)
														{
																uslOboz.SetUseAndColor(UslObozType.uookspromer, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
																objContur = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 5, this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
																desContur = new actObjContur();
																NumberView = objectStyle.FT_STEP_LINE_ONE;
														}
														else
														{
																uslOboz.SetUseAndColor(UslObozType.uookspromer, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
																objContur = new ObjContur(this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue), 1, this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue));
																desContur = new actObjContur();
																NumberView = objectStyle.FT_STEP_LINE_ONE;
														}
														// The colours are set again after construction, so
														// both editors' objects carry the settings colours
														// whichever branch built the contour.
														objContur.Color = this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue);
														objContur.ColorLabel = this.GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.DarkBlue);
														objContur.X.Add(measBeg.measX);
														objContur.Y.Add(measBeg.measY);
														objContur.X.Add(measEnd.measX);
														objContur.Y.Add(measEnd.measY);
														// For ObjectLand, Num holds three entries: the line
														// view name, the text style and an empty third
														// value. The point entries further down fill the
														// same three positions with a step name, a text
														// style and the type number.
														desContur.Num.Add(NumberView);
														desContur.Num.Add(NumberView2);
														desContur.Num.Add("");
														desContur.X.Add(measBeg.measX);
														desContur.Y.Add(measBeg.measY);
														desContur.X.Add(measEnd.measX);
														desContur.Y.Add(measEnd.measY);
														desMapObject.objContur.Add(desContur);
														docMapObject.objContur.Add(objContur);
														// Only lines not already in omsLines reach the
														// editor. On ObjectLand the line goes into
														// objMapProl through desMapObject; on the other
														// editors docMapObject goes in.
														if (!this.FindLineOMS(omsLines, docMapObject))
														{
																if (useObjectLand)
																{
																		formGeomOL.ObjectLand.objMapProl.objRegion.Add(desMapObject);
																}
																else
																{
																		if (useMapInfo)
																		{
																				this.KDFormDocMapG.objMapProl.objRegion.Add(docMapObject);
																		}
																		else
																		{
																				this.KDFormDocMapVG.mapControl.objMapProl.objRegion.Add(docMapObject);
																		}
																}
																omsLines.Add(docMapObject);
														}
														i++;
												}
												// Every measure in the chain is also drawn as a
												// station point. GetTypePointMeasure turns its
												// measurement point type and name into the map point
												// type, colour, label and legend entry used below.
												foreach (geomMeasureItem measure in measureEnum.Current.Value)
												{
														int measType;
														Color measColor;
														string measName;
														UslObozType measUsl;
														this.GetTypePointMeasure(measure.measTypePoint, uslOboz, measure.measPointNameOKS, out measType, out measColor, out measName, out measUsl);
														bool isNew = true;
														// A measure is skipped when any boundary point in
														// _points has the same number and exactly the same X
														// and Y. This stops a station drawn on top of a
														// boundary point that the point loop below will draw
														// anyway.
														foreach (geomPointItem existing in this._points)
														{
																if (measure.measPointNameOKS == existing.pntNum && measure.measX == existing.pntX && measure.measY == existing.pntY)
																{
																		isNew = false;
																}
														}
														if (isNew)
														{
																uslOboz.SetUseAndColor(measUsl, measColor, measure.measTypePoint);
																docMapObject = new DocMapObject(measName, -2147483648L, measType);
																objContur = new ObjContur(measColor, 1, measColor);
																objContur.X.Add(measure.measX);
																objContur.Y.Add(measure.measY);
																docMapObject.objContur.Add(objContur);
																desMapObject = new actDocMapObject(measName, int.MinValue, measType);
																desContur = new actObjContur();
																desContur.X.Add(measure.measX);
																desContur.Y.Add(measure.measY);
																if (useObjectLand)
																{
																}
																else
																{
																		// Only the vector editor gets an angle arc at the
																		// station. The arc size is measDistance divided by
																		// 10, so a distance of 25 gives 2.5, and the
																		// measured direction angle is passed as well.
																		if (!useMapInfo)
																		{
																				this.KDFormDocMapVG.mapControl.SetAngleArc(measure.measX, measure.measY, (double)measure.measDistance / 10.0, measure.measDirAngle, this.GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.DarkBlue));
																		}
																}
																// This is the second deduplication, against the
																// stations already added in this call, so a station
																// shared by two objects' measurements is placed
																// once.
																if (!this.FindPointOMS(omsPoints, docMapObject))
																{
																		if (useObjectLand)
																		{
																				string stepName = string.Empty;
																				string NumberView3 = objectStyle.FT_TEXT_STEP;
																				// The map point type chooses the ObjectLand step
																				// name and a first text style. Types 12, 11, 4, 13
																				// and 14 map to the GPS, MZ, OMS, SO and TS step
																				// names, and type 15 gets an empty name. Any other
																				// type keeps an empty name and FT_TEXT_STEP.
																				switch (measType)
																				{
																				case 12:
																						stepName = objectStyle.FT_PT_STEP_GPS;
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_GPS;
																						break;
																				case 11:
																						stepName = objectStyle.FT_PT_STEP_MZ;
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_MZ;
																						break;
																				case 4:
																						stepName = objectStyle.FT_PT_STEP_OMS;
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_OMS;
																						break;
																				case 13:
																						stepName = objectStyle.FT_PT_STEP_SO;
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_SO;
																						break;
																				case 14:
																						stepName = objectStyle.FT_PT_STEP_TS;
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_TS;
																						break;
																				case 15:
																						stepName = string.Empty;
																						NumberView3 = objectStyle.FT_TEXT_STEP;
																						break;
																				}
																				// The measurement point type then chooses the text
																				// style again and replaces the one set above. For
																				// example, a point of map type 4 whose measurement
																				// type is mptGPSPoint ends with the FT_PT_STEP_OMS
																				// step name but the FT_TEXT_PT_STEP_GPS text style.
																				switch (measure.measTypePoint)
																				{
																				case geomMeasurePointType.mptGPSPoint:
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_GPS;
																						break;
																				case geomMeasurePointType.mptMZPoint:
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_MZ;
																						break;
																				case geomMeasurePointType.mptOMSPoint:
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_OMS;
																						break;
																				case geomMeasurePointType.mptSOPoint:
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_SO;
																						break;
																				case geomMeasurePointType.mptTSPoint:
																						NumberView3 = objectStyle.FT_TEXT_PT_STEP_TS;
																						break;
																				case geomMeasurePointType.mptDirPoint:
																						NumberView3 = objectStyle.FT_TEXT_STEP;
																						break;
																				}
																				desContur.Num.Add(stepName);
																				desContur.Num.Add(NumberView3);
																				desContur.Num.Add(measType.ToString());
																				desMapObject.objContur.Add(desContur);
																				formGeomOL.ObjectLand.objMapOMS.objRegion.Add(desMapObject);
																		}
																		else
																		{
																				if (useMapInfo)
																				{
																						this.KDFormDocMapG.objMapOMC.objRegion.Add(docMapObject);
																				}
																				else
																				{
																						this.KDFormDocMapVG.mapControl.objMapOMC.objRegion.Add(docMapObject);
																				}
																		}
																		omsPoints.Add(docMapObject);
																}
														}
												}
										}
								}
								// Each boundary segment becomes a two-vertex line. Its colour and
								// line type depend on whether it belongs to the existing contour,
								// on the type of contour found through its start point, and on its
								// CZU and Enough flags.
								foreach (geomSegmentItem segment in this._segments)
								{
										string lineName = string.Empty;
										string NumberView4 = string.Empty;
										// The id -1L and the empty name mark boundary lines as
										// separate from the measurement objects. Every segment
										// passes FT_TEXT_ZU_ISX as its text style to ObjectLand.
										docMapObject = new DocMapObject("", -1L, 1);
										NumberView4 = objectStyle.FT_TEXT_ZU_ISX;
										int lineType;
										Color lineColor;
										Color labelColor;
										// The test needs the csExistContour bit set, and other
										// bits in segStatus do not matter. Segments with the bit
										// use the Isx settings (black defaults); all other
										// segments use the Pro settings (red defaults).
										if ((segment.segStatus & geomSegmentStatus.csExistContour) == geomSegmentStatus.csExistContour)
										{
												// The contour is looked up through the segment's
												// start point only. When no contour is found, the
												// segment is treated as ctLand and styled by CZU and
												// Enough.
												geomContourItem contour = geomContourItem.GetContourByPoint(segment.segBegPointId, "");
												geomContourType contourType = geomContourType.ctLand;
												if (contour != null)
												{
														contourType = contour.cnTypeContour;
												}
												if (contourType == geomContourType.ctDown)
												{
														lineType = 84;
														lineColor = colorDownIsx;
														labelColor = brushDownIsx;
														uslOboz.SetUseAndColor(UslObozType.uoGrDownIsx, lineColor);
												}
												else
												{
														if (contourType == geomContourType.ctUp)
														{
																lineType = 85;
																lineColor = colorUpIsx;
																labelColor = brushUpIsx;
																uslOboz.SetUseAndColor(UslObozType.uoGrUpIsx, lineColor);
														}
														else
														{
																// Down and up contours use the fixed types 84 and 85
																// and leave lineName empty. Only land segments take
																// one of the four configured styles and a named
																// ObjectLand line view.
																if (!segment.CZU)
																{
																		if (segment.Enough)
																		{
																				lineColor = colorIsxZuT;
																				labelColor = lineColor;
																				lineType = lineIsxZuT;
																				uslOboz.SetUseAndColor(UslObozType.uoGrIsxT, lineColor);
																				lineName = objectStyle.FT_GR_ZU_ISX_T;
																		}
																		else
																		{
																				lineColor = colorIsxZu;
																				labelColor = lineColor;
																				lineType = lineIsxZu;
																				uslOboz.SetUseAndColor(UslObozType.uoGrIsx, lineColor);
																				lineName = objectStyle.FT_GR_ZU_ISX_N;
																		}
																}
																else
																{
																		if (segment.Enough)
																		{
																				lineColor = colorIsxCZuT;
																				labelColor = lineColor;
																				lineType = lineIsxCZuT;
																				uslOboz.SetUseAndColor(UslObozType.uoGrIsxT, lineColor);
																				lineName = objectStyle.FT_GR_CZU_ISX_T;
																		}
																		else
																		{
																				lineColor = colorIsxCZu;
																				labelColor = lineColor;
																				lineType = lineIsxCZu;
																				uslOboz.SetUseAndColor(UslObozType.uoGrIsx, lineColor);
																				lineName = objectStyle.FT_GR_CZU_ISX_N;
																		}
																}
														}
												}
										}
										else
										{
												// This mirrors the Isx branch above but uses the Pro
												// colours and the Pro legend entries. The fixed line
												// types 84 and 85 are shared between the two
												// branches.
												geomContourItem contour = geomContourItem.GetContourByPoint(segment.segBegPointId, "");
												geomContourType contourType = geomContourType.ctLand;
												if (contour != null)
												{
														contourType = contour.cnTypeContour;
												}
												if (contourType == geomContourType.ctDown)
												{
														lineType = 84;
														lineColor = colorDownPro;
														labelColor = brushDownPro;
														uslOboz.SetUseAndColor(UslObozType.uoGrDownPro, lineColor);
												}
												else
												{
														if (contourType == geomContourType.ctUp)
														{
																lineType = 85;
																lineColor = colorUpPro;
																labelColor = brushUpPro;
																uslOboz.SetUseAndColor(UslObozType.uoGrUpPro, lineColor);
														}
														else
														{
																if (!segment.CZU)
																{
																		if (segment.Enough)
																		{
																				lineColor = colorProZuT;
																				labelColor = lineColor;
																				lineType = lineProZuT;
																				uslOboz.SetUseAndColor(UslObozType.uoGrProT, lineColor);
																				lineName = objectStyle.FT_GR_ZU_PRO_T;
																		}
																		else
																		{
																				lineColor = colorProZu;
																				labelColor = lineColor;
																				lineType = lineProZu;
																				uslOboz.SetUseAndColor(UslObozType.uoGrPro, lineColor);
																				lineName = objectStyle.FT_GR_ZU_PRO_N;
																		}
																}
																else
																{
																		if (segment.Enough)
																		{
																				lineColor = colorProCZuT;
																				labelColor = lineColor;
																				lineType = lineProCZuT;
																				uslOboz.SetUseAndColor(UslObozType.uoGrProT, lineColor);
																				lineName = objectStyle.FT_GR_CZU_PRO_T;
																		}
																		else
																		{
																				lineColor = colorProCZu;
																				labelColor = lineColor;
																				lineType = lineProCZu;
																				uslOboz.SetUseAndColor(UslObozType.uoGrPro, lineColor);
																				lineName = objectStyle.FT_GR_CZU_PRO_N;
																		}
																}
														}
												}
										}
										// The vertices are added in start-then-end order, matching
										// what AddLineObject receives for ObjectLand.
										objContur = new ObjContur(lineColor, lineType);
										objContur.X.Add(segment.BegX);
										objContur.Y.Add(segment.BegY);
										objContur.X.Add(segment.EndX);
										objContur.Y.Add(segment.EndY);
										docMapObject.objContur.Add(objContur);
										if (useObjectLand)
										{
												formGeomOL.ObjectLand.AddLineObject(lineName, NumberView4, string.Empty, segment.BegX, segment.BegY, segment.EndX, segment.EndY);
										}
										else
										{
												if (useMapInfo)
												{
														// The length label is placed at the midpoint. For
														// example, a segment from (0,0) to (6,8) is labelled
														// "10" at (3,4). ObjectLand gets the line through
														// AddLineObject and no length label from this
														// method.
														string length = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
														this.KDFormDocMapG.objMapData.objRegion.Add(docMapObject);
														this.KDFormDocMapG.SetLabelPromer(length, labelColor, (segment.BegX + segment.EndX) / 2.0, (segment.BegY + segment.EndY) / 2.0, false);
												}
												else
												{
														string length = Math.Sqrt((segment.BegX - segment.EndX) * (segment.BegX - segment.EndX) + (segment.BegY - segment.EndY) * (segment.BegY - segment.EndY)).ToString("0.##");
														this.KDFormDocMapVG.mapControl.objMapData.objRegion.Add(docMapObject);
														this.KDFormDocMapVG.mapControl.SetLabelPromer(length, labelColor, (segment.BegX + segment.EndX) / 2.0, (segment.BegY + segment.EndY) / 2.0, false);
												}
										}
								}
								// Each boundary point is styled from its own inner-contour status
								// and its CZU and pntEnough flags. The contour it belongs to can
								// then replace the drawn type with a contour symbol, in which case
								// an extra base marker is added first.
								foreach (geomPointItem point in this._points)
								{
										string pointName = string.Empty;
										string NumberView5 = string.Empty;
										Color pointPenColor;
										Color pointColor;
										Color contourPenColor = Color.Black;
										Color contourBrushColor = Color.Black;
										int pointType;
										int baseType;
										// When the point belongs to no contour, it keeps cvLine
										// and ctLand, so no contour symbol replaces its style.
										geomContourItem contour = geomContourItem.GetContourByPoint(point.Id, "");
										geomContourVid contourVid = geomContourVid.cvLine;
										if (contour != null)
										{
												contourVid = contour.cnVidContour;
										}
										geomContourType contourType = geomContourType.ctLand;
										if (contour != null)
										{
												contourType = contour.cnTypeContour;
										}
										// Points with the csInnerContour bit are drawn with the
										// Isx settings, and all other points with the Pro
										// settings. The same bit is also one of the two conditions
										// for the deleted-point handling below.
										if ((point.pntStatus & geomPointStatus.csInnerContour) == geomPointStatus.csInnerContour)
										{
												if (!point.CZU)
												{
														if (point.pntEnough)
														{
																pointPenColor = penIsxZuPT;
																pointColor = textIsxZuPT;
																pointType = typeIsxZuPT;
																uslOboz.SetUseAndColor(UslObozType.uoPointIsxT, pointPenColor);
																pointName = objectStyle.FT_PT_ZU_ISX_T;
																NumberView5 = objectStyle.FT_TEXT_PT_ZU_ISX_T;
														}
														else
														{
																pointPenColor = penIsxZuP;
																pointColor = textIsxZuP;
																pointType = typeIsxZuP;
																uslOboz.SetUseAndColor(UslObozType.uoPointIsx, pointPenColor);
																pointName = objectStyle.FT_PT_ZU_ISX_N;
																NumberView5 = objectStyle.FT_TEXT_PT_ZU_ISX_N;
														}
												}
												else
												{
														if (point.pntEnough)
														{
																pointPenColor = penIsxCZuPT;
																pointColor = textIsxCZuPT;
																pointType = typeIsxCZuPT;
																uslOboz.SetUseAndColor(UslObozType.uoPointIsxT, pointPenColor);
																pointName = objectStyle.FT_PT_CZU_ISX_T;
																NumberView5 = objectStyle.FT_TEXT_PT_CZU_ISX_T;
														}
														else
														{
																pointPenColor = penIsxCZuP;
																pointColor = textIsxCZuP;
																pointType = typeIsxCZuP;
																uslOboz.SetUseAndColor(UslObozType.uoPointIsx, pointPenColor);
																pointName = objectStyle.FT_PT_CZU_ISX_N;
																NumberView5 = objectStyle.FT_TEXT_PT_CZU_ISX_N;
														}
												}
												// baseType keeps the configured point style before
												// the contour check may change pointType. The extra
												// marker added below uses this saved style.
												baseType = pointType;
												// Only point contours (cvPoint) switch the symbol:
												// down gives 84, up gives 85 and land gives 86. On
												// this Isx side, a land point contour gets black pen
												// and brush colours and no legend entry.
												if (contourVid == geomContourVid.cvPoint)
												{
														if (contourType == geomContourType.ctDown)
														{
																contourPenColor = colorDownIsx;
																contourBrushColor = brushDownIsx;
																pointType = 84;
																uslOboz.SetUseAndColor(UslObozType.uoGrDownIsx, contourPenColor);
														}
														if (contourType == geomContourType.ctUp)
														{
																contourPenColor = colorUpIsx;
																contourBrushColor = brushUpIsx;
																pointType = 85;
																uslOboz.SetUseAndColor(UslObozType.uoGrUpIsx, contourPenColor);
														}
														if (contourType == geomContourType.ctLand)
														{
																contourPenColor = Color.Black;
																contourBrushColor = Color.Black;
																pointType = 86;
														}
												}
										}
										else
										{
												if (!point.CZU)
												{
														if (point.pntEnough)
														{
																pointPenColor = penProZuPT;
																pointColor = textProZuPT;
																pointType = typeProZuPT;
																uslOboz.SetUseAndColor(UslObozType.uoPointProT, pointPenColor);
																pointName = objectStyle.FT_PT_ZU_PRO_T;
																NumberView5 = objectStyle.FT_TEXT_PT_ZU_PRO_T;
														}
														else
														{
																pointPenColor = penProZuP;
																pointColor = textProZuP;
																pointType = typeProZuP;
																uslOboz.SetUseAndColor(UslObozType.uoPointPro, pointPenColor);
																pointName = objectStyle.FT_PT_ZU_PRO_N;
																NumberView5 = objectStyle.FT_TEXT_PT_ZU_PRO_N;
														}
												}
												else
												{
														if (point.pntEnough)
														{
																pointPenColor = penProCZuPT;
																pointColor = textProCZuPT;
																pointType = typeProCZuPT;
																uslOboz.SetUseAndColor(UslObozType.uoPointProT, pointPenColor);
																pointName = objectStyle.FT_PT_CZU_PRO_T;
																NumberView5 = objectStyle.FT_TEXT_PT_CZU_PRO_T;
														}
														else
														{
																pointPenColor = penProCZuP;
																pointColor = textProCZuP;
																pointType = typeProCZuP;
																uslOboz.SetUseAndColor(UslObozType.uoPointPro, pointPenColor);
																pointName = objectStyle.FT_PT_CZU_PRO_N;
																NumberView5 = objectStyle.FT_TEXT_PT_CZU_PRO_N;
														}
												}
												// On the Pro side a land point contour is drawn in
												// red, while down and up use the Pro fixed colours
												// and the Pro legend entries.
												baseType = pointType;
												if (contourVid == geomContourVid.cvPoint)
												{
														if (contourType == geomContourType.ctDown)
														{
																contourPenColor = colorDownPro;
																contourBrushColor = brushDownPro;
																pointType = 84;
																uslOboz.SetUseAndColor(UslObozType.uoGrDownPro, contourPenColor);
														}
														if (contourType == geomContourType.ctUp)
														{
																contourPenColor = colorUpPro;
																contourBrushColor = brushUpPro;
																pointType = 85;
																uslOboz.SetUseAndColor(UslObozType.uoGrUpPro, contourPenColor);
														}
														if (contourType == geomContourType.ctLand)
														{
																contourPenColor = Color.Red;
																contourBrushColor = Color.Red;
																pointType = 86;
														}
												}
										}
										// The id -1 stays in place until the deleted check below.
										// Only a point that is not deleted receives its number as
										// the name and its Id cast to int.
										docMapObject = new DocMapObject(string.Empty, -1L, pointType);
										// For contour symbol types, the map object gets the
										// point's radius. A second object with the saved baseType
										// and the point's own colours is added before it, so the
										// point marker and the contour symbol are both drawn.
										// After that the main object switches to the contour pen
										// colour.
										if (pointType == 84 || pointType == 85 || pointType == 86)
										{
												docMapObject.Radius = point.pntRadius;
												DocMapObject baseObject = new DocMapObject(string.Empty, -1L, baseType);
												ObjContur baseContur = new ObjContur(pointPenColor, 2, pointColor, point);
												baseContur.X.Add(point.pntX);
												baseContur.Y.Add(point.pntY);
												baseObject.ID = -1L;
												baseObject.Name = "";
												baseObject.ID = (int)point.Id;
												baseContur.Color = pointPenColor;
												baseContur.ColorLabel = pointColor;
												baseObject.objContur.Add(baseContur);
												if (useObjectLand)
												{
														formGeomOL.ObjectLand.AddPointObject(pointName, NumberView5, "", point.pntX, point.pntY);
												}
												else
												{
														if (useMapInfo)
														{
																this.KDFormDocMapG.objMapPoint.objRegion.Add(baseObject);
														}
														else
														{
																this.KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(baseObject);
														}
												}
												pointPenColor = contourPenColor;
										}
										objContur = new ObjContur(pointPenColor, 2, pointColor, point);
										objContur.X.Add(point.pntX);
										objContur.Y.Add(point.pntY);
										docMapObject.ID = -1L;
										string pointNum = point.pntNum;
										// A point counts as deleted only when it is flagged
										// pntIsDel and also lies in the inner contour. A deleted
										// project point is drawn as an ordinary point.
										bool pointDeleted = point.pntIsDel & (point.pntStatus & geomPointStatus.csInnerContour) == geomPointStatus.csInnerContour;
										// A deleted point keeps an empty name. On the MapInfo and
										// vector editors its number is drawn as a separate label
										// with the last argument true. On ObjectLand the number
										// still goes into AddPointObject, but with the
										// FT_TEXT_ZU_ISX_DEL text style.
										if (pointDeleted)
										{
												uslOboz.SetUseAndColor(UslObozType.uoPointIsxDel, pointPenColor);
												NumberView5 = objectStyle.FT_TEXT_ZU_ISX_DEL;
												if (useObjectLand)
												{
												}
												else
												{
														if (useMapInfo)
														{
																this.KDFormDocMapG.SetLabelMap(point.pntNum, pointColor, point.pntX, point.pntY, true);
														}
														else
														{
																this.KDFormDocMapVG.mapControl.SetLabelMap((long)((int)point.Id), point.pntNum, pointColor, point.pntX, point.pntY, true);
														}
												}
										}
										else
										{
												docMapObject.Name = point.pntNum;
												docMapObject.ID = (int)point.Id;
										}
										objContur.Color = pointPenColor;
										objContur.ColorLabel = pointColor;
										docMapObject.objContur.Add(objContur);
										// ObjectLand receives the style names and the number as
										// text. The other editors receive the coloured
										// DocMapObject in their point layer.
										if (useObjectLand)
										{
												formGeomOL.ObjectLand.AddPointObject(pointName, NumberView5, pointNum, point.pntX, point.pntY);
										}
										else
										{
												if (useMapInfo)
												{
														this.KDFormDocMapG.objMapPoint.objRegion.Add(docMapObject);
												}
												else
												{
														this.KDFormDocMapVG.mapControl.objMapPoint.objRegion.Add(docMapObject);
												}
										}
								}
								// This loop places the main number labels. Objects not found among
								// the source parcels are labelled whole, while objects found there
								// only label the contours the source parcel lacks. Parts are
								// checked separately against the source parcels.
								foreach (ALLObjectInfoItem obj in arrObjSel)
								{
										bool fromSource = false;
										ALLObjectInfoItem parcelObj = null;
										// FindFromSource also reports, through fromSource, whether
										// the object comes from a source parcel. That flag chooses
										// between project labels (okstKNZUP, red default) and
										// source labels (okstKNZU, black default).
										if (!this.FindFromSource(obj, this._dictSrcParcel.Values, out fromSource, out parcelObj))
										{
												double centerX = obj.CenterX;
												double centerY = obj.CenterY;
												// Labels are placed only for objects that have
												// points. An object without geometry gets no
												// vellenixl number label.
												if (geomPointItem.GetObjectPoints(obj.Id, true).Length != 0)
												{
														if (!fromSource)
														{
																uslOboz.SetUseAndColor(UslObozType.uoOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
																if (useObjectLand)
																{
																		formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, this.GetKN1(obj.oksVellenixlNumber), centerX, centerY);
																}
																else
																{
																		if (useMapInfo)
																		{
																				this.KDFormDocMapG.SetLabelMap(this.GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), centerX, centerY, false);
																		}
																		else
																		{
																				this.KDFormDocMapVG.mapControl.SetLabelMap(-obj.Id, this.GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), centerX, centerY, false);
																		}
																}
														}
														else
														{
																uslOboz.SetUseAndColor(UslObozType.uoOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
																if (useObjectLand)
																{
																		formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, this.GetKN1(obj.oksVellenixlNumber), centerX, centerY);
																}
																else
																{
																		if (useMapInfo)
																		{
																				this.KDFormDocMapG.SetLabelMap(this.GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), centerX, centerY, false);
																		}
																		else
																		{
																				this.KDFormDocMapVG.mapControl.SetLabelMap(-obj.Id, this.GetKN1(obj.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), centerX, centerY, false);
																		}
																}
														}
														// Contour numbers are shown only when the object has
														// more than one main contour, because a single
														// contour is already covered by the object label.
														// cnNumberView1 receives the contour count.
														geomContourItem[] contourList = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnMain, this.GetKN1(obj.oksVellenixlNumber));
														if (contourList.Length > 1)
														{
																foreach (geomContourItem contour in contourList)
																{
																		if (!fromSource)
																		{
																				uslOboz.SetUseAndColor(UslObozType.uoContOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
																				if (useObjectLand)
																				{
																						formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, contour.cnNumberView1(contourList.Length), contour.CenterX, contour.CenterY);
																				}
																				else
																				{
																						if (useMapInfo)
																						{
																								this.KDFormDocMapG.SetLabelMap(contour.cnNumberView1(contourList.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
																						}
																						else
																						{
																								this.KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, contour.cnNumberView1(contourList.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
																						}
																				}
																		}
																		else
																		{
																				uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
																				if (useObjectLand)
																				{
																						formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, contour.cnNumberView1(contourList.Length), contour.CenterX, contour.CenterY);
																				}
																				else
																				{
																						if (useMapInfo)
																						{
																								this.KDFormDocMapG.SetLabelMap(contour.cnNumberView1(contourList.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
																						}
																						else
																						{
																								this.KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, contour.cnNumberView1(contourList.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
																						}
																				}
																		}
																}
														}
												}
										}
										else
										{
												// For an object that matches a source parcel, its
												// contours are compared with the parcel's contours
												// by cnNumberRecord. Only contours whose record
												// number is missing from the parcel get a label, and
												// only when the object has more than one contour.
												geomContourItem[] contours = geomContourItem.GetContourList(obj.Id, geomContourTypeObject.cnMain, this.GetKN1(obj.oksVellenixlNumber));
												geomContourItem[] srcContours = geomContourItem.GetContourList(parcelObj.Id, geomContourTypeObject.cnMain, this.GetKN1(parcelObj.oksVellenixlNumber));
												if (contours.Length > 1)
												{
														foreach (geomContourItem contour in contours)
														{
																bool found = false;
																foreach (geomContourItem srcContour in srcContours)
																{
																		if (contour.cnNumberRecord == srcContour.cnNumberRecord)
																		{
																				found = true;
																		}
																}
																if (!found)
																{
																		if (!fromSource)
																		{
																				uslOboz.SetUseAndColor(UslObozType.uoContOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red));
																				if (useObjectLand)
																				{
																						formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_PRO, contour.cnNumberView1(contours.Length), contour.CenterX, contour.CenterY);
																				}
																				else
																				{
																						if (useMapInfo)
																						{
																								this.KDFormDocMapG.SetLabelMap(contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
																						}
																						else
																						{
																								this.KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red), contour.CenterX, contour.CenterY, false);
																						}
																				}
																		}
																		else
																		{
																				uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
																				if (useObjectLand)
																				{
																						formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_ZU_ISX, contour.cnNumberView1(contours.Length), contour.CenterX, contour.CenterY);
																				}
																				else
																				{
																						if (useMapInfo)
																						{
																								this.KDFormDocMapG.SetLabelMap(contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
																						}
																						else
																						{
																								this.KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, false);
																						}
																				}
																		}
																}
														}
												}
										}
										// Parts are checked one by one, so a part absent from the
										// source parcels is labelled even when its object matched.
										// A part is labelled only when it has points. In the
										// vector editor the label id is the negated part id, just
										// as objects use the negated object id.
										foreach (ALLObjPartInfoItem part in obj.GetPartList())
										{
												bool partFromSource = false;
												if (!this.FindPartFromSource(part, this._dictSrcParcel.Values, out partFromSource))
												{
														if (geomPointItem.GetObjectPartPoints(part.Id, true).Length != 0)
														{
																if (!partFromSource)
																{
																		uslOboz.SetUseAndColor(UslObozType.uoCOKSPro, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red));
																		if (useObjectLand)
																		{
																				// Part labels read "<vellenixl number>/<part record
																				// number>".
																				formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_CZU_PRO, this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
																		}
																		else
																		{
																				if (useMapInfo)
																				{
																						this.KDFormDocMapG.SetLabelMap(this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
																				}
																				else
																				{
																						this.KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red), part.CenterX, part.CenterY, false);
																				}
																		}
																}
																else
																{
																		uslOboz.SetUseAndColor(UslObozType.uoCOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
																		if (useObjectLand)
																		{
																				formGeomOL.ObjectLand.AddTextObject(objectStyle.FT_TEXT_CZU_ISX, this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
																		}
																		else
																		{
																				if (useMapInfo)
																				{
																						this.KDFormDocMapG.SetLabelMap(this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);
																				}
																				else
																				{
																						this.KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, this.GetKN1(obj.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, false);
																				}
																		}
																}
														}
												}
										}
								}
								// Every source parcel is labelled in source style: the parcel
								// number, its contour numbers when there is more than one contour,
								// and each part that has points. srcDeleted is passed as the
								// deleted flag of these labels and switches ObjectLand to the DEL
								// text styles.
								foreach (ALLObjectInfoItem src in this._dictSrcParcel.Values)
								{
										double centerX = src.CenterX;
										double centerY = src.CenterY;
										if (geomPointItem.GetObjectPoints(src.Id, true).Length != 0)
										{
												uslOboz.SetUseAndColor(UslObozType.uoOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
												if (useObjectLand)
												{
														string NumberView6 = (!srcDeleted) ? objectStyle.FT_TEXT_ZU_ISX : objectStyle.FT_TEXT_ZU_ISX_DEL;
														formGeomOL.ObjectLand.AddTextObject(NumberView6, this.GetKN1(src.oksVellenixlNumber), centerX, centerY);
												}
												else
												{
														if (useMapInfo)
														{
																this.KDFormDocMapG.SetLabelMap(this.GetKN1(src.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), centerX, centerY, srcDeleted);
														}
														else
														{
																this.KDFormDocMapVG.mapControl.SetLabelMap(-src.Id, this.GetKN1(src.oksVellenixlNumber), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), centerX, centerY, srcDeleted);
														}
												}
												geomContourItem[] contours = geomContourItem.GetContourList(src.Id, geomContourTypeObject.cnMain, this.GetKN1(src.oksVellenixlNumber));
												if (contours.Length > 1)
												{
														foreach (geomContourItem contour in contours)
														{
																uslOboz.SetUseAndColor(UslObozType.uoContOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black));
																if (useObjectLand)
																{
																		string NumberView7 = (!srcDeleted) ? objectStyle.FT_TEXT_ZU_ISX : objectStyle.FT_TEXT_ZU_ISX_DEL;
																		formGeomOL.ObjectLand.AddTextObject(NumberView7, contour.cnNumberView1(contours.Length), contour.CenterX, contour.CenterY);
																}
																else
																{
																		if (useMapInfo)
																		{
																				this.KDFormDocMapG.SetLabelMap(contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, srcDeleted);
																		}
																		else
																		{
																				this.KDFormDocMapVG.mapControl.SetLabelMap(-2147483648L, contour.cnNumberView1(contours.Length), this.GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black), contour.CenterX, contour.CenterY, srcDeleted);
																		}
																}
														}
												}
										}
										foreach (ALLObjPartInfoItem part in src.GetPartList())
										{
												if (geomPointItem.GetObjectPartPoints(part.Id, true).Length != 0)
												{
														uslOboz.SetUseAndColor(UslObozType.uoCOKSIsx, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black));
														if (useObjectLand)
														{
																string NumberView8 = (!srcDeleted) ? objectStyle.FT_TEXT_CZU_ISX : objectStyle.FT_TEXT_ZU_ISX_DEL;
																formGeomOL.ObjectLand.AddTextObject(NumberView8, this.GetKN1(src.oksVellenixlNumber) + "/" + part.oksNumberRecord, part.CenterX, part.CenterY);
														}
														else
														{
																if (useMapInfo)
																{
																		this.KDFormDocMapG.SetLabelMap(this.GetKN1(src.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, srcDeleted);
																}
																else
																{
																		this.KDFormDocMapVG.mapControl.SetLabelMap(-part.Id, this.GetKN1(src.oksVellenixlNumber) + "/" + part.oksNumberRecord, this.GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black), part.CenterX, part.CenterY, srcDeleted);
																}
														}
												}
										}
								}
								// A first page number of 0 becomes an empty string. Any other
								// value is passed to DOCX_GeoBuildingPlan_NMP as text, and
								// pageSuffix is appended to PageNum.
								string firstPage = (FistPageNum != 0) ? FistPageNum.ToString() : "";
								string pageSuffix = "";
								string bookmark;
								if (useObjectLand)
								{
										formGeomOL.Text = "Настройка печати - Схема геодезических построений";
										formGeomOL.PrintUO = _mp.UO;
										// The user sets up and renders the map in this modal
										// dialog. Closing with anything but OK returns false
										// without touching the document.
										if (formGeomOL.ShowDialog() == DialogResult.OK)
										{
												int format = formGeomOL.ReturnMap.Format;
												int fileIndex = 0;
												// Only the first output file receives markbeg, and
												// later files get false. The last argument of each
												// call is true only for the final file, which is
												// found by comparing its index with the file count.
												bool mark = markbeg;
												foreach (string file in formGeomOL.ReturnMap.File)
												{
														fileIndex++;
														// Bookmarks are numbered by the caller's index and
														// the 1-based file position. For example, index 2
														// with three files gives POSTROENIE2_1,
														// POSTROENIE2_2 and POSTROENIE2_3.
														bookmark = "POSTROENIE" + index.ToString() + "_" + fileIndex.ToString();
														// The ObjectLand path passes the caller's markend
														// through and uses one map scale for all files. The
														// MapInfo path takes a separate scale per file from
														// ReturnMap.Scale.
														this.DOCX_GeoBuildingPlan_NMP(document, format, formGeomOL.PathMapLocal, file, firstPage, PageNum.ToString() + pageSuffix, Convert.ToString(formGeomOL.MapScale), dir, bookmark, uslOboz, formGeomOL.ReturnMap.File.Count > 1, fileIndex, _mp.UO, mark, markend, last, formGeomOL.ReturnMap.File.Count == fileIndex, eonnum);
														mark = false;
												}
												return true;
										}
										return false;
								}
								else
								{
										if (useMapInfo)
										{
												// ReturnMap is replaced with a new ImageMapFile
												// before the dialog opens, so the file list read
												// after OK holds only what this dialog produced.
												this.KDFormDocMapG.FormatEdit = true;
												this.KDFormDocMapG.Text = "Настройка печати - Схема геодезических построений";
												this.KDFormDocMapG.Used = false;
												this.KDFormDocMapG.ReturnMap = new ImageMapFile();
												this.KDFormDocMapG.PrintUO = _mp.UO;
												if (this.KDFormDocMapG.ShowDialog() == DialogResult.OK)
												{
														int formatSize = this.KDFormDocMapG.FormatSize;
														int fileIndex = 0;
														bool mark = markbeg;
														foreach (string file in this.KDFormDocMapG.ReturnMap.File)
														{
																fileIndex++;
																bookmark = "POSTROENIE" + index.ToString() + "_" + fileIndex.ToString();
																// Scale[fileIndex - 1] turns the 1-based file
																// counter back into a list index. Unlike the
																// ObjectLand path, markend is passed as true here.
																this.DOCX_GeoBuildingPlan_NMP(document, formatSize, this.KDFormDocMapG.KDMapInfo.PathMapLocal, file, firstPage, PageNum.ToString() + pageSuffix, this.KDFormDocMapG.ReturnMap.Scale[fileIndex - 1], dir, bookmark, uslOboz, this.KDFormDocMapG.ReturnMap.File.Count > 1, fileIndex, _mp.UO, mark, true, last, this.KDFormDocMapG.ReturnMap.File.Count == fileIndex, eonnum);
																mark = false;
														}
														return true;
												}
												return false;
										}
										else
										{
												this.KDFormDocMapVG.Text = "Настройка печати - Схема геодезических построений";
												this.KDFormDocMapVG.mapControl.LSetup = lSetup;
												this.KDFormDocMapVG.mapControl.PrintUO = _mp.UO;
												this.KDFormDocMapVG.mapControl.ReturnMap = new ImageMapFile();
												// With exactly one selected object, its id is given
												// to the vector map control. With several selected
												// objects, objectId is left as it was.
												if (arrObjSel.Length == 1)
												{
														this.KDFormDocMapVG.mapControl.objectId = arrObjSel[0].Id;
												}
												if (this.KDFormDocMapVG.ShowDialog() == DialogResult.OK)
												{
														int format = this.KDFormDocMapVG.mapControl.ReturnMap.Format;
														int fileIndex = 0;
														bool mark = markbeg;
														foreach (string file in this.KDFormDocMapVG.mapControl.ReturnMap.File)
														{
																fileIndex++;
																bookmark = "POSTROENIE" + index.ToString() + "_" + fileIndex.ToString();
																this.DOCX_GeoBuildingPlan_NMP(document, format, this.KDFormDocMapVG.PathMapLocal, file, firstPage, PageNum.ToString() + pageSuffix, Convert.ToString(this.KDFormDocMapVG.MapScale), dir, bookmark, uslOboz, this.KDFormDocMapVG.mapControl.ReturnMap.File.Count > 1, fileIndex, _mp.UO, mark, true, last, this.KDFormDocMapVG.mapControl.ReturnMap.File.Count == fileIndex, eonnum);
																mark = false;
														}
														return true;
												}
												return false;
										}
								}
						}
						catch (Exception ex)
						{
								// ex.Message is appended after a line break. The method then
								// returns false, and the finally block below still runs.
								MessageBox.Show("Ошибка при выводе схемы геодезических построений." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return false;
						}
						finally
						{
								// The MapInfo form is disposed and the field cleared on every
								// exit, whether the result is OK, cancel or an error.
								if (this.KDFormDocMapG != null)
								{
										if (this.KDFormDocMapG != null)
										{
												this.KDFormDocMapG.Dispose();
										}
										this.KDFormDocMapG = null;
								}
								// The vector form is disposed only when _mp.Tabl11 is false, or
								// index is not 0, or disposeMap is set. For index 0 with Tabl11
								// set, the form stays in KDFormDocMapVG after the method returns.
								if ((this.KDFormDocMapVG != null && !_mp.Tabl11) || index != 0 || disposeMap)
								{
										if (this.KDFormDocMapVG != null)
										{
												this.KDFormDocMapVG.Dispose();
										}
										this.KDFormDocMapVG = null;
								}
						}
				}
		}
}
