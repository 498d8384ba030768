/*
 * Builds a location diagram of the selected objects and writes it into a DOCX document. Segments,
 * points and contours are read from geometry storage and styled from setup parameters, then loaded
 * into one of three map editors chosen by two flags. The chosen editor opens as a modal
 * print-setup dialog. Each image file it returns becomes one sheet through
 * DOCX_GeoBuildingPlan_NMPConstruction1. Every styling choice is also recorded in a UslOboz
 * instance through SetUseAndColor, and that instance is handed to every sheet. The method uses the
 * class fields _points, _segments, _segmentszu and _dictSrcParcel, and returns true only when the
 * dialog is confirmed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Novacode;
using kiCommonType;
using aldeLia;
using garveRo;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Task = System.Threading.Tasks.Task;

namespace norviVo
{
    public partial class PrintObjOKS9
    {
		/// <summary>
		/// Схема расположения З/У - альтернативный вариант
		/// </summary>
		/// <param name="uncompleted">В генплан</param>
		/// <param name="html">В html</param>
		/// <param name="htmlfile">Указатель на хтмл документ</param>
		/// <param name="document">Указатель на документ</param>
		/// <param name="arrObjSel">Массив объектов</param>
		/// <param name="_cb">Список выбранных типов источников</param>
		/// <param name="_mp">Состав РИ ОКС</param>
		/// <param name="FistPageNum">Начальный номер страницы</param>
		/// <param name="NumPage">Количество заполняемых страниц в текущем разделе</param>
		/// <param name="dir">Директория для размещения документа</param>
		/// <param name="index">Номер чертежа</param>
		/// <param name="markbeg">Ставить ли номер листа слева</param>
		/// <param name="markend">Ставить ли номер листа справа</param>
		/// <param name="last">Последний лист</param>
		/// <param name="insertbreak">Вставлять ли разрыв</param>
		public bool DOCX_PrintPositionDataMPConstruction(bool uncompleted, bool html, HTMLFile htmlfile, 
			DocX document, string template, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, 
			OKSSostavTP _mp, int FistPageNum, int NumPage, string dir, int index, bool markbeg, bool markend,
			bool last, bool insertbreak, string eonnum)
		{
			bool flSources = _mp.AllSrc;
			// Each branch below calls SetUseAndColor on this object with a type and a colour. The
			// object then travels with every generated sheet, so whatever was recorded here is
			// passed on with the diagram.
			UslOboz uo = new UslOboz();
			// These two flags decide which editor receives the geometry. FlagObjLand is checked
			// first and wins over FlagGeomMI; when both are false, the _formGeom editor is used.
			// Each later add or label step repeats the same three-way choice, so the three
			// branches have to stay in step.
			bool FlagGeomMI =  MI.CheckMapInfo();
			bool FlagObjLand = MI.GetUseObjectLand();

            //переменная сообщающая о странной ситуации, когда выбранный объект удален из src
		    bool mistake = false;

	        // _points and _segments are class-level lists shared with InitPointsSegmentsMP. They
	        // are emptied here so that geometry from an earlier call is not drawn again.
	        _points.Clear();
            _segments.Clear();

            // _formGeomMI and _formGeomMP are always constructed, whichever editor is used.
            // _formGeomOL is only built when FlagObjLand is set, so every access to it sits behind
            // that flag.
            _formGeomMI _formGeomMI = new _formGeomMI(arrObjSel);
			_formGeom _formGeomMP  = new _formGeom(arrObjSel);
			ObjectStyle objStyle = new ObjectStyle();
			_formGeomOL _formGeomOL = null;
			// arrObjSel[0] is read here, before the try block. An empty array therefore throws to
			// the caller instead of reaching the error message box below. The label setup file
			// path is the parent's document directory, a backslash, the parent Id and ".xml".
			LabelSetup lSetup = new LabelSetup(arrObjSel[0].FileParent.GetDocDir(true) + "\\" + arrObjSel[0].FileParent.Id + ".xml");

            //Если выбрана СХЕМА НА ЛК - ИСПОЛНЯЕМ ЭТОТ БЛОК
            if (FlagObjLand)
			{
				// The object-land editor is given the style read from the base before it is
				// created. It runs in preview mode and takes the first object's parent directory.
				SetObjectStyleFromBase(objStyle);
				_formGeomOL = new _formGeomOL(arrObjSel[0].FileParent.flDir, objStyle);
				_formGeomOL.Preview = true;
			}
			else //Если выбрана СХЕМА - ПОДГОТОВКА ДАННЫХ
				if (FlagGeomMI)
				{
				    // The MapInfo-based editor gets the same directory as its server, with the
				    // grid hidden, map size 4 and SXM switched on.
				    _formGeomMI._server = arrObjSel[0].FileParent.flDir;
					_formGeomMI.VisibleGrid = false;
					_formGeomMI.MapSize = 4;
					_formGeomMI.SXM = true;
				}
				else
				{
					// The default editor only needs the directory and the preview flag on its map
					// control.
					_formGeomMP.PathServer = arrObjSel[0].FileParent.flDir;
				    _formGeomMP.mapControl._preview = true;
				}

            DocMapObject dmo;
			ObjContur cntr;
			try
			{
				// InitLinksParcel runs before the geometry is loaded. Both calls take the same
				// selection, and everything from here to the return depends on what they place in
				// the class fields.
				InitLinksParcel(arrObjSel);

                //Выбираем из хранилища все геометрические данные для данного типа чертежа
                InitPointsSegmentsMP(false, arrObjSel);

				//Цвета линий
				Color okspIsxZuT = GetColorFromParam(SetupParams.GetValue("okspIsxZuT"), Color.Black);
				// Each line style is read as a pair, a colour and a line type, under keys that
				// differ only in their prefix. The second argument is the fallback: black for
				// initial (Isx) lines, red for project (Pro) lines, and line type 1.
				int okscbIsxZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZuT"), 1);

				Color okspIsxZu = GetColorFromParam(SetupParams.GetValue("okspIsxZu"), Color.Black);
				int okscbIsxZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxZu"), 1);

				Color okspIsxCZuT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT"), Color.Black);
				int okscbIsxCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZuT"), 1);

				Color okspIsxCZu = GetColorFromParam(SetupParams.GetValue("okspIsxCZu"), Color.Black);
				int okscbIsxCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbIsxCZu"), 1);

				Color okspProZuT = GetColorFromParam(SetupParams.GetValue("okspProZuT"), Color.Red);
				int okscbProZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProZuT"), 1);

				Color okspProZu = GetColorFromParam(SetupParams.GetValue("okspProZu"), Color.Red);
				int okscbProZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProZu"), 1);

				Color okspProCZuT = GetColorFromParam(SetupParams.GetValue("okspProCZuT"), Color.Red);
				int okscbProCZuT = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZuT"), 1);

				Color okspProCZu = GetColorFromParam(SetupParams.GetValue("okspProCZu"), Color.Red);
				int okscbProCZu = GetTypeLineFromParam(SetupParams.GetValue("okscbProCZu"), 1);

				Color okspKK = GetColorFromParam(SetupParams.GetValue("okspKK"), Color.Black);
				int okscbKK = GetTypeLineFromParam(SetupParams.GetValue("okscbKK"), 1);

				// The colours for DownZU and Вынесенный contours are fixed here rather than read
				// from settings. The S variants are used for Вынесенный contours.
				Color okspIsxGrD = Color.Black;
				Color okspIsxGrU = Color.Black;
				Color okspProGrD = Color.Red;
				Color okspProGrU = Color.Red;
				Color okspIsxGrDS = Color.Blue;
				Color okspIsxGrUS = Color.Blue;
				Color okspProGrDS = Color.Red;
				Color okspProGrUS = Color.Red;

				// Point styles come in triples. The okstp key is the point colour, the okst key is
				// the label colour, and okscb is the point type, which falls back to 6.
				Color okspIsxZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT"), Color.Black);
				Color okstIsxZuPT = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT"), Color.Black);
				int okscbIsxZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuPT"), 6);

				Color okspIsxZuP = GetColorFromParam(SetupParams.GetValue("okspIsxZuP"), Color.Black);
				Color okstIsxZuP = GetColorFromParam(SetupParams.GetValue("okstIsxZuP"), Color.Black);
				int okscbIsxZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxZuP"), 6);

				Color okspIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT"), Color.Black);
				Color okstIsxCZuPT = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT"), Color.Black);
				int okscbIsxCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuPT"), 6);

				Color okspIsxCZuP = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP"), Color.Black);
				Color okstIsxCZuP = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP"), Color.Black);
				int okscbIsxCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbIsxCZuP"), 6);

				Color okspProZuPT = GetColorFromParam(SetupParams.GetValue("okspProZuPT"), Color.Black);
				Color okstProZuPT = GetColorFromParam(SetupParams.GetValue("okstProZuPT"), Color.Black);
				int okscbProZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProZuPT"), 6);

				Color okspProZuP = GetColorFromParam(SetupParams.GetValue("okspProZuP"), Color.Black);
				Color okstProZuP = GetColorFromParam(SetupParams.GetValue("okstProZuP"), Color.Black);
				int okscbProZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProZuP"), 6);

				Color okspProCZuPT = GetColorFromParam(SetupParams.GetValue("okspProCZuPT"), Color.Black);
				Color okstProCZuPT = GetColorFromParam(SetupParams.GetValue("okstProCZuPT"), Color.Black);
				int okscbProCZuPT = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuPT"), 6);

				Color okspProCZuP = GetColorFromParam(SetupParams.GetValue("okspProCZuP"), Color.Black);
				Color okstProCZuP = GetColorFromParam(SetupParams.GetValue("okstProCZuP"), Color.Black);
				int okscbProCZuP = GetTypePointFromParam(SetupParams.GetValue("okscbProCZuP"), 6);

				// Each segment becomes its own DocMapObject with a two-vertex contour. The
				// segment's status, the type of contour at its begin point, and its CZU and Enough
				// flags together pick its colour, line type, UslOboz entry and object-land style
				// name.
				foreach (geomSegmentItem _s in _segments)
				{
					string strTypeObject = string.Empty;

					string strText = string.Empty;
					// The map object type passed here is 1. strText is set to the initial-zone
					// text style for every segment, project segments included.
					dmo = new DocMapObject(string.Empty, -1, 1);
					strText = objStyle.FT_TEXT_ZU_ISX;
					// Only the Isx bit of segStatus is tested, so any status without that bit is
					// drawn as project.
					if ((_s.segStatus & geomSegmentStatus.Isx) == geomSegmentStatus.Isx)
					{
						// The contour is looked up through the segment's begin point. When no
						// contour is found, the type stays Внутренний and the segment falls to the
						// default case.
						geomContourItem _c = geomContourItem.GetContourByPoint(_s.segBegPointId);
						geomContourType _cType = geomContourType.Внутренний;
						if (_c != null) _cType = _c.cnTypeContour;
						switch (_cType)
						{
							case geomContourType.DownZU:
								// Contours of type DownZU and Вынесенный get fixed line types 84
								// and 85 and leave strTypeObject empty. The object-land editor
								// therefore receives an empty type name for them.
								cntr = new ObjContur(okspIsxGrD, 84);
								uo.SetUseAndColor(UslObozType.uoGrDownIsx, okspIsxGrD);
								break;
							case geomContourType.Вынесенный:
								cntr = new ObjContur(okspIsxGrDS, 85);
								uo.SetUseAndColor(UslObozType.uoGrUpIsx, okspIsxGrDS);
								break;
							default:
							{
								// In the default case there are four combinations, CZU or not and
								// Enough or not. Both Enough variants record the T legend type,
								// and both non-Enough variants record the plain type.
								if (!_s.CZU)
								{
									if (_s.Enough)
									{
										cntr = new ObjContur(okspIsxZuT, okscbIsxZuT);
										uo.SetUseAndColor(UslObozType.uoGrIsxT, okspIsxZuT);
										strTypeObject = objStyle.FT_GR_ZU_ISX_T;
									}
									else
									{
										cntr = new ObjContur(okspIsxZu, okscbIsxZu);
										uo.SetUseAndColor(UslObozType.uoGrIsx, okspIsxZu);
										strTypeObject = objStyle.FT_GR_ZU_ISX_N;
									}
								}
								else
								{
									if (_s.Enough)
									{
										cntr = new ObjContur(okspIsxCZuT, okscbIsxCZuT);
										uo.SetUseAndColor(UslObozType.uoGrIsxT, okspIsxCZuT);
										strTypeObject = objStyle.FT_GR_CZU_ISX_T;
									}
									else
									{
										cntr = new ObjContur(okspIsxCZu, okscbIsxCZu);
										uo.SetUseAndColor(UslObozType.uoGrIsx, okspIsxCZu);
										strTypeObject = objStyle.FT_GR_CZU_ISX_N;
									}
								}
								break;
							}
						}
					}
					else
					{
						// The project branch mirrors the initial one, using the Pro colours and
						// the Down/Up Pro legend types.
						geomContourItem _c = geomContourItem.GetContourByPoint(_s.segBegPointId);
						geomContourType _cType = geomContourType.Внутренний;
						if (_c != null) _cType = _c.cnTypeContour;
						switch (_cType)
						{
							case geomContourType.DownZU:
								cntr = new ObjContur(okspProGrD, 84);
								uo.SetUseAndColor(UslObozType.uoGrDownPro, okspProGrD);
								break;
							case geomContourType.Вынесенный:
								cntr = new ObjContur(okspProGrDS, 85);
								uo.SetUseAndColor(UslObozType.uoGrUpPro, okspProGrDS);
								break;
							default:
								if (!_s.CZU)
								{
									if (_s.Enough)
									{
										cntr = new ObjContur(okspProZuT, okscbProZuT);
										uo.SetUseAndColor(UslObozType.uoGrProT, okspProZuT);
										strTypeObject = objStyle.FT_GR_ZU_PRO_T;
									}
									else
									{
										cntr = new ObjContur(okspProZu, okscbProZu);
										uo.SetUseAndColor(UslObozType.uoGrPro, okspProZu);
										strTypeObject = objStyle.FT_GR_ZU_PRO_N;
									}
								}
								else
								{
									if (_s.Enough)
									{
										cntr = new ObjContur(okspProCZuT, okscbProCZuT);
										uo.SetUseAndColor(UslObozType.uoGrProT, okspProCZuT);
										strTypeObject = objStyle.FT_GR_CZU_PRO_T;
									}
									else
									{
										cntr = new ObjContur(okspProCZu, okscbProCZu);
										uo.SetUseAndColor(UslObozType.uoGrPro, okspProCZu);
										strTypeObject = objStyle.FT_GR_CZU_PRO_N;
									}
								}
								break;
						}
					}

					// Example: a segment from (10,20) to (30,40) gives a contour with X = [10,30]
					// and Y = [20,40].
					cntr.X.Add(_s.BegX);
					cntr.Y.Add(_s.BegY);
					cntr.X.Add(_s.EndX);
					cntr.Y.Add(_s.EndY);
					dmo.objContur.Add(cntr);
					// The object-land editor receives the raw coordinates and style names. The
					// other two editors receive the prepared DocMapObject added to their region
					// list.
					if (FlagObjLand)
					{
						_formGeomOL.ObjectLand.AddLineObject(strTypeObject, strText, String.Empty, _s.BegX, _s.BegY, _s.EndX, _s.EndY);
					}
					else
						if (FlagGeomMI)
						{
							_formGeomMI.objMapData.objRegion.Add(dmo);
						}
						else
						{
							_formGeomMP.mapControl.objMapData.objRegion.Add(dmo);
						}
				}

				//********************************** ОГРАНИЧИВАЮЩИЕ СЕГМЕНТЫ ЗУ ************************************

				foreach (geomSegmentItem _s in _segmentszu)
				{
					string strTypeObject = string.Empty;

					string strText = string.Empty;
					dmo = new DocMapObject(string.Empty, -1, 1);
					strText = objStyle.FT_TEXT_ZU_ISX;
					cntr = new ObjContur(okspKK, okscbKK);
					strTypeObject = objStyle.FT_GR_ZU_ISX_T;
					cntr.X.Add(_s.BegX);
					cntr.Y.Add(_s.BegY);
					cntr.X.Add(_s.EndX);
					cntr.Y.Add(_s.EndY);
					dmo.objContur.Add(cntr);

					if (FlagObjLand)
					{
						_formGeomOL.ObjectLand.AddLineObject(strTypeObject, strText, String.Empty, _s.BegX, _s.BegY, _s.EndX, _s.EndY);
					}
					else
						if (FlagGeomMI)
						{
							_formGeomMI.objMapData.objRegion.Add(dmo);
						}
						else
						{
							_formGeomMP.mapControl.objMapData.objRegion.Add(dmo);
						}
				}

				// Points are styled the same way as segments. After that, a point on a Захват
				// contour has its style replaced according to the contour type.
				foreach (geomPointItem _p in _points)
				{
					string strTypeObject = String.Empty;
					string strTypeText = string.Empty;
					Color pointColor;
					Color labelColor;
					int pointType;
					bool flISX = false;

					// When no contour contains the point, its Vid stays Нет and its type stays
					// Внутренний. Such a point keeps its configured style.
					geomContourItem _c = geomContourItem.GetContourByPoint(_p.Id);
					geomContourVid _cVid = geomContourVid.Нет;
					if (_c != null) _cVid = _c.cnVidContour;
					geomContourType _cType = geomContourType.Внутренний;
					if (_c != null) _cType = _c.cnTypeContour;

					if ((_p.pntStatus & geomPointStatus.Isx) == geomPointStatus.Isx)
					{
						flISX = true;
						if (!_p.CZU)
						{
							if (_p.pntEnough)
							{
								pointColor = okspIsxZuPT;
								labelColor = okstIsxZuPT;
								pointType = okscbIsxZuPT;
								uo.SetUseAndColor(UslObozType.uoPointIsxT, pointColor);
								strTypeObject = objStyle.FT_PT_ZU_ISX_T;
								strTypeText = objStyle.FT_TEXT_PT_ZU_ISX_T;
							}
							else
							{
								pointColor = okspIsxZuP;
								labelColor = okstIsxZuP;
								pointType = okscbIsxZuP;
								uo.SetUseAndColor(UslObozType.uoPointIsx, pointColor);
								strTypeObject = objStyle.FT_PT_ZU_ISX_N;
								strTypeText = objStyle.FT_TEXT_PT_ZU_ISX_N;
							}
						}
						else
						{
							if (_p.pntEnough)
							{
								pointColor = okspIsxCZuPT;
								labelColor = okstIsxCZuPT;
								pointType = okscbIsxCZuPT;
								uo.SetUseAndColor(UslObozType.uoPointIsxT, pointColor);
								strTypeObject = objStyle.FT_PT_CZU_ISX_T;
								strTypeText = objStyle.FT_TEXT_PT_CZU_ISX_T;
							}
							else
							{
								pointColor = okspIsxCZuP;
								labelColor = okstIsxCZuP;
								pointType = okscbIsxCZuP;
								uo.SetUseAndColor(UslObozType.uoPointIsx, pointColor);
								strTypeObject = objStyle.FT_PT_CZU_ISX_N;
								strTypeText = objStyle.FT_TEXT_PT_CZU_ISX_N;
							}
						}

						// Inside a Захват contour, Внутренний points become black type 86, DownZU
						// points become type 84 and Вынесенный points become type 85. Only the
						// last two add a legend entry. Any other contour type keeps the configured
						// style.
						if (_cVid == geomContourVid.Захват)
						{
							switch (_cType)
							{
								case geomContourType.Внутренний:
									pointColor = Color.Black;
									labelColor = Color.Black;
									pointType = 86;
									break;
								case geomContourType.DownZU:
									pointColor = okspIsxGrD;
									labelColor = okspIsxGrU;
									pointType = 84;
									uo.SetUseAndColor(UslObozType.uoGrDownIsx, pointColor);
									break;
								case geomContourType.Вынесенный:
									pointColor = okspIsxGrDS;
									labelColor = okspIsxGrUS;
									pointType = 85;
									uo.SetUseAndColor(UslObozType.uoGrUpIsx, pointColor);
									break;
							}
						}
					}
					else
					{
						//Проект
						flISX = false;
						// Project points follow the same four-way choice as initial points, using
						// the Pro colours and legend types.
						if (!_p.CZU)
						{
							if (_p.pntEnough)
							{
								pointColor = okspProZuPT;
								labelColor = okstProZuPT;
								pointType = okscbProZuPT;
								uo.SetUseAndColor(UslObozType.uoPointProT, pointColor);
								strTypeObject = objStyle.FT_PT_ZU_PRO_T;
								strTypeText = objStyle.FT_TEXT_PT_ZU_PRO_T;
							}
							else
							{
								pointColor = okspProZuP;
								labelColor = okstProZuP;
								pointType = okscbProZuP;
								uo.SetUseAndColor(UslObozType.uoPointPro, pointColor);
								strTypeObject = objStyle.FT_PT_ZU_PRO_N;
								strTypeText = objStyle.FT_TEXT_PT_ZU_PRO_N;
							}
						}
						else
						{
							if (_p.pntEnough)
							{
								pointColor = okspProCZuPT;
								labelColor = okstProCZuPT;
								pointType = okscbProCZuPT;
								uo.SetUseAndColor(UslObozType.uoPointProT, pointColor);
								strTypeObject = objStyle.FT_PT_CZU_PRO_T;
								strTypeText = objStyle.FT_TEXT_PT_CZU_PRO_T;
							}
							else
							{
								pointColor = okspProCZuP;
								labelColor = okstProCZuP;
								pointType = okscbProCZuP;
								uo.SetUseAndColor(UslObozType.uoPointPro, pointColor);
								strTypeObject = objStyle.FT_PT_CZU_PRO_N;
								strTypeText = objStyle.FT_TEXT_PT_CZU_PRO_N;
							}
						}

						// Inside a Захват contour, project Внутренний points become red type 86.
						// DownZU and Вынесенный points take the fixed project colours.
						if (_cVid == geomContourVid.Захват)
						{
							switch (_cType)
							{
								case geomContourType.Внутренний:
									pointColor = Color.Red;
									labelColor = Color.Red;
									pointType = 86;
									break;
								case geomContourType.DownZU:
									pointColor = okspProGrD;
									labelColor = okspProGrU;
									pointType = 84;
									uo.SetUseAndColor(UslObozType.uoGrDownPro, pointColor);
									break;
								case geomContourType.Вынесенный:
									pointColor = okspProGrDS;
									labelColor = okspProGrUS;
									pointType = 85;
									uo.SetUseAndColor(UslObozType.uoGrUpPro, pointColor);
									break;
							}
						}
					}

					// The final point type becomes the map object type.
					dmo = new DocMapObject(string.Empty, -1, pointType);

					// A point is only placed when its final type is 84, 85 or 86. With the default
					// point type of 6, this means only points on a Захват contour, unless settings
					// map a point type to one of these values.
					if (pointType == 84 || pointType == 85 || pointType == 86)
					{
						dmo.Radius = _p.pntRadius;
						// The ObjContur keeps a reference to the point itself along with the point
						// and label colours.
						cntr = new ObjContur(pointColor, 2, labelColor, _p);
						cntr.X.Add(_p.pntX);
						cntr.Y.Add(_p.pntY);

						// The ID starts at -1. It is replaced by the point Id, and Name is
						// cleared, unless the point is both marked deleted and initial. Example: a
						// deleted project point still gets its Id, while a deleted initial point
						// keeps -1.
						dmo.ID = -1;
						string strLabelPoint = _p.pntNum;
						if (!(_p.pntIsDel && flISX))
						{
							dmo.Name = "";
							dmo.ID = (int)_p.Id;
						}

						cntr.Color = pointColor;
						cntr.ColorLabel = labelColor;
						dmo.objContur.Add(cntr);
						// The object-land editor receives the point number as its label text. The
						// other editors receive the DocMapObject.
						if (FlagObjLand)
							_formGeomOL.ObjectLand.AddPointObject(strTypeObject, strTypeText, strLabelPoint, _p.pntX, _p.pntY);
						else
							if (FlagGeomMI)
							{
								_formGeomMI.objMapPoint.objRegion.Add(dmo);
							}
							else
								_formGeomMP.mapControl.objMapPoint.objRegion.Add(dmo);
					}
				}

				#region SOSTAV
				// Each selected object is matched against the source objects in _dictSrcParcel.
				// FindFromSource reports whether a match was found, sets flinSources, and returns
				// the matched source in _src.
				foreach (ALLObjectInfoItem _o in arrObjSel)
				{
					bool flinSources = false;
					ALLObjectInfoItem _src = null;
					if (!FindFromSource(_o, _dictSrcParcel.Values, out flinSources, out _src))
					{
						// Objects with no points from GetObjectPoints get no label at all.
						if (geomPointItem.GetObjectPoints(_o.Id, true).Length != 0)
						{
							// When flinSources is false, the label uses the project colour (key
							// okstKNZUP, default red) and the project text style. Otherwise it
							// uses the initial colour (key okstKNZU, default black) and the
							// initial text style.
							if (!flinSources)
							{
								uo.SetUseAndColor(UslObozType.uoOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
								if (FlagObjLand)
								{
									_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, GetKN1(_o.oksVellenixlNumber), _o.CenterX, _o.CenterY);
								}
								else
									if (FlagGeomMI)
									{
										_formGeomMI.SetLabelMap(GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _o.CenterX, _o.CenterY);
									}
									else
										_formGeomMP.mapControl.SetLabelMap(-_o.Id, GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _o.CenterX, _o.CenterY);
							}
							else
							{
								uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
								if (FlagObjLand)
								{
									_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, GetKN1(_o.oksVellenixlNumber), _o.CenterX, _o.CenterY);
								}
								else
									if (FlagGeomMI)
									{
										_formGeomMI.SetLabelMap(GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _o.CenterX, _o.CenterY);
									}
									else
										_formGeomMP.mapControl.SetLabelMap(-_o.Id, GetKN1(_o.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _o.CenterX, _o.CenterY);
							}


							// The contour list is fetched for the object's number as formatted by
							// GetKN1, and that same formatted number is the label text placed
							// above.
							geomContourItem[] _con = geomContourItem.GetContourList(_o.Id, geomContourTypeObject.OKS,
							                                                        GetKN1(_o.oksVellenixlNumber));
							// Contour numbers are labelled only for multi-contour objects. A
							// single contour is already identified by the vellenixl number label.
							if (_con.Length > 1)
							{
								foreach (geomContourItem _co in _con)
								{
									// Each contour label uses the same project or initial choice
									// as the object label. cnNumberView1 receives the contour
									// count.
									if (!flinSources)
									{
										uo.SetUseAndColor(UslObozType.uoContOKSPro,
										                  GetColorFromParam(SetupParams.GetValue("okstKNZUP"),
										                                    Color.Red));
										if (FlagObjLand)
										{
											_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO,
											                                     _co.cnNumberView1(_con.Length), _co.CenterX,
											                                     _co.CenterY);
										}
										else
											if (FlagGeomMI)
											{
												_formGeomMI.SetLabelMap(_co.cnNumberView1(_con.Length),
												                        GetColorFromParam(SetupParams.GetValue("okstKNZUP"),
												                                          Color.Red), _co.CenterX, _co.CenterY);
											}
											else
												_formGeomMP.mapControl.SetLabelMap(int.MinValue,
												                                   _co.cnNumberView1(_con.Length),
												                                   GetColorFromParam(
												                                   	SetupParams.GetValue("okstKNZUP"),
												                                   	Color.Red), _co.CenterX, _co.CenterY);
									}
									else
									{
										uo.SetUseAndColor(UslObozType.uoContOKSIsx,
										                  GetColorFromParam(SetupParams.GetValue("okstKNZU"),
										                                    Color.Black));
										if (FlagObjLand)
										{
											_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX,
											                                     _co.cnNumberView1(_con.Length), _co.CenterX,
											                                     _co.CenterY);
										}
										else
											if (FlagGeomMI)
											{
												_formGeomMI.SetLabelMap(_co.cnNumberView1(_con.Length),
												                        GetColorFromParam(SetupParams.GetValue("okstKNZU"),
												                                          Color.Black), _co.CenterX, _co.CenterY);
											}
											else
												_formGeomMP.mapControl.SetLabelMap(int.MinValue,
												                                   _co.cnNumberView1(_con.Length),
												                                   GetColorFromParam(SetupParams.GetValue("okstKNZU"),
												                                                     Color.Black), _co.CenterX,
												                                   _co.CenterY);
									}
								}
							}
						}
					}
					else
					{
						// When a matching source was found, the object itself gets no number
						// label. For a multi-contour object, only contours whose cnNumberRecord
						// does not appear among the source's contours are labelled. Example: if
						// the object has contours 1, 2 and 3 and the source has 1 and 2, only
						// contour 3 gets a label.
						geomContourItem[] _conarrsrc = geomContourItem.GetContourList(_o.Id, geomContourTypeObject.OKS,
						                                                             GetKN1(_o.oksVellenixlNumber));
						geomContourItem[] _conarrtrg = geomContourItem.GetContourList(_src.Id, geomContourTypeObject.OKS,
						                                                             GetKN1(_src.oksVellenixlNumber));
						if (_conarrsrc.Length > 1)
						{
							foreach (geomContourItem _cosrc in _conarrsrc)
							{
								bool FlagMatches = false;
								foreach (geomContourItem _cotrg in _conarrtrg)
								{
									// FlagMatches is set on any equal record number. The inner
									// loop keeps running after a match, but the result is the
									// same.
									if (_cosrc.cnNumberRecord == _cotrg.cnNumberRecord) FlagMatches = true;
								}

								if (!FlagMatches)
								{
									if (!flinSources)
									{
										uo.SetUseAndColor(UslObozType.uoContOKSPro, GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red));
										if (FlagObjLand)
										{
											_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_PRO, _cosrc.cnNumberView1(_conarrsrc.Length), _cosrc.CenterX, _cosrc.CenterY);
										}
										else
											if (FlagGeomMI)
											{
												_formGeomMI.SetLabelMap(_cosrc.cnNumberView1(_conarrsrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _cosrc.CenterX, _cosrc.CenterY);
											}
											else
												_formGeomMP.mapControl.SetLabelMap(int.MinValue, _cosrc.cnNumberView1(_conarrsrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZUP"), Color.Red), _cosrc.CenterX, _cosrc.CenterY);
									}
									else
									{
										uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
										if (FlagObjLand)
										{
											_formGeomOL.ObjectLand.AddTextObject(objStyle.FT_TEXT_ZU_ISX, _cosrc.cnNumberView1(_conarrsrc.Length), _cosrc.CenterX, _cosrc.CenterY);
										}
										else
											if (FlagGeomMI)
											{
												_formGeomMI.SetLabelMap(_cosrc.cnNumberView1(_conarrsrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _cosrc.CenterX, _cosrc.CenterY);
											}
											else
												_formGeomMP.mapControl.SetLabelMap(int.MinValue, _cosrc.cnNumberView1(_conarrsrc.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _cosrc.CenterX, _cosrc.CenterY);
									}
								}
							}
						}
					}
				}
					


				//добавить разные остатки
				foreach (ALLObjectInfoItem _so in _dictSrcParcel.Values)
				{
					if (geomPointItem.GetObjectPoints(_so.Id, true).Length != 0)
					{
						uo.SetUseAndColor(UslObozType.uoOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
						if (FlagObjLand)
						{
							string ts = mistake ? objStyle.FT_TEXT_ZU_ISX_DEL : objStyle.FT_TEXT_ZU_ISX;
							_formGeomOL.ObjectLand.AddTextObject(ts, GetKN1(_so.oksVellenixlNumber), _so.CenterX, _so.CenterY);
						}
						else
							if (FlagGeomMI)
							{
								_formGeomMI.SetLabelMap(GetKN1(_so.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _so.CenterX, _so.CenterY, mistake);
							}
							else
								_formGeomMP.mapControl.SetLabelMap(-_so.Id, GetKN1(_so.oksVellenixlNumber), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _so.CenterX, _so.CenterY, mistake);


						geomContourItem[] _con = geomContourItem.GetContourList(_so.Id, geomContourTypeObject.OKS,
						                                                        GetKN1(_so.oksVellenixlNumber));
						if (_con.Length > 1)
						{
							foreach (geomContourItem _co in _con)
							{
								uo.SetUseAndColor(UslObozType.uoContOKSIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
								if (FlagObjLand)
								{
									string ts = mistake ? objStyle.FT_TEXT_ZU_ISX_DEL : objStyle.FT_TEXT_ZU_ISX;
									_formGeomOL.ObjectLand.AddTextObject(ts, _co.cnNumberView1(_con.Length), _co.CenterX, _co.CenterY);
								}
								else
									if (FlagGeomMI)
									{
										_formGeomMI.SetLabelMap(_co.cnNumberView1(_con.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _co.CenterX, _co.CenterY, mistake);
									}
									else
										_formGeomMP.mapControl.SetLabelMap(int.MinValue, _co.cnNumberView1(_con.Length), GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _co.CenterX, _co.CenterY, mistake);
							}
						}
					}
				}

				// Parcels come from the first selected object only. A parcel with points gets an
				// initial-style label with its number, and its contours are labelled with
				// cnNumberViewParcel when there are more than one.
				foreach (ALLParcelInfoItem _pa in arrObjSel[0].GetParcelList())
				{
					if (geomPointItem.GetParcelPoints(_pa.Id, true).Length != 0)
					{
						// The legend entry is recorded for the parcel itself. Parcel contour
						// labels below record no legend entry of their own.
						uo.SetUseAndColor(UslObozType.uoZuIsx, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black));
						if (FlagObjLand)
						{
							string ts = objStyle.FT_TEXT_ZU_ISX;
							_formGeomOL.ObjectLand.AddTextObject(ts, _pa.zuVellenixlNumber, _pa.CenterX, _pa.CenterY);
						}
						else
							if (FlagGeomMI)
							{
								_formGeomMI.SetLabelMap(_pa.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _pa.CenterX, _pa.CenterY);
							}
							else
								_formGeomMP.mapControl.SetLabelMap(-_pa.Id, _pa.zuVellenixlNumber, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _pa.CenterX, _pa.CenterY);

						geomContourItem[] _con = geomContourItem.GetContourList(_pa.Id, geomContourTypeObject.Parcel,  _pa.zuVellenixlNumber);
						if (_con.Length > 1)
						{
							foreach (geomContourItem _co in _con)
							{
								if (FlagObjLand)
								{
									string ts = objStyle.FT_TEXT_ZU_ISX;
									_formGeomOL.ObjectLand.AddTextObject(ts, _co.cnNumberViewParcel, _co.CenterX, _co.CenterY);
								}
								else
									if (FlagGeomMI)
									{
										_formGeomMI.SetLabelMap(_co.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _co.CenterX, _co.CenterY);
									}
									else
										_formGeomMP.mapControl.SetLabelMap(int.MinValue, _co.cnNumberViewParcel, GetColorFromParam(SetupParams.GetValue("okstKNZU"), Color.Black), _co.CenterX, _co.CenterY);
							}
						}
					}
				}
				#endregion

				// A first page number of 0 gives an empty string, so no number is passed on. For
				// example, 5 gives "5".
				string fpn = FistPageNum != 0 ? FistPageNum.ToString() : "";

				if (FlagObjLand)
				{
					#region Схема расположения объекта

					_formGeomOL.Text = @"Настройка печати - Схема расположения";
					_formGeomOL.PrintUO = _mp.UO;
					// This modal dialog is where the user arranges and exports the map. Cancelling
					// returns false, and no sheet is written.
					if (_formGeomOL.ShowDialog() == DialogResult.OK)
					{
						int FomatT = _formGeomOL.ReturnMap.Format;
						int cnt = 0;
						bool mbeg = markbeg;
						// Each exported file becomes one sheet. The sheet names are "SXEMA", the
						// drawing index, "_" and a counter starting at 1; index 3, second file
						// gives "SXEMA3_2". markbeg applies to the first sheet only. The
						// multi-sheet flag is set when more than one file exists, and the
						// last-file flag is set on the final iteration.
						foreach (string f in _formGeomOL.ReturnMap.File)
						{
							cnt++;
							// In the object-land branch, markend is passed through as given. The
							// other two branches always pass true in its place.
							DOCX_GeoBuildingPlan_NMPConstruction1(document, FomatT, _formGeomOL.PathMapLocal, f, fpn, NumPage.ToString(), Convert.ToString(_formGeomOL.MapScale), dir, "SXEMA" + index + "_" + cnt, uo,
								_formGeomOL.ReturnMap.File.Count > 1, cnt, _mp.UO, mbeg, markend, last, _formGeomOL.ReturnMap.File.Count == cnt, template, eonnum);
							mbeg = false;
						}
						// The return inside the try still runs the finally block below.
						return true;
					}
					else
					{
						return false;
					}

					#endregion
				}
				else
					if (FlagGeomMI)
					{
						//Задание параметров для компонента редактирования для печати
						_formGeomMI.FormatEdit = true;
						// The MapInfo-based editor receives the base path, the first page number
						// and the page count before it opens. It is also given an empty
						// ImageMapFile to fill with the exported files.
						_formGeomMI.Text = @"Настройка печати - Схема расположения";
						_formGeomMI.param1 = _basepath; //Задание информации о  папке размещения карт отдельных проектов (исходные данные)
						_formGeomMI.param4 = fpn;
						_formGeomMI.param6 = NumPage.ToString();
						_formGeomMI.PrintUO = _mp.UO;
						_formGeomMI.ReturnMap = new ImageMapFile();
						int cnt = 0;
						if (_formGeomMI.ShowDialog() == DialogResult.OK)
						{
							int FomatT = _formGeomMI.FormatSize;
							cnt = 0;
							bool mbeg = markbeg;
							foreach (string f in _formGeomMI.ReturnMap.File)
							{
								cnt++;
								// The local map path comes from KDMapInfo here, unlike the other
								// branches, and the format comes from FormatSize.
								DOCX_GeoBuildingPlan_NMPConstruction1(document, FomatT, _formGeomMI.KDMapInfo.PathMapLocal, f, fpn, NumPage.ToString(),
									Convert.ToString(_formGeomMI.MapScale), dir, "SXEMA" + index + "_" + cnt, uo,
									_formGeomMI.ReturnMap.File.Count > 1, cnt, _mp.UO, mbeg, true, last,
									_formGeomMI.ReturnMap.File.Count == cnt, template, eonnum);
								mbeg = false;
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
						_formGeomMP.Text = @"Настройка печати - Схема расположения";
						// The default editor receives the label setup loaded at the start and an
						// empty ImageMapFile for its output.
						_formGeomMP.mapControl.LSetup = lSetup;
						_formGeomMP.mapControl.ReturnMap = new ImageMapFile();

						_formGeomMP.mapControl.PrintUO = _mp.UO;

						// objectId is only set when exactly one object is selected.
						if (arrObjSel.Length == 1) _formGeomMP.mapControl.objectId = arrObjSel[0].Id;

						if (_formGeomMP.ShowDialog() == DialogResult.OK)
						{
							int FomatT = _formGeomMP.mapControl.ReturnMap.Format;
							int cnt = 0;
							bool mbeg = markbeg;
							foreach (string f in _formGeomMP.mapControl.ReturnMap.File)
							{
								cnt++;
								DOCX_GeoBuildingPlan_NMPConstruction1(document, FomatT, _formGeomMP.PathMapLocal, f, fpn, NumPage.ToString(), Convert.ToString(_formGeomMP.MapScale), dir, "SXEMA" + index + "_" + cnt, uo,
									_formGeomMP.mapControl.ReturnMap.File.Count > 1, cnt, _mp.UO, mbeg, true, last, _formGeomMP.mapControl.ReturnMap.File.Count == cnt, template, eonnum);
								mbeg = false;
							}
							
							return true;
						}
						else
						{
							return false;
						}
					}


			}
			catch (Exception ex)
			{
				// Any exception in the preparation or printing is shown to the user, and the
				// method returns false instead of rethrowing.
				MessageBox.Show(@"Ошибка при выводе схемы расположения." + Environment.NewLine + ex.Message, @"Внимание!",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			finally
			{
				// Only _formGeomMI is disposed here. GC.Collect then forces a full collection
				// after every call, including on success, cancel and error.
				if (_formGeomMI != null) _formGeomMI.Dispose();
				GC.Collect();
			}
		}
    }
}
