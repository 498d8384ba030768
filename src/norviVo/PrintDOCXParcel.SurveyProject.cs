/*
 * Builds a multi-part Word document from selected parcel objects and derives drawing styles for
 * parcels and survey points from SetupParams. PrintPM drives the run: it checks the input,
 * rebuilds project state, gathers the object lists, and then calls one Print*PM generator per
 * enabled section. Each section is appended to one master document, and page counters are carried
 * forward so later sections know their starting page. The plan drawing comes next, then the
 * contents and title page, and then header cleanup. GetNewNum hands out sequential point labels
 * from newnumpointPM, which PrintPM resets at the start of every run, so labels depend on call
 * order within a run.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Collections.Generic;
using kiCommonType;
using garveRo;
using System.Windows.Forms;
using System.Threading;
namespace norviVo
{
    public partial class PrintDOCXParcel
    {
        /// <summary>
        /// Maps a measurement point type to a marker code (ptype), a colour and a symbol kind
        /// (typeuo), using per-type SetupParams entries with built-in fallbacks; name is only
        /// echoed from Text.
        /// </summary>
        public void GetTypePointMeasure(geomMeasurePointType type, UslOboz UO, 
            string Text, out int ptype, out Color pcolor, out string name, out UslObozType typeuo)
        {
            // Selected style index: -1 means no configured style, and 0..4 pick the marker kinds
            // in the switch below.
            int iselect = -1;
            ptype = 0;
            pcolor = Color.Black;
            name = Text;
            typeuo = UslObozType.uoPointNone;

            if (type == geomMeasurePointType.mpt_710_Base)
            {
                // Each known type reads its own combo key and colour key; the second argument
                // gives that type's own fallback index, so by default each type maps to a
                // different marker (base 2, geodetic 3, navigation 0, traverse 4, user 1).
                iselect = GetIndexFromParam(SetupParams.GetValue("cbPT_OMS", true), 2);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.mpt_Geodez)
            {
                iselect = GetIndexFromParam(SetupParams.GetValue("cbPT_MZ", true), 3);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.mpt_Navigat)
            {
                iselect = GetIndexFromParam(SetupParams.GetValue("cbPT_GPS", true), 0);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.mpt_BaseProgon)
            {
                iselect = GetIndexFromParam(SetupParams.GetValue("cbPT_PSO", true), 4);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            }
            else if (type == geomMeasurePointType.mpt_710_User)
            {
                iselect = GetIndexFromParam(SetupParams.GetValue("cbPT_TS", true), 1);
                pcolor = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);
            }
            else
            {
                // Unlisted types bypass SetupParams entirely and get the generic point (ptype 2)
                // in blue.
                iselect = -1;
                pcolor = Color.Blue;
            }

            // Index to marker translation, e.g. a stored index 3 gives ptype 11 and uoPointMZ
            // whatever the point's own type was. Any index outside -1..4 matches no case, so ptype
            // keeps 0 and typeuo keeps uoPointNone from the defaults set above.
            switch (iselect)
            {
                case 0:
                    ptype = 12;
                    typeuo = UslObozType.uoPointGPS;
                    break;
                case 1:
                    ptype = 14;
                    typeuo = UslObozType.uoPointTS;
                    break;
                case 2:
                    ptype = 4;
                    typeuo = UslObozType.uoPointOMS;
                    break;
                case 3:
                    ptype = 11;
                    typeuo = UslObozType.uoPointMZ;
                    break;
                case 4:
                    ptype = 13;
                    typeuo = UslObozType.uoPointPunktSO;
                    break;
                case -1:
                    ptype = 2;
                    typeuo = UslObozType.uoPointNone;
                    break;
            }
        }

        /// <summary>
        /// Fills every colour and line/fill flag of objStyle from SetupParams, falling back to red
        /// for project (PRO) items and black for source (ISX) items. The object is changed in place
        /// and nothing is returned.
        /// </summary>
        public void SetObjectStyleFromBase(ObjectStyle objStyle)
        {
            // The main parcel outline colours and solid-line flags are fixed here and are not read
            // from settings.
            objStyle.LINECOLOR_ZU_PRO = Color.Red;
            objStyle.LINESIMPLE_ZU_PRO = true;
            objStyle.LINECOLOR_ZU_ISX = Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;

            objStyle.LINECOLOR_CZU_PRO = Color.Red;
            objStyle.LINESIMPLE_CZU_PRO = true;

            objStyle.LINECOLOR_CZU_ISX = Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;

            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNZUP", true), Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNZU", true), Color.Black);
            // The deleted-source text colour has no setting of its own and always follows the
            // source text colour just read.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;
            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("tKNCZUP", true), Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("tKNCZU", true), Color.Black);

            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxCZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxCZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProCZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProCZuPT", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("tIsxZuP", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("tIsxZuPT", true), Color.Black);
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("tProZuP", true), Color.Red);
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("tProZuPT", true), Color.Red);

            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuT", true), Color.Red);
            // Each boolean is true only when the returned index equals 0. The _T entries pass 0 as
            // the second argument and the _N entries pass 1, so the two kinds start from opposite
            // flag values.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProZu", true), 1) == 0;

            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuT", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProCZu", true), 1) == 0;

            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxZu", true), 1) == 0;

            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuT", true), 0) == 0;
            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxCZu", true), 1) == 0;

            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxCZuP", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("pIsxZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("cbIsxZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("pIsxZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("cbIsxZuPT", true), 0) == 0;

            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProCZuP", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProCZuP", true), 1) == 0;
            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProCZuPT", true), Color.Red);
            objStyle.POINTFILL_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProCZuPT", true), 0) == 0;
            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("pProZuP", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("cbProZuP", true), 1) == 0;
            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("pProZuPT", true), Color.Red);
            objStyle.POINTFILL_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("cbProZuPT", true), 0) == 0;

            // These reuse the same pPT_* keys and blue fallback as GetTypePointMeasure, so a
            // point's marker colour and its survey-step colour stay equal; change both places
            // together.
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("pPT_OMS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("pPT_MZ", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("pPT_GPS", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("pPT_PSO", true), Color.Blue);
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("pPT_TS", true), Color.Blue);

            // Both survey-step line colours read the same "pPromer" key, so they cannot differ.
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("pPromer", true), Color.Blue);
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("tPromer", true), Color.Blue);
            
        }

        /// <summary>
        /// Returns the "н"-prefixed label for an object id, giving the next sequential number the
        /// first time an id is seen. Labels are stored in newnumpointPM as pairs, with X holding
        /// the id and Y the number. Example with an empty list: id 57 gives "н1" and stores (57,1),
        /// id 57 again gives "н1", and id 60 gives "н2".
        /// </summary>
        public string GetNewNum(long id)
        {
            string res = string.Empty;
            bool je = false;
            // Linear scan over all entries; an id is added only when absent, so at most one entry
            // matches.
            foreach (PointD pt in newnumpointPM)
                if (pt.X == id)
                {
                    res = "н" + pt.Y.ToString();
                    je = true;
                }
            if (!je)
            {
                // The count is taken before Add, so the label and the stored Y both use the same
                // Count + 1 value.
                res = "н" + (newnumpointPM.Count + 1).ToString();
                newnumpointPM.Add(new PointD(id, newnumpointPM.Count + 1));
            }
            return res;
        }


        /// <summary>
        /// Produces the whole document for arrObj. The first object decides the project, the
        /// area/child expansion and several branches. Sections are appended to doc1 in a fixed
        /// order: explanatory note, source data, owners, new parcels, changed parcels, access
        /// parcels, plan, contents, title. Failures are reported by message box and not rethrown.
        /// </summary>
        public void PrintPM(ALLObjectInfoItem[] arrObj,
            ZUSostavPM _mp,
            CheckedListBox _cb,
            itUserItem exec)
        {
            // Runs first, before any state is reset or any input is checked.
            SaveFormula();
            // New list per run so point labels from GetNewNum restart at н1 for each document.
            newnumpointPM = new List<PointD>();

            // A null array is an error, but an empty one just returns with nothing printed and no
            // wait window shown.
            if (arrObj == null)
                throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0)
                return;
            if (arrObj[0].Project == null)
                throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // Only the first object's file and project ids are used, so every object passed in is
            // treated as part of that one project.
            this._project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
            this.mpfile = ALLFileInfoItem.GetSourcePoints(this._project.File.Id, true, ":");
            this._cnb = null;

            // Cached points and segments from a previous run are cleared before any section
            // generator runs.
            this._points.Clear();
            this._segments.Clear();

            // Counts appended sections (each enabled text section, contents and title);
            // HeadersDelete later receives this count plus one.
            int zapiskaCountPage = 0;
            // Wait window reused for every section caption; the finally block closes it on every
            // exit path, including the early returns below.
            allWaitNoBorder f = new allWaitNoBorder();
            try
            {
                //список участков образуемых и изменяемых
                ALLObjectInfoItem[] zulist = null;
                // zulist is the working set handed to every section generator.
                ALLObjectInfoItem[] czulist = null;

                //используемые объекты 
                if (arrObj[0].zuName == ALLZUName.Area)
                {
                    // For an Area, the set is arrObj followed by the first object's children. For
                    // example, 1 selected area with 3 children gives a 4-element zulist: the area
                    // first, then the children in GetChildList order.
                    czulist = arrObj[0].GetChildList(true);
                    zulist = new ALLObjectInfoItem[arrObj.Length + czulist.Length];
                    int k = -1;
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        k++;
                        zulist[k] = arrObj[i];
                    }
                    for (int i = 0; i < czulist.Length; i++)
                    {
                        k++;
                        zulist[k] = czulist[i];
                    }
                }
                else
                {
                    zulist = new ALLObjectInfoItem[arrObj.Length];
                    for (int i = 0; i < arrObj.Length; i++)
                    {
                        zulist[i] = arrObj[i];
                    }
                }

                // Объекты для чертежа ОЗУ
                ALLObjectInfoItem[] zulistozu = null;
                // With ZuOther, the plan also shows the project's other objects: zulistozu is
                // zulist followed by every project object whose Id is not already in zulist.
                if (_mp.ZuOther)
                {
                    ALLObjectInfoItem[] res = arrObj[0].Project.GetObjectList(true);
                    // The size assumes each arrObj entry is among the project objects and no child
                    // is. For example, 10 project objects, 1 selected area and 4 zulist entries
                    // give 10 - 1 + 4 = 13 slots: 4 copied, plus 9 unmatched.
                    int rc = res.Length - arrObj.Length + zulist.Length;
                    zulistozu = new ALLObjectInfoItem[rc];
                    for (int i = 0; i < zulist.Length; i++)
                    {
                        zulistozu[i] = zulist[i];
                    }                                        
                    // Starts at the last copied index because it is incremented before each write.
                    int i1 = zulist.Length - 1;
                    foreach(ALLObjectInfoItem mso in res)
                    {
                        // An object is kept only if no zulist entry has the same Id; the inner
                        // loop always runs through all entries.
                        bool jj = true;
                        foreach (ALLObjectInfoItem mst in zulist)
                        {
                            if (mso.Id == mst.Id)
                                jj = false;
                        }
                        if (jj)
                        {
                            i1++;
                            zulistozu[i1] = mso;
                        }
                    }
                }



                // The project's document folder is made sure to exist here and is set as the save
                // location at the end.
                string path = arrObj[0].Project.File.GetDocDir(false);
                ALLDocInfoItem.CheckDirectory(path);

                // Per-section page counts indexed by section number; the array is handed to
                // PrintOglPM to build the contents.
                int[] _partsPages = new int[20];
                List<Word.Application> documents = new List<Word.Application>();

                Word.Application doc1 = null, doc2 = null;
                int _pageTitul2 = 1;

                // Running page offset starting at 1, raised by one each for title and contents. It
                // is passed to each generator as its starting page and then raised by whatever
                // AppendMPFileToFile returns.
                int _partsZaV = 1;
                if (_mp.Tabl1) _partsZaV++;
                if (_mp.Tabl2) _partsZaV++;

                // doc1 is the master document that every section below is appended to.
                if (_partsZaV == 0)
                    doc1 = this._template.OpenTemplateFile(this._basepath + @"\EmptyPortretMP2.dot");
                else
                    doc1 = this._template.OpenTemplateFile(this._basepath + @"\EmptyPortretMP1.dot");

                if (_mp.Tabl3)
                {
                    f.ShowText("Пояснительная записка");
                    doc2 = this.PrintZapiskaDataPM(zulist, _cb, _mp, _partsZaV);
                    // Each section follows the same order: show caption, generate doc2, add its
                    // page count, pause 2000 ms, append to doc1 while advancing _partsZaV, hide
                    // the caption.
                    _partsPages[3] += _template.GetCountPages(doc2);
                    System.Threading.Thread.Sleep(2000);
                    _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                    f.Hide();
                    zapiskaCountPage++;                    
                }
                if (_mp.Tabl4)
                {
                    f.ShowText("Исходные данные");
                    doc2 = this.PrintInputDataPM(zulist, _cb, _mp, _partsZaV);
                    _partsPages[4] += _template.GetCountPages(doc2);
                    System.Threading.Thread.Sleep(2000);
                    _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                    f.Hide();
                    zapiskaCountPage++;                    
                }
                if (_mp.Tabl5)
                {
                    f.ShowText("Список собственников");
                    doc2 = this.PrintPravoZuDataPM(zulist, _cb, _mp, _partsZaV);
                    _partsPages[5] += _template.GetCountPages(doc2);
                    System.Threading.Thread.Sleep(2000);
                    _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                    f.Hide();
                    zapiskaCountPage++;                    
                }
                if (_mp.Tabl6)
                {
                    f.ShowText("Сведения об образуемых участках");
                    // The EZP generator is chosen only when _mp.EZP is set and the first object is
                    // an Area; otherwise the plain new-parcel generator is used.
                    if (!GetNewZUParam())
                    {
                        if (!(_mp.EZP & zulist[0].zuName == ALLZUName.Area))
                            doc2 = this.PrintNewZuDataPM(zulist, _cb, _mp, _partsZaV);
                        else
                            doc2 = this.PrintNewZuDataPMEZP(zulist, _cb, _mp, _partsZaV);
                        _partsPages[5] += _template.GetCountPages(doc2);
                        System.Threading.Thread.Sleep(2000);
                        _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                        zapiskaCountPage++;
                    }
                    else
                    {
                        if (!(_mp.EZP & zulist[0].zuName == ALLZUName.Area))
                        {
                            doc2 = this.PrintNewZuDataPM(zulist, _cb, _mp, _partsZaV);
                            _partsPages[5] += _template.GetCountPages(doc2);
                            System.Threading.Thread.Sleep(2000);
                            _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                            zapiskaCountPage++;
                        }
                        else
                        {
                            doc2 = this.PrintNewZuDataPMEZP(zulist, _cb, _mp, _partsZaV);
                            _partsPages[5] += _template.GetCountPages(doc2);
                            System.Threading.Thread.Sleep(2000);
                            _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                            zapiskaCountPage++;
                        }
                    }
                    f.Hide();                    
                    
                }
                if (_mp.Tabl7)
                {
                    f.ShowText("Сведения об изменяемых участках");
                    doc2 = this.PrintChangeZuDataPM(zulist, _cb, _mp, _partsZaV);
                    _partsPages[6] += _template.GetCountPages(doc2);
                    System.Threading.Thread.Sleep(2000);
                    _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                    f.Hide();
                    zapiskaCountPage++;
                }
                if (_mp.Tabl8)
                {
                    f.ShowText("Сведения об участках доступа");
                    // Same EZP rule as the new-parcel section; & on two bools evaluates both
                    // sides, which is harmless here.
                    if (!(_mp.EZP & zulist[0].zuName == ALLZUName.Area))
                        doc2 = this.PrintEnableDataPM(zulist, _cb, _mp, _partsZaV);
                    else
                        doc2 = this.PrintEnableDataPMEZP(zulist, _cb, _mp, _partsZaV);
                    _partsPages[7] += _template.GetCountPages(doc2);
                    System.Threading.Thread.Sleep(2000);
                    _partsZaV += this._template.AppendMPFileToFile(doc1, doc2);
                    f.Hide();
                    zapiskaCountPage++;
                }

                // When the plan is enabled, chPages becomes _partsZaV + 1 (e.g. offset 5 gives 6);
                // otherwise it is 0.
                int chPages = 0;
                if (_mp.Tabl9) chPages++;
                chPages += _partsZaV;
                if (!_mp.Tabl9) chPages = 0;

                int chPlan = 0;
                if (_mp.Tabl9)//сборка чертежа и добавление в главный документ
                {
                    // g3count collects plan pages across one or more PrintPlanDataPM calls. chPlan
                    // returns each call's page count.
                    this.g3count = 0;
                    if (!_mp.ZuOther)
                    {
                        // A first object that is not an Area, Subject or Quarter always gets one
                        // combined plan without asking the user.
                        if (zulist[0].zuName != ALLZUName.Area & zulist[0].zuName != ALLZUName.Subject & zulist[0].zuName != ALLZUName.Quarter)
                        {
                            doc2 = this.PrintPlanDataPM(doc1, zulist, _cb, _mp, chPages, _partsZaV, true, out chPlan);
                            // A null plan aborts the whole run at once; contents, title and final
                            // layout are skipped, and doc1 is left as built so far.
                            if (doc2 == null)
                                return;
                            this._template.AppendMPFileToFile(doc1, doc2);
                            this.g3count = chPlan;
                        }
                        else
                        {
                            //на разные листы
                            if (MessageBox.Show("Выводить все участки на одном чертеже участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (zulist[0].zuName == ALLZUName.Area)
                                    doc2 = this.PrintPlanDataPM(doc1, zulist, _cb, _mp, chPages, _partsZaV, true, out chPlan);
                                else
                                    doc2 = this.PrintPlanDataPM(doc1, zulist, _cb, _mp, chPages, _partsZaV, true, out chPlan);
                                if (doc2 == null)
                                    return;
                                this._template.AppendMPFileToFile(doc1, doc2);
                                this.g3count = chPlan;
                            }
                            else
                            {
                                // Answering No gives one plan per object. Area entries are
                                // skipped, and each call starts at _partsZaV + g3count so page
                                // numbers continue across the plans.
                                foreach (ALLObjectInfoItem zu in zulist)
                                {
                                    ALLObjectInfoItem[] zue = new ALLObjectInfoItem[1];
                                    if (zu.zuName != ALLZUName.Area)
                                    {
                                        zue[0] = zu;
                                        doc2 = this.PrintPlanDataPM(doc1, zue, _cb, _mp, chPages, _partsZaV + this.g3count, false, out chPlan);
                                        if (doc2 == null)
                                            return;
                                        this._template.AppendMPFileToFile(doc1, doc2);
                                        this.g3count += chPlan;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With ZuOther, the AllPage setting decides between one combined plan and
                        // one plan per non-Area object, both drawn from zulistozu.
                        if (!_mp.AllPage)
                        {
                            doc2 = this.PrintPlanDataPM(doc1, zulistozu, _cb, _mp, chPages, _partsZaV, true, out chPlan);
                            if (doc2 == null)
                                return;
                            this._template.AppendMPFileToFile(doc1, doc2);
                            this.g3count = chPlan;
                        }
                        else
                        {
                            foreach (ALLObjectInfoItem zu in zulistozu)
                            {
                                ALLObjectInfoItem[] zue = new ALLObjectInfoItem[1];
                                if (zu.zuName != ALLZUName.Area)
                                {
                                    zue[0] = zu;
                                    doc2 = this.PrintPlanDataPM(doc1, zue, _cb, _mp, chPages, _partsZaV + this.g3count, false, out chPlan);

                                    if (doc2 == null)
                                        return;
                                    this._template.AppendMPFileToFile(doc1, doc2);
                                    this.g3count += chPlan;
                                }
                            }
                        }
                    }
                    // Plan pages are added after all plans exist, so the contents and title below
                    // see the final total.
                    _partsZaV += this.g3count;                    
                    _partsPages[8] += this.g3count;
                }

                if (_mp.Tabl2)
                {
                    f.ShowText("Оглавление");
                    // Built after all body sections so _partsPages is complete. The third argument
                    // of the append is true only when exactly one item is checked in _cb.
                    doc2 = this.PrintOglPM(zulist, _cb, _mp, _partsPages);
                    this._template.AppendMPFileToFile(doc1, doc2, _cb.CheckedItems.Count == 1, true);
                    f.Hide();
                    zapiskaCountPage++;                    
                }

                if (_mp.Tabl1)
                {
                    f.ShowText("Титульный лист");                    
                    // The title receives _partsZaV - 1, which drops the initial 1 from the running
                    // total.
                    doc2 = this.PrintTitulPM(zulist, _mp, _partsZaV - 1, exec);
                    this._template.AppendMPFileToFile(doc1, doc2, _cb.CheckedItems.Count == 1, true);
                    f.Hide();
                    zapiskaCountPage++;
                }
                if (doc1 != null)
                {
                    f.ShowText("Сборка документа"); 
                    // Final assembly runs only on a non-null doc1: empty pages are removed first,
                    // then headers are adjusted, then the page setup is applied.
                    this._template.DeleteEmptyPage(doc1);
                    if (_cb.CheckedItems.Count == 1)
                        this._template.HeadersFirstPageNumber(doc1, _pageTitul2);
                    if (_mp.Tabl1)
                        this._template.HeadersReplace(doc1);
                    // zapiskaCountPage + 1 is passed so the count covers the appended sections
                    // plus one.
                    this._template.HeadersDelete(doc1, zapiskaCountPage+1);

                    #region изменить разметку
                    this._template.PageSetup(doc1);
                    #endregion
                    this._template.SetDefaultDirectory(doc1, path);
                    f.Hide();
                }
                else
                {
                    MessageBox.Show("Нет данных для формирования межевого плана.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                f.Close();
            }
            catch (Exception exc)
            {
                f.Hide();
                MessageBox.Show("Ошибка при формировании межевого плана." + Environment.NewLine + exc.Message,
                    "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                f.Close();
            }
        }
    }
}
