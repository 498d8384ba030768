/*
 * Lets the user pick boundary points of one land object from a grid, with a small map of the
 * object's outline above it. When the map control loads, the grid header is set up first. The grid
 * is then filled with the points of the object and of each of its parts. Finally the segments are
 * drawn, with label positions read from an XML setup file. Each grid row carries its point item as
 * its tag, so GetSelectPoint can return the checked points after the OK button closes the form.
 * Object must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using kiCommonType;
using aldeLia;

namespace garveRo
{
    public partial class _formGeomMeasures : Form
    {
        /// <summary>
        /// Source object for both the grid and the map. The map control's Load event reads it, and
        /// GetGraphicsBack dereferences it without a null check.
        /// </summary>
        public ALLObjectInfoItem Object {get{ return _object; } set { _object= value; } }

        private ALLObjectInfoItem _object;
        private LabelSetup LSetup;

        public _formGeomMeasures()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Отображает на карте графику элементов ЗУ из БД
        ///</summary>
        ///<param name="obj">Объект</param>
        private void GetGraphicsBack(ALLObjectInfoItem obj)
        {
            // Collects the segments of the object itself first, then those of each part in
            // GetPartList order. All of them are drawn the same way below.
            List<geomSegmentItem> LS = new List<geomSegmentItem>();

            string numZU;
            long objId;
            double px, py, pc;

            geomSegmentItem[] geom = geomSegmentItem.GetObjectSegments(obj.Id, true);
            foreach (geomSegmentItem g in geom)
            {
                LS.Add(g);
            }

            //1.2 Контуры
            ALLObjPartInfoItem[] verx = obj.GetPartList();
            foreach (ALLObjPartInfoItem v in verx)
            {
                geomSegmentItem[] vgeom = geomSegmentItem.GetObjectPartSegments(v.Id, true);
                foreach (geomSegmentItem g in vgeom)
                {
                    LS.Add(g);
                }
            }

            geomSegmentItem[] lGeom = LS.ToArray();

            numZU = obj.zuVellenixlNumber;

            objId = obj.Id;

            //2. Загружаем конфигурационный файл
            LSetup = new LabelSetup(obj.FileParent.GetDocDir(true) + "\\" + obj.FileParent.Id.ToString() + ".xml", true);

            //3. Заполнение карты
            ctrlMapSmall.InitFirst(LSetup.GetNewLabelId());
            // The map is initialised and refreshed before any segment is added. The segments,
            // points and label are drawn afterwards, and ZoomAll at the end fits the view to them.
            ctrlMapSmall.InitMapBegin();

            ctrlMapSmall.InitMapEnd();
            ctrlMapSmall.Refresh();

            //Ищем центр ЗУ
            px = 0;
            py = 0;
            pc = 0;
            //Определяем координаты
            px = 0;
            py = 0;
            pc = 0;

            if (lGeom != null)
            {
                foreach (geomSegmentItem g in lGeom)
                {
                    // Each point's label offsets, marker type and pointer come from LSetup, keyed
                    // by point id. A point shared by two segments is passed to AddPoint once for
                    // each segment.
                    ctrlMapSmall.AddSegment(g.BegX, g.BegY, g.EndX, g.EndY, "", Color.Black, Color.Black);

                    ctrlMapSmall.AddPoint((int)g.segBegPointId, g.BegX, g.BegY, g.BegNum, Color.Black, Color.Black, LSetup.GetX((int)g.segBegPointId), LSetup.GetY((int)g.segBegPointId), LSetup.GetBX((int)g.segBegPointId), LSetup.GetBY((int)g.segBegPointId), LSetup.GetTypePoint((int)g.segBegPointId, grPointType.ptSolid), LSetup.GetPointer((int)g.segBegPointId));
                    ctrlMapSmall.AddPoint((int)g.segEndPointId, g.EndX, g.EndY, g.EndNum, Color.Black, Color.Black, LSetup.GetX((int)g.segEndPointId), LSetup.GetY((int)g.segEndPointId), LSetup.GetBX((int)g.segEndPointId), LSetup.GetBY((int)g.segEndPointId), LSetup.GetTypePoint((int)g.segEndPointId, grPointType.ptSolid), LSetup.GetPointer((int)g.segEndPointId));
                    //Ищем центр
                    px = px + g.BegX + g.EndX;
                    py = py + g.BegY + g.EndY;
                    // Each segment adds two coordinates to each sum, so the divisor grows by two.
                    // A lone segment from (0,0) to (10,4) gives px = 10/2 = 5 and py = 4/2 = 2.
                    // Shared endpoints are counted once per segment.
                    pc = pc + 1;
                    pc = pc + 1;
                }

                // Заполнение для ЗУ
                if (pc != 0)
                {
                    px = px / pc;
                    py = py / pc;
                    // The object's label sits at the averaged centre and is keyed in LSetup by the
                    // negated object id. Its default marker type is invisible, whereas points
                    // default to solid.
                    ctrlMapSmall.AddLabel(-objId, px, py, LSetup.GetText((int)-objId, numZU), Color.Black, LSetup.GetX((int)-objId), LSetup.GetY((int)-objId), LSetup.GetBX((int)-objId), LSetup.GetBY((int)-objId), LSetup.GetTypePoint((int)-objId, grPointType.ptInVisible), LSetup.GetPointer((int)-objId));
                }

            }
            ctrlMapSmall.ZoomAll();
        }


        private void SetupPoints()
        {
            pgPoints.EnableFunctions(false, false);

            pgPoints.EnableFunctions(false);
            pgPoints.EnableMultiEditDel(false);

            // Seven columns, matching in order the seven values from GetPointRowValue. The last
            // column is the selection flag read by GetCheck.
            pgPoints.SetupHeader(new string[] { "№", "X", "Y", "Погрешн.", "Правообладатели смежных ЗУ", "Описание закрепления", "Выбрать" },
                       new int[] { 70, 70, 70, 70, -100, 100, 70 }, 6, false);

            pgPoints.MultiSelect = true;
            pgPoints.LeaveSelection = true;
        }

        private void FillPointsDB()
        {
            // The grid stays hidden while rows are cleared and added. It is shown again at the
            // end, even when Object is null and no rows are added.
            pgPoints.Visible = false;
            pgPoints.ClearProp();

            geomPointItem[] sections = null;
            geomPointItem[] sections_parts = null;
            geomPointItem[] sect = null;

            List<geomPointItem> L = new List<geomPointItem>();

            if (Object != null)
            {
                sections = geomPointItem.GetObjectPoints(Object.Id, true);
                foreach (geomPointItem s in sections)
                {
                    L.Add(s);
                }

                //Если необходимо ставим с частей
                ALLObjPartInfoItem[] verx = Object.GetPartList();
                foreach (ALLObjPartInfoItem v in verx)
                {
                    sect = geomPointItem.GetObjectPartPoints(v.Id, true, v.partNumberRecord);
                    foreach (geomPointItem s in sect)
                    {
                        L.Add(s);
                    }
                }
                // sections_parts stays null when Object is null, and the null check below then
                // skips the row loop.
                sections_parts = L.ToArray();
            }

            if (sections_parts != null)
                if (sections_parts.Length > 0)
                {
                    // The inner loop adds rows and advances i in step until it adds a point with
                    // status bit 1. For points A, B, C(end), D, E(end), the outer loop adds A, the
                    // inner loop adds B and C and stops, then the outer loop resumes at D. Each
                    // point thus gets exactly one row.
                    for (int i = 0; i < sections_parts.Length; i++)
                    {
                        AddRow(-1, sections_parts[i], false);
                        for (int j = i + 1; j < sections_parts.Length; j++)
                        {
                            geomPointItem mp = sections_parts[j];
                            AddRow(-1, mp, false);
                            i++;
                            if (((int)mp.pntStatus & 1) == 1) break; // 1  Point_State_PolylineEnd
                        }
                    }
                }
            pgPoints.Visible = true;
        }

        private int AddRow(int row, geomPointItem mp, bool bEnd)
        {
            bool bNoName = ((int)mp.pntStatus & 2) == 2; // 2  Point_State_NoName

            object[] val = GetPointRowValue(mp);

            if (bEnd)
            {
                // With bEnd set, the seventh value, the selection flag, becomes null.
                if (val.Length == 7) val[6] = null;
            }

            // FillPointsDB passes row -1. The point item is stored as the row tag, which
            // GetSelectPoint casts back.
            int row_index = pgPoints.AddRow(row, val, mp);

            return row_index;
        }

        /// <summary>
        /// The adjacent-holders column is always empty, and the selection flag starts as false.
        /// </summary>
        private object[] GetPointRowValue(geomPointItem mp)
        {
            // The vellenixl number is added in brackets only when present. Values use "0.##", so
            // 12.3456 gives "12.35" and 5 gives "5", with the current culture's separator.
            return new object[]{
                 mp.pntCadNum != null ? mp.pntNumView+" ("+mp.pntCadNum+")" : mp.pntNumView,
                 mp.pntX.ToString("0.##"),
                 mp.pntY.ToString("0.##"),
                 mp.pntError.ToString("0.##"),
                 "",
                 mp.pntKindText,
                 false
                };
        }

        private void ctrlMapSmall_Load(object sender, EventArgs e)
        {
            // The header must exist before FillPointsDB adds rows. The map is drawn last, from the
            // same Object.
            SetupPoints();

            FillPointsDB();

            GetGraphicsBack(Object);
        }

        public geomPointItem[] GetSelectPoint()
        {
            List<geomPointItem> L = new List<geomPointItem>();
            L.Clear();

            // Rows are read from index 1, the same range btnAll_Click and btnClear_Click use. The
            // result keeps grid order and is empty when nothing is checked.
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                if (pgPoints.GetCheck(i))
                {
                    L.Add((geomPointItem)pgPoints.GetTag(i));
                }
            }

            return L.ToArray();
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // Checks every row from index 1 on. btnClear_Click below unchecks the same range.
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                pgPoints.SetCheck(i, true);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 1; i < pgPoints.RowsCount; i++)
            {
                pgPoints.SetCheck(i, false);
            }
        }
    }
}
