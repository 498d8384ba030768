/*
 * Edits the points and contours of a land object, or of one of its parts, on the map control. The
 * pgPoints grid holds every contour in turn, and listCont holds each contour's end row, where the
 * contour's first point is repeated to close it. Exactly one of curObject or curObjPart is
 * normally set, and it picks between the object and the object-part variant of each data call.
 * Renumbering, closing, deleting and area steps write changes through Alter or the Del calls and
 * then call FillPointsDB(false) so the grid shows the stored state. The static RefreshMI methods
 * collect options from a dialog, store renumbering settings in the static fields ReNumMI and
 * numpointMI, and then run the per-object refresh over a set of objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Globalization;

using garveRo;
using norviVo;
using alvaVel;
using kiCommonType;
using ellaLix;
using aldeLia;



namespace velriTo
{
	///<summary>
	///Точки объекта (объект с замкнутыми контурами, <seealso cref="geomContourItem"/>, 'УчетЗемли' без частей) на карте
	///</summary>
	public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
	{
		#region NUM

		/// <summary>
		/// Reorders the selected point's contour so that it starts at the selected point, renumbers
		/// the points from num, and rewrites the contour's segments to follow the new order.
		/// prRoundClock gives the wanted winding. Nothing happens without a selected row or when
		/// FindContour fails.
		/// </summary>
		private void RenameFirst(int num, bool prRoundClock)
		{
			int curCont;
			int curContRow;

			// Offset of the selected point inside the contour. It stays 0 if no point matches.
			int indF = 0;
			// Holds RegConvert.RoundClock's result for the leftmost vertex and its two neighbours,
			// and is compared with prRoundClock below.
			bool clockF = false;

			geomSegmentItem[] srcSegment = null;
			geomSegmentItem seg = null;

			string newNumPoint = string.Empty;

			if (pgPoints.SelectedRows.Length != 0)
			{
				geomPointItem curPoint = (geomPointItem)pgPoints.GetTag(pgPoints.SelectedRows[0]);
				if (FindContour(pgPoints.SelectedRows[0], out curCont, out curContRow))
				{
					int endRow = listCont[curCont];
					// Spans the contour's start row through its end row, so the last element is
					// the closing repeat of the first point.
					geomPointItem[] pt = new geomPointItem[endRow - curContRow + 1];
					double minX = double.MaxValue;
					int idxMinX = 0;

					for (int iRow = curContRow; iRow <= endRow; iRow++)
					{
						pt[iRow - curContRow] = (geomPointItem)pgPoints.GetTag(iRow);
						// The closing row is skipped, so a selected first point maps to offset 0
						// and not to the end. When coordinates repeat, the last match wins.
						if (pt[iRow - curContRow].pntX == curPoint.pntX && pt[iRow - curContRow].pntY == curPoint.pntY && iRow != endRow) indF = iRow - curContRow;
						if (pt[iRow - curContRow].pntX < minX) { minX = pt[iRow - curContRow].pntX; idxMinX = iRow - curContRow; }
					}

					// The neighbours of the leftmost vertex wrap around the closing repeat: index
					// 0 uses pt[Length-2] as its predecessor, and the last index uses pt[1] as its
					// successor.
					if (idxMinX != 0 && idxMinX != pt.Length - 1)
						clockF = RegConvert.RoundClock(pt[idxMinX].pntX, pt[idxMinX].pntY, pt[idxMinX - 1].pntX, pt[idxMinX - 1].pntY, pt[idxMinX + 1].pntX, pt[idxMinX + 1].pntY);
					else if (idxMinX == 0)
						clockF = RegConvert.RoundClock(pt[idxMinX].pntX, pt[idxMinX].pntY, pt[pt.Length - 2].pntX, pt[pt.Length - 2].pntY, pt[idxMinX + 1].pntX, pt[idxMinX + 1].pntY);
					else if (idxMinX == pt.Length - 1)
						clockF = RegConvert.RoundClock(pt[idxMinX].pntX, pt[idxMinX].pntY, pt[idxMinX - 1].pntX, pt[idxMinX - 1].pntY, pt[1].pntX, pt[1].pntY);


					// The reordered contour has no closing repeat, so it holds one element fewer
					// than pt.
					var ptr = new geomPointItem[pt.Length - 1];
					// The forward walk is used when prRoundClock equals clockF, and the reversed
					// walk otherwise. Example with points A,B,C,D plus a repeated A and indF=2:
					// forward gives C,D,A,B and reversed gives C,B,A,D.
					if (prRoundClock)
					{
						if (clockF)
						{
							int idx2 = 0;
							for (int i = indF; i < pt.Length - 1; i++)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
							for (int i = 0; i < indF; i++)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
						}
						else
						{
							// Reversed walk: from the selected point back to index 0, then from
							// the last distinct point (Length-2) down to just after indF.
							int idx2 = 0;
							for (int i = indF; i >= 0; i--)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
							for (int i = pt.Length - 2; i > indF; i--)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
						}
					}
					else
					{
						if (!clockF)
						{
							int idx2 = 0;
							for (int i = indF; i < pt.Length - 1; i++)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
							for (int i = 0; i < indF; i++)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
						}
						else
						{
							int idx2 = 0;
							for (int i = indF; i >= 0; i--)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
							for (int i = pt.Length - 2; i > indF; i--)
							{
								ptr[idx2] = pt[i];
								idx2++;
							}
						}
					}

					// The reordered points get consecutive order values that start from the
					// contour's smallest existing order. For example, if the smallest is 10, the
					// orders become 10,11,12,13.
					double minOrder = double.MaxValue;
					// продолжение нумерации
					foreach (geomPointItem prt in pt)
					{
						minOrder = Math.Min(minOrder, prt.pntOrder);
					}

					int q = 0;
					for (int i = 0; i < ptr.Length; i++)
					{
						geomPointStatus stat = ptr[i].pntStatus;
						// TO_FIRST is removed from every point here and set again only on the new
						// last point. This keeps a single point marked as the one that closes back
						// to the start.
						if ((stat & geomPointStatus.TO_FIRST) == geomPointStatus.TO_FIRST) stat -= geomPointStatus.TO_FIRST;

						// When the object has a file, every point gets the next number. Otherwise
						// only points whose status is NONE are renumbered. For example, with num=5
						// and statuses NONE, other, NONE, the numbers are 5, the old number, 6.
						if ((curObject != null ? curObject : curObjPart.Object).File != null)
						{
							newNumPoint = (num + q).ToString();
							q++;
						}
						else
						{
							if (stat == geomPointStatus.NONE)
							{
								newNumPoint = (num + q).ToString();
								q++;
							}
							else
							{
								newNumPoint = ptr[i].pntNum;
							}
						}

						if (i == ptr.Length - 1) stat |= geomPointStatus.TO_FIRST;
						ptr[i].Alter(newNumPoint, minOrder++, ptr[i].pntX, ptr[i].pntY, ptr[i].pntHDown, ptr[i].pntHUp, ptr[i].pntError, stat,
							 ptr[i].pntMethod, ptr[i].pntWay, ptr[i].pntKind, ptr[i].pntIsDel, true, ptr[i].pntFormula, ptr[i].pntUtPointId, false);
					}

					// When both curObject and curObjPart are set, the part's segments win because
					// they are loaded last.
					if (curObject != null)
					{
						srcSegment = geomSegmentItem.GetObjectSegments(curObject.Id, true);
					}

					if (curObjPart != null)
					{
						srcSegment = geomSegmentItem.GetObjectPartSegments(curObjPart.Id, true);
					}

					// Each edge between neighbours in the new order is looked up and rewritten
					// with endpoints in traversal order. All other segment attributes are kept,
					// and edges with no stored segment are left alone.
					for (int i = 0; i < ptr.Length - 1; i++)
					{
						seg = geomSegmentItem.FindSegmentByCoords(srcSegment, ptr[i + 1], ptr[i]);
						if (seg != null)
							seg.Alter(ptr[i], ptr[i + 1], seg.segAgree, seg.segStatus, seg.segError, seg.segDescr, seg.segNear, seg.segNote, seg.segIsDel);
					}
					// The closing edge from the new last point back to the new first point.
					seg = geomSegmentItem.FindSegmentByCoords(srcSegment, ptr[0], ptr[ptr.Length - 1]);
					if (seg != null)
						seg.Alter(ptr[ptr.Length - 1], ptr[0], seg.segAgree, seg.segStatus, seg.segError, seg.segDescr, seg.segNear, seg.segNote, seg.segIsDel);

					FillPointsDB(false);
				}
			}
		}

        ///<summary>
        ///Сквозная нумерация точек
        ///</summary>
        private void RenameToEnd(int num)
        {
            // Unlike RenameFirst, this neither reorders points nor changes their order values,
            // statuses or segments. It renumbers only from the selected point to the end of its
            // contour, and the points before it keep their numbers.
            int curCont;
            int curContRow;
			int indF = 0;

            string newNumPoint = string.Empty;

			if (pgPoints.SelectedRows.Length != 0)
			{
				geomPointItem curPoint = (geomPointItem)pgPoints.GetTag(pgPoints.SelectedRows[0]);
				if (FindContour(pgPoints.SelectedRows[0], out curCont, out curContRow))
				{
					int endRow = listCont[curCont];
					geomPointItem[] pt = new geomPointItem[endRow - curContRow + 1];

					for (int i = curContRow; i <= endRow; i++)
					{
						pt[i - curContRow] = (geomPointItem)pgPoints.GetTag(i);
						if (pt[i - curContRow].pntX == curPoint.pntX && pt[i - curContRow].pntY == curPoint.pntY && i != endRow)
							indF = i - curContRow;
					}
					int q = 0;
					// The loop stops before the closing repeat row (pt.Length - 1), so that row is
					// not renumbered here.
					for (int i = indF; i < pt.Length - 1; i++)
					{
						// stat is used only to decide whether the point gets a new number. The
						// status passed to Alter below is the point's original one.
						geomPointStatus stat = pt[i].pntStatus;
						if ((stat & geomPointStatus.TO_FIRST) == geomPointStatus.TO_FIRST) stat -= geomPointStatus.TO_FIRST;

						if ((curObject != null ? curObject : curObjPart.Object).File != null)
						{
							newNumPoint = (num + q).ToString();
							q++;
						}
						else
						{
							if (stat == geomPointStatus.NONE)
							{
								newNumPoint = (num + q).ToString();
								q++;
							}
							else
							{
								newNumPoint = pt[i].pntNum;
							}
						}

						pt[i].Alter(newNumPoint, pt[i].pntOrder, pt[i].pntX, pt[i].pntY, pt[i].pntHDown, pt[i].pntHUp, pt[i].pntError, pt[i].pntStatus,
							 pt[i].pntMethod, pt[i].pntWay, pt[i].pntKind, pt[i].pntIsDel, true, pt[i].pntFormula, pt[i].pntUtPointId, false);
					}

					FillPointsDB(false);
				}
            }
        }
        #endregion NUM

		/// <summary>
		/// Deletes every stored point of the current object and/or part after confirmation. The
		/// default button is No.
		/// </summary>
		private void btnDelAll_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Все данные будут удалены. Продолжить?", "Внимание",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				if (curObject != null) geomPointItem.DelObjectPoints(curObject.Id, true);
				if (curObjPart != null) geomPointItem.DelObjectPartPoints(curObjPart.Id, true);
				FillPointsDB(false);
			}
		}

		private void btnSelectAllPoint_Click(object sender, EventArgs e)
		{
			// Selection starts at row 1, skipping row 0, and runs to the last row.
			for (int i = pgPoints.RowsCount, j = 1; j < i; j++)
			{
				pgPoints.SelectRow(j);
			}
		}

		///<summary>
		///Замыкание существующего контура или добавление нового
		///</summary>
		private void btnCloseCont_Click(object sender, EventArgs e)
		{
			// Needs at least three data rows. Closing takes the rows after the last closed
			// contour, or all data rows if no contour is closed yet, and appends the first of them
			// again as the closing row.
			if (pgPoints.DataRowsCount < 3) return;
			geomPointItem first;
			if (listCont.Count == 0)
			{
				first = (geomPointItem)pgPoints.GetTag(pgPoints.HeadRowsCount);
			}
			else
			{
				// Rows after the last contour end run from listCont[^1]+1 to RowsCount-1, so this
				// requires at least three open points. Example: end row 10 and 14 rows gives rows
				// 11 to 13, and 14-10=4>3.
				if (pgPoints.RowsCount - listCont[listCont.Count - 1] > 3)
					first = (geomPointItem)pgPoints.GetTag(listCont[listCont.Count - 1] + 1);
				else return;
			}

			geomPointItem last = (geomPointItem)pgPoints.GetTag(pgPoints.RowsCount - 1);
			// The last open point is flagged TO_FIRST. The closing row is added only when Alter
			// reports success.
			if (last.Alter(last.pntStatus | geomPointStatus.TO_FIRST, true))
			{
				// Stays int.MinValue when neither curObject nor curObjPart is set.
				long idfile = int.MinValue;
				if(curObject!=null){idfile=curObject.FileParent.Id;}
				if(curObjPart!=null){idfile=curObjPart.FileParent.Id;}

				// проверим, есть ли откуда списать но геометрии
				geomSegmentItem[] arrMIF = ALLFileInfoItem.GetSourceSegments(idfile, true);
				geomSegmentStatus segStat = geomSegmentStatus.NONE;
				// The segment status becomes TO_FIRST only when the parent file's source segments
				// contain a segment for the pair last,first.
				geomSegmentItem arrMIFG = geomSegmentItem.FindSegmentByCoords(arrMIF, last, first);
				if (arrMIFG != null)
				{
					segStat = geomSegmentStatus.TO_FIRST;
				}

				geomSegmentItem seg = new geomSegmentItem(last, first, geomSegmentAgreeInfo.NONE, segStat, double.MinValue, string.Empty, string.Empty, string.Empty, false, true);

				// The appended row's position becomes the new contour's end row in listCont, which
				// FindContour and the rename methods rely on.
				int pos = AddRow(-1, first, true);
				listCont.Add(pos);
			}
			// The map is redrawn even when closing was refused by Alter.
			mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
		}

		#region CONTOURS

		private void pgContours_PropEvent(object sender, ZUDPropControlEventsArg e)
		{
            geomContourItem contourRow = (geomContourItem)e.Tag;

			switch (e.Action)
			{
				case ZUDPropActions.MOUSE_DOWN: break;
				case ZUDPropActions.INSERT:
					// The new contour's record number is RowsCount taken before AddRow. With one
					// contour already in rows 0 to 1, the new one gets "2". Its area and
					// inaccuracy start at 0, and it is a parcel contour for an object and a zone
					// contour for a part.
					geomContourItem cn1 = new geomContourItem(true,
						curObject != null ? curObject.Id : curObjPart.Id,
						pgContours.RowsCount.ToString(),
						0, 0,
						curObject!=null?geomContourTypeObject.ParcelContour:geomContourTypeObject.ZoneContour,
						geomContourType.DEFINED,
						geomContourVid.DEFINED,
						string.Empty, string.Empty, string.Empty);
					pgContours.AddRow(-1, GetContourRowValue(cn1), cn1);

                    #region формирование номера, части
                    // After the insert, three rows means the first contour gets its second
                    // sibling, so its number changes from "-" to "1".
                    if (pgContours.RowsCount == 3)
                    {
                        geomContourItem cn3 = (geomContourItem)pgContours.GetTag(1);
                        cn3.Alter(cn3.cnIsNew, cn3.cnObjectId, "1", cn3.cnArea, cn3.cnInaccuracy, cn3.cnTypeObject, cn3.cnTypeContour, cn3.cnVidContour, cn3.cnNumZone, cn3.cnSystemCoordinat, cn3.cnFormula);
                        pgContours.UpdateRow(1, GetContourRowValue(cn3));
                        pgContours.SetTag(1, cn3);
                    }

                    // A lone contour is numbered "-".
                    if (pgContours.RowsCount == 2)
                    {
                        geomContourItem cn2 = (geomContourItem)pgContours.GetTag(1);
                        cn2.Alter(cn2.cnIsNew, cn2.cnObjectId, "-", cn2.cnArea, cn2.cnInaccuracy, cn2.cnTypeObject, cn2.cnTypeContour, cn2.cnVidContour, cn2.cnNumZone, cn2.cnSystemCoordinat, cn2.cnFormula);
                        pgContours.UpdateRow(1, GetContourRowValue(cn2));
                        pgContours.SetTag(1, cn2);
                    }
                    #endregion формирование номера, части

                    break;
				// Opens the contour editor. On OK it stores the edited contour in the row and
				// refreshes the type and kind labels, where the type dictionary depends on the
				// parent file's type.
				case ZUDPropActions.BUTTON_CLICK:
					var frm = new _frmEditContur();
					frm.curContour = contourRow;
					frm.curObject = curObject != null ? curObject : curObjPart.Object; ;
					frm.FillBD(frm.curObject.FileParent.flType);
					if (frm.ShowDialog() == DialogResult.OK)
					{
						pgContours.UpdateRow(e.Row, GetContourRowValue(frm.curContour));
						pgContours.SetTag(e.Row, frm.curContour);

						this.ucLabelTypeContour.ucTextValue = new dictContourType((curObject != null ? curObject : curObjPart.Object).FileParent.flType).GetRecById((long)frm.curContour.cnTypeContour).Value[0];
						this.ucLabelVidContour.ucTextValue = new dictContourVid().GetRecById((long)frm.curContour.cnVidContour).Value[0];
					}
					break;
				case ZUDPropActions.MOVE: break;
				case ZUDPropActions.REMOVE:
					// The contour is removed from storage through Del and from the grid. If one
					// contour remains, its number reverts to "-".
					if (pgContours.RowsCount > 1)
					{
						if (MessageBox.Show("Вы действительно хотите удалить контур " + contourRow.cnNumberRecord + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							contourRow.Del();
							pgContours.RemRow(e.Row);

                            #region формирование номера, части
                            if (pgContours.RowsCount == 2)
                            {
                                geomContourItem cn2 = (geomContourItem)pgContours.GetTag(1);
                                cn2.Alter(cn2.cnIsNew, cn2.cnObjectId, "-", cn2.cnArea, cn2.cnInaccuracy, cn2.cnTypeObject, cn2.cnTypeContour, cn2.cnVidContour, cn2.cnNumZone, cn2.cnSystemCoordinat, cn2.cnFormula);
                                pgContours.UpdateRow(1, GetContourRowValue(cn2));
                                pgContours.SetTag(1, cn2);
                            }
                            #endregion формирование номера, части
                        }
					}
					break;
				case ZUDPropActions.SELECT_ROW:
					bool isIdentical = false;
					// The non-short-circuit & is safe here because neither operand dereferences
					// anything.
					if (curContour != null & contourRow != null)
					{
						if (curContour.Id == contourRow.Id) isIdentical = true;
					}

					curContour = contourRow;
					// Points are reloaded only when the selection moves to a different contour,
					// matched by Id. Re-selecting the same contour keeps the grid as it is.
					if (curContour != null & !isIdentical)
					{
						this.ucLabelTypeContour.ucTextValue = new dictContourType((curObject != null ? curObject : curObjPart.Object).FileParent.flType).GetRecById((long)curContour.cnTypeContour).Value[0];
						this.ucLabelVidContour.ucTextValue = new dictContourVid().GetRecById((long)curContour.cnVidContour).Value[0];

						FillPointsContour(false);
					}
					// With no contour selected, the points grid and both labels are cleared.
					if (curContour == null)
					{
						pgPoints.ClearProp();
						this.ucLabelTypeContour.ucTextValue = string.Empty;
						this.ucLabelVidContour.ucTextValue = string.Empty;
					}
					RefreshControlMode();
					break;
			}
        }
        #endregion CONTOURS

		#region ИМПОРТ ИЗ ФОРМАТА МЕЖЕВОГО ПЛАНА
		private void tsmiImportAll_Click(object sender, EventArgs e)
		{
			// Answering Yes imports with existing contours removed. The default button is No.
			if (MessageBox.Show("Удалить существующие контура?", "Внимание",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) this.ImportMIFAll(true);
			else this.ImportMIFAll(false);
		}
		#endregion ИМПОРТ ИЗ ФОРМАТА МЕЖЕВОГО ПЛАНА

        #region РАСЧЕТ ПЛОЩАДИ
        private void tsmiCalcAll_Click(object sender, EventArgs e)
        {
			geomContourItem[] conts = null;
			// The fallback error value is 5, and it is replaced by the object's or the part's own
			// error value.
			double errAutoValue = 5;
			if (curObject != null)
			{
				conts = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.ParcelContour, curObject.zuVellenixlNumber);
				errAutoValue = curObject.mtError;
			}
			if (curObjPart != null)
			{
				conts = geomContourItem.GetContourList(curObjPart.Id, geomContourTypeObject.ZoneContour, curObjPart.partNumberRecord);
				errAutoValue = curObjPart.dopError;
			}

			double curArea = 0; double curError = 0;
			var frm = new _frmSelectFormulaErrorSquare();
			frm.Init(curObject, curObjPart, curArea, curArea, errAutoValue, false, false);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				foreach (geomContourItem cn in conts)
				{
					cn.FillContours();
					double A = cn.CalcSquare();
					// The area is rounded to 2 decimals away from zero. Only a single contour with
					// area ≤ 1 is forced to 1, so 0.4 becomes 1 while 1.234 becomes 1.23.
					if (A > 1 || conts.Length > 1) A = Math.Round(A, 2, MidpointRounding.AwayFromZero); else A = 1;
					curError = frm.Error(A, 2);
					// The error from the dialog's formula is rounded the same way, with a floor of
					// 1: 0.8 becomes 1 and 2.345 becomes 2.35.
					if (curError > 1) curError = Math.Round(curError, 2, MidpointRounding.AwayFromZero); else curError = 1;
					cn.Alter(cn.cnNumberRecord, A, curError);
				}
			}
			else
			{
				// When the dialog is cancelled, areas are still recalculated with default
				// Math.Round, which rounds to even at the midpoint, and the error is set to 0.
				foreach (geomContourItem cn in conts)
				{
					cn.FillContours();
					double A = cn.CalcSquare();
					if (A > 1 || conts.Length > 1) A = Math.Round(A, 2); else A = 1;
					curError = 0;
					cn.Alter(cn.cnNumberRecord, A, curError);
				}
			}
			FillPointsDB(false);
        } 
        #endregion

        /// <summary>
        /// Rewrites the survey information of points and segments for the given objects and all
        /// their child objects, including each object's parts. The dialog's options are passed to
        /// CurrentRefreshMI, and also to CurrentRefreshMIProject when the whole project is chosen.
        /// </summary>
        public static void RefreshMI(ALLObjectInfoItem[] arr1)
        {
			if (MessageBox.Show("При обновлении межевая информация точек и сегментов будет перезаписана. Продолжить?", "Выбор",
				 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            string kindChr = string.Empty;
            string methodChr = string.Empty;
            string wayChr = string.Empty;
            string formulaChr = string.Empty;
            double mi_accuracyDbl = double.MinValue;
            string utPointNum = "N";
            bool SourceAllValues = false; // -все источники
            bool ProjectAllValues = false; // -весь проект
            bool usePartForParcel = false;
			bool useParcelForPart = false;
			double radius = 0.01;

            // numpointMI and ReNumMI are static fields read by the refresh routines, so they are
            // reset or set here before any object is processed.
            numpointMI = 0; // первоначальный номер для точек
            var frmRefr = new _dlgRefreshMIPoints();
            // The dialog's radius starts from the configured default error.
            frmRefr.Radius = GetDefaultError();
            if (frmRefr.ShowDialog() == DialogResult.OK)
            {
                kindChr = frmRefr.Kind;
                methodChr = frmRefr.Method;
                formulaChr = frmRefr.Formula;
                mi_accuracyDbl = frmRefr.Error;
                utPointNum = frmRefr.UtPointNum;
                SourceAllValues = frmRefr.AllSource;
                ProjectAllValues = frmRefr.AllProject;
				useParcelForPart = frmRefr.UseParcelForPart;
				usePartForParcel = frmRefr.UsePartForParcel;

                ReNumMI = frmRefr.ReNumPoint;
				radius = frmRefr.Radius;
            }
            else return;

			// The working list holds each given object followed by its children from
			// GetChildList(true). This full list is also passed to each refresh call as the set of
			// objects to match against.
			List<ALLObjectInfoItem> arrObj = new List<ALLObjectInfoItem>();
			foreach (var arr1Item in arr1)
			{
				arrObj.Add(arr1Item);
				ALLObjectInfoItem[] arr1e = arr1Item.GetChildList(true);
				foreach (var arr1eItem in arr1e) { arrObj.Add(arr1eItem); }
			}


            allWaitForm frmWait = new allWaitForm();
            frmWait.WaitValue = 0;
            frmWait.WaitMax = arrObj.Count;
            frmWait.WaitInfo = "Обновление межевой информации ...";
            frmWait.Show();
            // Because the loop is inside the try, the first exception stops the remaining objects
            // and shows one general error message. The wait form is closed in every case.
            try
            {
				foreach (var obj in arrObj)
				{	
                    frmWait.WaitValue++;
                    frmWait.WaitInfo = "Обновление межевой информации (" + frmWait.WaitValue + " из " + frmWait.WaitMax + ")...";
                    // DoEvents lets the wait form repaint during the loop.
                    Application.DoEvents();

					CurrentRefreshMI(obj, null, SourceAllValues, kindChr, methodChr, wayChr, formulaChr, mi_accuracyDbl, arrObj.ToArray(), radius, false, useParcelForPart, usePartForParcel);

                    ALLObjPartInfoItem[] arrP = obj.GetPartList();
                    foreach (ALLObjPartInfoItem p in arrP)
                    {
                        CurrentRefreshMI(null, p, SourceAllValues, kindChr, methodChr, wayChr, formulaChr, mi_accuracyDbl, arrObj.ToArray(), radius, false, useParcelForPart, usePartForParcel);
                    }

                    if (ProjectAllValues)
                    {
                        CurrentRefreshMIProject(obj, null, kindChr, methodChr, wayChr, formulaChr, mi_accuracyDbl, arrObj.ToArray(), radius, useParcelForPart, usePartForParcel);
                        ALLObjPartInfoItem[] arrPrj = obj.GetPartList();
                        foreach (ALLObjPartInfoItem pObj in arrPrj)
                        {
                            CurrentRefreshMIProject(null, pObj, kindChr, methodChr, wayChr, formulaChr, mi_accuracyDbl, arrObj.ToArray(), radius, useParcelForPart, usePartForParcel);
                        }
                    }
                }
             }
            catch
            {
                MessageBox.Show("Обновление информация выполнено с ошибками");
            }
            finally
            {
                frmWait.Close();
            }
        }

		/// <summary>
		/// Uses the same dialog and object collection as RefreshMI, but refreshes only the given
		/// contour of the first object in arr1 through CurrentRefreshMIContour.
		/// </summary>
		public static void RefreshMIContour(geomContourItem contour, ALLObjectInfoItem[] arr1)
		{
			if (MessageBox.Show("При обновлении межевая информация точек и сегментов будет перезаписана. Продолжить?", "Выбор",
				 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

			string kindChr = string.Empty;
			string methodChr = string.Empty;
			string wayChr = string.Empty;
			string formulaChr = string.Empty;
			double mi_accuracyDbl = double.MinValue;
			string utPointNum = "N";
			bool SourceAllValues = false; // -все источники
			bool ProjectAllValues = false; // -весь проект
			bool usePartForParcel = false;
			bool useParcelForPart = false;
			double radius = 0.01;

			numpointMI = 0; // первоначальный номер для точек
			var frmRefr = new _dlgRefreshMIPoints();
			frmRefr.Radius = GetDefaultError();
			if (frmRefr.ShowDialog() == DialogResult.OK)
			{
				kindChr = frmRefr.Kind;
				methodChr = frmRefr.Method;
				formulaChr = frmRefr.Formula;
				mi_accuracyDbl = frmRefr.Error;
				utPointNum = frmRefr.UtPointNum;
				SourceAllValues = frmRefr.AllSource;
				ProjectAllValues = frmRefr.AllProject;
				useParcelForPart = frmRefr.UseParcelForPart;
				usePartForParcel = frmRefr.UsePartForParcel;

				ReNumMI = frmRefr.ReNumPoint;
				radius = frmRefr.Radius;
			}
			else return;

			List<ALLObjectInfoItem> arrObj = new List<ALLObjectInfoItem>();
			foreach (var arr1Item in arr1)
			{
				arrObj.Add(arr1Item);
				ALLObjectInfoItem[] arr1e = arr1Item.GetChildList(true);
				foreach (var arr1eItem in arr1e) { arrObj.Add(arr1eItem); }
			}


			allWaitForm frmWait = new allWaitForm();
			frmWait.WaitValue = 0;
			frmWait.WaitMax = arrObj.Count;
			frmWait.WaitInfo = "Обновление межевой информации ...";
			frmWait.Show();
			try
			{
					var obj = arr1[0];

					frmWait.WaitValue++;
					frmWait.WaitInfo = "Обновление межевой информации (" + frmWait.WaitValue + " из " + frmWait.WaitMax + ")...";
					Application.DoEvents();

					CurrentRefreshMIContour(obj, contour, SourceAllValues, kindChr, methodChr, wayChr, formulaChr, mi_accuracyDbl, arrObj.ToArray(), radius, false, useParcelForPart, usePartForParcel);
			}
			catch
			{
				MessageBox.Show("Обновление информация выполнено с ошибками");
			}
			finally
			{
				frmWait.Close();
			}
		}

        /// <summary>
        /// Reads the "ErrorValue" app setting as an invariant-culture number. A missing, unparsable
        /// or non-positive value gives 0.01. For example, "0.05" gives 0.05, while "0,05" fails to
        /// parse and gives 0.01.
        /// </summary>
        public static double GetDefaultError()
        {
            double e = 0.01;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings["ErrorValue"] != null) double.TryParse(config.AppSettings.Settings["ErrorValue"].Value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out e);
            if (e <= 0) e = 0.01;
            return e;
        }

        private static double GetDoubleValue(double _value, double _default)
        {
            // double.MinValue marks an unset value, so only that value is replaced by the default.
            if (_value != double.MinValue) return _value;
            else return _default;
        }
        private static string GetStringValue(string _value, string _default)
        {
            // Only an empty string is replaced by the default. Whitespace is returned as it is.
            if (_value != string.Empty && _value!="") return _value;
            else return _default;
        }

        #region ТОЧКА ДЛЯ ОБНОВЛЕНИЯ МЕЖ 
        /// <summary>
        /// Returns the last point in arr whose coordinates match curPoint. For objects with the
        /// same vellenixl number as curObj, points are searched only when part is true; otherwise
        /// the search stops at the first such object.
        /// </summary>
        private static geomPointItem GetNewPointOther(ALLObjectInfoItem[] arr, geomPointItem curPoint, ALLObjectInfoItem curObj, bool part)
		{
			geomPointItem newPoint = null;
			foreach (ALLObjectInfoItem arrItem in arr)
			{
				if (arrItem.zuVellenixlNumber == curObj.zuVellenixlNumber)
				{
					if (part)
					{
						geomPointItem[] srcPoints = geomPointItem.GetObjectPoints(arrItem.Id, true);
						foreach (geomPointItem srcPoint in srcPoints)
						{
							if (srcPoint.EqualsXY(curPoint)) newPoint = srcPoint;
						}
					}
					else
					{
						break;
					}
				}
				else
				{
					geomPointItem[] srcPoints = geomPointItem.GetObjectPoints(arrItem.Id, true);
					foreach (geomPointItem srcPoint in srcPoints)
					{
						if (srcPoint.EqualsXY(curPoint)) newPoint = srcPoint;
					}
				}
			}
			// Null when no scanned object has a point at curPoint's coordinates.
			return newPoint;
		}
		#endregion ТОЧКА ДЛЯ ОБНОВЛЕНИЯ МЕЖ 
	}
}
