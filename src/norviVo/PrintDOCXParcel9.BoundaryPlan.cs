/*
 * Generates a multi-section Word report for objects selected from one project, writing the act and
 * an extra title part to sibling DOCX files and, in HTML mode, collecting the abris and act pages
 * into an HTML file. PrintMPDOCX validates the input, asks for confirmation through an EditTarget
 * dialog and a save path, expands a first contour into its children, and, when ZuOther is set,
 * gathers further Change or Edit objects of the project. It then walks the Tabl flags of the
 * ZUSostavMP argument in a fixed order, calling the DOCX_Print* section writers while tracking
 * whether a section break is due and what page number comes next. The drawing sections store their
 * drawing counts in g1count, g2count and g3count and in the class-level _pagecount array; any
 * drawing writer that returns false ends the run before the main document is saved. PB is a small
 * helper that turns an empty string into a single space.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Drawing2D;
using System.Linq;

using kiCommonType;

namespace norviVo
{
    public partial class PrintDOCXParcel9
    {
        /// <summary>
        /// Entry point for the whole report. arrObj must be non-null and its first element must
        /// belong to a project. html sends the abris and act pages to the HTMLFile output and skips
        /// saving the main DOCX. insertbreak controls whether text sections are separated and
        /// closed with section breaks. exec goes to the title, conclusion and act writers, and
        /// dateend goes to the title and input-data writers.
        /// </summary>
        public void PrintMPDOCX(ALLObjectInfoItem[] arrObj, ZUSostavMP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak)
        {
            // Runs before any validation, so it happens even when the method then throws or
            // returns on an empty list.
            this.SaveFormula();

            // The message text is passed as the paramName argument of ArgumentNullException.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");

            // Only the first element is checked. Its project supplies the file and project ids
            // used below, so it stands for the whole selection.
            if (arrObj.Length > 0 && arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // An empty array passes both checks above and returns quietly, before any dialog is
            // shown.
            if (arrObj.Length == 0)
                return;


            // The dialog is initialised with the original selection, and its sro value is read
            // later by the conclusion section. Cancelling it ends the method without creating any
            // file.
            EditTarget f = new EditTarget();

            f.Init(arrObj);

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // _project and mpfile are class fields, so they are rebuilt on every run from the
                // first object's file id and project id.
                _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);

                // Source points are fetched for the project's file, with true and ":" passed
                // unchanged to GetSourcePoints.
                mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");

                // Empties the point and segment collections held by the class, so entries from an
                // earlier call are not mixed into this run.
                _points.Clear();
                _segments.Clear();

                // Output goes to the document folder of the first object's project file.
                // CheckDirectory is run on that folder before the save dialog is pointed at it.
                string directory = arrObj[0].Project.File.GetDocDir(false);

                ALLDocInfoItem.CheckDirectory(directory);
                SaveFileDialog save = new SaveFileDialog();
                save.InitialDirectory = directory;
                save.Filter = "*.docx|*.docx";
                // The suggested name is the folder, a fixed prefix and the current time formatted
                // as day_month_year_hour_minute_second. This gives a distinct suggestion for each
                // second.
                save.FileName = directory + @"\Межевой_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";//Путь

                if (save.ShowDialog() == DialogResult.OK)
                {
                    // The document is created at the chosen path but written to disk only by the
                    // Save call at the end, and only in DOCX mode. t collects HTML pages when html
                    // is true.
                    Novacode.DocX document = Novacode.DocX.Create(save.FileName);
                    HTMLFile t = new HTMLFile();
                    t.New();
                    try
                    {
                        // _arrObj is the working list used by most sections. It holds the
                        // selection, followed by the children of the first object when that object
                        // is a contour.
                        ALLObjectInfoItem[] _arrObj = null;
                        ALLObjectInfoItem[] _tempchild = null;
                        // Example: a selection made of one contour with three children yields a
                        // four-element array, with the contour first. Children of any other
                        // contour in the selection are not added.
                        if (arrObj[0].zuName == ALLZUName.LMContour)
                        {
                            _tempchild = arrObj[0].GetChildList(true);
                            _arrObj = new ALLObjectInfoItem[arrObj.Length + _tempchild.Length];

                            int k = -1;
                            for (int i = 0; i < arrObj.Length; i++)
                            {
                                k++;
                                _arrObj[k] = arrObj[i];
                            }
                            for (int j = 0; j < _tempchild.Length; j++)
                            {
                                k++;
                                // Each child takes the category code of the first object, which
                                // overwrites the child's own value on the returned item.
                                _tempchild[j].zuCategoryCode = arrObj[0].zuCategoryCode;
                                _arrObj[k] = _tempchild[j];
                            }
                        }
                        else
                        {
                            _arrObj = new ALLObjectInfoItem[arrObj.Length];
                            for (int i = 0; i < arrObj.Length; i++)
                            {
                                _arrObj[i] = arrObj[i];
                            }
                        }
                        
                        // Both arrays stay null unless ZuOther is set, and every later use of them
                        // sits inside a ZuOther branch.
                        ALLObjectInfoItem[] arrSmezObjects = null;
                        ALLObjectInfoItem[] arrSmezCurObjects = null;
                        if (_mp.ZuOther)
                        {
                            // With ZuOther set, lstsmez1 collects every working object plus
                            // qualifying other objects of the project, while lstsmez2 keeps only
                            // those treated as changed.
                            ALLObjectInfoItem[] tempsmes = arrObj[0].Project.GetObjectList(true);
                            List<ALLObjectInfoItem> lstsmez1 = new List<ALLObjectInfoItem>();
                            List<ALLObjectInfoItem> lstsmez2 = new List<ALLObjectInfoItem>();

                            for (int i = 0; i < _arrObj.Length; i++)
                            {
                                // An object counts as changed through its own zuOperation or, when
                                // that is not Change, through the zuOperation of its Object link.
                                // A null link simply leaves the object out of lstsmez2.
                                if (_arrObj[i].zuOperation == ALLZUOperation.Change)
                                {
                                    lstsmez2.Add(_arrObj[i]);
                                }
                                else
                                {
                                    if (_arrObj[i].Object != null)
                                    {
                                        if (_arrObj[i].Object.zuOperation == ALLZUOperation.Change)
                                        {
                                            lstsmez2.Add(_arrObj[i]);
                                        }
                                    }
                                }

                                // Every working object goes into lstsmez1, whatever its operation.
                                lstsmez1.Add(_arrObj[i]);
                            }

                            // Project objects are added only when their Id is not yet in lstsmez1
                            // and their operation is Change or Edit. Because lstsmez1 grows as
                            // items are added, a later project entry whose Id was already added,
                            // contour children included, is skipped as well.
                            foreach (ALLObjectInfoItem smez in tempsmes)
                            {
                                bool flgsmezadd = true;
                                foreach (ALLObjectInfoItem adds in lstsmez1)
                                {
                                    // The scan goes through the whole list, so the check costs one
                                    // pass over lstsmez1 per project object.
                                    if (smez.Id == adds.Id)
                                        flgsmezadd = false;
                                }

                                if ((flgsmezadd) && ((smez.zuOperation == ALLZUOperation.Change) || (smez.zuOperation == ALLZUOperation.Edit)))
                                {
                                    lstsmez1.Add(smez);
                                    lstsmez2.Add(smez);

                                    // A contour pulled in this way brings its children along. Each
                                    // child gets the contour's category code and is added to both
                                    // lists without an Id check.
                                    if (smez.zuName == ALLZUName.LMContour)
                                    {
                                        ALLObjectInfoItem[] _tempsmez3 = smez.GetChildList(true);

                                        foreach (ALLObjectInfoItem smez3 in _tempsmez3)
                                        {
                                            smez3.zuCategoryCode = smez.zuCategoryCode;
                                            lstsmez1.Add(smez3);
                                            lstsmez2.Add(smez3);
                                        }
                                    }
                                }
                            }


                            // Example: a working list with one Change plot and one plot with
                            // another operation, in a project that also holds an Edit neighbour,
                            // gives arrSmezObjects of three entries and arrSmezCurObjects of two,
                            // the Change plot and the neighbour.
                            arrSmezObjects = lstsmez1.ToArray();
                            arrSmezCurObjects = lstsmez2.ToArray();
                        }

                        

                        // pagecount is the running page number handed to later sections. With
                        // Tabl1 set it reaches 3 here; otherwise it stays at 1.
                        int pagecount = 1;
                        if (_mp.Tabl1)
                            pagecount++;
                        if (_mp.Tabl1)
                            pagecount++;

                        // These are the page margins of the main document. The same four values
                        // are applied to the act document and applied again just before the final
                        // save.
                        document.MarginLeft = 60.472443f;
                        document.MarginRight = 37.795277f;
                        document.MarginTop = 56.692917f;
                        document.MarginBottom = 22.677166f;

                        // Holds the paragraph returned by the title writer, to which a total page
                        // count field is appended before saving. It stays null when Tabl1 is off.
                        Novacode.Paragraph pc = null;


                        // ableinsert records that some section is already in the document, so the
                        // next section needs a break first. insertakt records that the extra title
                        // file was written and must be opened at the end.
                        bool ableinsert = false;
                        bool insertakt = false;
                        // Progress window. Each text section shows its caption before printing and
                        // hides it afterwards.
                        allWaitNoBorder obj_wait = new allWaitNoBorder();

                        if (_mp.Tabl1)
                        {
                            obj_wait.ShowText("Титульный лист");

                            ableinsert = true;
                            // The links of the first object's parent file decide whether an extra
                            // title document is produced.
                            ALLLinkFileSubject[] _lfilesubj = ALLLinkFileSubject.GetList(_arrObj[0].FileParent);
                            // Prints the title section into the main document and keeps the
                            // returned paragraph for the page count.
                            pc = DOCX_PrintTitulMP<Novacode.Paragraph>(document, _arrObj, _mp, 876, exec, dateend);
                            
                            if (_lfilesubj.Length != 0)
                            {
                                // The extra title file name is the chosen path with a suffix
                                // appended after .docx, so the name contains .docx twice. The file
                                // is saved at once.
                                Novacode.DocX document2 = Novacode.DocX.Create(save.FileName + "_титульный_доп.docx");
                                // Receives pagecount - 1, which is 2 inside this branch.
                                DOCX_PrintTitulDOP(document2, _arrObj, _mp, pagecount - 1);
                                document2.Save();
                                insertakt = true;
                            }
                            
                            ableinsert = true;

                            obj_wait.Hide();
                        }

                        // Text sections 3 to 10 share one pattern. A section break goes before the
                        // section when something is already printed and insertbreak is set. After
                        // the section, a section end is added when insertbreak is set and none of
                        // the later flags in the list is on. Tabl14 does not appear in these lists
                        // because the act is written to its own file.
                        if (_mp.Tabl3)
                        {
                            obj_wait.ShowText("Исходные данные");

                            if ((ableinsert) && (insertbreak))
                                document.InsertSectionBreak(true, true);
                            DOCX_PrintInputData<bool>(document, _arrObj, _cb, _mp, "$", true, true, dateend);
                            ableinsert = true;

                            // Closes the section only when nothing later among the text, drawing
                            // or abris sections is going to be printed.
                            if (!_mp.Tabl4 && !_mp.Tabl5 && !_mp.Tabl6 && !_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);

                            obj_wait.Hide();
                        }
                        // The geodetic network section follows the same break pattern with its own
                        // writer and the same arguments as section 3.
                        if (_mp.Tabl4)
                        {
                            obj_wait.ShowText("Сведения о пунктах геодезической сети и средствах измерений");

                            if ((ableinsert) && (insertbreak))
                                document.InsertSectionBreak(true, true);
                            DOCX_PrintInputData2<bool>(document, _arrObj, _cb, _mp, "$", true, true, dateend);
                            ableinsert = true;

                            if (!_mp.Tabl5 && !_mp.Tabl6 && !_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);

                            obj_wait.Hide();
                        }

                        if (_mp.Tabl5)
                        {
                            obj_wait.ShowText("Сведения об образуемых участках");
                            // GetNewZUParam chooses between one combined table for all objects
                            // (false) and one table per object (true). In both cases the EZP
                            // writer is used when EZP is set and the first object is a contour.
                            if (!GetNewZUParam())
                            {
                                if ((ableinsert) && (insertbreak))
                                    document.InsertSectionBreak(true, true);
                                if ((_mp.EZP) && (_arrObj[0].zuName == ALLZUName.LMContour))
                                {
                                    DOCX_PrintNewZuDataMPEZP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                                }
                                else
                                {
                                    DOCX_PrintNewZuDataMP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                                }
                                ableinsert = true;

                                if (!_mp.Tabl6 && !_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                    && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                    document.InsertSectionEnd(true, true);
                            }
                            else
                            {
                                if (!((_mp.EZP) && (_arrObj[0].zuName == ALLZUName.LMContour)))
                                {
                                    bool _flg = true;
                                    // In per-object mode each object gets its own single-element
                                    // call. Each call is preceded by a section break whenever
                                    // something is already printed and insertbreak is set.
                                    foreach (ALLObjectInfoItem _reIn in _arrObj)
                                    {
                                        if ((ableinsert) && (insertbreak))
                                            document.InsertSectionBreak(true, true);
                                        DOCX_PrintNewZuDataMP<bool>(document, new ALLObjectInfoItem[] { _reIn }, _cb, _mp, "$", _flg, true);
                                        ableinsert = true;
                                    }
                                    if (!_mp.Tabl6 && !_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                        && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                        document.InsertSectionEnd(true, true);
                                }
                                else
                                {
                                    // The EZP contour case prints all working objects in one
                                    // table, even in per-object mode.
                                    if ((ableinsert) && (insertbreak))
                                        document.InsertSectionBreak(true, true);
                                    DOCX_PrintNewZuDataMPEZP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                                    ableinsert = true;

                                    if (!_mp.Tabl6 && !_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                        && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                        document.InsertSectionEnd(true, true);
                                }


                            }
                            obj_wait.Hide();
                        }

                        if (_mp.Tabl6)
                        {
                            obj_wait.ShowText("Сведения об изменяемых участках");

                            if ((ableinsert) && (insertbreak))
                                document.InsertSectionBreak(true, true);
                            // Changed plots are printed from the working list in a single call.
                            DOCX_PrintChangeZuDataMP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                            ableinsert = true;

                            if (!_mp.Tabl7 && !_mp.Tabl8 && !_mp.Tabl9 && !_mp.Tabl10
                                && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);

                            obj_wait.Hide();
                        }
                        if (_mp.Tabl7)
                        {
                        }
                        if (_mp.Tabl8)
                        {
                            obj_wait.ShowText("Сведения об уточняемых участках");

                            // Without EZP on a first contour, and without ZuOther, every working
                            // object gets its own table in this section.
                            if (!((_mp.EZP) && (_arrObj[0].zuName == ALLZUName.LMContour)))
                            {
                                if (!_mp.ZuOther)
                                {
                                    bool _flg = true;
                                    foreach (ALLObjectInfoItem cr in _arrObj)
                                    {
                                        ALLObjectInfoItem[] _arrObj_tmp = new ALLObjectInfoItem[1] { cr };
                                        if ((ableinsert) && (insertbreak))
                                            document.InsertSectionBreak(true, true);
                                        DOCX_PrintRenewZuDataMP<bool>(document, _arrObj_tmp, _cb, _mp, "$", _flg, true);
                                        ableinsert = true;

                                    }
                                    if (!_mp.Tabl9 && !_mp.Tabl10 && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                        document.InsertSectionEnd(true, true);
                                }
                                else
                                {
                                    bool _flg = true;
                                    // With ZuOther, only entries of arrSmezCurObjects whose own
                                    // zuOperation is Change are printed. Entries that reached that
                                    // list only through their Object link, and Edit neighbours,
                                    // get no table here.
                                    foreach (ALLObjectInfoItem cr in arrSmezCurObjects)
                                    {
                                        if (cr.zuOperation == ALLZUOperation.Change)
                                        {
                                            ALLObjectInfoItem[] _arrObj_tmp = new ALLObjectInfoItem[1] { cr };
                                            if ((ableinsert) && (insertbreak))
                                                document.InsertSectionBreak(true, true);
                                            DOCX_PrintRenewZuDataMP<bool>(document, _arrObj_tmp, _cb, _mp, "$", _flg, true);
                                            ableinsert = true;
                                        }
                                    }
                                    if (!_mp.Tabl9 && !_mp.Tabl10 && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                        document.InsertSectionEnd(true, true);
                                }

                            }
                            else
                            {
                                if ((ableinsert) && (insertbreak))
                                    document.InsertSectionBreak(true, true);
                                // EZP with a first contour prints all working objects in one EZP
                                // table.
                                DOCX_PrintRenewZuDataMPEZP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                                ableinsert = true;

                                if (!_mp.Tabl9 && !_mp.Tabl10 && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                    document.InsertSectionEnd(true, true);
                            }

                            obj_wait.Hide();
                        }

                        if (_mp.Tabl9)
                        {
                            obj_wait.ShowText("Сведения об образуемых частях");

                            if ((ableinsert) && (insertbreak))
                                document.InsertSectionBreak(true, true);
                            // In the parts section the section break comes before the branch
                            // choice. With ZuOther and no EZP contour, the changed-object list is
                            // printed in place of the working list.
                            if (!((_mp.EZP) && (_arrObj[0].zuName == ALLZUName.LMContour)))
                            {
                                if (!_mp.ZuOther)
                                {
                                    DOCX_PrintNewCZuDataMP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                                }
                                else
                                {
                                    DOCX_PrintNewCZuDataMP<bool>(document, arrSmezCurObjects, _cb, _mp, "$", true, true);
                                }
                            }
                            else
                            {
                                DOCX_PrintNewCZuDataMP<bool>(document, _arrObj, _cb, _mp, "$", true, true);
                            }
                            ableinsert = true;

                            if (!_mp.Tabl10 && !_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);

                            obj_wait.Hide();
                        }

                        if (_mp.Tabl10)
                        {
                            obj_wait.ShowText("Заключение кадастрового инженера");

                            if ((ableinsert) && (insertbreak))
                                document.InsertSectionBreak(true, true);
                            // The conclusion receives the current pagecount and the sro value
                            // chosen in the EditTarget dialog.
                            DOCX_PrintRelizDataMP<bool>(document, _arrObj, _cb, _mp, pagecount, true, true, exec, f.sro);
                            ableinsert = true;

                            if (!_mp.Tabl11 && !_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);

                            obj_wait.Hide();
                        }

                        // forstartgeo counts how many of the drawing sections 11 to 13 are on and
                        // adds the current pagecount, but it is reset to 0 when Tabl13 is off.
                        // Example: title plus sections 11, 12 and 13 gives 3 + 3 = 6; the same
                        // selection without section 13 gives 0.
                        int forstartgeo = 0;
                        if (_mp.Tabl11)
                            forstartgeo += 1;
                        if (_mp.Tabl12)
                            forstartgeo += 1;
                        if (_mp.Tabl13)
                            forstartgeo += 1;
                        forstartgeo = forstartgeo + pagecount;

                        if (!_mp.Tabl13)
                            forstartgeo = 0;

                        // _flginsbrg marks that a drawing section has already opened its section,
                        // so sections 12, 13 and 15 follow on without another break.
                        bool _flginsbrg = false;

                        if (_mp.Tabl11)
                        {
                            // flgrl is true when this is the last of the drawing and abris
                            // sections, meaning none of 12, 13, 15 and 16 is on. It is passed as
                            // the final argument.
                            bool flgrl = false;
                            if (!_mp.Tabl12 && !_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16)
                                flgrl = true;

                            // g1count ends up as the number of geodetic drawings printed: 1 for a
                            // combined drawing, otherwise the number of non-contour objects drawn.
                            // It is copied into slot 10 of the class-level _pagecount array.
                            g1count = 0;

                            // Unlike the text sections, this break ignores insertbreak and is
                            // inserted whenever anything was printed earlier.
                            if (ableinsert)
                                document.InsertSectionBreak(true, true);
                            ableinsert = true;

                            _flginsbrg = true;

                            if (!_mp.ZuOther)
                            {
                                // For objects other than contours, points and polygons, the user
                                // is asked about a combined drawing only when there is more than
                                // one object. Contour, point and polygon selections always get the
                                // question.
                                if ((_arrObj[0].zuName != ALLZUName.LMContour) && (_arrObj[0].zuName != ALLZUName.LMPoint) && (_arrObj[0].zuName != ALLZUName.LMPolygon))
                                {
                                    if (_arrObj.Length > 1)
                                    {
                                        if (MessageBox.Show("Выводить все участки на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            // A drawing call that returns false ends the whole
                                            // method on the spot. The main document is then not
                                            // saved and no file is opened, although the extra
                                            // title file may already be on disk.
                                            if (!DOCX_PrintGeoBuildingDataMP(html, t, document, arrObj, _arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true,flgrl))
                                                return;
                                            pagecount++;
                                            g1count = 1;

                                        }
                                        else
                                        {
                                            // Per-object drawings skip contours. _cdr numbers the
                                            // drawn objects from 1, flgdr is true only for the
                                            // first call, and pagecount grows by one per drawing.
                                            // Example: three non-contour objects give _cdr values
                                            // 1, 2 and 3, and g1count becomes 3.
                                            int _cdr = 0;
                                            bool flgdr = true;
                                            foreach (ALLObjectInfoItem oi in _arrObj)
                                            {
                                                ALLObjectInfoItem[] curobj = new ALLObjectInfoItem[1];

                                                if (!(oi.zuName == ALLZUName.LMContour))
                                                {
                                                    _cdr++;
                                                    curobj[0] = oi;
                                                    if (!DOCX_PrintGeoBuildingDataMP(html, t, document, curobj, curobj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, _cdr, true, flgdr, true,flgrl))
                                                        return;
                                                    flgdr = false;
                                                    pagecount++;
                                                }
                                            }
                                            g1count = _cdr;
                                        }
                                    }
                                    else
                                    {
                                        // A single object of another kind always gets one drawing,
                                        // with no question asked.
                                        if (!DOCX_PrintGeoBuildingDataMP(html, t, document, arrObj, _arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                            return;
                                        pagecount++;
                                        g1count = 1;

                                    }
                                }
                                else
                                {
                                    if (MessageBox.Show("Выводить все участки на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        if (_arrObj[0].zuName == ALLZUName.LMContour)
                                        {
                                            if (!DOCX_PrintGeoBuildingDataMP(html, t, document, arrObj, _arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        else
                                        {
                                            if (!DOCX_PrintGeoBuildingDataMP(html, t, document, arrObj, _arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        g1count = 1;
                                    }
                                    else
                                    {
                                        // This is the same per-object loop as above, except that
                                        // it passes false where the loop for other object kinds
                                        // passes true. Example: a contour with two children draws
                                        // only the two children, so g1count becomes 2.
                                        int _cdr = 0;
                                        bool flgdr = true;
                                        foreach (ALLObjectInfoItem oi in _arrObj)
                                        {
                                            ALLObjectInfoItem[] curobj = new ALLObjectInfoItem[1];

                                            if (!(oi.zuName == ALLZUName.LMContour))
                                            {
                                                _cdr++;
                                                curobj[0] = oi;
                                                if (!DOCX_PrintGeoBuildingDataMP(html, t, document, curobj, curobj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, _cdr, false, flgdr, true, flgrl))
                                                    return;
                                                pagecount++;
                                                flgdr = false;
                                            }
                                        }
                                        g1count = _cdr;
                                    }
                                }
                            }
                            else
                            {
                                // With ZuOther set, one drawing covers the selection, the extended
                                // list arrSmezObjects and the working list.
                                if (!DOCX_PrintGeoBuildingDataMP(html, t, document, arrObj, arrSmezObjects, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                    return;
                                pagecount++;
                                g1count = 1;
                            }
                            _pagecount[10] = g1count;
                        }

                        if (_mp.Tabl12)
                        {
                            bool flgrl = false;
                            if (!_mp.Tabl13 && !_mp.Tabl15 && !_mp.Tabl16)
                                flgrl = true;

                            // A break is inserted only if something is printed and section 11 has
                            // not already opened the drawing section. insertbreak is not consulted
                            // here.
                            if ((ableinsert) && (!_flginsbrg))
                                document.InsertSectionBreak(true, true);
                            ableinsert = true;

                            _flginsbrg = true;

                            g2count = 0;

                            if (!_mp.ZuOther)
                            {
                                // Other object kinds always get a single position drawing, with no
                                // question asked.
                                if ((_arrObj[0].zuName != ALLZUName.LMContour) && (_arrObj[0].zuName != ALLZUName.LMPoint) && (_arrObj[0].zuName != ALLZUName.LMPolygon))
                                {
                                    if (!DOCX_PrintPositionDataMP(html, t, document, arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true,flgrl))
                                        return;
                                    pagecount++;
                                    g2count = 1;
                                }
                                else
                                {
                                    if (MessageBox.Show("Выводить все участки на одной схеме расположения участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        if (_arrObj[0].zuName == ALLZUName.LMContour)
                                        {
                                            // For a contour selection the combined drawing gets
                                            // only the contour's children, not the contour itself.
                                            // _tempchild is non-null here because the first object
                                            // is a contour.
                                            if (!DOCX_PrintPositionDataMP(html, t, document, _tempchild, _tempchild, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        else
                                        {
                                            if (!DOCX_PrintPositionDataMP(html, t, document, arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        g2count = 1;
                                    }
                                    else
                                    {
                                        // Per-object position drawings skip contours. The number
                                        // of drawings made becomes g2count, which is stored in
                                        // slot 11.
                                        int _cdr = 0;
                                        bool flgdr = true;
                                        foreach (ALLObjectInfoItem oi in _arrObj)
                                        {
                                            ALLObjectInfoItem[] curobj = new ALLObjectInfoItem[1];

                                            if (!(oi.zuName == ALLZUName.LMContour))
                                            {
                                                _cdr++;
                                                curobj[0] = oi;
                                                if (!DOCX_PrintPositionDataMP(html, t, document, curobj, curobj, _cb, _mp, forstartgeo, pagecount, directory, _cdr, false, flgdr, true, flgrl))
                                                    return;
                                                pagecount++;
                                                flgdr = false;
                                            }
                                        }
                                        g2count = _cdr;
                                    }
                                }
                            }
                            else
                            {
                                // With ZuOther set, one position drawing covers the selection and
                                // arrSmezObjects.
                                if (!DOCX_PrintPositionDataMP(html, t, document, arrObj, arrSmezObjects, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true,flgrl))
                                    return;
                                pagecount++;
                                g2count = 1;
                            }
                            _pagecount[11] = g2count;
                        }
                        
                        if (_mp.Tabl13)
                        {
                            bool flgrl = false;
                            if (!_mp.Tabl15 && !_mp.Tabl16)
                                flgrl = true;

                            // This break follows the same rule as section 12: only if something is
                            // printed and no drawing section has opened one yet.
                            if ((ableinsert) && (!_flginsbrg))
                                document.InsertSectionBreak(true, true);
                            ableinsert = true;
                            _flginsbrg = true;

                            g3count = 0;

                            if (!_mp.ZuOther)
                            {
                                // Other object kinds get a single plan drawing. Unlike section 12,
                                // the combined contour drawing below passes the whole working
                                // list.
                                if ((_arrObj[0].zuName != ALLZUName.LMContour) && (_arrObj[0].zuName != ALLZUName.LMPoint) && (_arrObj[0].zuName != ALLZUName.LMPolygon))
                                {
                                    if (!DOCX_PrintPlanDataMP(html, t, document, arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                        return;
                                    pagecount++;
                                    g3count = 1;
                                }
                                else
                                {
                                    if (MessageBox.Show("Выводить все участки на одном чертеже участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        if (_arrObj[0].zuName == ALLZUName.LMContour)
                                        {
                                            if (!DOCX_PrintPlanDataMP(html, t, document, arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        else
                                        {
                                            if (!DOCX_PrintPlanDataMP(html, t, document, arrObj, _arrObj, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                                return;
                                            pagecount++;
                                        }
                                        g3count = 1;
                                    }
                                    else
                                    {
                                        // Per-object plan drawings skip contours. The number of
                                        // drawings made becomes g3count, which is stored in slot
                                        // 12.
                                        int _cdr = 0;
                                        bool flgdr = true;
                                        foreach (ALLObjectInfoItem oi in _arrObj)
                                        {
                                            ALLObjectInfoItem[] curobj = new ALLObjectInfoItem[1];

                                            if (!(oi.zuName == ALLZUName.LMContour))
                                            {
                                                _cdr++;
                                                curobj[0] = oi;
                                                if (!DOCX_PrintPlanDataMP(html, t, document, curobj, curobj, _cb, _mp, forstartgeo, pagecount, directory, _cdr, false, flgdr, true, flgrl))
                                                    return;
                                                pagecount++;
                                                flgdr = false;
                                            }
                                        }
                                        g3count = _cdr;
                                    }
                                }
                            }
                            else
                            {
                                // With ZuOther set, AllPage chooses between one drawing of
                                // arrSmezObjects and one drawing per non-contour entry of that
                                // list.
                                if (!_mp.AllPage)
                                {
                                    if (!DOCX_PrintPlanDataMP(html, t, document, arrObj, arrSmezObjects, _cb, _mp, forstartgeo, pagecount, directory, 0, true, true, true, flgrl))
                                        return;
                                    pagecount++;
                                    g3count = 1;
                                }
                                else
                                {
                                    int _cdr = 0;
                                    bool flgdr = true;
                                    foreach (ALLObjectInfoItem oi in arrSmezObjects)
                                    {
                                        ALLObjectInfoItem[] curobj = new ALLObjectInfoItem[1];

                                        if (!(oi.zuName == ALLZUName.LMContour))
                                        {
                                            _cdr++;
                                            curobj[0] = oi;
                                            if (!DOCX_PrintPlanDataMP(html, t, document, curobj, curobj, _cb, _mp, forstartgeo, pagecount, directory, _cdr, false, flgdr, true, flgrl))
                                                return;
                                            pagecount++;
                                            flgdr = false;
                                        }
                                    }
                                    g3count = _cdr;
                                }
                            }
                            _pagecount[12] = g3count;
                        }

                        if (_mp.Tabl15)
                        {
                            // The abris break honours insertbreak and is skipped when a drawing
                            // section has already opened one.
                            if ((ableinsert) && (insertbreak) && (!_flginsbrg))
                                document.InsertSectionBreak(true, true);

                            if (html)
                            {
                                // In HTML mode the abris writer's result is added to t as a page,
                                // with insertbreak passed along. Otherwise the writer prints into
                                // the DOCX. pagecount is passed as it stands after the drawings.
                                t.AddPage(DOCX_PrintAbrisDataMP<HTMLFile>(document, _arrObj, _cb, _mp, pagecount, true, true),insertbreak);
                            }
                            else
                            {
                                DOCX_PrintAbrisDataMP<bool>(document, _arrObj, _cb, _mp, pagecount, true, true);
                            }
                            ableinsert = true;
                            if (!_mp.Tabl16 && insertbreak)
                                document.InsertSectionEnd(true, true);
                        }

                        if (_mp.Tabl14)
                        {
                            obj_wait.ShowText("Акт согласования");

                            // The act goes to a separate file whose name replaces .docx in the
                            // chosen path. The same expression opens it at the end, so both refer
                            // to the same file.
                            Novacode.DocX document_akt = Novacode.DocX.Create(save.FileName.Replace(".docx", "_акт.docx"));
                            document_akt.MarginLeft = 60.472443f;
                            document_akt.MarginRight = 37.795277f;
                            document_akt.MarginTop = 56.692917f;
                            document_akt.MarginBottom = 22.677166f;

                            // Without an EZP contour, one act is printed per object of the working
                            // list, or of arrSmezObjects with ZuOther. The index tells the writer
                            // which entry to print.
                            if (!((_mp.EZP) && (_arrObj[0].zuName == ALLZUName.LMContour)))
                            {
                                if (!_mp.ZuOther)
                                {
                                    for (int i = 1; i <= _arrObj.Length; i++)
                                    {
                                        if (html)
                                        {
                                            // In HTML mode every act becomes its own HTML page
                                            // with a break, while document_akt is still saved
                                            // below.
                                            t.AddPage(DOCX_PrintActDataMP<HTMLFile>(document_akt, _arrObj, i - 1, _cb, _mp, pagecount, exec), true);
                                        }
                                        else
                                        {
                                            DOCX_PrintActDataMP<bool>(document_akt, _arrObj, i - 1, _cb, _mp, pagecount, exec);

                                            // Section breaks separate the acts, but none follows
                                            // the last one.
                                            if (i != _arrObj.Length)
                                                document_akt.InsertSectionBreak(true, true);
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 1; i <= arrSmezObjects.Length; i++)
                                    {
                                        if (html)
                                        {
                                            t.AddPage(DOCX_PrintActDataMP<HTMLFile>(document_akt, arrSmezObjects, i - 1, _cb, _mp, pagecount, exec), true);
                                        }
                                        else
                                        {
                                            // In DOCX mode contours in the extended list get no
                                            // act of their own. The HTML branch above does not
                                            // skip them.
                                            if (arrSmezObjects[i - 1].zuName != ALLZUName.LMContour)
                                            {
                                                DOCX_PrintActDataMP<bool>(document_akt, arrSmezObjects, i - 1, _cb, _mp, pagecount, exec);

                                                if (i != arrSmezObjects.Length)
                                                    document_akt.InsertSectionBreak(true, true);
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // EZP with a first contour produces a single act for index 0,
                                // which is the contour.
                                if (html)
                                {
                                    t.AddPage(DOCX_PrintActDataMPEZP<HTMLFile>(document_akt, _arrObj, 0, _cb, _mp, pagecount, exec), true);
                                }
                                else
                                {
                                    DOCX_PrintActDataMPEZP<bool>(document_akt, _arrObj, 0, _cb, _mp, pagecount, exec);
                                }
                            }
                            document_akt.MarginLeft = 60.472443f;
                            document_akt.MarginRight = 37.795277f;
                            document_akt.MarginTop = 56.692917f;
                            document_akt.MarginBottom = 22.677166f;
                            // Saved in both modes, but opened only in DOCX mode.
                            document_akt.Save();

                            obj_wait.Hide();
                        }
                        // In DOCX mode the page count is finished, the file is saved, and the
                        // files are opened with their associated application through
                        // Process.Start: the extra title and act files first, the main document
                        // last.
                        if (!html)
                        {
                            document.MarginLeft = 60.472443f;
                            document.MarginRight = 37.795277f;
                            document.MarginTop = 56.692917f;
                            document.MarginBottom = 22.677166f;

                            // pc is null when no title was printed, in which case no page count is
                            // added.
                            if (pc != null)
                                pc.AppendPageCount(Novacode.PageNumberFormat.normal);

                            document.Save();
                           
                            if (insertakt)
                                System.Diagnostics.Process.Start(save.FileName + "_титульный_доп.docx");
                            if (_mp.Tabl14)
                                System.Diagnostics.Process.Start(save.FileName.Replace(".docx", "_акт.docx"));
                            System.Diagnostics.Process.Start(save.FileName);
                        }
                        else
                        {
                            // HTML mode writes a fixed-name HTML file into the document folder and
                            // never saves the main DOCX.
                            t.SaveHTML(directory + "\\Межевой план.html", "Межевой план");
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from the sections is shown in a message box with its
                        // message and is not rethrown. Files saved before the failure remain on
                        // disk.
                        MessageBox.Show("Ошибка при формировании межевого плана." + System.Environment.NewLine + e.Message,
                                                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    { }
                }
            }
        }

        /// <summary>
        /// Returns a single space in place of an empty string and returns any other value
        /// unchanged. null is not equal to string.Empty, so it comes back as null.
        /// </summary>
        public string PB(string val)
        {
            if (val == string.Empty)
                return " ";
            else
                return val;
        }
    }
}
