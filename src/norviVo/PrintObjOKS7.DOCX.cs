/*
 * Builds a technical plan for the selected objects, either as a DOCX file or, when html is set, as
 * an HTML file. It runs only after the user confirms a target dialog and picks a save path.
 * Sections are switched on by the Tabl1 to Tabl14 flags of the OKSSostavTP argument, and each is
 * handed to a DOCX_Print* method of this partial class; in HTML mode their pages are collected in
 * one HTMLFile. When the first object is of type otUncomplited, summary sections are printed for
 * it and then a full set of sections for every other object of its project; otherwise each section
 * covers the passed array. Two local flags, IsFirst and IsText1, carry across all sections and
 * decide where section breaks go, so the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using aldeLia;
using System.IO;
using System.Diagnostics;
using Novacode;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        #region Построение плана помещения

        #region Печать документов

        #region Техническй план

        /// <summary>
        /// Печать технического плана
        /// </summary>
        /// <param name="arrObj"></param>
        /// <param name="_mp"></param>
        /// <param name="_cb"></param>
        /// <param name="exec"></param>
        /// <param name="dateend"></param>
        /// <param name="html"></param>
        /// <param name="insertbreak"></param>
        public void PrintTPBuildingDOCX(kiCommonType.ALLObjectInfoItem[] arrObj, kiCommonType.OKSSostavTP _mp, CheckedListBox _cb, kiCommonType.itUserItem exec,
            DateTime dateend, bool html, bool insertbreak)
        {
            // The target dialog is filled from the raw object array before any argument check. If
            // it is not closed with OK, the method returns without touching the fields, the
            // document or any file.
            kiCommonType.EditTarget mpt = new kiCommonType.EditTarget();
            mpt.Init(arrObj);
            if (mpt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // SaveFormula runs once per confirmed dialog and before the checks below, so it
                // has already happened even when they throw or return.
                this.SaveFormula();

                // These checks sit outside the try block, so both exceptions reach the caller
                // instead of the error message box at the end. An empty array ends the method
                // silently after the dialog and SaveFormula.
                if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
                if (arrObj.Length == 0) return;
                if (arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

                // The project context comes only from the first object: its file id and project id
                // build the LMProject, and the same file id loads mpfile through GetSourcePoints.
                // _points and _segments are emptied so nothing from an earlier run is left in them
                // when the printers run.
                this._project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id);
                this.mpfile = ALLFileInfoItem.GetSourcePoints(this._project.File.Id, true, ":");
                _points.Clear();
                _segments.Clear();

                //Отображение хода загрузки
                allWaitNoBorder nbd = new allWaitNoBorder();
                // nbd is the progress window for the whole run. Each section calls ShowText with
                // its title before printing and Hide after it. The finally block always closes it,
                // also when the save dialog is cancelled or an exception is caught.
                try
                {
                    // pd_path is the project's document directory. CheckDirectory is called on it
                    // before it serves as the dialog's start folder, as the search root for floor
                    // plan images and, in HTML mode, as the folder of the output file.
                    string pd_path = arrObj[0].Project.File.GetDocDir();

                    ALLDocInfoItem.CheckDirectory(pd_path);

                    SaveFileDialog of = new SaveFileDialog();
                    of.InitialDirectory = pd_path;
                    of.Filter = "*.docx|*.docx";
                    // The proposed name appends the current time in the pattern
                    // dd_MM_yyyy_HH_mm_ss, so runs in different seconds propose different names;
                    // the user may still choose any path.
                    of.FileName = pd_path + "\\Технический_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                    // Cancelling the save dialog skips all printing; only the finally block runs.
                    if (of.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // One DocX document and one HTMLFile are created on every run, whatever
                        // the mode. Every section printer receives the document, and in HTML mode
                        // the returned pages are added to hp.
                        DocX document = DocX.Create(of.FileName);
                        HTMLFile hp = new HTMLFile();
                        hp.New();

                        // CountPages starts at 1 and adds one for Tabl1 and one for Tabl2. With
                        // both set it is 3, and with neither it is 1. The value is passed
                        // unchanged to every section printer.
                        int CountPages = 1;
                        if (_mp.Tabl1) CountPages++;
                        if (_mp.Tabl2) CountPages++;

                        // The same four margin values are applied again just before saving in DOCX
                        // mode; keep both sets equal when changing them.
                        document.MarginLeft = 60.472443f;
                        document.MarginRight = 37.795277f;
                        document.MarginTop = 56.692917f;
                        document.MarginBottom = 22.677166f;

                        // IsFirst becomes true once any section has been emitted. From then on it
                        // makes later sections consider a section break, so nothing breaks before
                        // the first section except the cases noted below.
                        Paragraph txt = null;
                        bool IsFirst = false;
                        // ObjAnn always holds only the first object; it is what the title, the
                        // summary input data, the conclusion and the appendix receive. ObjAnn1 and
                        // ObjAnn2 start with the same single object but are rebuilt below for an
                        // otUncomplited object.
                        List<ALLObjectInfoItem> ObjAnn = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> ObjAnn1 = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> ObjAnn2 = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> ObjAnn3 = new List<ALLObjectInfoItem>();
                        ObjAnn3.Add(arrObj[0]);
                        ObjAnn.Add(arrObj[0]);
                        ObjAnn1.Add(arrObj[0]);
                        ObjAnn2.Add(arrObj[0]);
                        //если тип найденого объекта ОНС - добавлем все ОКС, входящие в него
                        if (arrObj[0].objType == ALLObjectType.otUncomplited)
                        {
                            // For an otUncomplited object, both lists are emptied and refilled
                            // from the project's whole object list. The object itself is excluded
                            // by comparing Id. ObjAnn1 then feeds the summary sections, and
                            // ObjAnn2 drives the per-object loop further down.
                            ObjAnn1.Clear();
                            ObjAnn2.Clear();

                            ALLObjectInfoItem[] oks = arrObj[0].Project.GetObjectList();

                            int cnt = 0;
                            //перебираем список объектов
                            foreach (ALLObjectInfoItem obj in oks)
                            {
                                //есди сам ОНС - пропускаем
                                if (obj.Id == arrObj[0].Id) continue;
                                // cnt counts only the added objects, so numbering starts at 1. In
                                // a project holding the object and two others, the suffixes become
                                // " (№1 " and " (№2 ", each followed by that object's objTypeStr
                                // and ")". The suffix is written into the object's own oksEONNUM
                                // and is passed to every section printed for it.
                                cnt++;
                                obj.oksEONNUM = " (№" + cnt.ToString() + " " + obj.objTypeStr + ")";
                                ObjAnn1.Add(obj);
                                ObjAnn2.Add(obj);
                            }
                        }

                        //Печать титульного листа
                        if (_mp.Tabl1)
                        {
                            nbd.ShowText("Титульный лист");
                            IsFirst = true;
                            // The generic argument picks the printer's result type. HTMLFile
                            // results become pages of hp, with insertbreak passed along. In DOCX
                            // mode the title returns a Paragraph kept in txt, and the other
                            // sections use bool with the result discarded.
                            if (html)
                            {
                                hp.AddPage(DOCX_PrintTitulBuilding<HTMLFile>(document, ObjAnn.ToArray(), _mp, 876, exec, dateend), insertbreak);
                            }
                            else
                            {
                                                    txt = DOCX_PrintTitulBuilding<Paragraph>(document, ObjAnn.ToArray(), _mp, 876, exec, dateend);
                            }
                            IsFirst = true;
                            nbd.Hide();
                        }

                        // IsText1 is true right after a graphic section: the geodesic scheme,
                        // position scheme or contour drawing. A text section following one always
                        // breaks first, while a position scheme or contour drawing following one
                        // adds no break of its own.
                        bool IsText1 = false;
                        // Branch for an otUncomplited object. Summary sections for the object
                        // itself come first, then a complete set of sections for each object in
                        // ObjAnn2.
                        if (arrObj[0].objType == ALLObjectType.otUncomplited)
                        {
                            //Печать Исходных данных
                            if (_mp.Tabl3)
                            {
                                nbd.ShowText("Исходные данные");
                                // Only IsFirst and insertbreak decide this break, since IsText1 is
                                // still false here. After the title, a break is inserted only when
                                // insertbreak is set.
                                if (IsFirst & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // The summary input data gets the object itself as the first
                                    // array and all other objects of its project as the second,
                                    // with an empty suffix.
                                    hp.AddPage(this.DOCX_PrintInputDataBuilding<HTMLFile>(document, ObjAnn.ToArray(), ObjAnn1.ToArray(), _cb, _mp, CountPages, dateend, String.Empty), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintInputDataBuilding<bool>(document, ObjAnn.ToArray(), ObjAnn1.ToArray(), _cb, _mp, CountPages, dateend, String.Empty);
                                }
                                IsFirst = true;
                                nbd.Hide();
                            }
                            if (_mp.Tabl4)
                            {
                                if (IsFirst & insertbreak) document.InsertSectionBreak(true, true);
                                nbd.ShowText("Сведения о расчетах и измерениях");
                                if (html)
                                {
                                    // The calculation summary covers every object of ObjAnn1 and
                                    // passes true as the last argument, whereas the per-object
                                    // calls further down pass false.
                                    hp.AddPage(this.DOCX_PrintCalcDataMP<HTMLFile>(document, ObjAnn1.ToArray(), _cb, _mp, CountPages, String.Empty, true), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintCalcDataMP<bool>(document, ObjAnn1.ToArray(), _cb, _mp, CountPages, String.Empty, true);
                                }
                                IsFirst = true;
                                nbd.Hide();
                            }
                            //Печать характеристик здания
                            if (_mp.Tabl6)
                            {
                                nbd.ShowText("Характеристики здания");
                                if (IsFirst & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // Building characteristics in the summary are printed for
                                    // arrObj[0] itself, not for its component objects, with an
                                    // empty suffix.
                                    hp.AddPage(this.DOCX_PrintChangeZuDataMP<HTMLFile>(document, arrObj[0], _cb, _mp, CountPages, String.Empty), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintChangeZuDataMP<bool>(document, arrObj[0], _cb, _mp, CountPages, String.Empty);
                                }
                                IsFirst = true;
                                nbd.Hide();
                            }
                            //Печать заключения кадастрового инженера
                            if (_mp.Tabl9)
                            {
                                nbd.ShowText("Заключение кадастрового инженера");
                                if (IsFirst & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // mpt.sro, read from the confirmed target dialog, goes to the
                                    // engineer's conclusion; it is the only dialog value used
                                    // besides its OK result.
                                    hp.AddPage(this.DOCX_PrintRelizDataMP<HTMLFile>(document, ObjAnn.ToArray(), _cb, _mp, CountPages, exec, mpt.sro), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintRelizDataMP<bool>(document, ObjAnn.ToArray(), _cb, _mp, CountPages, exec, mpt.sro);
                                }
                                IsFirst = true;
                                nbd.Hide();
                            }
                            // IsText1 is still false when this block runs, so a section break is
                            // always inserted before the summary scheme, even without insertbreak
                            // and even if nothing was printed before. The scheme of all ObjAnn1
                            // objects always uses the construction variant and gets 0 where other
                            // calls pass CountPages1.
                            if (_mp.Tabl11)
                            {
                                //Печать Схемы расположения здания
                                if (!IsText1) document.InsertSectionBreak(true, true);
                                IsFirst = true;
                                IsText1 = true;
                                 
                                // With ZuOther set, the graphic sections print nothing. Only their
                                // section breaks and flag updates take effect, in this block and
                                // in every other graphic block below.
                                if (!_mp.ZuOther)
                                {

                                    //Печать схем расположения объектов недвижимости
                                    DOCX_PrintPositionDataMPConstruction(false, html, hp, document, "Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке", ObjAnn1.ToArray(),
                                        _cb, _mp, 0, CountPages, pd_path, 1, true, true, true, insertbreak, String.Empty);
                                }
                            }
                            //Приложения
                            if (_mp.Tabl14)
                            {
                                nbd.ShowText("Приложение");
                                // The appendix break also considers IsText1, which the summary
                                // scheme may have set. The appendix always uses the bool form, and
                                // its result is never added to hp.
                                if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                this.DOCX_PrintPSBuilding<bool>(document, ObjAnn.ToArray(), _cb, _mp, CountPages, dateend);
                                IsFirst = true;
                                // IsText1 is reset because the appendix is a text section. The
                                // first section of the first object below then breaks only by
                                // IsFirst and insertbreak.
                                IsText1 = false;
                                nbd.Hide();
                            }

                            // Each object gets its own complete run of sections, in a fixed order
                            // and with its own oksEONNUM suffix. Sections are not grouped by type
                            // across objects, and the flags carry over from one object to the
                            // next.
                            foreach (ALLObjectInfoItem obj in ObjAnn2)
                            {
                                //Печать Исходных данных
                                if (_mp.Tabl3)
                                {
                                    nbd.ShowText("Исходные данные");
                                    // From here on, the condition reads (IsFirst & insertbreak) ||
                                    // IsText1, because & binds tighter than ||. After a graphic
                                    // part of the previous object a break is always inserted;
                                    // otherwise only when insertbreak is set.
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        // Per object, the input data printer gets a one-element
                                        // array and null for the second list, unlike the summary
                                        // call above.
                                        hp.AddPage(this.DOCX_PrintInputDataBuilding<HTMLFile>(document, new ALLObjectInfoItem[] { obj }, null, _cb, _mp, CountPages, dateend, obj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintInputDataBuilding<bool>(document, new ALLObjectInfoItem[] { obj }, null, _cb, _mp, CountPages, dateend, obj.oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                if (_mp.Tabl4)
                                {
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    nbd.ShowText("Сведения о расчетах и измерениях");
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintCalcDataMP<HTMLFile>(document, new ALLObjectInfoItem[] { obj }, _cb, _mp, CountPages, obj.oksEONNUM, false), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintCalcDataMP<bool>(document, new ALLObjectInfoItem[] { obj }, _cb, _mp, CountPages, obj.oksEONNUM, false);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                //Печать местоположения сооружения на земельном участке
                                if (_mp.Tabl5)
                                {
                                    nbd.ShowText("Описание местоположения здания на земельном участке");
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        // Location on the land plot (Tabl5) and the parts of the
                                        // object (Tabl7) appear only in this per-object run, never
                                        // in the summary part above.
                                        hp.AddPage(this.DOCX_PrintNewZuDataMP<HTMLFile>(document, obj, _cb, _mp, CountPages, obj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintNewZuDataMP<bool>(document, obj, _cb, _mp, CountPages, obj.oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                //Печать характеристик здания
                                if (_mp.Tabl6)
                                {
                                    nbd.ShowText("Характеристики здания");
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintChangeZuDataMP<HTMLFile>(document, obj, _cb, _mp, CountPages, obj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintChangeZuDataMP<bool>(document, obj, _cb, _mp, CountPages, obj.oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                //Печать образуемых частей здания
                                if (_mp.Tabl7)
                                {
                                    nbd.ShowText("Сведения об образуемых частях здания");
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintEnableDataMP<HTMLFile>(document, new ALLObjectInfoItem[] { obj }, _cb, _mp, CountPages, obj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintEnableDataMP<bool>(document, new ALLObjectInfoItem[] { obj }, _cb, _mp, CountPages, obj.oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                //Печать характеристик помещений (кв.)
                                if (_mp.Tabl8)
                                {
                                    nbd.ShowText("Характеристики помещений");
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);

                                    // This printer takes html, hp and insertbreak itself instead
                                    // of returning a page. Here it is called for every object in
                                    // the loop, while the branch for other types calls it only for
                                    // objects whose GetChildList is not empty.
                                    DOCX_PrintChangeZuFlatDataMP(html, hp, document, new ALLObjectInfoItem[] { obj }, _cb, _mp, CountPages, insertbreak, obj.oksEONNUM);
                                    IsFirst = true;
                                    IsText1 = false;
                                    nbd.Hide();
                                }
                                // CountPages1 adds one for each of Tabl10, Tabl11 and Tabl12 to
                                // CountPages, but is reset to 0 unless Tabl12 is set. With
                                // CountPages 3 and all three set it is 6; with only Tabl10 and
                                // Tabl12 it is 5; without Tabl12 it is 0. It is passed to the
                                // position and contour printers only.
                                int CountPages1 = 0;
                                if (_mp.Tabl10) CountPages1++;
                                if (_mp.Tabl11) CountPages1++;
                                if (_mp.Tabl12) CountPages1++;
                                CountPages1 += CountPages;
                                if (!_mp.Tabl12) CountPages1 = 0;
                                if (_mp.Tabl10)
                                {
                                    bool IsEnd = false;
                                    // IsEnd is true only when none of Tabl11 to Tabl14 is
                                    // selected. The break that follows is inserted whenever
                                    // anything came before, independent of insertbreak and
                                    // IsText1; IsText1 is then set, so the next text section
                                    // breaks.
                                    if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                    //Печать Схемы геодезических построений
                                    if (IsFirst) document.InsertSectionBreak(true, true);
                                    IsFirst = true;
                                    IsText1 = true;
                                    if (!_mp.ZuOther)
                                    {
                                        // The printer is chosen by testing for otConstruction
                                        // here, while the position scheme and contour drawing
                                        // below test for otBuilding. An object of any other type
                                        // therefore gets the building geodesic printer but the
                                        // construction position and contour printers.
                                        if (obj.objType == ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                    }
                                }
                                if (_mp.Tabl11)
                                {
                                    // IsEnd is true only when none of Tabl12 to Tabl14 follows.
                                    // The break below is inserted only when the last emitted part
                                    // was text, so a position scheme right after the geodesic
                                    // scheme gets no break from this method.
                                    bool IsEnd = false;
                                    if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                    //Печать Схемы расположения здания
                                    if (IsFirst & !IsText1) document.InsertSectionBreak(true, true);
                                    IsFirst = true;
                                    IsText1 = true;
                                    if (!_mp.ZuOther)
                                    {
                                        //Печать схем расположения объектов недвижимости
                                        if (obj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPositionDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, hp, document, "Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                    }
                                }
                                if (_mp.Tabl12)
                                {
                                    // The contour drawing follows the same break rule as the
                                    // position scheme: a break is inserted only if IsFirst is set
                                    // and the last part emitted was text.
                                    bool IsEnd = true;
                                    if (!_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                    //Печать чертежа контура здания
                                    if (IsFirst & !IsText1) document.InsertSectionBreak(true, true);
                                    IsFirst = true;
                                    IsText1 = true;
                                    if (!_mp.ZuOther)
                                    {
                                        if (obj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPlanDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, hp, document, "Чертеж контура объекта недвижимости (части объекта недвижимости)", new ALLObjectInfoItem[] { obj },
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, obj.oksEONNUM);
                                    }
                                }
                                if (_mp.Tabl13)
                                {
                                    ALLObjectInfoItem ee = obj;
                                    //Печать Плана расположения
                                    AllPositionInObject[] ins = AllPositionInObject.GetPositionInObject(ee.Id, ALLTypePositionInObject.allPosit);
                                    // Floor plans are found per position of the object returned by
                                    // GetPositionInObject with allPosit. CheckDirectoryAuto runs
                                    // on the object's file parent directory, and the *.jpg entries
                                    // GetPlanFiles returns under pd_path for the position id are
                                    // printed one per section.
                                    foreach (AllPositionInObject pos in ins)
                                    {
                                        string cPath = ee.FileParent.flDir;
                                        ALLDocInfoItem.CheckDirectoryAuto(cPath);
                                        string[] files = ALLDocInfoItem.GetPlanFiles(pd_path, pos.Id, "*.jpg");
                                        if (files.Length != 0)
                                        {
                                            // itFist is true only for the first entry of a
                                            // position and itFist_End only for the last. Both
                                            // count every entry, including ones skipped below.
                                            // With three images the first call gets itFist and the
                                            // third gets itFist_End; if the first or last entry is
                                            // skipped, no printed image receives that flag.
                                            bool itFist = true;
                                            int cnt = 0;
                                            foreach (string fn in files)
                                            {
                                                cnt++;
                                                bool itFist_End = false;
                                                if (cnt == files.Count()) itFist_End = true;
                                                nbd.ShowText("План этажа");
                                                // ToUpper makes the test case-insensitive, so any
                                                // entry whose name contains ".pdf" in any letter
                                                // case is skipped, but it still counts for the flags
                                                // above.
                                                if (!fn.ToUpper().Contains(".PDF"))
                                                {
                                                    // Each printed image starts a new section whenever
                                                    // anything came before, regardless of insertbreak.
                                                    // IsText1 is left as the graphic parts set it, so
                                                    // the next object's first text section follows that
                                                    // value.
                                                    if (IsFirst) document.InsertSectionBreak(true, true);
                                                    if (html)
                                                    {
                                                        hp.AddPage(this.DOCX_PrintPlanPositionBuild<HTMLFile>(document, new ALLObjectInfoItem[] { ee },
                                                            _cb, _mp, CountPages, pd_path, fn, itFist, true, true, itFist_End, obj.oksEONNUM), insertbreak);
                                                    }
                                                    else
                                                    {
                                                        this.DOCX_PrintPlanPositionBuild<bool>(document, new ALLObjectInfoItem[] { ee },
                                                            _cb, _mp, CountPages, pd_path, fn, itFist, true, true, itFist_End, obj.oksEONNUM);
                                                    }
                                                    IsFirst = true;
                                                }
                                                itFist = false;
                                                // Hide runs for every entry, skipped ones included,
                                                // matching the ShowText call made for it.
                                                nbd.Hide();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Печать Исходных данных
                            if (_mp.Tabl3)
                            {
                                // Branch for every other object type. The passed array is printed
                                // as given, without the numbering done for otUncomplited objects.
                                // The input data and calculations cover the whole array in one
                                // call and receive the first object's oksEONNUM.
                                nbd.ShowText("Исходные данные");
                                // The break rule is the same as in the per-object loop: (IsFirst &
                                // insertbreak) || IsText1.
                                if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    hp.AddPage(this.DOCX_PrintInputDataBuilding<HTMLFile>(document, arrObj, null, _cb, _mp, CountPages, dateend, arrObj[0].oksEONNUM), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintInputDataBuilding<bool>(document, arrObj, null, _cb, _mp, CountPages, dateend, arrObj[0].oksEONNUM);
                                }
                                IsFirst = true;
                                IsText1 = false;
                                nbd.Hide();
                            }
                            if (_mp.Tabl4)
                            {
                                if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                nbd.ShowText("Сведения о расчетах и измерениях");
                                if (html)
                                {
                                    hp.AddPage(this.DOCX_PrintCalcDataMP<HTMLFile>(document, arrObj, _cb, _mp, CountPages, arrObj[0].oksEONNUM, false), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintCalcDataMP<bool>(document, arrObj, _cb, _mp, CountPages, arrObj[0].oksEONNUM, false);
                                }
                                IsFirst = true;
                                IsText1 = false;
                                nbd.Hide();
                            }
                            //Печать местоположения сооружения на земельном участке
                            if (_mp.Tabl5)
                            {
                                nbd.ShowText("Описание местоположения здания на земельном участке");
                                // Location, characteristics and parts are printed once per object,
                                // checking the break rule before each one; the progress title is
                                // shown once for the whole loop. The location and parts calls pass
                                // the first object's suffix, the characteristics call each
                                // object's own.
                                foreach (ALLObjectInfoItem objz in arrObj)
                                {
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintNewZuDataMP<HTMLFile>(document, objz, _cb, _mp, CountPages, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintNewZuDataMP<bool>(document, objz, _cb, _mp, CountPages, arrObj[0].oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                }
                                nbd.Hide();
                            }
                            //Печать характеристик здания
                            if (_mp.Tabl6)
                            {
                                nbd.ShowText("Характеристики здания");
                                foreach (ALLObjectInfoItem objz in arrObj)
                                {
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintChangeZuDataMP<HTMLFile>(document, objz, _cb, _mp, CountPages, objz.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintChangeZuDataMP<bool>(document, objz, _cb, _mp, CountPages, objz.oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                }
                                nbd.Hide();
                            }
                            //Печать образуемых частей здания
                            if (_mp.Tabl7)
                            {
                                nbd.ShowText("Сведения об образуемых частях здания");
                                foreach (ALLObjectInfoItem objz in arrObj)
                                {
                                    if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        hp.AddPage(this.DOCX_PrintEnableDataMP<HTMLFile>(document, new ALLObjectInfoItem[] { objz }, _cb, _mp, CountPages, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        this.DOCX_PrintEnableDataMP<bool>(document, new ALLObjectInfoItem[] { objz }, _cb, _mp, CountPages, arrObj[0].oksEONNUM);
                                    }
                                    IsFirst = true;
                                    IsText1 = false;
                                }
                                nbd.Hide();
                            }
                            //Печать характеристик помещений (кв.)
                            if (_mp.Tabl8)
                            {
                                nbd.ShowText("Характеристики помещений");
                                foreach (ALLObjectInfoItem objz in arrObj)
                                {
                                    // Flat characteristics are printed only for objects with at
                                    // least one child object. Objects without children add no
                                    // section and leave the flags unchanged, so with no such
                                    // object the block emits nothing.
                                    ALLObjectInfoItem[] im = objz.GetChildList();
                                    if (im.Length != 0)
                                    {
                                        if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);

                                        DOCX_PrintChangeZuFlatDataMP(html, hp, document, new ALLObjectInfoItem[] { objz }, _cb, _mp, CountPages, insertbreak, objz.oksEONNUM);
                                        IsFirst = true;
                                        IsText1 = false;
                                    }
                                }
                                nbd.Hide();
                            }
                            //Печать заключения кадастрового инженера
                            if (_mp.Tabl9)
                            {
                                nbd.ShowText("Заключение кадастрового инженера");
                                if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // The engineer's conclusion is printed once for the whole
                                    // array, using the sro value from the target dialog as in the
                                    // summary branch.
                                    hp.AddPage(this.DOCX_PrintRelizDataMP<HTMLFile>(document, arrObj, _cb, _mp, CountPages, exec, mpt.sro), insertbreak);
                                }
                                else
                                {
                                    this.DOCX_PrintRelizDataMP<bool>(document, arrObj, _cb, _mp, CountPages, exec, mpt.sro);
                                }
                                IsFirst = true;
                                IsText1 = false;
                                nbd.Hide();
                            }
                            // CountPages1 is derived exactly as in the per-object loop: zero
                            // unless Tabl12 is set, otherwise CountPages plus one per selected
                            // graphic section.
                            int CountPages1 = 0;
                            if (_mp.Tabl10) CountPages1++;
                            if (_mp.Tabl11) CountPages1++;
                            if (_mp.Tabl12) CountPages1++;
                            CountPages1 += CountPages;
                            if (!_mp.Tabl12) CountPages1 = 0;
                            if (_mp.Tabl10)
                            {
                                bool IsEnd = false;
                                // IsEnd is true only when none of Tabl11 to Tabl14 follows. The
                                // break that follows depends only on IsFirst, as in the per-object
                                // loop.
                                if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                //Печать Схемы геодезических построений
                                if (IsFirst) document.InsertSectionBreak(true, true);
                                IsFirst = true;
                                IsText1 = true;
                                if (!_mp.ZuOther)
                                {
                                    // With several objects the user chooses between one combined
                                    // scheme and one scheme per object; the construction or
                                    // building variant is chosen by the first object's type for a
                                    // combined scheme and by each object's own type otherwise.
                                    if (arrObj.Length > 1)
                                    {
                                        // Each graphic section asks its own question, so a run
                                        // with several objects may ask up to three times; each
                                        // answer affects only its own section.
                                        if (MessageBox.Show("Выводить все объекты на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            if (arrObj[0].objType == ALLObjectType.otConstruction)
                                                DOCX_PrintGeoBuildingDataMPConstruction(html, hp, document, "", arrObj,
                                                _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintGeoBuildingDataMP(html, hp, document, "", arrObj,
                                                _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // Separate schemes are printed one after another with
                                            // no section break between them from this method.
                                            // Every call still passes the first object's suffix
                                            // rather than the object's own.
                                            foreach (ALLObjectInfoItem obj in arrObj)
                                            {
                                                if (obj.objType == ALLObjectType.otConstruction)
                                                    DOCX_PrintGeoBuildingDataMPConstruction(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintGeoBuildingDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With a single object, the array is passed whole and the
                                        // type test uses that object.
                                        if (arrObj[0].objType == ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, hp, document, "", arrObj,
                                            _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, hp, document, "", arrObj,
                                            _cb, _mp, CountPages, 1, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                    }
                                }
                            }

                            if (_mp.Tabl11)
                            {
                                bool IsEnd = false;
                                // IsEnd is true only when none of Tabl12 to Tabl14 follows. The
                                // break below is skipped if the geodesic scheme was the last part
                                // emitted.
                                if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                //Печать Схемы расположения здания
                                if (IsFirst & !IsText1) document.InsertSectionBreak(true, true);
                                IsFirst = true;
                                IsText1 = true;
                                if (!_mp.ZuOther)
                                {

                                    if (arrObj.Length > 1)
                                    {
                                        if (MessageBox.Show("Выводить все объекты на одной схеме расположения?", "Внимание", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            //Печать схем расположения объектов недвижимости
                                            if (arrObj[0].objType == ALLObjectType.otBuilding)
                                                DOCX_PrintPositionDataMP(html, hp, document, "", arrObj,
                                                _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintPositionDataMPConstruction(false, html, hp, document, "Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке", arrObj,
                                                _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // As with the geodesic schemes, separate position
                                            // schemes follow each other without breaks from this
                                            // method, and each call passes arrObj[0].oksEONNUM.
                                            foreach (ALLObjectInfoItem obj in arrObj)
                                            {
                                                //Печать схем расположения объектов недвижимости
                                                if (obj.objType == ALLObjectType.otBuilding)
                                                    DOCX_PrintPositionDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintPositionDataMPConstruction(false, html, hp, document, "Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //Печать схем расположения объектов недвижимости
                                        if (arrObj[0].objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPositionDataMP(html, hp, document, "", arrObj,
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, hp, document, "Схема расположения объекта недвижимости (части объекта недвижимости) на земельном участке", arrObj,
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                    }
                                }
                            }
                            if (_mp.Tabl12)
                            {
                                //Печать чертежа контура здания
                                bool IsEnd = true;
                                if (!_mp.Tabl13 & !_mp.Tabl14) IsEnd = true;
                                // The contour drawing breaks only when the last part emitted was
                                // text, so it follows a scheme without a new section from this
                                // line.
                                if (IsFirst & !IsText1) document.InsertSectionBreak(true, true);
                                IsFirst = true;
                                IsText1 = true;
                                if (!_mp.ZuOther)
                                {
                                    if (arrObj.Length > 1)
                                    {
                                        // For separate drawings the printer is chosen by each
                                        // object's own type, as for the schemes above.
                                        if (MessageBox.Show("Выводить все объекты на одном чертеже?", "Внимание", MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            if (arrObj[0].objType == ALLObjectType.otBuilding)
                                                DOCX_PrintPlanDataMP(html, hp, document, "", arrObj,
                                                _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintPlanDataMPConstruction(false, html, hp, document, "Чертеж контура объекта недвижимости (части объекта недвижимости)", arrObj,
                                                _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // Separate contour drawings get a section break
                                            // between consecutive objects but none after the last,
                                            // so the next section's own rule decides what follows.
                                            // With three objects two breaks are inserted; with one
                                            // object none. The continue only skips the break.
                                            int cnt = 0;
                                            foreach (ALLObjectInfoItem obj in arrObj)
                                            {
                                                cnt++;
                                                if (obj.objType == ALLObjectType.otBuilding)
                                                    DOCX_PrintPlanDataMP(html, hp, document, "", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintPlanDataMPConstruction(false, html, hp, document, "Чертеж контура объекта недвижимости (части объекта недвижимости)", new ALLObjectInfoItem[] { obj },
                                                    _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                                if (cnt == arrObj.Length)
                                                {
                                                    continue;
                                                }
                                                document.InsertSectionBreak(true, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With a single object the array is passed whole, and the
                                        // otBuilding test on that object picks the printer.
                                        if (arrObj[0].objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPlanDataMP(html, hp, document, "", arrObj,
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, hp, document, "Чертеж контура объекта недвижимости (части объекта недвижимости)", arrObj,
                                            _cb, _mp, CountPages1, CountPages, pd_path, 1, true, true, IsEnd, insertbreak, arrObj[0].oksEONNUM);
                                    }
                                }
                            }

                            if (_mp.Tabl13)
                            {
                                // Floor plans are printed for every object of the array under the
                                // same rules as in the per-object loop above. Every call receives
                                // the first object's suffix.
                                foreach (ALLObjectInfoItem ee in arrObj)
                                {
                                    //Печать Плана расположения
                                    AllPositionInObject[] ins = AllPositionInObject.GetPositionInObject(ee.Id, ALLTypePositionInObject.allPosit);
                                    foreach (AllPositionInObject pos in ins)
                                    {
                                        string cPath = ee.FileParent.flDir;
                                        ALLDocInfoItem.CheckDirectoryAuto(cPath);
                                        string[] files = ALLDocInfoItem.GetPlanFiles(pd_path, pos.Id, "*.jpg");
                                        if (files.Length != 0)
                                        {
                                            bool itFist = true;
                                            int cnt = 0;
                                            foreach (string fn in files)
                                            {
                                                cnt++;
                                                bool itFist_End = false;
                                                if (cnt == files.Count()) itFist_End = true;
                                                nbd.ShowText("План этажа");
                                                if (!fn.ToUpper().Contains(".PDF"))
                                                {

                                                    // A break precedes every printed image once anything
                                                    // has been emitted, independent of insertbreak.
                                                    if (IsFirst) document.InsertSectionBreak(true, true);
                                                    if (html)
                                                    {
                                                        hp.AddPage(this.DOCX_PrintPlanPositionBuild<HTMLFile>(document, new ALLObjectInfoItem[] { ee },
                                                            _cb, _mp, CountPages, pd_path, fn, itFist, true, true, itFist_End, arrObj[0].oksEONNUM), insertbreak);
                                                    }
                                                    else
                                                    {
                                                        this.DOCX_PrintPlanPositionBuild<bool>(document, new ALLObjectInfoItem[] { ee },
                                                            _cb, _mp, CountPages, pd_path, fn, itFist, true, true, itFist_End, arrObj[0].oksEONNUM);
                                                    }
                                                    IsFirst = true;
                                                }
                                                itFist = false;
                                                nbd.Hide();
                                            }
                                        }
                                    }
                                }
                            }
                            if (_mp.Tabl14)
                            {
                                nbd.ShowText("Приложение");
                                // The appendix comes last in this branch. Its break follows the
                                // text rule, so after any graphic part a break is always inserted.
                                if (IsFirst & insertbreak || IsText1) document.InsertSectionBreak(true, true);
                                this.DOCX_PrintPSBuilding<bool>(document, arrObj, _cb, _mp, CountPages, dateend);
                                IsFirst = true;
                                nbd.Hide();
                            }
                        }
                        // Only the DOCX branch calls document.Save and then hands the path to
                        // Process.Start, which opens it with the program associated with its type.
                        // In HTML mode the DocX document is not saved here, and the pages go to a
                        // fixed file name in pd_path, so every HTML run writes to the same path.
                        if (!html)
                        {
                            document.MarginLeft = 60.472443f;
                            document.MarginRight = 37.795277f;
                            document.MarginTop = 56.692917f;
                            document.MarginBottom = 22.677166f;


                            document.Save();

                            System.Diagnostics.Process.Start(of.FileName);
                        }
                        else
                        {
                            hp.SaveHTML(pd_path + "\\Технический план.html", "Технический план");
                        }
                        // The finally block closes the window again after this call, on success as
                        // well as on failure.
                        nbd.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception raised inside the try, from the save dialog, a section printer
                    // or saving, is shown as a message box with its text and is not rethrown. The
                    // caller therefore returns normally either way.
                    nbd.Hide();
                    System.Windows.Forms.MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine +
                                                         ex.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK,
                                                         System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    nbd.Close();
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
