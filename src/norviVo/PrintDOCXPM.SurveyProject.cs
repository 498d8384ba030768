/*
 * Builds a land-survey plan as a Word .docx file, and beside it a short conclusion document, from
 * the plots the user selects. PrintPMDOCX drives the work. It checks its input, gathers the
 * related plots, asks for a file name, and then writes each section enabled by a flag on _mp,
 * calling one helper per section and adding section breaks between them. GetTypePointMeasure and
 * SetObjectStyleFromBase turn stored setup parameters into symbol codes and colours for the
 * drawings. GetNewNum hands out sequential "н" labels per point id through the shared
 * newnumpointPM list, which PrintPMDOCX empties at the start of every run. The fields _project,
 * mpfile, _points, _segments and g3count are also reset or filled here before the helper printers
 * run.
 */
using System;
using System.IO;
using Novacode;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using garveRo; 
using kiCommonType;
using alvaVel;
using allCommonTypeObmen;

namespace norviVo
{
    public partial class PrintDOCXPM
    {
        /// <summary>
        /// Определение типа пункта для формирования чертежа
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            // The out parameters get defaults first because the compiler requires them to be
            // assigned on every path. The name output is always the incoming Text, unchanged.
            int indexautopoint = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            // Each known point type reads two settings: a combo index that picks the symbol and a
            // colour with a blue fallback. The second argument of GetIndexFromParam differs per
            // type (OMS 2, MZLT 3, GPS 0, PSO 4, TS 1). The switch below looks only at the index,
            // not at the type, so the stored setting decides the symbol. For example, any type
            // whose index resolves to 2 gets ptype 4 and uoPointOMS.
            if (type == geomMeasurePointType.ptOMS)
            {
                indexautopoint = GetIndexFromParam(SetupParams.GetValue("cbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptMZLT)
            {
                indexautopoint = GetIndexFromParam(SetupParams.GetValue("cbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptGPS)
            {
                indexautopoint = GetIndexFromParam(SetupParams.GetValue("cbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptPSO)
            {
                indexautopoint = GetIndexFromParam(SetupParams.GetValue("cbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.ptTS)
            {
                indexautopoint = GetIndexFromParam(SetupParams.GetValue("cbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);
            }
            else
            {
                // Types outside the five listed skip the settings entirely. They get index -1,
                // which the switch turns into ptype 2 with no symbol, and a fixed blue colour.
                indexautopoint = -1;
                pcolor = Color.Blue;
            }

            // An index outside -1..4 matches no case, so ptype keeps 0 and typeuo keeps
            // uoPointNone from the defaults set at the top.
            switch (indexautopoint)
            {
                case 0: ptype = 12; typeuo = UslObozType.uoPointGPS; break;
                case 1: ptype = 14; typeuo = UslObozType.uoPointTS; break;
                case 2: ptype = 4; typeuo = UslObozType.uoPointOMS; break;
                case 3: ptype = 11; typeuo = UslObozType.uoPointMZ; break;
                case 4: ptype = 13; typeuo = UslObozType.uoPointPunktSO; break;
                case -1: ptype = 2; typeuo = UslObozType.uoPointNone; break;
            }
        }

        /// <summary>
        /// Установка свойств objStyle
        /// </summary>
        public void SetObjectStyleFromBase(ObjectStyle objStyle)
        {
            // The boundary line colours and solid-line flags for project (PRO) and source (ISX)
            // plots and plot parts are fixed here, not read from settings.
            objStyle.LINECOLOR_ZU_PRO = Color.Red;       // Цвет линий границ проекта образуемых ЗУ
            objStyle.LINESIMPLE_ZU_PRO = true;           // Тип линий ЗУ проект (Простые или пунктирные)

            objStyle.LINECOLOR_ZU_ISX = Color.Black;     // Цвет линий границ исходных образуемых ЗУ
            objStyle.LINESIMPLE_ZU_ISX = true;           // Тип линий ЗУ исходный (Простые или пунктирные)

            objStyle.LINECOLOR_CZU_PRO = Color.Red;      // Цвет линий границ проекта К ЗУ
            objStyle.LINESIMPLE_CZU_PRO = true;          // Тип линий частей ЗУ проект (Простые или пунктирные)

            objStyle.LINECOLOR_CZU_ISX = Color.Black;    // Цвет линий границ исходных К ЗУ
            objStyle.LINESIMPLE_CZU_ISX = true;          // Тип линий частей ЗУ исходный (Простые или пунктирные)



            // Цвет текта (Кадастровый номер) для проекта ЗУ
            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);

            // Цвет текта (Кадастровый номер) для исходного ЗУ
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
            // The text colour for deleted source plots is copied from the source-plot colour, so
            // it follows the "tKNZU" setting rather than a key of its own.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;

            // Цвет текта (Кадастровый номер) для проекта К ЗУ
            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red);

            // Цвет текта (Кадастровый номер) для исходного К ЗУ
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black);



            // The _N fields are for the label variant and the _T fields for the area-in-text
            // variant. Each _T field reads the key of its _N twin with a trailing "T".
            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);   // Исходные части контура ЗУ (Надпись)
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);  // Исходные части контура ЗУ (Площадь в тексте)
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);     // Проект части контура ЗУ (Надпись)
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);    // Проект части контура ЗУ (Площадь в тексте)

            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);   // Исходные контура ЗУ (Надпись)
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);  // Исходные контура ЗУ (Площадь в тексте)
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);     // Проект контура ЗУ (Надпись)
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);    // Проект контура ЗУ (Площадь в тексте)

            // Цвет линии и Сплошная линия или Нет
            //                                   Параметры стиля линий
            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red); // Цвет линии текста
            // A LINESIMPLE flag is true only when the resolved index equals 0. Every _T line
            // passes 0 as the second argument and every _N leader line passes 1. So when an index
            // resolves to that argument, text lines come out solid and leader lines do not.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = (GetIndexFromParam(SetupParams.GetValue("cbProZuT", true), 0) == 0); // Сплошная линия или Нет

            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red); // Цвет линии выноски
            objStyle.LINESIMPLE_GR_ZU_PRO_N = (GetIndexFromParam(SetupParams.GetValue("cbProZu", true), 1) == 0); // Сплошная линия или Нет ДЛЯ ПРОЕКТА

            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red); // Цвет линии текста
            objStyle.LINESIMPLE_GR_CZU_PRO_T = (GetIndexFromParam(SetupParams.GetValue("cbProCZuT", true), 0) == 0); // Сплошная линия или Нет

            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red); // Цвет линии выноски
            objStyle.LINESIMPLE_GR_CZU_PRO_N = (GetIndexFromParam(SetupParams.GetValue("cbProCZu", true), 1) == 0); // Сплошная линия или Нет ДЛЯ ПРОЕКТА

            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black); // Цвет линии текста
            objStyle.LINESIMPLE_GR_ZU_ISX_T = (GetIndexFromParam(SetupParams.GetValue("cbIsxZuT", true), 0) == 0);   // Сплошная линия или Нет

            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black); // Цвет линии выноски
            objStyle.LINESIMPLE_GR_ZU_ISX_N = (GetIndexFromParam(SetupParams.GetValue("cbIsxZu", true), 1) == 0);   // Сплошная линия или Нет для ИСХОДНЫХ


            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black); // Цвет линии текста
            objStyle.LINESIMPLE_GR_CZU_ISX_T = (GetIndexFromParam(SetupParams.GetValue("cbIsxCZuT", true), 0) == 0);   // Сплошная линия или Нет

            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black); // Цвет линии выноски
            objStyle.LINESIMPLE_GR_CZU_ISX_N = (GetIndexFromParam(SetupParams.GetValue("cbIsxCZu", true), 1) == 0);   // Сплошная линия или Нет для ИСХОДНЫХ

            // Настройки символа кружочка
            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black); // Цвет кружка у контура части ЗУ (Надпись)
            // A POINTFILL flag is true only for index 0. It follows the same pattern as the line
            // flags: _N circles pass 1 and _T circles pass 0 as the second argument.
            objStyle.POINTFILL_CZU_ISX_N = (GetIndexFromParam(SetupParams.GetValue("cbIsxCZuP", true), 1) == 0);     // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);  // Цвет кружка у контура части ЗУ (Площадь в тексте)
            objStyle.POINTFILL_CZU_ISX_T = (GetIndexFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 0) == 0);      // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black); // Цвет кружка у контура ЗУ (Надпись)
            objStyle.POINTFILL_ZU_ISX_N = (GetIndexFromParam(SetupParams.GetValue("cbIsxZuP", true), 1) == 0);    // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black); // Цвет кружка у контура ЗУ (Площадь в тексте)
            objStyle.POINTFILL_ZU_ISX_T = (GetIndexFromParam(SetupParams.GetValue("cbIsxZuPT", true), 0) == 0);    // ПУСТОЙ или ЗАЛИТЫЙ

            // ПРОЕКТ
            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red); // Цвет кружка у контура части ЗУ (Надпись)
            objStyle.POINTFILL_CZU_PRO_N = (GetIndexFromParam(SetupParams.GetValue("cbProCZuP", true), 1) == 0);  // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);  // Цвет кружка у контура части ЗУ (Площадь в тексте)
            objStyle.POINTFILL_CZU_PRO_T = (GetIndexFromParam(SetupParams.GetValue("cbProCZuPT", true), 0) == 0);   // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red); // Цвет кружка у контура ЗУ (Надпись)
            objStyle.POINTFILL_ZU_PRO_N = (GetIndexFromParam(SetupParams.GetValue("cbProZuP", true), 1) == 0);    // ПУСТОЙ или ЗАЛИТЫЙ

            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red); // Цвет кружка у контура ЗУ (Площадь в тексте)
            objStyle.POINTFILL_ZU_PRO_T = (GetIndexFromParam(SetupParams.GetValue("cbProZuPT", true), 0) == 0);   // ПУСТОЙ или ЗАЛИТЫЙ


            // Цвета условных знаков пунктов на формировании графических материалов
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);   // ОМС
            // These read the same pPT_* keys with the same blue fallback as GetTypePointMeasure,
            // so the symbol colours on the drawings match the colours chosen there per point type.
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);     // МЗ
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);   // Пункты ГГС
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);    // Пункты СО
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);     // Точки съемочного обоснования

            // Цвет стиля линии в ряду прохождения ("Ход" Теодолитный или Нивелирный)
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue); // Точки ряда - Линия туда
            // The forward and return lines of a traverse both read the single "pPromer" key, so
            // they always get the same colour.
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue); // Точки ряда - Линия обратно

            // Цвет результируемого текста из вычислений
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.Blue);
        }

        /// <summary>
        /// Возвращает новую нумерацию точек для PM
        /// </summary>
        public string GetNewNum(long id)
        {
            // newnumpointPM stores pairs with X as the source point id and Y as the assigned
            // number, and this loop scans it in full. For example, with an empty list, id 57 gives
            // "н1" and stores (57,1), id 90 gives "н2", and asking for 57 again returns "н1"
            // without adding anything.
            string Result = string.Empty;

            bool be = false;
            foreach (PointD d in newnumpointPM)
            {
                if (d.X == id)
                {
                    Result = "н" + d.Y.ToString();
                    be = true;
                }
            }

            if (!be)
            {
                // Count + 1 is computed twice, both times before Add grows the list, so the
                // returned label and the stored number always agree. Numbers run 1, 2, 3… in the
                // order ids are first requested.
                Result = "н" + (newnumpointPM.Count + 1).ToString();
                newnumpointPM.Add(new PointD(id, (newnumpointPM.Count + 1)));
            }

            return Result;
        }

        /// <summary>
        /// Produces the plan document and the conclusion document for the selected objects. It
        /// reports any failure in a message box instead of throwing, except for the argument checks
        /// made before the try block.
        /// </summary>
        public void PrintPMDOCX(ALLObjectInfoItem[] arrObj, ZUSostavPM _mp, CheckedListBox _cb, itUserItem exec)
        {
            // SaveFormula runs before any validation, so it also runs when arrObj is null or
            // empty.
            SaveFormula();

            // Clearing the numbering makes every generated plan start its new point labels at н1,
            // whatever earlier runs did.
            newnumpointPM = new List<PointD>();

            #region Выбор объектов и определение параметров формирования
            // A null list throws, an empty list returns quietly with nothing written, and a
            // missing project throws. Only the first object's Project is checked, and it is the
            // only one used later.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0)
                return;
            if (arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // The project context and the source points are built from the first object's project
            // file. _points and _segments are cleared so that data from an earlier run does not
            // leak into this plan.
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
            _cnb = null;
            _points.Clear();
            _segments.Clear();

            int sectioncount = 0;
            // The wait window is created before the try block so that catch and finally can reach
            // it. On the success path Close is called both at the end of the try block and again
            // in finally.
            allWaitNoBorder bee = new allWaitNoBorder();
            #endregion
            try
            {
                #region Родственники образуемого
                ALLObjectInfoItem[] arrZU = null;
                ALLObjectInfoItem[] arrCZU = null;
                // When the first object is a zuPotom, its children are appended after all the
                // selected objects, and only the first object's children are taken. For example, 2
                // selected objects and 3 children give an arrZU of 5: indices 0–1 hold the
                // selection and 2–4 the children. aics starts at -1 and is incremented before each
                // store.
                if (arrObj[0].zuName == ALLZUName.zuPotom)
                {
                    arrCZU = arrObj[0].GetChildList(true);
                    arrZU = new ALLObjectInfoItem[arrObj.Length + arrCZU.Length];
                    int aics = -1;
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        aics++;
                        arrZU[aics] = arrObj[i];
                    }
                    for (int i = 0; i < arrCZU.Length; i++)
                    {
                        aics++;
                        arrZU[aics] = arrCZU[i];
                    }
                }
                else
                {
                    // In every other case arrZU is a plain copy of the selection.
                    arrZU = new ALLObjectInfoItem[arrObj.Length];
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        arrZU[i] = arrObj[i];                        
                    }                    
                }
                #endregion

                #region Объекты для формирования чертежа (Все в проекте)
                ALLObjectInfoItem[] allArr = null;
                // allArr is filled only when ZuOther is set, and it is read only in the ZuOther
                // branch of the drawings below. It starts with arrZU and then adds each project
                // object whose Id is not in arrZU. It is sized as project object count minus
                // selected count plus arrZU length.
                if (_mp.ZuOther)
                {
                    //  Сначала образуемые
                    ALLObjectInfoItem[] arrAll = arrObj[0].Project.GetObjectList(true);

                    int arrCount = arrAll.Length - arrObj.Length + arrZU.Length;
                    allArr = new ALLObjectInfoItem[arrCount];
                    for (int i = 0; i < arrZU.Length; i++)
                    {
                        allArr[i] = arrZU[i];
                    }

                    // inext continues from the last arrZU slot, so the project objects are placed
                    // right after the related plots, in project-list order.
                    int inext = arrZU.Length - 1;
                    foreach (ALLObjectInfoItem zu in arrAll)
                    {
                        bool add = true;
                        // A match only clears the flag and the loop keeps going. One matching Id
                        // anywhere in arrZU keeps the object out.
                        foreach (ALLObjectInfoItem priz in arrZU)
                        {
                            if (zu.Id == priz.Id)
                                add = false;
                        }

                        if (add)
                        {
                            inext++;
                            allArr[inext] = zu;
                        }
                    }
                }
                #endregion

                #region Папки и имя файла
                // The document folder is checked before the dialog opens, so the dialog can start
                // inside it.
                string doc_dir = arrObj[0].Project.File.GetDocDir(false);
                ALLDocInfoItem.CheckDirectory(doc_dir);

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = doc_dir;
                dialog.Filter = "*.docx|*.docx";
                // The proposed name carries a timestamp down to the second, so repeated runs
                // suggest different file names.
                dialog.FileName = doc_dir + "\\" + "Проект_межевания_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                #endregion

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The conclusion document path is derived from the chosen file name and lands
                    // in the same folder.
                    string naobr = dialog.FileName.Substring(0, dialog.FileName.Length - 4) + "_Заключение об отсутствии возражений.docx";
                    
                    #region Образуется образуемые мп
                    // Margins are set right after creation and set again before saving.
                    DocX document = DocX.Create(dialog.FileName);
                    document.MarginLeft = 60.472443f;
                    document.MarginRight = 37.795277f;
                    document.MarginTop = 56.692917f;
                    document.MarginBottom = 22.677166f;

                    // tn is a shared array of counters handed to the contents printer. Slot 8 is
                    // later increased by the number of drawing pages.
                    int[] tn = new int[20];

                    // pagenumber is the starting page passed to the later sections. It is 1, plus
                    // one for the title page and one for the contents when each is enabled. For
                    // example, with both enabled it is 3.
                    int pagenumber = 1;
                    if (_mp.Tabl1)
                        pagenumber++;
                    if (_mp.Tabl2)
                        pagenumber++;

                    // razdel records whether any section has been written yet. Each section adds a
                    // section break only when razdel is true, so the first section printed does
                    // not start with an empty break.
                    bool razdel = false;
                    Paragraph zagolovokzap = null;

                    #region Вывод титульного листа
                    if (_mp.Tabl1)
                    {
                        bee.ShowText("Титульный лист");
                        // The title page receives pagenumber − 1 as its page value.
                        PrintTitulPM(document, arrZU, _mp, pagenumber - 1, exec, out zagolovokzap);
                        bee.Hide();
                        sectioncount++;
                        razdel = true;
                    }
                    #endregion

                    #region Вывод оглавления
                    // The contents get the tn counters. Their values are gathered before the later
                    // sections and drawings run.
                    if (_mp.Tabl2)
                    {
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        bee.ShowText("Оглавление");
                        PrintOglPM(document, arrZU, _cb, _mp, tn);
                        bee.Hide();
                        sectioncount++;
                        razdel = true;
                    }
                    #endregion

                    #region Вывод пояснительной записки
                    // The explanatory note and the source-data section each start at the
                    // pagenumber computed above.
                    if (_mp.Tabl3)
                    {
                        bee.ShowText("Пояснительная записка");
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        PrintZapiskaDataPM(document, arrZU, _cb, _mp, pagenumber);
                        razdel = true;
                        bee.Hide();
                    }
                    #endregion

                    #region Вывод исходных данных
                    if (_mp.Tabl4)
                    {
                        bee.ShowText("Исходные данные");
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        PrintInputDataPM(document, arrZU, _cb, _mp, pagenumber);
                        razdel = true;
                        bee.Hide();
                    }
                    #endregion

                    #region Вывод образуемых
                    if (_mp.Tabl6)
                    {
                        // The new-plot section shows its wait text before the section break is
                        // added, like the other sections after the contents.
                        bee.ShowText("Сведения об образуемых участках");
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        if (!GetNewZUParam())
                        {
                            // The EZP printers are used only when _mp.EZP is set and the first
                            // plot is a zuPotom. The non-short-circuit & evaluates both operands.
                            if (!(_mp.EZP & (arrZU[0].zuName == ALLZUName.zuPotom)))
                            {
                                PrintNewZuDataPM(document, arrZU, _cb, _mp, pagenumber);
                            }
                            else
                            {
                                PrintNewZuDataPMEZP(document, arrZU, _cb, _mp, pagenumber);
                            }
                        }
                        else
                        {
                            if (!(_mp.EZP & (arrZU[0].zuName == ALLZUName.zuPotom)))
                            {
                                PrintNewZuDataPM(document, arrZU, _cb, _mp, pagenumber);
                            }
                            else
                            {
                                PrintNewZuDataPMEZP(document, arrZU, _cb, _mp, pagenumber);
                            }
                        }
                        razdel = true;
                        bee.Hide();
                    }
                    #endregion

                    #region Вывод изменяемых
                    // The changed-plot section always uses the same printer, with no EZP variant.
                    if (_mp.Tabl7)
                    {
                        bee.ShowText("Сведения об изменяемых участках");
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        PrintChangeZuDataPM(document, arrZU, _cb, _mp, pagenumber);
                        razdel = true;
                        bee.Hide();
                        sectioncount++;
                    }
                    #endregion

                    #region Вывод сведений об участках доступа
                    if (_mp.Tabl8)
                    {
                        bee.ShowText("Сведения об участках доступа");
                        if (razdel)
                            document.InsertSectionBreak(true, true);
                        // The access-plot section picks its printer by the same EZP and zuPotom
                        // test as the new-plot section.
                        if (!(_mp.EZP & (arrZU[0].zuName == ALLZUName.zuPotom)))
                        {
                            PrintEnableDataPM(document, arrZU, _cb, _mp, pagenumber);
                        }
                        else
                        {
                            PrintEnableDataPMEZP(document, arrZU, _cb, _mp, pagenumber);
                        }
                        razdel = true;
                        bee.Hide();
                        sectioncount++;
                    }
                    #endregion

                    #region Чертежи
                    // pagenumerk is the first drawing page: pagenumber + 1 when drawings are
                    // enabled, otherwise 0. For example, pagenumber 3 gives 4.
                    int pagenumerk = 0;
                    if (_mp.Tabl9)
                        pagenumerk++;
                    pagenumerk += pagenumber;
                    if (!_mp.Tabl9)
                        pagenumerk = 0;

                    int gcount = 0;
                    if (_mp.Tabl9)
                    {
                        // g3count collects the total number of drawing pages across every plan
                        // printed below.
                        g3count = 0;
                        if (!_mp.ZuOther)
                        {
                            #region Вывод плана с образуемыми участками
                            // When the first plot is not a zuPotom, zuPact or zuLhoz, all plots go
                            // on one plan without asking the user.
                            if (!((arrZU[0].zuName == ALLZUName.zuPotom)
                               || (arrZU[0].zuName == ALLZUName.zuPact) || (arrZU[0].zuName == ALLZUName.zuLhoz)))
                            {
                                if (razdel)
                                    document.InsertSectionBreak(true, true);
                                PrintPlanDataPM(document, arrZU, _cb, _mp, pagenumerk, pagenumber, true, doc_dir, out gcount);
                                razdel = true;
                                g3count = gcount;
                            }
                            else
                            {
                                // For those kinds the user chooses between a single plan and one
                                // plan per plot. A single plan uses all of arrZU and records its
                                // page count in g3count.
                                if (MessageBox.Show("Выводить все участки на одном чертеже участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    if (arrZU[0].zuName == ALLZUName.zuPotom)
                                    {
                                        if (razdel)
                                            document.InsertSectionBreak(true, true);
                                        PrintPlanDataPM(document, arrZU, _cb, _mp, pagenumerk, pagenumber, true, doc_dir, out gcount);

                                        razdel = true;
                                    }
                                    else
                                    {
                                        if (razdel)
                                            document.InsertSectionBreak(true, true);
                                        PrintPlanDataPM(document, arrZU, _cb, _mp, pagenumerk, pagenumber, true, doc_dir, out gcount);
                                        razdel = true;
                                    }
                                    g3count = gcount;
                                }
                                else
                                {
                                    // One plan is printed per plot, skipping zuPotom entries, and
                                    // each starts at pagenumber + g3count. For example, with
                                    // pagenumber 3 and plots of 2, 1 and 2 pages, the plans start
                                    // on pages 3, 5 and 6, and g3count ends at 5.
                                    foreach (ALLObjectInfoItem zu in arrZU)
                                    {
                                        ALLObjectInfoItem[] one = new ALLObjectInfoItem[1];
                                        if (!(zu.zuName == ALLZUName.zuPotom))
                                        {
                                            one[0] = zu;
                                            if (razdel)
                                                document.InsertSectionBreak(true, true);
                                            PrintPlanDataPM(document, one, _cb, _mp, pagenumerk, pagenumber + g3count, false, doc_dir, out gcount);
                                            razdel = true;
                                            g3count += gcount;
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region Вывод плана с образуемыми участками

                            // In ZuOther mode the AllPage flag alone decides. When it is off,
                            // every project object goes on one plan from allArr. When it is on,
                            // one plan is printed per object, skipping zuPotom entries.
                            if (!_mp.AllPage)
                            {
                                if (razdel)
                                    document.InsertSectionBreak(true, true);
                                PrintPlanDataPM(document, allArr, _cb, _mp, pagenumerk, pagenumber, true, doc_dir, out gcount);
                                razdel = true;
                                g3count = gcount;
                            }
                            else
                            {
                                foreach (ALLObjectInfoItem zu in allArr)
                                {
                                    ALLObjectInfoItem[] one = new ALLObjectInfoItem[1];
                                    if (!(zu.zuName == ALLZUName.zuPotom))
                                    {
                                        one[0] = zu;
                                        if (razdel)
                                            document.InsertSectionBreak(true, true);
                                        PrintPlanDataPM(document, one, _cb, _mp, pagenumerk, pagenumber + g3count, false, doc_dir, out gcount);
                                        razdel = true;
                                        g3count += gcount;
                                    }
                                }
                            }
                            #endregion
                        }
                        // The drawing page count moves pagenumber forward and is added to contents
                        // counter slot 8.
                        pagenumber += g3count;
                        tn[8] = tn[8] + g3count;
                    }
                    #endregion

                    // The final section is closed before the headers are added. The first page and
                    // the odd and even pages then get separate headers, and only the odd-page
                    // header shows page numbers.
                    document.InsertSectionEnd(true, true);
                    document.AddHeaders();
                    document.DifferentFirstPage = true;
                    document.DifferentOddAndEvenPages = true;
                    Header headerpm = document.Headers.odd;
                    headerpm.PageNumbers = true;

                    // The margins are reapplied after all sections have been inserted, with the
                    // same values as at creation.
                    document.MarginLeft = 60.472443f;
                    document.MarginRight = 37.795277f;
                    document.MarginTop = 56.692917f;
                    document.MarginBottom = 22.677166f;

                    // Save writes to the path given to DocX.Create, which is the file chosen in
                    // the dialog.
                    document.Save();
                    #endregion

                    // The conclusion document has its own margins. It contains a bold 14-pt title,
                    // blank 12-pt paragraphs as vertical spacing, the project's prjSoglas text,
                    // more blank lines and a signature line.
                    DocX docnaobr = DocX.Create(naobr);
                    docnaobr.MarginLeft = 94.48819f;
                    docnaobr.MarginRight = 56.692917f;
                    docnaobr.MarginTop = 56.692917f;
                    docnaobr.MarginBottom = 22.677166f;

                    Paragraph zglobr1 = docnaobr.InsertParagraph("Заключение об отсутствии возражений относительно размера и местоположения границ выделяемого в счет земельной доли или земельных долей земельного участка").Font(new FontFamily("Times New Roman")).FontSize(14).Bold();
                    zglobr1.Alignment = Alignment.center;

                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;

                    // The prjSoglas text is justified with a first-line indent.
                    Paragraph zglobr2 = docnaobr.InsertParagraph(arrObj[0].Project.prjSoglas).Font(new FontFamily("Times New Roman")).FontSize(12);
                    zglobr2.Alignment = Alignment.both;
                    zglobr2.IndentationFirstLine = 1.25f;

                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;
                    docnaobr.InsertParagraph("").Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.left;

                    // The signature line is the role label, a run of spaces and the name returned
                    // by GetKIPodpisName for the executing user, taken from the first object's
                    // parent file and passed through PB before it is inserted.
                    string spodp = "Кадастровый инженер" +
                                       "                                                           " +
                                       arrObj[0].FileParent.GetKIPodpisName(exec.Id);

                    docnaobr.InsertParagraph(PB(spodp)).Font(new FontFamily("Times New Roman")).FontSize(12).Bold().Alignment = Alignment.center;
                    docnaobr.Save();

                    // Both files are opened with their associated application. This happens only
                    // after both have been saved, and only when the dialog was confirmed.
                    Process.Start(dialog.FileName);
                    Process.Start(naobr);
                }

                // If the dialog is cancelled, nothing is written and the wait window is simply
                // closed.
                bee.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown with its message. The wait window is
                // hidden here and closed in finally.
                bee.Hide();
                MessageBox.Show("Ошибка при формировании межевого плана." + System.Environment.NewLine + ex.Message, "Внимание!",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bee.Close();
            }
        }
    } //public class PrintDOCXPM
} //namespace norviVo
