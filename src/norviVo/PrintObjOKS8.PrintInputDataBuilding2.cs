/*
 * Turns the points returned for the selected objects, and the measuring instruments registered for
 * their project file, into two row tables on an InputData_NMP object, then hands that object to
 * DOCX_InputDataBuilding2 to write into the DocX document. Each point takes its description from a
 * matching entry of the general item list when one exists, and from its own fields otherwise. A
 * point is not added when an existing row already matches it. Row numbers count only rows actually
 * added, and a table left without rows gets one row of dashes instead.
 */
using System;

using kiCommonType;
using Novacode;


namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Для классической схемы
        /// </summary>
        public T DOCX_PrintInputDataBuilding2<T>(DocX document, ALLObjectInfoItem[] arrObjSel, ALLObjectInfoItem[] arrObjSelChild, System.Windows.Forms.CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum,DateTime dateend, string eonnum)
        {
            norviVo.InputData_NMP InputData = new norviVo.InputData_NMP();



            // Nine columns: row number, kind, name or description, SK, two coordinates, then the
            // outer, inner and marker status of the point.
            InputData.GeoList = new ListTable(9);

            bool IsGeoList = false;

            // Loaded once before the loop and searched in full for every point; a null result
            // makes every point use its own fields.
            kiCommonType.itOMSItem[] lom = kiCommonType.itOMSItem.GetList(false);

            // arrObjSel must hold at least one object, since its first element supplies the
            // project; an empty array throws IndexOutOfRangeException here.
            kiCommonType.geomOMSSimple[] ooo = arrObjSel[0].Project.GetOMSSimple(arrObjSel);
            int ii = 0;
            string tt = string.Empty;
            InputData.GeoDate = kiCommonType.geomOMSSimple.GetDate(ooo);
            foreach (kiCommonType.geomOMSSimple geo in ooo)
            {
                tt = string.Empty;
                string num = string.Empty;
                string Class = string.Empty;
                string vid = string.Empty;
                string SK = string.Empty;
                string func = string.Empty;

                bool ok = false;



                ok = false;

                if (lom != null)
                {

                    foreach (kiCommonType.itOMSItem om in lom)
                    {
                        // An item matches only when its Num equals the point name and both
                        // coordinates are exactly equal; the loop does not stop at a match, so
                        // when several items match, the values of the last one are used.
                        if (om.Num == geo.Name & geo.X == om.X & om.Y == geo.Y)
                        {
                            num = om.Num + (om.Type != string.Empty ? ", тип: " + om.Type : string.Empty);
                            Class = om.Class;
                            func = om.Descr;
                            vid = om.Vid;
                            SK = om.SK;
                            ok = true;
                        }
                    }
                }
                if (ok)
                {
                    bool yet = false;
                    // Scans every row added so far; column 2 holds the description and columns 4
                    // and 5 the coordinates in the order the XY flag chose, so the comparison
                    // swaps them the same way.
                    for (int i = 0; i < InputData.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            if (InputData.GeoList.Row[i].Col[2] == RT(func) & InputData.GeoList.Row[i].Col[4] == RT(geo.X.ToString("0.##")) & InputData.GeoList.Row[i].Col[5] == RT(geo.Y.ToString("0.##")))
                                yet = true;
                        }
                        else
                        {
                            if (InputData.GeoList.Row[i].Col[2] == RT(func) & InputData.GeoList.Row[i].Col[5] == RT(geo.X.ToString("0.##")) & InputData.GeoList.Row[i].Col[4] == RT(geo.Y.ToString("0.##")))
                                yet = true;
                        }
                    }
                    if (!yet)
                    {
                        // ii grows only when a row is added, so numbers stay consecutive; if the
                        // second of three points is not added, the rows are numbered 1 and 2.
                        ii++;
                        if (!_mp.XY)
                        {
                            // The "0.##" format keeps at most two decimals and drops trailing
                            // zeros, so 10.5 prints as "10.5", 10.456 as "10.46" and 10.0 as "10";
                            // the decimal separator follows the current culture.
                            InputData.GeoList.AddRow(new string[] { RT(ii.ToString()), RT(vid), RT(func), RT(SK), DT(geo.X.ToString("0.##")), DT(geo.Y.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        else
                        {
                            // With the XY flag set, Y goes in column 4 and X in column 5.
                            InputData.GeoList.AddRow(new string[] { RT(ii.ToString()), RT(vid), RT(func), RT(SK), DT(geo.Y.ToString("0.##")), DT(geo.X.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        IsGeoList = true;
                    }
                }
                else
                {
                    // Without a list match, the point's own Vid, Name and SK fill the row, and
                    // existing rows are compared against the Name instead of a description.
                    bool yet = false;
                    for (int i = 0; i < InputData.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            if (InputData.GeoList.Row[i].Col[2] == RT(geo.Name) & InputData.GeoList.Row[i].Col[4] == RT(geo.X.ToString("0.##")) & InputData.GeoList.Row[i].Col[5] == RT(geo.Y.ToString("0.##")))
                                yet = true;
                        }
                        else
                        {
                            if (InputData.GeoList.Row[i].Col[2] == RT(geo.Name) & InputData.GeoList.Row[i].Col[5] == RT(geo.X.ToString("0.##")) & InputData.GeoList.Row[i].Col[4] == RT(geo.Y.ToString("0.##")))
                                yet = true;
                        }

                    }
                    if (!yet)
                    {
                        ii++;
                        if (!_mp.XY)
                        {
                            InputData.GeoList.AddRow(new string[] { RT(ii.ToString()), RT(geo.Vid), RT(geo.Name), RT(geo.SK), DT(geo.X.ToString("0.##")), DT(geo.Y.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        else
                        {
                            InputData.GeoList.AddRow(new string[] { RT(ii.ToString()), RT(geo.Vid), RT(geo.Name), RT(geo.SK), DT(geo.Y.ToString("0.##")), DT(geo.X.ToString("0.##")), RT(geo.StatusOuter), RT(geo.StatusInner), RT(geo.StatusMarker) });
                        }
                        IsGeoList = true;
                    }
                }


            }

            if (!IsGeoList) InputData.GeoList.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });



            string SysC = string.Empty;

            // The coordinate system text is left empty.
            InputData.Sys_Coor = SysC;

                ii = 0;
            // Instruments are read for the file of the first selected object's project and
            // numbered from 1, since ii was reset above.
            kiCommonType.itSredIzmItem[] s = kiCommonType.itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            if (s.Length > 0)
            {
                foreach (kiCommonType.itSredIzmItem itsredizm in s)
                {
                    ii++;
                    InputData.IzmList.AddRow(new string[] { RT(ii.ToString()), RT(itsredizm.Name), RT(itsredizm.SeriesNumber), RT(itsredizm.Svidetelstvo) });
                }
            }
            else
            {
                InputData.IzmList.AddRow(new string[] { "-", "-", "-", "-" });
            }

            InputData.N_Page  = "";


            // Both flags are passed as true; dateend and eonnum are passed on unchanged.
            DOCX_InputDataBuilding2(document, InputData,true,true, dateend, eonnum);
            // The result is a boxed bool cast to T, so the call succeeds only when T is a type a
            // boxed bool converts to, such as bool or object; any other T raises
            // InvalidCastException.
            return (T)(object)true;

        }
    }
}
