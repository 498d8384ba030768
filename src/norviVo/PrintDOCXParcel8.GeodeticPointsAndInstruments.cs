/*
 * Fills the input-data section of a parcel document and hands it to DOCX_InputData2. It builds a
 * nine-column table of points for the selected objects, taking description, kind and coordinate
 * system from a point catalogue when a catalogue record matches. It also joins the
 * coordinate-system names and builds a four-column table of measuring instruments from the project
 * file. Rows are numbered in the order they are added, and an empty table is replaced by one row
 * of dashes. DOCX_InputData2 is called last, once every table and the page number are set.
 */
using System;
using System.Linq;


using System.IO;


using kiCommonType;
using System.Windows.Forms;


namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        #region Печать входных данных
        /// <summary>
        /// arrObjSel must hold at least one element, because its first entry supplies the project
        /// for both points and instruments. The result is true, boxed and then unboxed as T, so T
        /// must be bool, bool? or object; any other T throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintInputData2<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, String FistPageNum, bool markbeg, bool markend, DateTime dateend)
        {
            InputData_NMP InputData = new InputData_NMP();
            InputData.GeoList = new ListTable(9);
                       
            bool EXIST_OmsBase = false;
            itOMSItem[] omsBase = itOMSItem.GetList(false);
            geomOMSSimple[] omsArray = arrObjSel[0].Project.GetOMSSimple(arrObjSel);
            int Nn = 0;
            string zap = string.Empty;
            InputData.GeoDate = geomOMSSimple.GetDate(omsArray);
            foreach (geomOMSSimple elem in omsArray)
            {
                zap = string.Empty;
                string xlName = string.Empty; string dClass = string.Empty; string dTip = string.Empty; string dSk = string.Empty;
                string dDescrip = string.Empty;
                bool existOms2 = false;
                existOms2 = false;
                // The loop never stops early. When several catalogue records share the point's
                // name and exact X and Y, the last one supplies the description, kind and
                // coordinate system.
                if (omsBase != null) for (int j = 0; j < omsBase.Length; j++) { if (omsBase[j].Num == elem.Name & elem.X == omsBase[j].X & omsBase[j].Y == elem.Y) { xlName = omsBase[j].Num + (omsBase[j].Type != string.Empty ? ", тип: " + omsBase[j].Type : string.Empty); dClass = omsBase[j].Class; dDescrip = omsBase[j].Descr;  dTip = omsBase[j].Vid; dSk = omsBase[j].SK; existOms2 = true; } }

                if (existOms2)
                {

                    bool exist_My_แraz = false;
                    for (int j = 0; j < InputData.GeoList.Row.Count; j++)
                    {
                        // When _mp.XY is set, X goes in column 5 and Y in column 4. This
                        // comparison must swap them the same way as the AddRow calls below, or
                        // rows are checked against the wrong columns.
                        if (_mp.XY == false)
                        {
                            if (InputData.GeoList.Row[j].Col[2] == RT(dDescrip) & InputData.GeoList.Row[j].Col[4] == RT(elem.X.ToString("0.##")) & InputData.GeoList.Row[j].Col[5] == RT(elem.Y.ToString("0.##"))) exist_My_แraz = true;
                        }
                        else
                        {
                            if (InputData.GeoList.Row[j].Col[2] == RT(dDescrip) & InputData.GeoList.Row[j].Col[5] == RT(elem.X.ToString("0.##")) & InputData.GeoList.Row[j].Col[4] == RT(elem.Y.ToString("0.##"))) exist_My_แraz = true;
                        }
                    }
                    if (!exist_My_แraz)
                    {
                        // Nn grows only when a row is added, so skipped points leave no gaps:
                        // three added rows are numbered 1, 2, 3.
                        Nn++;

                        if (_mp.XY == false)
                        {
                            InputData.GeoList.AddRow(RT(Nn.ToString()), RT(dTip), RT(dDescrip), RT(dSk), DT(elem.X.ToString("0.##")), DT(elem.Y.ToString("0.##")), RT(elem.GetStatusOuterPrint()), RT(elem.GetStatusInnerPrint()), RT(elem.GetStatusMarkerPrint()));
                        }
                        else
                        {
                            InputData.GeoList.AddRow(RT(Nn.ToString()), RT(dTip), RT(dDescrip), RT(dSk), DT(elem.Y.ToString("0.##")), DT(elem.X.ToString("0.##")), RT(elem.GetStatusOuterPrint()), RT(elem.GetStatusInnerPrint()), RT(elem.GetStatusMarkerPrint()));
                        }
                        EXIST_OmsBase = true;
                    }

                }
                else
                {
                    // A point with no catalogue match uses its own name, kind and coordinate
                    // system. The check uses the same columns, with column 2 holding the point
                    // name.
                    bool exist_My_แraz = false;
                    for (int j = 0; j < InputData.GeoList.Row.Count; j++)
                    {
                        if (_mp.XY == false)
                        {
                            if (InputData.GeoList.Row[j].Col[2] == RT(elem.Name) & InputData.GeoList.Row[j].Col[4] == RT(elem.X.ToString("0.##")) & InputData.GeoList.Row[j].Col[5] == RT(elem.Y.ToString("0.##"))) exist_My_แraz = true;
                        }
                        else
                        {
                            if (InputData.GeoList.Row[j].Col[2] == RT(elem.Name) & InputData.GeoList.Row[j].Col[5] == RT(elem.X.ToString("0.##")) & InputData.GeoList.Row[j].Col[4] == RT(elem.Y.ToString("0.##"))) exist_My_แraz = true;
                        }
                    }
                    if (!exist_My_แraz)
                    {
                        Nn++;

                        if (_mp.XY == false)
                        {
                            InputData.GeoList.AddRow(RT(Nn.ToString()), RT(elem.Vid), RT(elem.Name), RT(elem.SK), DT(elem.X.ToString("0.##")), DT(elem.Y.ToString("0.##")), RT(elem.GetStatusOuterPrint()), RT(elem.GetStatusInnerPrint()), RT(elem.GetStatusMarkerPrint()));
                        }
                        else
                        {
                            InputData.GeoList.AddRow(RT(Nn.ToString()), RT(elem.Vid), RT(elem.Name), RT(elem.SK), DT(elem.Y.ToString("0.##")), DT(elem.X.ToString("0.##")), RT(elem.GetStatusOuterPrint()), RT(elem.GetStatusInnerPrint()), RT(elem.GetStatusMarkerPrint()));
                        }
                        EXIST_OmsBase = true;
                    }
                }
            }
            // EXIST_OmsBase stays false only when no row was added, so the table is never left
            // empty.
            if (!EXIST_OmsBase) InputData.GeoList.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-");


            string zapSK = string.Empty; zap = string.Empty;
            for (int i = 0; i < arrObjSel.Length; i++)
            {
                string zuCoord = arrObjSel[i].zuSystemCoord;
                // A name is skipped when it already occurs anywhere in the accumulated text. For
                // example, the values A, B, A give "A, B".
                if (zuCoord != null) { if (!zapSK.Contains(zuCoord)) { zapSK += zap + zuCoord; zap = ", "; } }
            }
            InputData.Sys_Coor = zapSK;


            // This runs after collection. When UseAnalitik is true, the table holds exactly one
            // dash row, whatever points were found.
            if (UseAnalitik(arrObjSel)) { InputData.GeoList.Row.Clear(); InputData.GeoList.AddRow("-", "-", "-", "-", "-", "-", "-", "-", "-"); }

            int Ns = 0;
            itSredIzmItem[] SREDIZM = itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            // Instruments are numbered from 1 in list order, with name, series number and
            // certificate. An empty list gives a single dash row.
            if (SREDIZM.Length != 0)
                for (int i = 0; i < SREDIZM.Length; i++)
                {
                    Ns++;
                    InputData.IzmList.AddRow(RT(Ns.ToString()), RT(SREDIZM[i].Name), RT(SREDIZM[i].SeriesNumber), RT(SREDIZM[i].Svidetelstvo));
                }
            else
                InputData.IzmList.AddRow("-", "-", "-", "-");

                InputData.N_Page = FistPageNum.ToString();
                // N_Page must be assigned before this call. The mark flags and date are passed
                // through unchanged.
                DOCX_InputData2(document, InputData, markbeg, markend, dateend);
                return (T)((object)true);
        }
        #endregion

    }
}
