/*
 * Edits the measurement paths of one land object: named lists of survey points, each with
 * coordinates, a direction angle, a horizontal angle and a distance. RefreshPage stores the
 * object, and FillDB loads its paths into dictPath. Path names go into pgPath; the selected path's
 * points go into pgMeasures. Single-point add, edit and delete change the grid, the path list and
 * dictPoints together, then RecalcAngles recomputes the angles and distances. Bulk actions
 * (CSV/MIF import, copy, build, map) create new items and then call FillDB to reload everything
 * rather than insert rows. btnCalc writes an error value into every point of the object and its
 * parts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;


using allCommonTypeObmen;

using garveRo;
using kiCommonType;
using aldeLia;

namespace velriTo
{
    public partial class _ctrlObjectMeasures : UserControl, IALLPropPage<ALLObjectInfoItem>
    {
        /// <summary>
        /// Set only by RefreshPage and null until then. Almost every other method reads
        /// curObject.Project or curObject.Id, so nothing here may run before the first RefreshPage.
        /// </summary>
        private ALLObjectInfoItem curObject;

        /// <summary>
        /// Created once and reused for every add and edit. AddMeasure and EditMeasure therefore set
        /// each dialog property they depend on before ShowDialog, because the previous call's
        /// values would otherwise still be there.
        /// </summary>
        private _frmEditMeasure dlgEditMeasure;

        /// <summary>
        /// Set from Project.CanEdit() in RefreshControlMode. Read later when a path is selected and
        /// after the map dialog, so it reflects the state at the last refresh.
        /// </summary>
        bool bCanEdit;

        /// <summary>
        /// Maps a path name to its ordered points. It is null when GetMeasuresDict returned null;
        /// GetNextName replaces null with an empty dictionary. Each list is also the Tag of its
        /// pgPath row, so changes to the list show up through either one.
        /// </summary>
        SortedDictionary<string, List<geomMeasureItem>> dictPath;
        /// <summary>
        /// Maps a point name to the first measure seen with that name. It is given to the edit
        /// dialog only when adding a point.
        /// </summary>
        Dictionary<string, geomMeasureItem> dictPoints;

        /// <summary>
        /// SetupPath and SetupMeasures set up the grid headers once here. After that FillDB only
        /// clears and refills rows, so the column layout stays fixed for the life of the control.
        /// </summary>
        public _ctrlObjectMeasures()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;

            curObject = null;

            dlgEditMeasure = new _frmEditMeasure();

            dictPoints = new Dictionary<string, geomMeasureItem>();
            dictPath = null;

            SetupPath();
            SetupMeasures();
        }

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject { get { return curObject; } }

        /// <summary>
        /// The tag argument is ignored. FillDB runs before RefreshControlMode, so the button and
        /// grid states are worked out after the path grid has been cleared and refilled, when no
        /// path is selected.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;

            FillDB();
            RefreshControlMode();
        }

        /// <summary>
        /// With MultiSelect off there is at most one selected row, which is why other methods read
        /// SelectedRows[0] as the current path.
        /// </summary>
        private void SetupPath()
        {
            pgPath.EnableFunctions(false, false);
            pgPath.SetupHeader(new string[] { "Ход №" }, new int[] { -100 }, -1, false);

            pgPath.MultiSelect = false;
            pgPath.LeaveSelection = true;

            pgPath.AddActionText = "Добавление хода";
            pgPath.DelActionText = "Удаление хода";
        }

        /// <summary>
        /// The seven column titles must stay in the same order as the array built by
        /// GetMeasureRowValue, because rows are filled by position.
        /// </summary>
        private void SetupMeasures()
        {
            pgMeasures.EnableFunctions(true, false);
            pgMeasures.EnableEditOnActivate(true);
            pgMeasures.SetupHeader(new string[] { "Название", "Тип точки", "Координата X", "Координата Y", "Угол дирекционный, град.", "Угол горизонтальный, град.", "Расстояние, м" }, 
                new int[] { -10, -15, -15, -15, -15, -15, -15 }, -1, false);
            pgMeasures.MultiSelect = false;

            pgMeasures.AddActionText = "Добавление промера";
            pgMeasures.EditActionText = "Свойства промера";
            pgMeasures.DelActionText = "Удаление промера";
        }

        /// <summary>
        /// Clears both grids and turns off point editing before reloading, so any selected path is
        /// lost. Paths are listed in dictPath's sorted key order, and each row's Tag is the list
        /// itself.
        /// </summary>
        private void FillDB()
        {
            pgMeasures.ClearProp();
            pgPath.ClearProp();
            pgMeasures.EnableEditMode(false, false);

            // Reads the paths again from the source each time, so points created by the bulk
            // actions show up here only if GetMeasuresDict returns them.
            dictPath = geomMeasureItem.GetMeasuresDict(curObject.Project.Id, curObject.Id);

            // With no paths the path grid is disabled, and dictPoints keeps whatever it held
            // before.
            if (dictPath == null)
            {
                pgPath.Enabled = false;
            }
            else
            {
                pgPath.Enabled = true;

                geomMeasureComparer gmc = new geomMeasureComparer();

                var iter = dictPath.GetEnumerator();
                while (iter.MoveNext())
                    pgPath.AddRow(-1, new object[] { iter.Current.Key }, iter.Current.Value);

                FillDictPoints();
            }
        }
        /// <summary>
        /// Walks the paths in key order and each list in order, and keeps only the first measure
        /// for each name. If "5" is in path 00001 and again in 00002, the entry points to the one
        /// in 00001.
        /// </summary>
        private void FillDictPoints()
        {
            dictPoints.Clear();
            if (dictPath == null)
                return;

            var iter = dictPath.GetEnumerator();
            while (iter.MoveNext())
            {
                foreach (geomMeasureItem mii in iter.Current.Value)
                    if (!dictPoints.ContainsKey(mii.measPointName))
                        dictPoints[mii.measPointName] = mii;
            }
        }

        /// <summary>
        /// Coordinates and distance use the "0.##" format in the current culture: 1234.5678 becomes
        /// "1234.57" and 10.0 becomes "10". The two angles are formatted by
        /// geomSegmentItem.GetDegrees.
        /// </summary>
        private object[] GetMeasureRowValue(geomMeasureItem mii)
        {
            return new object[] { mii.measPointName, mii.TypePointStrShort, mii.measX.ToString("0.##"), mii.measY.ToString("0.##"),
                geomSegmentItem.GetDegrees(mii.measDirAngle), geomSegmentItem.GetDegrees(mii.measHorAngle), mii.measDistance.ToString("0.##")};
        }

        /// <summary>
        /// Takes the last key in sorted order, strips leading 'н' characters, parses the number and
        /// adds one; any parse failure restarts at 1. Examples: "00003" gives "00004". An empty
        /// dictionary gives "00001". "н00005" gives "н00006" when New is true and "00006" when it
        /// is false. When the last key has no 'н', New has no effect.
        /// </summary>
        private string GetNextName(bool New)
        {
            if (dictPath == null)
                dictPath = new SortedDictionary<string, List<geomMeasureItem>>();
            // SortedDictionary enumerates in key order, so after the loop LastKey is the greatest
            // key, not the one added last.
            var iter = dictPath.GetEnumerator();
            string LastKey = string.Empty;

            while (iter.MoveNext())
                LastKey = iter.Current.Key;

            int res;
            if (int.TryParse(LastKey.TrimStart(new char[] { 'н' }), out res))
                res = res + 1;
            else
                res = 1;

            string str = string.Empty;
            if (LastKey.Contains("н"))
                str = "н";
            if (!New)
                str = string.Empty;

            return str + res.ToString("00000");
        }

        /// <summary>
        /// The row Tag is the path's point list. For AddClick it is not read, so it may be null
        /// there.
        /// </summary>
        private void pgPath_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            List<geomMeasureItem> li = (List<geomMeasureItem>)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.AddClick:
                    AddPath(GetNextName(false));
                    break;
                case ZUDPropActions.DelClick:
                    // Confirmation is asked only for a path that has points; an empty path is
                    // deleted at once.
                    if (li.Count > 0)
                        if (MessageBox.Show("Вы действительно хотите удалить ход со всеми промерами?", "Выбор",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;

                    DelPath(li, pgPath.GetValue(e.Row, 0).ToString(), e.Row);
                    break;

                // Selecting a path loads its points and allows editing only if bCanEdit. Clearing
                // the selection empties the point grid. Export of all paths stays enabled in both
                // cases.
                case ZUDPropActions.SelectClick:
                    if (pgPath.SelectedRows.Length > 0)
                    {
                        FillPathMeasures(li);
                        pgMeasures.EnableEditMode(bCanEdit, false);

                        btnCopy.Enabled = bCanEdit;
                        btnBuild.Enabled = bCanEdit;
                        btnExport.Enabled = true;
                        btnExportAll.Enabled = true;
                    }
                    else
                    {
                        pgMeasures.ClearProp();
                        pgMeasures.EnableEditMode(false, false);

                        btnCopy.Enabled = false;
                        btnBuild.Enabled = false;
                        btnExport.Enabled = false;
                        btnExportAll.Enabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns null and shows an error when the name already exists, so callers must handle
        /// null. GetMeasuresFromMap returns early on a null list.
        /// </summary>
        private List<geomMeasureItem> AddPath(string pathname)
        {
            if (dictPath.ContainsKey(pathname))
            {
                MessageBox.Show("Ход с именем " + pathname + " уже присутствует в списке.",
                          "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                dictPath[pathname] = new List<geomMeasureItem>();
                pgPath.AddRow(-1, new object[] { pathname }, dictPath[pathname]);

                return dictPath[pathname];
            }

        }
        /// <summary>
        /// Calls Del(false) on each point and stops at the first that returns false. The grid row,
        /// the dictionary key and dictPoints are removed whatever the result. The returned flag is
        /// not used by pgPath_PropEvent.
        /// </summary>
        private bool DelPath(List<geomMeasureItem> listMeasure, string pathname, int row)
        {
            bool Success = true;
            foreach (geomMeasureItem mii in listMeasure)
            {
                if (!mii.Del(false))
                {
                    Success = false;
                    break;
                }
            }

            // RemRow happens before dictPath.Remove, and FillDictPoints runs last so it rebuilds
            // from the remaining paths only.
            pgPath.RemRow(row);
            dictPath.Remove(pathname);
            FillDictPoints();

            return Success;
        }

        private void FillPathMeasures(List<geomMeasureItem> listMeasure)
        {
            if (listMeasure == null)
                return;

            pgMeasures.ClearProp();
            foreach (geomMeasureItem mii in listMeasure)
            {
                pgMeasures.AddRow(-1, GetMeasureRowValue(mii), mii);
            }
        }

        /// <summary>
        /// Point actions are ignored unless a path is selected. The selected path's list and name
        /// come from pgPath, not from the event.
        /// </summary>
        private void pgMeasures_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            List<geomMeasureItem> path;

            if (pgPath.SelectedRows.Length > 0)
                path = (List<geomMeasureItem>)pgPath.GetTag(pgPath.SelectedRows[0]);
            else
                return;

            string pathName = pgPath.GetValue(pgPath.SelectedRows[0], 0).ToString();

            geomMeasureItem mii = (geomMeasureItem)e.Tag;

            switch (e.Action)
            {
                case ZUDPropActions.AddClick:
                    AddMeasure(e.Row, path, pathName);
                    break;
                case ZUDPropActions.EditClick:
                    EditMeasure(e.Row, mii);
                    break;
                case ZUDPropActions.DelClick:
                    if (MessageBox.Show("Вы действительно хотите удалить промер?", "Выбор",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        DelMeasure(e.Row, path);
                    break;

                default:
                    break;

            }
        }
        /// <summary>
        /// row is the grid index to insert at, or negative to append. The new point gets an order
        /// value between its neighbours, so the existing points keep their orders. After the
        /// dialog, the point is added to the grid, the path list and dictPoints, and all angles are
        /// recomputed.
        /// </summary>
        private void AddMeasure(int row, List<geomMeasureItem> path, string pathname)
        {
            // The base point is the last point of type ptDatum in all of the object's measures,
            // not just this path. If there is none, empty names and zero coordinates are passed.
            // DT_Base is always DateTime.MinValue.
            geomMeasureItem[] li = geomMeasureItem.GetMeasures(curObject.Project.Id, curObject.Id);

            string pointname_base = string.Empty;
            double X_Base = 0;
            double Y_Base = 0;
            DateTime DT_Base = DateTime.MinValue;
            string pointSK_Base = string.Empty;
            string pointVid_Base = string.Empty;

            foreach (geomMeasureItem mii in li)
            {
                if (mii.measTypePoint == geomMeasurePointType.ptDatum)
                {
                    pointname_base = mii.measPointName;
                    X_Base = mii.measX;
                    Y_Base = mii.measY;
                    pointSK_Base = mii.measSK;
                    pointVid_Base = mii.measVid;
                }
            }

            dlgEditMeasure.SetBase(X_Base, Y_Base, pointname_base, pointSK_Base, pointVid_Base, DT_Base);

            geomMeasureItem mii_1 = null;
            geomMeasureItem mii_2 = null;
            geomMeasureItem mii_next = null;

            // Grid indexes below HeadRowsCount are header rows. mii_2 is the point just above the
            // insert position, mii_1 the one above that, and mii_next the point now at row, which
            // will end up below the new one.
            if (row >= 0)
            {
                if (row > pgMeasures.HeadRowsCount)
                {
                    mii_2 = (geomMeasureItem)pgMeasures.GetTag(row - 1);
                    if (row - 1 > pgMeasures.HeadRowsCount)
                        mii_1 = (geomMeasureItem)pgMeasures.GetTag(row - 2);
                }
                if (row < pgMeasures.RowsCount)
                    mii_next = (geomMeasureItem)pgMeasures.GetTag(row);
            }
            else if (pgMeasures.DataRowsCount > 0)
            {
                // When appending, the last one or two data rows act as the previous points.
                mii_2 = (geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 1);
                if (pgMeasures.DataRowsCount > 1)
                    mii_1 = (geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 2);
            }


            // Order examples: between orders 2 and 3 gives 2.5. After a last point of order 4
            // gives 5. Before a first point of order 1 gives 0.5. An empty path gives 1. Repeated
            // insertions keep halving the gap instead of renumbering.
            double Order;

            if (mii_2 != null)
            {
                if (mii_next != null)
                    Order = (mii_next.measOrder + mii_2.measOrder) * 0.5;
                else
                    Order = mii_2.measOrder + 1;
            }
            else
            {
                if (mii_next != null)
                    Order = mii_next.measOrder * 0.5;
                else
                    Order = 1;
            }


            // The dialog gets up to two previous points: both when there are two, or only the
            // nearest one with point 1 cleared.
            if (mii_1 != null)
            {
                dlgEditMeasure.SetPoint1(mii_1.measX, mii_1.measY);
                dlgEditMeasure.SetPoint2(mii_2.measX, mii_2.measY);
            }
            else
            {
                if (mii_2 != null)
                {
                    dlgEditMeasure.ClearPoint1();
                    dlgEditMeasure.SetPoint2(mii_2.measX, mii_2.measY);
                }
            }

            // The add dialog starts with cleared angles and distance, gets the name dictionary and
            // status 222.
            dlgEditMeasure.ClearDistAngle();
            dlgEditMeasure.Cleared = true;
            dlgEditMeasure.DictPoints = dictPoints;
            dlgEditMeasure.PointStatus = 222;
            dlgEditMeasure.Text = "Добавление промера";
            if (dlgEditMeasure.ShowDialog() == DialogResult.OK)
            {
                // Angles and distance are built as zero and are filled in afterwards by
                // RecalcAngles.
                geomMeasureItem miiNew = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, dlgEditMeasure.PointType, dlgEditMeasure.PointName, dlgEditMeasure.PointVid, dlgEditMeasure.PointSK, Order, dlgEditMeasure.X, dlgEditMeasure.Y, 0, 0, 0, dlgEditMeasure.PointStatus, false);
                // AddRow returns the row index actually used, so the list index below stays in
                // step with the grid even when row was negative.
                row = pgMeasures.AddRow(row, GetMeasureRowValue(miiNew), miiNew);

                // The path list index is the grid index minus the header rows. This keeps the list
                // order equal to the display order, which RecalcAngles and the export rely on.
                path.Insert(row - pgMeasures.HeadRowsCount, miiNew);

                if (!dictPoints.ContainsKey(miiNew.measPointName))
                    dictPoints[miiNew.measPointName] = miiNew;

                // RecalcAngles rewrites every data row, which also shows the new point's values,
                // so no separate UpdateRow call is needed.
                RecalcAngles();
            }
        }

        /// <summary>
        /// Sets up the same previous points as AddMeasure but never a next point, and leaves the
        /// point's order and path unchanged. dictPoints is not passed, and a renamed point's old
        /// dictPoints entry stays.
        /// </summary>
        private void EditMeasure(int row, geomMeasureItem miiCur)
        {
            geomMeasureItem mii_1 = null;
            geomMeasureItem mii_2 = null;

            if (row >= 0)
            {
                if (row > pgMeasures.HeadRowsCount)
                {
                    mii_2 = (geomMeasureItem)pgMeasures.GetTag(row - 1);
                    if (row - 1 > pgMeasures.HeadRowsCount)
                        mii_1 = (geomMeasureItem)pgMeasures.GetTag(row - 2);
                }
            }
            else if (pgMeasures.DataRowsCount > 0)
            {
                mii_2 = (geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 1);
                if (pgMeasures.DataRowsCount > 1)
                    mii_1 = (geomMeasureItem)pgMeasures.GetTag(pgMeasures.RowsCount - 2);
            }

            if (mii_1 != null)
            {
                dlgEditMeasure.SetPoint1(mii_1.measX, mii_1.measY);
                dlgEditMeasure.SetPoint2(mii_2.measX, mii_2.measY);
            }
            else
            {
                if (mii_2 != null)
                {
                    dlgEditMeasure.ClearPoint1();
                    dlgEditMeasure.SetPoint2(mii_2.measX, mii_2.measY);
                }
            }
            // The dialog is reused, so values left from an earlier add are overwritten with the
            // current point's coordinates, angles, type, status, name and SK.
            dlgEditMeasure.Cleared = false;
            dlgEditMeasure.DictPoints = null;
            dlgEditMeasure.Text = "Изменение промера";

            dlgEditMeasure.SetPoint3(miiCur.measX, miiCur.measY);
            dlgEditMeasure.SetDistAngle(miiCur.measDirAngle, miiCur.measHorAngle, miiCur.measDistance);

            dlgEditMeasure.PointType = miiCur.measTypePoint;
            dlgEditMeasure.PointStatus = miiCur.measStatus;
            dlgEditMeasure.PointName = miiCur.measPointName;
            dlgEditMeasure.PointVid = miiCur.measVid;
            dlgEditMeasure.PointSK = miiCur.measSK;

            if (dlgEditMeasure.ShowDialog() == DialogResult.OK)
            {
                // Only the fields edited in the dialog change; the path and order come from the
                // existing point.
                miiCur.Alter(miiCur.measPath, dlgEditMeasure.PointType, dlgEditMeasure.PointName, dlgEditMeasure.PointVid, dlgEditMeasure.PointSK, miiCur.measOrder, dlgEditMeasure.X, dlgEditMeasure.Y, 0, 0, 0, dlgEditMeasure.PointStatus, false);

                RecalcAngles();
            }
        }

        /// <summary>
        /// Grid, path list and dictPoints are changed only when Del(true) returns true. The path
        /// index is the row minus the header rows, as in AddMeasure.
        /// </summary>
        private void DelMeasure(int row, List<geomMeasureItem> path)
        {
            geomMeasureItem miiCur = (geomMeasureItem)pgMeasures.GetTag(row);
            if (miiCur.Del(true))
            {
                pgMeasures.RemRow(row);

                path.RemoveAt(row - pgMeasures.HeadRowsCount);

                // Removes whatever measure is stored under this name, even if the entry came from
                // another path with the same point name.
                if (dictPoints.ContainsKey(miiCur.measPointName))
                    dictPoints.Remove(miiCur.measPointName);

                RecalcAngles();
            }
        }

        /// <summary>
        /// Walks the data rows in display order, keeping the previous (m_1) and the one before it
        /// (m_2). Each pass alters m_1 with the segment from m_1 to m_0, and with the angle at m_1
        /// between m_2 and m_0. For rows A, B, C: A gets segment A–B and angle 0; B gets segment
        /// B–C and the angle A-B-C; C, the last, gets all zeros.
        /// </summary>
        private void RecalcAngles()
        {
            geomMeasureItem m_2 = null;
            geomMeasureItem m_1 = null;
            geomMeasureItem m_0 = null;

            for (int i = pgMeasures.HeadRowsCount; i < pgMeasures.RowsCount; i++)
            {
                m_0 = (geomMeasureItem)pgMeasures.GetTag(i);

                double pntDDA = 0;
                double pntDHA = 0;
                double pntDistance = 0;

                // The first data row only primes m_1. Its values are written on the next pass, or
                // by the zeroing block after the loop if it is the only row.
                if (m_1 != null)
                {
                    geomSegmentItem.GetDDAXY(m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDistance, out pntDDA);
                    if (m_2 != null)
                    {
                        double pntSide;
                        geomSegmentItem.GetDHAXY(m_2.measX, m_2.measY, m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDHA, out pntSide);
                    }

                    m_1.Alter(pntDDA, pntDHA, pntDistance, false);

                    pgMeasures.UpdateRow(i - 1, GetMeasureRowValue(m_1));
                }
                m_2 = m_1;
                m_1 = m_0;
            }

            // m_0 is null only when the grid has no data rows; otherwise the last point is reset
            // to zeros because it has no next segment.
            if (m_0 != null)
            {
                m_0.Alter(0, 0, 0, false);
                pgMeasures.UpdateRow(pgMeasures.RowsCount - 1, GetMeasureRowValue(m_0));
            }
        }

        /// <summary>
        /// Does the same work as RecalcAngles on an array that is not in a grid. Row order is array
        /// order, and no grid rows are updated.
        /// </summary>
        private void RecalcAnglesImport(geomMeasureItem[] _measure)
        {
            geomMeasureItem m_2 = null;
            geomMeasureItem m_1 = null;
            geomMeasureItem m_0 = null;

            for (int i = 0; i < _measure.Length; i++)
            {
                m_0 = _measure[i];

                double pntDDA = 0;
                double pntDHA = 0;
                double pntDistance = 0;

                if (m_1 != null)
                {
                    geomSegmentItem.GetDDAXY(m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDistance, out pntDDA);
                    if (m_2 != null)
                    {
                        double pntSide;
                        geomSegmentItem.GetDHAXY(m_2.measX, m_2.measY, m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDHA, out pntSide);
                    }

                    m_1.Alter(pntDDA, pntDHA, pntDistance, false);
                }
                m_2 = m_1;
                m_1 = m_0;
            }

            if (m_0 != null)
            {
                m_0.Alter(0, 0, 0, false);
            }
        }



        /// <summary>
        /// Builds points from one map contour, appending to listMeasure in vertex order with orders
        /// 1, 2, 3 and so on. Angles are computed as the points are added. Unlike RecalcAngles, the
        /// last point is never altered, so it keeps the zeros given when it was built.
        /// </summary>
        private void GetMeasuresFromMap(actObjContur cont, List<geomMeasureItem> listMeasure, string pathname)
        {
            if (listMeasure == null)
                return;

            geomMeasureItem m_2 = null;
            geomMeasureItem m_1 = null;
            geomMeasureItem m_0 = null;

            // The list is loaded once before the vertex loop rather than for each vertex.
            itOMSItem[] li = itOMSItem.GetList(false);

            for (int iPoint = 0; iPoint < cont.CountPoint; iPoint++)
            {
                itOMSItem oms = null;

                if (li != null)
                {
                    foreach (itOMSItem itOMS in li)
                    {
                        // A vertex matches the first item whose X and Y both lie within 0.01 of
                        // it.
                        if (Math.Abs(itOMS.X - cont.X[iPoint]) < 0.01 &&
                            Math.Abs(itOMS.Y - cont.Y[iPoint]) < 0.01)
                        {
                            oms = itOMS;
                            break;
                        }
                    }
                }

                // A matched vertex becomes a ptReference point named after the item's Num, with
                // its Vid and SK. An unmatched one becomes ptUnknown named by its 1-based vertex
                // index. Both get status 111.
                if (oms != null)
                {
                    m_0 = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, geomMeasurePointType.ptReference, oms.Num, oms.Vid, oms.SK, (double)(iPoint + 1), oms.X, oms.Y, 0, 0, 0, 111, false);
                }
                else
                {
                    m_0 = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, geomMeasurePointType.ptUnknown, (iPoint + 1).ToString(), string.Empty, string.Empty, (double)(iPoint + 1), cont.X[iPoint], cont.Y[iPoint], 0, 0, 0, 111, false);
                }

                listMeasure.Add(m_0);

                double pntDDA;
                double pntDHA;
                double pntDistance;

                pntDDA = 0;
                pntDHA = 0;
                pntDistance = 0;

                if (m_1 != null)
                {
                    geomSegmentItem.GetDDAXY(m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDistance, out pntDDA);
                    if (m_2 != null)
                    {
                        double pntSide;
                        geomSegmentItem.GetDHAXY(m_2.measX, m_2.measY, m_1.measX, m_1.measY, m_0.measX, m_0.measY, out pntDHA, out pntSide);
                    }

                    m_1.Alter(pntDDA, pntDHA, pntDistance, false);
                }
                m_2 = m_1;
                m_1 = m_0;
            }
        }


        /// <summary>
        /// Point editing requires both edit rights and a selected path. Export of the current path
        /// requires a selected path. Export of all paths is always enabled.
        /// </summary>
        private void RefreshControlMode()
        {
            bCanEdit = curObject.Project.CanEdit();

            pgPath.EnableEditMode(bCanEdit, false);

            btnImport.Enabled = bCanEdit;
            btnCalc.Enabled = bCanEdit;

            pgMeasures.EnableEditMode(bCanEdit && pgPath.SelectedRows.Length > 0, false);
            btnExport.Enabled = pgPath.SelectedRows.Length > 0;
            btnExportAll.Enabled = true;
        }

        /// <summary>
        /// Checks the file in only when its state is anotherCheckOut, then recomputes the button
        /// states.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fileInfo = curObject.FileParent;
            if (fileInfo.dpCheckState == ALLFileCheckState.anotherCheckOut)
            {
                fileInfo.CheckIn();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Checks the file out only from markDelete or notCheckOut, then recomputes the button
        /// states.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            ALLFileInfoItem fileInfo = curObject.FileParent;
            if ((fileInfo.dpCheckState == ALLFileCheckState.markDelete) ||
                (fileInfo.dpCheckState == ALLFileCheckState.notCheckOut))
            {
                fileInfo.CheckOut();
                RefreshControlMode();
            }
        }

        private void btnObjects_Click(object sender, EventArgs e)
        {
            // The direct cast throws InvalidCastException if the control is hosted by anything
            // other than a ctrlTabPage.
            ctrlTabPage ctp = (ctrlTabPage)this.Parent;
            ctp.ChangeZUDControl("ProjectObjects");
            ctp.RefreshControl<ALLObjectInfoItem>(curObject, null, null);
        }

        /// <summary>
        /// Shows the object's outline, its parts and all measurement paths on three layers. Map
        /// edits are read back only in the MI.CheckMapInfo branch, and only after OK with edit
        /// rights. The _formGeom branch only displays.
        /// </summary>
        private void btnMap_Click(object sender, EventArgs e)
        {
            if (dictPath == null)
                return;

            actListRegion lisRegCur = new actListRegion();
            actListRegion lisRegLocal = new actListRegion();
            lisRegCur.Visible = lisRegLocal.Visible = true;

            // Part outlines are collected only when the object itself has points; parts with an
            // empty point array are skipped.
            geomPointItem[] li = geomPointItem.GetObjectPoints(curObject.Id, false);
            if (li != null)
            {
                actObjRegion curObjReg = GeoMapWrapper.GetRegion(li, curObject.Id, curObject.zuVellenixlNumber);
                curObjReg.Selected = true;
                lisRegCur.objRegion.Add(curObjReg);

                ALLObjPartInfoItem[] lParts = curObject.GetPartList();
                if (lParts != null)
                {
                    foreach (ALLObjPartInfoItem partInfo in lParts)
                    {
                        li = geomPointItem.GetObjectPartPoints(partInfo.Id, false);
                        if (li != null)
                            if (li.Length > 0)
                                lisRegLocal.objRegion.Add(GeoMapWrapper.GetRegion(li, partInfo.Id, partInfo.partNumberRecord));
                    }
                }
            }

            // Built from the whole dictPath, so every path is drawn, not just the selected one.
            actListRegion lisRegMeasure = ALLObjectInfoItem.GetMeasureRegions(dictPath);
            lisRegMeasure.Visible = true;

            if (MI.CheckMapInfo())
            {
                GeoMapWrapper gmw = GeoMapWrapper.Wrapper;
                if (gmw == null)
                    return;

                gmw.SetObjectToLayer(lisRegCur, "ЗУ_формируемые");
                gmw.SetObjectToLayer(lisRegLocal, "ЧЗУ_формируемые");
                gmw.SetObjectToLayer(lisRegMeasure, "Построения");
                gmw.SetEditable("Построения");

                // After OK, the edited "Построения" layer replaces lisRegMeasure and only its
                // first contour is converted.
                if (gmw.ShowModal(curObject.FileParent.flDir, true) == DialogResult.OK)
                {
                    if (!bCanEdit)
                        return;

                    lisRegMeasure = gmw.GetObject();

                    ConvertRegionsToMeasures(lisRegMeasure);
                }
            }
            else
            {
                _formGeom dlgEditGeom = new _formGeom(null);
                if (dlgEditGeom == null)
                    return;

                dlgEditGeom.mapControl.SetRegionObjecttoLayer(lisRegCur, "ЗУ_формируемые");
                dlgEditGeom.mapControl.SetRegionObjecttoLayer(lisRegLocal, "ЧЗУ_формируемые");
                dlgEditGeom.mapControl.SetRegionObjecttoLayer(lisRegMeasure, "Построения");

                dlgEditGeom.PathServer = curObject.FileParent.flDir;

                ((Form)dlgEditGeom).ShowDialog();

            }
        }

        /// <summary>
        /// Uses only the first contour of the first region. A new path is created only when no
        /// existing path matches it. A match needs the same number of points, and every vertex
        /// within 0.01 of some point in that path, in any order.
        /// </summary>
        private void ConvertRegionsToMeasures(actListRegion listReg)
        {
            if (listReg.CountRegion == 0)
                return;

            actObjRegion region = listReg.objRegion[0];
            if (region.objContur.Count == 0)
                return;

            actObjContur cont = region.objContur[0];
            if (cont.CountPoint == 0)
                return;

            // Found is reset for each candidate path of matching length, so after the loop it
            // shows whether the last examined path matched.
            var iter = dictPath.GetEnumerator();
            bool Found = false;
            while (iter.MoveNext())
            {
                if (iter.Current.Value.Count != cont.CountPoint)
                    continue;

                // The Count > 0 check keeps an empty path from matching. The contour is known to
                // be non-empty, so a path of equal length is also non-empty.
                Found = iter.Current.Value.Count > 0;
                for (int ii = 0; ii < cont.CountPoint; ii++)
                {
                    bool SubFound = false;

                    for (int jj=0; jj < iter.Current.Value.Count; jj++)
                    {
                        geomMeasureItem mii = iter.Current.Value[jj];
                        if (Math.Abs(mii.measX - cont.X[ii]) < 0.01 &&
                            Math.Abs(mii.measY - cont.Y[ii]) < 0.01)
                        {
                            SubFound = true;
                            break;
                        }
                    }

                    // One unmatched vertex makes Found false for this path; later vertices cannot
                    // set it back.
                    Found &= SubFound;
                }

                if (Found)
                    break;
            }

            if (!Found)
            {
                string pathname = GetNextName(false);
                // AddPath adds the row and key before GetMeasuresFromMap fills the list, so the
                // grid row's Tag is the same list that gets filled.
                GetMeasuresFromMap(cont, AddPath(pathname), pathname);
            }
        }

        private void tsmiCSV_Click(object sender, EventArgs e)
        {
            ImportCSV();
        }

        private void tsmiMIF_Click(object sender, EventArgs e)
        {
            ImportMIF();
        }

        /// <summary>
        /// Reads only the first contour of the first region into one new path with orders 1..n and
        /// status 222. Points at a position where GetOMS returns a non-empty name become ptOMS with
        /// that name; the rest are ptPROMER named by index.
        /// </summary>
        private void ImportMIF()
        {
            actListRegion lisRegMeasure = RegConvert.ImportMeasureFromMIF();
            if (lisRegMeasure.CountRegion > 0)
            {
                // Throws if the first region has no contours, because objContur[0] is read without
                // a check.
                geomMeasureItem[] m_0 = new geomMeasureItem[lisRegMeasure.objRegion[0].objContur[0].X.Count];

                string pathname = GetNextName(false);

                for (int i = 0; i < lisRegMeasure.objRegion[0].objContur[0].X.Count; i++)
                {
                    geomMeasurePointType pntType = geomMeasurePointType.ptPROMER;
                    string pntName = (i + 1).ToString();

                    string oms = itOMSItem.GetOMS(lisRegMeasure.objRegion[0].objContur[0].X[i], lisRegMeasure.objRegion[0].objContur[0].Y[i]);
                    if (oms != string.Empty)
                    {
                        pntType = geomMeasurePointType.ptOMS;
                        pntName = oms;
                    }

                    // The new items are not put into dictPath or the grids here; the display comes
                    // only from the FillDB call below.
                    geomMeasureItem mii = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, pntType, pntName, string.Empty, string.Empty, (double)(i + 1), lisRegMeasure.objRegion[0].objContur[0].X[i], lisRegMeasure.objRegion[0].objContur[0].Y[i], 0, 0, 0, 222, true);
                    m_0[i] = mii;
                }

                RecalcAnglesImport(m_0);
            }

            FillDB();
            RefreshControlMode();
        }

        /// <summary>
        /// Each contour of the first region becomes its own path. Metod and Sposob per point are
        /// used as Vid and SK unless the point gets a ptOMS name, in which case both are emptied.
        /// </summary>
        private void ImportCSV()
        {
            bool basePointFound;
            actListRegion lisRegMeasure = RegConvert.ImportRegionFromCSV(false, false, out basePointFound);
            if (lisRegMeasure.CountRegion > 0)
            {
                for (int j = 0; j < lisRegMeasure.objRegion[0].objContur.Count; j++)
                {
                    geomMeasureItem[] m_0 = new geomMeasureItem[lisRegMeasure.objRegion[0].objContur[j].X.Count];

                    string pathname = GetNextName(false);

                    for (int i = 0; i < lisRegMeasure.objRegion[0].objContur[j].X.Count; i++)
                    {
                        geomMeasurePointType pntType = geomMeasurePointType.ptPROMER;
                        string pntName = (i + 1).ToString();
                        string pntVid = lisRegMeasure.objRegion[0].objContur[j].Metod[i];
                        string pntSK = lisRegMeasure.objRegion[0].objContur[j].Sposob[i];

                        string oms = itOMSItem.GetOMS(lisRegMeasure.objRegion[0].objContur[j].X[i], lisRegMeasure.objRegion[0].objContur[j].Y[i]);
                        if (oms != string.Empty)
                        {
                            pntType = geomMeasurePointType.ptOMS;
                            pntName = oms;
                            pntVid = string.Empty;
                            pntSK = string.Empty;
                        }

                        geomMeasureItem mii = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, pntType, pntName, pntVid, pntSK, (double)(i + 1), lisRegMeasure.objRegion[0].objContur[j].X[i], lisRegMeasure.objRegion[0].objContur[j].Y[i], 0, 0, 0, 222, true);
                        m_0[i] = mii;
                    }

                    RecalcAnglesImport(m_0);

                    // A null placeholder reserves the name, so the next contour's GetNextName sees
                    // it as the last key and returns the following number. FillDB below replaces
                    // dictPath, which drops the placeholders.
                    dictPath.Add(pathname, null);
                }
            }

            FillDB();
            RefreshControlMode();
        }

        /// <summary>
        /// Exports the points shown in pgMeasures, which are the selected path's points in display
        /// order. Nothing is written when the grid is empty.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            geomMeasureItem[] li = pgMeasures.GetTagsType<geomMeasureItem>();
            if (li.Length > 0)
            {
                frmImport dlgImport = new frmImport();
                dlgImport.TypeOperation = 0;
                dlgImport.Format = FormatGraphic.ASCII;
                dlgImport.cbOnlyThis.Visible = false;

                if (dlgImport.ShowDialog() == DialogResult.OK)
                {
                    string DescFile = dlgImport.DescFile;
                    char Div = dlgImport.Div;

                    string Str = "";
                    StreamWriter StrWriter = null;
                    // en-US formatting makes the decimal separator a dot whatever the current
                    // culture, so a comma separator Div cannot be confused with it.
                    NumberFormatInfo ni = new CultureInfo("en-US").NumberFormat;
                    try
                    {
                        StrWriter = new StreamWriter(DescFile, false, Encoding.GetEncoding(1251));

                        foreach (geomMeasureItem mii in li)
                        {

                            // Writes one "X<Div>Y" line per point in Windows-1251.
                            // Convert.ToString formats the numbers with the en-US number format ni.
                            Str = Convert.ToString(mii.measX, ni) + Div + Convert.ToString(mii.measY, ni);
                            StrWriter.WriteLine(Str);
                        }
                        // закрытие потока вывода
                        StrWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    dlgImport.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies the current path into a new path named by GetNextName(false). Type, name, Vid,
        /// SK, coordinates and status are copied; the orders are renumbered 1..n. Angles are
        /// recomputed on the copies, and FillDB then reloads.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            geomMeasureItem[] li = pgMeasures.GetTagsType<geomMeasureItem>();
            if (li.Length > 0)
            {
                geomMeasureItem[] m_0 = new geomMeasureItem[li.Length];

                string pathname = GetNextName(false);

                for (int i = 0; i < li.Length; i++)
                {
                    geomMeasureItem mii = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, li[i].measTypePoint, li[i].measPointName, li[i].measVid, li[i].measSK, (double)(i + 1), li[i].measX, li[i].measY, 0, 0, 0, li[i].measStatus, true);
                    m_0[i] = mii;
                }

                RecalcAnglesImport(m_0);
            }

            FillDB();
            RefreshControlMode();
        }


        /// <summary>
        /// arrPoint[0] is appended, as order arrPoint.Length + 101, to the selected path (3 points
        /// give 104). Every later point gets a new path: a copy of the selected path's points
        /// followed by that point. The new path is named by GetNextName(true), so it keeps the 'н'
        /// prefix only when the last key already has one.
        /// </summary>
        private void BuildMeasure(geomPointItem[] arrPoint)
        {
            geomMeasureItem[] li = pgMeasures.GetTagsType<geomMeasureItem>();
            if (li.Length > 0)
            {
                for (int i = 0; i < arrPoint.Length; i++)
                {
                    if (i == 0)
                    {
                        // This branch reads pgPath.SelectedRows[0]. It runs only for i == 0,
                        // before the first FillDB in the loop clears the path grid and its
                        // selection.
                        geomMeasureItem mii = new geomMeasureItem(curObject.Project.Id, curObject.Id, pgPath.GetValue(pgPath.SelectedRows[0], 0).ToString(), geomMeasurePointType.ptPoint, arrPoint[i].pntNumView, string.Empty, string.Empty, (double)(arrPoint.Length + 100 + 1), arrPoint[i].pntX, arrPoint[i].pntY, 0, 0, 0, 111, false);
                        
                        List<geomMeasureItem> li2 = new List<geomMeasureItem>();
                        li2.Clear();

                        foreach (geomMeasureItem r in li)
                        {
                            li2.Add(r);
                        }
                        li2.Add(mii);

                        // Recomputes over the existing points plus the new one. The existing point
                        // objects are altered in place, and the new point's segment values come
                        // from the last existing point.
                        RecalcAnglesImport(li2.ToArray());
                    }
                    else //новый ход
                    {
                        geomMeasureItem[] m_0 = new geomMeasureItem[li.Length + 1];

                        string pathname = GetNextName(true);

                        for (int j = 0; j < li.Length; j++)
                        {
                            geomMeasureItem mii = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, li[j].measTypePoint, li[j].measPointName, li[j].measVid, li[j].measSK, (double)(j + 1), li[j].measX, li[j].measY, 0, 0, 0, li[j].measStatus, true);
                            m_0[j] = mii;
                        }

                        int Index = li.Length;
                        geomMeasureItem m_1 = new geomMeasureItem(curObject.Project.Id, curObject.Id, pathname, geomMeasurePointType.ptPoint, arrPoint[i].pntNumView, string.Empty, string.Empty, (double)(Index+1), arrPoint[i].pntX, arrPoint[i].pntY, 0, 0, 0, 111, true);
                        m_0[Index] = m_1;

                        RecalcAnglesImport(m_0);
                    }

                    // Reloading after each point refreshes dictPath, so the next GetNextName call
                    // reads the current set of path names.
                    FillDB();

                }
            }

            FillDB();
            RefreshControlMode();
        }

        /// <summary>
        /// Builds only after OK in the point selection dialog. The dialog is disposed in both
        /// cases.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            _formGeomMeasures dlgChoice = new _formGeomMeasures();
            dlgChoice.Object = curObject;
            if (dlgChoice.ShowDialog() == DialogResult.OK)
            {
                geomPointItem[] li = dlgChoice.GetSelectPoint();

                BuildMeasure(li);

            }
            dlgChoice.Dispose();
        }

        /// <summary>
        /// Asks for a formula and writes one fixed error value Mt, plus a remark describing it,
        /// into every point of the object and of each part. The values are the same for all points,
        /// whatever their position.
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            double MaxDistance = 0;
            // This local shadows the field and is reloaded from the source. The scan runs over
            // every path even when the user then cancels.
            SortedDictionary<string, List<geomMeasureItem>> dictPath = geomMeasureItem.GetMeasuresDict(curObject.Project.Id, curObject.Id);
            var iter = (dictPath ?? new SortedDictionary<string, List<geomMeasureItem>>()).GetEnumerator();
            while (iter.MoveNext())
            {
                for (int ii=0; ii< iter.Current.Value.Count-1; ii++)
                {
                    geomMeasureItem mii1 = iter.Current.Value[ii];
                    geomMeasureItem mii2 = iter.Current.Value[ii+1];
                    // Segments whose two ends are both ptReference are left out of the
                    // longest-segment search.
                    if (mii1.measTypePoint == geomMeasurePointType.ptReference & mii2.measTypePoint == geomMeasurePointType.ptReference)
                        continue;

                    double Distance = Math.Sqrt((mii1.measX - mii2.measX) * (mii1.measX - mii2.measX) + (mii1.measY - mii2.measY) * (mii1.measY - mii2.measY));
                    if (Distance > MaxDistance)
                        MaxDistance = Distance;
                }
            }

            if (MessageBox.Show("При пересчете информация точек будет перезаписана. Продолжить?", "Выбор",
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            frmSelectFormulaPoint dlgSelect = new frmSelectFormulaPoint();
            dlgSelect.Init(curObject.FileParent.flType == ALLFileType.TechPlan);
            if (dlgSelect.ShowDialog() == DialogResult.OK)
            {
                allWaitNoBorder dlgWait = new allWaitNoBorder();
                dlgWait.ShowText("Расчет погрешности точек");

                int FormulaIndex = dlgSelect.FormulaIndex;
                if (FormulaIndex == 0) //формула Аккурат (для всех типов работ)
                {
                    // D is MaxDistance in kilometres rounded to whole units; Math.Round rounds
                    // halves to even, so 2.5 km gives 2. Example: 2600 gives D = 3, and 0.01 +
                    // 0.003 = 0.013 is rounded to 0.01. With no segments, D = 0 and Mt = 0.01.
                    double curMt = Math.Round(0.01 + 0.001 * Math.Round(MaxDistance / 1000.0, 0), 2);
                    string curRemark = "Mt =a+b*D=10мм+1мм*" + Math.Round(MaxDistance / 1000.0, 0).ToString() + "=" + curMt.ToString("0.##");

                    geomPointItem[] liPnts = geomPointItem.GetObjectPoints(curObject.Id, true);
                    if (liPnts != null)
                    foreach (geomPointItem pnt in liPnts)
                    {
                        pnt.Alter(pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, curMt, pnt.pntStatus, pnt.pntMethod, pnt.pntWay, pnt.pntKind, pnt.pntIsDel, true, curRemark, pnt.pntUtPointId, false);

                        // DoEvents lets the wait window and the form repaint between updates while
                        // this loop runs on the UI thread.
                        Application.DoEvents();
                    }

                    ALLObjPartInfoItem[] lPArt = curObject.GetPartList();
                    if (lPArt != null)
                    foreach (ALLObjPartInfoItem mii in lPArt)
                    {
                        geomPointItem[] PartPnts = geomPointItem.GetObjectPartPoints(mii.Id, true);

                        if (PartPnts != null)
                        foreach (geomPointItem pnt in PartPnts)
                        {
                            pnt.Alter(pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, curMt, pnt.pntStatus, pnt.pntMethod, pnt.pntWay, pnt.pntKind, pnt.pntIsDel, true, curRemark, pnt.pntUtPointId, false);

                            Application.DoEvents();
                        }
                    }
                }
                else if (FormulaIndex == 1) //Инструкция по проектированию лесоустройства (для тех.плана)
                {
                    // These defaults stay in force when no listed category code matches.
                    double curMt = 2.5;

                    double curM_0 = 0.1;
                    double curM_1 = 0.2;

                    // Tech plans use the object's own category code; other file types use the code
                    // chosen in the dialog.
                    string CodeSub = curObject.zuCategoryCode;
                    if (curObject.FileParent.flType != ALLFileType.TechPlan)
                        CodeSub = dlgSelect.CategoryCode;
                    
                    if (CodeSub == "003001000000") //основание
                    {
                        curMt = 2.5;

                        curM_0 = 0.88;
                        curM_1 = 2.34;
                    }
                    if (CodeSub == "003002000000") //основание
                    {
                        curMt = 0.1;

                        curM_0 = 0.06;
                        curM_1 = 0.08;
                    }
                    if (CodeSub == "003003000000") //пределы
                    {
                        curMt = 0.5;

                        curM_0 = 0.14;
                        curM_1 = 0.48;
                    }
                    if (CodeSub == "003004000000") //лесорастительный
                    {
                        curMt = 0.5;

                        curM_0 = 0.14;
                        curM_1 = 0.48;
                    }
                    if (CodeSub == "003005000000") //лесотаксационный
                    {
                        curMt = 5.0;

                        curM_0 = 1.4;
                        curM_1 = 4.8;
                    }
                    if (CodeSub == "003006000000") //наземные другие
                    {
                        curMt = 5.0;

                        curM_0 = 1.4;
                        curM_1 = 4.8;
                    }
                    if (CodeSub == "003007000000") //план (все объекты)
                    {
                        curMt = 5.0;

                        curM_0 = 1.4;
                        curM_1 = 4.8;
                    }
                    if (CodeSub == "003008000000") //съемки
                    {
                        curMt = 2.5;

                        curM_0 = 0.88;
                        curM_1 = 2.34;
                    }

                    // curMt is the fixed value from the matching branch and is not computed from
                    // m0 and m1; the remark only writes out the formula with those numbers.
                    string curRemark = "Mt =√m0^2+m1^2=√" + curM_0.ToString() + "^2+" + curM_1.ToString() + "^2=" + curMt.ToString("0.##");

                    geomPointItem[] liPnts = geomPointItem.GetObjectPoints(curObject.Id, true);
                    foreach (geomPointItem pnt in liPnts)
                    {
                        pnt.Alter(pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, curMt, pnt.pntStatus, pnt.pntMethod, pnt.pntWay, pnt.pntKind, pnt.pntIsDel, true, curRemark, pnt.pntUtPointId, false);

                        Application.DoEvents();
                    }

                    ALLObjPartInfoItem[] lPArt = curObject.GetPartList();
                    foreach (ALLObjPartInfoItem mii in lPArt)
                    {
                        geomPointItem[] PartPnts = geomPointItem.GetObjectPartPoints(mii.Id, true);

                        foreach (geomPointItem pnt in PartPnts)
                        {
                            pnt.Alter(pnt.pntNum, pnt.pntOrder, pnt.pntX, pnt.pntY, pnt.pntHDown, pnt.pntHUp, curMt, pnt.pntStatus, pnt.pntMethod, pnt.pntWay, pnt.pntKind, pnt.pntIsDel, true, curRemark, pnt.pntUtPointId, false);

                            Application.DoEvents();
                        }
                    }
                }

                dlgWait.Hide();
                dlgWait.Dispose();
            }
        }
        /// <summary>
        /// Exports every path taken from the pgPath row tags, in grid order, skipping empty paths.
        /// Each path starts with a header line holding its number among the exported paths, so the
        /// actual path names are not written.
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            List<geomMeasureItem>[] li = pgPath.GetTagsType<List<geomMeasureItem>>();
            if (li.Length > 0)
            {
                frmImport dlgImport = new frmImport();
                dlgImport.TypeOperation = 0;
                dlgImport.Format = FormatGraphic.ASCII;
                dlgImport.cbOnlyThis.Visible = false;

                if (dlgImport.ShowDialog() == DialogResult.OK)
                {
                    string DescFile = dlgImport.DescFile;
                    char Div = dlgImport.Div;

                    string Str = "";
                    StreamWriter StrWriter = null;
                    NumberFormatInfo ni = new CultureInfo("en-US").NumberFormat;
                    try
                    {
                        StrWriter = new StreamWriter(DescFile, false, Encoding.GetEncoding(1251));

                        // Index counts only non-empty paths, so with paths of 3, 0 and 2 points
                        // the headers are 00001 and 00002.
                        int Index = 0;
                        foreach (List<geomMeasureItem> miis in li)
                        {
                            if (miis.Count > 0)
                            {
                                Index = Index + 1;
                                // PadLeft(5, '0') turns 1 into "00001"; a number wider than five
                                // digits is written as it is.
                                Str = Convert.ToString(Index.ToString().PadLeft(5, '0'));
                                StrWriter.WriteLine(Str);

                                foreach (geomMeasureItem mii in miis)
                                {

                                    Str = Convert.ToString(mii.measX, ni) + Div + Convert.ToString(mii.measY, ni);
                                    StrWriter.WriteLine(Str);
                                }
                            }
                        }
                        // закрытие потока вывода
                        StrWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    dlgImport.Dispose();
                }
            }
        }

    }
}
