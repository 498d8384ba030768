/*
 * Builds a boundary plan from a set of land objects, written as a DOCX document or, when html is
 * set, as an HTML file. The sections to include come from the flags of the ZUSostavMP settings.
 * PrintMPDOCX asks the user for target data and a file name, then widens the object list with OKS
 * children and, in ZuOther mode, with other objects of the project. It then calls the
 * DOCX_Print... methods of the class in a fixed order, each writing into the same DocX instance.
 * The counter z carries the running sheet number from section to section, and fr records whether
 * anything has been written yet, so section breaks go only between sections. PB replaces an empty
 * string with a single space.
 */
namespace norviVo {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using kiCommonType;
    using System.IO;
    using System.Diagnostics;
    using alvaVel;
    using Microsoft.VisualBasic;
    using System.Linq;
    using Novacode;


    public partial class PrintDOCXParcel7 {

        /// <summary>
        /// Prints the plan for arrObj. A null array or a first object outside any project throws
        /// before anything is created. An empty array, or cancelling either dialog, returns with no
        /// output. Exceptions raised inside the try block are shown in a message box and not passed
        /// to the caller. A scheme printer returning false also ends the method early.
        /// </summary>
        public void PrintMPDOCX(ALLObjectInfoItem[] arrObj, ZUSostavMP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak)     {
            // Runs before the argument checks, so it is called even when the method then throws or
            // returns on an empty array.
            SaveFormula();
            // если список объектов для печати равен null, выходим
            if (arrObj == null)
                throw new System.ArgumentNullException("Список объектов для печати не может быть null.");
            // если хотя бы один объект не в проекте, выходим (это значит, что список объектов сформирован не правильно)
            if (arrObj.Length > 0 && arrObj[0].Project == null)
                throw new System.ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
            // если список объектов для печати пустой, выходим
            if (arrObj.Length == 0)
                return;
            // формируем дату документов, инициалы и фамилию первого замерщика
            EditTarget e = new EditTarget();
            // The dialog is filled from the selected objects. Its sro value is passed on to the
            // cadastral engineer's conclusion section further down.
            e.Init(arrObj);
            if (e.ShowDialog() != DialogResult.OK)
                return;
            // формируем проект геодезических построений
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
            // формируем массив точек точек первочередного плана
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
            // _points and _segments are shared by the class, so each print starts with both
            // collections empty.
            _points.Clear();
            _segments.Clear();
            // директория для печати
            string docdir = arrObj[0].Project.File.GetDocDir(false);
            // The directory is checked before the save dialog opens, because the dialog starts
            // there and the HTML output is written there as well.
            ALLDocInfoItem.CheckDirectory(docdir);
            SaveFileDialog sd = new SaveFileDialog();
            sd.InitialDirectory = docdir;
            sd.Filter = "*.docx|*.docx";
            // The default name is built from the current time down to the second, so repeated
            // prints into the same folder get different default names.
            sd.FileName = docdir + "\\Межевой_план_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";
            if (sd.ShowDialog() != DialogResult.OK) return;
            // Every DOCX section below writes into this one document. It is written to disk only
            // by mp.Save on the non-HTML path.
            var mp = Novacode.DocX.Create(sd.FileName);
            // главный html-файл
            HTMLFile file = new HTMLFile();
            // Receives pages only when html is true, and is saved at the end in place of the DocX.
            file.New();
            try {
                // формируем итоговый список объектов для печати
                ALLObjectInfoItem[] _arrobj = null;
                ALLObjectInfoItem[] _arrchild = null;
                // When the first object is an OKS, its children are appended after all of arrObj.
                // For example, 2 selected objects and 3 children give a 5-element _arrobj with the
                // children at indices 2 to 4. _arrchild stays null otherwise. _arrobj[0] is always
                // arrObj[0].
                if (arrObj[0].zuName == ALLZUName.OKS) {
                    _arrchild = arrObj[0].GetChildList(true);
                    _arrobj = new ALLObjectInfoItem[arrObj.Length + _arrchild.Length];
                    // g starts at -1, so the increment before each write makes the first slot
                    // index 0, and the second loop continues where the first stopped.
                    var g = -1;
                    for (int i = 0; i < arrObj.Length; i++) {
                        g = g + 1;
                        _arrobj[g] = arrObj[i];
                    }
                    for (int i = 0; i < _arrchild.Length; i++) {
                        g = g + 1;
                        _arrobj[g] = _arrchild[i];
                    }
                }
                else {
                    // Without an OKS at the head, the print list is a plain copy of arrObj.
                    _arrobj = new ALLObjectInfoItem[arrObj.Length];
                    for (int i = 0; i < arrObj.Length; i++) {
                        _arrobj[i] = arrObj[i];
                    }
                }
                ALLObjectInfoItem[] _arrzu = null;
                ALLObjectInfoItem[] _arrrenew = null;
                // In ZuOther mode two extra lists are built. _arrzu holds every object for the
                // combined schemes and acts. _arrrenew holds the objects printed as refined. Both
                // stay null outside this mode, and every later use of them sits behind a ZuOther
                // check.
                if (_mp.ZuOther) {
                    var oi = arrObj[0].Project.GetObjectList(true);
                    var l = new List<ALLObjectInfoItem>();
                    var l2 = new List<ALLObjectInfoItem>();
                    for (int i = 0; i < _arrobj.Length; i++) {
                        // An object counts as refined if its own operation is RenewS or, failing
                        // that, its parent Object's operation is. Every object of _arrobj goes
                        // into l either way.
                        if (_arrobj[i].zuOperation == ALLZUOperation.RenewS)
                            l2.Add(_arrobj[i]);
                        else {
                            if (_arrobj[i].Object != null)
                                if (_arrobj[i].Object.zuOperation == ALLZUOperation.RenewS)
                                    l2.Add(_arrobj[i]);
                        }
                        l.Add(_arrobj[i]);
                    }
                    // Next, project objects not yet in l are added to both lists if they are
                    // refined or created. An added OKS brings its children along.
                    foreach (var o in oi) {
                        bool fl = true;
                        // Linear scan by Id. fl stays true only when no already listed object has
                        // the same Id.
                        foreach (var i in l) {
                            if (o.Id == i.Id)
                                fl = false;
                        }
                        if ((fl) && ((o.zuOperation == ALLZUOperation.RenewS) | (o.zuOperation == ALLZUOperation.CreateZu))) {
                            l.Add(o);
                            l2.Add(o);
                            if (o.zuName == ALLZUName.OKS) {
                                var ch = o.GetChildList(true);
                                foreach (var c in ch) {
                                    l.Add(c);
                                    l2.Add(c);
                                }
                            }
                        }
                    }
                    _arrzu = l.ToArray();
                    _arrrenew = l2.ToArray();
                }
                // вычисляем порядковый диапазон номеров страниц (римскими цифрами), где их можно отображать
                int z = 1;
                if (_mp.Tabl1) z = z + 1;
                if (_mp.Tabl1) z = z + 1;          // два раза, так как титульный лист обрабатывается два раза: для выбора цели работ и для печати всего остального

                // устанавливаем поля страниц
                mp.MarginLeft = 60.472443f;
                mp.MarginRight = 37.795277f;
                mp.MarginTop = 56.692917f;
                mp.MarginBottom = 22.677166f;

                // p2 keeps the title paragraph that gets the page count field at the end. fr
                // becomes true once any section is written. f1 marks that the supplementary title
                // document was created.
                Paragraph p2 = null;
                bool fr = false, f1 = false;
                // A single wait window is reused: each section shows it with its own caption and
                // hides it when done.
                allWaitNoBorder wait = new allWaitNoBorder();
                if (_mp.Tabl1) {
                    wait.ShowText("Титульный лист");
                    fr = true;

                    // If the parent file has linked subjects, a second document named after the
                    // main file with a suffix is built and saved at once. It is opened alongside
                    // the main one on the DOCX path.
                    var ff = ALLLinkFileSubject.GetList(_arrobj[0].FileParent);
                    p2 = DOCX_PrintTitulMP<Paragraph>(mp, _arrobj, _mp, 876, exec, dateend);
                    if (ff.Length > 0) {
                        var mpp = Novacode.DocX.Create(sd.FileName + "_титульный_доп.docx");
                        DOCX_PrintTitulDOP(mpp, _arrobj, _mp, z - 1);
                        mpp.Save();
                        f1 = true;
                    }

                    fr = true;
                    wait.Hide();
                }
                // теперь обрабатываем последующие листы ПИ
                if (_mp.Tabl3) {
                    wait.ShowText("Исходные данные");
                    // The same pattern repeats for each text section. A section break goes before
                    // the section only if something was already written and insertbreak is set.
                    if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                    DOCX_PrintInputData<bool>(mp, _arrobj, _cb, _mp, "$", true, true, dateend);
                    fr = true;
                    // The section is closed only when none of Tabl4 to Tabl13, Tabl15 or Tabl16
                    // follows, so the closing goes after the last of these text sections.
                    if (!_mp.Tabl4 & !_mp.Tabl5 & !_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    wait.Hide();
                }
                if (_mp.Tabl4) {
                    wait.ShowText("Сведения о расчетах и измерениях");
                    // The EZP variant is used only when EZP is set and the first object is an OKS.
                    // In every other case the ordinary variant is used.
                    if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                        if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                        DOCX_PrintCalcData<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        fr = true;
                    }
                    else {
                        if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                        DOCX_PrintCalcDataEZP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        fr = true;
                    }
                    if (!_mp.Tabl5 & !_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    wait.Hide();
                }
                if (_mp.Tabl5) {
                    wait.ShowText("Сведения об образуемых участках");
                    // When GetNewZUParam returns false, all objects are printed in one section.
                    // When it returns true, each object gets its own section, with a break before
                    // each, in the non-EZP case.
                    if (!GetNewZUParam()) {
                        if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                        if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                            DOCX_PrintNewZuDataMP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        }
                        else {
                            DOCX_PrintNewZuDataMPEZP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        }
                        fr = true;
                        if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    }
                    else {
                        if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                            bool fl = true;
                            foreach (var o in _arrobj) {
                                if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                                // Each call receives a one-element array built for that object.
                                DOCX_PrintNewZuDataMP<bool>(mp, (new ALLObjectInfoItem[] { o }), _cb, _mp, "$", fl, true);
                                fr = true;
                            }
                            if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                        }
                        else {
                            if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                            DOCX_PrintNewZuDataMPEZP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                            fr = true;
                            if (!_mp.Tabl6 & !_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                        }
                    }
                    wait.Hide();
                }
                if (_mp.Tabl6) {
                    wait.ShowText("Сведения об изменяемых участках");
                    if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                    // Printed once for the whole _arrobj list, with no EZP variant.
                    DOCX_PrintChangeZuDataMP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                    fr = true;
                    if (!_mp.Tabl7 & !_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    wait.Hide();
                }
                if (_mp.Tabl7) {
                    wait.ShowText("Сведения об участках доступа");
                    if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                    DOCX_PrintEnableDataMP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                    fr = true;
                    if (!_mp.Tabl8 & !_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    wait.Hide();
                }
                if (_mp.Tabl8) {
                    wait.ShowText("Сведения об уточняемых участках");
                    // In the non-EZP case, each refined object gets its own section. The objects
                    // come from _arrobj or, in ZuOther mode, from the collected _arrrenew list. An
                    // empty _arrrenew prints nothing here.
                    if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                        if (!_mp.ZuOther) {
                            bool fl = true;
                            foreach (var o in _arrobj) {
                                var aro = new ALLObjectInfoItem[1];
                                aro[0] = o;
                                if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                                DOCX_PrintRenewZuDataMP<bool>(mp, aro, _cb, _mp, "$", fl, true);
                                fr = true;
                            }
                            if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                        }
                        else {
                            bool fl = true;
                            foreach (var o in _arrrenew) {
                                var aro = new ALLObjectInfoItem[1];
                                aro[0] = o;
                                if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                                DOCX_PrintRenewZuDataMP<bool>(mp, aro, _cb, _mp, "$", fl, true);
                                fr = true;
                            }
                            if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                        }
                    }                  
                    else {
                        if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                        DOCX_PrintRenewZuDataMPEZP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        fr = true;
                        if (!_mp.Tabl9 & !_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    }
                    wait.Hide();
                }
                if (_mp.Tabl9) {
                    wait.ShowText("Сведения об образуемых частях");
                    // The break goes before the branch, so it is placed whichever variant prints.
                    // In ZuOther mode outside the EZP case, only the refined objects are listed.
                    if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                    if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                        if (!_mp.ZuOther) {
                            DOCX_PrintNewCZuDataMP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                        } else {
                            DOCX_PrintNewCZuDataMP<bool>(mp, _arrrenew, _cb, _mp, "$", true, true);
                        }
                    }
                    else {
                        DOCX_PrintNewCZuDataMP<bool>(mp, _arrobj, _cb, _mp, "$", true, true);
                    }
                    fr = true;
                    if (!_mp.Tabl10 & !_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);
                    wait.Hide();
                }
                if (_mp.Tabl10) {
                    wait.ShowText("Заключение кадастрового инженера");
                    if ((fr) & insertbreak) mp.InsertSectionBreak(true, true);
                    // Gets the current sheet number z and the sro value chosen in the target
                    // dialog.
                    DOCX_PrintRelizDataMP<bool>(mp, _arrobj, _cb, _mp, z, true, true, exec, e.sro);
                    fr = true;
                    if (!_mp.Tabl11 & !_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16 & insertbreak) mp.InsertSectionEnd(true, true);

                    wait.Hide();
                }
                // q is the sheet base for the drawing sections. For example, with Tabl1, Tabl11,
                // Tabl12 and Tabl13 set, z = 3 and q = 3 + 3 = 6. With Tabl13 off, q is 0 whatever
                // else is set.
                int q = 0;
                if (_mp.Tabl11) q = q + 1;
                if (_mp.Tabl12) q = q + 1;
                if (_mp.Tabl13) q = q + 1;
                q = q + z;
                if (!_mp.Tabl13) q = 0;

                // печать схем геод построений
                bool fl1 = false;
                if (_mp.Tabl11) {

                    // fll is true when this is the last of the sections 11, 12, 13, 15 and 16 to
                    // be printed. It is passed as the last argument to the printer.
                    bool fll = false;
                    if (!_mp.Tabl12 & !_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16) {
                        fll = true;
                    }

                    g1count = 0;
                    // Unlike the text sections, this break depends only on fr and not on
                    // insertbreak.
                    if (fr) mp.InsertSectionBreak(true, true);
                    fr = true;
                    fl1 = true;
                    if (!_mp.ZuOther) {
                        // Ordinary parcels: with several objects, the user chooses between one
                        // combined scheme and one scheme per object. A single object always gets
                        // one scheme.
                        if ((_arrobj[0].zuName != ALLZUName.OKS) & (_arrobj[0].zuName != ALLZUName.Building) & (_arrobj[0].zuName != ALLZUName.Facility)) {
                            if (_arrobj.Length > 1) {
                                if (MessageBox.Show("Выводить все участки на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                    // A false result returns at once, skipping the save at the
                                    // end, so the main document is neither saved nor opened. The
                                    // user sees no message.
                                    if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, _arrobj, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                    g1count = 1;
                                }
                                else {
                                    int g = 0;
                                    bool fr1 = true;
                                    // One scheme per non-OKS object, with a running index g
                                    // starting at 1. fr1 is true only for the first call. For
                                    // example, 3 objects of which one is an OKS give g = 2 and
                                    // raise z by 2.
                                    foreach (var o in _arrobj) {
                                        var a = new ALLObjectInfoItem[1];
                                        if (o.zuName != ALLZUName.OKS) {
                                            g = g + 1;
                                            a[0] = o;                                         
                                            if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, a, _arrobj, _cb, _mp, q, z, docdir, g, true, fr1, true, fll)) return;
                                            fr1 = false;
                                            z = z + 1;                                            
                                        }
                                    }
                                    g1count = g;
                                }
                            }
                            else {
                                if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, _arrobj, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                z = z + 1;
                                g1count = 1;
                            }
                        }
                        else {
                            // Buildings, facilities and OKS always get the question. In the
                            // per-object branch the tenth argument is false, unlike the
                            // ordinary-parcel branch above.
                            if (MessageBox.Show("Выводить все участки на одной схеме геодезических построений?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                if (_arrobj[0].zuName == ALLZUName.OKS) {
                                    if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, _arrobj, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                } else {
                                    if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, _arrobj, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                }
                                g1count = 1;
                            }
                            else {
                                int g = 0;
                                bool fr1 = true;
                                foreach (var o in _arrobj) {
                                    var a = new ALLObjectInfoItem[1];
                                    if (o.zuName != ALLZUName.OKS) {
                                        g = g + 1;
                                        a[0] = o;
                                        if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, a, _arrobj, _cb, _mp, q, z, docdir, g, false, fr1, true, fll)) return;
                                        z = z + 1;
                                        fr1 = false;
                                    }
                                }
                                g1count = g;
                            }
                        }
                    }
                    else {
                        // In ZuOther mode a single scheme covers all collected objects, with the
                        // printed list passed as the second set.
                        if (!DOCX_PrintGeoBuildingDataMP(html, file, mp, _arrzu, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                        z = z + 1;
                        g1count = 1;
                    }
                    // The number of scheme sheets written is stored for section 11.
                    _pagecount[10] = g1count;
                }

                // печать схем расположения земельных участков
                if (_mp.Tabl12) {
                    bool fll = false;
                    if (!_mp.Tabl13 & !_mp.Tabl15 & !_mp.Tabl16) {
                        fll = true;
                    }
                    // No break is added if section 11 already started the drawing block, so its
                    // sheets follow straight on.
                    if ((fr) & (!fl1)) mp.InsertSectionBreak(true, true);
                    fr = true;
                    fl1 = true;
                    g2count = 0;
                    if (!_mp.ZuOther) {
                        if ((_arrobj[0].zuName != ALLZUName.OKS) & (_arrobj[0].zuName != ALLZUName.Building) & (_arrobj[0].zuName != ALLZUName.Facility)) {
                            if (!DOCX_PrintPositionDataMP(html, file, mp, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                            z = z + 1;
                            g2count = 1;
                        }
                        else {
                            if (MessageBox.Show("Выводить все участки на одной схеме расположения участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                if (_arrobj[0].zuName == ALLZUName.OKS) {
                                    // For an OKS, the combined layout scheme takes only its
                                    // children. _arrchild is filled here because _arrobj[0] is the
                                    // OKS from arrObj[0].
                                    if (!DOCX_PrintPositionDataMP(html, file, mp, _arrchild, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                }
                                else {
                                    if (!DOCX_PrintPositionDataMP(html, file, mp, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;                                
                                }
                                g2count = 1;
                            }
                            else {
                                int g = 0;
                                bool fr1 = true;
                                foreach (var o in _arrobj) {
                                    var a = new ALLObjectInfoItem[1];
                                    if (o.zuName != ALLZUName.OKS) {
                                        g = g + 1;
                                        a[0] = o;
                                        if (!DOCX_PrintPositionDataMP(html, file, mp, a, _cb, _mp, q, z, docdir, g, false, fr1, true, fll)) return;
                                        z = z + 1;
                                        fr1 = false;
                                    }
                                }
                                g2count = g;
                            }
                        }
                    }
                    else {
                        if (!DOCX_PrintPositionDataMP(html, file, mp, _arrzu, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                        z = z + 1;
                        g2count = 1;
                    }
                    // Stores the number of layout sheets written for section 12.
                    _pagecount[11] = g2count;
                }

                // печать проектов межевых планов
                if (_mp.Tabl13) {
                    bool fll = false;
                    if (!_mp.Tabl15 & !_mp.Tabl16) {
                        fll = true;
                    }
                    if ((fr) & (!fl1)) mp.InsertSectionBreak(true, true);
                    fr = true;
                    fl1 = true;
                    g3count = 0;
                    if (!_mp.ZuOther) {
                        if ((_arrobj[0].zuName != ALLZUName.OKS) & (_arrobj[0].zuName != ALLZUName.Building) & (_arrobj[0].zuName != ALLZUName.Facility)) {
                            if (!DOCX_PrintPlanDataMP(html, file, mp, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                            z = z + 1;
                            g3count = 1;
                        }
                        else {
                            if (MessageBox.Show("Выводить все участки на одном чертеже участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                if (_arrobj[0].zuName == ALLZUName.OKS) {
                                    if (!DOCX_PrintPlanDataMP(html, file, mp, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                }
                                else {
                                    if (!DOCX_PrintPlanDataMP(html, file, mp, _arrobj, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                                    z = z + 1;
                                }
                                g3count = 1;
                            }
                            else {
                                int g = 0;
                                bool fr1 = true;
                                foreach (var o in _arrobj) {
                                    var a = new ALLObjectInfoItem[1];
                                    if (o.zuName != ALLZUName.OKS) {
                                        g = g + 1;
                                        a[0] = o;
                                        if (!DOCX_PrintPlanDataMP(html, file, mp, a, _cb, _mp, q, z, docdir, g, false, fr1, true, fll)) return;
                                        z = z + 1;
                                        fr1 = false;
                                    }
                                }
                                g3count = g;
                            }
                        }
                    }
                    else {
                        // In ZuOther mode, AllPage switches from one combined drawing of _arrzu to
                        // one drawing per non-OKS object of that list.
                        if (!_mp.AllPage) {
                            if (!DOCX_PrintPlanDataMP(html, file, mp, _arrzu, _cb, _mp, q, z, docdir, 0, true, true, true, fll)) return;
                            z = z + 1;
                            g3count = 1;
                        }
                        else {
                            int g = 0;
                            bool fr1 = true;
                            foreach (var o in _arrzu) {
                                var a = new ALLObjectInfoItem[1];
                                if (o.zuName != ALLZUName.OKS) {
                                    g = g + 1;
                                    a[0] = o;
                                    if (!DOCX_PrintPlanDataMP(html, file, mp, a, _cb, _mp, q, z, docdir, g, false, fr1, true, fll)) return;
                                    z = z + 1;
                                    fr1 = false;
                                }
                            }
                            g3count = g;
                        }
                    }
                    // Stores the number of drawing sheets written for section 13.
                    _pagecount[12] = g3count;
                }
                // печать абриса
                if (_mp.Tabl15) {
                    // The abris gets a break only if something was written, breaks are enabled,
                    // and no drawing section came before it.
                    if ((fr) & (insertbreak) & !fl1) mp.InsertSectionBreak(true, true);
                    // On the HTML path the page returned by the printer is added to the HTML file.
                    // Otherwise the printer writes into the DocX only.
                    if (html)
                        file.AddPage(DOCX_PrintAbrisDataMP<HTMLFile>(mp, _arrobj, _cb, _mp, z, true, true), insertbreak);
                    else
                        DOCX_PrintAbrisDataMP<bool>(mp, _arrobj, _cb, _mp, z, true, true);
                    fr = true;
                    if (!_mp.Tabl16 & (insertbreak)) mp.InsertSectionEnd(true, true);
                }
                // печать актов согаласования
                if (_mp.Tabl14) {
                    wait.ShowText("Акт согласования");
                    if (fr) mp.InsertSectionBreak(true, true);
                    if ((!_mp.EZP) | (_arrobj[0].zuName != ALLZUName.OKS)) {
                        if (!_mp.ZuOther) {
                            for (int i = 1; i <= _arrobj.Length; i++) {
                                if (html) {
                                    file.AddPage(DOCX_PrintActDataMP<HTMLFile>(mp, _arrobj, i - 1, _cb, _mp, z, exec), true);
                                }
                                else {
                                    DOCX_PrintActDataMP<bool>(mp, _arrobj, i - 1, _cb, _mp, z, exec);
                                    if (i != _arrobj.Length) mp.InsertSectionBreak(true, true);
                                }
                            }
                        } else {
                            for (int i = 1; i <= _arrzu.Length; i++) {
                                if (html) {
                                    file.AddPage(DOCX_PrintActDataMP<HTMLFile>(mp, _arrzu, i - 1, _cb, _mp, z, exec), true);
                                }
                                else {
                                    // On the DOCX path, OKS entries of _arrzu get no act, while
                                    // the HTML branch adds a page for every entry.
                                    if (_arrzu[i - 1].zuName != ALLZUName.OKS) {
                                        DOCX_PrintActDataMP<bool>(mp, _arrzu, i - 1, _cb, _mp, z, exec);
                                        if (i != _arrzu.Length) mp.InsertSectionBreak(true, true);
                                    }
                                }
                            }
                        }
                    }
                    else {
                        // In the EZP case with an OKS at the head, one act is printed for index 0
                        // only.
                        if (html)
                            file.AddPage(DOCX_PrintActDataMPEZP<HTMLFile>(mp, _arrobj, 0, _cb, _mp, z, exec), true);
                        else
                            DOCX_PrintActDataMPEZP<bool>(mp, _arrobj, 0, _cb, _mp, z, exec);
                    }
                    wait.Hide();
                }
                if (!html) {

                    // устанавливаем поля страниц
                    mp.MarginLeft = 60.472443f;
                    mp.MarginRight = 37.795277f;
                    mp.MarginTop = 56.692917f;
                    mp.MarginBottom = 22.677166f;

                    // Adds the total page count to the title paragraph. This is done only after
                    // all content is in place, so the count covers every section.
                    if (p2 != null) p2.AppendPageCount(PageNumberFormat.normal);
                    mp.Save();
                    // Both files are opened with the program the system associates with their
                    // type. The supplementary title document opens first.
                    if (f1) Process.Start(sd.FileName + "_титульный_доп.docx");
                    Process.Start(sd.FileName);
                }
                else
                    file.SaveHTML(docdir + "\\Межевой план.html", "Межевой план");
            }
            catch (Exception ex) {
                // Any exception from building or saving the plan ends up here. The method then
                // returns normally after the message.
                MessageBox.Show("Ошибка при формировании межевого плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
            }
        }

        /// <summary>
        /// Returns a single space for an empty string and the input unchanged otherwise, so a null
        /// input comes back as null.
        /// </summary>
        public string PB(string val) {
            if (val == string.Empty) return " ";
            else return val;
        }

    }
}
