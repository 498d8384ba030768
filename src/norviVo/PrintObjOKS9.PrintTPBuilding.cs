/*
 * Builds a technical plan for one or more selected real-estate objects as a DOCX file (or, with
 * the html flag, as an HTML file) by calling section printers one after another. It first shows
 * the EditTarget dialog, resets the shared project, point and segment fields, and asks where to
 * save. It then picks one of two layouts. When the first object is a building, project-level
 * sections are printed for it, followed by a per-object block for every other object in its
 * project. Otherwise each section covers the selected objects as given. Two flags, PaVieww and
 * ShowZVNRZU, carry state from one section to the next and decide where section breaks go. The _mp
 * flags Tabl1 to Tabl14 and ZuOther choose which sections are printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using kiCommonType;
using System.IO;
using System.Windows.Forms;
using Novacode;
namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// The _mp flags pick the sections to print, and ZuOther turns off every drawing section
        /// (Tabl10 to Tabl12). exec goes to the title page and the conclusion, and dateend goes to
        /// the title, input-data and appendix printers. html switches output from the DOCX document
        /// to html_file. insertbreak controls the optional section breaks between text sections and
        /// is also passed to each html_file.AddPage call. _cb is passed through to every section
        /// printer unchanged.
        /// </summary>
        public void PrintTPBuildingDOCX(ALLObjectInfoItem[] arrObj, OKSSostavTP _mp, System.Windows.Forms.CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak)
        {
            // Nothing runs unless the EditTarget dialog closes with OK. Its sro value is read
            // later by the conclusion section (Tabl9).
            EditTarget edTarget = new EditTarget();
            edTarget.Init(arrObj);
            if (edTarget.ShowDialog() == DialogResult.OK)
            {
                // SaveFormula runs before the input checks, so it also runs when arrObj is empty.
                // The checks below are outside the try block, so their exceptions reach the caller
                // instead of the error message box.
                SaveFormula();
                if (arrObj == null) { throw new ArgumentNullException("Список объектов для печати не может быть null."); } //если реально задали список объектов
                // An empty selection returns quietly, before any file dialog or waiting form
                // appears.
                if (arrObj.Length == 0) { return; } //если они из существующих объектов
                // A project is required because the project id, the document directory and, for
                // buildings, the project's object list are all read from arrObj[0].Project.
                if (arrObj[0].Project == null) { throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте."); } //и они из реального проекта

                // Only the first object's file and project ids are used to build _project, so all
                // selected objects are treated as belonging to that one project. mpfile is then
                // loaded with the source points of that project's file.
                _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
                mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                // _points and _segments are shared fields of this partial class. Clearing them
                // here keeps points and segments from an earlier run out of this document.
                _points.Clear();
                _segments.Clear();

                // A single borderless waiting form is reused for the whole run. Each section calls
                // ShowText with its own caption and then Hide, and the finally block closes the
                // form.
                allWaitNoBorder f = new allWaitNoBorder();
                try
                {
                    #region Сохранение файла
                    // The DOCX file goes to the project's document directory, while the HTML
                    // output uses a fixed name in the same folder. CheckDirectory is called on the
                    // path before the dialog opens, so InitialDirectory points at that directory.
                    string path = arrObj[0].Project.File.GetDocDir(false);
                    ALLDocInfoItem.CheckDirectory(path);
                    SaveFileDialog sdlg = new SaveFileDialog();
                    sdlg.InitialDirectory = path;
                    sdlg.Filter = "*.docx|*.docx";
                    // The suggested name carries a timestamp in day_month_year_hour_minute_second
                    // form, so repeated runs get different default names.
                    sdlg.FileName = path + "\\Технический_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                    // If the user cancels the save dialog, nothing is printed or written, and the
                    // finally block still closes the waiting form.
                    if (sdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // DocX.Create only sets up the document under the chosen name. The file is
                        // written at document.Save near the end, and only in DOCX mode.
                        DocX document = DocX.Create(sdlg.FileName);
                        // html_file is always created, but it only receives pages, and is only
                        // saved, when html is true.
                        HTMLFile html_file = new HTMLFile();
                        html_file.New();

                        #region  Переменные листов
                        // Lcount is passed to every section printer as the sheet count. It starts
                        // at 1 and gains one for each of Tabl1 and Tabl2; with both set it is 3,
                        // with neither it stays 1.
                        int Lcount = 1; //счетчик листов
                        if (_mp.Tabl1) Lcount++;//Если выбран 1 лист +1 раздел
                        if (_mp.Tabl2) Lcount++;
                        // These page margins are assigned again, with the same values, just before
                        // Save. Change both sets together.
                        document.MarginLeft = 60.472443f;
                        document.MarginRight = 37.795277f;
                        document.MarginTop = 56.692917f;
                        document.MarginBottom = 22.677166f;

                        #endregion
                        #region Перменные обоих случаев
                        // newParagraph only receives the title page's result in DOCX mode.
                        Paragraph newParagraph = null;
                        // PaVieww becomes true once any section has been printed. Breaks are only
                        // inserted when PaVieww is true, so the first section never gets a leading
                        // break.
                        bool PaVieww = false;
                        // In the building layout, listparent holds the selected building and
                        // listchild ends up holding every other object of its project. Both start
                        // with arrObj[0] so that the other layout also has a first element to work
                        // with.
                        List<ALLObjectInfoItem> listparent = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> listchild = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> listchild2 = new List<ALLObjectInfoItem>();
                        List<ALLObjectInfoItem> listparent2 = new List<ALLObjectInfoItem>();

                        listparent2.Add(arrObj[0]);//для титульного листа
                        listparent.Add(arrObj[0]);//для тп более 1гопланируемого и 1гопланируемого
                        listchild.Add(arrObj[0]);
                        listchild2.Add(arrObj[0]);
                        #endregion
                        // bbD records that a separate supplementary title document was written, so
                        // that it can be opened after the main file is saved.
                        bool bbD = false;
                        // For a building, the child lists are rebuilt from the whole project
                        // rather than from arrObj. Every project object other than the selected
                        // building becomes a child, and the building itself stays the sole parent.
                        if (arrObj[0].objType == aldeLia.ALLObjectType.otBuilding)//Формируется разделы при формировании технического плана 1 объекта
                        {
                            listchild.Clear();
                            listchild2.Clear();
                            // Objects are compared by Id, so the selected building is skipped even
                            // if the list returns a different instance of it.
                            ALLObjectInfoItem[] dt = arrObj[0].Project.GetObjectList(true);
                            int ktt = 0;
                            foreach (var item in dt)
                            {
                                if (((item.Id != arrObj[0].Id)))
                                {
                                    ktt++;
                                    // Each child gets a numbered label that is used as a heading
                                    // suffix in its per-object sections. For example, the second
                                    // non-selected object yields " (№2 " + objTypeStr + ")". The
                                    // label is written onto the item object itself.
                                    item.oksEONNUM = " (№" + ktt.ToString() + " " + item.objTypeStr + ")";
                                    listchild.Add(item);//для тп более 1гопланируемого и 1гопланируемого
                                    listchild2.Add(item);
                                }
                            }
                        }
                        // Title page (Tabl1). It is printed before both layouts and always uses
                        // listparent, which holds only arrObj[0].
                        if (_mp.Tabl1) //Титульный лист
                        {
                            f.ShowText("Титульный лист");     
                            PaVieww = true;
                            // The linked subjects of the first object's parent file are fetched in
                            // both modes, but they are only used in the DOCX branch to decide
                            // whether a supplementary title document is needed.
                            ALLLinkFileSubject[] link = ALLLinkFileSubject.GetList(listparent[0].FileParent);//(лист + 1) Записка - Разъясннение
                            if (html)
                            {
                                // In HTML mode the printer's HTMLFile result becomes a page. The
                                // value 876 is passed through unchanged in both modes.
                                html_file.AddPage(DOCX_PrintTitulBuilding<HTMLFile>(document, listparent.ToArray(), _mp, 876, exec, dateend), insertbreak);
                            }
                            else
                            {
                                // In DOCX mode the title is written into document, and the
                                // returned Paragraph is kept in newParagraph.
                                newParagraph = DOCX_PrintTitulBuilding<Paragraph>(document, listparent.ToArray(), _mp, 876, exec, dateend);
                                if (link.Length != 0)
                                {
                                    // The supplementary file name is the chosen name plus a
                                    // suffix. For Plan.docx it becomes
                                    // Plan.docx_титульный_доп.docx, and it is saved immediately,
                                    // independent of the main document.
                                    DocX document_titul = DocX.Create(sdlg.FileName + "_титульный_доп.docx");
                                    DOCX_PrintTitulDOP(document_titul, listparent.ToArray());
                                    document_titul.Save();
                                    bbD = true;
                                }
                            }
                            PaVieww = true;
                            f.Hide();
                        }
                        // ShowZVNRZU is true right after a drawing section (Tabl10 to Tabl12).
                        // While it is true, the next text section always gets a section break,
                        // even when insertbreak is false, and consecutive drawings skip the extra
                        // break.
                        bool ShowZVNRZU = false;

                        // Building layout. Project-level sections come first: input data, geodesic
                        // data, characteristics of the building, conclusion, a position scheme of
                        // all children, and the appendix. Only after these does the per-child loop
                        // print each child's sections in order.
                        if (arrObj[0].objType == aldeLia.ALLObjectType.otBuilding)//Формирование всех планов для 1 объекта
                        {
                            //Новый раздел
                            if (_mp.Tabl3)//исх данные
                            {
                                f.ShowText("Исходные данные");

                                // Text sections get a break only when something was printed before
                                // and the caller asked for breaks.
                                if (PaVieww && insertbreak)
                                    document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // The project-level input data receives the building as the
                                    // parent and all other project objects as children, with an
                                    // empty suffix.
                                    html_file.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, listparent.ToArray(),listchild.ToArray(),_cb, _mp, Lcount, dateend, ""), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding<bool>(document, listparent.ToArray(),listchild.ToArray(), _cb, _mp, Lcount, dateend, "");
                                }
                                PaVieww = true;
                                f.Hide();
                            }
                            if (_mp.Tabl4)//геод обоснование
                            {
                                if (PaVieww && insertbreak)
                                    document.InsertSectionBreak(true, true);
                                f.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                if (html)
                                {
                                    html_file.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, listparent.ToArray(),listchild.ToArray(), _cb, _mp, Lcount, dateend, ""), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding2<bool>(document, listparent.ToArray(),listchild.ToArray(), _cb, _mp, Lcount, dateend, "");
                                }
                                PaVieww = true;
                                f.Hide();
                            }
                            // Characteristics of the building use arrObj[0], which is the same
                            // object as listparent[0].
                            if (_mp.Tabl6) //Характеристика здания
                            {
                                f.ShowText("Характеристики здания");
                                if (PaVieww && insertbreak)
                                    document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    html_file.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, arrObj[0], _cb, _mp, Lcount, ""), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintChangeZuDataMP<bool>(document, arrObj[0], _cb, _mp, Lcount, "");
                                }
                                PaVieww = true;
                                f.Hide();
                            }

                            // The conclusion is printed only at project level in this layout, and
                            // it takes its sro value from the EditTarget dialog.
                            if (_mp.Tabl9)// зключение
                            {
                                f.ShowText("Заключение кадастрового инженера");
                                if (PaVieww && insertbreak)
                                    document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    html_file.AddPage(DOCX_PrintRelizDataMP<HTMLFile>(document, listparent.ToArray(), _cb, _mp, Lcount, exec, edTarget.sro), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintRelizDataMP<bool>(document, listparent.ToArray(), _cb, _mp, Lcount, exec, edTarget.sro);
                                }
                                PaVieww = true;
                                f.Hide();
                            }
                            // The project-level position scheme draws all children on one sheet.
                            // It passes 0 where the per-child calls pass Lcountss.
                            if (_mp.Tabl11)// чертеж контура
                            {
                                bool SHORTPTA = true;

                                // ShowZVNRZU is still false at this point, so a break is always
                                // inserted here, regardless of PaVieww and insertbreak.
                                if (!ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                PaVieww = true;
                                ShowZVNRZU = true;
                                if (!_mp.ZuOther)
                                {
                                    DOCX_PrintPositionDataMPConstruction(false, html, html_file, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", listchild.ToArray(), _cb, _mp, 0, Lcount, path, 1, true, true, SHORTPTA, insertbreak, "");
                                }
                            }
                            // In this layout the appendix is printed before the per-child loop, so
                            // it comes ahead of the children's sections in the document. Clearing
                            // ShowZVNRZU afterwards means the next text section falls back to the
                            // plain insertbreak rule.
                            if (_mp.Tabl14)// ПРИЛОЖЕНИЕ
                            {
                                f.ShowText("Приложение");
                                // A break follows either when breaks are requested and something
                                // precedes, or when a drawing was just printed.
                                if ((PaVieww && insertbreak) || ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                DOCX_PrintPSBuilding<bool>(document, listparent.ToArray(), _cb, _mp, Lcount, dateend); //передача Document, массива объектов, выбранных в чеклисте, вкладки, количества листов
                                PaVieww = true;
                                ShowZVNRZU = false;
                                f.Hide();
                            }
                            #region обычные планы
                            // Per-child block. For each project object other than the selected
                            // building, the chosen sections are printed in Tabl order, each with
                            // the object's numbered label as the heading suffix. If the project
                            // has no other objects, this loop prints nothing.
                            foreach (var objhjk in listchild2)
                            {

                                // The input data here covers the single child only and passes null
                                // for the children list, unlike the project-level call.
                                if (_mp.Tabl3)//исх данные
                                {
                                    f.ShowText("Исходные данные");
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, new ALLObjectInfoItem[] { objhjk }, null, _cb, _mp, Lcount, dateend, objhjk.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintInputDataBuilding<bool>(document, new ALLObjectInfoItem[] { objhjk },null, _cb, _mp, Lcount, dateend, objhjk.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                if (_mp.Tabl4)//геод обоснование
                                {
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    f.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, new ALLObjectInfoItem[] { objhjk }, null, _cb, _mp, Lcount, dateend, objhjk.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintInputDataBuilding2<bool>(document, new ALLObjectInfoItem[] { objhjk },null, _cb, _mp, Lcount, dateend, objhjk.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                // The location description (Tabl5), the parts section (Tabl7), the
                                // premises section (Tabl8) and the drawings (Tabl10, Tabl12,
                                // Tabl13) are printed only per child in this layout. Tabl11 is
                                // printed both at project level and per child.
                                if (_mp.Tabl5)//mesto pol
                                {
                                    f.ShowText("Описание местоположения здания на земельном участке");
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintNewZuDataMP<HTMLFile>(document, objhjk, _cb, _mp, Lcount, objhjk.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintNewZuDataMP<bool>(document, objhjk, _cb, _mp, Lcount, objhjk.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                if (_mp.Tabl6)
                                {
                                    f.ShowText("Характеристики здания");
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, objhjk, _cb, _mp, Lcount,
                                            objhjk.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintChangeZuDataMP<bool>(document, objhjk, _cb, _mp, Lcount,
                                            objhjk.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                if (_mp.Tabl7)
                                {
                                    f.ShowText("Сведения об образуемых частях здания");
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintEnableDataMP<HTMLFile>(document, new ALLObjectInfoItem[]{ objhjk }, _cb, _mp, Lcount, objhjk.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintEnableDataMP<bool>(document, new ALLObjectInfoItem[]{ objhjk }, _cb, _mp, Lcount, objhjk.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                // The premises printer takes html and html_file itself, so it adds
                                // its own pages in HTML mode instead of returning one.
                                if (_mp.Tabl8)
                                {
                                    f.ShowText("Характеристики помещений");
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    DOCX_PrintChangeZuFlatDataMP(html, html_file, document, new ALLObjectInfoItem[]{ objhjk }, _cb, _mp, Lcount, insertbreak, objhjk.oksEONNUM);
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                    f.Hide();
                                }
                                // Lcountss is Lcount plus one for each of Tabl10, Tabl11 and
                                // Tabl12, but it is reset to 0 when Tabl12 is off. For example,
                                // Lcount 3 with all three set gives 6. With Tabl12 cleared it
                                // gives 0, whatever the other flags are.
                                int Lcountss = 0;
                                if (_mp.Tabl10) Lcountss++;
                                if (_mp.Tabl11) Lcountss++;
                                if (_mp.Tabl12) Lcountss++;
                                Lcountss = Lcountss + Lcount;
                                if (!_mp.Tabl12) Lcountss = 0;
                                if (_mp.Tabl10)// чертеж контура
                                {
                                    // edgetatl is true only when the geodesic scheme is the last
                                    // drawing-type section, meaning none of Tabl11 to Tabl14 is
                                    // selected.
                                    bool edgetatl = false;
                                    if (!_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl14) edgetatl = true;
                                    // Drawing sections break whenever anything precedes them,
                                    // ignoring insertbreak. Setting ShowZVNRZU afterwards forces a
                                    // break before the next text section.
                                    if (PaVieww)
                                        document.InsertSectionBreak(true, true);
                                    PaVieww = true;
                                    ShowZVNRZU = true;
                                    // With ZuOther set, the flags and the break are still applied
                                    // but no drawing is printed.
                                    if (!_mp.ZuOther)
                                    {
                                        // Construction objects use the construction variant of the
                                        // geodesic scheme; all other types use the general one.
                                        // The value 1 is passed where the position and contour
                                        // calls pass Lcountss.
                                        if (objhjk.objType == aldeLia.ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, html_file, document, "", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, objhjk.oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, html_file, document, "", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, objhjk.oksEONNUM);

                                    }
                                }

                                if (_mp.Tabl11)// чертеж контура
                                {
                                    // SHORTPTA is true only when the position scheme is followed
                                    // by none of Tabl12, Tabl13 and Tabl14.
                                    bool SHORTPTA = false;
                                    if (!_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl14) SHORTPTA = true;
                                    // A position scheme right after another drawing does not add a
                                    // break here, because ShowZVNRZU is already true.
                                    if (PaVieww && !ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    PaVieww = true;
                                    ShowZVNRZU = true;
                                    if (!_mp.ZuOther)
                                    {
                                        // Land parcels get the plain position scheme without a
                                        // title. Every other object type gets the construction
                                        // variant with the fixed title text.
                                        if (objhjk.objType != aldeLia.ALLObjectType.otParcel)
                                            DOCX_PrintPositionDataMPConstruction(false, html, html_file, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcountss, Lcount, path, 1, true, true, SHORTPTA, insertbreak, objhjk.oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMP(html, html_file, document, "", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcountss, Lcount, path, 1, true, true, SHORTPTA, insertbreak, objhjk.oksEONNUM);

                                    }
                                }

                                if (_mp.Tabl12)// чертеж контура
                                {
                                    // SOTT is true whichever Tabl13 and Tabl14 flags are set.
                                    bool SOTT = true;
                                    if (!_mp.Tabl13 && !_mp.Tabl14) SOTT = true;

                                    if (PaVieww && !ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    PaVieww = true;
                                    ShowZVNRZU = true;
                                    if (!_mp.ZuOther)
                                    {
                                        if (objhjk.objType != aldeLia.ALLObjectType.otParcel)
                                            DOCX_PrintPlanDataMPConstruction(false, html, html_file, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcountss, Lcount, path, 1, true, true, SOTT, insertbreak, objhjk.oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMP(html, html_file, document, "", new ALLObjectInfoItem[] { objhjk }, _cb, _mp, Lcountss, Lcount, path, 1, true, true, SOTT, insertbreak, objhjk.oksEONNUM);
                                    }
                                }

                                // Floor plans (Tabl13). For every floor-plan position mark of the
                                // object, one page is printed for each matching .jpg plan file.
                                if (_mp.Tabl13)// план этажа
                                {
                                    kiCommonType.ALLObjectInfoItem drfg = objhjk;
                                    #region полицатметка
                                    //Получаем список всех отметок о пол. для данного объекта
                                    kiCommonType.AllPositionInObject[] listap = kiCommonType.AllPositionInObject.GetPositionInObject(drfg.Id, kiCommonType.ALLTypePositionInObject.PlanFloor);

                                    foreach (kiCommonType.AllPositionInObject item in listap)//создание всех картинок для аттача в документ
                                    {
                                        #region Получение пути для сох
                                        // The folder check runs on the project's file folder,
                                        // while the plan images are looked up under path, the
                                        // document directory.
                                        string dlg = drfg.FileParent.flDir;   //папка проекта
                                        kiCommonType.ALLDocInfoItem.CheckDirectoryAuto(dlg); //проверка на создание

                                        string[] filie = kiCommonType.ALLDocInfoItem.GetPlanFiles(path, item.Id, "*.jpg");
                                        #endregion

                                        if (filie.Length != 0)
                                        {
                                            // countpH is true only for the first file of each
                                            // mark, and NoEnablePAgeDoc is true only for the last.
                                            // With three files, the first gets countpH true, and
                                            // only the third gets NoEnablePAgeDoc true.
                                            bool countpH = true;
                                            int kkcounte = 0;
                                            foreach (var itemsd in filie)
                                            {
                                                kkcounte++;
                                                bool NoEnablePAgeDoc = false;
                                                if (kkcounte == filie.Count())
                                                    NoEnablePAgeDoc = true;
                                                f.ShowText("План этажа");
                                                // Names containing ".PDF" in any letter case are not
                                                // printed. They still advance the counter and clear
                                                // countpH, so a leading skipped file leaves countpH
                                                // false for the next one.
                                                if (!itemsd.ToUpper().Contains(".PDF"))
                                                {

                                                    // Every printed floor plan gets its own break
                                                    // whenever anything precedes it, ignoring
                                                    // insertbreak.
                                                    if (PaVieww)
                                                        document.InsertSectionBreak(true, true);
                                                    if (html)
                                                    {
                                                        html_file.AddPage(DOCX_PrintPlanPositionBuild<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { drfg }, _cb, _mp, Lcount, path, itemsd, countpH, true, true, NoEnablePAgeDoc, objhjk.oksEONNUM), insertbreak);
                                                    }
                                                    else
                                                    {
                                                        DOCX_PrintPlanPositionBuild<bool>(document, new kiCommonType.ALLObjectInfoItem[] { drfg }, _cb, _mp, Lcount, path, itemsd, countpH, true, true, NoEnablePAgeDoc, objhjk.oksEONNUM);
                                                    }
                                                    PaVieww = true;

                                                }
                                                countpH = false;
                                                f.Hide();
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                            #endregion
                        }
                        else//DETAILS
                        {

                            // Layout for other object types. The selected objects are used as
                            // given, and the suffix is whatever oksEONNUM the first object already
                            // carries, because labels are only assigned in the building layout.
                            if (_mp.Tabl3)//Исх данные
                            {
                                f.ShowText("Исходные данные");
                                if ((PaVieww && insertbreak) || ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    // All selected objects go to a single input-data section, with
                                    // null children.
                                    html_file.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, arrObj, null, _cb, _mp, Lcount, dateend, arrObj[0].oksEONNUM), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding<bool>(document, arrObj,null, _cb, _mp, Lcount, dateend, arrObj[0].oksEONNUM);
                                }
                                PaVieww = true;
                                ShowZVNRZU = false;
                                f.Hide();
                            }
                            if (_mp.Tabl4)//геод обоснование
                            {
                                if ((PaVieww && insertbreak) || ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                f.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                if (html)
                                {
                                    html_file.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, arrObj, null, _cb, _mp, Lcount, dateend, arrObj[0].oksEONNUM), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding2<bool>(document, arrObj,null, _cb, _mp, Lcount, dateend, arrObj[0].oksEONNUM);
                                }
                                PaVieww = true;
                                ShowZVNRZU = false;
                                f.Hide();
                            }
                            // The location description (Tabl5) is printed once per selected
                            // object. Each one gets a break by the usual rule and uses the first
                            // object's label as its suffix.
                            if (_mp.Tabl5)//mesto pol
                            {
                                f.ShowText("Описание местоположения здания на земельном участке");
                                foreach (var item in arrObj)
                                {

                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintNewZuDataMP<HTMLFile>(document, item, _cb, _mp, Lcount, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintNewZuDataMP<bool>(document, item, _cb, _mp, Lcount, arrObj[0].oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                }
                                f.Hide();
                            }
                            if (_mp.Tabl6)
                            {
                                f.ShowText("Характеристики здания");
                                // Characteristics are printed per object, and unlike Tabl5 and
                                // Tabl7, each one uses that object's own label.
                                foreach (var item in arrObj)
                                {
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, item, _cb, _mp, Lcount, item.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintChangeZuDataMP<bool>(document, item, _cb, _mp, Lcount, item.oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                }
                                f.Hide();
                            }
                            if (_mp.Tabl7)
                            {
                                f.ShowText("Сведения об образуемых частях здания");
                                foreach (var item in arrObj)
                                {
                                    if ((PaVieww && insertbreak) || ShowZVNRZU)
                                        document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        html_file.AddPage(DOCX_PrintEnableDataMP<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { item }, _cb, _mp, Lcount, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintEnableDataMP<bool>(document, new kiCommonType.ALLObjectInfoItem[] { item }, _cb, _mp, Lcount, arrObj[0].oksEONNUM);
                                    }
                                    PaVieww = true;
                                    ShowZVNRZU = false;
                                }
                                f.Hide();
                            }
                            if (_mp.Tabl8)
                            {
                                f.ShowText("Характеристики помещений");
                                foreach (var item in arrObj)
                                {
                                    // Objects without child objects get no premises section and no
                                    // break, so PaVieww and ShowZVNRZU stay as they were.
                                    var flatsch = item.GetChildList(true);
                                    if (flatsch.Length != 0)
                                    {
                                        if ((PaVieww && insertbreak) || ShowZVNRZU)
                                            document.InsertSectionBreak(true, true);
                                        DOCX_PrintChangeZuFlatDataMP(html, html_file, document, new kiCommonType.ALLObjectInfoItem[] { item }, _cb, _mp, Lcount, insertbreak, item.oksEONNUM);
                                        PaVieww = true;
                                        ShowZVNRZU = false;
                                    }
                                }
                                f.Hide();
                            }
                            // A single conclusion covers all selected objects.
                            if (_mp.Tabl9)//реализация
                            {
                                f.ShowText("Заключение кадастрового инженера");
                                if ((PaVieww && insertbreak) || ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    html_file.AddPage(DOCX_PrintRelizDataMP<HTMLFile>(document, arrObj, _cb, _mp, Lcount, exec, edTarget.sro), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintRelizDataMP<bool>(document, arrObj, _cb, _mp, Lcount, exec, edTarget.sro);
                                }

                                PaVieww = true;
                                ShowZVNRZU = false;
                                f.Hide();
                            }
                            // Lcounts follows the same rule as Lcountss in the building layout:
                            // Lcount plus the selected drawing flags, or 0 when Tabl12 is off.
                            int Lcounts = 0;
                            if (_mp.Tabl10) Lcounts++;
                            if (_mp.Tabl11) Lcounts++;
                            if (_mp.Tabl12) Lcounts++;
                            Lcounts = Lcounts + Lcount;
                            if (!_mp.Tabl12) Lcounts = 0;
                            if (_mp.Tabl10)// чертеж контура
                            {
                                bool edgetatl = false;
                                if (!_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl14) edgetatl = true;
                                if (PaVieww)
                                    document.InsertSectionBreak(true, true);
                                PaVieww = true;
                                ShowZVNRZU = true;
                                if (!_mp.ZuOther)
                                {
                                    // With more than one object, the user chooses between one
                                    // combined geodesic scheme and one scheme per object. With a
                                    // single object, no question is asked.
                                    if (arrObj.Length > 1)
                                    {
                                        // On Yes, the combined scheme's variant is chosen from the
                                        // first object's type only.
                                        if (MessageBox.Show("Выводить все объекты на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            if (arrObj[0].objType == aldeLia.ALLObjectType.otConstruction)
                                                DOCX_PrintGeoBuildingDataMPConstruction(html, html_file, document, "", arrObj, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintGeoBuildingDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // Per-object schemes are printed one after another
                                            // with no break inserted here, and each one gets the
                                            // first object's label as its suffix.
                                            foreach (var subitem in arrObj)
                                            {
                                                // The type choice comes from each subitem's own type,
                                                // as in the contour loop below.
                                                if (subitem.objType == aldeLia.ALLObjectType.otConstruction)
                                                    DOCX_PrintGeoBuildingDataMPConstruction(html, html_file, document, "", new kiCommonType.ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintGeoBuildingDataMP(html, html_file, document, "", new kiCommonType.ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else
                                        if (arrObj[0].objType == aldeLia.ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, html_file, document, "", arrObj, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcount, 1, path, 1, true, true, edgetatl, insertbreak, arrObj[0].oksEONNUM);

                                }
                            }
                            // The position schemes follow the same break and flag rules as in the
                            // building layout. For several objects, the user is asked whether to
                            // combine them.
                            if (_mp.Tabl11)// чертеж контура
                            {
                                bool SHORTPTA = false;
                                if (!_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl14) SHORTPTA = true;
                                if (PaVieww && !ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                PaVieww = true;
                                ShowZVNRZU = true;
                                if (!_mp.ZuOther)
                                {
                                    if (arrObj.Length > 1)
                                    {
                                        if (MessageBox.Show("Выводить все объекты на одной схеме расположения?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // On Yes, the first object's type decides between the
                                            // parcel and construction variants for the whole
                                            // combined scheme.
                                            if (arrObj[0].objType == aldeLia.ALLObjectType.otParcel)
                                                DOCX_PrintPositionDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintPositionDataMPConstruction(false, html, html_file, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            foreach (var subitem in arrObj)
                                            {

                                                // On No, each object's own type picks the variant,
                                                // but the suffix is still the first object's label.
                                                if (subitem.objType == aldeLia.ALLObjectType.otParcel)
                                                    DOCX_PrintPositionDataMP(html, html_file, document, "", new kiCommonType.ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintPositionDataMPConstruction(false, html, html_file, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", new ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else
                                        if (arrObj[0].objType == aldeLia.ALLObjectType.otParcel)
                                            DOCX_PrintPositionDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, html_file, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SHORTPTA, insertbreak, arrObj[0].oksEONNUM);
                                }
                            }

                            // The contour drawings follow the same pattern: one combined drawing
                            // or one per object, with the variant chosen by type.
                            if (_mp.Tabl12)// чертеж контура
                            {
                                bool SOTT = true;
                                if (!_mp.Tabl13 && !_mp.Tabl14) SOTT = true;

                                if (PaVieww && !ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                PaVieww = true;
                                ShowZVNRZU = true;

                                if (!_mp.ZuOther)
                                {
                                    if (arrObj.Length > 1)
                                    {
                                        if (MessageBox.Show("Выводить все объекты на одном чертеже?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            if (arrObj[0].objType == aldeLia.ALLObjectType.otParcel)
                                                DOCX_PrintPlanDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);
                                            else
                                                DOCX_PrintPlanDataMPConstruction(false, html, html_file, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // obb counts the drawings printed so far, so the loop
                                            // can tell when it reaches the last one.
                                            int obb = 0;
                                            foreach (var subitem in arrObj)
                                            {
                                                obb++;
                                                if (subitem.objType == aldeLia.ALLObjectType.otParcel)
                                                    DOCX_PrintPlanDataMP(html, html_file, document, "", new ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);
                                                else
                                                    DOCX_PrintPlanDataMPConstruction(false, html, html_file, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", new ALLObjectInfoItem[] { subitem }, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);
                                                // A break follows every per-object contour drawing
                                                // except the last. With three objects, breaks come
                                                // after the first and the second. After the last
                                                // drawing, the next section handles the break
                                                // through ShowZVNRZU.
                                                if (obb == arrObj.Length)
                                                {
                                                }
                                                else
                                                {
                                                    document.InsertSectionBreak(true, true);
                                                }
                                            }
                                        }
                                    }
                                    else
                                        if (arrObj[0].objType == aldeLia.ALLObjectType.otParcel)
                                            DOCX_PrintPlanDataMP(html, html_file, document, "", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, html_file, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", arrObj, _cb, _mp, Lcounts, Lcount, path, 1, true, true, SOTT, insertbreak, arrObj[0].oksEONNUM);

                                }
                            }
                            // Floor plans for every selected object. The mark lookup, file
                            // skipping and countpH/NoEnablePAgeDoc rules are the same as in the
                            // building layout, with the first object's label as the suffix.
                            if (_mp.Tabl13)// план этажа
                            {
                                foreach (kiCommonType.ALLObjectInfoItem item2 in arrObj)
                                {

                                    #region полицатметка
                                    //Получаем список всех отметок о пол. для данного объекта
                                    kiCommonType.AllPositionInObject[] listap =
                                        kiCommonType.AllPositionInObject.GetPositionInObject(item2.Id,
                                        kiCommonType.ALLTypePositionInObject.PlanFloor);

                                    foreach (kiCommonType.AllPositionInObject item in listap)//создание всех картинок для аттача в документ
                                    {
                                        #region Получение пути для сох
                                        string dlg = item2.FileParent.flDir;   //папка проекта
                                        kiCommonType.ALLDocInfoItem.CheckDirectoryAuto(dlg); //проверка на создание

                                        string[] filie = kiCommonType.ALLDocInfoItem.GetPlanFiles(path, item.Id, "*.jpg");
                                        #endregion

                                        if (filie.Length != 0)
                                        {
                                            bool countpH = true;
                                            int kkcounte = 0;
                                            foreach (var itemsd in filie)
                                            {
                                                kkcounte++;
                                                bool NoEnablePAgeDoc = false;
                                                if (kkcounte == filie.Count())
                                                    NoEnablePAgeDoc = true;
                                                f.ShowText("План этажа");
                                                if (!itemsd.ToUpper().Contains(".PDF"))
                                                {

                                                    if (PaVieww)
                                                        document.InsertSectionBreak(true, true);
                                                    if (html)
                                                    {
                                                        html_file.AddPage(DOCX_PrintPlanPositionBuild<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { item2 }, _cb, _mp, Lcount, path, itemsd, countpH, true, true, NoEnablePAgeDoc, arrObj[0].oksEONNUM), insertbreak);
                                                    }
                                                    else
                                                    {
                                                        DOCX_PrintPlanPositionBuild<bool>(document, new kiCommonType.ALLObjectInfoItem[] { item2 }, _cb, _mp, Lcount, path, itemsd, countpH, true, true, NoEnablePAgeDoc, arrObj[0].oksEONNUM);
                                                    }
                                                    PaVieww = true;

                                                }
                                                countpH = false;
                                                f.Hide();
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                            // In this layout the appendix is the last section, printed after all
                            // drawings. It breaks by the same rule as text sections.
                            if (_mp.Tabl14)// ПРИЛОЖЕНИЕ
                            {
                                f.ShowText("Приложение");
                                if ((PaVieww && insertbreak) || ShowZVNRZU)
                                    document.InsertSectionBreak(true, true);
                                DOCX_PrintPSBuilding<bool>(document, arrObj, _cb, _mp, Lcount, dateend); //передача Document, массива объектов, выбранных в чеклисте, вкладки, количества листов
                                PaVieww = true;
                                f.Hide();
                            }
                        }
                        // In DOCX mode the document is saved, then opened through its file
                        // association. The supplementary title document is opened first, if one
                        // was written.
                        if (!html)
                        {
                            document.MarginLeft = 60.472443f;
                            document.MarginRight = 37.795277f;
                            document.MarginTop = 56.692917f;
                            document.MarginBottom = 22.677166f;
                            document.Save();

                            if (bbD)//Если есть доп лист, то
                                System.Diagnostics.Process.Start(sdlg.FileName + "_титульный_доп.docx");

                            System.Diagnostics.Process.Start(sdlg.FileName);
                        }
                        else
                        {
                            // In HTML mode the DOCX document is never saved. The pages go to a
                            // file with a fixed name in the document directory, not to the name
                            // chosen in the save dialog.
                            html_file.SaveHTML(path + "\\Технический план.html", "Технический план");
                        }
                        // The waiting form is closed here on success and again in finally.
                        f.Close();
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any failure while building, saving or opening the files is shown as a
                    // message with the exception text. The DOCX is only written at Save, so a
                    // failure before that point leaves no main file.
                    f.Hide();
                    MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The finally block closes the waiting form on every path out of the try
                    // block, including a cancelled save dialog.
                    f.Close();
                }
            }
        }
    }
}
