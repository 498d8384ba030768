/*
 * Collects the data for a docx table of survey-network points and a table of measuring
 * instruments, then hands it to DOCX_InputData2 to fill the template document. Points come from
 * the project of the first selected object, and each is matched against the list from
 * itOMSItem.GetList by number and exact coordinates. When a point matches, that item's
 * description, kind and coordinate system are printed instead of the point's own. A new row is
 * skipped when an existing row already holds the same text in columns 2, 4 and 5, and the
 * ZUSostavMP XY flag decides whether X or Y goes in column 4. The coordinate system names of the
 * selected objects are joined into one line, and an empty table gets a single row of dashes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Novacode;
using System.Runtime.InteropServices.ComTypes;


namespace norviVo
{
    /// <summary>
    /// Построение таблицы пунктов съемочной сети в формате docx
    /// </summary>
    public partial class PrintDOCXParcel9 
    {

        /// <summary>
        /// Заполнение переменных по макроссам
        /// </summary>
        /// <param name="arrObjSel">Маркированные участки</param>
        /// <param name="document">файл-шаблон</param>
        /// <param name="_cb">Список потребителей</param>
        /// <param name="_mp">Настройки таблицы: маркерные точки, порядок Х и Y</param>
        /// <param name="FistPageNum">Номер первой страницы</param>
        /// <param name="markbeg">Признак: Неуказанное начало</param>
        /// <param name="markend">Признак: Неуказанное окончание</param>
        /// <param name="dateend">Дата выдачи</param>
        public T DOCX_PrintInputData2<T>(Novacode.DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, String FistPageNum,
            bool markbeg, bool markend, DateTime dateend)
        {
            // InputData_V gathers every value passed to DOCX_InputData2; GeoList holds nine
            // columns: number, kind, description or name, coordinate system, two coordinates and
            // three status texts.
            InputData_NMP InputData_V = new InputData_NMP();
            InputData_V.GeoList = new ListTable(9);
            // заполняем перечень пунктов ...
            bool isExits = false;
            // Running row number, raised only when a row is actually added, so skipped points
            // leave no gap: with three points and the second skipped, the rows get 1 and 2.
            int temp_num = 0;
            string s = string.Empty;

            // The result may be null, which is checked before the matching loop below.
            itOMSItem[] arrOMSInnerLink = itOMSItem.GetList(false);
            // arrObjSel must hold at least one item, since its first element supplies the project
            // that returns points for all selected objects.
            geomOMSSimple[] arrOMSInnerLinkTDB = arrObjSel[0].Project.GetOMSSimple(arrObjSel);

            // GeoDate is taken from the whole point array, before any duplicate check below.
            InputData_V.GeoDate = kiCommonType.geomOMSSimple.GetDate(arrOMSInnerLinkTDB);
            foreach (geomOMSSimple currOMSInnerLinkTDB in arrOMSInnerLinkTDB)
            {
                s = string.Empty;
                string NumTypezp = string.Empty, Class = string.Empty, Descr = string.Empty, htmtype = string.Empty, ObjektSK = string.Empty, Comp = string.Empty;
                bool isInnerLink = false;
                    isInnerLink = false;
                    if (arrOMSInnerLink != null)
                    foreach (itOMSItem currOMSInnerLink in arrOMSInnerLink)
                    {
                        // A match needs both the same number and exactly equal X and Y. The loop
                        // does not stop at the first match, so if several reference items match,
                        // the last one supplies the printed fields.
                        if ((currOMSInnerLink.Num == currOMSInnerLinkTDB.Name) && 
                            (currOMSInnerLinkTDB.X == currOMSInnerLink.X & currOMSInnerLink.Y == currOMSInnerLinkTDB.Y))
                        {
                            NumTypezp = currOMSInnerLink.Num + (currOMSInnerLink.Type != string.Empty ? ", тип: " + currOMSInnerLink.Type : string.Empty);
                            Class = currOMSInnerLink.Class;
                            Descr = currOMSInnerLink.Descr;
                            htmtype = currOMSInnerLink.Vid;
                            ObjektSK = currOMSInnerLink.SK;
                            isInnerLink = true;
                        }
                    }
                    // Matched points print the reference item's Descr, Vid and SK; unmatched
                    // points print the point's own Name, Vid and SK in the else branch.
                    if (isInnerLink)
                    {
                        bool isIdent = false;
                        // Each existing row is compared in column 2 and the two coordinate
                        // columns. Coordinates are formatted with "0.##", which rounds to at most
                        // two decimals and drops trailing zeros, using the current culture's
                        // separator: 5432.127 gives "5432.13" and 100.0 gives "100".
                        for (int i = 0; i < InputData_V.GeoList.Row.Count; i++)
                        {
                            // With XY false, X sits in column 4 and Y in column 5; with XY true
                            // they are swapped, so the comparison follows the layout used when
                            // adding rows.
                            if (!_mp.XY)
                            {
                                if (InputData_V.GeoList.Row[i].Col[2] == RT(Descr) & InputData_V.GeoList.Row[i].Col[4] == RT(currOMSInnerLinkTDB.X.ToString("0.##")) &
                                    InputData_V.GeoList.Row[i].Col[5] == RT(currOMSInnerLinkTDB.Y.ToString("0.##")))

                                    isIdent = true;
                            }
                            else
                            {
                                if (InputData_V.GeoList.Row[i].Col[2] == RT(Descr) & InputData_V.GeoList.Row[i].Col[5] == RT(currOMSInnerLinkTDB.X.ToString("0.##")) &
                                    InputData_V.GeoList.Row[i].Col[4] == RT(currOMSInnerLinkTDB.Y.ToString("0.##")))
                                    isIdent = true;
                            }
                        }
                        // Coordinates are written through DT and the other cells through RT; the
                        // three status columns come from the point itself in both branches.
                        if (!isIdent)
                        {
                            temp_num = temp_num + 1;
                            if (!_mp.XY)
                                InputData_V.GeoList.AddRow(new string[9] { RT(temp_num.ToString()), RT(htmtype), RT(Descr),
                                RT(ObjektSK), DT(currOMSInnerLinkTDB.X.ToString("0.##")), DT(currOMSInnerLinkTDB.Y.ToString("0.##")),
                                RT(currOMSInnerLinkTDB.GetStatusOuterPrint()), RT(currOMSInnerLinkTDB.GetStatusInnerPrint()),
                                RT(currOMSInnerLinkTDB.GetStatusMarkerPrint()) });
                            else
                                InputData_V.GeoList.AddRow(new string[9] { RT(temp_num.ToString()), RT(htmtype), RT(Descr),
                                RT(ObjektSK), DT(currOMSInnerLinkTDB.Y.ToString("0.##")), DT(currOMSInnerLinkTDB.X.ToString("0.##")),
                                RT(currOMSInnerLinkTDB.GetStatusOuterPrint()), RT(currOMSInnerLinkTDB.GetStatusInnerPrint()),
                                RT(currOMSInnerLinkTDB.GetStatusMarkerPrint()) });
                            isExits = true;
                        }
                    }
                    else
                    {
                        // Same duplicate test as above, but keyed on the point's Name rather than
                        // the reference description.
                        bool isIdent = false;
                        for (int i = 0; i < InputData_V.GeoList.Row.Count; i++)
                        {
                            if (!_mp.XY)
                            {
                                if (InputData_V.GeoList.Row[i].Col[2] == RT(currOMSInnerLinkTDB.Name) &
                                          InputData_V.GeoList.Row[i].Col[4] == RT(currOMSInnerLinkTDB.X.ToString("0.##")) &
                                          InputData_V.GeoList.Row[i].Col[5] == RT(currOMSInnerLinkTDB.Y.ToString("0.##")))
                                    isIdent = true;
                            }
                            else
                            {
                                if (InputData_V.GeoList.Row[i].Col[2] == RT(currOMSInnerLinkTDB.Name) &
                                          InputData_V.GeoList.Row[i].Col[5] == RT(currOMSInnerLinkTDB.X.ToString("0.##")) &
                                          InputData_V.GeoList.Row[i].Col[4] == RT(currOMSInnerLinkTDB.Y.ToString("0.##")))
                                    isIdent = true;
                            }
                        }
                        if (!isIdent)
                        {
                            temp_num = temp_num + 1;
                            if (!_mp.XY)
                                InputData_V.GeoList.AddRow(new string[9]
                                {
                                    RT(temp_num.ToString()),
                                    RT(currOMSInnerLinkTDB.Vid),
                                    RT(currOMSInnerLinkTDB.Name),
                                    RT(currOMSInnerLinkTDB.SK),
                                    DT(currOMSInnerLinkTDB.X.ToString("0.##")), DT(currOMSInnerLinkTDB.Y.ToString("0.##")),
                                    RT(currOMSInnerLinkTDB.GetStatusOuterPrint()),
                                    RT(currOMSInnerLinkTDB.GetStatusInnerPrint()),
                                    RT(currOMSInnerLinkTDB.GetStatusMarkerPrint())
                                });
                            else
                                InputData_V.GeoList.AddRow(new string[9]
                                {
                                    RT(temp_num.ToString()),
                                    RT(currOMSInnerLinkTDB.Vid),
                                    RT(currOMSInnerLinkTDB.Name),
                                    RT(currOMSInnerLinkTDB.SK),
                                    DT(currOMSInnerLinkTDB.Y.ToString("0.##")), DT(currOMSInnerLinkTDB.X.ToString("0.##")),
                                    RT(currOMSInnerLinkTDB.GetStatusOuterPrint()),
                                    RT(currOMSInnerLinkTDB.GetStatusInnerPrint()),
                                    RT(currOMSInnerLinkTDB.GetStatusMarkerPrint())
                                });
                            isExits = true;
                        }
                    }

            }
            // isExits stays false when the point array is empty or every point was skipped, and
            // the table then gets one row of nine dashes.
            if (!isExits)
                InputData_V.GeoList.AddRow(new string[9] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });

            s = string.Empty; // заполняем строку систем координат ...
            string sp = string.Empty;
            // Each non-null zuSystemCoord not yet contained in the text built so far is appended.
            // The separator goes only between names, so "A" then "B" gives "A, B".
            foreach (ALLObjectInfoItem arrObjSel_3 in arrObjSel)
                if (arrObjSel_3.zuSystemCoord != null)
                    if (!s.Contains(arrObjSel_3.zuSystemCoord))
                    {
                        s += sp + arrObjSel_3.zuSystemCoord;
                        sp = ", ";
                    }
            InputData_V.Sys_Coor = s;

            // Если выделен "прочий объект"
            if (UseAnalitik(arrObjSel))
            {
                // When UseAnalitik accepts the selection, the point rows built above are discarded
                // and replaced with one dash row, while Sys_Coor and GeoDate keep their values.
                InputData_V.GeoList.Row.Clear();
                InputData_V.GeoList.AddRow(new string[9] { "-", "-", "-", "-", "-", "-", "-", "-", "-" });
            }

            int temp_num_izm = 0;
            // заполняем список средств измерений ...
            itSredIzmItem[] arrSredIzm =
                itSredIzmItem.GetSredIzmFileList(((ALLBaseInfoItem)arrObjSel[0].Project.File).Id);

            // Instruments are read for the file of the first object's project. Each is numbered
            // from 1 in list order with its name, series number and certificate, and an empty list
            // gives a dash row.
            if (arrSredIzm.Length != 0)
                foreach (itSredIzmItem currSredIzm in arrSredIzm)
                {
                    temp_num_izm = temp_num_izm + 1;
                    InputData_V.IzmList.AddRow(new string[4] { RT(temp_num_izm.ToString()), RT(currSredIzm.Name), RT(currSredIzm.SeriesNumber), RT(currSredIzm.Svidetelstvo) });
                }
            else InputData_V.IzmList.AddRow(new string[4] { "-", "-", "-", "-" });

            InputData_V.N_Page = FistPageNum.ToString();
                    // DOCX_InputData2 writes the collected tables and values into document along
                    // with markbeg, markend and dateend.
                    DOCX_InputData2(document, InputData_V, markbeg, markend, dateend);
                // The result is always true, boxed and cast to T, so T must be bool, bool? or
                // object; any other type argument throws InvalidCastException.
                return (T)(object)true;
        }
    }
}
