using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using kiCommonType;
using aldeLia;
using garveRo;
using Novacode;
using System.Diagnostics;

namespace norviVo
{
    public partial class PrintObjKPT
    {
        // Устанавливаем стили согласно параметрам конфигурации приложения
        public void SetObjectStyleFromBase(ObjectStyle objStyle)
        {
            // Зу
            objStyle.LINECOLOR_ZU_PRO = Color.Red;
            // In this block the boundary line colors and the LINESIMPLE flags for Zu and CZu are
            // hard-coded rather than read from setup parameters. Project (PRO) lines get red,
            // source (ISX) lines get black, and all four flags are set to true.
            objStyle.LINESIMPLE_ZU_PRO = true;
            objStyle.LINECOLOR_ZU_ISX = Color.Black;
            objStyle.LINESIMPLE_ZU_ISX = true;
            //Czu
            objStyle.LINECOLOR_CZU_PRO = Color.Red;
            // The CZu lines follow the same fixed pattern as Zu: red for the project set, black
            // for the source set, and the simple-line flag is true for both.
            objStyle.LINESIMPLE_CZU_PRO = true;
            objStyle.LINECOLOR_CZU_ISX = Color.Black;
            objStyle.LINESIMPLE_CZU_ISX = true;


            // Подпись Зу
            objStyle.TEXTCOLOR_ZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNZUP", true), Color.Red);
            objStyle.TEXTCOLOR_ZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNZU", true), Color.Black);
            // The style for deleted source labels reuses the source label color instead of having
            // its own key. This line must stay after TEXTCOLOR_ZU_ISX is assigned, or it would
            // copy the old value.
            objStyle.TEXTCOLOR_ZU_ISX_DEL = objStyle.TEXTCOLOR_ZU_ISX;

            // Подпись CZu
            objStyle.TEXTCOLOR_CZU_PRO = GetColorFromParam(SetupParams.GetValue("okstKNCZUP", true), Color.Red);
            objStyle.TEXTCOLOR_CZU_ISX = GetColorFromParam(SetupParams.GetValue("okstKNCZU", true), Color.Black);

            // Подпись Н_точ CZu
            objStyle.TEXTCOLOR_PT_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxCZuP", true), Color.Black);
            // Подпись _точ CZu
            objStyle.TEXTCOLOR_PT_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxCZuPT", true), Color.Black);
            // Подпись Н_точ CZu
            objStyle.TEXTCOLOR_PT_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProCZuP", true), Color.Black);
            // Подпись _точ CZu
            objStyle.TEXTCOLOR_PT_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProCZuPT", true), Color.Black);


            // Подпись Н_точ Zu
            objStyle.TEXTCOLOR_PT_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okstIsxZuP", true), Color.Black);
            // Подпись _точ Zu
            objStyle.TEXTCOLOR_PT_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okstIsxZuPT", true), Color.Black);
            // Подпись Н_точ Zu
            objStyle.TEXTCOLOR_PT_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okstProZuP", true), Color.Black);
            // Подпись _точ Zu
            objStyle.TEXTCOLOR_PT_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okstProZuPT", true), Color.Black);


            // Линия переслечения Zu в территории
            objStyle.LINECOLOR_GR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProZuT", true), Color.Red);
            // The line style flag is derived by comparing the parameter's index with 0. An index
            // of 0 gives true, and any other index gives false. Here 0 is also the value passed as
            // the second argument.
            objStyle.LINESIMPLE_GR_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProZuT", true), 0) == 0;

            // Линия переслечения Zu в границах Zu новая
            objStyle.LINECOLOR_GR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProZu", true), Color.Red);
            objStyle.LINESIMPLE_GR_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProZu", true), 0) == 0;

            // Линия переслечения Czu в территории
            objStyle.LINECOLOR_GR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProCZuT", true), Color.Red);
            objStyle.LINESIMPLE_GR_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProCZuT", true), 0) == 0;

            // Линия переслечения Czu в границах Czu новая
            objStyle.LINECOLOR_GR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProCZu", true), Color.Red);
            // The CZu project intersection lines use the same color key and index key pairing as
            // the Zu ones, differing only in the key names.
            objStyle.LINESIMPLE_GR_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProCZu", true), 0) == 0;

            // Теперь на исходниках
            // Линия переслечения Zu в территории
            objStyle.LINECOLOR_GR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuT", true), Color.Black);
            // The source-set intersection lines mirror the project ones above, but pass black
            // instead of red as the color argument.
            objStyle.LINESIMPLE_GR_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuT", true), 0) == 0;

            // Линия переслечения Zu в границах Zu новая
            objStyle.LINECOLOR_GR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxZu", true), 0) == 0;

            // Линия переслечения CZu в территории
            objStyle.LINECOLOR_GR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuT", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuT", true), 0) == 0;

            // Линия переслечения CZu в границах CZu новая
            objStyle.LINECOLOR_GR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZu", true), Color.Black);
            objStyle.LINESIMPLE_GR_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZu", true), 0) == 0;



            // Точки CZu исходного комплекта
            objStyle.POINTCOLOR_CZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxCZuP", true), Color.Black);
            // POINTFILL uses the same index comparison as the line flags. Index 0 from the
            // matching "okscb" key makes the flag true, and any other index makes it false.
            objStyle.POINTFILL_CZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuP", true), 0) == 0;

            objStyle.POINTCOLOR_CZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxCZuPT", true), 0) == 0;

            // Точки Zu исходного комплекта
            objStyle.POINTCOLOR_ZU_ISX_N = GetColorFromParam(SetupParams.GetValue("okspIsxZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_N = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuP", true), 0) == 0;

            objStyle.POINTCOLOR_ZU_ISX_T = GetColorFromParam(SetupParams.GetValue("okspIsxZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_ISX_T = GetIndexFromParam(SetupParams.GetValue("okscbIsxZuPT", true), 0) == 0;

            // Точки CZu проекта
            objStyle.POINTCOLOR_CZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProCZuP", true), Color.Black);
            objStyle.POINTFILL_CZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProCZuP", true), 0) == 0;

            objStyle.POINTCOLOR_CZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProCZuPT", true), Color.Black);
            objStyle.POINTFILL_CZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProCZuPT", true), 0) == 0;

            // Точки Zu проекта
            objStyle.POINTCOLOR_ZU_PRO_N = GetColorFromParam(SetupParams.GetValue("okspProZuP", true), Color.Black);
            objStyle.POINTFILL_ZU_PRO_N = GetIndexFromParam(SetupParams.GetValue("okscbProZuP", true), 0) == 0;

            objStyle.POINTCOLOR_ZU_PRO_T = GetColorFromParam(SetupParams.GetValue("okspProZuPT", true), Color.Black);
            objStyle.POINTFILL_ZU_PRO_T = GetIndexFromParam(SetupParams.GetValue("okscbProZuPT", true), 0) == 0;

            //Точки ОМС
            objStyle.POINTCOLOR_STEP_OMS = GetColorFromParam(SetupParams.GetValue("okspPT_OMS", true), Color.Blue);
            //Точки межевого знака
            objStyle.POINTCOLOR_STEP_MZ = GetColorFromParam(SetupParams.GetValue("okspPT_MZ", true), Color.Blue);
            //Точки GPS
            objStyle.POINTCOLOR_STEP_GPS = GetColorFromParam(SetupParams.GetValue("okspPT_GPS", true), Color.Blue);
            //Точки пункта съезмочного обоснования
            objStyle.POINTCOLOR_STEP_SO = GetColorFromParam(SetupParams.GetValue("okspPT_PSO", true), Color.Blue);
            //Точки типового объекта
            objStyle.POINTCOLOR_STEP_TS = GetColorFromParam(SetupParams.GetValue("okspPT_TS", true), Color.Blue);

            // Линия промера
            objStyle.LINECOLOR_STEP_ONE = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
            // Both measurement line colors read the same "okspPromer" key, so they always end up
            // with the same color.
            objStyle.LINECOLOR_STEP_TWO = GetColorFromParam(SetupParams.GetValue("okspPromer", true), Color.Blue);
            // Подпись линии промера
            objStyle.TEXTCOLOR_STEP = GetColorFromParam(SetupParams.GetValue("okstPromer", true), Color.Blue);
        }

        #region Печать Титульника ТП
        // Создание карты-плана территории
        public void PrintTPBuildingDOCX(ALLObjectInfoItem[] arrObj, OKSSostavKTP _mp, CheckedListBox _cb, itUserItem exec, DateTime dateend, bool html, bool insertbreak)
        {
            // SaveFormula runs before any argument checks, so it is executed even when arrObj is
            // null or empty.
            SaveFormula();

            // A null array throws, while an empty array returns silently without creating a
            // document.
            if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0) return;
            // Only the first element's Project is checked, and its File.Id and Id define the
            // project used for the whole print.
            if (arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // Создаем ПроектВПравках
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id);
            // mpfile holds the source points of the project's file, and other print routines in
            // this class read it.
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id);

            // _points and _segments are instance collections shared with the other DOCX_ routines.
            // They are cleared here so data from a previous print does not carry into this one.
            _points.Clear();
            _segments.Clear();

            // The wait window is created outside the try block so that both the catch and the
            // finally blocks can reach it.
            allWaitNoBorder WB = new allWaitNoBorder();
            // Создаем Word
            try
            {

                string s = arrObj[0].Project.File.GetDocDir();
                // The file's document directory is made sure to exist before it is used as the
                // dialog's starting folder and as the prefix of the default file name.
                ALLDocInfoItem.CheckDirectory(s);
                SaveFileDialog save = new SaveFileDialog();
                save.InitialDirectory = s;
                save.Filter = "*.docx|*.docx";
                // The default name carries a timestamp in dd_MM_yyyy_HH_mm_ss form, so repeated
                // prints in the same folder get distinct names.
                save.FileName = s + @"\Карта_план_территории" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";

                // If the dialog is cancelled, the method returns here. The finally block still
                // closes the wait window.
                if ((save.ShowDialog() == DialogResult.OK) == false) return;

                DocX document = DocX.Create(save.FileName);
                // cou is a running sheet counter passed to the later print calls. It starts at 1
                // and gains one for each optional table, so with Tabl1 and Tabl2 both set it is 3.
                int cou = 1;
                if (_mp.Tabl1) cou++;
                if (_mp.Tabl2) cou++;
                // The margins are applied right after creation and again just before saving, with
                // the same four values.
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;

                Paragraph p1 = null;

                bool fl = false;

                WB.ShowText("Формирование данных");
                fl = true;
                // The title section is generated first, and its returned paragraph is kept in p1.
                p1 = DOCX_PrintTitulBuilding<Paragraph>(document, arrObj.ToArray(), _mp, 876, exec, dateend);
                fl = true;

                // The wait window is hidden before the MessageBox question below so it does not
                // cover the dialog.
                WB.Hide();

                // Only objects of type Zu take part in the land plot scheme. Other selected
                // objects are still passed to the later calls through arrObj.
                List<ALLObjectInfoItem> Zus = new List<ALLObjectInfoItem>();
                foreach (var item in arrObj)
                {
                    if (item.objType == ALLObjectType.Zu) Zus.Add(item);
                }



                // A one-space paragraph with font size 1 and zero spacing is inserted before the
                // section break. This gives the break a paragraph that takes up almost no height.
                Paragraph fff = document.InsertParagraph(" ");
                fff.Font(new FontFamily("Times New Roman"));
                fff.FontSize(1);
                fff.Spacing(0);
                fff.SpacingAfter(0);
                fff.SpacingBefore(0);
                fff.LineSpacing = 0;
                fff.SetLineSpacing(LineSpacingType.Line, 0);

                document.InsertSectionBreak(true, true);
                if (Zus.Count > 0)
                {
                    // The answer decides whether all plots go on one scheme in a single call or
                    // each plot gets its own call.
                    if (MessageBox.Show("Выводить все участки на одной схеме границ земельных участков?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A false result aborts the print without saving the document. The finally
                        // block still closes the wait window.
                        if (DOCX_PrintPositionDataMP(false, null, document, arrObj, _cb, 1, cou, s, 0, true, true, true, true) == false) return;
                    }
                    else
                    {
                        // nom is a 1-based plot number, flseg is true only for the first plot, and
                        // the last argument is true only for the final plot. cou grows by one per
                        // plot. For example, with Tabl1 only and 3 plots, the calls get 2, 3 and
                        // 4, and cou is 5 afterwards.
                        int nom = 0;
                        bool flseg = true;
                        foreach (var item in Zus)
                        {
                            var curarr = new ALLObjectInfoItem[1];
                            nom++;
                            curarr[0] = item;
                            if (DOCX_PrintPositionDataMP(false, null, document, curarr, _cb, 1, cou, s, nom, false, flseg, true, nom == Zus.Count) == false) return;
                            cou++;
                            flseg = false;
                        }
                    }


                }

                // Планы границ объекта
                DOCX_PrintGeoBuildingDataMPConstruction(html, null, document, "", arrObj, _cb, _mp, cou, 1, s, 1, true, true, false, insertbreak, "");

                // The margins are set again before saving, using the same values as at creation.
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;

                // Nothing is written to disk until this Save call. Afterwards the file is opened
                // with the application associated with .docx.
                document.Save();

                System.Diagnostics.Process.Start(save.FileName);
                WB.Close();
            }
            catch (Exception rr)
            {
                // The catch block reports the error in a dialog and does not rethrow it, so the
                // caller never sees the exception.
                WB.Hide();
                MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + rr.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                WB.Close();
            }
        }
        #endregion
        #region Печать Акта
        // Создание акта согласования
        public void PrintActDOCX(ALLObjectInfoItem[] arrObj)
        {
            // The same guards as in the plan print apply here: null throws, empty returns, and a
            // missing Project on the first element throws. Unlike the plan print, SaveFormula is
            // not called in this method.
            if (arrObj == null) throw new ArgumentNullException("Список объектов для печати не может быть null.");
            if (arrObj.Length == 0) return;
            if (arrObj[0].Project == null) throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");

            // Создаем ПроектВПравках
            _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id);
            // This resets the project, source points and shared collections in the same way as the
            // plan print, so state from any earlier print is replaced.
            mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id);

            _points.Clear();
            _segments.Clear();

            allWaitNoBorder WB = new allWaitNoBorder();
            // Создаем Word
            try
            {
                string s = arrObj[0].Project.File.GetDocDir();
                ALLDocInfoItem.CheckDirectory(s);
                SaveFileDialog save = new SaveFileDialog();
                save.InitialDirectory = s;
                save.Filter = "*.docx|*.docx";
                // The default name carries a timestamp suffix, as in the plan print.
                save.FileName = s + @"\Акт_согласования_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".docx";

                // Cancelling the dialog returns without creating a file.
                if ((save.ShowDialog() == DialogResult.OK) == false) return;

                DocX document = DocX.Create(save.FileName);
                document.MarginLeft = 60.472443f;
                document.MarginRight = 37.795277f;
                document.MarginTop = 56.692917f;
                document.MarginBottom = 22.677166f;
                Paragraph p1 = null;
                List<ALLObjectInfoItem> Zus = new List<ALLObjectInfoItem>();
                foreach (var item in arrObj)
                {
                    if (item.objType == ALLObjectType.Zu) Zus.Add(item);
                }
                WB.ShowText("Формирование данных");
                // The act text is produced only from Zu objects. With none selected, a message is
                // shown, but the document is still created with headers, saved and opened.
                if (Zus.Count > 0)
                    // Печатаем заголовок текста
                    p1 = DOCX_PrintAct<Paragraph>(document, Zus.ToArray());
                else
                    MessageBox.Show("Для формирования Акта согласования необходимо выбрать земельные участки");

                WB.Hide();
                // AddHeaders must come before Headers.odd is read. First-page and odd/even headers
                // are kept separate, and page numbers are switched on only in the odd header.
                document.AddHeaders();
                document.DifferentFirstPage = true;
                document.DifferentOddAndEvenPages = true;

                Novacode.Header headerOdd = document.Headers.odd;
                headerOdd.PageNumbers = true;
                // The margins are re-applied before saving, with the same values used at creation.
                document.MarginLeft   = 60.472443f;
                document.MarginRight  = 37.795277f;
                document.MarginTop    = 56.692917f;
                document.MarginBottom = 22.677166f;

                document.Save();
                System.Diagnostics.Process.Start(save.FileName);
                WB.Close();
            }
            catch (Exception rr)
            {
                WB.Hide();
                // The error is reported in a dialog and swallowed, just as in the plan print.
                MessageBox.Show("Ошибка при формировании акта согласования." + Environment.NewLine + rr.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                WB.Close();
            }
        }
        #endregion

        #region Вспомогательные функции
        /// <summary>
        /// Returns true only when op exactly matches one of the listed codes, and false for any
        /// other string or null. For example, "21" gives true and "25" gives false. The
        /// non-short-circuit | has no effect on the result, because every operand is a plain
        /// comparison.
        /// </summary>
        public static bool NewOrExist(string op)
        {
            if (op == "1" | op == "4" | op == "7" | op == "9" |
                op == "21" | op == "22" | op == "23" | op == "24" | op == "29" | op == "602" |
                op == "31" | op == "32" | op == "33" | op == "34" | op == "603" |
                op == "71" | op == "72" |
                op == "41" | op == "42" | op == "43" | op == "44" | op == "604" |
                op == "51" | op == "52" | op == "53" | op == "54" | op == "605" |
                op == "401" | op == "402" | op == "403" | op == "404") return true;
            else return false;
        }

        /// <summary>
        /// Returns the Russian month name in the genitive case, for use in dates such as "5 мая".
        /// DateTime.Month is always between 1 and 12, so one of the twelve checks always matches.
        /// </summary>
        public string GetMounth(System.DateTime date)
        {
            if (date.Month == 1) return "января";
            if (date.Month == 2) return "февраля";
            if (date.Month == 3) return "марта";
            if (date.Month == 4) return "апреля";
            if (date.Month == 5) return "мая";
            if (date.Month == 6) return "июня";
            if (date.Month == 7) return "июля";
            if (date.Month == 8) return "августа";
            if (date.Month == 9) return "сентября";
            if (date.Month == 10) return "октября";
            if (date.Month == 11) return "ноября";
            if (date.Month == 12) return "декабря";
            return "-";
        }
        // Печать Титульника
        public T DOCX_PrintTitulBuilding<T>(DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKTP _mp, int counts, itUserItem exec, DateTime dateend)
        {

            // COUNT_PAGE is set here from counts but is overwritten further down, once the
            // attached document pages have been added.
            Titul_NMP _titul_NMP = new Titul_NMP();
            _titul_NMP.COUNT_PAGE = counts.ToString();

            // The object type defaults to "ЗДАНИЯ", and the checks below override it by the parent
            // file's flType. For example, Flat gives "ПОМЕЩЕНИЯ". Only arrObjSel[0] is looked at,
            // so an empty array throws here.
            _titul_NMP.TYPE_OBJECT = "ЗДАНИЯ";
            if (arrObjSel[0].FileParent.flType == ALLFileType.ENK) _titul_NMP.TYPE_OBJECT = "ЕДИНОГО НЕДВИЖИМОГО КОМПЛЕКСА";
            if (arrObjSel[0].FileParent.flType == ALLFileType.Construction) _titul_NMP.TYPE_OBJECT = "СООРУЖЕНИЯ";
            if (arrObjSel[0].FileParent.flType == ALLFileType.Flat) _titul_NMP.TYPE_OBJECT = "ПОМЕЩЕНИЯ";
            if (arrObjSel[0].FileParent.flType == ALLFileType.UnderConstruction) _titul_NMP.TYPE_OBJECT = "ОБЪЕКТА НЕЗАВЕРШЕННОГО СТРОИТЕЛЬСТВА";

            // A customer type of 1 selects the natural-person title text for the customer. Any
            // other value selects the legal-entity text.
            int _tip = arrObjSel[0].FileParent.dpFileCustomerType;
            string FIOZAK = "";
            if (_tip == 1) FIOZAK = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulFiz;
            else FIOZAK = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId).descTitulUr;

            _titul_NMP.FIO_ZAK = FIOZAK;

            string FIOPRED = string.Empty;
            // An agent is looked up only when flAgentCustomerId is positive. Without one, the
            // representative name falls back to the customer text.
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
                FIOPRED = itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId).descTitulFiz;
            _titul_NMP.NAME_PRED = (FIOPRED.Length == 0) ? FIOZAK : FIOPRED;

            //доверенность
            int iddov = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string dovS = string.Empty;
            // int.MinValue is treated as meaning no power of attorney is set. Any exception while
            // fetching the document is swallowed, and the representative name is then left without
            // the attorney suffix.
            if (iddov != int.MinValue)
            {
                try
                {

                    dovS = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, iddov).dpFillDovName;

                    _titul_NMP.NAME_PRED = _titul_NMP.NAME_PRED + dovS; ;
                }
                catch
                { }
            }

            _titul_NMP.DateDog = arrObjSel[0].FileParent.flDateDog;
            // All executor fields are fetched from the parent file by exec.Id, and some also take
            // exec.ParentSubject.
            _titul_NMP.ISP_SNILS = arrObjSel[0].FileParent.GetKISNILS(exec.Id);
            _titul_NMP.ISP_ROS_NUM = arrObjSel[0].FileParent.GetKIROSNUM(exec.Id);
            _titul_NMP.ISP_DOG_NUM = arrObjSel[0].FileParent.flNumDog;
            _titul_NMP.ISP_DOG_DATE = NullConvertorMS.DTtoSTR(arrObjSel[0].FileParent.flDateDog);
            _titul_NMP.ISP_SRO_NAME = arrObjSel[0].FileParent.GetKISRONAME(exec.Id);

            _titul_NMP.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            _titul_NMP.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            // The address field is built as the executor's email, then ", ", then the executor's
            // address.
            _titul_NMP.ADRES = arrObjSel[0].FileParent.GetKIEmail(exec.Id) + ", " + arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject);
            _titul_NMP.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            _titul_NMP.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            _titul_NMP.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrNameAdres(exec.ParentSubject);

            // All three title dates are set to the same dateend value.
            DateTime d3 = dateend;
            _titul_NMP.Date1 = d3;
            _titul_NMP.Date2 = d3;
            _titul_NMP.Date3 = d3;


            _titul_NMP.REG_NOM = arrObjSel[0].FileParent.flNum;

            // Считаем количество страниц в документе
            int countall = 0;
            // Attached document pages are added to the count only when _mp.Other is set, and then
            // only for documents marked doInMPlan. For example, with counts 876 and two marked
            // documents of 3 and 5 pages, COUNT_PAGE becomes "884".
            ALLDocInfoItem[] infd = arrObjSel[0].FileParent.GetDocList();
            foreach (var item in infd)
            {
                if (_mp.Other)
                    if (item.doInMPlan) countall = countall + Convert.ToInt32(item.doPages);
            }
            _titul_NMP.COUNT_PAGE = (counts + countall).ToString();
            // The actual title layout is written into the document by
            // PrintObjOKS8.DOCX_TitulBuilding. Its result is cast to T, so a T that does not match
            // the returned object throws InvalidCastException.
            object ff = new PrintObjOKS8().DOCX_TitulBuilding(document, _titul_NMP);
            return (T)ff;
        }
        #endregion
    }
}
