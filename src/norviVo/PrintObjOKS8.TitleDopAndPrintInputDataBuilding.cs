/*
 * Builds Word output through DocX for a capital construction object: an extra title-page sheet
 * listing the customers linked to the selected object's parent file, and the input-data report for
 * a building. DOCX_PrintTitulDOP joins the subjects into one string and passes it in a Titul_NMP
 * to DOCX_TitulDOP, which appends three paragraphs. DOCX_PrintInputDataBuilding fills an
 * InputData_NMP table by table (documents, geodetic points, coordinate systems, measuring
 * instruments, previous numbers, flats, parking, child objects), puts a dash row into tables left
 * empty, then hands the report to DOCX_InputDataBuilding. Both print methods read arrObjSel[0], so
 * the array needs at least one element.
 */
using System;
using System.IO;
using System.Windows.Forms;
using alvaVel;
using kiCommonType;
using System.Drawing;
using Novacode;


namespace norviVo
{
    /// <summary>
    /// Класс для формирования документов по объектам капитального строительства
    /// </summary>
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Печать титульного листа дополнительного документа в формат Word
        /// </summary>
        /// <param name="document">Файл Word</param>
        /// <param name="arrObjSel">Выделенные объекты</param> 
        public bool DOCX_PrintTitulDOP(DocX document, ALLObjectInfoItem[] arrObjSel)
        {
            //Классы, необходимые для печати
            Titul_NMP aTitul = new Titul_NMP();
            // Subjects come only from the first selected object's parent file; the other selected
            // objects are not consulted here.
            ALLLinkFileSubject[] arrSubject = ALLLinkFileSubject.GetList(arrObjSel[0].FileParent);
            string s = string.Empty;
            foreach (var item in arrSubject)
            {
                // Each subject is followed by Environment.NewLine, so subjects "A" and "B" give
                // "A", newline, "B", newline, with a trailing break.
                s += item.Subject.ToString() + Environment.NewLine;
            }
            aTitul.FIO_KI = s;
            DOCX_TitulDOP(document, aTitul);
            return true;
        }

        /// <summary>
        /// Печать дополнительного листа титульного листа 
        /// </summary>
        /// <param name="document">Файл WORD</param>
        /// <param name="aTitul">Класс с данными для печати дополнительного листа титульного листа</param>
        public void DOCX_TitulDOP(DocX document, Titul_NMP aTitul)
        {
            //Шрифт
            FontFamily fontFamily = new FontFamily("Times New Roman");
            //Заголовок
            document.InsertParagraph("Дополнительный лист к титульному листу").Font(fontFamily).FontSize(12).Bold().Alignment = Alignment.center;           
            //ФИО заказчиков
            document.InsertParagraph("Сведения о заказчиках:").Font(fontFamily).FontSize(12).Alignment = Alignment.left;          
            // The customer text goes through PB before insertion and uses a 10-point size, smaller
            // than the 12-point headings above it.
            document.InsertParagraph(PB(aTitul.FIO_KI)).Font(fontFamily).FontSize(10).Alignment = Alignment.left;           
        }

        /// <summary>
        /// Печать входных данных для здания
        /// </summary>
        /// <param name="document">Файл Word</param>
        /// <param name="arrObjSel">Выделенные объекты</param>
        /// <param name="arrObjSelChild">Дочерние объекты</param>
        /// <param name="FistPageNum">Номер первого листа</param>
        public T DOCX_PrintInputDataBuilding<T>(DocX document, ALLObjectInfoItem[] arrObjSel, ALLObjectInfoItem[] arrObjSelChild, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, DateTime dateend,string eonnum)
        {

            #region anReport
            InputData_NMP aReport = new InputData_NMP();
            //Соствим список документов
            ALLDocInfoItem[] arrDoc = arrObjSel[0].FileParent.GetDocList();
            // The counter advances only for included documents, so if the second of three is
            // excluded the printed rows are numbered 1 and 2.
            int a = 0;
            dictVidDoc dictDoc = new dictVidDoc();
            foreach (ALLDocInfoItem item in arrDoc)
            {
                if (item.doInclude)
                {
                    a += 1;
                    string vidDoc = "-";
                    recRecord rec = dictDoc.GetRecById(item.doDocId);
                    // When the document-type dictionary has no record for the id, the type column
                    // keeps "-"; otherwise it shows the record's first value.
                    if (rec != null)
                        vidDoc = rec.Value[0];
                    string[] s = {
                        RT(a.ToString()),
                        RT(vidDoc),
                        RT(item.GetDocFullDate()),
                        RT(item.GetDocFullNum()),
                        RT(item.doDocName),
                        RT(item.GetDocInfoDop())                       
                    };
                    aReport.DocList8.AddRow(s);
                }
            }
            // A single row of six dashes keeps the document table non-empty and matches its six
            // columns.
            if (aReport.DocList8.Row.Count == 0)
                aReport.DocList8.AddRow("-", "-", "-", "-", "-", "-");
            //Составим список координат
            bool res = false;
            itOMSItem[] arrOMSItem = itOMSItem.GetList(false);
            geomOMSSimple[] arrOMS = arrObjSel[0].Project.GetOMSSimple(arrObjSel);
            int i = 0;
            string sysCoor = string.Empty, befs = string.Empty;
            // The coordinate date is taken from the whole set of points returned for the
            // selection.
            aReport.GeoDate = geomOMSSimple.GetDate(arrOMS); //дата координат 
            foreach (geomOMSSimple item in arrOMS)
            {
                sysCoor = String.Empty;
                string sNums = string.Empty;
                string sClass = string.Empty;
                string sDescr = string.Empty;
                bool isFind = false;
                isFind = false;
                if (arrOMSItem != null)
                {
                    // A catalogue entry matches only when the name and both coordinates are
                    // exactly equal; the loop does not stop at a match, so with several matches
                    // the last one supplies the class and description.
                    foreach (itOMSItem om in arrOMSItem)
                    {
                        if (om.Num == item.Name & item.X == om.X & om.Y == item.Y)
                        {
                            // When the catalogue entry has a non-empty type, it is appended after
                            // ", тип: ".
                            sNums = om.Num + (om.Type != string.Empty? ", тип: " + om.Type : string.Empty); //дополнительно выводим и тип для станции спутниковой геодезической сети
                            sClass = om.Class;
                            sDescr = om.Descr;
                            isFind = true;
                        }
                    }
                }
                if (isFind)
                {
                    bool IsAdd = false;
                    // Existing rows are scanned so a point with the same description and
                    // coordinates is added once; when _mp.XY is true rows hold Y before X, so
                    // columns 3 and 4 are compared the other way round.
                    for (int x = 0; x < aReport.GeoList.Row.Count; x++)
                    {
                        if (_mp.XY == false)
                        {
                            if (aReport.GeoList.Row[x].Col[1] == RT(sDescr) & aReport.GeoList.Row[x].Col[3] == RT(item.X.ToString("0.##")) & aReport.GeoList.Row[x].Col[4] == RT(item.Y.ToString("0.##")))
                                IsAdd = true;
                        }
                        else
                        {
                            if (aReport.GeoList.Row[x].Col[1] == RT(sDescr) & aReport.GeoList.Row[x].Col[4] == RT(item.X.ToString("0.##")) & aReport.GeoList.Row[x].Col[3] == RT(item.Y.ToString("0.##")))
                                IsAdd = true;
                        }
                    }
                    if (IsAdd == false)
                    {
                        i += 1;
                        // Coordinates use at most two decimals, e.g. 1234.567 becomes 1234.57 and
                        // 1234.5 stays 1234.5; with _mp.XY set, Y goes into column 3 and X into
                        // column 4.
                        if (_mp.XY == false)
                            aReport.GeoList.AddRow(RT(i.ToString()), RT(sDescr), RT(sClass),
                        DT(item.X.ToString("0.##")), DT(item.Y.ToString("0.##")), RT(item.StatusOuter), RT(item.StatusInner), RT(item.StatusMarker));
                        else
                            aReport.GeoList.AddRow(RT(i.ToString()), RT(sDescr), RT(sClass),
                            DT(item.Y.ToString("0.##")), DT(item.X.ToString("0.##")), RT(item.StatusOuter), RT(item.StatusInner), RT(item.StatusMarker));

                        // res records that at least one coordinate row was written, which decides
                        // the dash row after the loop.
                        res = true;
                    }
                }
                else
                {
                    // Points absent from the catalogue are listed under their own name with "-" as
                    // the class and are deduplicated the same way.
                    bool IsAdd = false;
                    for (int x = 0; x < aReport.GeoList.Row.Count; x++)
                    {
                        if (_mp.XY == false)
                        {
                            if (aReport.GeoList.Row[x].Col[1] == RT(item.Name) & aReport.GeoList.Row[x].Col[3] == RT(item.X.ToString("0.##")) & aReport.GeoList.Row[x].Col[4] == RT(item.Y.ToString("0.##")))
                                IsAdd = true;
                        }
                        else
                        {
                            if (aReport.GeoList.Row[x].Col[1] == RT(item.Name) & aReport.GeoList.Row[x].Col[4] == RT(item.X.ToString("0.##")) & aReport.GeoList.Row[x].Col[3] == RT(item.Y.ToString("0.##")))
                                IsAdd = true;
                        }
                    }
                    if (IsAdd == false)
                    {
                        i += 1;
                        if (_mp.XY == false)
                        aReport.GeoList.AddRow(RT(i.ToString()), RT(item.Name), RT("-"),
                        DT(item.X.ToString("0.##")), DT(item.Y.ToString("0.##")), RT(item.StatusOuter), RT(item.StatusInner), RT(item.StatusMarker));
                        else
                            aReport.GeoList.AddRow(RT(i.ToString()), RT(item.Name), RT("-"),
                            DT(item.Y.ToString("0.##")), DT(item.X.ToString("0.##")), RT(item.StatusOuter), RT(item.StatusInner), RT(item.StatusMarker));

                    res = true;
                    }
                }
            }
            // Eight dashes match the eight columns of the coordinate table.
            if (res == false)
                aReport.GeoList.AddRow("-", "-", "-", "-", "-", "-", "-", "-");
            befs = string.Empty;
            sysCoor = string.Empty;
            foreach (ALLObjectInfoItem item in arrObjSel)
            {
                if (item.zuSystemCoord != null)
                {
                    // A system name is appended with ", " unless the collected text already
                    // contains it, so "A", "A", "B" gives "A, B"; objects with a null system are
                    // skipped.
                    if (sysCoor != item.zuSystemCoord & (sysCoor.Contains(item.zuSystemCoord) == false))
                    {
                        sysCoor = sysCoor + befs + item.zuSystemCoord;
                        befs = ", ";
                    }
                }
            }
            aReport.Sys_Coor = sysCoor;
            ////Средства измерения
            i = 0;
            // Measuring instruments are looked up by the first selected object's project file id.
            itSredIzmItem[] arrSredIzm = itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            // An empty instrument list gets one four-dash row; otherwise rows are numbered from 1
            // in list order.
            if (arrSredIzm.Length == 0)
            {
                aReport.IzmList.AddRow("-", "-", "-", "-");
            }
            else
            {
                foreach (itSredIzmItem item in arrSredIzm)
                {
                    i += 1;
                    string[] s = {
                        RT(i.ToString()),
                        RT(item.Name),
                        RT(item.SertificateText),
                        RT(item.Svidetelstvo),
                    };
                    aReport.IzmList.AddRow(s);
                }
            }
            bool IsSelect = false;
            //////Вывод перечня Кадастровых номеров, в которых находится объект КС.       
            AllPrevVellenixlNumber[] arrPrevVellenixlNumber = AllPrevVellenixlNumber.GetPrevVellenixlNumber(arrObjSel[0].Id, ALLICFileType._Building);
            IsSelect = false;
            int iB = 0;
            foreach (AllPrevVellenixlNumber item in arrPrevVellenixlNumber)
            {
                iB += 1;
                string[] bPrevC = {
                    RT(iB.ToString()),
                    RT(item.VellenixlNumber),
                };
                aReport.BuildList.AddRow(bPrevC);
                IsSelect = true;
            }
            // The table of previous vellenixl numbers gets a dash row only when the lookup returns
            // nothing.
            if (IsSelect == false)
                aReport.BuildList.AddRow("-", "-");

            // FlatList always receives only a dash row here.
            IsSelect = false;
            if (IsSelect == false)
                aReport.FlatList.AddRow("-", "-");

            // ParkList likewise always receives only a dash row here.
            IsSelect = false;
            if (IsSelect == false)
                aReport.ParkList.AddRow("-", "-");

            //если есть дочерний объект (в нашем случае машино-место)
            bool IsChild = false;
            // Any non-null arrObjSelChild, even an empty array, sets IsChild, so an empty array
            // leaves ComplexList with no rows at all.
            if (arrObjSelChild != null)
            {
                IsChild = true;
                int ic = 0;
                foreach (ALLObjectInfoItem item in arrObjSelChild)
                {
                    ic += 1;
                    // Each child row holds its running number, the object type text and its
                    // checked number.
                    string[] din = { RT(ic.ToString()), RT(item.objTypeStr), RT(item.oksVellenixlNumberCheck), };
                    aReport.ComplexList.AddRow(din);
                    IsSelect = true;
                }
            }
            if (IsChild == false)
                aReport.ComplexList.AddRow("-", "-", "-");

            // This is Word's PAGE field code text, stored for the page number on the report.
            aReport.N_Page = @"{PAGE   \* MERGEFORMAT}";

            // The finished report is printed with both flags set to true, passing dateend and
            // eonnum unchanged.
            DOCX_InputDataBuilding(document, aReport, true, true, dateend, eonnum);

            // The value true is boxed and cast to T, which succeeds only when T is bool or object.
            return (T)(object)true;

            #endregion anReport

        }
    }
}
