/*
 * Builds the NewZuData_NMP print structure for a set of selected objects and hands it, with the
 * Word document, to DOCX_ChangeZuData2. For each object the SIS contours are loaded once and
 * reused by three passes. Point rows for target codes 202, 204 and 502 go to the object's own
 * PointList8. Point rows for 302 and 304 go to one CZU_NMP per contour. Segment rows for every
 * object go to GrList. Sections left without real rows get dash rows, and the out structure is
 * assigned before the loop, so it exists even for an empty selection.
 */
using kiCommonType;
using aldeLia;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjKP
    {
        /// <summary>
        /// Задание состава документа для переданного уникального объекта
        /// </summary>
        public bool DOCX_PrintChangeZuData2(Novacode.DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp, allWaitNoBorder fw, out NewZuData_NMP aNewZuData_NMP)
        {
            //'Создаем структуру массивов для передачи всех данных в класс печати согласно введенным параметрам (структура НМП)
            aNewZuData_NMP = new NewZuData_NMP();
            // Set only when a pass writes a real point or segment row; each pass clears it before
            // starting, and the dash-row checks that follow the pass read it.
            bool recordFlag = false;
            //'Цикл по всеи ОКС
            foreach (ALLObjectInfoItem anALLObjectInfoItem in arrObjSel)
            {
                //'Заполняем информацию для ОКС первого уровня
                ZU_NMP aZUData_NMP = new ZU_NMP();
                //'Координатная система
                aZUData_NMP.Kat = arrObjSel[0].kpSystemCoord;
                //'Кадастровый номер
                aZUData_NMP.KN = arrObjSel[0].kpDescription;
                //'Соединение объектов
                recordFlag = false;
                //'Обрабатываем ОКС в ИПУ
                int i = 0;
                // Holds the row of the first point in the current run, repeated later as a closing
                // row; the five-slot array is replaced by an eight-column row on the first
                // capture.
                string[] strTemp = new string[5];
                // True while the next point must start a new run and be captured into strTemp. It
                // is declared per object, not per contour, so a run still open at the end of one
                // contour carries on into the next contour of the same object.
                bool NoEnter = true;
                // The same contour array feeds the point pass and the segment pass below, so it is
                // read once per object.
                geomContourItem[] arrContourSis = geomContourItem.GetContourList(anALLObjectInfoItem.Id, geomContourTypeObject.SIS, anALLObjectInfoItem.kpNumber);
                // The two point blocks test disjoint target codes, so at most one of them runs for
                // an object. Objects with any other code get only dash rows and segment rows.
                if (anALLObjectInfoItem.FileParent.flTargetCode == "202" || anALLObjectInfoItem.FileParent.flTargetCode == "204" || anALLObjectInfoItem.FileParent.flTargetCode == "502")
                {
                    // When the object has more than one contour, each contour's points are
                    // preceded by a row holding the contour number and "$" in the second column.
                    // That row does not set recordFlag.
                    foreach (geomContourItem anIPUSisItem_8 in arrContourSis)
                    {
                        //'Выводим кн
                        if (arrContourSis.Length > 1)
                            aZUData_NMP.PointList8.AddRow(new string[] { anIPUSisItem_8.cnNumberViewParcel, "$", "", "", "", "", "", "" });
                        //'Перебоор точек
                        foreach (geomPointItem anIPUPointItem_8 in anIPUSisItem_8.Points)
                        {
                            // The old coordinates stay "-" unless the point's status carries the
                            // vsUsePointXY flag, in which case they come from the point itself. A
                            // positive pntUtPointId whose lookup returns a point overrides both
                            // values with that point's X and Y.
                            string v = "-";
                            string s = "-";
                            //'Определение координат текущей точки
                            bool wStatus = ((long)anIPUPointItem_8.pntStatus & (long)geomPointStatus.vsUsePointXY) == (long)geomPointStatus.vsUsePointXY;
                            if (wStatus)
                            {
                                v = anIPUPointItem_8.pntX.ToString("0.00");
                                s = anIPUPointItem_8.pntY.ToString("0.00");
                            }
                            //'если неопределны, то получаем координаты из выборки 
                            if (anIPUPointItem_8.pntUtPointId > 0)
                            {
                                // The second argument to GetPoint is passed as true; a null result
                                // keeps whatever values the flag check set.
                                geomPointEasy anSelPoint = geomPointItem.GetPoint(anIPUPointItem_8.pntUtPointId, true);
                                if (anSelPoint != null)
                                {
                                    v = anSelPoint.X.ToString("0.00");
                                    s = anSelPoint.Y.ToString("0.00");
                                }
                            }
                            //'Данные старой точки
                            if (NoEnter)
                            {
                                // With _mp.XY set, both coordinate pairs are written Y first;
                                // number, method, error and kind keep their columns.
                                if (_mp.XY == false){
                                    // The eight columns are: number from GetNumIsx, the two old
                                    // coordinates, the two current coordinates, method text
                                    // through RT, error through DTN, and kind text through RT.
                                    strTemp = new string[] {GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), 
                                    v, s, anIPUPointItem_8.pntX.ToString("0.00"), anIPUPointItem_8.pntY.ToString("0.00"),                                
                                    RT(anIPUPointItem_8.pntMethodText),DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText) };
                                }else{
                                    strTemp = new string[] {GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), 
                                    s, v, anIPUPointItem_8.pntY.ToString("0.00"), anIPUPointItem_8.pntX.ToString("0.00"),                                
                                    RT(anIPUPointItem_8.pntMethodText),DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText) };
                                    
                                }
                                // Cleared so that later points in the same run do not overwrite
                                // the captured first row.
                                NoEnter = false;
                            }
                            //'Точки
                            i += 1;
                            if (_mp.XY == false){
                                // Every point gets its own row, built exactly like the captured
                                // strTemp row, so the run's closing row duplicates the first
                                // point's row.
                                aZUData_NMP.PointList8.AddRow(new string[]{
                                    GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), v, s, 
                                    anIPUPointItem_8.pntX.ToString("0.00"), anIPUPointItem_8.pntY.ToString("0.00"),  
                                    RT(anIPUPointItem_8.pntMethodText), DTN( anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText)});
                            }else{
                                aZUData_NMP.PointList8.AddRow(new string[]{
                                    GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), s, v, 
                                    anIPUPointItem_8.pntY.ToString("0.00"), anIPUPointItem_8.pntX.ToString("0.00"),  
                                    RT(anIPUPointItem_8.pntMethodText), DTN( anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText)});
                            }
                            // A point row counts as a real record; the contour header rows above
                            // do not.
                            recordFlag = true;
                            //'Переход в ОКС (считаем)
                            if ((((long)anIPUPointItem_8.pntStatus) & ((long)geomPointStatus.psCalculatePoint)) 
                                == ((long)geomPointStatus.psCalculatePoint))
                            {
                                // Example: points A, B, C where only C has the psCalculatePoint
                                // flag give rows A, B, C, then A again. The next point D starts a
                                // new run and is captured.
                                aZUData_NMP.PointList8.AddRow(strTemp);
                                NoEnter = true;
                            }
                        }
                    }
                    // Objects with these codes get one placeholder CZU_NMP with number "-" and a
                    // single dash row, so their per-contour list is never empty.
                    CZU_NMP aCZU = new CZU_NMP();
                    aCZU.KN = "-";
                    aCZU.PointList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
                    aZUData_NMP.lstCZU.Add(aCZU);
                }
                // Without a real point row the first-level table still receives one eight-column
                // dash row. This includes objects whose code selected neither point block.
                if (!recordFlag)
                        aZUData_NMP.PointList8.AddRow(new string[]{"-","-","-","-","-","-","-","-"});
                //'если нет данных выводим прочерк
//'-------------- Заполняем информацию для ОКС второго уровня (объект расположен на участке) -----
                recordFlag = false;
                // For these codes each contour becomes its own CZU_NMP, and its point rows go
                // there instead of to the object's PointList8.
                if (anALLObjectInfoItem.FileParent.flTargetCode == "302" || anALLObjectInfoItem.FileParent.flTargetCode == "304")
                {
                    foreach (geomContourItem item in arrContourSis)
                    {
                        CZU_NMP aCZU = new CZU_NMP();
                        // The contour's record number is used here, while the first-level header
                        // rows use cnNumberViewParcel.
                        aCZU.KN = item.cnNumberRecord;
                        //'Обрабатываем ОКС в ИПУ
                        foreach (geomPointItem anIPUPointItem_8 in item.Points)
                        {
                            string v = "-";
                            string s = "-";
                            //'Определение координат текущей точки
                            bool wStatus = ((long)anIPUPointItem_8.pntStatus & (long)geomPointStatus.vsUsePointXY) 
                                == (long)geomPointStatus.vsUsePointXY;
                            if (wStatus)
                            {
                                v = anIPUPointItem_8.pntX.ToString("0.00");
                                s = anIPUPointItem_8.pntY.ToString("0.00");
                            }
                            //'если неопределны, то получаем координаты из выборки 
                            if (anIPUPointItem_8.pntUtPointId > 0)
                            {
                                geomPointEasy anSelPoint = geomPointItem.GetPoint(anIPUPointItem_8.pntUtPointId, true);
                                if (anSelPoint != null)
                                {
                                    v = anSelPoint.X.ToString("0.00");
                                    s = anSelPoint.Y.ToString("0.00");
                                }
                            }
                            //'Данные старой точки
                            if (NoEnter)
                            {
                                // Same column order and XY swap as in the first-level block.
                                if (_mp.XY == false)
                                {
                                    strTemp = new string[] {GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), 
                                    v, s, anIPUPointItem_8.pntX.ToString("0.00"), anIPUPointItem_8.pntY.ToString("0.00"),                                
                                    RT(anIPUPointItem_8.pntMethodText),DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText) };
                                }else{
                                    strTemp = new string[] {GetNumIsx(anIPUPointItem_8.pntNumViewOKS,anIPUPointItem_8.pntUtPointId,_project.File.Id), 
                                    s, v, anIPUPointItem_8.pntY.ToString("0.00"), anIPUPointItem_8.pntX.ToString("0.00"),                                
                                    RT(anIPUPointItem_8.pntMethodText),DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText) };
                                }
                                NoEnter = false;
                            }
                            //'Точки
                            i += 1;
                            if (_mp.XY == false)
                            {
                                aCZU.PointList8.AddRow(new string[]{GetNumIsx(anIPUPointItem_8.pntNumViewOKS,
                                    anIPUPointItem_8.pntUtPointId,_project.File.Id), v, s,
                                    anIPUPointItem_8.pntX.ToString("0.00"), anIPUPointItem_8.pntY.ToString("0.00"),  
                                    RT(anIPUPointItem_8.pntMethodText), DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText)});
                            }else{
                                aCZU.PointList8.AddRow(new string[]{GetNumIsx(anIPUPointItem_8.pntNumViewOKS,
                                    anIPUPointItem_8.pntUtPointId,_project.File.Id), s, v,
                                    anIPUPointItem_8.pntY.ToString("0.00"), anIPUPointItem_8.pntX.ToString("0.00"),  
                                    RT(anIPUPointItem_8.pntMethodText), DTN(anIPUPointItem_8.pntError.ToString("0.00")),
                                    RT(anIPUPointItem_8.pntKindText)});

                            }
                            // recordFlag is cleared only before the contour loop. A contour
                            // therefore gets its own dash row only while no earlier contour of
                            // this object has produced points.
                            recordFlag = true;
                            //'Переход в ОКС (считаем)
                            if ((((long)anIPUPointItem_8.pntStatus) & ((long)geomPointStatus.psCalculatePoint))
                                == ((long)geomPointStatus.psCalculatePoint))
                            {
                                // Same run-closing rule as in the first-level block: the captured
                                // first row is repeated and a new run begins.
                                aCZU.PointList8.AddRow(strTemp);
                                NoEnter = true;
                            }
                        }
                        //'если нет данных выводим прочерк
                        if (!recordFlag)
                            aCZU.PointList8.AddRow(new string[]{"-","-","-","-","-","-","-","-"});
                        // Each contour's CZU_NMP is added even when it holds only a dash row.
                        aZUData_NMP.lstCZU.Add(aCZU);
                    }
                    //'если нет данных выводим прочерк
                    if (!recordFlag)
                        aZUData_NMP.PointList8.AddRow(new string[]{"-","-","-","-","-","-","-","-"});
                }

                //'Заполняем информацию гр. строки (линии и их рассчеты) !!! Только для первого слоя ОКС
                recordFlag = false;
                //'Линии (о/н)
                //'-------------- Работаем с гр. строками (перекрывающих, а не расположенных на участке) --------------
                int j = 0;
                // Segments are collected from every contour regardless of target code.
                foreach (geomContourItem anIPUSisItem_8 in arrContourSis)
                {
                    foreach (geomSegmentItem anIPULineItem_8 in anIPUSisItem_8.Segments)
                    {
                        j += 1;
						// Both ends are numbered through GetNumSIsx using the object's own point
						// list and the segment's point ids; the third column is the segment
						// description through RT.
						aZUData_NMP.GrList.AddRow(new string[]{
                                    GetNumSIsx(anIPULineItem_8.BegNumOKS,anALLObjectInfoItem.Points,anIPULineItem_8.segBegPointId,_project.File.Id),
                                    GetNumSIsx(anIPULineItem_8.EndNumOKS,anALLObjectInfoItem.Points,anIPULineItem_8.segEndPointId,_project.File.Id),
                                    RT(anIPULineItem_8.segDescr)});

						// Any segment row is enough to suppress the three-column dash row added
						// after the loop.
						recordFlag = true;
                    }
                }
                //'Выводим прочерк, когда его не было (нет потому что)
                if (!recordFlag)
                    aZUData_NMP.GrList.AddRow(new string[]{"-","-","-"});
                // This is reached with an empty list for codes outside both point blocks, and for
                // 302 or 304 objects with no contours. The placeholder guarantees at least one
                // CZU_NMP per object.
                if (aZUData_NMP.lstCZU.Count == 0)
                {
                    CZU_NMP aCZU = new CZU_NMP();
                    aCZU.KN = "-";
                    aCZU.PointList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-", "-", "-" });
                    aZUData_NMP.lstCZU.Add(aCZU);
                }

                //'Добавляем в массив объектов
                aNewZuData_NMP.lstZU.Add(aZUData_NMP);
            }

            // The page value is left as an empty string before the structure and both true flags
            // are passed to DOCX_ChangeZuData2 with the document.
            aNewZuData_NMP.N_Page = "";
            DOCX_ChangeZuData2(document, aNewZuData_NMP, true, true);
            // The result is true whenever the handoff call returns without throwing, even when no
            // object produced real rows.
            return true;
        }
    }
}
