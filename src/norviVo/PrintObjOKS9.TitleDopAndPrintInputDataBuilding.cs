/*
 * Builds two sections of a technical-plan Word document through the DocX library: an additional
 * title sheet listing customers, and an input-data section for a structure. DOCX_PrintTitulDOP
 * joins the subject names linked to the first selected object's parent file into a Titul_NMP and
 * passes it to DOCX_TitulDOP, which appends the paragraphs. DOCX_PrintInputDataBuilding fills the
 * tables of an InputData_NMP with included documents, survey points, coordinate systems, measuring
 * instruments, earlier registered numbers and complex members, then hands it to
 * DOCX_InputDataBuilding. A table that would otherwise stay empty gets one row of dashes. Both
 * entry points read arrObjSel[0], so the selection must hold at least one object.
 */
using System;
using System.Linq;
using alvaVel;
using kiCommonType;
using System.Windows.Forms;

namespace norviVo
{
    /// <summary>
    /// Выходные формы для технического плана
    /// </summary>
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Returns true whenever it finishes; an empty arrObjSel throws at index 0 before anything
        /// is written.
        /// </summary>
        public bool DOCX_PrintTitulDOP(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel)
        {
            Titul_NMP titul = new Titul_NMP();

            ALLLinkFileSubject[] subjs = ALLLinkFileSubject.GetList(arrObjSel[0].FileParent);
            // Every subject name is followed by a newline, so subjects "A" and "B" give "A",
            // newline, "B", newline, with a trailing newline; with no subjects the customer text
            // stays empty.
            string subjName = string.Empty;
            foreach (ALLLinkFileSubject subj in subjs)
            {
                subjName += subj.Subject + System.Environment.NewLine;
            }
            titul.FIO_KI = subjName;
            DOCX_TitulDOP(document, titul);
            return true;
        }

        /// <summary>
        /// Appends three paragraphs in Times New Roman at the end of the document in this order: a
        /// bold 12pt centred heading, a 12pt left-aligned label, then the customer text from FIO_KI
        /// at 10pt.
        /// </summary>
        public void DOCX_TitulDOP(Novacode.DocX document, Titul_NMP aTitul)
        {
            document.InsertParagraph("Дополнительный лист к титульному листу").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Novacode.Alignment.center; ;
            document.InsertParagraph("Сведения о заказчиках:").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(12).Alignment = Novacode.Alignment.left;
            document.InsertParagraph(PB(aTitul.FIO_KI)).Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Novacode.Alignment.left;

        }

        /// <summary>
        /// Исходные данные на сооружение
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel"></param>
        /// <param name="arrObjSelChild"></param>
        /// <param name="_cb"></param>
        /// <param name="FistPageNum">номер страницы документа</param>
        /// <param name="dateend"></param>
        public T DOCX_PrintInputDataBuilding<T>(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, ALLObjectInfoItem[] arrObjSelChild, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, DateTime dateend, string eonnum)
        {
            InputData_NMP input = new InputData_NMP();
            //Добавляем документы             
            ALLDocInfoItem[] docsObj = arrObjSel[0].FileParent.GetDocList();
            // numStr counts only documents with doInclude set, so row numbers stay consecutive
            // when documents are skipped.
            int numStr = 0;
            dictVidDoc dvd = new dictVidDoc();
            foreach (ALLDocInfoItem doc in docsObj)
            {
                if (doc.doInclude)
                {
                    numStr++;
                    string docName = "-";
                    // When the document type id has no record in dictVidDoc, the type column keeps
                    // "-".
                    recRecord rec = dvd.GetRecById(doc.doDocId);
                    if (rec != null)
                        docName = rec.Value[0];
                    // Columns are row number, document type, date, number, name and additional
                    // info; the dash row below has the same six columns.
                    string[] row2s = { RT(numStr.ToString()), RT(docName), RT(doc.GetDocFullDate()), RT(doc.GetDocFullNum()), RT(doc.doDocName), RT(doc.GetDocInfoDop()) };
                    input.DocList8.AddRow(row2s);
                }
            }
            if (input.DocList8.Row.Count == 0)
                input.DocList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
            //Координаты
            bool isHasGeo = false;
            // The item list is loaded once and scanned in full for each point; it may be null, in
            // which case every point takes the unmatched branch.
            itOMSItem[] itOMSItems = itOMSItem.GetList(false);
            geomOMSSimple[] gDataObj = arrObjSel[0].Project.GetOMSSimple(arrObjSel);


            int numSt = 0;
            input.GeoDate = geomOMSSimple.GetDate(gDataObj);
            foreach (geomOMSSimple gf in gDataObj)
            {
                #region Если в нормативных документах (в кадлиб) такой знак нашелся
                string gType = string.Empty;
                string gDescr = string.Empty;
                bool isFindZnakIn = false;
                isFindZnakIn = false;
                if (itOMSItems != null)
                {
                    foreach (itOMSItem it in itOMSItems)
                    {
                        // A point matches an item only when its name and both coordinates are
                        // exactly equal; the loop does not stop on a match, so with several
                        // matches the last one's class and description are used.
                        if (it.Num == gf.Name & gf.X == it.X & it.Y == gf.Y)

                        {
                            gType = it.Class;
                            gDescr = it.Descr;
                            isFindZnakIn = true;

                        }
                    }
                }
                if (isFindZnakIn)
                {
                    // A point is skipped when an existing row already has the same description in
                    // column 1 and the same rounded coordinates. Columns 3 and 4 hold X and Y,
                    // swapped when _mp.XY is set, so the check reads them in the matching order. X
                    // = 123.456 formats as "123.46", so points that differ only past the second
                    // decimal count as duplicates.
                    bool isNoDouble = false;

                    for (int i = 0; i < input.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            //Проверяем нету второго раза X Y?
                            if (input.GeoList.Row[i].Col[1] == RT(gDescr) & input.GeoList.Row[i].Col[3] == RT(gf.X.ToString("0.##")) & input.GeoList.Row[i].Col[4] == RT(gf.Y.ToString("0.##")))
                                isNoDouble = true;
                        }
                        else
                        {
                            if (input.GeoList.Row[i].Col[1] == RT(gDescr) & input.GeoList.Row[i].Col[4] == RT(gf.X.ToString("0.##")) & input.GeoList.Row[i].Col[3] == RT(gf.Y.ToString("0.##")))
                                isNoDouble = true;
                        }
                    }
                    if (!isNoDouble)
                    {


                        // numSt grows only for rows actually added, and it is shared by both
                        // branches, so matched and unmatched points share one numbering.
                        numSt++;
                        if (!_mp.XY)
                        {
                            // Coordinates go through DT while the other cells go through RT.
                            input.GeoList.AddRow(new string[] { RT(numSt.ToString()), RT(gDescr), RT(gType), DT(gf.X.ToString("0.##")), DT(gf.Y.ToString("0.##")), RT(gf.StatusOuter), RT(gf.StatusInner), RT(gf.StatusMarker) });
                        }
                        else
                        {
                            input.GeoList.AddRow(new string[] { RT(numSt.ToString()), RT(gDescr), RT(gType), DT(gf.Y.ToString("0.##")), DT(gf.X.ToString("0.##")), RT(gf.StatusOuter), RT(gf.StatusInner), RT(gf.StatusMarker) });
                        }
                        isHasGeo = true;

                    }

                }
                else
                {
                    // A point with no matching item uses its own name as the description and "-"
                    // as the type, with the same duplicate check.
                    bool isNoDouble = false;
                    for (int i = 0; i < input.GeoList.Row.Count; i++)
                    {
                        if (!_mp.XY)
                        {
                            //Проверяем нету второго раза X Y?
                            if (input.GeoList.Row[i].Col[1] == RT(gf.Name) & input.GeoList.Row[i].Col[3] == RT(gf.X.ToString("0.##")) & input.GeoList.Row[i].Col[4] == RT(gf.Y.ToString("0.##")))
                                isNoDouble = true;
                        }
                        else
                        {
                            if (input.GeoList.Row[i].Col[1] == RT(gf.Name) & input.GeoList.Row[i].Col[4] == RT(gf.X.ToString("0.##")) & input.GeoList.Row[i].Col[3] == RT(gf.Y.ToString("0.##")))
                                isNoDouble = true;
                        }
                    }
                    if (!isNoDouble)
                    {
                        numSt++;
                        if (!_mp.XY)
                        {
                            input.GeoList.AddRow(new string[] { RT(numSt.ToString()), RT(gf.Name), RT("-"), DT(gf.X.ToString("0.##")), DT(gf.Y.ToString("0.##")), RT(gf.StatusOuter), RT(gf.StatusInner), RT(gf.StatusMarker) });

                        }
                        else
                        {
                            input.GeoList.AddRow(new string[] { RT(numSt.ToString()), RT(gf.Name), RT("-"), DT(gf.Y.ToString("0.##")), DT(gf.X.ToString("0.##")), RT(gf.StatusOuter), RT(gf.StatusInner), RT(gf.StatusMarker) });

                        }

                        isHasGeo = true;
                    }
                }

                #endregion
            }
            // The eight dashes match the eight columns of a point row.
            if (!isHasGeo)
                input.GeoList.AddRow(new string[] { "-", "-", "-", "-", "-","-","-","-" });
            //Система координат
            string strSys = string.Empty;
            string calc = string.Empty;
            // Coordinate system names of all selected objects are joined with ", ". A name is
            // skipped when it already occurs anywhere in the joined string, since Contains tests
            // for a substring, so "A" then "A" gives just "A".
            foreach (ALLObjectInfoItem _orient in arrObjSel)
            {

                if (_orient.zuSystemCoord != null)
                {
                    if (!strSys.Contains(_orient.zuSystemCoord))
                    {
                        strSys += calc + _orient.zuSystemCoord;
                        calc = ", ";
                    }
                }
            }
            input.Sys_Coor = strSys;

            //Добавляем применяемые средства измерения
            int numStr2 = 0;
            // Instruments are looked up by the id of the first object's project file.
            itSredIzmItem[] sredIzms = itSredIzmItem.GetSredIzmFileList(arrObjSel[0].Project.File.Id);
            if (sredIzms.Length != 0)
            {
                foreach (itSredIzmItem sredIzm in sredIzms)
                {
                    numStr2++;
                    input.IzmList.AddRow(new string[] { RT(numStr2.ToString()), RT(sredIzm.Name), RT(sredIzm.SertificateText), RT(sredIzm.Svidetelstvo) });
                }
            }
            else
            {
                input.IzmList.AddRow(new string[] { "-", "-", "-", "-" });
            }
            //Вывод Ранее учтенных объектов
            bool isBuilding = false;
            AllPrevVellenixlNumber[] prevCadNums;

            // Earlier registered numbers are read for the first selected object only, with the
            // osTP file type.
            prevCadNums = AllPrevVellenixlNumber.GetPrevVellenixlNumber(arrObjSel[0].Id, ALLICFileType.osTP);
            // numStr is reset here and reused to number this table from 1.
            numStr = 0;

            foreach (AllPrevVellenixlNumber prevCadNum in prevCadNums)
            {
                numStr++;
                string[] row2s = { RT(numStr.ToString()), RT(prevCadNum.VellenixlNumber) };
                input.BuildList.AddRow(row2s);
                isBuilding = true;
            }
            if (!isBuilding)
                input.BuildList.AddRow(new string[] { "-", "-" });

            //Вывод ранее учтенных помещений
            bool isHasFlat = false;

            // isHasFlat is not set anywhere above, so FlatList receives a single two-column dash
            // row; ParkList below is handled the same way.
            if (!isHasFlat)
                input.FlatList.AddRow(new string[] { "-", "-" });
            //Вывод ранее учтенных машиномест
            bool isPark = false;

            if (!isPark)
                input.ParkList.AddRow(new string[] { "-", "-" });

            bool isComplex = false;
            // A non-null child array marks the object as a complex even when it is empty; an empty
            // array then adds no rows, and the dash row below is skipped as well.
            if (arrObjSelChild != null)
            {
                isComplex = true;
                numStr = 0;
                foreach (ALLObjectInfoItem prevCn in arrObjSelChild)
                {
                    numStr++;
                    string[] row2s = { RT(numStr.ToString()), RT(prevCn.objTypeStr), RT(prevCn.oksVellenixlNumberCheck) };
                    input.ComplexList.AddRow(row2s);
                    isBuilding = true;
                }
            }
            //Вывод ранее учтенных здания, входящих в состав комлекса
            if (!isComplex)
                input.ComplexList.AddRow(new string[] { "-", "-", "-" });
            input.N_Page = "";

            // Both boolean flags are passed as true, and dateend and eonnum are forwarded
            // unchanged.
            DOCX_InputDataBuilding(document, input, true, true, dateend, eonnum);
            // The result is boxed and then cast, so this works only when T is bool or object; any
            // other T throws InvalidCastException after the document has already been written.
            return (T)(object)true;
        }

    }
}
