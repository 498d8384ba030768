/*
 * Builds a report section in a Novacode DocX document from the contour geometry of the selected
 * object. First it reads the ZU contours, then the ZU_Parts contours, point by point, into
 * nine-column row tables grouped by zone, keeping the two in separate NewZuData_NMP collections.
 * Within a contour, each ring is closed by repeating its first row, and contours that share a zone
 * are separated by a blank row. A set with no points gets a single row of dashes. A ZU_NMP record
 * whose height and area tables are only dashes is then attached, and both collections go to
 * DOCX_NewZuData_NMP, which writes them into the document.
 */
using Novacode;
using System;
using System.Linq;


using kiCommonType;
using alvaVel;

using System.Windows.Forms;

using System.Data.OleDb;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// When _mp.XY is true, the Y coordinate is printed before X in every row. The result is
        /// always the boxed value true, so the cast back succeeds only when T is bool or object;
        /// any other T throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintNewZuDataMP<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem ObjSel, CheckedListBox _cb, kiCommonType.OKSSostavTP _mp, Int32 FistPageNum, String eonnum)
        {
            // nzd receives the rows for whole contours and, later, the ZU_NMP record; nzd_chast
            // receives only the rows for contour parts.
            NewZuData_NMP nzd = new NewZuData_NMP();
            NewZuData_NMP nzd_chast = new NewZuData_NMP();
            bool hasdata = false;

            kiCommonType.ALLObjectInfoItem ZuProp = ObjSel;

            Object result_return = null;

            ZU_NMP zu = new ZU_NMP();
            // These values come from ObjSel but are passed through DTND before being stored on the
            // record that is appended to nzd.lstZU at the end.
            zu.MinDown = DTND(ObjSel.oksMinDown);
            zu.MaxUp = DTND(ObjSel.oksMaxUp);
            zu.KN_ZON = ObjSel.oksKeyCodeZON;

            hasdata = false;
            int point_count = 0;
            // firstPoint keeps the row of the current ring's first point, so it can be appended
            // again when the ring closes; the nine-slot initial array is replaced before it is
            // ever read.
            String[] firstPoint = new String[9];
            bool isfirstPoint = true;


            // контура ЗУ
            kiCommonType.geomContourItem[] cntrsZU = kiCommonType.geomContourItem.GetContourList(ZuProp.Id,  kiCommonType.geomContourTypeObject.ZU, ZuProp.zuVellenixlNumber);
            // GetContourList is called with the object's Id, the ZU contour type and
            // zuVellenixlNumber; the ZU_Parts pass further down uses the same call with a
            // different type.
            foreach (kiCommonType.geomContourItem cntrZU in cntrsZU)
            {
                isfirstPoint = true;

                // GetContourZU hands back one row table per cnNumZone value, so contours with
                // equal zone numbers add rows to the same table; firstContour belongs to that zone
                // item, not to the contour.
                ZU_NMP zu_item = nzd.GetContourZU(cntrZU.cnNumZone);
                // For the second and later contours in a zone, an empty nine-cell row is added
                // first so the contours stay visually apart in the table.
                if (!zu_item.firstContour)
                    zu_item.PointList9.AddRow(new string[] { "", "", "", "", "", "", "", "", "" });

                zu_item.firstContour = false;
                foreach (aldeLia.geomPointItem pt in cntrZU.Points)
                {
                    // The radius is shown with two decimals only for contours of kind Vid3_Circle;
                    // every other kind shows "-".
                    String radius = pt.pntRadius.ToString("0.00");
                    if (cntrZU.cnVidContour != kiCommonType.geomContourVid.Vid3_Circle)
                        radius = "-";

                    // The surface type defaults to ground level and changes only for Podzem
                    // (underground) or Nadzem (above ground); any other contour type keeps the
                    // default.
                    String type_zu = "Наземный";
                    if (cntrZU.cnTypeContour == kiCommonType.geomContourType.Podzem)
                        type_zu = "Подземный";
                    if (cntrZU.cnTypeContour == kiCommonType.geomContourType.Nadzem)
                        type_zu = "Надземный";

                    // isfirstPoint is true at the start of each contour and again after each ring
                    // closes, so the first point of every ring is captured here.
                    if (isfirstPoint)
                    {
                        if (!_mp.XY)
                        {
                            firstPoint = new String[] {
                                            cntrZU.cnNumberView1(cntrsZU.Length),
                                            pt.pntNum,
                                            pt.pntX.ToString("0.00"),
                                            pt.pntY.ToString("0.00"),
                                            radius,
                                            DTN( pt.pntError.ToString("0.00")),
                                            type_zu,
                                            DTND(pt.pntHDown),
                                            DTND(pt.pntHUp)
                            };
                        }
                        else
                        {
                            firstPoint = new String[] {
                                            cntrZU.cnNumberView1(cntrsZU.Length),
                                            pt.pntNum,
                                            pt.pntY.ToString("0.00"),
                                            pt.pntX.ToString("0.00"),
                                            radius,
                                            DTN( pt.pntError.ToString("0.00")),
                                            type_zu,
                                            DTND(pt.pntHDown),
                                            DTND(pt.pntHUp)
                            };
                        }
                        isfirstPoint = false;
                    }
                    point_count++;
                    // For example, with pntX 100.5 and pntY 200 the third and fourth cells read
                    // "100.50","200.00" when XY is false and "200.00","100.50" when it is true.
                    if (!_mp.XY)
                    {
                        zu_item.PointList9.AddRow(new string[] {
                                        cntrZU.cnNumberView1(cntrsZU.Length),
                                        pt.pntNum,
                                        pt.pntX.ToString("0.00"),
                                        pt.pntY.ToString("0.00"),
                                        radius,
                                        DTN( pt.pntError.ToString("0.00")),
                                        type_zu,
                                        DTND(pt.pntHDown),
                                        DTND(pt.pntHUp),


                        });
                    }
                    else
                    {
                        zu_item.PointList9.AddRow(new string[] {
                                        cntrZU.cnNumberView1(cntrsZU.Length),
                                        pt.pntNum,
                                        pt.pntY.ToString("0.00"),
                                        pt.pntX.ToString("0.00"),
                                        radius,
                                        DTN( pt.pntError.ToString("0.00")),
                                        type_zu,
                                        DTND(pt.pntHDown),
                                        DTND(pt.pntHUp),


                        });
                    }
                    hasdata = true;

                    // A point carrying the isFirst status flag ends a ring: the saved first row is
                    // appended to close it, and the next point then starts a new ring and is
                    // captured afresh.
                    if ((pt.pntStatus & geomPointStatus.isFirst) == geomPointStatus.isFirst)
                    {
                        zu_item.PointList9.AddRow(firstPoint);
                        isfirstPoint = true;
                    }
                }
            }

            // hasdata is set only when a point is written, so contours without points also end up
            // here and produce a single dash row under an empty zone key.
            if (!hasdata)
            {
                ZU_NMP zu_item2 = nzd.GetContourZU(String.Empty);
                zu_item2.PointList9.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            }

            // контура части ЗУ
            hasdata = false;
            // The parts pass repeats the loop into nzd_chast, with three differences: the first
            // cell holds cnNumberRecord instead of cnNumberView1, there is no radius column, and a
            // trailing "-" keeps each row at nine cells.
            cntrsZU = kiCommonType.geomContourItem.GetContourList(ZuProp.Id, kiCommonType.geomContourTypeObject.ZU_Parts, ZuProp.zuVellenixlNumber);
            foreach (kiCommonType.geomContourItem cntrZU in cntrsZU)
            {
                isfirstPoint = true;

                ZU_NMP zu_item = nzd_chast.GetContourZU(cntrZU.cnNumZone);
                if (!zu_item.firstContour)
                    zu_item.PointList9.AddRow(new string[] { "", "", "", "", "", "", "", "", "" });
                zu_item.firstContour = false;
                foreach (aldeLia.geomPointItem pt in cntrZU.Points)
                {

                    String type_zu = "Наземный";
                    if (cntrZU.cnTypeContour == kiCommonType.geomContourType.Podzem)
                        type_zu = "Подземный";
                    if (cntrZU.cnTypeContour == kiCommonType.geomContourType.Nadzem)
                        type_zu = "Надземный";

                    if (isfirstPoint)
                    {
                        if (!_mp.XY)
                        {
                            firstPoint = new String[] {
                                cntrZU.cnNumberRecord,
                                pt.pntNum,
                                pt.pntX.ToString("0.00"),
                                pt.pntY.ToString("0.00"),
                                DTN( pt.pntError.ToString("0.00")),
                                type_zu,
                                DTND(pt.pntHDown),
                                DTND(pt.pntHUp),
                                "-"
                            };
                        }
                        else
                        {
                            firstPoint = new String[] {
                                cntrZU.cnNumberRecord,
                                pt.pntNum,
                                pt.pntY.ToString("0.00"),
                                pt.pntX.ToString("0.00"),
                                DTN( pt.pntError.ToString("0.00")),
                                type_zu,
                                DTND(pt.pntHDown),
                                DTND(pt.pntHUp),
                                "-"
                            };
                        }
                        isfirstPoint = false;
                    }
                    point_count++;
                    if (!_mp.XY)
                    {
                        zu_item.PointList9.AddRow(new string[] {
                                cntrZU.cnNumberRecord,
                                pt.pntNum,
                                pt.pntX.ToString("0.00"),
                                pt.pntY.ToString("0.00"),
                                DTN( pt.pntError.ToString("0.00")),
                                type_zu,
                                DTND(pt.pntHDown),
                                DTND(pt.pntHUp),
                                "-"

                        });
                    }
                    else
                    {
                        zu_item.PointList9.AddRow(new string[] {
                                cntrZU.cnNumberRecord,
                                pt.pntNum,
                                pt.pntY.ToString("0.00"),
                                pt.pntX.ToString("0.00"),
                                DTN( pt.pntError.ToString("0.00")),
                                type_zu,
                                DTND(pt.pntHDown),
                                DTND(pt.pntHUp),
                                "-"

                        });
                    }

                    hasdata = true;

                    // This ring-closing step works the same way as in the ZU pass above.
                    if ((pt.pntStatus & geomPointStatus.isFirst) == geomPointStatus.isFirst)
                    {
                        zu_item.PointList9.AddRow(firstPoint);
                        isfirstPoint = true;
                    }
                }
            }

            // As in the first pass, the dash row is added only when no part contour supplied any
            // point.
            if (!hasdata)
            {
                ZU_NMP zu_item2 = nzd_chast.GetContourZU(String.Empty);
                zu_item2.PointList9.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            }

            // отсутствует Максимальная высота и минимальная отметка земли
            zu.PointListP9.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });

            // The record is added to nzd.lstZU before its CZU entry is filled, and the CZU entry
            // is attached to zu afterwards.
            nzd.lstZU.Add(zu);

            // отсутствует Площадь и Схема
            CZU_NMP czu = new CZU_NMP();
            czu.KN = "-";

            // Each placeholder table gets one row of dashes sized to its width: three cells for
            // the 2_1 tables and four cells for the 2_2 and 2_3 tables.
            czu.PointList_2_1_1.AddRow(new string[] { "-", "-", "-" });
            czu.PointList_2_1_2.AddRow(new string[] { "-", "-", "-" });
            czu.PointList_2_2.AddRow(new string[] { "-", "-", "-", "-" });
            czu.PointList_2_3.AddRow(new string[] { "-", "-", "-", "-" });

            zu.lstCZU.Add(czu);

            // N_Page is set to empty before the writer is called, so nzd carries no page number
            // into it.
            nzd.N_Page = "";
            // Both collections go to a single call that writes the section; the two true flags and
            // eonnum are passed to it unchanged.
            DOCX_NewZuData_NMP(document, nzd, nzd_chast, true, true, eonnum);

            result_return = true;

            return (T)result_return;
        }
    }
}
