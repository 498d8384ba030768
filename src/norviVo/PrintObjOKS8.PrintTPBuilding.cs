/*
 * Builds a technical plan for the selected objects, once the user confirms a template dialog and
 * picks a save path. The output is a DOCX file, or HTML pages when html is true. The Tabl1 to
 * Tabl14 flags of _mp choose the sections, which are written in a fixed order by the DOCX_Print*
 * writers of this partial class; most writers receive the shared DocX document, the checklist, _mp
 * and a section number. If the first object is of type otOneObject, the other objects of its
 * project are printed one after another, each with a numbered label; otherwise the selected array
 * itself is printed. The local flags sectionSet and nonewpage carry state between sections and
 * decide where section breaks go, while the shared fields _project, mpfile, _points and _segments
 * are set or cleared at the start of every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Schema;
using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        ///<summary>
        /// Печать техплана здания в файл DOCX
        ///</summary>
        public void PrintTPBuildingDOCX(kiCommonType.ALLObjectInfoItem[] arrObj, kiCommonType.OKSSostavTP _mp,
            CheckedListBox _cb, kiCommonType.itUserItem exec, DateTime dateend, bool html, bool insertbreak)
        {
            // The template editing dialog is set up with the selected objects before any argument
            // checks. Everything else runs only when the user closes it with OK; otherwise the
            // method returns with nothing printed.
            kiCommonType.EditTarget editTarget = new kiCommonType.EditTarget();
            editTarget.Init(arrObj);
            //редактирование шаблонов
            
            if (editTarget.ShowDialog() == DialogResult.OK)
            {
                // SaveFormula runs as soon as the dialog is confirmed, before the null and empty
                // checks below. So it also runs on a call that then throws or returns early.
                this.SaveFormula();
                // These checks sit outside the try block, so the exceptions thrown here reach the
                // caller directly instead of being turned into the message box shown in the catch.
                if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
                // Because of the Length > 0 guard, an empty array passes this check and is handled
                // by the return on the next line. A non-empty array must have a project on its
                // first element.
                if (arrObj.Length > 0 && arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
                // An empty selection ends here, after the dialog and SaveFormula but before the
                // save dialog or progress window appear.
                if (arrObj.Length == 0) return;
                // _project is a field shared by the partial class, so each call replaces it with
                // one built from the first object's project file id and project id. The other
                // selected objects do not affect it.
                _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
                //ID МП
                var mpfile_num = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                // The points lookup for the project's file is kept in the shared mpfile field,
                // replacing whatever a previous call left there.
                mpfile = mpfile_num;
                // The shared _points and _segments collections are emptied so that geometry
                // gathered during an earlier print cannot leak into this document.
                _points.Clear();
                _segments.Clear();
                // The progress window is created before the try so that both the catch and the
                // finally block can reach it and close it on every path.
                kiCommonType.allWaitNoBorder ww = new kiCommonType.allWaitNoBorder();
                try
                {
                    //каталог печати документов проекта
                    string dir = arrObj[0].Project.File.GetDocDir(false);
                    // The project's document directory is checked before it is used as the
                    // dialog's start folder, as the default file location, and later as the folder
                    // searched for floor plan images and the HTML output folder.
                    kiCommonType.ALLDocInfoItem.CheckDirectory(dir);
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.InitialDirectory = dir;
                    saveFileDialog1.Filter = "*.docx|*.docx";
                    // The default name joins the folder, a fixed prefix and the current local time
                    // formatted as day_month_year_hour_minute_second on a 24-hour clock. Two
                    // prints started in different seconds therefore get different default names.
                    saveFileDialog1.FileName = dir + "\\Технический_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                    // If the user cancels here, nothing is created or written. The finally block
                    // still closes the progress window.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The DOCX is created for the chosen path. Every writer below adds to this
                        // same object, and it is only written to disk by the Save call near the
                        // end, and only in DOCX mode.
                        Novacode.DocX document = Novacode.DocX.Create(saveFileDialog1.FileName);
                        // Both the DocX document and the HTML page collector always exist,
                        // whatever the html flag says. The writers receive the document in both
                        // modes, and HTML pages are added to htmlFile only when html is true.
                        HTMLFile htmlFile = new HTMLFile();
                        htmlFile.New();
                        // sectionNo starts at 1 and grows by one for each of Tabl1 and Tabl2 that
                        // is enabled. Both on gives 3, only one of them gives 2, neither gives 1.
                        // The same value is handed to every section writer.
                        int sectionNo = 1;
                        if (_mp.Tabl1) sectionNo++;
                        if (_mp.Tabl2) sectionNo++;

                        // The four page margins are set here and set again to the same values just
                        // before Save.
                        document.MarginLeft = 60.472443f;
                        document.MarginRight = 37.795277f;
                        document.MarginTop = 56.692917f;
                        document.MarginBottom = 22.677166f;
                        // In DOCX mode this holds the title page writer's result.
                        Novacode.Paragraph paragraph = null;
                        // sectionSet becomes true once any section has been written. Later
                        // sections insert a section break before themselves only when it is set,
                        // most of them only when insertbreak is also true, so no break is added
                        // ahead of the first section.
                        bool sectionSet = false;//не первый поставили

                        // All four lists start with the first selected object. listEON keeps only
                        // that object and is what the title page, input data, conclusion and
                        // appendix writers receive in the one-object branch.
                        List<kiCommonType.ALLObjectInfoItem> listFlat = new List<kiCommonType.ALLObjectInfoItem>();
                        List<kiCommonType.ALLObjectInfoItem> listObj = new List<kiCommonType.ALLObjectInfoItem>();
                        List<kiCommonType.ALLObjectInfoItem> listObjParent = new List<kiCommonType.ALLObjectInfoItem>();
                        List<kiCommonType.ALLObjectInfoItem> listEON = new List<kiCommonType.ALLObjectInfoItem>();
                        //первый объект
                        listEON.Add(arrObj[0]);
                        listFlat.Add(arrObj[0]);
                        listObj.Add(arrObj[0]);
                        listObjParent.Add(arrObj[0]);

                        //формируем списки
                        if (arrObj[0].objType == ALLObjectType.otOneObject)
                        {
                            // For otOneObject the two object lists are emptied and refilled with
                            // every other object of the same project, compared by Id. The selected
                            // object itself therefore stays only in listEON and listFlat.
                            listObj.Clear(); listObjParent.Clear();
                            kiCommonType.ALLObjectInfoItem[] ii = arrObj[0].Project.GetObjectList(true /*корректировка больших файлов*/);
                            // z numbers the other objects from 1 in the order the project returns
                            // them. The selected object is skipped and does not consume a number.
                            int z = 0;
                            foreach (kiCommonType.ALLObjectInfoItem item in ii)
                            {
                                if (item.Id != arrObj[0].Id)
                                {
                                    z++;
                                    // The label is written onto the object itself and later passed
                                    // to the writers as a suffix. For example, the third other
                                    // object, with objTypeStr T, gets " (№3 T)", including the
                                    // leading space.
                                    item.oksEONNUM = " (№" + z.ToString() + " " + item.objTypeStr + ")";
                                    listObj.Add(item);
                                    listObjParent.Add(item);
                                }
                            }
                        }

                        //титульный лист
                        bool listEONTableLD = false;
                        
                        // The title page is printed for the selected object only, in both
                        // branches. It is the only section that sets sectionSet without checking
                        // it first, so a break is never inserted before it.
                        if (_mp.Tabl1)
                        {
                            ww.ShowText("Титульный лист");
                            sectionSet = true;
                            // The link subjects of the object's parent file are fetched here. Only
                            // their count is used: in DOCX mode, a non-empty list produces a
                            // separate additional title document.
                            kiCommonType.ALLLinkFileSubject[] currLinkSublect =
                                 kiCommonType.ALLLinkFileSubject.GetList(listEON[0].FileParent);
                            if (html)
                            {
                                // The type argument of the generic writers picks what they hand
                                // back. With HTMLFile the result is a page appended through
                                // AddPage, which also receives insertbreak; with Paragraph or bool
                                // the writer works on the DocX document.
                                htmlFile.AddPage(DOCX_PrintTitulBuilding<HTMLFile>(document, listEON.ToArray(), _mp, 876, exec, dateend),
                                       insertbreak);
                            }
                            else
                            {
                                paragraph = DOCX_PrintTitulBuilding<Novacode.Paragraph>(document, listEON.ToArray(),
                                        _mp, 876, exec, dateend);
                                 if (currLinkSublect.Length > 0)
                                {
                                    // The additional document's name is the full chosen file name
                                    // with a suffix appended after the extension. So "plan.docx"
                                    // yields "plan.docx_титульный_доп.docx" next to it.
                                    Novacode.DocX document1 = Novacode.DocX.Create(saveFileDialog1.FileName + "_титульный_доп.docx");
                                    DOCX_PrintTitulDOP(document1, listEON.ToArray());
                                    // Unlike the main document, this one is saved immediately. It
                                    // therefore stays on disk even if a later section fails and
                                    // the main DOCX is never saved.
                                    document1.Save();
                                    // This flag makes the additional title document open alongside
                                    // the main one after the final save. It is only ever set in
                                    // DOCX mode.
                                    listEONTableLD = true;
                                }
                            }
                            sectionSet = true;
                            // Each section shows its caption in the progress window and hides the
                            // window when done. The window is only closed after saving or in
                            // finally.
                            ww.Hide();
                        }
                        //остальное
                        bool nonewpage = false;
                        // nonewpage starts false and becomes true after a drawing section (Tabl10,
                        // Tabl11, Tabl12). Text sections test (sectionSet && insertbreak) ||
                        // nonewpage, so a break after a drawing is forced even when insertbreak is
                        // false. Drawing sections test sectionSet && !nonewpage instead, so
                        // consecutive drawings are not separated by a break from here.
                        if (arrObj[0].objType == ALLObjectType.otOneObject)
                        {
                           
                            // In the one-object branch, the input data section is printed once for
                            // the selected object (listEON), with the other project objects
                            // (listObj) as the second list and no label.
                            if (_mp.Tabl3)
                            {
                                ww.ShowText("Исходные данные");
                                // The single & on two bools evaluates both sides but gives the
                                // same result as &&. A break is added only if something was
                                // already printed and the caller asked for breaks.
                                if (sectionSet & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, listEON.ToArray(), listObj.ToArray(),
                                            _cb, _mp, sectionNo, dateend, String.Empty), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding<bool>(document, listEON.ToArray(), listObj.ToArray(),
                                            _cb, _mp, sectionNo, dateend, String.Empty);
                                }
                                sectionSet = true;
                                ww.Hide();
                            }
                            // Unlike the other sections, the geodetic network section inserts its
                            // break before showing the progress caption. This does not change the
                            // document.
                            if (_mp.Tabl4)
                            {
                                if (sectionSet & insertbreak) document.InsertSectionBreak(true, true);
                                ww.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, listEON.ToArray(), listObj.ToArray(),
                                            _cb, _mp, sectionNo, dateend, String.Empty), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding2<bool>(document, listEON.ToArray(), listObj.ToArray(),
                                            _cb, _mp, sectionNo, dateend, String.Empty);
                                }
                                sectionSet = true;
                                ww.Hide();
                            }
                            // Building characteristics are printed here for the selected object
                            // with an empty label. The per-object loop below prints them again for
                            // each other project object with its own label.
                            if (_mp.Tabl6)
                            {
                                ww.ShowText("Характеристики здания");
                                if (sectionSet & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, arrObj[0],
                                            _cb, _mp, sectionNo, String.Empty), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintChangeZuDataMP<bool>(document, arrObj[0],
                                            _cb, _mp, sectionNo, String.Empty);
                                }
                                sectionSet = true;
                                ww.Hide();
                            }
                            // The cadastral engineer's conclusion is printed once, for the
                            // selected object. It receives the executor and the sro value taken
                            // from the template dialog.
                            if (_mp.Tabl9)
                            {
                                ww.ShowText("Заключение кадастрового инженера");
                                if (sectionSet & insertbreak) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintRelizDataMP<HTMLFile>(document, listEON.ToArray(),
                                            _cb, _mp, sectionNo, exec, editTarget.sro), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintRelizDataMP<bool>(document, listEON.ToArray(),
                                            _cb, _mp, sectionNo, exec, editTarget.sro);
                                }
                                sectionSet = true;
                                ww.Hide();
                            }

                            // None of the sections above change nonewpage, so the test below
                            // always inserts a break here, whether or not insertbreak is set.
                            // Afterwards nonewpage is true, which forces a break before the
                            // appendix.
                            if (_mp.Tabl11)
                            {
                                bool lastitem = true;
                                if (nonewpage == false)
                                {
                                    document.InsertSectionBreak(true, true);
                                    sectionSet = true; 
                                }
                                sectionSet = true;
                                nonewpage = true;
                                // With ZuOther set, the layout scheme is skipped, but the break
                                // above and both flags have already been set. The scheme covers
                                // all other project objects together, with a literal 0 in the
                                // position where the loop passes sectionNo2.
                                if (!_mp.ZuOther)
                                {
                                DOCX_PrintPositionDataMPConstruction(false, html, htmlFile, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", listObj.ToArray(),
                                       _cb, _mp, 0, sectionNo, dir, 1, true, true, lastitem, insertbreak, String.Empty);
                                }



                            }
                            // The appendix has no HTML form. It is always written into the DocX
                            // document, which is saved only in DOCX mode.
                            if (_mp.Tabl14)
                            {
                                ww.ShowText("Приложение");
                                if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                DOCX_PrintPSBuilding<bool>(document, listEON.ToArray(),
                                            _cb, _mp, sectionNo, dateend);
                                sectionSet = true;
                                // Resetting nonewpage means the next text section breaks only when
                                // sectionSet and insertbreak are both true.
                                nonewpage = false;
                                ww.Hide();
                            }
                            // Each other project object gets its own run of the enabled sections,
                            // in the same order and labelled with its oksEONNUM. The selected
                            // object is not in this list, so its sections are only the ones
                            // printed above.
                            foreach (kiCommonType.ALLObjectInfoItem itemobj in listObjParent)
                            {
                                // Per object, the input data section gets a one-element array
                                // holding that object, null in place of the object list, and the
                                // object's label.
                                if (_mp.Tabl3)
                                {
                                    ww.ShowText("Исходные данные");
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj }, null,
                                                _cb, _mp, sectionNo, dateend, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintInputDataBuilding<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj }, null,
                                                _cb, _mp, sectionNo, dateend, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }
                                if (_mp.Tabl4)
                                {
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    ww.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj }, null,
                                                _cb, _mp, sectionNo, dateend, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintInputDataBuilding2<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj }, null,
                                                _cb, _mp, sectionNo, dateend, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }
                                // The description of the building's location on the land plot
                                // appears only in the per-object run of this branch, not for the
                                // selected object itself.
                                if (_mp.Tabl5)
                                {
                                    ww.ShowText("Описание местоположения здания на земельном участке");
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintNewZuDataMP<HTMLFile>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintNewZuDataMP<bool>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }
                                if (_mp.Tabl6)
                                {
                                    ww.ShowText("Характеристики здания");
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintChangeZuDataMP<bool>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }
                                if (_mp.Tabl7)
                                {
                                    ww.ShowText("Сведения об образуемых частях здания");
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintEnableDataMP<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintEnableDataMP<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }
                                // The premises writer takes html, htmlFile and insertbreak itself,
                                // so it decides internally how its pages are added. It has no
                                // generic type argument.
                                if (_mp.Tabl8)
                                {
                                    ww.ShowText("Характеристики помещений");
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    DOCX_PrintChangeZuFlatDataMP(html, htmlFile, document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                              _cb, _mp, sectionNo, insertbreak, itemobj.oksEONNUM);
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                                }

                                    // sectionNo2 counts the enabled drawing sections Tabl10,
                                    // Tabl11 and Tabl12 on top of sectionNo, then drops to 0
                                    // unless Tabl12 is on. For example, sectionNo 3 with all three
                                    // on gives 6; with Tabl12 off it is 0. The result is the same
                                    // on every iteration.
                                    int sectionNo2 = 0;
                                    if (_mp.Tabl10) sectionNo2++;
                                    if (_mp.Tabl11) sectionNo2++;
                                    if (_mp.Tabl12) sectionNo2++;
                                    sectionNo2 = sectionNo2 + sectionNo;
                                    if (!_mp.Tabl12) sectionNo2 = 0;

                                    // lastitem is true only when no later section (Tabl11 to
                                    // Tabl14) follows this geodetic scheme. It is passed to the
                                    // writer along with insertbreak.
                                    if (_mp.Tabl10)
                                    {
                                        bool lastitem = false;
                                        if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                        // A drawing section breaks whenever something was printed
                                        // before it, ignoring insertbreak. It then marks nonewpage
                                        // so the next drawing does not add another break.
                                        if (sectionSet) document.InsertSectionBreak(true, true);
                                        sectionSet = true;
                                        nonewpage = true;
                                        // With ZuOther set, the scheme is not drawn, but the break
                                        // and both flags above have already been applied. Objects
                                        // of type otConstruction use the Construction writer, and
                                        // every other type uses the plain one.
                                        if (!_mp.ZuOther)
                                        {
                                        if (itemobj.objType == ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);

                                    }

                                }
                                    // If the geodetic scheme was just printed, nonewpage is true
                                    // and no break is added before the layout scheme. Otherwise a
                                    // break follows any earlier section.
                                    if (_mp.Tabl11)
                                    {
                                        bool lastitem = false;
                                        // lastitem is true when neither the contour drawing, the
                                        // floor plans nor the appendix comes after this layout
                                        // scheme.
                                        if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                        if (sectionSet && nonewpage == false) document.InsertSectionBreak(true, true);
                                        sectionSet = true;
                                        nonewpage = true;
                                        if (!_mp.ZuOther)
                                        {

                                        // Only otBuilding objects use the plain layout writer. Any
                                        // other type goes to the Construction variant with a fixed
                                        // caption, and its first argument is false.
                                        if (itemobj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPositionDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, htmlFile, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);
                                    }
                                   
                                }
                                    // The contour drawing follows the same break and flag rules as
                                    // the layout scheme. It receives sectionNo2, which is nonzero
                                    // here because Tabl12 is on.
                                    if (_mp.Tabl12)
                                    {
                                        // lastitem starts true, so the contour drawing is passed
                                        // as the last item whatever Tabl13 and Tabl14 are.
                                        bool lastitem = true;
                                        if (!_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                        if (sectionSet && nonewpage == false) document.InsertSectionBreak(true, true);
                                        sectionSet = true;
                                        nonewpage = true;
                                        if (!_mp.ZuOther)
                                        {

                                        if (itemobj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPlanDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, htmlFile, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, itemobj.oksEONNUM);
                                    }

                                }
                                    // Floor plans are printed for every position of type Floor
                                    // inside the object. Each image file found for a position
                                    // becomes its own section.
                                    if (_mp.Tabl13)
                                    {
                                        kiCommonType.ALLObjectInfoItem objfloor = itemobj;
                                        kiCommonType.AllPositionInObject[] pl = kiCommonType.AllPositionInObject.GetPositionInObject(objfloor.Id, kiCommonType.ALLTypePositionInObject.Floor);
                                        foreach (kiCommonType.AllPositionInObject objpos in pl)
                                        {
                                            string dir13 = objfloor.FileParent.flDir;
                                            // The parent file's directory is checked, but the
                                            // image search below uses the project document
                                            // directory held in dir.
                                            kiCommonType.ALLDocInfoItem.CheckDirectoryAuto(dir13);
                                            // The images are looked up in the top level of the
                                            // project document directory, by names of the form
                                            // "PlanPosition" followed by the position id, then '#'
                                            // or ".jpg". If none match, nothing is printed for
                                            // that position.
                                            string[] mpfilestrim = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, objpos.Id, "*.jpg");
                                            // Positions with no matching image files add nothing
                                            // and leave sectionSet and nonewpage unchanged.
                                            if (mpfilestrim.Length > 0)
                                            {
                                                bool first = true;
                                                int i = 0;
                                                foreach (string strf in mpfilestrim)
                                                {
                                                    // i counts files from 1, so lastitem is true only
                                                    // for the final name in the list. With three files,
                                                    // i = 1 and 2 give false and i = 3 gives true.
                                                    i++;
                                                    bool lastitem = false;
                                                    if (i == mpfilestrim.Count()) lastitem = true;

                                                    ww.ShowText("План этажа");
                                                    // Any name containing ".pdf" in any letter case is
                                                    // skipped. The comparison is on the upper-cased
                                                    // path, so ".Pdf" is caught too.
                                                    if (strf.ToUpper().Contains(".PDF") == false)
                                                    {
                                                        // The break before each floor plan ignores
                                                        // insertbreak and nonewpage. It is inserted whenever
                                                        // anything was printed before.
                                                        if (sectionSet) document.InsertSectionBreak(true, true);
                                                        if (html)
                                                        {
                                                            htmlFile.AddPage(DOCX_PrintPlanPositionBuild<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                                       _cb, _mp, sectionNo, dir, strf, first, true, true, lastitem, itemobj.oksEONNUM), insertbreak);
                                                        }
                                                        else
                                                        {
                                                            DOCX_PrintPlanPositionBuild<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                                       _cb, _mp, sectionNo, dir, strf, first, true, true, lastitem, itemobj.oksEONNUM);
                                                        }
                                                        sectionSet = true;
                                                    }
                                                    // first is cleared after the first name in the list
                                                    // even when that name was skipped as a PDF. In that
                                                    // case no printed plan is passed first = true.
                                                    first = false;
                                                    ww.Hide();
                                                }
                                            }
                                        }
                                    }
                              

                            }
                        }
                        else
                        {
                            // Here the selected objects themselves are printed. Input data,
                            // geodetic network, conclusion and appendix are printed once for the
                            // whole array, while location, characteristics, parts and premises are
                            // printed once per object.
                            if (_mp.Tabl3)
                            {
                                
                                    ww.ShowText("Исходные данные");
                                    // nonewpage is still false at this point, so the first text
                                    // section of this branch breaks only when the title page was
                                    // printed and insertbreak is set.
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintInputDataBuilding<HTMLFile>(document, arrObj, null,
                                                _cb, _mp, sectionNo, dateend, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintInputDataBuilding<bool>(document, arrObj, null,
                                                _cb, _mp, sectionNo, dateend, arrObj[0].oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                    ww.Hide();
                            }
                            if (_mp.Tabl4)
                            {
                                if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                ww.ShowText("Сведения о пунктах геодезической сети и средствах изм-ний");
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintInputDataBuilding2<HTMLFile>(document, arrObj, null,
                                            _cb, _mp, sectionNo, dateend, arrObj[0].oksEONNUM), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintInputDataBuilding2<bool>(document, arrObj, null,
                                            _cb, _mp, sectionNo, dateend, arrObj[0].oksEONNUM);
                                }
                                sectionSet = true;
                                nonewpage = false;
                                ww.Hide();
                            }
                            // The progress caption is shown once for all objects. Each object's
                            // location section gets its own break test, and all of them receive
                            // the first object's label.
                            if (_mp.Tabl5)
                            {
                                ww.ShowText("Описание местоположения здания на земельном участке");
                                foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                {
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintNewZuDataMP<HTMLFile>(document, itemobj,
                                                _cb, _mp, sectionNo, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintNewZuDataMP<bool>(document, itemobj,
                                                _cb, _mp, sectionNo, arrObj[0].oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                }
                                ww.Hide();
                            }
                            if (_mp.Tabl6)
                            {
                                // Unlike the location and parts sections, characteristics pass
                                // each object's own label.
                                ww.ShowText("Характеристики здания");
                                foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                {
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintChangeZuDataMP<HTMLFile>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintChangeZuDataMP<bool>(document, itemobj,
                                                _cb, _mp, sectionNo, itemobj.oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                }
                                ww.Hide();
                            }
                            if (_mp.Tabl7)
                            {
                                ww.ShowText("Сведения об образуемых частях здания");
                                // Each object's parts section receives a one-element array but the
                                // first object's label.
                                foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                {
                                    if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                    if (html)
                                    {
                                        htmlFile.AddPage(DOCX_PrintEnableDataMP<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, arrObj[0].oksEONNUM), insertbreak);
                                    }
                                    else
                                    {
                                        DOCX_PrintEnableDataMP<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, arrObj[0].oksEONNUM);
                                    }
                                    sectionSet = true;
                                    nonewpage = false;
                                }
                                ww.Hide();
                            }
                            if (_mp.Tabl8)
                            {
                                ww.ShowText("Характеристики помещений");
                                // Premises are printed only for objects that have children. An
                                // object with none adds no break and leaves sectionSet and
                                // nonewpage as they were.
                                foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                {
                                    kiCommonType.ALLObjectInfoItem[] listFObj = itemobj.GetChildList(true /*корректировка больших файлов*/);
                                    if (listFObj.Length > 0)
                                    {
                                        if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                        DOCX_PrintChangeZuFlatDataMP(html, htmlFile, document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, insertbreak, itemobj.oksEONNUM);
                                        sectionSet = true;
                                        nonewpage = false;
                                    }
                                }
                                ww.Hide();
                            }
                            // The conclusion covers the whole selection in one call, using the
                            // executor and the sro value from the template dialog.
                            if (_mp.Tabl9)
                            {
                                ww.ShowText("Заключение кадастрового инженера");
                                if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                if (html)
                                {
                                    htmlFile.AddPage(DOCX_PrintRelizDataMP<HTMLFile>(document, arrObj,
                                            _cb, _mp, sectionNo, exec, editTarget.sro), insertbreak);
                                }
                                else
                                {
                                    DOCX_PrintRelizDataMP<bool>(document, arrObj,
                                            _cb, _mp, sectionNo, exec, editTarget.sro);
                                }
                                sectionSet = true;
                                nonewpage = false;
                                ww.Hide();
                            }
                            // sectionNo2 is computed the same way as in the per-object branch. For
                            // example, sectionNo 1 with Tabl10 and Tabl12 on and Tabl11 off gives
                            // 3.
                            int sectionNo2 = 0;
                            if (_mp.Tabl10) sectionNo2++;
                            if (_mp.Tabl11) sectionNo2++;
                            if (_mp.Tabl12) sectionNo2++;
                            sectionNo2 = sectionNo2 + sectionNo;
                            if (!_mp.Tabl12) sectionNo2 = 0;

                            if (_mp.Tabl10)
                            {
                                bool lastitem = false;
                                if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                // The geodetic section follows the drawing rule: break whenever
                                // something came before, regardless of insertbreak, then nonewpage
                                // is set.
                                if (sectionSet) document.InsertSectionBreak(true, true);
                                sectionSet = true;
                                nonewpage = true;
                                if (!_mp.ZuOther)
                                {
                                    // With several objects the user is asked, in both output
                                    // modes, whether to draw them all on one geodetic scheme. The
                                    // same question is asked separately for the layout scheme and
                                    // the contour drawing below, so the answers can differ.
                                    if (arrObj.Length > 1)//много объектов
                                    {
                                        // On Yes, the whole array goes to one writer, and the
                                        // first object's type alone picks that writer.
                                        if (MessageBox.Show("Выводить все объекты на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                        if (arrObj[0].objType == ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, htmlFile, document, "", arrObj,
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, htmlFile, document, "", arrObj,
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // On No, each object is drawn in turn with no section
                                            // break inserted between them here, and every object
                                            // receives the same lastitem value.
                                            foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                            {
                                        // In the per-object loop the writer is chosen by each
                                        // object's own type.
                                        if (itemobj.objType == ALLObjectType.otConstruction)
                                            DOCX_PrintGeoBuildingDataMPConstruction(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintGeoBuildingDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else//один объект
                                    {
                                    // A single object is drawn the same way as a combined scheme,
                                    // with the whole one-element array.
                                    if (arrObj[0].objType == ALLObjectType.otConstruction)
                                        DOCX_PrintGeoBuildingDataMPConstruction(html, htmlFile, document, "", arrObj,
                                            _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    else
                                            DOCX_PrintGeoBuildingDataMP(html, htmlFile, document, "", arrObj,
                                                _cb, _mp, sectionNo, 1, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    }

                                }
                            }
                            if (_mp.Tabl11)
                            {
                                bool lastitem = false;
                                if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                // If the geodetic scheme was printed just before, nonewpage
                                // suppresses the break here; otherwise any earlier section causes
                                // one.
                                if (sectionSet && nonewpage == false) document.InsertSectionBreak(true, true);
                                sectionSet = true;
                                nonewpage = true;
                                if (!_mp.ZuOther)
                                {
                                    if (arrObj.Length > 1)//много объектов
                                    {
                                        // On Yes, the layout scheme for all objects is drawn in
                                        // one call.
                                        if (MessageBox.Show("Выводить все объекты на одной схеме расположения?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                        // For the layout scheme only buildings use the plain
                                        // writer, and on a combined scheme the first object's type
                                        // decides for all of them.
                                        if (arrObj[0].objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPositionDataMP(html, htmlFile, document, "", arrObj,
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, htmlFile, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", arrObj,
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // On No, each object gets its own layout scheme, and
                                            // all of them receive the first object's label.
                                            foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                            {
                                        if (itemobj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPositionDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPositionDataMPConstruction(false, html, htmlFile, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                            }
                                        }
                                    }
                                    else//один объект
                                    {
                                    if (arrObj[0].objType == ALLObjectType.otBuilding)
                                        DOCX_PrintPositionDataMP(html, htmlFile, document, "", arrObj,
                                            _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    else
                                            DOCX_PrintPositionDataMPConstruction(false, html, htmlFile, document, "Схема расположения здания, сооружения (части объекта недвижимости), объекта незавершенного строительства в границах земельного участка", arrObj,
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    }
                                }
                            }
                            if (_mp.Tabl12)
                            {
                                bool lastitem = true;
                                if (!_mp.Tabl13 & !_mp.Tabl14) lastitem = true;
                                // The contour drawing uses the same break rule as the layout
                                // scheme, and its lastitem is always true.
                                if (sectionSet && nonewpage == false) document.InsertSectionBreak(true, true);
                                sectionSet = true;
                                nonewpage = true;
                                if (!_mp.ZuOther)
                                {
                                    if (arrObj.Length > 1)
                                    {
                                        // On Yes, all contours go on one drawing; on No, each
                                        // object gets its own.
                                        if (MessageBox.Show("Выводить все объекты на одном чертеже?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                        if (arrObj[0].objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPlanDataMP(html, htmlFile, document, "", arrObj,
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, htmlFile, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", arrObj,
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        }
                                        else
                                        {
                                            // z counts objects from 1 so that a break can be added
                                            // after every object except the last.
                                            int z = 0;
                                            foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                            {
                                                z++;
                                        // As in the scheme loops above, the contour writer is
                                        // chosen by each object's own type.
                                        if (itemobj.objType == ALLObjectType.otBuilding)
                                            DOCX_PrintPlanDataMP(html, htmlFile, document, "", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                        else
                                            DOCX_PrintPlanDataMPConstruction(false, html, htmlFile, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                   _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                                // With three objects, breaks follow the first and
                                                // second drawings only. This is the only per-object
                                                // drawing loop that separates its objects with
                                                // breaks.
                                                if (z != arrObj.Length) /*все кроме последнего*/ document.InsertSectionBreak(true, true);
                                            }
                                        }
                                    }
                                    else//один объект
                                    {
                                    if (arrObj[0].objType == ALLObjectType.otBuilding)
                                        DOCX_PrintPlanDataMP(html, htmlFile, document, "", arrObj,
                                            _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    else
                                            DOCX_PrintPlanDataMPConstruction(false, html, htmlFile, document, "Чертеж контура здания, сооружения (части объекта недвижимости), объекта незавершенного строительства", arrObj,
                                               _cb, _mp, sectionNo2, sectionNo, dir, 1, true, true, lastitem, insertbreak, arrObj[0].oksEONNUM);
                                    }
                                }
                            }
                            // Floor plans are looked up for each selected object in turn, using
                            // the same position and image file rules as in the per-object branch.
                            if (_mp.Tabl13)
                            {
                                foreach (kiCommonType.ALLObjectInfoItem itemobj in arrObj)
                                {
                                    kiCommonType.AllPositionInObject[] pl = kiCommonType.AllPositionInObject.GetPositionInObject(itemobj.Id, kiCommonType.ALLTypePositionInObject.Floor);
                                    foreach (kiCommonType.AllPositionInObject objpos in pl)
                                    {
                                        string dir13 = itemobj.FileParent.flDir;
                                        kiCommonType.ALLDocInfoItem.CheckDirectoryAuto(dir13);
                                        // Images come from the project document directory, matched
                                        // by each position's id, as described for the per-object
                                        // branch.
                                        string[] mpfilestrim = kiCommonType.ALLDocInfoItem.GetPlanFiles(dir, objpos.Id, "*.jpg");
                                        if (mpfilestrim.Length > 0)
                                        {
                                            bool first = true;
                                            int i = 0;
                                            foreach (string strf in mpfilestrim)
                                            {
                                                i++;
                                                bool lastitem = false;
                                                if (i == mpfilestrim.Count()) lastitem = true;
                                                ww.ShowText("План этажа");
                                                if (strf.ToUpper().Contains(".PDF") == false)
                                                {
                                                    // The break before each plan image depends only on
                                                    // sectionSet.
                                                    if (sectionSet) document.InsertSectionBreak(true, true);
                                                    if (html)
                                                    {
                                                        htmlFile.AddPage(DOCX_PrintPlanPositionBuild<HTMLFile>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                                _cb, _mp, sectionNo, dir, strf, first, true, true, lastitem, arrObj[0].oksEONNUM), insertbreak);
                                                    }
                                                    else
                                                    {
                                                        // Every object's floor plans carry the first
                                                        // object's label.
                                                        DOCX_PrintPlanPositionBuild<bool>(document, new kiCommonType.ALLObjectInfoItem[] { itemobj },
                                                                _cb, _mp, sectionNo, dir, strf, first, true, true, lastitem, arrObj[0].oksEONNUM);
                                                    }
                                                    sectionSet = true;
                                                }
                                                first = false;
                                                ww.Hide();
                                            }
                                        }
                                    }
                                }
                            }
                            // The appendix is printed once for the whole selection and, as in the
                            // other branch, only into the DocX document.
                            if (_mp.Tabl14)
                            {
                                ww.ShowText("Приложение");
                                if ((sectionSet && insertbreak) || nonewpage == true) document.InsertSectionBreak(true, true);
                                DOCX_PrintPSBuilding<bool>(document, arrObj,
                                    _cb, _mp, sectionNo, dateend);
                                sectionSet = true;
                                ww.Hide();
                            }
                        }
                        // Only DOCX mode saves the document. In HTML mode the content written into
                        // the DocX object is discarded.
                        if (html == false)
                        {
                            document.MarginLeft = 60.472443f;
                            document.MarginRight = 37.795277f;
                            document.MarginTop = 56.692917f;
                            document.MarginBottom = 22.677166f;
                            // Save writes the document to the path chosen in the save dialog. An
                            // exception here is caught below, and nothing is opened.
                            document.Save();
                            // Process.Start on a file name opens it with the shell's associated
                            // application. The additional title document is opened first, then the
                            // main one.
                            if (listEONTableLD) Process.Start(saveFileDialog1.FileName + "_титульный_доп.docx");
                            Process.Start(saveFileDialog1.FileName);
                        }
                        else
                        {
                            // HTML output goes to a fixed file name in the project document
                            // directory, not to the path chosen in the dialog. Nothing is opened
                            // afterwards.
                            htmlFile.SaveHTML(dir + "\\Технический план.html", "Технический план");
                        }
                        // finally closes the window again after this, on every path, including a
                        // cancelled save dialog.
                        ww.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the writers, the saves or Process.Start ends the print
                    // here. The user gets an error message with ex.Message, and the method returns
                    // normally, so the caller never sees the exception.
                    ww.Hide();
                    System.Windows.Forms.MessageBox.Show("Ошибка при формировании плана."
                        + Environment.NewLine + ex.Message, "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    // Closing here covers success, cancel and failure alike, so the progress
                    // window never outlives the call.
                    ww.Close();
                }
            }
        }
    }
}
