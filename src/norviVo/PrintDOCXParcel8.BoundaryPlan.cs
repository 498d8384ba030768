/*
 * Builds a multi-section DOCX report, or a set of HTML pages, for the selected objects of one
 * project. Flags on the ZUSostavMP argument decide which sections are written. PrintMPDOCX first
 * asks for target data and a file name. It then widens the object list with child objects and,
 * when _mp.ZuOther is set, with further project objects. Next it calls one DOCX_Print… method per
 * enabled section, in a fixed order, on the same DocX instance, while pagecount and the newpage
 * and _page flags carry across sections to set page values and section breaks. Optional
 * title-supplement and act documents go to separate files, and the finished files are opened or
 * the HTML is saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using kiCommonType;
using Novacode;
using garveRo;
using System.IO;
using System.Diagnostics;
namespace norviVo
{
    public partial class PrintDOCXParcel8
    {
        #region "Печать"
        /// <summary>
        /// Runs the whole export on the UI thread, using modal dialogs and message boxes. It
        /// returns without writing anything when the list is empty or either dialog is cancelled.
        /// Exceptions raised after the save dialog is confirmed are caught at the end and shown to
        /// the user, so the caller does not see them. Argument errors thrown before that point do
        /// reach the caller. exec, dateend, html and insertbreak are either handed on to section
        /// printers or used to choose the output mode and where breaks go.
        /// </summary>
        public void PrintMPDOCX(ALLObjectInfoItem[] arrObj, 
            ZUSostavMP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak)
        {
            // SaveFormula runs before any argument check, so it is called even when the method
            // then throws or returns on an empty list.
            SaveFormula();
            
            // A null list is rejected outright; an empty list passes this check and is handled two
            // lines below.
            if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
            // Only the first object's Project is checked, and every later step takes the project,
            // file and document folder from arrObj[0]; objects after the first are never checked
            // for a project.
            if (arrObj.Length > 0 && arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            
            // An empty list ends the call silently, before any dialog is shown.
            if (arrObj.Length == 0) return;
            // The EditTarget dialog is filled from the selection and must be confirmed with OK;
            // its sro value is later passed to the section printed under _mp.Tabl10.
            EditTarget e = new EditTarget();
            e.Init(arrObj);


            if (e.ShowDialog() == DialogResult.OK)
            {

                // Stores a new LMProject, built from the first object's file id and project id, in
                // the _project field. Together with mpfile, _points and _segments it forms
                // class-level state that is set here before any section printer runs.
                _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
                // Исходные данные 2-5 Таблица
                mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
                    // _points and _segments are emptied so that nothing collected by an earlier
                    // call on this instance carries into the new document.
                    _points.Clear();
                    _segments.Clear();



                // The default folder is the document directory of the first object's file.
                // CheckDirectory is called on it before the dialog opens, and the same savepath is
                // later passed to the schema printers and used for the HTML output.
                string savepath = arrObj[0].Project.File.GetDocDir(false);
                ALLDocInfoItem.CheckDirectory(savepath);
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = savepath;
                dialog.Filter = "*.docx|*.docx";
                // The suggested name puts a timestamp (day, month, year, hour, minute, second,
                // joined by underscores) after a fixed prefix, so repeated exports into one folder
                // get distinct names unless two start within the same second.
                dialog.FileName = savepath + "\\Межевой_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
                // Cancelling the save dialog ends the call without creating any file.
                if (dialog.ShowDialog() == DialogResult.OK)
                {

                    // DocX.Create prepares the document for this path, but the main file is
                    // written only by document.Save near the end. That save happens only in DOCX
                    // mode and only if no schema printer aborts the run.
                    DocX document = DocX.Create(dialog.FileName);
                    // The HTML collector is created in both modes, but it only receives pages and
                    // is saved when html is true.
                    HTMLFile htmlFile = new HTMLFile();
                    htmlFile.New();
                    try
                    {
                        // _objs is the working list for most sections. _addobj keeps the children
                        // of a CommonObj selection separately because the combined position schema
                        // under _mp.Tabl12 uses them without their parent.
                        ALLObjectInfoItem[] _objs = null;
                        ALLObjectInfoItem[] _addobj = null;


                        // Only the first object's zuName decides whether children are added, and
                        // only that object's children are fetched, even when several objects are
                        // selected.
                        if (arrObj[0].zuName == ALLZUName.CommonObj)
                        {
                            // GetChildList(true) on the first object supplies the children, and
                            // their count sets the size of the combined array.
                            _addobj = arrObj[0].GetChildList(true);


                            // Parents come first and children after them, sharing the running
                            // index a. For example, two selected objects and three children give a
                            // five-element array with the children at indexes 2 to 4.
                            _objs = new ALLObjectInfoItem[arrObj.Length + _addobj.Length];

                            int a = -1;
                            for (int i = 0; i < arrObj.Length; i++)
                            {
                                a++;
                                _objs[a] =  arrObj[i];
                            }
                            for (int i = 0; i < _addobj.Length; i++)
                            {
                                a++;
                                // Each child takes the category code of the first selected object
                                // before it is stored in the array.
                                _addobj[i].zuCategoryCode = arrObj[0].zuCategoryCode;
                                _objs[a] = _addobj[i];
                            }


                        }
                        else
                        {
                            // In every other case _objs is a new array holding the same selection
                            // in the same order.
                            _objs = new ALLObjectInfoItem[arrObj.Length];

                            for (int i = 0; i < arrObj.Length; i++)
                            {
                                _objs[i] = arrObj[i];
                            }
                        }
                                            
                        // arrZU and arrZUOth stay null unless _mp.ZuOther is set, and every later
                        // use of them sits inside a branch taken only when ZuOther is true.
                        ALLObjectInfoItem[] arrZU = null;
                        ALLObjectInfoItem[] arrZUOth = null;
                        if (_mp.ZuOther) // если выводить все участки на схемах, то надо дополнить список
                        {
                            // prj holds the project's full object list, which is scanned below for
                            // objects not yet in the selection.
                            ALLObjectInfoItem[] prj = arrObj[0].Project.GetObjectList(true);
                            List<ALLObjectInfoItem> objs = new List<ALLObjectInfoItem>();
                            List<ALLObjectInfoItem> objs2 = new List<ALLObjectInfoItem>();

                            // objs receives every working object. objs2 receives only those whose
                            // own zuOperation is Образ or whose linked Object has that operation;
                            // a null Object simply leaves the item out of objs2.
                            for (int i = 0; i < _objs.Length; i++)
                            {
                                if (_objs[i].zuOperation == ALLZUOperation.Образ)
                                    objs2.Add(_objs[i]);
                                else
                                {
                                    if (_objs[i].Object != null)
                                    {
                                        if (_objs[i].Object.zuOperation == ALLZUOperation.Образ)
                                            objs2.Add(_objs[i]);
                                    }
                                }

                                // Every working object goes into objs whatever its operation, so
                                // the selection is always part of arrZU.
                                objs.Add(_objs[i]);

                            }

                            // Duplicates are found by comparing Id with every entry already in
                            // objs, including children and objects added earlier in this loop, so
                            // the scan costs the product of both list sizes.
                            foreach (ALLObjectInfoItem obj in prj)
                            {
                                bool add = true;
                                foreach (ALLObjectInfoItem o in objs)
                                {
                                    if (obj.Id == o.Id)
                                        add = false;
                                }
                                // The & operator evaluates both operands. A project object is
                                // added only if its Id is new and its operation is Образ or
                                // ЧастьУточнение. It then goes into both lists, without the
                                // Образ-only filter that was applied to the selection above.
                                if (add & (obj.zuOperation == ALLZUOperation.Образ ||
                                    obj.zuOperation == ALLZUOperation.ЧастьУточнение))
                                {
                                    objs.Add(obj);
                                    objs2.Add(obj);
                                    // A newly added CommonObj brings its children along, each
                                    // given that object's category code; these children are added
                                    // without the Id comparison.
                                    if (obj.zuName == ALLZUName.CommonObj)
                                    {
                                        ALLObjectInfoItem[] _addobjs = obj.GetChildList(true);

                                        foreach (ALLObjectInfoItem addobj in _addobjs)
                                        {
                                            addobj.zuCategoryCode = obj.zuCategoryCode;
                                            objs.Add(addobj);
                                            objs2.Add(addobj);
                                        }
                                    }

                                }
                            }
                            // Example: for a selection {A, B} where only A has Образ, directly or
                            // through Object, plus an unselected project object C with
                            // ЧастьУточнение, the result is arrZU = {A, B, C} and arrZUOth = {A,
                            // C}.
                            arrZU = objs.ToArray();
                            arrZUOth = objs2.ToArray();

                        }
                        // pagecount is a running page counter. It is passed to the section
                        // printers and raised by one for every schema page written under
                        // _mp.Tabl11, _mp.Tabl12 and _mp.Tabl13.
                        int pagecount = 1;
                        
                        if (_mp.Tabl1) pagecount++;
                        if (_mp.Tabl1) pagecount++;


                        // The main document's margins are set before any content. The same four
                        // values are applied to the act document and applied again to the main
                        // document just before it is saved.
                        document.MarginLeft = 60.472443F;
                        document.MarginRight = 37.795277F;
                        document.MarginTop = 56.692917F;
                        document.MarginBottom = 22.677166F;





                        // par keeps the paragraph returned by the title printer; if it stays null,
                        // no page-count field is appended at the end.
                        Paragraph par = null;

                        // newpage becomes true once any section has written content, and it makes
                        // the next section start with a break. newpage1 records that the title
                        // supplement file was written, so that file can be opened at the end.
                        bool newpage = false;
                        bool newpage1 = false;

                        // The borderless wait window shows the current section's text and is
                        // hidden when that section finishes. The sections under _mp.Tabl11,
                        // _mp.Tabl12, _mp.Tabl13 and _mp.Tabl15 do not use it.
                        allWaitNoBorder touch = new allWaitNoBorder();
                        //titul - обложка
                        if (_mp.Tabl1)
                        {
                            touch.ShowText("Титульный лист");
                            newpage = true;
                            // Subjects linked to the first object's FileParent decide whether a
                            // supplementary title document is produced.
                            ALLLinkFileSubject[] sl = ALLLinkFileSubject.GetList(_objs[0].FileParent);
                            // The title printer is called with Paragraph as its generic argument,
                            // the fixed value 876, the executor and dateend, and its returned
                            // paragraph is kept in par.
                            par = DOCX_PrintTitulMP<Paragraph>(document, _objs, _mp, 876, exec, dateend);
                            if (sl.Length !=0)
                            {
                                // The supplement is a separate file whose name appends a suffix to
                                // the full chosen name, extension included; for example,
                                // report.docx becomes report.docx_титульный_доп.docx. It receives
                                // pagecount - 1 and is saved at once, independently of the main
                                // document.
                                DocX doc = DocX.Create(dialog.FileName + "_титульный_доп.docx");
                                this.DOCX_PrintTitulDOP(doc, _objs, _mp, pagecount - 1);
                                doc.Save();
                                newpage1 = true;
                            }
                            newpage = true;

                            // The window is hidden before the next section shows its own text.
                            touch.Hide();
              
                        }


                        // 2-5
                        if (_mp.Tabl3)
                        {
                            touch.ShowText("Исходные данные");
                            // A break is inserted only when an earlier section wrote content and
                            // insertbreak is set, so the first printed section never starts with a
                            // break.
                            if (newpage & insertbreak) document.InsertSectionBreak();

                            DOCX_PrintInputData<bool>(document,
                                _objs, _cb, _mp, "$", true, true, dateend);


                                newpage = true;


                            // When no later flag in this list is set, this is the last section of
                            // the main document and it is closed with InsertSectionEnd. _mp.Tabl14
                            // is not in these lists because the act goes into its own file.
                            if (!_mp.Tabl4 & !_mp.Tabl5 & !_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                !_mp.Tabl16 & insertbreak)
                                document.InsertSectionEnd();
                            touch.Hide();
                        }
                        if (_mp.Tabl4)
                        {
                            touch.ShowText("Сведения о пунктах геодезической сети и средствах измерений");
                            if (newpage & insertbreak) document.InsertSectionBreak();

                            // This call uses the same break rules as the previous block, and the
                            // list of later flags that are checked shrinks by one.
                            DOCX_PrintInputData2<bool>(document, _objs, _cb, _mp, "$", true, true, dateend);
                            newpage = true;
                            if (!_mp.Tabl5 & !_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                !_mp.Tabl16 & insertbreak)
                                document.InsertSectionEnd();


                            touch.Hide();
                        }
                        // 7
                        if (_mp.Tabl5)
                        {
                            touch.ShowText("Сведения об образуемых участках");
                                // GetNewZUParam chooses between one call for the whole list
                                // (false) and one call per object (true).
                                if (!GetNewZUParam())
                                {
                                    // When _mp.EZP is set and the first object is a CommonObj,
                                    // both branches use the EZP variant with the full list.
                                    if (!(_mp.EZP && _objs[0].zuName == ALLZUName.CommonObj))
                                    {
                                        if (newpage & insertbreak) document.InsertSectionBreak();
                                        DOCX_PrintNewZuDataMP<bool>(document,
                                        _objs, _cb, _mp, "$", true, true);
                                        newpage = true;

                                    }
                                    else
                                    {
                                        if (newpage & insertbreak) document.InsertSectionBreak();
                                        DOCX_PrintNewZuDataMPEZP<bool>(document,
                                        _objs, _cb, _mp, "$", true, true);
                                        newpage = true;
                                    }
                                    if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                    !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                    !_mp.Tabl16 & insertbreak)
                                        document.InsertSectionEnd();
                                }
                                else
                                {
                                    if (!(_mp.EZP && _objs[0].zuName == ALLZUName.CommonObj))
                                    {

                                        bool addname = true;
                                        foreach (ALLObjectInfoItem obj in _objs)
                                        {
                                            // Breaks also separate the objects: after the first
                                            // call newpage is true, so each later object starts a
                                            // new section when insertbreak is set. Three objects
                                            // with nothing printed before them give two breaks.
                                            if (newpage & insertbreak) document.InsertSectionBreak();
                                            DOCX_PrintNewZuDataMP<bool>(document,
                                                new ALLObjectInfoItem[] { obj }, _cb, _mp, "$", addname, true);
                                            newpage = true;
                                        }
                                        if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                        !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                        !_mp.Tabl16 & insertbreak)
                                            document.InsertSectionEnd();
                                    }
                                    else
                                    {
                                        if (newpage & insertbreak) document.InsertSectionBreak();
                                        DOCX_PrintNewZuDataMPEZP<bool>(document,
                                        _objs, _cb, _mp, "$", true, true);
                                        newpage = true;
                                        if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                        !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                        !_mp.Tabl16 & insertbreak)
                                            document.InsertSectionEnd();
                                    }
                                }

                            touch.Hide();
                        }

                        if (_mp.Tabl6)
                        {


                            touch.ShowText("Сведения об изменяемых участках");

                                if (newpage & insertbreak) document.InsertSectionBreak();
                                // This section is always printed for the whole list in one call,
                                // with no per-object variant.
                                DOCX_PrintChangeZuDataMP<bool>(document,
                                _objs, _cb, _mp, "$", true, true);
                                newpage = true;
                                if (!_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 &
                                    !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                    !_mp.Tabl16 & insertbreak)
                                    document.InsertSectionEnd();
                            touch.Hide();
                        }


                        //18-19
                        if (_mp.Tabl8)
                        {
                            touch.ShowText("Сведения об уточняемых участках");

                            // Outside the EZP case, each object gets its own call and, when
                            // insertbreak is set, its own section. With _mp.ZuOther the loop runs
                            // over the filtered arrZUOth instead of the selection.
                            if (!(_mp.EZP && _objs[0].zuName == ALLZUName.CommonObj))
                            {
                                if (!_mp.ZuOther)
                                {
                                    bool addname = true;
                                    foreach (ALLObjectInfoItem obj in _objs)
                                    {
                                        ALLObjectInfoItem[] _o = new ALLObjectInfoItem[1];
                                        _o[0] = obj;
                                        if (newpage & insertbreak) document.InsertSectionBreak();
                                        DOCX_PrintRenewZuDataMP<bool>(document,
                                            _o, _cb, _mp, "$", addname, true);
                                        newpage = true;
                                    }
                                    if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 &
                                    !_mp.Tabl15 & !_mp.Tabl16 & insertbreak)
                                        document.InsertSectionEnd();
                                }
                                else
                                {
                                    bool addname = true;
                                    foreach (ALLObjectInfoItem obj in arrZUOth)
                                    {
                                        ALLObjectInfoItem[] _o = new ALLObjectInfoItem[1];
                                        _o[0] = obj;
                                        if (newpage & insertbreak) document.InsertSectionBreak();
                                        DOCX_PrintRenewZuDataMP<bool>(document,
                                            _o, _cb, _mp, "$", addname, true);
                                        newpage = true;
                                    }
                                    if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 &
                                    !_mp.Tabl15 & !_mp.Tabl16 & insertbreak)
                                        document.InsertSectionEnd();
                                }
                            }

                            else
                            {
                                if (newpage & insertbreak) document.InsertSectionBreak();
                                // In the EZP case the whole list is printed by a single call.
                                DOCX_PrintRenewZuDataMPEZP<bool>(document,
                                _objs, _cb, _mp, "$", true, true);
                                newpage = true;
                                if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 &
                                    !_mp.Tabl15 & !_mp.Tabl16 & insertbreak)
                                    document.InsertSectionEnd();
                            }
                            touch.Hide();
                        }



                        if (_mp.Tabl9)
                        {
                            touch.ShowText("Сведения об образуемых частях");

                            // Here the break comes before the list is chosen. Only the non-EZP
                            // path with _mp.ZuOther prints arrZUOth; every other path prints _objs
                            // in one call.
                            if (newpage & insertbreak) document.InsertSectionBreak();
                            if (!(_mp.EZP && _objs[0].zuName == ALLZUName.CommonObj))
                            {
                                if (!_mp.ZuOther)
                                {
                                    DOCX_PrintNewCZuDataMP<bool>(document,
                                    _objs, _cb, _mp, "$", true, true);
                                }
                                else
                                {
                                    DOCX_PrintNewCZuDataMP<bool>(document,
                                    arrZUOth, _cb, _mp, "$", true, true);
                                }

                            }
                            else
                            {
                                DOCX_PrintNewCZuDataMP<bool>(document,
                                _objs, _cb, _mp, "$", true, true);
                            }
                            newpage = true;
                            if (!_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 &
                                    !_mp.Tabl15 & !_mp.Tabl16 & insertbreak)
                                document.InsertSectionEnd();




                            touch.Hide();
                        }

                        if (_mp.Tabl10)
                        {
                            touch.ShowText("Заключение кадастрового инженера");
                            if (newpage & insertbreak) document.InsertSectionBreak();
                            // This section receives pagecount, the executor and the sro value from
                            // the EditTarget dialog.
                            DOCX_PrintRelizDataMP<bool>(document, 
                            _objs, _cb, _mp, pagecount, true, true, exec, e.sro);
                            newpage = true;
                            if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                !_mp.Tabl16 & insertbreak)
                                document.InsertSectionEnd();

                            touch.Hide();
                        }


                        // p is the page value handed to the schema sections: the number of enabled
                        // flags among Tabl11, Tabl12 and Tabl13, added to pagecount, or 0 when
                        // _mp.Tabl13 is off. With all three flags on and pagecount still 1, p = 3
                        // + 1 = 4.
                        int p = 0;
                        if (_mp.Tabl11) p++;
                        if (_mp.Tabl12) p++;
                        if (_mp.Tabl13) p++;



                        p = p + pagecount;
                        if (!_mp.Tabl13) p = 0;
                        // _page marks that one of the schema sections has already started a
                        // section. Tabl12, Tabl13 and Tabl15 then skip their own break, so
                        // consecutive schema sections follow one another without a break being
                        // inserted here.
                        bool _page = false;
                        // Раздел 1 Состав геодезических работ
                        if (_mp.Tabl11)
                        {

                            // needInsertSectionEnd is true only when no later schema or attachment
                            // section follows. It is passed to each printer so the printer can
                            // close the last section itself.
                            bool needInsertSectionEnd = false;
                            if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 &
                                !_mp.Tabl16)
                                needInsertSectionEnd = true; 

                            
                            // g1count counts the schema pages written in this section and is
                            // stored in _pagecount[10] at the end of the block.
                            g1count = 0;
                            // Unlike the earlier sections, this break ignores insertbreak and
                            // depends on newpage alone.
                            if (newpage) document.InsertSectionBreak();
                            newpage = true;
                            _page = true;


                        // The path depends on _mp.ZuOther, on whether the first object is one of
                        // the three CommonObj kinds and, for several objects, on the user's
                        // answer.
                        if (!_mp.ZuOther)
                        {

                            if (!(_objs[0].zuName == ALLZUName.CommonObj | 
                                _objs[0].zuName == ALLZUName.CommonObjInSt | 
                                _objs[0].zuName == ALLZUName.CommonObjInF))
                            {
                                if (_objs.Length > 1)
                                {
                                    // The user chooses between one combined schema and one schema
                                    // per object; the question is asked only when more than one
                                    // object is selected and the first is not a CommonObj kind.
                                    DialogResult res = MessageBox.Show("Выводить все участки на одной схеме геодезических построений?",
                                        "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                    if (res == DialogResult.Yes)
                                    {

                                        // A false result from any schema printer ends the whole
                                        // method at once: the main document is not saved, no file
                                        // is opened, and no error message is shown from here.
                                        if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                               _objs, _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;
                                        g1count = 1; 
                                    }
                                    else
                                    {
                                        // zu numbers the separate schemas from 1. CommonObj
                                        // entries are skipped and do not advance it, and headert
                                        // is true only for the first printed schema. Example:
                                        // _objs = {P, Q, R} with no CommonObj gives calls with zu
                                        // 1, 2 and 3, pagecount rising by one after each, and
                                        // g1count = 3.
                                        int zu = 0;
                                        bool headert = true;
                                        foreach (ALLObjectInfoItem parcel in _objs)
                                        {
                                            ALLObjectInfoItem[] _objs1 = new ALLObjectInfoItem[1];
                                            if (!(parcel.zuName == ALLZUName.CommonObj))
                                            {
                                                zu++;
                                                _objs1[0] = parcel;


                                                if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                               _objs1, _objs, _cb, _mp, p, pagecount, savepath, zu, true, headert, true, needInsertSectionEnd))
                                                    return;
                                                headert = false;
                                                pagecount++;

                                            }





                                        }
                                        g1count = zu;

                                    }

                                }
                                else
                                {
                                    // A single object of a plain kind always gets one schema, with
                                    // zu 0.
                                    if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                           _objs, _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                        return;
                                    pagecount++;
                                    g1count = 1;

                                }
                            }
                            else
                            {
                                // When the first object is a CommonObj kind, the question is asked
                                // even if the list holds a single object.
                                DialogResult res = MessageBox.Show("Выводить все участки на одной схеме геодезических построений?",
                                    "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                if (res == DialogResult.Yes)
                                {
                                    // Both branches make the same call with the full list, parent
                                    // included.
                                    if (_objs[0].zuName == ALLZUName.CommonObj)
                                    {

                                        if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                               _objs, _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;
                                    }
                                    else
                                    {
                                        if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                               _objs, _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;
                                    }
                                    g1count = 1;
                                }
                                else
                                {
                                    // The per-object output here passes false for the argument
                                    // after zu, where the plain-object path passes true. Entries
                                    // whose zuName is CommonObj are skipped.
                                    int zu = 0;
                                    bool headert = true;
                                    foreach (ALLObjectInfoItem parcel in _objs)
                                    {
                                        ALLObjectInfoItem[] _objs1 = new ALLObjectInfoItem[1];
                                        if (!(parcel.zuName == ALLZUName.CommonObj))
                                        {
                                            zu++;
                                            _objs1[0] = parcel;


                                            if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                           _objs1, _objs, _cb, _mp, p, pagecount, savepath, zu, false, headert, true, needInsertSectionEnd))
                                                return;
                                            pagecount++;
                                            headert = false;

                                        }
                                    }
                                    g1count = zu;
                                }

                            }
                        }
                        else
                        {
                            // With _mp.ZuOther, one schema is printed for the widened arrZU, and
                            // _objs is still passed as the second list.
                            if (!DOCX_PrintGeoBuildingDataMP(html, htmlFile, document,
                                                           arrZU, _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                return;
                            pagecount++;
                            g1count = 1;
                        }


                        // The number of schemas written is recorded for this section; it is 0 only
                        // if the per-object loop printed nothing.
                        _pagecount[10] = g1count;
                    }

                        // Раздел 2 Состав лесоустроительных работ
                        if (_mp.Tabl12)
                        {
                            // needInsertSectionEnd here depends only on the flags that follow this
                            // section.
                            bool needInsertSectionEnd = false;
                            if (!_mp.Tabl13 & !_mp.Tabl15 &
                                !_mp.Tabl16)
                                needInsertSectionEnd = true; 
                            
                            // The break needs newpage and is skipped when the geodetic schema
                            // section already started one; insertbreak is not consulted.
                            if (newpage & !_page) document.InsertSectionBreak();
                            newpage = true;
                            _page = true;
                            g2count = 0;
                        if (!_mp.ZuOther)
                        {
                            if (!(_objs[0].zuName == ALLZUName.CommonObj | 
                                _objs[0].zuName == ALLZUName.CommonObjInSt | 
                                _objs[0].zuName == ALLZUName.CommonObjInF))
                            {
                                // For objects of a plain kind, the position schema is always one
                                // call for the whole list, without asking the user.
                                if (!DOCX_PrintPositionDataMP(html, htmlFile, document,
                                                          _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true,needInsertSectionEnd))
                                    return;
                                pagecount++;
                                g2count = 1;
                            }
                            else
                            {
                                DialogResult res = MessageBox.Show("Выводить все участки на одной схеме расположения участков?",
                                    "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (res == DialogResult.Yes)
                                {

                                    if (_objs[0].zuName == ALLZUName.CommonObj)
                                    {
                                        // For a CommonObj selection the combined schema receives
                                        // _addobj, the children only, while the CommonObjInSt and
                                        // CommonObjInF kinds receive _objs.
                                        if (!DOCX_PrintPositionDataMP(html, htmlFile, document,
                                                              _addobj, _cb, _mp, p, pagecount, savepath, 0, true, true, true,needInsertSectionEnd))
                                            return;
                                        pagecount++;

                                    }
                                    else
                                    {
                                        if (!DOCX_PrintPositionDataMP(html, htmlFile, document,
                                                              _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;

                                    }


                                    g2count = 1; 
                                }
                                else
                                {
                                    // Numbering works as in the geodetic section: zu counts the
                                    // printed entries, and headert marks only the first.
                                    int zu = 0;
                                    bool headert = true;
                                    foreach (ALLObjectInfoItem parcel in _objs)
                                    {
                                        ALLObjectInfoItem[] _objs1 = new ALLObjectInfoItem[1];
                                        if (!(parcel.zuName == ALLZUName.CommonObj))
                                        {
                                            zu++;
                                            _objs1[0] = parcel;

                                            if (!DOCX_PrintPositionDataMP(html, htmlFile, document,
                                                                    _objs1, _cb, _mp, p, pagecount, savepath, zu, false, headert, true,needInsertSectionEnd))
                                                return;
                                            pagecount++;
                                            headert = false;
                                        }

                                    }
                                    g2count = zu;

                                }
                            }

                        }
                        else
                        {
                            if (!DOCX_PrintPositionDataMP(html, htmlFile, document,
                                                          arrZU, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                return;
                            pagecount++;
                            g2count = 1;
                        }


                        // _pagecount[11] receives the number of position schemas written.
                        _pagecount[11] = g2count;
                    }

                        // Раздел 3 Состав землеутруитроительных работ
                        if (_mp.Tabl13)
                        {
                            bool needInsertSectionEnd = false;
                            if (!_mp.Tabl15 &
                                !_mp.Tabl16)
                                needInsertSectionEnd = true; 

                            
                            // The same break rule as the previous schema section applies, so this
                            // section follows either schema section without a break inserted here.
                            if (newpage & !_page) document.InsertSectionBreak();
                            newpage = true;
                            _page = true;
                            g3count = 0;
                        if (!_mp.ZuOther)
                        {
                            if (!(_objs[0].zuName == ALLZUName.CommonObj | 
                                _objs[0].zuName == ALLZUName.CommonObjInSt | 
                                _objs[0].zuName == ALLZUName.CommonObjInF))
                            {
                                // For objects of a plain kind, one drawing covers the whole list.
                                if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                          _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                    return;
                                pagecount++;
                                g3count = 1;

                            }
                            else
                            {
                                DialogResult res = MessageBox.Show("Выводить все участки на одном чертеже участков?",
                                    "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (res == DialogResult.Yes)
                                {
                                    if (_objs[0].zuName == ALLZUName.CommonObj)
                                    {
                                        if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                              _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;

                                    }
                                    else
                                    {
                                        if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                              _objs, _cb, _mp, p, pagecount, savepath, 0, true, true, true, needInsertSectionEnd))
                                            return;
                                        pagecount++;

                                    }


                                    g3count = 1; 
                                }
                                else
                                {
                                    int zu = 0;
                                    bool headert = true;
                                    foreach (ALLObjectInfoItem parcel in _objs)
                                    {
                                        ALLObjectInfoItem[] _objs1 = new ALLObjectInfoItem[1];
                                        if (!(parcel.zuName == ALLZUName.CommonObj))
                                        {
                                            zu++;
                                            _objs1[0] = parcel;

                                            if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                                    _objs1, _cb, _mp, p, pagecount, savepath, zu, false, headert, true,needInsertSectionEnd))
                                                return;
                                            pagecount++;
                                            headert = false;
                                        }

                                    }
                                    g3count = zu;

                                }


                            }

                        }
                        else
                        {
                            // With _mp.ZuOther, _mp.AllPage chooses between one drawing for all of
                            // arrZU and one drawing per non-CommonObj entry of arrZU, which can
                            // include the added project objects and their children.
                            if (!_mp.AllPage)
                            {
                                if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                         arrZU, _cb, _mp, p, pagecount, savepath, 0, true, true, true,needInsertSectionEnd))
                                    return;
                                pagecount++;
                                g3count = 1;
                            }
                            else
                            {
                                int zu = 0;
                                bool headert = true;
                                foreach (ALLObjectInfoItem parcel in arrZU)
                                {
                                    ALLObjectInfoItem[] _objs1 = new ALLObjectInfoItem[1];
                                    if (!(parcel.zuName == ALLZUName.CommonObj))
                                    {
                                        zu++;
                                        _objs1[0] = parcel;

                                        if (!DOCX_PrintPlanDataMP(html, htmlFile, document,
                                                                _objs1, _cb, _mp, p, pagecount, savepath, zu, false, headert, true,needInsertSectionEnd))
                                            return;
                                        pagecount++;
                                        headert = false;

                                    }
                                    
                                }
                                g3count = zu;
                            }
                        }


                        // _pagecount[12] receives the number of drawings written.
                        _pagecount[12] = g3count;
                        }
                        // 24
                        if (_mp.Tabl15)
                        {
                            // This break needs newpage, no earlier schema section and insertbreak.
                            if (newpage & !_page & insertbreak) document.InsertSectionBreak();

                            // In HTML mode the printer's HTMLFile result becomes a page of the
                            // HTML output, added with insertbreak; in DOCX mode the printer writes
                            // into the main document.
                            if (html)
                            {
                                htmlFile.AddPage(this.DOCX_PrintAbrisDataMP<HTMLFile>(document, _objs, _cb, _mp, pagecount, true, true), insertbreak);
                            }
                            else
                            {

                                this.DOCX_PrintAbrisDataMP<bool>(document, _objs, _cb, _mp, pagecount, true, true);
                            }
                            newpage = true;
                            // This closes the main document's last section unless the section
                            // under _mp.Tabl16 is also enabled.
                            if (!_mp.Tabl16 & insertbreak) document.InsertSectionEnd();

                        }


                        // 25
                        if (_mp.Tabl14)
                        {



                            touch.ShowText("Акт согласования");
                            // The act file's name replaces .docx in the chosen name with a suffix;
                            // for example, plan.docx becomes plan_акт.docx. This document is
                            // created and saved in both modes.
                            DocX doc = DocX.Create(dialog.FileName.Replace(".docx", "_акт.docx"));
                            doc.MarginLeft = 60.472443F;
                            doc.MarginRight = 37.795277F;
                            doc.MarginTop = 56.692917F;
                            doc.MarginBottom = 22.677166F;
                            if (!(_mp.EZP && _objs[0].zuName == ALLZUName.CommonObj))
                            {
                                if (!_mp.ZuOther)
                                {
                                    // One act is printed per object, indexed from 0 through i - 1.
                                    // In DOCX mode a section break separates consecutive acts, and
                                    // none follows the last.
                                    for (int i = 1; i <= _objs.Length; i++)
                                    {
                                        if (html)
                                        {
                                            htmlFile.AddPage(this.DOCX_PrintActDataMP<HTMLFile>(doc, _objs, i - 1, _cb, _mp,
                                                pagecount, exec), true);
                                        }
                                        else
                                        {

                                            this.DOCX_PrintActDataMP<bool>(doc, _objs, i - 1, _cb, _mp, pagecount, exec);
                                            if (i != _objs.Length)
                                                doc.InsertSectionBreak();
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 1; i <= arrZU.Length; i++)
                                    {
                                        if (html)
                                        {
                                            htmlFile.AddPage(this.DOCX_PrintActDataMP<HTMLFile>(doc, arrZU, i - 1, _cb, _mp,
                                                pagecount, exec), true);
                                        }
                                        else
                                        {

                                            // In DOCX mode CommonObj entries get no act, while the
                                            // HTML branch above adds a page for every entry of
                                            // arrZU.
                                            if (arrZU[i - 1].zuName != ALLZUName.CommonObj)
                                            {
                                                this.DOCX_PrintActDataMP<bool>(doc, arrZU, i - 1, _cb, _mp, pagecount, exec);

                                                if (i != arrZU.Length)
                                                    doc.InsertSectionBreak();
                                            }


                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The EZP variant produces a single act and is passed the whole
                                // list with index 0.
                                if (html)
                                {
                                    htmlFile.AddPage(this.DOCX_PrintActDataMPEZP<HTMLFile>(doc, _objs, 0, _cb, _mp,
                                        pagecount, exec), true);
                                }
                                else
                                {

                                    this.DOCX_PrintActDataMPEZP<bool>(doc, _objs, 0, _cb, _mp, pagecount, exec);
                                }
                            }

                                doc.MarginLeft = 60.472443F;
                                doc.MarginRight = 37.795277F;
                                doc.MarginTop = 56.692917F;
                                doc.MarginBottom = 22.677166F;
                            // The act document is saved here, before the main document, so it
                            // stays on disk even if a later step fails.
                            doc.Save();
                            touch.Hide();
                        }

                        // In DOCX mode this block sets the margins again, adds the page-count
                        // field to the title paragraph if there is one, saves the document and
                        // opens the files with their associated programs. The act is opened only
                        // when _mp.Tabl14 is set, and the supplement only when it was created.
                        if (!html)
                        {
                            document.MarginLeft = 60.472443F;
                            document.MarginRight = 37.795277F;
                            document.MarginTop = 56.692917F;
                            document.MarginBottom = 22.677166F;
                            // AppendPageCount adds a page-count field in normal number format to
                            // the paragraph returned by the title printer.
                            if (par != null)
                            par.AppendPageCount(PageNumberFormat.normal);
                            document.Save();
                            
                            if (newpage1) Process.Start(dialog.FileName + "_титульный_доп.docx");
                            if (_mp.Tabl14) 
                                Process.Start(dialog.FileName.Replace(".docx", "_акт.docx"));



                            // The main document is opened last.
                            Process.Start(dialog.FileName);
                        }
                        else
                        {
                            // HTML mode saves only the HTML file, under a fixed name in savepath,
                            // so a repeated export replaces it; the main DocX is not saved in this
                            // mode.
                            htmlFile.SaveHTML(savepath + "\\Межевой план.html", "Межевой план");
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure after the save dialog, whether from a section printer, a
                        // save or Process.Start, is shown with its message and then swallowed.
                        // Files already saved, such as the act or the title supplement, remain on
                        // disk.
                        MessageBox.Show("Ошибка при формировании межевого плана." + Environment.NewLine 
                            + ex.Message, 
                            "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                    }

                }
                
            }
        }
        /// <summary>
        /// Turns an empty string into a single space and returns every other value unchanged. null
        /// is not equal to string.Empty, so PB(null) returns null, PB("") returns " ", and
        /// PB("abc") returns "abc".
        /// </summary>
        public string PB(string val)
        {
            if (val == string.Empty)
                return " ";
            else return val;
        }
        #endregion
    }
}
