/*
 * Edits the point grid of the current contour and keeps the contour bookkeeping in step with it.
 * Rows before HeadRowsCount are headers. listCont holds, in ascending order, the row index of each
 * closed contour's closing row, which carries the same point as that contour's first row. Rows
 * after the last such index form the open contour still being entered. Adding, deleting and
 * editing use FindContour and the GetBegEndPoint helpers to find neighbours, call the point's own
 * persistence methods, then shift listCont and refresh rows so both ends of a closed contour stay
 * matched. The remaining methods build map regions, parse and round values, and set which controls
 * are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using garveRo;
using System.IO;
using alvaVel;
using aldeLia;

namespace velriTo
{
  public partial class _ctrlObjectPoints : UserControl, IALLPropPage<ALLObjectInfoItem>, 
    IALLPropPage<ALLObjPartInfoItem>, IALLDataChangeAuto
  {
    #region Работа с таблицей точек
    /// <summary>
    /// Creates a point from the values held in dlgEditPoints and inserts it at row, or appends it
    /// when row is negative. The rest of the grid, listCont and the map are updated only after the
    /// point reports a valid Id.
    /// </summary>
    public void SaveAddPoint(int row, geomPointStatus mpc)
    {
      geomPointItem mpPrev, mpNext;
      geomPointStatus mpsPrev = 0, mpsNext = 0;

      ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
      // The point limit depends on the file type: lmMPPoint for Map, lmKPPoint for Dxf, lmTPPoint
      // otherwise. Once DataRowsCount reaches that limit minus one, the call returns with nothing
      // added and no message.
      int maxPoints = lmTPPoint;
      if (obj.FileParent.flType == ALLFileType.Map) maxPoints = lmMPPoint;
      if (obj.FileParent.flType == ALLFileType.Dxf) maxPoints = lmKPPoint;
      if (pgPoints.DataRowsCount >= maxPoints - 1)
        return;

      // When the new point goes in at a closed contour's closing row, the STARTCONTOUR flag is
      // taken off the preceding point and given to the new one, so it stays on the point just
      // before the closing row. DelPoint passes it back to the new last point in the mirror case.
      if (GetBegEndPointAdd(row, out mpPrev, out mpNext))
      {
        if ((mpPrev.pntStatus & geomPointStatus.STARTCONTOUR) == geomPointStatus.STARTCONTOUR)
        {
          mpsPrev = mpPrev.pntStatus & ~geomPointStatus.STARTCONTOUR;
          mpc |= geomPointStatus.STARTCONTOUR;
        }
        else
        {
          mpsPrev = mpPrev.pntStatus;
        }
      }
      else if (mpPrev != null)
        mpsPrev = mpPrev.pntStatus;

      if (mpNext != null) 
        mpsNext = mpNext.pntStatus;

      // bAutoAdd is passed as false only when exactly three data rows exist before the insert.
      bool bAutoAdd = (pgPoints.DataRowsCount != 3);
      // Appending uses RowsCount as the insert row, so GetOrder returns the last point's order
      // plus one. For circle contours the order field carries the radius from the dialog instead.
      double order = GetOrder(row < 0 ? pgPoints.RowsCount : row);
	  if (curContour.cnVidContour == geomContourVid.Circle)
        order = dlgEditPoints.Radius;
      geomPointItem mp = new geomPointItem(curContour.Id, mpPrev, mpNext, mpsPrev, mpsNext, dlgEditPoints.Num, 
        order, dlgEditPoints.X, dlgEditPoints.Y, dlgEditPoints.H1, dlgEditPoints.H2, dlgEditPoints.Error, mpc, 
        dlgEditPoints.Method, String.Empty, dlgEditPoints.Kind, dlgEditPoints.IsDel.Value, true, dlgEditPoints.Formula,
        dlgEditPoints.UtPointId, false, bAutoAdd, false);
      // An Id of Int32.MinValue means the point was not created, so the grid and listCont stay
      // untouched.
      if (mp.Id != Int32.MinValue)
      {
        dlgEditPoints.UpdateSmegZUList((int)mp.Id, true);
        int index, firstrow;
        // Inside a closed contour the contour ends are shifted down first, so listCont[index]
        // already names the moved closing row. If the new point became the first row, the closing
        // row is re-tagged with it.
        if (FindContour(row, out index, out firstrow))
        {
          ShiftContour(index, +1);
          AddRow(row, mp, false);
          if (row == firstrow)
          {
            pgPoints.SetTag(listCont[index], mp);
            UpdateRow(listCont[index], mp, false);
          }
          mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
        }
        else
        {
          AddRow(row, mp, false);
          mapDrawCurrentObject(true, Convert.ToInt32(ctrlMapSmall.MapScale), ViewMap, ViewLarge);
          // Only inserts into the open contour can change whether it has enough points to be
          // closed.
          EnableCloseCont();
        }

        // For objects without a File, each source segment whose begin and end numbers and
        // coordinates all equal those of some project segment is marked ALTERED. AlterSegment does
        // the same after deletions.
        obj = curObject != null ? curObject : curObjPart.Object;
        if (obj.File == null)
        {
          // выбрать сегменты проекта, соответствующие сегментам исходника
          geomSegmentItem[] mssProject = geomSegmentItem.GetProjectSegments(obj.Project, true);
          geomSegmentItem[] mssSource = ALLFileInfoItem.GetSourceSegments(obj.Project.File.Id, true);
          foreach (geomSegmentItem mssp in mssProject)
          {
            foreach (geomSegmentItem msss in mssSource)
            {
              if (msss.BegNum == mssp.BegNum & msss.BegX == mssp.BegX & msss.BegY == mssp.BegY & 
                msss.EndNum == mssp.EndNum & msss.EndX == mssp.EndX & msss.EndY == mssp.EndY)
              {
                msss.Alter(geomSegmentStatus.ALTERED, true);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Finds the points the new row will sit between and returns true only when the insert row is a
    /// closed contour's closing row. Inside a closed contour the neighbours wrap: with a contour on
    /// rows 1..5 (5 closing), inserting at row 1 gives prev row 4 and next row 1, while inserting
    /// at row 5 gives prev row 4, next row 1 and true. Next is nulled when it is the same point as
    /// prev.
    /// </summary>
    private bool GetBegEndPointAdd(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
    {
      bool addAtEnd = false;

      if (row < 0)
      {
        // Appending: prev is the last row only if the open contour already has a point past the
        // last closing row; next stays null.
        int firstrow = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
        int currow = pgPoints.RowsCount - 1;
        if (currow > firstrow)
          mpPrev = (geomPointItem)pgPoints.GetTag(currow);
        else
          mpPrev = null;
        mpNext = null;
      }
      else
      {
        int index, firstrow;
        if (FindContour(row, out index, out firstrow))
        {
          int currow;
          if (row > firstrow)
            currow = row - 1;
          else
            currow = listCont[index] - 1;
          int currow2; 
          if (row < listCont[index])
            currow2 = row;
          else
          {
            currow2 = firstrow;
            addAtEnd = true;
          }
          mpPrev = (geomPointItem)pgPoints.GetTag(currow);
          mpNext = (geomPointItem)pgPoints.GetTag(currow2);
          if (mpPrev.Equals(mpNext))
            mpNext = null;
        }
        else
        {
          // In the open contour, prev is taken only past the last closing row and next only when
          // the row is below RowsCount.
          int firstrow2 = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
          int currow = row - 1;
          if (currow > firstrow2)
            mpPrev = (geomPointItem)pgPoints.GetTag(currow);
          else
            mpPrev = null;
          int currow2 = row;
          if (currow2 < pgPoints.RowsCount)
            mpNext = (geomPointItem)pgPoints.GetTag(currow2);
          else
            mpNext = null;
          if (mpPrev != null)
            if (mpPrev.Equals(mpNext))
              mpNext = null;
        }
      }
      return addAtEnd;
    }

    /// <summary>
    /// Deletes the selected rows from the highest index down, so each removal leaves the indices of
    /// rows still waiting unchanged; selected rows 3 and 7 delete 7 first, then 3.
    /// </summary>
    private void DelPoints()
    {
      listPoint.Clear();
      List<int> selrows = new List<int>(pgPoints.SelectedRows);
      selrows.Sort();
      for (int i = selrows.Count - 1; i >= 0; i--)
        DelPoint(selrows[i]);
      AlterSegment();
      EnableCloseCont();
    }

    /// <summary>
    /// Removes one row and its point, handled by position: the closing row, the first row of a
    /// closed contour, another row of a closed contour, or a row of the open contour. Except for
    /// the closing row, grid rows are removed only when the point's Del call returns true.
    /// </summary>
    private void DelPoint(int row)
    {
      geomPointItem mp = (geomPointItem)pgPoints.GetTag(row);
      geomPointItem mpp, mpn;
      int index, firstrow;
      if (FindContour(row, out index, out firstrow))
      {
        int lastrow = listCont[index];
        // Deleting the closing row reopens the contour. The segment from the previous point to the
        // first point is removed, and the previous point keeps at most its CADVISIB flag. The
        // contour's entry then leaves listCont and later entries move up one row.
        if (row == lastrow)
        {
          GetBegEndPointDel(row, out mpp, out mpn);
          geomSegmentItem.Del(mpp, mp, true);
          geomPointStatus sts = mpp.pntStatus;
          if ((sts & geomPointStatus.CADVISIB) == geomPointStatus.CADVISIB)
            sts = geomPointStatus.CADVISIB;
          else
            sts = geomPointStatus.NO;
          mpp.Alter(sts, true);
          pgPoints.RemRow(row);
          listCont.RemoveAt(index);
          ShiftContour(index, -1);
        }
        else if (row == firstrow)
        {
          // A contour of a single point plus its closing row: both rows go, so the same index is
          // removed twice and later contours move up by two.
          if (lastrow - firstrow == 1)
          {
            if (mp.Del(null, null, geomPointStatus.NO, geomPointStatus.NO, false))
            {
              pgPoints.RemRow(row);
              pgPoints.RemRow(row);
              listCont.RemoveAt(index);
              ShiftContour(index, -2);
            }
          }
          else
          {
            // Here prev wraps to the row before the closing row. After removal, the new first
            // row's point is copied into the closing row so both ends match again.
            GetBegEndPointDel(row, out mpp, out mpn);
            if (mp.Del(mpp, mpn, (mpp != null) ? mpp.pntStatus : geomPointStatus.NO, (mpn != null) ? mpn.pntStatus : geomPointStatus.NO, false))
            {
              pgPoints.RemRow(row);
              ShiftContour(index, -1);
              mp = (geomPointItem)pgPoints.GetTag(row);
              pgPoints.SetTag(listCont[index], mp);
              UpdateRow(listCont[index], mp, true);
            }
          }
        }
        else
        {
          geomPointStatus sts = geomPointStatus.NO;
          // When the deleted point was the last before the closing row, the preceding point is
          // passed with STARTCONTOUR added.
          if (GetBegEndPointDel(row, out mpp, out mpn))
            sts = mpp.pntStatus | geomPointStatus.STARTCONTOUR;
          else if (mpp != null)
            sts = mpp.pntStatus;
          if (mp.Del(mpp, mpn, sts, (mpn != null) ? mpn.pntStatus : geomPointStatus.NO, false))
          {
            pgPoints.RemRow(row);
            ShiftContour(index, -1);
          }
        }
      }
      else
      {
        // Open-contour rows lie after every closing row, so listCont needs no shift.
        GetBegEndPointDel(row, out mpp, out mpn);
        if (mp.Del(mpp, mpn, (mpp != null) ? mpp.pntStatus : geomPointStatus.NO, (mpn != null) ? mpn.pntStatus : geomPointStatus.NO, false))
        {
          pgPoints.RemRow(row);
        }
      }
    }

    /// <summary>
    /// Compares every project segment with every source segment of the project's file. A match
    /// needs equal numbers and exactly equal coordinates at both ends. Nothing happens for objects
    /// that have a File.
    /// </summary>
    private void AlterSegment()
    {
      ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
      if (obj.File == null)
      {
        // выбрать сегменты проекта, соответствующие сегментам исходника
        geomSegmentItem[] mssProject = geomSegmentItem.GetProjectSegments(obj.Project, true);
        geomSegmentItem[] mssSource = ALLFileInfoItem.GetSourceSegments(obj.Project.File.Id, true);
        foreach (geomSegmentItem mssp in mssProject)
        {
          foreach (geomSegmentItem msss in mssSource)
          {
            if (msss.BegNum == mssp.BegNum & msss.BegX == mssp.BegX & msss.BegY == mssp.BegY & 
              msss.EndNum == mssp.EndNum & msss.EndX == mssp.EndX & msss.EndY == mssp.EndY)
            {
              msss.Alter(geomSegmentStatus.ALTERED, true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the neighbours of the row being deleted, plus true when the next neighbour is the
    /// closing row, meaning the deleted point is the last real point of its contour. For the
    /// closing row itself, next wraps to the first row; for the first row, prev wraps to the row
    /// before the closing row. In the open contour, prev is taken only past the last closing row
    /// and next only below RowsCount.
    /// </summary>
    private bool GetBegEndPointDel(int row, out geomPointItem mpPrev, out geomPointItem mpNext)
    {
      bool mayClosed = false;
      int index, firstrow;
      if (FindContour(row, out index, out firstrow))
      {
        int currow;
        if (row > firstrow)
          currow = row - 1;
        else
          currow = listCont[index] - 1;
        int currow2;
        if (row < listCont[index])
          currow2 = row + 1;
        else
          currow2 = firstrow;
        mayClosed = currow2 == listCont[index];
        mpPrev = (geomPointItem)pgPoints.GetTag(currow);
        mpNext = (geomPointItem)pgPoints.GetTag(currow2);
        if (mpPrev.Equals(mpNext))
          mpNext = null;
      }
      else
      {
        int firstrow2 = listCont.Count > 0 ? listCont[listCont.Count - 1] : pgPoints.HeadRowsCount - 1;
        int currow = row - 1;
        if (currow > firstrow2)
          mpPrev = (geomPointItem)pgPoints.GetTag(currow);
        else
          mpPrev = null;
        int currow2 = row + 1;
        if (currow2 < pgPoints.RowsCount)
          mpNext = (geomPointItem)pgPoints.GetTag(currow2);
        else
          mpNext = null;
      }
      return mayClosed;
    }

    /// <summary>
    /// Opens dlgEditPoints for the selected rows, with the first selected point filling the dialog.
    /// With several rows, each further point's values are also assigned to the dialog properties
    /// before it opens. A multi-row edit applies only method, kind, deletion mark, error, formula
    /// and heights, and keeps each point's own UtPointId. It stops at the first point whose Alter
    /// fails, leaving later points unchanged.
    /// </summary>
    private void EditPoints()
    {
      ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
      int[] selrows = pgPoints.SelectedRows;
      geomPointItem mp = (geomPointItem)pgPoints.GetTag(selrows[0]);
      dlgEditPoints.Object = obj;
      dlgEditPoints.Point = mp;
      dlgEditPoints.ObjPoints = null;
      dlgEditPoints.MultiPoint = false;
      dlgEditPoints.Method = mp.pntMethod;
      dlgEditPoints.Kind = mp.pntKind;
      dlgEditPoints.IsDel = mp.pntIsDel;
      dlgEditPoints.Formula = mp.pntFormula;
      dlgEditPoints.Radius = mp.pntOrder;
      dlgEditPoints.RadiusVisible = (curContour.cnVidContour == geomContourVid.Circle);
      dlgEditPoints.FillIsxPoint();
      dlgEditPoints.UtPointId = mp.pntUtPointId;
      dlgEditPoints.Error = mp.pntError;
      dlgEditPoints.H1 = mp.pntHDown;
      dlgEditPoints.H2 = mp.pntHUp;
      dlgEditPoints.AutoInsert = false;
      dlgEditPoints.FillSmegZU(false);
      if (selrows.Length > 1)
      {
        dlgEditPoints.MultiPoint = true;
        dlgEditPoints.Text = "Изменение выделенных точек";
        for (int i = 1; i < selrows.Length; i++)
        {
          mp = (geomPointItem)pgPoints.GetTag(selrows[i]);
          dlgEditPoints.Method = mp.pntMethod;
          dlgEditPoints.Kind = mp.pntKind;
          dlgEditPoints.IsDel = mp.pntIsDel;
          dlgEditPoints.Formula = mp.pntFormula;
          dlgEditPoints.UtPointId = mp.pntUtPointId;
          dlgEditPoints.Error = mp.pntError;
          dlgEditPoints.H1 = mp.pntHDown;
          dlgEditPoints.H2 = mp.pntHUp;
          dlgEditPoints.ClearSmegZU();
        }
        if (dlgEditPoints.ShowDialog() == DialogResult.OK)
        {
          bool delou = false;
          // The question is asked once for all selected points, and the answer goes to every
          // UpdateSmegZUListAll call.
          if (dlgEditPoints.CountSmegZU() > 0)
          {
            delou = MessageBox.Show("Вы хотите удалить имеющуюся информацию о смежных участках?",
                "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
          }
          for (int i = 0; i < selrows.Length; i++)
          {
            mp = (geomPointItem)pgPoints.GetTag(selrows[i]);
            if (mp.Alter(dlgEditPoints.Method, String.Empty, dlgEditPoints.Kind,
                dlgEditPoints.IsDel, dlgEditPoints.Error, false, dlgEditPoints.Formula, mp.pntUtPointId, false,
                dlgEditPoints.H1, dlgEditPoints.H2))
            {
              dlgEditPoints.UpdateSmegZUListAll((int)mp.Id, true, delou);
              UpdateRow(selrows[i], mp, IsLastPoint(selrows[i]));

              int index, firstrow;
              // A changed first row also refreshes the closing row that shows the same point.
              if (FindContour(selrows[i], out index, out firstrow))
              {
                if (selrows[i] == firstrow)
                  UpdateRow(listCont[index], mp, true);
              }
            }
            else
              break;
          }
        }
      }
      else
      {
        // The closing row is not edited on its own; editing the first row updates it.
        if (IsLastPoint(selrows[0]))
          return;
        dlgEditPoints.X = mp.pntX;
        dlgEditPoints.Y = mp.pntY;
        // A stored error of zero is replaced in the dialog by GetErrorByCategory.
        if (mp.pntError != 0)
          dlgEditPoints.Error = mp.pntError;
        else
          dlgEditPoints.Error = GetErrorByCategory();
        dlgEditPoints.H1 = mp.pntHDown;
        dlgEditPoints.H2 = mp.pntHUp;
        dlgEditPoints.Num = mp.pntNum;
        dlgEditPoints.Text = "Изменение выделенной точки";
        dlgEditPoints.PointStatus = mp.pntStatus;
        if (dlgEditPoints.ShowDialog() == DialogResult.OK)
        {
          if (mp.Alter(dlgEditPoints.Num, dlgEditPoints.Radius, dlgEditPoints.X, dlgEditPoints.Y,
              dlgEditPoints.H1, dlgEditPoints.H2, dlgEditPoints.Error, dlgEditPoints.PointStatus,
              dlgEditPoints.Method, String.Empty, dlgEditPoints.Kind, dlgEditPoints.IsDel.GetValueOrDefault(), false,
              dlgEditPoints.Formula, dlgEditPoints.UtPointId, false))
          {
            dlgEditPoints.UpdateSmegZUList((int)mp.Id, false);
            int index, firstrow;
            bool begincont = false;
            if (FindContour(selrows[0], out index, out firstrow))
            {
              if (selrows[0] == firstrow)
                UpdateRow(listCont[index], mp, true);
              if (selrows[0] == listCont[index])
              {
                UpdateRow(firstrow, mp, false);
                begincont = true;
              }
            }
            UpdateRow(selrows[0], mp, begincont);
            // After a single edit, a status without CADVISIB is reduced to STARTCONTOUR alone when
            // it is exactly that, and to NO otherwise.
            if ((mp.pntStatus & geomPointStatus.CADVISIB) != geomPointStatus.CADVISIB)
            {
              if (mp.pntStatus == geomPointStatus.STARTCONTOUR)
                mp.Alter(geomPointStatus.STARTCONTOUR, true);
              else
                mp.Alter(geomPointStatus.NO, true);
            }
          }
        }
      }
    }

    /// <summary>
    /// Scans listCont in order to find the closed contour containing row, returning its index and
    /// first row. Example with HeadRowsCount 1 and listCont [5, 10]: row 7 gives index 1 and
    /// firstrow 6. Row 12 lies in the open contour and returns false with both outputs -1, as do
    /// negative rows or an empty listCont.
    /// </summary>
    private bool FindContour(int row, out int index, out int firstrow)
    {
      if (row < 0 || listCont.Count == 0)
      {
        index = -1;
        firstrow = -1;
        return false;
      }
      else
      {
        firstrow = pgPoints.HeadRowsCount;
        for (int i = 0; i < listCont.Count; i++)
        {
          if (row <= listCont[i])
          {
            index = i;
            return true;
          }
          firstrow = listCont[i] + 1;
        }
        index = -1;
        firstrow = -1;
        return false;
      }
    }

    /// <summary>
    /// Adds dc to the closing-row index of contour c and of every later contour. This keeps
    /// listCont aligned after rows are inserted or removed at or before those contours.
    /// </summary>
    private void ShiftContour(int c, int dc)
    {
      for (int i = c; i < listCont.Count; i++)
        listCont[i] = listCont[i] + dc;
    }

    /// <summary>
    /// Gives the order value for a point inserted at row as the midpoint of its neighbours' orders,
    /// skipping closing rows because they repeat first points. With prev order 2 and next order 3
    /// the result is 2.5. With no next row it is prev plus 1, a missing prev row counts as 0, and
    /// an empty grid gives 1.
    /// </summary>
    private double GetOrder(int row)
    {
      if (pgPoints.DataRowsCount == 0)
        return 1d;

      int index, firstrow;
      double order1;
      int curow = row - 1;
      if (curow >= pgPoints.HeadRowsCount)
      {
        if (FindContour(curow, out index, out firstrow))
        {
          if (listCont[index] == curow)
            curow--;
        }
        order1 = ((geomPointItem)pgPoints.GetTag(curow)).pntOrder;
      }
      else
        order1 = 0d;
      double order2;
      if (row < pgPoints.RowsCount)
      {
        if (FindContour(row, out index, out firstrow))
        {
          if (listCont[index] == row)
            row++;
        }
        if (row < pgPoints.RowsCount)
          order2 = ((geomPointItem)pgPoints.GetTag(row)).pntOrder;
        else
          return order1 + 1d;
      }
      else
        return order1 + 1d;
      return (order1 + order2) * 0.5;
    }

    /// <summary>
    /// True when row is any contour's closing row.
    /// </summary>
    private bool IsLastPoint(int row)
    {
      foreach (int i in listCont)
        if (row == i)
          return true;
      return false;
    }
    #endregion

    #region Работа с контурами
    /// <summary>
    /// The close button needs at least three data rows and, when contours exist, at least three
    /// rows after the last closing row. Example: last closing row 5 and RowsCount 9 leaves rows 6
    /// to 8, and 9 - 5 = 4 enables it; with RowsCount 8 it stays disabled.
    /// </summary>
    private void EnableCloseCont()
    {
      if (pgPoints.DataRowsCount < 3)
      {
        btnCloseCont.Enabled = false;
        return;
      }
      if (listCont.Count > 0)
      {
        if (pgPoints.RowsCount - listCont[listCont.Count - 1] <= 3)
        {
          btnCloseCont.Enabled = false;
          return;
        }
      }
      btnCloseCont.Enabled = true;
    }
    #endregion

    /// <summary>
    /// Splits on div and trims spaces and double quotes from both ends of each field, so a field
    /// written as spaces around "abc" becomes abc. Quotes inside a field stay, and a div inside
    /// quotes still splits.
    /// </summary>
    private string[] ParseLine(string line, char div)
    {
      string[] aStr = line.Split(div);
      for (int i = 0; i < aStr.Length; i++)
        aStr[i] = aStr[i].Trim(new char[] { ' ', '"' });
      return aStr;
    }

    /// <summary>
    /// The comparison and refresh commands are enabled, and cbGeo is shown, only for objects
    /// without a File. Point editing also needs CanEdit and a current contour, while contour
    /// editing needs only CanEdit.
    /// </summary>
    private void RefreshControlMode()
    {
      ALLObjectInfoItem obj = curObject != null ? curObject : curObjPart.Object;
      btnComp.Enabled = obj.File == null;
      tsmiRefreshAll.Enabled = obj.File == null;
      tsmiRefreshContour.Enabled = obj.File == null;
      bool canEdit = obj.CanEdit();
      pgPoints.EnableEditMode(canEdit & curContour != null, false);
      panBot.Enabled = (canEdit & curContour != null);
      cbGeo.Enabled = (canEdit & curContour != null);
      cbGeo.Visible = (obj.File == null);
      pgContours.EnableEditMode(canEdit, false);
      panBtnContour.Enabled = (canEdit);
    }

    /// <summary>
    /// Returns the point of mpSrc nearest to currentpoint by plane distance, or null when mpSrc is
    /// empty. A point whose pntCadNum equals parent replaces that result only when its distance is
    /// not greater than the minimum already found, so it wins only ties with the nearest point.
    /// </summary>
    private static geomPointItem GetPointParent(List<geomPointItem> mpSrc, string parent, geomPointItem currentpoint)
    {
      geomPointItem resp = null;
      double minlen = Double.MaxValue;
      foreach (geomPointItem mp in mpSrc)
      {
        double len = Math.Sqrt((mp.pntX - currentpoint.pntX) * (mp.pntX - currentpoint.pntX) + (mp.pntY - currentpoint.pntY) * (mp.pntY - currentpoint.pntY));
        if (len < minlen)
        {
          minlen = len;
          resp = mp;
        }
      }
      if (parent != String.Empty & parent != "")
      {
        foreach (geomPointItem mp in mpSrc)
        {
          if (mp.pntCadNum == parent)
          {
            double len = Math.Sqrt((mp.pntX - currentpoint.pntX) * (mp.pntX - currentpoint.pntX) + (mp.pntY - currentpoint.pntY) * (mp.pntY - currentpoint.pntY));
            if (len <= minlen)
            {
              minlen = len;
              resp = mp;
            }
          }
        }
      }
      return resp;
    }

    /// <summary>
    /// Builds a map region for each object, each of its parts and, for Bto objects, each child
    /// object. Regions go to the source lists when bSrc is true and to the project lists otherwise.
    /// Selected regions are appended and the rest inserted at the front, so selected ones end up
    /// last in each list. arrMPSrc receives the points of the last region matching objSel or
    /// partSel, and stays null when none matches.
    /// </summary>
    private void AddObjectsReg(ALLObjectInfoItem[] arrObj, ALLObjectInfoItem objSel, ALLObjPartInfoItem partSel, out geomPointItem[] arrMPSrc, bool bSrc)
    {
      arrMPSrc = null;
      long parent;
      // A parent is highlighted only when a part is chosen without an object and the grid has no
      // points. For a Bto object the part's partObjectId is used, otherwise the Id of the part's
      // object.
      if (partSel != null && objSel == null && pgPoints.DataRowsCount == 0)
      {
        if (partSel.Object.zuName == ALLZUName.Bto)
          parent = partSel.partObjectId;
        else
          parent = partSel.Object.Id;
      }
      else
        parent = Int32.MinValue;
      // объекты
      if (arrObj != null)
      {
        foreach (ALLObjectInfoItem obj in arrObj)
        {
          geomPointItem[] mp = geomPointItem.GetObjectPoints(obj.Id, false);
          allCommonTypeObmen.actObjRegion reg = GeoMapWrapper.GetRegion(mp, obj.Id, obj.zuVellenixlNumber);
          if (obj.Equals(objSel))
          {
            reg.Selected = true;
            arrMPSrc = mp;
          }
          if (obj.Id == parent)
            reg.Selected = true;
          if (bSrc)
          {
            if (reg.Selected)
              listSrcObj.objRegion.Add(reg);
            else
              listSrcObj.objRegion.Insert(0, reg);
          }
          else
          {
            if (reg.Selected)
              listPrjObj.objRegion.Add(reg);
            else
              listPrjObj.objRegion.Insert(0, reg);
          }
          // части
          ALLObjPartInfoItem[] arrPt = obj.GetPartList();
          // Part regions are marked selected only through partSel, never through parent.
          if (arrPt != null)
          {
            foreach (ALLObjPartInfoItem pt in arrPt)
            {
              mp = geomPointItem.GetObjectPartPoints(pt.Id, false);
              reg = GeoMapWrapper.GetRegion(mp, pt.Id, pt.partNumberRecord);
              if (pt.Equals(partSel))
              {
                reg.Selected = true;
                arrMPSrc = mp;
              }
              if (bSrc)
              {
                if (reg.Selected)
                  listSrcPart.objRegion.Add(reg);
                else
                  listSrcPart.objRegion.Insert(0, reg);
              }
              else
              {
                if (reg.Selected)
                  listPrjPart.objRegion.Add(reg);
                else
                  listPrjPart.objRegion.Insert(0, reg);
              }
            }
          }
          if (obj.zuName == ALLZUName.Bto)
          {
            // участки
            ALLObjectInfoItem[] arrCh = obj.GetChildList(false);
            if (arrCh != null)
            {
              foreach (ALLObjectInfoItem ch in arrCh)
              {
                mp = geomPointItem.GetObjectPoints(ch.Id, false);
                reg = GeoMapWrapper.GetRegion(mp, ch.Id, ch.zuVellenixlNumber);
                if (ch.Equals(objSel))
                {
                  reg.Selected = true;
                  arrMPSrc = mp;
                }
                if (ch.Id == parent)
                  reg.Selected = true;
                if (bSrc)
                {
                  if (reg.Selected)
                    listSrcObj.objRegion.Add(reg);
                  else
                    listSrcObj.objRegion.Insert(0, reg);
                }
                else
                {
                  if (reg.Selected)
                    listPrjObj.objRegion.Add(reg);
                  else
                    listPrjObj.objRegion.Insert(0, reg);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Maps "1" to true and "0" to false; any other text, including null or "true", returns
    /// _default.
    /// </summary>
    private static bool GetParam(string _value, bool _default)
    {
      if (_value == "1")
        return true;
      else if (_value == "0")
        return false;
      else
        return _default;
    }

    /// <summary>
    /// Rounds each X and Y coordinate of every contour to two decimals by formatting with "0.00"
    /// and parsing back, both in the current culture; 10.126 becomes 10.13.
    /// </summary>
    private static void RoundRegion(allCommonTypeObmen.actObjRegion reg)
    {
      for (int i = 0; i < reg.CountContur; i++)
      {
        for (int j = 0; j < reg.objContur[i].X.Count; j++)
        {
          reg.objContur[i].X[j] = Convert.ToDouble(reg.objContur[i].X[j].ToString("0.00"));
        }
        for (int j = 0; j < reg.objContur[i].Y.Count; j++)
        {
          reg.objContur[i].Y[j] = Convert.ToDouble(reg.objContur[i].Y[j].ToString("0.00"));
        }
      }
    }
  }
}
