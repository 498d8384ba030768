/*
 * Builds a land-survey project: it writes the DOCX shell of the whole project and fills the data
 * models behind each Word template section. PrintPMDOCX checks the selection, resets shared state
 * (newnumpointPM, _project, mpfile, _cnb, _points, _segments), merges the selected objects with
 * their children and, when asked, with the other project objects. It then creates the document
 * with fixed margins, steps through the section flags of the ZUSostavPM options while counting
 * pages and sheets, and saves. Each Print…PM method turns the selected objects into a table model
 * and passes it, with a .dot path under _basepath, to _template, which returns the Word
 * application. Several of those methods read _project, which PrintPMDOCX assigns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Novacode;

using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;

using allCommonTypeObmen;

namespace norviVo
{
	public partial class PrintDOCXParcel
	{
		public void PrintPMDOCX(ALLObjectInfoItem[] arrObj, ZUSostavPM _mp, CheckedListBox _cb, itUserItem exec)
		{
			SaveFormula();
			
			//Месторасположение участков -->
			newnumpointPM = new List<PointD>();
			//<--

			if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");

			// Only the first object's project is checked. Every later step builds from
			// arrObj[0].Project and assumes the rest of the selection shares it.
			if (arrObj.Length > 0 && arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

			// An empty selection returns after the checks, before the wait form, the document or
			// any file is created.
			if (arrObj.Length == 0) return;

			// _project is rebuilt on each call from the first object's file and project ids.
			// GetNumIsx calls in the section methods below read _project.File.Id.
			this._project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);

			mpfile = ALLFileInfoItem.GetSourcePoints(this._project.File.Id, true, ":");

			_cnb = null;

			// The shared point and segment collections are emptied so that nothing from an earlier
			// print carries into this one.
			_points.Clear();
			_segments.Clear();

			int i = 0;

			// The wait form is closed in the finally block, so it goes away on success and on
			// error alike.
			allWaitNoBorder f = new allWaitNoBorder();
			try
			{
				ALLObjectInfoItem[] oo = null;
				ALLObjectInfoItem[] o = null;

				// For a spatial entry, its children follow all the selected objects in oo. For
				// example, 2 selected objects and 3 children give oo[0..1] as the selection and
				// oo[2..4] as the children.
				if (arrObj[0].zuName == ALLZUName.EntrySpatial)
				{
					o = arrObj[0].GetChildList(true);
					oo = new ALLObjectInfoItem[arrObj.Length + o.Length];
					int j = -1;
					for (int index = 0; index < arrObj.Length; index++)
					{
						j++;
						oo[j] = arrObj[index];
					}

					for (int index = 0; index < o.Length; index++)
					{
						j++;
						oo[j] = o[index];
					}
				}
				else
				{
					// Any other first object means oo is a straight copy of the selection.
					oo = new ALLObjectInfoItem[arrObj.Length];
					for (int index = 0; index < arrObj.Length; index++)
					{
						oo[index] = arrObj[index];
					}
				}

				ALLObjectInfoItem[] oold = null;
				// ZuOther extends oo with the remaining project objects. The size is project count
				// minus selection plus oo. With 10 project objects, 2 selected and oo of 5, that
				// gives 10 − 2 + 5 = 13 slots.
				if (_mp.ZuOther)
				{
					ALLObjectInfoItem[] oo1 = arrObj[0].Project.GetObjectList(true);
					int count = oo1.Length - arrObj.Length + oo.Length;
					oold = new ALLObjectInfoItem[count];
					for (int z = 0; z < oo.Length; z++)
					{
						oold[z] = oo[z];
					}

					// iz starts at the last filled slot, so the first extra object lands right
					// after the copied oo entries.
					int iz = oo.Length - 1;
					foreach (ALLObjectInfoItem info in oo1)
					{
						bool c = true;
						// A project object is added only when its Id matches no entry of oo. This
						// keeps selected objects and children from appearing twice.
						foreach (ALLObjectInfoItem info1 in oo)
						{
							if (info.Id == info1.Id) c = false;
						}
						if (c)
						{
							iz++;
							oold[iz] = info;
						}
					}
				}

				// The directory is checked before DocX.Create. The document exists only in memory
				// until docx.Save, so an error in between leaves no file.
				string s = arrObj[0].Project.File.GetDocDir(false);
				ALLDocInfoItem.CheckDirectory(s);
				DocX docx = DocX.Create(s + "\\Проект межевания.docx");

				docx.MarginLeft = 60.472443f;
				docx.MarginRight = 37.795277f;
				docx.MarginTop = 56.692917f;
				docx.MarginBottom = 22.677166f;

				// _tableList is indexed by section number, and slot 8 collects the drawing sheet
				// count.
				int[] _tableList = new int[20];

                // Number_tab starts at 1 and grows by one for each of the title page and the
                // contents, so both enabled give 3.
                int Number_tab = 1;

				if (_mp.Tabl1) Number_tab++;
				if (_mp.Tabl2) Number_tab++;

                // g records that a section has already been written, so a later section is
                // preceded by a section break.
                bool g = false;


				if (_mp.Tabl1)
				{
					// Each enabled section shows its name on the wait form while it is handled,
					// then hides it again.
					f.ShowText("Титульный лист");
					f.Hide();
					i++;
				}

				if (_mp.Tabl2)
				{
					f.ShowText("Оглавление");
					f.Hide();
					i++;
				}
				
				if (_mp.Tabl3)
				{
					f.ShowText("Пояснительная записка");
					if (g) docx.InsertSectionBreak(true, true);
					g = true;
					f.Hide();
				}

				if (_mp.Tabl4)
				{
					f.ShowText("Исходные данные");
					
					_tableList[4] = _tableList[4];
					f.Hide();
				}

				if (_mp.Tabl5)
				{
					f.ShowText("Список собственников");

					_tableList[5] = _tableList[5];
					f.Hide();
				}

				if (_mp.Tabl6)
				{
					f.ShowText("Сведения об образуемых участках");

					if (!GetNewZUParam())
					{
						_tableList[5] = _tableList[5];
					}
					else
					{
						_tableList[5] = _tableList[5];
					}

					f.Hide();
				}

				if (_mp.Tabl7)
				{
					f.ShowText("Сведения об изменяемых участках");
					_tableList[6] = _tableList[6];

					f.Hide();
					i++;
				}

				if (_mp.Tabl8)
				{
					f.ShowText("Сведения об участках доступа");
					_tableList[7] = _tableList[7];
					f.Hide();
					i++;
				}

				// m is Number_tab + 1 when drawings are on and 0 otherwise. For example, title
				// page, contents and drawings give 3 + 1 = 4.
				int m = 0;
				if (_mp.Tabl9) m++;
				m += Number_tab;
				if (!_mp.Tabl9) m = 0;
				int sheetCount = 0;

				// g3count counts drawing sheets, and the way it is summed depends on ZuOther and
				// on the user's choice.
				if (_mp.Tabl9)
				{
					g3count = 0;

					if (!_mp.ZuOther)
					{
						// A first object that is not a spatial entry, a parcel with children or a
						// map parcel always gets one combined drawing.
						if (oo[0].zuName != ALLZUName.EntrySpatial && oo[0].zuName != ALLZUName.StayParcelWithChildren && oo[0].zuName != ALLZUName.NowParcelForMap)
						{
							g3count = sheetCount;
						}
						else
						{
							// For the three grouped kinds, the user chooses between one drawing
							// for all parcels and one per object.
							if (MessageBox.Show("Выводить все участки на одном чертеже участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								g3count = sheetCount;
							}
							else
							{
								foreach (ALLObjectInfoItem info in oo)
								{
									ALLObjectInfoItem[] selObj = new ALLObjectInfoItem[1];
									// Per-object counting skips spatial entries themselves and
									// counts sheets only for their parts and the other objects.
									if (info.zuName != ALLZUName.EntrySpatial)
									{
										selObj[0] = info;

										g3count += sheetCount;
									}
								}
							}
						}
					}
					else
					{
						// With other parcels included, AllPage selects per-object counting over
						// oold, the merged list; without it one drawing is counted.
						if (!_mp.AllPage)
						{
							g3count = sheetCount;
						}
						else
						{
							foreach (ALLObjectInfoItem info in oold)
							{
								ALLObjectInfoItem[] selObj = new ALLObjectInfoItem[1];
								if (info.zuName != ALLZUName.EntrySpatial)
								{
									selObj[0] = info;

									g3count += sheetCount;
								}
							}
						}
					}

					// The drawing sheets advance both the running table number and slot 8 of
					// _tableList.
					Number_tab += g3count;
					_tableList[8] = _tableList[8] + g3count;
				}

				// The file is written here. The wait form is closed now and again in finally.
				docx.Save();
				f.Close();
			}
			catch (Exception ex)
			{
				f.Hide();
				MessageBox.Show("Ошибка при формировании межевого плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				f.Close();
			}
		}
		
		/// <summary>
		/// Печать пояснительной записки для проекта межевания
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintZapiskaDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			// The parameters are not read, and the explanatory note is taken from its template as
			// it stands.
			return _template.GetTemplate_Zapiska_NPM(_basepath + "\\Проект межевания\\3.Пояснительная записка.dot");
		}

        /// <summary>
		/// Печать исходных данных
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintInputDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			LMObject[] oo = ConvertObject(arrObjSel);

			InputData_NMP _NMP = new InputData_NMP();

			// The document list comes from the file of the first selected object, so the selection
			// must not be empty.
			ALLDocInfoItem[] docc = arrObjSel[0].FileParent.GetDocList();

			int n = 0;
			foreach (ALLDocInfoItem doc in docc)
			{
				// Only documents marked for inclusion are listed, numbered from 1 in list order.
				// Each row holds the number, the document info and its details.
				if (doc.doInclude)
				{
					n++;
					string[] sText = { RT(n.ToString()), RT(doc.GetDocInfoMP()), RT(doc.GetDocRec()) };
					_NMP.DocList.AddRow(sText);
				}
			}

			// A single dash row stands in for an empty list, so the template table always has a
			// row.
			if (_NMP.DocList.Row.Count == 0) _NMP.DocList.AddRow(new string[] { "-", "-", "-" });

			// The page number field is cleared before the template is filled.
			_NMP.N_Page = "";
			
			return _template.GetTemplate_InputData_NPM(_basepath + "\\Проект межевания\\4.Исходные данные.dot", _NMP);
		}

		/// <summary>
		/// Печать списка собственников
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintPravoZuDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			// The parcel named by the first previous number of the first object (its own number when
			// it has none). If the file holds no such parcel, occz is null and a dash is shown.
			ALLObjectInfoItem occz = arrObjSel[0].FileParent.GetObjectByCadNum(arrObjSel[0].zuPrevNumbers[0], true);

			NewZuData_NMP _NZD = new NewZuData_NMP();

			bool _flag = false;

			ZU_NMP zu = new ZU_NMP();
			// A dash replaces the number when no parcel was found.
			zu.KN = occz != null ? occz.zuVellenixlNumber : "-";

			_flag = false;

			// _flag stays false at this point, so the owner table holds one dash row.
			if (!_flag) zu.SubjectList.AddRow(new string[] { "-", "-", "-" });
			_NZD.lstZU.Add(zu);

			_NZD.N_Page = "";

			return _template.GetTemplate_ChangeZuData_NPM(_basepath + "\\Проект межевания\\5.Список собственников.dot", _NZD);
		}

		/// <summary>
		/// Печать сведений об образуемых участках
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintNewZuDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			NewZuData_NMP _NMP = new NewZuData_NMP();
			bool _flag = false;

			int n = 0;
			// The summary table gets one row per selected object: running number, vellenixl
			// number, adjusted area, then two empty columns.
			foreach (ALLObjectInfoItem info in arrObjSel)
			{
				n++;
				string s2 = string.Empty;
				string s3 = string.Empty;

				_NMP.ZUList.AddRow(new string[] { n.ToString(), info.zuVellenixlNumber, info.zuAdjustSquareStr, RT(s3), RT(s2) });
			}

			foreach (ALLObjectInfoItem info in arrObjSel)
			{
				int m = 0;
				string[] sText = new string[5] { "", "", "", "", "" };

				// Only contours of the new-parcel kind for this object's number are read.
				geomContourItem[] _cntrs = geomContourItem.GetContourList(info.Id, geomContourTypeObject.NewParcel, info.zuVellenixlNumber);
				
				ZU_NMP zu = new ZU_NMP();
				zu.KN = info.zuVellenixlNumber;
				_flag = false;
				m = 0;
				foreach (geomContourItem _cntr in _cntrs)
				{
					// A "$" header row with the contour number comes before each contour when
					// there are several. A single contour gets one only when its number is empty.
					// For example, two contours with 3 and 4 segments give 2 headers and 7 segment
					// rows.
					if (_cntrs.Length > 1) zu.GrList.AddRow(new string[] { _cntr.cnNumberViewParcel, "$", "", "" });
					if (_cntrs.Length == 1)
						if (_cntr.cnNumberViewParcel == string.Empty) zu.GrList.AddRow(new string[] { _cntr.cnNumberViewParcel, "$", "", "" });
					foreach (geomSegmentItem _seg in _cntr.Segments)
					{
						m++;

						// Each segment row holds begin and end point numbers, the horizontal
						// length to two decimals and the description.
						zu.GrList.AddRow(new string[] { GetNumIsx(_seg.BegNum, -1, _project.File.Id), GetNumIsx(_seg.EndNum, -1, _project.File.Id), _seg.segHzProlozh.ToString("0.00"), RT(_seg.segDescr) });
						_flag = true;
					}
				}

				// With no segments at all, a dash row keeps the border table from being empty.
				if (!_flag) zu.GrList.AddRow(new string[] { "-", "-", "-", "-" });
				_flag = false;
				int h = 0;
				ALLObjPartInfoItem[] partm = info.GetPartList();

				foreach (ALLObjPartInfoItem part1 in partm)
				{
					h++;

					// Part numbers are written as parcel number, slash, part record number, and
					// numbered from 1 within each parcel.
					zu.PartZuListp.AddRow(new string[] { h.ToString(), RT(info.zuVellenixlNumber + "/" + part1.partNumberRecord), DTS(part1.partSquare.ToString()), RT(GetCharCZU(part1)) });
					_flag = true;
				}

				if (!_flag) zu.PartZuListp.AddRow(new string[] { "-", "-", "-", "-" });
				_NMP.lstZU.Add(zu);
			}

			_NMP.N_Page = "";
			return _template.GetTemplate_NewZuData_NPM(_basepath + "\\Проект межевания\\6.Сведения об образуемых участках.dot", _NMP);
		}

		/// <summary>
		/// Печать сведений об образуемом едином землепользовании
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintNewZuDataPMEZP(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			NewZuData_NMP _NMP = new NewZuData_NMP();
			bool _flag = false;

			ALLObjectInfoItem info = arrObjSel[0];
			ALLObjectInfoItem[] arrq = info.GetChildList(true);

			// Only a spatial entry as the first object is expanded. For any other object lstZU
			// stays empty and the template is filled with no parcels.
			if (info.zuName == ALLZUName.EntrySpatial)
			{
				ZU_NMP zu = new ZU_NMP();
				_flag = false;
				string[] sText = new string[5] { "", "", "", "", "" };
				bool isFirst = true;
				int m1 = 0;

				int q = 0;

				foreach (ALLObjectInfoItem info1 in arrq)
				{
					isFirst = true;
					m1 = 0;
					q++;
					foreach (geomPointItem point in info1.Points)
					{
						// sText keeps the first point of the current ring so that it can be
						// repeated when the ring closes.
						if (isFirst)
						{
							// _mp.XY swaps the order of the coordinate columns. Both variants use
							// the same point number, error and kind columns.
							if (!_mp.XY) sText = new string[5] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
							if (_mp.XY) sText = new string[5] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) };
							isFirst = false;
							// The "$" header row carries the contour's vellenixl number before
							// that contour's first point.
							if (m1 == 0) zu.PointList.AddRow(new string[] { info1.zuVellenixlNumber, "$", "", "", "" });
						}

						m1++;
						if (!_mp.XY) zu.PointList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
						if (_mp.XY) zu.PointList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(point.pntKindText) });
						_flag = true;
						// A hard-border point ends a ring: its first point is repeated and the
						// next point opens a new ring. For points A, B, C(hard), D, E, F(hard) of
						// one child the rows are header, A, B, C, A, blank, D, E, F, D.
						if ((point.pntStatus & geomPointStatus.SpatialHardBorder) == geomPointStatus.SpatialHardBorder)
						{
							zu.PointList.AddRow(sText);
							isFirst = true;
						}

						// A blank separator follows a ring end unless that point is the child's
						// last, so no blank trails a child.
						if (((point.pntStatus & geomPointStatus.SpatialHardBorder) == geomPointStatus.SpatialHardBorder) & (!(m1 == info1.Points.Length))) zu.PointList.AddRow(new string[] { "", "", "", "", "" });
					}
				}

				if (!_flag) zu.PointList.AddRow(new string[] { "-", "-", "-", "-", "-" });
				_flag = false;

				q = 0;

				foreach (ALLObjectInfoItem info1 in arrq)
				{
					q++;
					// Each child's segment block starts with a "$" header carrying its number.
					zu.GrList.AddRow(new string[] { info1.zuVellenixlNumber, "$", "", "" });
					m1 = 0;

					foreach (geomSegmentItem seg in info1.Segments)
					{
						m1++;
						
						zu.GrList.AddRow(new string[] { GetNumSIsx(seg.BegNum, info1.Points, seg.segBegPointId, _project.File.Id), GetNumSIsx(seg.EndNum, info1.Points, seg.segEndPointId, _project.File.Id), seg.segHzProlozh.ToString("0.00"), RT(seg.segDescr) });
						_flag = true;
						// A blank row follows a segment whose begin point is a hard border, except
						// after the child's last segment.
						if (((seg.BegStatus & geomPointStatus.SpatialHardBorder) == geomPointStatus.SpatialHardBorder) & (!(m1 == info1.Segments.Length))) zu.GrList.AddRow(new string[] { "", "", "", "" });
					}
				}

				if (!_flag) zu.GrList.AddRow(new string[] { "-", "-", "-", "-" });

				ALLObjPartInfoItem[] partm = info.GetPartList();
				if (partm.Length != 0)
				{
					foreach (ALLObjPartInfoItem part1 in partm)
					{
						_flag = false;
						CZU_NMP cset = new CZU_NMP();
						cset.KN = part1.partNumberRecord;

						sText = new string[5] { "", "", "", "", "" };
						isFirst = true;

						// Part rings close the same way as parcel rings but get no blank
						// separators. The last column comes from GetNumPointIsxAndNew by
						// coordinates.
						foreach (geomPointItem point in part1.Points)
						{
							if (isFirst)
							{
								if (!_mp.XY) sText = new string[5] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, point.pntX, point.pntY)) };
								if (_mp.XY) sText = new string[5] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, point.pntX, point.pntY)) };
								isFirst = false;
							}
							if (!_mp.XY) cset.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntX.ToString("0.00"), point.pntY.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, point.pntX, point.pntY)) });
							if (_mp.XY) cset.GrPartList.AddRow(new string[] { GetNumIsx(point.pntNumView, point.pntUtPointId, _project.File.Id), point.pntY.ToString("0.00"), point.pntX.ToString("0.00"), DTN(point.pntError.ToString("0.00")), RT(GetNumPointIsxAndNew(arrObjSel, point.pntX, point.pntY)) });
							_flag = true;
							if ((point.pntStatus & geomPointStatus.SpatialHardBorder) == geomPointStatus.SpatialHardBorder)
							{
								cset.GrPartList.AddRow(sText);
								isFirst = true;
							}
						}

						if (!_flag) cset.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
						zu.lstCZU.Add(cset);
					}
				}
				else
				{
					// With no parts, one dash part keeps the part tables from being empty.
					CZU_NMP cset = new CZU_NMP();
					cset.KN = "-";
					cset.GrPartList.AddRow(new string[] { "-", "-", "-", "-", "-" });
					zu.lstCZU.Add(cset);
				}

				zu.KN = RT(info.zuVellenixlNumber);
				zu.Adres = RT(info.zuAddressView);
				zu.Kat = RT(new dictCategoryCodeFull().GetValueByCode(info.zuCategoryCode));
				zu.RI = RT(info.zuUtilizationByDoc);

				// The area is the adjusted value ± error when an adjusted value exists, else the
				// declared value. Each child then adds a numbered line, for example "1200±12\r(1)
				// 700±9\r(2) 500±8".
				zu.SQ = RT((info.zuAdjustSquareStr == string.Empty ? DTS(info.zuDeclaredSquareStr) : DTS(info.zuAdjustSquareStr) + "±" + DTS(NI(info.zuErrorSquareStr))));
				int mm = 1;
				foreach (ALLObjectInfoItem info1 in arrq)
					zu.SQ = zu.SQ + "\r(" + (mm++) + ") " + RT(info1.zuAdjustSquareStr == string.Empty ? DTS(info1.zuDeclaredSquareStr) : DTS(info1.zuAdjustSquareStr) + "±" + DTS(NI(info1.zuErrorSquareStr)));

				// double.MinValue marks an absent size. The "\r" between the minimum and maximum
				// lines is written even when both are empty.
				zu.Size = RT((info.zuMinSize == double.MinValue ? string.Empty : "Pмин = " + DTS(info.zuMinSize.ToString())) + "\r" + (info.zuMaxSize == double.MinValue ? string.Empty : "Pмакс = " + DTS(info.zuMaxSize.ToString())));

				string s1 = string.Empty;
				if (partm.Length != 0)
				{
					string s;
					s = string.Empty;
					foreach (ALLObjPartInfoItem part in partm)
					{
						// s becomes "\r" after the first part whether or not that part had a
						// number. Parts with numbers "" and "X" therefore give "\rX".
						if (part.partObjectRealtyNumber.ToString() != string.Empty) s1 = s1 + s + part.partObjectRealtyNumber;
						s = "\r";
					}
				}

				zu.N_ON = RT(s1);
				zu.Other = RT(GetOtherData(info));

				_flag = false;
				int m = 0;
				foreach (ALLObjPartInfoItem part in partm)
				{
					m++;
					// Unlike the per-parcel part table, this table also carries each part's
					// inaccuracy.
					zu.PartZuList.AddRow(new string[] { m.ToString(), RT(part.partNumberRecord), DTS(part.partSquare.ToString()), DTS(part.partInaccuracy.ToString()), RT(GetCharCZU(part)) });
					_flag = true;
				}

				if (!_flag) zu.PartZuList.AddRow(new string[] { "-", "-", "-", "-", "-" });
				_NMP.lstZU.Add(zu);
			}

			_NMP.N_Page = "";
			return _template.GetTemplate_NewZuData_NPM(_basepath + "\\Проект межевания\\6.Сведения об образуемых участках.dot", _NMP);
		}



		/// <summary>
		/// Печать сведений об изменяемых участках
		/// </summary>
		/// <param name="arrObjSel">Список основных контуров</param>
		/// <param name="_cb">список участвующих в печати файлов</param>
		/// <param name="_mp">выбранные параметры печати</param>
		/// <param name="FistPageNum">номер первой страницы</param>
		public Word.Application PrintChangeZuDataPM(ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int FistPageNum)
		{
			NewZuData_NMP _NMP = new NewZuData_NMP();
			bool _flag = false;

			// Previous parcels are looked up in both the project and the file's current situation.
			ALLObjectInfoItem[] allPlanMP = arrObjSel[0].Project.GetObjectList(true);
			ALLObjectInfoItem[] allSituation = arrObjSel[0].FileParent.GetObjectList(true);

			int n = 0;
			foreach (ALLObjectInfoItem info in arrObjSel)
			{
				string s3 = string.Empty;

				ALLObjectInfoItem info2 = null;
				ALLObjectInfoItem info3 = null;

				geomPointItem[] pointPM = geomPointItem.GetObjectPoints(info.Id, true);

				// When several objects match the previous numbers, the last match wins in each
				// list.
				foreach (ALLObjectInfoItem info1 in allPlanMP)
					if (info.zuPrevNumbersOnly.Contains(info1.zuVellenixlNumber)) info2 = info1;

				foreach (ALLObjectInfoItem info1 in allSituation)
					if (info.zuPrevNumbersOnly.Contains(info1.zuVellenixlNumber)) info3 = info1;

				// Selected objects whose previous parcel is not in the project add nothing to
				// either table.
				if (info2 != null)
				{
					n++;
					string d15 = "-";
					// d16 starts as the previous area minus the current one. The branches below
					// recompute it.
					double d16 = Convert.ToDouble(info2.zuSquareStr) - Convert.ToDouble(info.zuSquareStr);
					if (info2.zuName == ALLZUName.EntrySpatial)
					{
						ALLObjectInfoItem[] arrq1 = info2.GetChildList(true);
						// For a spatial entry, d16 is the sum of the children's areas minus the
						// current area. Each child that shares at least one point by XY with the
						// selected object is listed once, and b stops repeat matches.
						d16 = -Convert.ToDouble(info.zuSquareStr);
						foreach (ALLObjectInfoItem info1 in arrq1)
						{
							d16 = d16 + Convert.ToDouble(info1.zuSquareStr);
							bool b = false;
							geomPointItem[] point = geomPointItem.GetObjectPoints(info1.Id, true);

							foreach (geomPointItem pnt in point)
							{
								foreach (geomPointItem pntPM in pointPM)
								{
									if ((pnt.EqualsXY(pntPM)) & (!b))
									{
										if (d15 == "-")
										{
											d15 = info1.zuVellenixlNumber;
											s3 = GetPMSquare(Convert.ToDouble(info1.zuSquareStr));
										}
										else
										{
											d15 = d15 + Environment.NewLine + info1.zuVellenixlNumber;
											s3 = s3 + Environment.NewLine + GetPMSquare(Convert.ToDouble(info1.zuSquareStr));
										}
										b = true;
									}
								}
							}
						}
					}
					else
					{
						geomContourItem[] _cntrs = geomContourItem.GetContourList(info2.Id, geomContourTypeObject.NewParcel, info2.zuVellenixlNumber);
						if (_cntrs.Length > 1)
						{
							// For a multi-contour parcel, each contour touching the selected
							// object is listed with its area less the current area. For example,
							// contour 1000 and current 300 give GetPMSquare(700). With a single
							// contour, d15 stays "-" and s3 stays empty.
							d16 = -Convert.ToDouble(info.zuSquareStr);
							foreach (geomContourItem _cntr in _cntrs)
							{
								bool b = false;
								foreach (geomPointItem pnt in _cntr.Points)
								{
									foreach (geomPointItem pntPM in pointPM)
									{
										if ((pnt.EqualsXY(pntPM)) & (!b))
										{
											if (d15 == "-")
											{
												d15 = _cntr.cnNumberViewParcel;
												s3 = GetPMSquare(d16 + _cntr.cnArea);
											}
											else
											{
												d15 = d15 + Environment.NewLine + _cntr.cnNumberViewParcel;
												s3 = s3 + Environment.NewLine + GetPMSquare(d16 + _cntr.cnArea);
											}
											b = true;
										}
									}
								}
							}
						}
					}
					bool c = false;
					for (int index = 0; index < _NMP.ZUList.Row.Count; index++)
					{
						// Rows are merged by previous parcel number. A dash or empty cell is
						// replaced, and any other cell gets the new value on a new line.
						if (_NMP.ZUList.Row[index].Col[1] == info2.zuVellenixlNumber)
						{
							c = true;
							if ((_NMP.ZUList.Row[index].Col[2] != "-") && (_NMP.ZUList.Row[index].Col[2] != ""))
							{
								if ((d15 != "-") && (d15 != "")) _NMP.ZUList.Row[index].Col[2] = _NMP.ZUList.Row[index].Col[2] + Environment.NewLine + d15;
							}
							else _NMP.ZUList.Row[index].Col[2] = d15;
							if ((_NMP.ZUList.Row[index].Col[3] != "-") && (_NMP.ZUList.Row[index].Col[3] != ""))
							{
								if ((s3 != "-") && (s3 != "")) _NMP.ZUList.Row[index].Col[3] = _NMP.ZUList.Row[index].Col[3] + Environment.NewLine + s3;
							}
							else _NMP.ZUList.Row[index].Col[3] = s3;
							if ((_NMP.ZUList.Row[index].Col[4] != "-") && (_NMP.ZUList.Row[index].Col[4] != ""))
							{
								if ((RT(info.zuVellenixlNumber) != "-") && (RT(info.zuVellenixlNumber) != "")) _NMP.ZUList.Row[index].Col[4] = _NMP.ZUList.Row[index].Col[4] + Environment.NewLine + RT(info.zuVellenixlNumber);
							}
							else _NMP.ZUList.Row[index].Col[4] = RT(info.zuVellenixlNumber);
						}
					}
					// n grows for every selected object with a previous parcel, including merged
					// ones, so row numbers follow that count.
					if (!c) _NMP.ZUList.AddRow(new string[] { n.ToString(), info2.zuVellenixlNumber, d15, s3, RT(info.zuVellenixlNumber) });
				}

				if (info2 != null)
				{
					bool c = false;
					foreach (ZU_NMP zu in _NMP.lstZU)
					{
						// At most one part block is made per previous parcel number, however many
						// selected objects point to it.
						if (zu.KN == info2.zuVellenixlNumber) c = true;
					}
					if (!c)
					{
						_flag = false;
						ZU_NMP zu = new ZU_NMP();
						zu.KN = info2.zuVellenixlNumber;
						int m1 = 0;
						ALLObjPartInfoItem[] part = info2.GetPartList();
						// When the previous parcel is missing from the file, every project part is
						// listed as new.
						ALLObjPartInfoItem[] parti = info3 != null ? info3.GetPartList() : new ALLObjPartInfoItem[0];
						foreach (ALLObjPartInfoItem part1 in part)
						{
							bool isM = false;
							foreach (ALLObjPartInfoItem part2 in parti)
							{
								// A project part counts as new only when no part of the file's
								// parcel has the same record number.
								if (part1.partNumberRecord == part2.partNumberRecord) isM = true;
							}
							if (!isM)
							{
								m1++;
								zu.PartZuListp.AddRow(new string[] { m1.ToString(), RT(info2.zuVellenixlNumber + "/" + part1.partNumberRecord), DTS(part1.dopSquareStr), RT(GetCharCZU(part1)) });
								_flag = true;
							}
						}
						if (!_flag) zu.PartZuListp.AddRow(new string[] { "-", "-", "-", "-" });
						_NMP.lstZU.Add(zu);
					}
				}
			}

			for (int i = 0; i < _NMP.ZUList.Row.Count; i++)
			{
				// This final pass reads column 1 as a parcel number. For spatial entries it
				// appends file children that no longer exist in the project.
				ALLObjectInfoItem proj1 = arrObjSel[0].Project.GetObjectByCadNum(_NMP.ZUList.Row[i].Col[1], true);
				if (proj1 != null)
				{
					if (proj1.zuName == ALLZUName.EntrySpatial)
					{
						ALLObjectInfoItem info3 = arrObjSel[0].FileParent.GetObjectByCadNum(_NMP.ZUList.Row[i].Col[1], true);
						if (info3 != null)
						{
							ALLObjectInfoItem[] arrq1 = proj1.GetChildList(true);
							ALLObjectInfoItem[] arrq2 = info3.GetChildList(true);
							string s1 = string.Empty;
							string s2 = string.Empty;

							foreach (ALLObjectInfoItem info1 in arrq2)
							{
								bool isM = false;
								foreach (ALLObjectInfoItem info in arrq1)
								{
									if (info.zuVellenixlNumber == info1.zuVellenixlNumber) isM = true;
								}

								if (!isM)
								{
									// Each missing child gets its number with area "0", and every
									// addition begins with a new line, even when it replaces a
									// dash or empty cell.
									s1 = s1 + Environment.NewLine + info1.zuVellenixlNumber;
									s2 = s2 + Environment.NewLine + "0";
								}
							}

							if ((_NMP.ZUList.Row[i].Col[2] != "-") && (_NMP.ZUList.Row[i].Col[2] != ""))
							{
								_NMP.ZUList.Row[i].Col[2] = _NMP.ZUList.Row[i].Col[2] + s1;
							}
							else _NMP.ZUList.Row[i].Col[2] = s1;
							if ((_NMP.ZUList.Row[i].Col[3] != "-") && (_NMP.ZUList.Row[i].Col[3] != ""))
							{
								_NMP.ZUList.Row[i].Col[3] = _NMP.ZUList.Row[i].Col[3] + s2;
							}
							else _NMP.ZUList.Row[i].Col[3] = s2;
						}
					}
				}
			}

			_NMP.N_Page = "";

			return _template.GetTemplate_ChangeZu_NPM(_basepath + "\\Проект межевания\\7.Сведения об изменяемых участках.dot", _NMP);
		}
	}
}
