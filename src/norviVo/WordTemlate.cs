/*
 * Fills Word templates for land-plot and cadastral paperwork and joins filled documents into one.
 * Every method that takes a file path first checks that it exists; if it does not, the method
 * shows a modal message box and returns null (PrintDoc just returns). Otherwise the template is
 * opened through the single shared DocWord field, and bookmarks, table rows or a picture are
 * written before the Word.Application is returned to the caller. The fill calls take no document
 * argument and rely on the state DocWord keeps from its last open, so one template must be
 * finished before the next is opened. The append methods move whole source documents through the
 * clipboard into a target instance, copying page setup first, waiting for a time scaled by page
 * count through GetCountPages and GetDelayParam, and then closing each source.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;


namespace norviVo
{
    /// <summary>
    /// Класс
    /// </summary>
    public class WordTemlate
    {
        // Открывает Word файл
        private KDWord DocWord = new KDWord();

        // Конструктор
        public WordTemlate()
        {

        }

        /// <summary>
        /// Prints a ready file rather than filling a template, and returns nothing, so the caller
        /// gets no handle to the Word instance. The open, number, print and close steps all happen
        /// within this one call, using the same DocWord field that the fillers use.
        /// </summary>
        public void PrintDoc(string aFileName, int aNumberPageFirst)
        {
            // A missing file shows a message and nothing is printed.
            if (System.IO.File.Exists(aFileName) == false)
            {
                // MessageBox.Show is modal, so the calling thread blocks until the user closes the
                // box. DocWord is not called at all for a missing path.
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // Opens the file, numbers its pages from aNumberPageFirst, prints, then closes
                // without saving.
                DocWord.OpenWordFile(aFileName, false);
                // Page numbering is set before Print so that the numbers starting at
                // aNumberPageFirst are already in the document when it is sent to print.
                DocWord.InsertPageNumber(aNumberPageFirst);
                DocWord.Print();
                DocWord.CloseFile(false, true);
            }
        }

        /// <summary>
        /// Fills the F11 form from an F_1_1 object in three steps: text bookmarks first, then the
        /// two check marks, then placeholder overrides that replace some of the text just written.
        /// The returned instance still holds the open, filled template, and the caller must save,
        /// append or close it. aForm_F is read without a null check, so it must be supplied.
        /// </summary>
        public Word.Application ZU_Set_Form_F11(string aFileName, F_1_1 aForm_F)
        {
            // Every filler below shows a message and returns null for a missing template; callers
            // must check for null.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // The remaining SetBookMarkTextE calls act on the document DocWord just opened,
                // not on aWord directly.
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                // Each first argument is looked up as a bookmark name in the opened template. If a
                // bookmark is renamed in the template, the string here has to change to match.
                DocWord.SetBookMarkTextE("адресная_единица", aForm_F.Name_Street, true, true, true);
                DocWord.SetBookMarkTextE("Включен_в_состав", aForm_F.In_Kn, true, true, true);
                DocWord.SetBookMarkTextE("Декларированная", aForm_F.Sq_D, true, true, true);
                DocWord.SetBookMarkTextE("дом", aForm_F.Dom, true, true, true);
                DocWord.SetBookMarkTextE("Наименование_ориентира", aForm_F.Name_Or, true, true, true);
                DocWord.SetBookMarkTextE("Наименование_участка", aForm_F.Name_Zu, true, true, true);
                DocWord.SetBookMarkTextE("Населенный_пункт", aForm_F.Name_City, true, true, true);
                DocWord.SetBookMarkTextE("Основание", aForm_F.Osnovanie, true, true, true);
                DocWord.SetBookMarkTextE("По_направлению_на", aForm_F.Napravlenie, true, true, true);
                DocWord.SetBookMarkTextE("Положение_на_ДКК", aForm_F.In_DKK, true, true, true);
                DocWord.SetBookMarkTextE("Порядковый_номер", aForm_F.Nomer_p_p, true, true, true);
                DocWord.SetBookMarkTextE("Предыдущие_номера", aForm_F.Old_Kn, true, true, true);
                DocWord.SetBookMarkTextE("Примерно_в", aForm_F.Primerno_v, true, true, true);
                // The eight category bookmarks are the only ones in this method passed false as
                // the first flag. Every other text bookmark here, including the overrides further
                // down, uses true, true, true.
                DocWord.SetBookMarkTextE("Категория1", aForm_F.Kat1, false, true, true);
                DocWord.SetBookMarkTextE("Категория2", aForm_F.Kat2, false, true, true);
                DocWord.SetBookMarkTextE("Категория3", aForm_F.Kat3, false, true, true);
                DocWord.SetBookMarkTextE("Категория4", aForm_F.Kat4, false, true, true);
                DocWord.SetBookMarkTextE("Категория5", aForm_F.Kat5, false, true, true);
                DocWord.SetBookMarkTextE("Категория6", aForm_F.Kat6, false, true, true);
                DocWord.SetBookMarkTextE("Категория7", aForm_F.Kat7, false, true, true);
                DocWord.SetBookMarkTextE("Категория8", aForm_F.Kat8, false, true, true);
                DocWord.SetBookMarkTextE("Разрешенное_1", aForm_F.RI_1, true, true, true);
                DocWord.SetBookMarkTextE("Разрешенное_2", aForm_F.RI_2, true, true, true);
                DocWord.SetBookMarkTextE("Уточненная", aForm_F.Sq_U, true, true, true);
                DocWord.SetBookMarkTextE("Фактическое_использование", aForm_F.FI, true, true, true);
                DocWord.SetBookMarkTextE("Погрешность", aForm_F.Pogr, true, true, true);

                // Inside and Outside are passed independently, so the form object alone decides
                // whether both, one or neither box is marked.
                DocWord.SetBookMarkCheckE("Inside", aForm_F.Inside);
                DocWord.SetBookMarkCheckE("Outside", aForm_F.Outside);
                // A placeholder area of 9 underscores marks an unknown value; the unit text is
                // then replaced with a blank line.
                if (aForm_F.Sq_D == "_________") DocWord.SetBookMarkTextE("Декларированная_ед", "__", true, true, true);
                // A placeholder of 7 underscores for the refined area blanks the sign, tolerance
                // and unit. Погрешность is written again here, overwriting the value set above.
                if (aForm_F.Sq_U == "_______") DocWord.SetBookMarkTextE("Знак", "_", true, true, true);
                // The comparison is exact. A Sq_U of six or eight underscores, an empty string or
                // null matches none of these three checks and leaves the values written above in
                // place.
                if (aForm_F.Sq_U == "_______") DocWord.SetBookMarkTextE("Погрешность", "__", true, true, true);
                // Уточненная_ед receives seven underscores, the same width as the Sq_U placeholder
                // that triggers it.
                if (aForm_F.Sq_U == "_______") DocWord.SetBookMarkTextE("Уточненная_ед", "_______", true, true, true);

                // Nothing here saves the document. The handle comes back with the filled template
                // still open.
                return aWord;
            }
        }

        /// <summary>
        /// Fills only the first table of the template, with no bookmarks. aListTable is passed on
        /// without a null check, unlike the later sheet fillers that skip their table when the list
        /// is null.
        /// </summary>
        public Word.Application ZU_Set_Form_F11C(string aFileName, ListTable aListTable)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Fills table 1 from column 2, row 6, into existing rows without adding new ones,
                // so the template must have enough rows.
                DocWord.SetTableTextNoAddRow(1, 2, 6, aListTable);
                return aWord;
            }
        }

        /// <summary>
        /// The start row is what sets the table-only fillers apart. F11C and F1D start at row 6,
        /// while F12 and F13 start at row 7, all of them in column 2 of table 1 and without adding
        /// rows.
        /// </summary>
        public Word.Application ZU_Set_Form_F12(string aFileName, ListTable aListTable)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Same as F11C but starting at row 7.
                DocWord.SetTableTextNoAddRow(1, 2, 7, aListTable);
                return aWord;
            }
        }

        /// <summary>
        /// Issues exactly the same calls as ZU_Set_Form_F12, so the templates given to both methods
        /// must share one table layout, with data from row 7, column 2.
        /// </summary>
        public Word.Application ZU_Set_Form_F13(string aFileName, ListTable aListTable)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetTableTextNoAddRow(1, 2, 7, aListTable);
                return aWord;
            }
        }

        /// <summary>
        /// Uses the same call pattern as ZU_Set_Form_F11C, row 6 and column 2, so the F1D template
        /// needs its data rows in the same place.
        /// </summary>
        public Word.Application ZU_Set_Form_F1D(string aFileName, ListTable aListTable)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetTableTextNoAddRow(1, 2, 6, aListTable);
                return aWord;
            }
        }

        /// <summary>
        /// Builds two row blocks in table 1: points starting at row 7, then state lines below them.
        /// Both blocks add rows as they are written, so the start of the second block depends on
        /// how many rows the first one took. A null list is replaced by one row of six dashes,
        /// which gives the same layout as a one-row list.
        /// </summary>
        public Word.Application ZU_Set_State_Line(string aFileName, string aKN, ListTable aPoint, ListTable aState_Line)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("КН", aKN, true, true, false);
                // n is the number of rows the point table occupies, at least 1 when the "-"
                // placeholder row is used.
                int n = 1;
                // A non-null aPoint with zero rows sets n to 0, which moves the second block up to
                // row 11 instead of 12.
                if (aPoint != null)
                {
                    // The AddRow variant is used here. The offset below assumes the point block
                    // takes aPoint.Row.Count rows starting at row 7.
                    DocWord.SetTableTextAddRow(1, 1, 7, aPoint);
                    n = aPoint.Row.Count;
                }
                else
                {
                    // A single "-" row keeps the table from staying empty and keeps n = 1 for the
                    // offset below.
                    ListTable t = new ListTable(6);
                    // The six dashes match the six columns given to ListTable(6). The state-line
                    // placeholder further down uses the same width.
                    string[] tt = { "-", "-", "-", "-", "-", "-" };
                    t.AddRow(tt);
                    DocWord.SetTableTextAddRow(1, 1, 7, t);                
                }

                // The state-line block is filled after the point block because its start row is
                // computed from n. Filling it first would place it by the template's unexpanded
                // row numbers.
                if (aState_Line != null)
                {
                    // The second block starts at template row 12, shifted by the point rows beyond
                    // the first. Example: 4 points gives 12 + 4 - 1 = 15.
                    DocWord.SetTableTextAddRow(1, 1, 12 + n - 1, aState_Line);
                }
                else
                {
                    // With both lists null, the placeholders go to rows 7 and 12 (12 + 1 - 1),
                    // each filled with dashes.
                    ListTable t = new ListTable(6);
                    string[] tt = { "-", "-", "-", "-", "-", "-" };
                    t.AddRow(tt);
                    DocWord.SetTableTextAddRow(1, 1, 12 + n - 1, t);
                }
                return aWord;
            }
        }


        /// <summary>
        /// Several bookmarks receive one value: FIO_ISP twice, DATE three times and FIO_ZAK twice.
        /// Each place in the template where the value appears has its own bookmark name, so each
        /// must be set separately.
        /// </summary>
        public Word.Application ZU_Set_Titul_Sheet(string aFileName, ZU_Titul_Sheet aTitul_Sheet, ListTable aListTable)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // All title-sheet bookmarks here use false, false, false, unlike the F11 form
                // above, which passes true for some of the flags.
                DocWord.SetBookMarkTextE("FIO_ISP", aTitul_Sheet.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ISP1", aTitul_Sheet.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("DATE1", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("DATE2", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("DATE3", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ZAK", aTitul_Sheet.FIO_ZAK, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ZAK1", aTitul_Sheet.FIO_ZAK, false, false, false);

                DocWord.SetBookMarkTextE("GFD", aTitul_Sheet.GFD, false, false, false);
                DocWord.SetBookMarkTextE("PRAV_DOC", aTitul_Sheet.PRAV_DOC, false, false, false);
                DocWord.SetBookMarkTextE("KPT", aTitul_Sheet.KPT, false, false, false);
                DocWord.SetBookMarkTextE("SYS_COOR", aTitul_Sheet.SYS_COOR, false, false, false);
                DocWord.SetBookMarkTextE("ADR", aTitul_Sheet.ADR, false, false, false);

                // The table goes in last and only when a list is given. It starts at row 2 of
                // table 1 and leaves row 1 untouched. A null list leaves the table as it is in the
                // template.
                if (aListTable != null) DocWord.SetTableTextAddRow(1, 1, 2, aListTable);
                return aWord;
            }
        }

        /// <summary>
        /// Fills bookmarks only, from an ED_Titul_Sheet, and touches no table. EP_Set_First_Sheet
        /// and PTZ_Set_First_Sheet take the same type but read only a subset of its fields.
        /// </summary>
        public Word.Application ED_Set_Titul_Sheet(string aFileName, ED_Titul_Sheet aTitul_Sheet)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                DocWord.SetBookMarkTextE("ADR", aTitul_Sheet.ADR, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ZAK", aTitul_Sheet.FIO_ZAK, false, false, false);
                
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("NOMER", aTitul_Sheet.NOMER, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aTitul_Sheet.TARGET, false, false, false);
            
                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);

                return aWord;
            }
        }

        /// <summary>
        /// NOMER is written before the contents table is filled, so a null aContent still yields a
        /// sheet that carries its number.
        /// </summary>
        public Word.Application ED_Set_Content_Sheet(string aFileName, string aNomer, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("NOMER", aNomer, false, false, false);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }

        /// <summary>
        /// Issues the same five bookmark calls as PTZ_Set_First_Sheet. FIO_ZAK and NOMER of the
        /// passed object are not written on this sheet.
        /// </summary>
        public Word.Application EP_Set_First_Sheet(string aFileName, ED_Titul_Sheet aFirstSheetEP)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                DocWord.SetBookMarkTextE("ADR", aFirstSheetEP.ADR, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aFirstSheetEP.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aFirstSheetEP.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aFirstSheetEP.TARGET, false, false, false);
                DocWord.SetBookMarkTextE("YEAR", aFirstSheetEP.YEAR, false, false, false);
 
                return aWord;
            }
        }

        /// <summary>
        /// PTZ_Set_Titul_Sheet writes the same seven bookmarks and adds the approval table.
        /// TP_Set_Titul_Sheet writes the same set without TARGET.
        /// </summary>
        public Word.Application EP_Set_Titul_Sheet(string aFileName,  EP_Titul_Sheet aTitul_Sheet)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_UTV", aTitul_Sheet.FIO_UTV, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("DATE_UTV", aTitul_Sheet.DATE_UTV, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aTitul_Sheet.TARGET, false, false, false);
                
                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// Fills the table only, from row 2 of table 1, and skips it for a null list.
        /// PTZ_Set_Content_Sheet and TP_Set_Content_Sheet make the identical call.
        /// </summary>
        public Word.Application EP_Set_Content_Sheet(string aFileName, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }

        /// <summary>
        /// The nine bookmarks match those in PTZ_Set_Zapiska_Sheet one for one; only the parameter
        /// type differs. aZapiska is read for every bookmark without a check, so it must not be
        /// null.
        /// </summary>
        public Word.Application EP_Set_Zapiska_Sheet(string aFileName, EP_Zapiska_Sheet aZapiska)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("KOL_VAR", aZapiska.KOL_VAR, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ISP_FORM_ZU", aZapiska.LIST_ISP_FORM_ZU, false, false, false);
                DocWord.SetBookMarkTextE("LIST_PRAV", aZapiska.LIST_PRAV, false, false, false);
                DocWord.SetBookMarkTextE("LIST_PRAV_OWNER", aZapiska.LIST_PRAV_OWNER, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_ISX", aZapiska.LIST_ZU_ISX, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_OBREM", aZapiska.LIST_ZU_OBREM, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_SQ", aZapiska.LIST_ZU_SQ, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_VID_ISP", aZapiska.LIST_ZU_VID_ISP, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aZapiska.TARGET, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// Besides the fields it shares with ED_Set_Titul_Sheet, this method also writes N_GFD.
        /// aTitul_Sheet must not be null, because its fields are read after the template is already
        /// open.
        /// </summary>
        public Word.Application TZ_Set_Titul_Sheet(string aFileName, TZ_Titul_Sheet aTitul_Sheet)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("ADR", aTitul_Sheet.ADR, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ZAK", aTitul_Sheet.FIO_ZAK, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("NOMER", aTitul_Sheet.NOMER, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aTitul_Sheet.TARGET, false, false, false);
                DocWord.SetBookMarkTextE("N_GFD", aTitul_Sheet.N_GFD, false, false, false);

                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// Follows the same steps as ED_Set_Content_Sheet and MZ_Set_Content_Sheet: the NOMER
        /// bookmark, then the optional table from row 2.
        /// </summary>
        public Word.Application TZ_Set_Content_Sheet(string aFileName, string aNomer, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("NOMER", aNomer, false, false, false);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }
        //====================================

        public Word.Application PTZ_Set_First_Sheet(string aFileName, ED_Titul_Sheet aFirstSheetEP)
        {
            // PTZ_Set_First_Sheet takes an ED_Titul_Sheet, the same type as the ED and EP sheets,
            // and writes the same five bookmarks as EP_Set_First_Sheet.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                DocWord.SetBookMarkTextE("ADR", aFirstSheetEP.ADR, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aFirstSheetEP.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aFirstSheetEP.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aFirstSheetEP.TARGET, false, false, false);
                DocWord.SetBookMarkTextE("YEAR", aFirstSheetEP.YEAR, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// After the seven title bookmarks, builds a one-column list of approvers from column 0 of
        /// aListSogl. That list is written into a table nested inside table 2, not into a top-level
        /// table.
        /// </summary>
        public Word.Application PTZ_Set_Titul_Sheet(string aFileName, EP_Titul_Sheet aTitul_Sheet, ListTable aListSogl)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_UTV", aTitul_Sheet.FIO_UTV, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("DATE_UTV", aTitul_Sheet.DATE_UTV, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aTitul_Sheet.TARGET, false, false, false);

                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);
                // Заполняем согласование
                string[] t = new string[1];
                // A null aListSogl leaves the nested table as it is in the template. An empty one
                // still makes the SetSubTableTextAddRow call, with a list that holds no rows.
                if (aListSogl != null)
                {
                    ListTable tl = new ListTable(1);
                    // Each approver produces four rows, in this order: the name from column 0, a
                    // caption row, a row holding a carriage return, and a signature caption.
                    // Example: two approvers give eight rows in tl.
                    for (int iRow = 1; iRow <= aListSogl.Row.Count; iRow++)
                    {
                        // The single array t is reused for every AddRow call. The rows come out
                        // distinct only if AddRow stores the values rather than the array
                        // reference.
                        t[0] = aListSogl.Row[iRow - 1].Col[0];
                        tl.AddRow(t);
                        t[0] = "(ФИО/наимен юр. лица)";
                        tl.AddRow(t);
                        // In Word text a carriage return acts as a paragraph mark, so this row
                        // leaves a blank line between the name caption and the signature caption.
                        t[0] = "\r";
                        tl.AddRow(t);
                        t[0] = "(подпись, дата)"; 
                        tl.AddRow(t);
                    }
                    // Writes into a table nested in cell (1,1) of table 2.
                    DocWord.SetSubTableTextAddRow(2, 1, 1, 1, tl);
                }
                return aWord;
            }
        }

        public Word.Application PTZ_Set_Content_Sheet(string aFileName, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }

        public Word.Application PTZ_Set_Zapiska_Sheet(string aFileName, PTZ_Zapiska_Sheet aZapiska)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("KOL_VAR", aZapiska.KOL_VAR, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ISP_FORM_ZU", aZapiska.LIST_ISP_FORM_ZU, false, false, false);
                DocWord.SetBookMarkTextE("LIST_PRAV", aZapiska.LIST_PRAV, false, false, false);
                DocWord.SetBookMarkTextE("LIST_PRAV_OWNER", aZapiska.LIST_PRAV_OWNER, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_ISX", aZapiska.LIST_ZU_ISX, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_OBREM", aZapiska.LIST_ZU_OBREM, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_SQ", aZapiska.LIST_ZU_SQ, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU_VID_ISP", aZapiska.LIST_ZU_VID_ISP, false, false, false);
                DocWord.SetBookMarkTextE("TARGET", aZapiska.TARGET, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// TARGET is not written here, so that bookmark keeps its template text on this sheet.
        /// </summary>
        public Word.Application TP_Set_Titul_Sheet(string aFileName, EP_Titul_Sheet aTitul_Sheet)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_UTV", aTitul_Sheet.FIO_UTV, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("DATE_UTV", aTitul_Sheet.DATE_UTV, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
    
  
                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);
                return aWord;
            }
        }

        public Word.Application TP_Set_Content_Sheet(string aFileName, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }

        /// <summary>
        /// Writes four bookmarks from TP_Zapiska_Sheet. The DOGOVOR and OMC bookmark names also
        /// appear in MZ_Set_Zapiska_Sheet, where their values come from MZ_Zapiska_Sheet.
        /// </summary>
        public Word.Application TP_Set_Zapiska_Sheet(string aFileName, TP_Zapiska_Sheet aZapiska)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("DOGOVOR", aZapiska.DOGOVOR, false, false, false);
                DocWord.SetBookMarkTextE("DATE_TZ", aZapiska.DATE_TZ, false, false, false);
                DocWord.SetBookMarkTextE("OMC", aZapiska.OMC, false, false, false);
                DocWord.SetBookMarkTextE("LIST_N_DATE", aZapiska.LIST_N_DATE, false, false, false);
                return aWord;
            }
        }

        //==================================== 
        public Word.Application MZ_Set_Titul_Sheet(string aFileName, MZ_Titul_Sheet aTitul_Sheet)
        {
            // MZ_Set_Titul_Sheet writes six bookmarks and no table. DATE and YEAR come from
            // separate fields of MZ_Titul_Sheet and are not derived from each other.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("NOMER", aTitul_Sheet.NOMER, false, false, false);
                DocWord.SetBookMarkTextE("LIST_ZU", aTitul_Sheet.LIST_ZU, false, false, false);
                DocWord.SetBookMarkTextE("N_GFD", aTitul_Sheet.N_GFD, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aTitul_Sheet.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aTitul_Sheet.DATE, false, false, false);
                DocWord.SetBookMarkTextE("YEAR", aTitul_Sheet.YEAR, false, false, false);
                return aWord;
            }
        }

        public Word.Application MZ_Set_Content_Sheet(string aFileName, string aNomer, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("NOMER", aNomer, false, false, false);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 2, aContent);
                return aWord;
            }
        }

        public Word.Application MZ_Set_Zapiska_Sheet(string aFileName, MZ_Zapiska_Sheet aZapiska)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("DOGOVOR", aZapiska.DOGOVOR, false, false, false);
                DocWord.SetBookMarkTextE("LIST_DOC", aZapiska.LIST_DOC, false, false, false);
                DocWord.SetBookMarkTextE("OMC", aZapiska.OMC, false, false, false);
                DocWord.SetBookMarkTextE("CZU", aZapiska.CZU, false, false, false);
                return aWord;
            }
        }


        /// <summary>
        /// Fills bookmarks only. FIO_NAME and FIO_NAME_KN are separate fields of MZ_Izveshenie and
        /// go to separate bookmarks.
        /// </summary>
        public Word.Application MZ_Set_Izveshenie(string aFileName, MZ_Izveshenie aIzveshenie)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("FIO_NAME", aIzveshenie.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME_KN", aIzveshenie.FIO_NAME_KN, false, false, false);
                DocWord.SetBookMarkTextE("ADR", aIzveshenie.ADR, false, false, false);
                DocWord.SetBookMarkTextE("DOLGNOST", aIzveshenie.DOLGNOST, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ISP", aIzveshenie.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aIzveshenie.DATE, false, false, false);
                return aWord;
            }
        }

        /// <summary>
        /// Fills an act from three sources: bookmarks from aAct, the plot list into table 1 from
        /// row 2, and a generated three-row signature block per owner in table 3. The formatting
        /// calls on table 3 run only after all owner rows are written, so they see the grown table.
        /// </summary>
        public Word.Application MZ_Set_Act(string aFileName, MZ_Act aAct, ListTable aListZU, ListTable aListOwner)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("KN",       aAct.KN, false, false, false);
                DocWord.SetBookMarkTextE("FIO_NAME", aAct.FIO_NAME, false, false, false);
                DocWord.SetBookMarkTextE("DOLGNOST", aAct.DOLGNOST, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ISP",  aAct.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("DATE",     aAct.DATE, false, false, false);
                
                // Table 1 is filled before table 3 is built. The owner rows go into a different
                // table, so this order does not shift them.
                if (aListZU != null) DocWord.SetTableTextAddRow(1, 1, 2, aListZU);

                // The array is reused for every row; AddRow must keep its own copy of the values
                // or all rows end up the same.
                string[] temp = new string[3];

                if (aListOwner != null)
                {
                    ListTable t = new ListTable(3);
                    // The loop runs from 1 and reads with iRow - 1, so each owner in aListOwner is
                    // visited once, in list order.
                    for (int iRow = 1; iRow <= aListOwner.Row.Count; iRow++)
                    {
                        // Column 0 holds a signature line, column 1 the owner name in slashes, and
                        // column 2 a blank date line. Example: an owner whose column 0 reads
                        // Ivanov gives /Ivanov/ in the middle cell.
                        temp[0] = "___________________";
                        temp[1] = "/" + aListOwner.Row[iRow - 1].Col[0] + "/";
                        temp[2] = "«___» __________ 200  г.";
            
                        t.AddRow(temp);
                        temp[0] = "(подпись)";
                        temp[1] = "(фамилия и инициалы)";
                        temp[2] = "";
                        t.AddRow(temp);
                        // All three entries are reset to empty strings, so no caption text from
                        // the previous row carries into the spacer row through the shared array.
                        temp[0] = "";
                        temp[1] = "";
                        temp[2] = "";
                        t.AddRow(temp);
                    }
                    // Each owner takes three rows: a signature line, captions, and an empty
                    // spacer.
                    DocWord.SetTableTextAddRow(3, 1, 1, t);
                    // Formatting is applied by index to table 3 after the rows have been added.
                    DocWord.SetTableTextFontSuperscript(3, 2, 3);
                    DocWord.SetTableTextFontUnderline(3, 1, 3, 2);
                    // Moves the caret below the table so that later typing does not go into it.
                    DocWord.MoveDown(5, 1);
                }
                return aWord;
            }
        }
        //=================================================================

        public Word.Application MZ_Set_Plan(string aDocFileName, string aPictureDirectoryName, Map_State_Line aMap, ListTable aList)
        {
            // MZ_Set_Plan checks only the template path. temp.wmf under aPictureDirectoryName is
            // passed on without an existence check, so it must already be written there before
            // this call.
            if (System.IO.File.Exists(aDocFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aDocFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aDocFileName, true);
                // The map picture is always read from temp.wmf in the given directory.
                DocWord.SetPictureFromFile(aPictureDirectoryName + "\\temp.wmf", "MAP");
                // aMap must not be null; seven of its fields are written, each to the bookmark of
                // the same name.
                DocWord.SetBookMarkTextE("KN", aMap.KN, false, false, false);
                DocWord.SetBookMarkTextE("SQ", aMap.SQ, false, false, false);
                DocWord.SetBookMarkTextE("SCALE", aMap.SCALE, false, false, false);
                DocWord.SetBookMarkTextE("STATELINE", aMap.STATELINE, false, false, false);
                DocWord.SetBookMarkTextE("DOLGNOST", aMap.DOLGNOST, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ISP", aMap.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aMap.DATE, false, false, false);
  
                // The list goes into table 1 from row 2, the same placement the content sheets
                // use.
                if (aList != null) DocWord.SetTableTextAddRow(1, 1, 2, aList);
                return aWord;
            }
        }

        //=================================================================
        public Word.Application Set_Calc_SQ(string aFileName, List<List_Calc_SQ> List_Calc_SQ, string Formula)
        {
            // Set_Calc_SQ writes one area-calculation table per item in List_Calc_SQ. For one item
            // it fills the template table directly. For more items it copies table 1, pastes it
            // count - 1 times, then fills each copy by index. The list must hold at least one
            // item, because item 0 supplies the header bookmarks in both branches.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                //Открываем word 
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Если код входящий 1
                if (List_Calc_SQ.Count == 1)
                {
                    // Закладки
                    DocWord.SetBookMarkTextE("NOMER_ZU", List_Calc_SQ[0].DataSQ.NOMER_ZU, false, false, false);
                    DocWord.SetBookMarkTextE("DOLGNOST", List_Calc_SQ[0].DataSQ.DOLGNOST, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_ISP", List_Calc_SQ[0].DataSQ.FIO_ISP, false, false, false);
                    DocWord.SetBookMarkTextE("DATE", List_Calc_SQ[0].DataSQ.DATE, false, false, false);
                    // Заполняем таблицы для расчета
                    if (List_Calc_SQ[0].ListSQ != null) DocWord.SetTableTextAddRow(1, 1, 2, List_Calc_SQ[0].ListSQ);
                    // Заполняем нижние таблицы 
                    DocWord.WordApp.ActiveDocument.Tables[1].Cell(DocWord.WordApp.ActiveDocument.Tables[1].Rows.Count, 4).Range.Text = List_Calc_SQ[0].DataSQ.SQ + " кв.м";
                    // Rows.Count is read after SetTableTextAddRow, so the area goes into the last
                    // row after any rows the list added, not the template's last row. The same
                    // text goes into columns 4 and 7 of that row.
                    DocWord.WordApp.ActiveDocument.Tables[1].Cell(DocWord.WordApp.ActiveDocument.Tables[1].Rows.Count, 7).Range.Text = List_Calc_SQ[0].DataSQ.SQ + " кв.м";
                    // Selects the table and moves one line down to put the caret just below it for
                    // the summary text.
                    DocWord.SelectTables(1);
                    DocWord.MoveDown(DocWord.wdLine, 1);
                    // Each summary line is followed by TypeParagraph, so the next WriteText starts
                    // a new paragraph. The three lines are area, allowed error and perimeter, in
                    // that order.
                    DocWord.TypeParagraph();
                    DocWord.WriteText("Площадь : " + List_Calc_SQ[0].DataSQ.SQ + " кв.м");
                    DocWord.TypeParagraph();
                    // POGR is written as it is, with no unit appended. SQ gets кв.м and PERIMETR
                    // gets м.
                    DocWord.WriteText("Допустимая погрешность определения площади: " + List_Calc_SQ[0].DataSQ.POGR);
                    DocWord.TypeParagraph();
                    DocWord.WriteText("Периметр: " + List_Calc_SQ[0].DataSQ.PERIMETR + " м.");
                    DocWord.TypeParagraph();
                }
                else // В противном случае
                {
                    // Закладки
                    DocWord.SetBookMarkTextE("NOMER_ZU", List_Calc_SQ[0].DataSQ.NOMER_ZU, false, false, false);
                    DocWord.SetBookMarkTextE("DOLGNOST", List_Calc_SQ[0].DataSQ.DOLGNOST, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_ISP", List_Calc_SQ[0].DataSQ.FIO_ISP, false, false, false);
                    DocWord.SetBookMarkTextE("DATE", List_Calc_SQ[0].DataSQ.DATE, false, false, false);
                    // i is the number of tables wanted. With exactly two items the paste loop
                    // below runs once.
                    int i = List_Calc_SQ.Count;
                    DocWord.SelectTables(1);
                    // Table 1 is copied before filling, so each clone starts as the empty
                    // template.
                    DocWord.SelectCopy();
                    // Moving down after selecting the table leaves the caret just under it, and
                    // the pastes are made there one after another.
                    DocWord.MoveDown(DocWord.wdLine, 1);
                    DocWord.TypeParagraph();
                    // i-1 pastes give i tables in total, numbered in document order, which matches
                    // list index + 1.
                    for (int iTab = 1; iTab <= i - 1; iTab++)
                    {
                        // After each paste the caret moves down again, so the next copy lands
                        // below the previous one and table indexes follow document order.
                        DocWord.PasteTables();
                        DocWord.MoveDown(DocWord.wdLine, 1);
                    }
                    // Item iTable - 1 feeds table iTable, so the list order is the order of the
                    // tables in the document.
                    for (int iTable = 1; iTable <= i; iTable++)
                    {
                        // Заполняем таблицы для расчета
                        if (List_Calc_SQ[iTable - 1].ListSQ != null) DocWord.SetTableTextAddRow(iTable, 1, 2, List_Calc_SQ[iTable - 1].ListSQ);
                        // Рисуем рамки для вычисляемых строк
                        for (int i2 = 2; i2 < DocWord.WordApp.ActiveDocument.Tables[iTable].Rows.Count; i2++)
                        {
                            // Rows 2 up to, but not including, the last row get single borders on
                            // all sides. Row 1 and the total row keep their template borders.
                            // Example: a table of 6 rows after filling gets borders on rows 2 to
                            // 5.
                            DocWord.WordApp.ActiveDocument.Tables[iTable].Rows[i2].Select();
                            // Each row is selected first because the border settings are made
                            // through WordApp.Selection, not on the row object.
                            DocWord.WordApp.Selection.Borders[Word.WdBorderType.wdBorderTop].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                            DocWord.WordApp.Selection.Borders[Word.WdBorderType.wdBorderBottom].LineStyle = Word.WdLineStyle.wdLineStyleSingle;


                            DocWord.WordApp.Selection.Borders[Word.WdBorderType.wdBorderLeft].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                            DocWord.WordApp.Selection.Borders[Word.WdBorderType.wdBorderRight].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                            // wdBorderVertical draws the inner vertical lines between the cells of
                            // the selected row, in addition to its outer left and right edges.
                            DocWord.WordApp.Selection.Borders[Word.WdBorderType.wdBorderVertical].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                        }
                        // As in the single-table branch, Rows.Count is read after filling, so the
                        // area lands in the final row of this copy.
                        DocWord.WordApp.ActiveDocument.Tables[iTable].Cell(DocWord.WordApp.ActiveDocument.Tables[iTable].Rows.Count, 4).Range.Text = List_Calc_SQ[iTable - 1].DataSQ.SQ + " кв.м";
                        DocWord.WordApp.ActiveDocument.Tables[iTable].Cell(DocWord.WordApp.ActiveDocument.Tables[iTable].Rows.Count, 7).Range.Text = List_Calc_SQ[iTable - 1].DataSQ.SQ + " кв.м";
                        // Re-selecting table iTable and moving down puts the caret below this
                        // table, so its summary is typed there. Typing text adds no tables, so
                        // table iTable + 1 keeps its index for the next pass.
                        DocWord.SelectTables(iTable);
                        DocWord.MoveDown(DocWord.wdLine, 1);
                        DocWord.TypeParagraph();
                        DocWord.WriteText("Площадь : " + List_Calc_SQ[iTable - 1].DataSQ.SQ + " кв.м");
                        DocWord.TypeParagraph();
                        DocWord.WriteText("Допустимая погрешность определения площади: " + List_Calc_SQ[iTable - 1].DataSQ.POGR);
                        DocWord.TypeParagraph();
                        DocWord.WriteText("Периметр: " + List_Calc_SQ[iTable - 1].DataSQ.PERIMETR + " м.");
                        DocWord.TypeParagraph();
                    }
                }
                // Written last; with several tables this bookmark has to survive the pasting
                // above.
                DocWord.SetBookMarkTextE("FORMULA_SQ", Formula, false, false, false);
                return aWord;
            }
        }

        public Word.Application MZ_Set_Sys_Coor(string aFileName, List<List_Coor> aListCoor)
        {
            // MZ_Set_Sys_Coor uses the same copy-and-fill scheme as Set_Calc_SQ, for coordinate
            // tables. Item 0 supplies the bookmarks and the caption above table 1, and each later
            // item gets its own caption before its pasted table. The list must hold at least one
            // item.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                //Открываем word 
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Если код входящий 1
                if (aListCoor.Count == 1)
                {
                    // Закладки
                    DocWord.SetBookMarkTextE("DOLGNOST", aListCoor[0].DataCoor.DOLGNOST, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_ISP", aListCoor[0].DataCoor.FIO_ISP, false, false, false);
                    DocWord.SetBookMarkTextE("DATE", aListCoor[0].DataCoor.DATE, false, false, false);
                    // Two lines down from the start leads to where the text is typed; this depends
                    // on the template layout.
                    DocWord.MoveDown(DocWord.wdLine, 2);
                    DocWord.WriteText("Номер : " + aListCoor[0].DataCoor.KN);
                    DocWord.TypeParagraph();
                    // In this branch the coordinate-system caption is followed by a paragraph
                    // mark. In the multi-item branch the same caption for item 0 is written
                    // without one, right before table 1 is selected.
                    DocWord.WriteText("Система координат : " + aListCoor[0].DataCoor.SYS_COOR);
                    DocWord.TypeParagraph();
                    // Заполняем таблицы для расчета
                    if (aListCoor[0].ListCoor != null) DocWord.SetTableTextAddRow(1, 1, 3, aListCoor[0].ListCoor);
 
                }
                else // В противном случае
                {
                    // Закладки
                    DocWord.SetBookMarkTextE("DOLGNOST", aListCoor[0].DataCoor.DOLGNOST, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_ISP", aListCoor[0].DataCoor.FIO_ISP, false, false, false);
                    DocWord.SetBookMarkTextE("DATE", aListCoor[0].DataCoor.DATE, false, false, false);
                    DocWord.MoveDown(DocWord.wdLine, 2);
                    DocWord.WriteText("Номер : " + aListCoor[0].DataCoor.KN);
                    DocWord.TypeParagraph();
                    DocWord.WriteText("Система координат : " + aListCoor[0].DataCoor.SYS_COOR);
                    int i = aListCoor.Count;
                    // Table 1 is selected and copied before any coordinate rows are written, so
                    // every pasted copy is an unfilled template table. Rows are later added from
                    // row 3, one row lower than in the area tables.
                    DocWord.SelectTables(1);
                    DocWord.SelectCopy();
                    DocWord.MoveDown(DocWord.wdLine, 1);
                    DocWord.TypeParagraph();
                    // Each extra table is preceded by its own number and coordinate-system lines,
                    // which come from items 1 onward.
                    for (int iTab = 1; iTab <= i - 1; iTab++)
                    {
                        // Items are read from index iTab, so item 1 gets the caption before the
                        // first pasted table, item 2 before the second, and so on. Item 0's
                        // caption was already typed above table 1.
                        DocWord.WriteText("Номер : " + aListCoor[iTab].DataCoor.KN);
                        DocWord.TypeParagraph();
                        DocWord.WriteText("Система координат : " + aListCoor[iTab].DataCoor.SYS_COOR);
                        DocWord.TypeParagraph();
                        // The paste comes after the two captions, so each caption pair sits above
                        // its table. TypeParagraph and the move that follow put the caret past the
                        // pasted table, ready for the next caption.
                        DocWord.PasteTables();
                        DocWord.TypeParagraph();
                        DocWord.MoveDown(DocWord.wdLine, 1);
                    }
                    // Tables are filled after all pastes so the index iTable matches list order.
                    for (int iTable = 1; iTable <= i; iTable++)
                    {
                        // Заполняем таблицы для расчета
                        if (aListCoor[iTable - 1].ListCoor != null) DocWord.SetTableTextAddRow(iTable, 1, 3, aListCoor[iTable - 1].ListCoor);
                    }

                }

                return aWord;
            }
        }


        /// <summary>
        /// MZ_Set_Raspiska writes four bookmarks with the first flag true and the others false, and
        /// fills no table. aRaspiska must not be null.
        /// </summary>
        public Word.Application MZ_Set_Raspiska(string aFileName, Raspiska aRaspiska)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                //Открываем word 
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                DocWord.SetBookMarkTextE("FIO_OWNER", aRaspiska.FIO_OWNER, true, false, false);
                DocWord.SetBookMarkTextE("KN", aRaspiska.KN, true, false, false);
                DocWord.SetBookMarkTextE("FIO_KN", aRaspiska.FIO_KN, true, false, false);
                DocWord.SetBookMarkTextE("ADR", aRaspiska.ADR, true, false, false);

                return aWord;
            }
        }


        // Добавляет в файл входящие файлы
        public Word.Application AppendDocFile(string aFileName, Word.Application[] aWord)
        {
            // AppendDocFile opens aFileName as the target and pastes the whole active document of
            // each source application into it, in array order. The target's caret is never moved
            // explicitly, so each paste lands where the previous one ended. An empty array leaves
            // the template unchanged and returns it.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWordNew = DocWord.OpenTemplateFile(aFileName, true);
                object movUnit = DocWord.wdLine;
                object movStory = Word.WdBreakType.wdSectionBreakNextPage;
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    // Each source is copied whole and pasted in array order. Breaks are placed
                    // only between documents, so no break follows the last one.
                    aWord[iDoc - 1].ActiveDocument.Select();
                    // Copy goes through the system clipboard. Anything else that copies between
                    // this call and Paste replaces the content that Paste will read.
                    aWord[iDoc - 1].Selection.Copy();

                    // Paste inserts at the target's current selection, which then sits at the end
                    // of the pasted content, so the documents follow one another.
                    aWordNew.Selection.Paste();
                    // Next-page section breaks let each pasted document keep its own page
                    // settings.
                    if (iDoc < aWord.Length) aWordNew.Selection.InsertBreak(ref movStory);
                }
                // Sources are closed only after all pastes, because each copy reads from its
                // still-open instance.
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    // The instances closed here are the ones the caller passed in, so the caller
                    // must not use them after this method returns.
                    DocWord.CloseFile(aWord[iDoc - 1], false, true);
                }
                return aWordNew;
            }
        }

        // Добавляет в файл входящие файлы с параметрами листа
        public Word.Application AppendDocFileEx(string aFileName, Word.Application[] aWord)
        {
            // AppendDocFileEx differs from AppendDocFile in two ways: it copies seven page-setup
            // values from each source's selection to the target's selection before pasting, and it
            // pauses one second between copy and paste. PaperSize is not among the copied values,
            // unlike in AppendMPFile.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWordNew = DocWord.OpenTemplateFile(aFileName, true);
                object movUnit = DocWord.wdLine;
                object movStory = Word.WdBreakType.wdSectionBreakNextPage;
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    // Вставляем параметры документа
                    aWordNew.Selection.PageSetup.Orientation = aWord[iDoc - 1].Selection.PageSetup.Orientation;
                    // Page setup is set through Selection, so it applies to the section at the
                    // caret. That is the section the next paste lands in, opened by the break
                    // after the previous paste.
                    aWordNew.Selection.PageSetup.TopMargin = aWord[iDoc - 1].Selection.PageSetup.TopMargin;
                    aWordNew.Selection.PageSetup.BottomMargin = aWord[iDoc - 1].Selection.PageSetup.BottomMargin;
                    aWordNew.Selection.PageSetup.LeftMargin = aWord[iDoc - 1].Selection.PageSetup.LeftMargin;
                    aWordNew.Selection.PageSetup.RightMargin = aWord[iDoc - 1].Selection.PageSetup.RightMargin;
                    aWordNew.Selection.PageSetup.HeaderDistance = aWord[iDoc - 1].Selection.PageSetup.HeaderDistance;
                    aWordNew.Selection.PageSetup.FooterDistance = aWord[iDoc - 1].Selection.PageSetup.FooterDistance;

                    aWord[iDoc - 1].ActiveDocument.Select();
                    aWord[iDoc - 1].Selection.Copy();
                    // A fixed second between copy and paste gives the clipboard time to fill.
                    System.Threading.Thread.Sleep(1000);
                    aWordNew.Selection.Paste();
                    if (iDoc < aWord.Length) aWordNew.Selection.InsertBreak(ref movStory);
                }
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    DocWord.CloseFile(aWord[iDoc - 1], false, true);
                }
                return aWordNew;
            }
        }

        // Задержка в зависимости от числа страниц документа (1-100)
        public double GetDelayParam(int CountPage)
        {
            // These literals are overwritten just below by the configured values; they only show
            // the expected scale in milliseconds.
            double Delay1 = 1000.0;
            double Delay50 = 4000.0;
            
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);

                // Получаем значение этого параметра
                Delay1 = Convert.ToDouble(kiCommonType.kiParamItem.param_Delay1Page);
                Delay50 = Convert.ToDouble(kiCommonType.kiParamItem.param_Delay50Page);

    

            // Linear delay through two calibration points: 1 page gives Delay1 and 50 pages gives
            // Delay50. With the defaults 1000 and 4000: slope (4000-1000)/49 ≈ 61.2 ms per page,
            // so 1 page → 1000, 50 pages → 4000, 100 pages ≈ 7061. A page count of 0 yields about
            // 939 ms, and a Delay50 below Delay1 makes the result shrink as pages grow and can go
            // negative.
            return (CountPage * (Delay50 - Delay1) / 49.0 + (Delay1 * 50.0 - Delay50 * 1.0) / 49.0);
        }



        // Открывает шаблон
        public Word.Application OpenTemplateFile(string aFileName)
        {
            // Wraps DocWord.OpenTemplateFile with the second argument true, the value every filler
            // in this class passes. It writes nothing into the template.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // A missing file shows a message and returns null instead of opening.
                return DocWord.OpenTemplateFile(aFileName, true);
            }
        }

         // Добавляет в файл входящие файлы с параметрами листа. Копирует последним
        // Метод тормозит
        public Word.Application AppendMPFile(string aFileName, Word.Application[] aWord)
        {
            // AppendMPFile copies page setup, including PaperSize, then copies each source, counts
            // its pages and waits in proportion before pasting. Each source costs at least 1 s
            // before the copy, plus 5 s inside GetCountPages, plus GetDelayParam's value. With the
            // defaults, ten one-page sources wait about 70 s in total.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWordNew = DocWord.OpenTemplateFile(aFileName, true);
                object movUnit = DocWord.wdLine;
                object movStory = Word.WdBreakType.wdSectionBreakNextPage;
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    // Вставляем параметры документа
                    aWordNew.Selection.PageSetup.PaperSize = aWord[iDoc - 1].Selection.PageSetup.PaperSize;
                    aWordNew.Selection.PageSetup.Orientation = aWord[iDoc - 1].Selection.PageSetup.Orientation;
                    aWordNew.Selection.PageSetup.TopMargin = aWord[iDoc - 1].Selection.PageSetup.TopMargin;
                    aWordNew.Selection.PageSetup.BottomMargin = aWord[iDoc - 1].Selection.PageSetup.BottomMargin;
                    aWordNew.Selection.PageSetup.LeftMargin = aWord[iDoc - 1].Selection.PageSetup.LeftMargin;
                    aWordNew.Selection.PageSetup.RightMargin = aWord[iDoc - 1].Selection.PageSetup.RightMargin;
                    aWordNew.Selection.PageSetup.HeaderDistance = aWord[iDoc - 1].Selection.PageSetup.HeaderDistance;
                    aWordNew.Selection.PageSetup.FooterDistance = aWord[iDoc - 1].Selection.PageSetup.FooterDistance;

                    aWord[iDoc - 1].ActiveDocument.Select();
                    // DoEvents lets queued window messages run, so the UI stays responsive during
                    // the long waits. It also means UI event handlers can run partway through this
                    // method.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    aWord[iDoc - 1].Selection.Copy();
                    // The selection is moved after the copy so that the source's whole-document
                    // selection is collapsed before its pages are counted. The copied content is
                    // already on the clipboard at this point.
                    object movUnitNo = 1;
                    object movStoryNo = 1;
                    // Calc CountPage
                    aWord[iDoc - 1].Selection.Move(ref movUnitNo, ref movStoryNo);
                    // The page count is taken from the source after it was copied, and sets the
                    // length of the wait before the paste.
                    int CountPage = this.GetCountPages(aWord[iDoc - 1]);
                    // Calc CountPage

                    System.Windows.Forms.Application.DoEvents();
                    // The cast truncates toward zero. Thread.Sleep accepts -1 as an infinite wait
                    // and throws ArgumentOutOfRangeException for values below that, so a negative
                    // result from GetDelayParam does not give a short pause.
                    System.Threading.Thread.Sleep((int)this.GetDelayParam(CountPage));

                    aWordNew.Selection.Paste();
                    if (iDoc < aWord.Length) aWordNew.Selection.InsertBreak(ref movStory);
                }
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    DocWord.CloseFile(aWord[iDoc - 1], false, true);
                }
                return aWordNew;
            }
        }


        // Добавляет в файл входящий файл с параметрами листа выходящего файла
        public int AppendMPFileToFile(Word.Application w, Word.Application aWord)
        {
            // Defaults to appending at the end with no extra pause.
            return this.AppendMPFileToFile(w, aWord, true, false);
        }

        // Добавляет в файл входящий файл с параметрами листа выходящего файла
        public int AppendMPFileToFile(Word.Application w, Word.Application aWord, kiCommonType.allWaitNoBorder fw)
        {
            // Appends at the end without the extra one-second pause, passing fw unchanged to the
            // five-argument overload.
            return this.AppendMPFileToFile(w, aWord, true, false, fw);
        }

        // Добавляет в файл входящий файл с параметрами листа выходящего файла.
        public int AppendMPFileToFile(Word.Application w, Word.Application aWord, bool after)
        {
            // Every shorter overload ends in one of the two long ones. This one lets the caller
            // choose front or back insertion, but fixes sleep to false.
            return this.AppendMPFileToFile(w, aWord, after, false);
        }

        // Добавляет в файл входящий файл с параметрами листа выходящего файла.
        public int AppendMPFileToFile(Word.Application w, Word.Application aWord, bool after, bool sleep, kiCommonType.allWaitNoBorder fw)
        {
            // Fixed pauses throughout give Word time to finish layout and clipboard work between
            // COM calls; shortening them has to be weighed against that.
            System.Threading.Thread.Sleep(4000);
            System.Windows.Forms.Application.DoEvents();    

            object movUnit = 1;
            object movUnitLN = DocWord.wdLine;
            object movUnitNP = Word.WdBreakType.wdSectionBreakNextPage;
            object unit;
            object extend;
            // unit and extend are the HomeKey arguments: story-wide movement without extending the
            // selection, which puts the caret at the very start of w's document.
            unit = Word.WdUnits.wdStory;
            extend = DocWord.wdFalse;
            // When inserting in front, the caret goes to the start of the document. SplitTable
            // there puts an empty paragraph before a leading table so the paste does not land
            // inside it.
            if (!after)
            {             
                w.Selection.HomeKey(ref unit, ref extend);
                w.Selection.SplitTable();
            }
            System.Threading.Thread.Sleep(1000);
            System.Windows.Forms.Application.DoEvents();    
            // The page setup is copied before pasting, so the section that receives the paste gets
            // the source sheet's paper, orientation and margins.
            w.Selection.PageSetup.PaperSize = aWord.Selection.PageSetup.PaperSize;
            // Each page-setup property is followed by a 200 ms pause. The seven short pauses add
            // up to 1.4 s, and the last property is followed by a full second.
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.Orientation = aWord.Selection.PageSetup.Orientation;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.TopMargin = aWord.Selection.PageSetup.TopMargin;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.BottomMargin = aWord.Selection.PageSetup.BottomMargin;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.LeftMargin = aWord.Selection.PageSetup.LeftMargin;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.RightMargin = aWord.Selection.PageSetup.RightMargin;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.HeaderDistance = aWord.Selection.PageSetup.HeaderDistance;
            System.Threading.Thread.Sleep(200);
            w.Selection.PageSetup.FooterDistance = aWord.Selection.PageSetup.FooterDistance;
            System.Threading.Thread.Sleep(1000);
            System.Windows.Forms.Application.DoEvents();    
            System.Threading.Thread.Sleep(1000);    
            System.Windows.Forms.Application.DoEvents();    
            // Рассчитываем число страниц 27.07.2012
            aWord.ActiveDocument.Select();
            System.Windows.Forms.Application.DoEvents();    
            System.Threading.Thread.Sleep(3000);
            // The copy follows a 3 s pause after the whole source is selected. From here until
            // Paste, the clipboard must not be used by anything else.
            aWord.Selection.Copy();

            object movUnitNo = 1;
            object movStoryNo = 1;
            // Moving the selection collapses it in the source after the copy, before GetCountPages
            // measures the document.
            aWord.Selection.Move(ref movUnitNo, ref movStoryNo);
            // GetCountPages adds its own 5 s pause, so measuring the page count costs at least
            // that long on every append.
            int CountPage = this.GetCountPages(aWord); 
            System.Windows.Forms.Application.DoEvents();    
            // The wait grows with page count through GetDelayParam, so large documents have time
            // to reach the clipboard.
            System.Threading.Thread.Sleep((int)this.GetDelayParam(CountPage));

            
            // sleep adds one more second. The fixed waits in this overload already total 4 + 1 +
            // 1.4 + 1 + 1 + 3 + 5 + 4 + 2 = 22.4 s before GetDelayParam's share is added.
            if (sleep)
            {
                System.Threading.Thread.Sleep(1000);    
            }
            System.Threading.Thread.Sleep(4000);
            // Paste goes wherever w's caret is. This method moves the caret only in front mode;
            // otherwise it stays where the caller or an earlier append left it.
            w.Selection.Paste();
            System.Threading.Thread.Sleep(2000);    
            System.Windows.Forms.Application.DoEvents();    
            // A next-page section break after the paste keeps the following content in its own
            // section with its own page setup.
            w.Selection.InsertBreak(ref movUnitNP);
            // Unlike AppendMPFile, this inserts a break after every paste, including a paste at
            // the end, so repeated appends leave a break after the last document.
            if (!after)
            {
                // In front mode, removes the paragraph left behind by SplitTable.
                w.Selection.Delete(ref movUnitNo, ref movStoryNo);
            }
             // The source Word instance is closed here; callers must not use aWord after this
             // call.
             DocWord.CloseFile(aWord, false, true);
            // Returns the source's page count as measured before it was closed.
            return CountPage;
    }
        
        // Добавляет в файл входящий файл с параметрами листа выходящего файла.
        public int AppendMPFileToFile(Word.Application w, Word.Application aWord, bool after, bool sleep)
        {
            // Same steps as the overload with the wait parameter, with 300 ms between page-setup
            // assignments.
            System.Threading.Thread.Sleep(3000);
            // The fixed waits here total 3 + 7 × 0.3 + 1 + 3 + 5 + 4 + 2 = 20.1 s before the
            // page-count delay. The five-argument overload has two extra one-second pauses and
            // shorter gaps between the page-setup properties.
            System.Windows.Forms.Application.DoEvents();    

            object movUnit = 1;
            object movUnitLN = DocWord.wdLine;
            object movUnitNP = Word.WdBreakType.wdSectionBreakNextPage;
            object unit;
            object extend;
            unit = Word.WdUnits.wdStory;
            extend = DocWord.wdFalse;
            // SplitTable at the document start leaves an empty paragraph above a leading table,
            // and the Delete below removes it after the paste.
            if (!after)
            {
                w.Selection.HomeKey(ref unit, ref extend);
                w.Selection.SplitTable();
            }
            // In front mode the caret is at the document start after the split, so the page setup
            // copied here applies to the section that will receive the paste.
            w.Selection.PageSetup.PaperSize = aWord.Selection.PageSetup.PaperSize;
            System.Threading.Thread.Sleep( 300);
            w.Selection.PageSetup.Orientation = aWord.Selection.PageSetup.Orientation;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.TopMargin = aWord.Selection.PageSetup.TopMargin;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.BottomMargin = aWord.Selection.PageSetup.BottomMargin;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.LeftMargin = aWord.Selection.PageSetup.LeftMargin;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.RightMargin = aWord.Selection.PageSetup.RightMargin;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.HeaderDistance = aWord.Selection.PageSetup.HeaderDistance;
            System.Threading.Thread.Sleep(300);
            w.Selection.PageSetup.FooterDistance = aWord.Selection.PageSetup.FooterDistance;
            System.Threading.Thread.Sleep(1000);
            System.Windows.Forms.Application.DoEvents();
            // Рассчитываем число страниц 27.07.2012
            aWord.ActiveDocument.Select();
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(3000);
            aWord.Selection.Copy();


            object movUnitNo = 1;
            object movStoryNo = 1;
            aWord.Selection.Move(ref movUnitNo, ref movStoryNo);
            int CountPage = this.GetCountPages(aWord);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep((int)this.GetDelayParam(CountPage));


            if (sleep)
            {
                System.Threading.Thread.Sleep(1000);
            }
            System.Threading.Thread.Sleep(4000);
            w.Selection.Paste();
            System.Threading.Thread.Sleep(2000);
            System.Windows.Forms.Application.DoEvents();
            w.Selection.InsertBreak(ref movUnitNP);
            if (!after)
            {
                w.Selection.Delete(ref movUnitNo, ref movStoryNo);
            }
            // Closes the source instance; it cannot be used by the caller afterwards.
            DocWord.CloseFile(aWord, false, true);
            return CountPage;
        }

        // Удаляет последнюю пустую страницу
        public void DeleteEmptyPage(Word.Application w)
        {
            // mvt and movCnt are the unit and count for Delete. unit and extend move the caret to
            // the story end without selecting anything.
            object movCnt = 1;
            object mvt = DocWord.wdCharacter;
            object unit = Word.WdUnits.wdStory;
            object extend = DocWord.wdFalse;

            // Goes to the end of the story, then Backspace and Delete remove the final empty
            // paragraph that carries the extra page.
            w.Selection.EndKey(ref unit, ref extend);
            // The method assumes the last page is empty. It edits the end of the story on every
            // call, without checking what is there.
            w.Selection.TypeBackspace();
            w.Selection.Delete(ref mvt, ref movCnt);
        }

        /// <summary>
        /// Sets four measures on ActiveDocument.PageSetup, which covers the whole document rather
        /// than a single section. The left and right margins and the paper size are left as they
        /// are.
        /// </summary>
        public void PageSetup(Word.Application w)
        {
            // Values are in points: 40.257 pt ≈ 1.42 cm, 17.01 pt = 0.6 cm, 5.67 pt = 0.2 cm (1 cm
            // = 28.35 pt).
            w.ActiveDocument.PageSetup.TopMargin = 40.257f;// 1.42cm
            w.ActiveDocument.PageSetup.BottomMargin = 17.01f;// 0.6cm
            w.ActiveDocument.PageSetup.HeaderDistance = 17.01f;// 0.6cm
            w.ActiveDocument.PageSetup.FooterDistance = 5.67f;  // 0.2cm
        }

        // Устанавливает номер первой страницы
        public void HeadersFirstPageNumber(Word.Application w, int number)
        {
            // 0 means "keep numbering as is"; a document without sections is also left unchanged.
            if (number == 0) return;
            // Only the first-page header of section 1 is changed. Example: number 5 makes
            // numbering in section 1 start at 5.
            if (w.ActiveDocument.Sections.Count < 1) return;
               // Numbering restarts only in the first section, so later sections continue from
               // this start value.
               w.ActiveDocument.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].PageNumbers.RestartNumberingAtSection = true;

            // StartingNumber is set after RestartNumberingAtSection because Word applies a
            // starting value only when numbering restarts at that section.
            w.ActiveDocument.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].PageNumbers.StartingNumber = number;
        }

        // Заменяет 
        public void HeadersReplace(Word.Application w)
        {
            // Unlinks section 2 before the table is deleted from section 1's header; otherwise the
            // linked header of section 2 loses it as well.
            if (w.ActiveDocument.Sections.Count >= 2)
                w.ActiveDocument.Sections[2].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;

            // Assumes section 1's primary header holds at least one table; otherwise the indexer
            // throws.
            w.ActiveDocument.Sections[1].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Tables[1].Delete();
        }

        // Удаляет колонтитулы
        public void HeaderDelete(Word.Application w, int section)
        {
            // Unlinking first keeps the cut from also clearing the header of the previous section.
            w.ActiveDocument.Sections[section].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;
            // Selecting the header range opens the header pane and selects the whole header
            // content, so Cut removes everything in it. The three-argument overload removes only
            // the first table.
            w.ActiveDocument.Sections[section].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Select();
            // Cut places the header contents on the clipboard and replaces whatever was there.
            w.Selection.Cut();
            w.Selection.EscapeKey();
            // Both branches switch to Print Layout. With no split pane the active pane is
            // switched; otherwise the window's view is. The assignment after the branch sets the
            // window view once more.
            if (w.ActiveWindow.View.SplitSpecial == Word.WdSpecialPane.wdPaneNone)
            {
                w.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
            }
            else
            {
                w.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
            }
            w.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
            // Returns the window from the header pane to the main text, so later Selection calls
            // act on the body.
            w.ActiveWindow.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
            // The same two-branch switch runs again after returning to the main document, so the
            // body is shown in Print Layout when the method ends.
            if (w.ActiveWindow.View.SplitSpecial == Word.WdSpecialPane.wdPaneNone)
            {
                w.ActiveWindow.ActivePane.View.Type = Word.WdViewType.wdPrintView;
            }
            else
            {
                w.ActiveWindow.View.Type = Word.WdViewType.wdPrintView;
            }
        }

        // Удаляет колонтитулы
        public void HeaderDelete(Word.Application w, int section, bool all)
        {
            // Deletes only the first table of the section's primary header and leaves any other
            // header content. The two-argument overload cuts the whole header range instead.
            object unit;
            object count;
            // Unlinked first, so that deleting the table does not affect the previous section's
            // header.
            w.ActiveDocument.Sections[section].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].LinkToPrevious = false;

            unit = Word.WdUnits.wdTable;
            count = 1;
            // Requires a table in this section's primary header; unit and count are not used.
            w.ActiveDocument.Sections[section].Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Tables[1].Delete();
        }


        // Удаляет колонтитулы начиная с секции beginsection
        public void HeadersDelete(Word.Application w, int beginsection)
        {
            // Goes from the last section back to beginsection; each section is unlinked from its
            // predecessor before its own table is deleted.
            for (int i = w.ActiveDocument.Sections.Count; i >= beginsection; i--)
            {
                // Example: with 4 sections and beginsection 2, sections 4, 3 and 2 are processed
                // in that order. A beginsection above the section count makes no call. A value of
                // 0 or less reaches index 0, which Word's one-based Sections collection rejects.
                HeaderDelete(w, i, true);
            }
        }


        // Добавляет в файл входящие файлы с параметрами листа. Копирует последним
        public void AppendMPFile(Word.Application aWordIn, Word.Application aWord, bool _break)
        {
            
            // This overload appends a single source into an instance the caller already holds,
            // instead of opening a template. It has no fixed pause before the copy, only the wait
            // inside GetCountPages and the computed delay.
            object movUnit = 1;
            object movUnitLN = DocWord.wdLine;
            object movUnitNP = Word.WdBreakType.wdSectionBreakNextPage;
   
                    // Вставляем параметры документа
                    aWordIn.Selection.PageSetup.PaperSize = aWord.Selection.PageSetup.PaperSize;
                    aWordIn.Selection.PageSetup.Orientation = aWord.Selection.PageSetup.Orientation;
                    aWordIn.Selection.PageSetup.TopMargin = aWord.Selection.PageSetup.TopMargin;
                    aWordIn.Selection.PageSetup.BottomMargin = aWord.Selection.PageSetup.BottomMargin;
                    aWordIn.Selection.PageSetup.LeftMargin = aWord.Selection.PageSetup.LeftMargin;
                    aWordIn.Selection.PageSetup.RightMargin = aWord.Selection.PageSetup.RightMargin;
                    aWordIn.Selection.PageSetup.HeaderDistance = aWord.Selection.PageSetup.HeaderDistance;
                    aWordIn.Selection.PageSetup.FooterDistance = aWord.Selection.PageSetup.FooterDistance;
                 

                    aWord.ActiveDocument.Select();
                    System.Windows.Forms.Application.DoEvents();
                    aWord.Selection.Copy();
                    object movUnitNo = 1;
                    object movStoryNo = 1;
                    // Calc CountPage
                    aWord.Selection.Move(ref movUnitNo, ref movStoryNo);
                    int CountPage = this.GetCountPages(aWord);
                    // Calc CountPage



                    System.Windows.Forms.Application.DoEvents();
                    // The delay is based on the page count measured after the copy, and the paste
                    // follows right after it.
                    System.Threading.Thread.Sleep((int)this.GetDelayParam(CountPage));

                    // The paste lands at aWordIn's current caret. The caret is not moved here, so
                    // successive calls append one after another.
                    aWordIn.Selection.Paste();
                    // Without a break, the next paste continues in the same section with the same
                    // page setup.
                    if(_break) aWordIn.Selection.InsertBreak(ref movUnitNP);
                    
                    // The source instance is closed after the paste.
                    DocWord.CloseFile(aWord, false, true);
                
        }


        // Добавляет в файл входящие файлы .Только Формы с таблиц
        public Word.Application AppendDocFileForm(string aFileName, Word.Application[] aWord)
        {
            // AppendDocFileForm pastes only table 1 of each source, separated by next-page section
            // breaks, and takes no page setup from the sources.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWordNew = DocWord.OpenTemplateFile(aFileName, true);
                object movUnit = DocWord.wdLine;
                object movStory = Word.WdBreakType.wdSectionBreakNextPage;
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    // Only the first table of each source is copied; every source must contain at
                    // least one table.
                    aWord[iDoc - 1].ActiveDocument.Tables[1].Select();
                    aWord[iDoc - 1].Selection.Copy();

                    aWordNew.Selection.Paste();
                    if (iDoc < aWord.Length) aWordNew.Selection.InsertBreak(ref movStory);
                }
                for (int iDoc = 1; iDoc <= aWord.Length; iDoc++)
                {
                    DocWord.CloseFile(aWord[iDoc - 1], false, true);
                }
                return aWordNew;
            }
        }

        /// <summary>
        /// Directory.Exists resolves a relative path against the process's current directory before
        /// the path is passed on with aWord.
        /// </summary>
        public void SetDefaultDirectory(Word.Application aWord, string _Directory)
        {
            if (System.IO.Directory.Exists(_Directory) == false)
            {
                System.Windows.Forms.MessageBox.Show("Каталог " + _Directory+ " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // Only an existing directory is passed on; otherwise the user sees a message and
                // nothing changes.
                DocWord.SetDefaultDirectory(aWord, _Directory);
           
            }

        }
        //=================================================================
        public Word.Application ZU_Set_Plan(string aDocFileName, string aPictureDirectoryName, string KN, string Scale)
        {
            // ZU_Set_Plan places temp.wmf from aPictureDirectoryName at MAP, then writes SCALE and
            // KN from plain strings rather than from a Map_State_Line.
            if (System.IO.File.Exists(aDocFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aDocFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aDocFileName, true);
                DocWord.SetPictureFromFile(aPictureDirectoryName + "\\temp.wmf", "MAP");

                DocWord.SetBookMarkTextE("SCALE", Scale, false, false, false);
                // KN is written with the first two flags set, unlike SCALE.
                DocWord.SetBookMarkTextE("KN", KN,true, true, false);
                return aWord;

            }

        }

        //=================================================================
        public Word.Application MZ_Set_Pril_Act(string aDocFileName, string aPictureDirectoryName, Map_State_Line aMap, ListTable aList)
        {
            // Like MZ_Set_Plan, but without the SQ and STATELINE bookmarks, and the list fills
            // table 1 from row 1 instead of row 2.
            if (System.IO.File.Exists(aDocFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aDocFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aDocFileName, true);
                DocWord.SetPictureFromFile(aPictureDirectoryName + "\\temp.wmf", "MAP");
                DocWord.SetBookMarkTextE("KN", aMap.KN, false, false, false);
                DocWord.SetBookMarkTextE("SCALE", aMap.SCALE, false, false, false);
                DocWord.SetBookMarkTextE("DOLGNOST", aMap.DOLGNOST, false, false, false);
                DocWord.SetBookMarkTextE("FIO_ISP", aMap.FIO_ISP, false, false, false);
                DocWord.SetBookMarkTextE("DATE", aMap.DATE, false, false, false);

        
                if (aList != null)
                {
                    DocWord.SetTableTextAddRow(1, 1, 1, aList);
                }
                return aWord;

            }

        }

        //=================================================================
        public Word.Application TP_Set_Div_Map(string aDocFileName, string aPictureDirectoryName, Proekt_Map aMap, ListTable aList)
        {
            // TP_Set_Div_Map and TZ_Set_Proekt_Map issue identical calls: the picture, seven
            // bookmarks from Proekt_Map, and the list written into existing rows of table 1 from
            // row 3.
            if (System.IO.File.Exists(aDocFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aDocFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aDocFileName, true);
                DocWord.SetPictureFromFile(aPictureDirectoryName + "\\temp.wmf", "MAP");

                DocWord.SetBookMarkTextE("LIST_USL_OBOZNACH", aMap.LIST_USL_OBOZNACH, false, false, false);
                DocWord.SetBookMarkTextE("NAME_ORG", aMap.NAME_ORG, false, false, false);
                DocWord.SetBookMarkTextE("NAME_PROEKT", aMap.NAME_PROEKT, false, false, false);
                // SCALE is written as 1: followed by aMap.SCALE, so the field should hold only the
                // denominator. Example: 500 becomes 1:500.
                DocWord.SetBookMarkTextE("SCALE", ("1:" + aMap.SCALE), false, false, false);
                DocWord.SetBookMarkTextE("ZAKAZCHIK", aMap.ZAKAZCHIK, false, false, false);
                DocWord.SetBookMarkTextE("NAME_CAPTION", aMap.NAME_CAPTION, false, false, false);
                DocWord.SetBookMarkTextE("TYPE_CAPTION", aMap.TYPE_CAPTION, false, false, false);
                if (aList != null)
                {
                    int ii;
                    // An 8-column template starts filling in column 1, any other in column 2.
                    if (aWord.ActiveDocument.Tables[1].Columns.Count == 8)
                        ii = 1;
                    else
                        ii = 2;
                    // Example: a 9-column table is filled from column 2, row 3. No rows are added,
                    // so the template must already have as many rows from row 3 down as aList
                    // holds.
                    DocWord.SetTableTextNoAddRow(1, ii, 3, aList);
                }
                return aWord;

            }

        }

        public Word.Application TZ_Set_Proekt_Map(string aDocFileName, string aPictureDirectoryName, Proekt_Map aMap, ListTable aList)
        {
            if (System.IO.File.Exists(aDocFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aDocFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aDocFileName, true);
                DocWord.SetPictureFromFile(aPictureDirectoryName + "\\temp.wmf", "MAP");

                DocWord.SetBookMarkTextE("LIST_USL_OBOZNACH", aMap.LIST_USL_OBOZNACH, false, false, false);
                DocWord.SetBookMarkTextE("NAME_ORG", aMap.NAME_ORG, false, false, false);
                DocWord.SetBookMarkTextE("NAME_PROEKT", aMap.NAME_PROEKT, false, false, false);
                DocWord.SetBookMarkTextE("SCALE", ("1:" + aMap.SCALE), false, false, false);
                DocWord.SetBookMarkTextE("ZAKAZCHIK", aMap.ZAKAZCHIK, false, false, false);
                DocWord.SetBookMarkTextE("NAME_CAPTION", aMap.NAME_CAPTION, false, false, false);
                DocWord.SetBookMarkTextE("TYPE_CAPTION", aMap.TYPE_CAPTION, false, false, false);
                if (aList != null)
                {
                    int ii;
                    if (aWord.ActiveDocument.Tables[1].Columns.Count == 8)
                        ii = 1;
                    else
                        ii = 2;
                    DocWord.SetTableTextNoAddRow(1, ii, 3, aList);
                }
                return aWord;

            }

        }

        // Расчет числа страниц
        public int GetCountPages(Word.Application aWord)
        {
            // Waits before measuring so that pagination has finished; ComputeStatistics counts
            // pages at the moment of the call.
            System.Threading.Thread.Sleep(5000);
            System.Windows.Forms.Application.DoEvents();
            // NumPage stays 0 when aWord or its ActiveDocument is null, and the append methods
            // then pass a page count of 0 to GetDelayParam.
            int NumPage = 0;            
            // Passing true includes footnotes and endnotes in the statistic.
            Object Pages = true;
            if(aWord!=null)
            if (aWord.ActiveDocument != null)
            {
                // wdStatisticPages needs the document laid out to count pages. The 5 s sleep above
                // runs on every call, even when aWord is null.
                NumPage = aWord.ActiveDocument.ComputeStatistics(Word.WdStatistic.wdStatisticPages, ref Pages);
            }
            // Returns 0 when no application or active document is present.
            return NumPage;

        }

        /// <summary>
        /// Passes aWord to DocWord and returns the same reference, so the call can be chained with
        /// other methods that take and return a Word.Application.
        /// </summary>
        public Word.Application SetHeaderNumPages(Word.Application aWord)
        {
            this.DocWord.SetHeaderNumPages(aWord);
            return aWord;
        }

        // Открывает word файл (не трогая колонтитулы)
        public Word.Application OpenWordFile(string aFileName)
        {
            // The existence check matches the fillers. The result is whatever DocWord.OpenWordFile
            // returns for this one-argument call.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Unlike OpenTemplateFile, this opens the file itself.
                return DocWord.OpenWordFile(aFileName);
            }
        }

        /// <summary>
        /// Fills the table only, from row 3 of table 1, and skips it for a null list.
        /// </summary>
        public Word.Application ZU_Dostup(string aFileName, ListTable aContent)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);            
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 3, aContent);
                return aWord;
            }
        }

        // Открывает word файл титульного листа НМП
        public Word.Application GetTemplate_Titul_NMP(string aFileName, Titul_NMP aTitul)
        {
            // GetTemplate_Titul_NMP fills the title sheet from a Titul_NMP. A null aTitul returns
            // the opened template unfilled instead of failing.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Заполняем титульный лист
                if (aTitul != null)
                {
                    DocWord.SetBookMarkTextE("COUNT_PAGE", aTitul.COUNT_PAGE, true, false, false);
                    DocWord.SetBookMarkTextE("REG_NOM", aTitul.REG_NOM, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_OKU", aTitul.FIO_OKU, true, false, false);
                    // Each date is split into three bookmarks through the GetDayFromDate,
                    // GetMonthFromDate and GetYearFromDate helpers of the same Titul_NMP. Date1,
                    // Date2 and Date3 feed the groups numbered 1, 2 and 3.
                    DocWord.SetBookMarkTextE("DD1", aTitul.GetDayFromDate(aTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("MM1", aTitul.GetMonthFromDate(aTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("YYYY1", aTitul.GetYearFromDate(aTitul.Date1), true, false, false);

                    DocWord.SetBookMarkTextE("ZADACHA1", aTitul.ZADACHA, false, false, false);
                    DocWord.SetBookMarkTextE("TARGET1", aTitul.TARGET, false, false, false);

                    DocWord.SetBookMarkTextE("FIO_ZAK", aTitul.FIO_ZAK, true, false, false);
                    DocWord.SetBookMarkTextE("DD2", aTitul.GetDayFromDate(aTitul.Date2), true, false, false);
                    DocWord.SetBookMarkTextE("MM2", aTitul.GetMonthFromDate(aTitul.Date2), true, false, false);
                    DocWord.SetBookMarkTextE("YYYY2", aTitul.GetYearFromDate(aTitul.Date2), true, false, false);
                    DocWord.SetBookMarkTextE("FIO_KI", aTitul.FIO_KI, false, false, false);
                    // NAME_KI takes FIO_KI_P; the bookmark name and the field name differ here.
                    DocWord.SetBookMarkTextE("NAME_KI",aTitul.FIO_KI_P, false, false, false);
                    DocWord.SetBookMarkTextE("NAME_PRED", aTitul.NAME_PRED, false, false, false);
                    // Repeats the assignment on the line above.
                    DocWord.SetBookMarkTextE("NAME_PRED", aTitul.NAME_PRED, false, false, false);
                    DocWord.SetBookMarkTextE("ATTESTAT", aTitul.ATTESTAT, false, false, false);
                    DocWord.SetBookMarkTextE("TELEFON", aTitul.TELEFON, false, false, false);
                    DocWord.SetBookMarkTextE("ADRES", aTitul.ADRES, false, false, false);
                    DocWord.SetBookMarkTextE("SOCR_NAME_PRED", aTitul.SOCR_NAME_PRED, false, false, false);
                    DocWord.SetBookMarkTextE("DD3", aTitul.GetDayFromDate(aTitul.Date3), true, false, false);
                    DocWord.SetBookMarkTextE("MM3", aTitul.GetMonthFromDate(aTitul.Date3), true, false, false);
                    DocWord.SetBookMarkTextE("YYYY3", aTitul.GetYearFromDate(aTitul.Date3), true, false, false);

                }
                return aWord;
            }

        }
        // Открывает word файл титульного листа НМП для изменения сведений о части(ях) земельного участка (земельных участков)
        public Word.Application GetTemplate_Titul_NMPDOP(string aFileName, Titul_NMP aTitul)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Заполняем титульный лист
                if (aTitul != null)
                {
                    // ZAKDOP receives FIO_KI, and it is the only bookmark filled for this
                    // template.
                    DocWord.SetBookMarkTextE("ZAKDOP", aTitul.FIO_KI, false, false, false);
  
                }
                return aWord;
            }

        }

        // Открывает word файл колонтитула titulфайл НМП
        public Word.Application GetTemplate_Header_NMP(string aFileName, Header_NMP aHeader)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // With a null aHeader nothing is written. When aHeader is given, HeaderList must
                // not be null, because its CountCol is read.
                if (aHeader != null)
                {
                    // The table is filled only when the header list has columns.
                    if(aHeader.HeaderList.CountCol>0)DocWord.SetTableTextAddRowEx(1, 1, 5, aHeader.HeaderList);
                    // N_PAGE is written even when the header table is skipped for having no
                    // columns.
                    DocWord.SetBookMarkTextE("N_PAGE", aHeader.N_Page, true, false, false);

                }
                return aWord;
            }

        }
           // Открывает word файл Исходных данных 
        public Word.Application GetTemplate_InputData_NMP(string aFileName, InputData_NMP aInputData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // A null aInputData leaves the template untouched. The five lists are written from
                // top to bottom, and each start row is adjusted for the rows already inserted
                // above it.
                if (aInputData != null)
                {

                    // Every list passed here must be non-null, because the following offsets read
                    // Row.Count from all of them.
                    DocWord.SetTableTextInsRowEx(1, 1, 6, aInputData.DocList);
                    // The GeoList block sits at template row 11, pushed down by DocList rows
                    // beyond the first. Example: 3 document rows gives 11 + 3 - 1 = 13.
                    DocWord.SetTableTextInsRowEx(1, 1, (11 + aInputData.DocList.Row.Count - 1), aInputData.GeoList);
                    // Each block of rows in table 1 starts at a fixed template row shifted by the
                    // rows already inserted above it. A list of k rows fills one template row and
                    // adds k-1, so the offset subtracts one per earlier list. Example: DocList
                    // with 3 rows and GeoList with 2 gives 15 + 3 + 2 - 2 = 18.
                    DocWord.SetTableTextInsRowEx(1, 1, (15 + aInputData.DocList.Row.Count + aInputData.GeoList.Row.Count - 2), aInputData.IzmList);
                    // Same rule with three earlier lists, so three is subtracted.
                    DocWord.SetTableTextInsRowEx(1, 1, (19 + aInputData.DocList.Row.Count + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count - 3), aInputData.BuildList);
                    // Same rule with four earlier lists, so four is subtracted.
                    DocWord.SetTableTextInsRowEx(1, 1, (23 + aInputData.DocList.Row.Count + aInputData.GeoList.Row.Count + aInputData.IzmList.Row.Count + aInputData.BuildList.Row.Count - 4), aInputData.PartList);
                    // Example for the PartList start computed above: DocList 3, GeoList 2, IzmList
                    // 1 and BuildList 4 rows give 23 + 3 + 2 + 1 + 4 - 4 = 29. The bookmarks are
                    // written only after all table inserts.
                    DocWord.SetBookMarkTextE("N_PAGE", aInputData.N_Page, true, false, false);
                    // SYS_COOR is the only bookmark here called with the third flag set.
                    DocWord.SetBookMarkTextE("SYS_COOR", aInputData.Sys_Coor, true, false, true);

                }
                return aWord;
            }

        }
        // Открывает word файл Расчетных данных 
        public Word.Application GetTemplate_CalcData_NMP(string aFileName, CalcData_NMP aCalcData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Same five-block scheme as the input-data sheet, with template blocks at rows 6,
                // 10, 14, 18 and 22, each four rows below the one before.
                if (aCalcData != null)
                {
                    // All five lists must be non-null; their Row.Count values feed the offsets
                    // below.
                    DocWord.SetTableTextInsRowEx(1, 1, 6, aCalcData.MetodList);
                    // Same shifting rule as the input-data sheet: template row 10 moves down by
                    // the MetodList rows beyond the first.
                    DocWord.SetTableTextInsRowEx(1, 1, (10 + aCalcData.MetodList.Row.Count - 1), aCalcData.TochList);
                    // Two earlier lists, each adding its row count minus one.
                    DocWord.SetTableTextInsRowEx(1, 1, (14 + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count - 2), aCalcData.TochPartList);
                    // Three earlier lists shift this block.
                    DocWord.SetTableTextInsRowEx(1, 1, (18 + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count + aCalcData.TochPartList.Row.Count - 3), aCalcData.TochSQList);
                    // Four earlier lists shift this block.
                    DocWord.SetTableTextInsRowEx(1, 1, (22 + aCalcData.MetodList.Row.Count + aCalcData.TochList.Row.Count + aCalcData.TochPartList.Row.Count + aCalcData.TochSQList.Row.Count - 4), aCalcData.TochSQPartList);
                    // Example for the TochSQPartList start: lists of 2, 3, 1 and 5 rows give 22 +
                    // 2 + 3 + 1 + 5 - 4 = 29.
                    DocWord.SetBookMarkTextE("N_PAGE", aCalcData.N_Page, true, false, false);

                }
                return aWord;
            }

        }

        // Открывает word файл Новые сведения ЗУ 
        public Word.Application GetTemplate_NewZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Table 1 is expanded bottom-up: the sections starting at rows 34, 23, 16, 10 and
                // 4 are handled in that order. Each fixed start row is therefore still valid when
                // its section is reached, because only rows further down have grown by then.
                System.Windows.Forms.Application.DoEvents();    
                if (aNewZuData != null)
                {
        
                    // Сведения о частях ЗУ
                    int i, j; //счетчик
                    int n;//число строк
                    int srow;
                    int sumrow;
                    // n is the plot count and is the same for every section below. With one plot,
                    // each CopyPasteRowsTables call is asked for 0 copies.
                    n = aNewZuData.lstZU.Count;


                    // Добавляем строки в таблицу с сведениями о частях ЗУ
                    srow = 37 - 3;
                    // Copies the 3-row land-plot block n-1 times, so one block exists per plot.
                    // With n = 1 the count is 0 and the template block is used alone.
                    DocWord.CopyPasteRowsTables(1, srow, 3, (n - 1));//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 37 - 3;
                    sumrow = 0;
                    // Plot blocks here are 4 rows apart, and sumrow adds the rows that PartZuList
                    // inserted for earlier plots. Example: if the first plot's list had 3 rows,
                    // plot 2 starts at 34 + 4 + 2 = 40.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ

                        DocWord.SetCellText(1, srow + (i - 1) * 4 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        // The part list goes 3 rows below the plot's caption row, which the call
                        // above writes in column 1.
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 4 + sumrow + 3, aNewZuData.lstZU[i - 1].PartZuList); 
                        // A list of k rows takes the one template row and inserts k-1 more, which
                        // shifts every later block by that amount.
                        sumrow +=  aNewZuData.lstZU[i - 1].PartZuList.Row.Count-1;
                    }

                    // Инофрмация о смежнвх ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 26 - 3;
                    // The neighbour block is 9 rows plus its heading row, which gives the stride
                    // of 10 used below.
                    DocWord.CopyPasteRowsTables(1, srow, 9, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о смежных ЗУ
                    srow = 26 - 3;
                    sumrow = 0;
                    // No sumrow correction is needed here. Only single cells are written, no rows
                    // are inserted, so every plot keeps the fixed stride of 10. Example: plot 3
                    // starts at 23 + 20 = 43.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о смежных ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 10, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        // Rows 3 to 9 below each caption receive seven plot fields in column 3, in
                        // the fixed order Adres, Kat, RI, SQ, Size, N_ON, Other.
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 3, 3, aNewZuData.lstZU[i - 1].Adres);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 4, 3, aNewZuData.lstZU[i - 1].Kat);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 5, 3, aNewZuData.lstZU[i - 1].RI);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 6, 3, aNewZuData.lstZU[i - 1].SQ);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 7, 3, aNewZuData.lstZU[i - 1].Size);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 8, 3, aNewZuData.lstZU[i - 1].N_ON);
                        DocWord.SetCellText(1, srow + (i - 1) * 10 + 9, 3, aNewZuData.lstZU[i - 1].Other);
                    }
      

                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 17 - 1;
                    // 5-row blocks plus heading, so the stride below is 6.
                    DocWord.CopyPasteRowsTables(1, srow, 5, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о микрорайоне
                    srow = 17 - 1;
                    sumrow = 0;
                    // Only the caption cell of each plot is written here. The part rows of this
                    // section are expanded and filled by the two loops that follow.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Входсящие в состав ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 6, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);

                    }


                    i = 1;
                    for (i = 1; i <= n; i++)
                    {
                        // Part blocks are copied from the last plot backwards, so the row numbers
                        // of the plots above, computed from the fixed stride of 6, are not yet
                        // shifted by rows added further down.
                        int k = n - i;// Заполняем начиная со сзади чтобы было проще
                        // Example: a plot with 3 parts at index k gets 2 copies of 4 rows, at srow
                        // + k*6 + 1 and srow + k*6 + 6. A plot with one part gets none, and so
                        // does an empty lstCZU, whose upper bound is -1.
                        for (j = 1; j <= aNewZuData.lstZU[k].lstCZU.Count - 1; j++)
                        {
                            // One extra 4-row part block per part beyond the first. Each part
                            // occupies 5 rows, hence the (j - 1) * 5 step.
                            DocWord.CopyPasteRowsTables(1, srow + k * 6 + (j - 1) * 5 + 1, 4, 1);
                        }
                    }

                    int m;
                    // m starts at -6 so that the first +1 then +5 lands on offset 0 relative to
                    // srow + 1, the first part heading of the first plot.
                    m = -6;
                    // m carries the offset from srow + 1 across all plots and parts, so plots must
                    // be visited in order. Each plot adds 1 for its caption, and each part adds 5
                    // plus the rows its GrPartList inserted beyond one.
                    for (i = 1; i <= n; i++)
                    {
                        // Steps over the plot heading row before that plot's parts.
                        m += 1;
                        for (j = 1; j <= aNewZuData.lstZU[i - 1].lstCZU.Count; j++)
                        {
                            //!!!Входсящие в состав ЗУ в зависимстьоо от колтчества ЗУ
                            m += 1 * 5;
                            // Example with srow 16: the first part of plot 1 is captioned at 16 +
                            // 0 + 1 = 17, with its list at 21. If that list has 3 rows, the second
                            // part is captioned at 16 + 7 + 1 = 24.
                            DocWord.SetCellText(1, srow + m + 1, 1, "Учетный номер или обозначение части  " + aNewZuData.lstZU[i - 1].lstCZU[j - 1].KN);

                           // Информация о межевых планах части (частей) ЗУ
                            DocWord.SetTableTextInsRowEx(1, 1, srow + m + 1 + 4, aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList);
                            // Rows inserted by GrPartList push later parts and plots down by its
                            // row count minus one.
                            m += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList.Row.Count - 1;
                        }
                    }

               // Информация о межевых планах ЗУ
                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 11 - 1;
                    DocWord.CopyPasteRowsTables(1, srow, 4, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с информацией о межевых планах ЗУ
                    srow = 11 - 1;
                    sumrow = 0;
                    // Plots here are 5 rows apart, plus the rows GrList inserted for earlier
                    // plots. Example: with a first GrList of 4 rows, plot 2's caption is at 10 + 5
                    // + 3 = 18 and its list at 22.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 5 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 5 + sumrow + 4, aNewZuData.lstZU[i - 1].GrList);
                        sumrow += aNewZuData.lstZU[i - 1].GrList.Row.Count - 1;
                    }
            // Сведения о частях ЗУ
                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 5 - 1;
                    DocWord.CopyPasteRowsTables(1, srow, 4, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 5 - 1;
                    sumrow = 0;
                    // The topmost section is filled last, so no later insert can shift its rows.
                    // Its PointList goes 4 rows below each caption.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 5 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 5 + sumrow + 4, aNewZuData.lstZU[i - 1].PointList);
                        sumrow += aNewZuData.lstZU[i - 1].PointList.Row.Count - 1;
                    }


                    DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);

                }
                return aWord;
            }

        }

        // Открывает word файл Измененные сведения ЗУ 
        public Word.Application GetTemplate_ChangeZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Uses the same layout technique as GetTemplate_NewZuData_NMP, with start rows 16,
                // 11 and 4 given directly instead of written as differences.
                if (aNewZuData != null)
                {


                    int i, j; //счетчик
                    int n;//число строк
                    int srow;
                    int sumrow;


                    //  Изменения в составе ЗУ
                    // Добавляем строки в таблицу с сведениями о частях составе ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 16;
                    // This table is filled from the bottom section upward so that fixed starting
                    // rows (16, 11, 4) stay valid for the sections not yet touched.
                    DocWord.CopyPasteRowsTables(1, srow, 5, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с Изменения в составе ЗУ
                    srow = 16;
                    sumrow = 0;
                    // Only the caption cell is written for each plot, at a stride of 6. Example:
                    // plot 2 is captioned at row 22.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Входящие в состав ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 6, 1, "Кадастровый номер земельного участка  " + aNewZuData.lstZU[i - 1].KN);

                    }


                    i = 1;
                    for (i = 1; i <= n; i++)
                    {
                        // Parts are added from the last plot backwards so the fixed stride of 6
                        // still locates earlier plots.
                        int k = n - i;// Заполняем начиная со сзади чтобы было проще
                        for (j = 1; j <= aNewZuData.lstZU[k].lstCZU.Count - 1; j++)
                        {
                            DocWord.CopyPasteRowsTables(1, srow + k * 6 + (j - 1) * 5 + 1, 4, 1);
                        }
                    }

                    int m;
                    // Same offset walk as in the new-data sheet: -6 plus 1 plus 5 gives 0 for the
                    // first part.
                    m = -6;
                    for (i = 1; i <= n; i++)
                    {
                        m += 1;
                        for (j = 1; j <= aNewZuData.lstZU[i - 1].lstCZU.Count; j++)
                        {
                            //!!!Входсящие в состав ЗУ в зависимстьоо от колтчества ЗУ
                            m += 1 * 5;
                            // With srow 16, plot 1's first part is captioned at row 17 and its
                            // GrPartList starts at row 21, the same offsets as in the new-data
                            // sheet.
                            DocWord.SetCellText(1, srow + m + 1, 1, "Учетный номер или обозначение части  " + aNewZuData.lstZU[i - 1].lstCZU[j - 1].KN);

                            // Информация о межевых планах части (частей) ЗУ
                            DocWord.SetTableTextInsRowEx(1, 1, srow + m + 1 + 4, aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList);
                            m += aNewZuData.lstZU[i - 1].lstCZU[j - 1].GrPartList.Row.Count - 1;
                        }
                    }



                    // Заполняем таблицы  информацией о межевых планах ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 11;
                    DocWord.CopyPasteRowsTables(1, srow, 3, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 11;
                    sumrow = 0;
                    // Plot blocks here are 4 rows apart, plus the rows earlier PartZuLists
                    // inserted. Each list goes 3 rows below its caption.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 4 + sumrow, 1, "Кадастровый номер земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 4 + sumrow + 3, aNewZuData.lstZU[i - 1].PartZuList);
                        sumrow += aNewZuData.lstZU[i - 1].PartZuList.Row.Count - 1;
                    }

                    // строки с ЗУ
                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 4;
                    DocWord.CopyPasteRowsTables(1, srow, 5, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 4;
                    sumrow = 0;
                    // This section only writes cells, so plots keep a fixed stride of 6. Adres,
                    // N_ON and Other sit at offsets 3, 4 and 5 below each caption.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 6, 1, "Кадастровый номер земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetCellText(1, srow + (i - 1) * 6 + 3, 3, aNewZuData.lstZU[i - 1].Adres);
                        DocWord.SetCellText(1, srow + (i - 1) * 6 + 4, 3, aNewZuData.lstZU[i - 1].N_ON);
                        DocWord.SetCellText(1, srow + (i - 1) * 6 + 5, 3, aNewZuData.lstZU[i - 1].Other);
                    }

                    DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);
                }
                return aWord;
            }

        }

        // Открывает word файл Учтенных сведения ЗУ
        public Word.Application GetTemplate_EnableZuData_NMP(string aFileName, EnableZuData_NMP aEnableZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // A single list fills table 1 from row 6, then N_PAGE is written. The NPM variant
                // does the same from row 5.
                if (aEnableZuData != null)
                {
                    DocWord.SetTableTextInsRowEx(1, 1, 6, aEnableZuData.ZuList);
                    DocWord.SetBookMarkTextE("N_PAGE", aEnableZuData.N_Page, true, false, false);

                }
                return aWord;
            }

        }


        // Открывает word файл схемы на которую наложен межевой план (без геометрии)
        public Word.Application GetTemplate_RenewZuData_NMP(string aFileName, RenewZuData_NMP aReNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // A null aReNewZuData skips everything, including the tables, because they sit
                // inside the same null check as the bookmarks.
                if (aReNewZuData != null)
                {
                    DocWord.SetBookMarkTextE("N_PAGE", aReNewZuData.N_Page, true, false, false);
                    DocWord.SetBookMarkTextE("PART_ZU", aReNewZuData.Part_Zu, true, false, false);
                    // ZU1 to ZU6 all receive the same Zu value; each place in the template has its
                    // own bookmark.
                    DocWord.SetBookMarkTextE("ZU1", aReNewZuData.Zu , false, false, false);
                    DocWord.SetBookMarkTextE("ZU2", aReNewZuData.Zu , false, false, false);
                    DocWord.SetBookMarkTextE("ZU3", aReNewZuData.Zu, false, false, false);
                    DocWord.SetBookMarkTextE("ZU4", aReNewZuData.Zu, false, false, false);
                    DocWord.SetBookMarkTextE("ZU5", aReNewZuData.Zu, false, false, false);
                    DocWord.SetBookMarkTextE("ZU6", aReNewZuData.Zu, false, false, false);
                    DocWord.SetBookMarkTextE("SQ", aReNewZuData.SQ, false, false, false);
                    DocWord.SetBookMarkTextE("SQ_GKU", aReNewZuData.SQ_GKU, false, false, false);
                    DocWord.SetBookMarkTextE("DELTA", aReNewZuData.Delta, false, false, false);
                    DocWord.SetBookMarkTextE("SIZE", aReNewZuData.Size, false, false, false);
 
                    DocWord.SetBookMarkTextE("N_ON", aReNewZuData.N_ON, false, false, false);
                    DocWord.SetBookMarkTextE("OTHER", aReNewZuData.Other, false, false, false);
                  

                // The lower tables are filled first (rows 35 and 31) so that these fixed row
                // numbers are not shifted by inserts made higher up.
                DocWord.SetTableTextInsRowEx(1, 1, 35, aReNewZuData.SmegZuList);
                DocWord.SetTableTextInsRowEx(1, 1, 31, aReNewZuData.PartZuList);
                int n, i;

                // Добавляем строки в таблицу с сведениями о частях
                n = aReNewZuData.lstCZU.Count;
                int srow = 14;
                // One 4-row part block per part beyond the first; with no parts, n - 1 is -1.
                DocWord.CopyPasteRowsTables(1, srow, 4, n - 1);//скопируем строки
                // Добавили

                // Заполняем таблицу с сведениями о частях ЗУ
                srow = 14;
                int sumrow = 0;
                // Part blocks are 5 rows apart, plus the rows earlier GrPartLists inserted beyond
                // one. Example: with a first list of 2 rows, part 2 is captioned at 14 + 5 + 1 =
                // 20 and its list starts at 24.
                for (i = 1; i <= n; i++)
                {
                    //!!!Входсящие в состав ЗУ в зависимстьо от колтчества ЗУ
                    DocWord.SetCellText(1, srow + (i - 1) * 5 + sumrow, 1, "Учетный номер или обозначение части " + aReNewZuData.lstCZU[i - 1].KN);
                    // Информация о межевых планах части (частей) ЗУ
                    DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 5 + sumrow + 4, aReNewZuData.lstCZU[i - 1].GrPartList);
                    sumrow+= aReNewZuData.lstCZU[i - 1].GrPartList.Row.Count - 1;
                }

                // Rows 12 and 7 lie above the part blocks, so they are filled last and are not
                // shifted by the inserts below.
                DocWord.SetTableTextInsRowEx(1, 1, 12, aReNewZuData.GrList);
                DocWord.SetTableTextInsRowEx(1, 1, 7, aReNewZuData.PointList);
 
                }
                return aWord;
            }

        }


        // Открывает word файл схемы information
        public Word.Application GetTemplate_NewCZuData_NMP(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Only the first plot, lstZU[0], is used here, so lstZU must hold at least one
                // entry whenever aNewZuData is given.
                if (aNewZuData != null)
                {
                    // Сведения о частях ЗУ
                    DocWord.SetCellText(1, 3, 1, "Кадастровый номер земельного участка  " + aNewZuData.lstZU[0].KN);


                    int i; //счетчик
                    int n;//число строк
                    int srow;
                    n = aNewZuData.lstZU.Count;

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 13;
                    // Row 13 is filled before the part blocks at row 5 are expanded, so inserting
                    // there does not move it.
                    DocWord.SetTableTextInsRowEx(1, 1, srow, aNewZuData.lstZU[0].PartZuList);

                    // Микрорайон, Сведения о частях ЗУ
                    n = aNewZuData.lstZU[0].lstCZU.Count;

                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    srow = 5;
                    // n now counts the parts of plot 0, not the plots. With one part, no copies
                    // are requested.
                    DocWord.CopyPasteRowsTables(1, srow, 4, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 5;
                    int sumrow = 0;
                    // Example: with a first GrPartList of 3 rows, part 2 is captioned at 5 + 5 + 2
                    // = 12 and its list starts at 16.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 5 + sumrow, 1, "Обозначение части  " + aNewZuData.lstZU[0].lstCZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 5 + sumrow + 4, aNewZuData.lstZU[0].lstCZU[i - 1].GrPartList);
                        sumrow += aNewZuData.lstZU[0].lstCZU[i - 1].GrPartList.Row.Count - 1;

                    }
                DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);


              
                }
                return aWord;
            }

        }


        // Открывает word файл карты плана территории
        public Word.Application GetTemplate_Reliz_NMP(string aFileName, Reliz_NMP aReliz)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                // Two bookmarks only, and both are skipped together for a null aReliz.
                if (aReliz != null)
                {
                    DocWord.SetBookMarkTextE("N_PAGE", aReliz.N_Page, true, false, false);
                    DocWord.SetBookMarkTextE("TEXT", aReliz.Text, false, false, false);
                }
                return aWord;
            }

        }


        // Открывает word файл карты плана территории (Только План!)
        public Word.Application GetTemplate_GeoBuildingPlan_NMP(string aFileName, string aPictureDirectoryName, string imagefilename, string n_page, string head_page, string scale, UslOboz UO)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // The picture path is imagefilename exactly as passed, not a fixed temp.wmf name
                // under a directory.
                DocWord.SetPictureFromFile(imagefilename, "MAP");

                DocWord.SetBookMarkTextE("N_PAGE", n_page, false, false, false);
                // "0" means no header page; the bookmark is then cleared.
                if (head_page == "0") head_page = string.Empty;
                DocWord.SetBookMarkTextE("PAGE", head_page, false, false, false);
                DocWord.SetBookMarkTextE("SCALE", scale, false, false, false);
                // The symbol table is filled only when UO is passed. The NPM variant calls
                // SetTableUslObozPM instead.
                if (UO != null)
                {
                    DocWord.SetTableUslOboz(1, UO);
                }
                return aWord;

            }

        }

        // Открывает word файл ситуационной схемы (без координат)
        public Word.Application GetTemplate_ZuPlacePlan_NMP(string aFileName, string n_page)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Same single-bookmark fill as GetTemplate_ZuPlan_NMP; the two differ only in
                // which template file the caller passes.
                DocWord.SetBookMarkTextE("N_PAGE", n_page, true, false, false);
                return aWord;

            }

        }




        // Открывает word файл ситуационной схемы (без координат)
        public Word.Application GetTemplate_ZuPlan_NMP(string aFileName, string n_page)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("N_PAGE", n_page, true, false, false);
                return aWord;

            }

        }

         /// <summary>
         /// Fills up to three tables from row 3 each, working from table 3 down to table 1 and
         /// skipping any null list, and writes four bookmarks afterwards.
         /// </summary>
         public Word.Application GetTemplate_ActZuStateLine_NMP(string aFileName, string aKn, string aSQ, string _ki, ListTable _lst1, ListTable _lst2, ListTable _lst3, int nPage)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Tables are filled from the last to the first, so row inserts in later tables do
                // not change the positions used for earlier ones.
                if (_lst3 != null)
                {
                      DocWord.SetTableTextAddRowEx(3, 1, 3, _lst3);
                 }
                if (_lst2 != null)
                {
                     DocWord.SetTableTextAddRowEx(2, 1, 3, _lst2);
                }
               
                if (_lst1 != null)
                {
                    DocWord.SetTableTextAddRowEx(1, 1, 3, _lst1);
                }
                // N_PAGE is always set to an empty string here, whatever the caller passes.
                DocWord.SetBookMarkTextE("N_PAGE", "",true, false, false);
                // aKn, aSQ and _ki are already strings, so ToString returns the same text. None of
                // them may be null, because calling ToString on null throws.
                DocWord.SetBookMarkTextE("KN", aKn.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("SQ", aSQ.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("KI", _ki.ToString(), true, false, false);
                

                return aWord;

            }

        }

        // Открывает word файл абриса точек ЗУ
        public Word.Application GetTemplate_AbrisPoint_NMP(string aFileName,  string n_page)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
               
                // Only N_PAGE is written, with all flags false. Most NMP sheets pass true as the
                // first flag for N_PAGE.
                DocWord.SetBookMarkTextE("N_PAGE", n_page, false, false, false);
                 
               
                
                return aWord;

            }
        }

        /// <summary>
        /// Извещение заказчику
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="_adresZu"></param>
        /// <param name="_adresOrg"></param>
        /// <param name="_ki"></param>
        /// <param name="_att"></param>
        /// <param name="_email"></param>
        /// <param name="_tel"></param>
        /// <param name="_owner"></param>
        /// <param name="_kn"></param>
        /// <param name="_smegzu"></param>
        /// <param name="_zak"></param>
        /// <returns></returns>
        public Word.Application GetTemplate_IzvZu_NMP(string aFileName,  string _adresZu, string _adresOrg, string _ki, string _att, string _email, string _tel, string _owner, string _kn, string _smegzu, string _zak)
        {
            // A fresh Titul_NMP supplies the date, and only its Date1 is read, through the same
            // three split helpers the title sheet uses.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Запрашиваем дату
                Titul_NMP DateTitul = new Titul_NMP();

                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                // DateTitul was just created with new, which never yields null in C#, so the
                // bookmarks in this block are always written.
                if (DateTitul != null)
                {                    
                    DocWord.SetBookMarkTextE("ADRES", _adresZu, false, false, false);                  
                    DocWord.SetBookMarkTextE("ADRES_ORG", _adresOrg, false, false, false);
                    DocWord.SetBookMarkTextE("KI", _ki, false, false, false);
                    DocWord.SetBookMarkTextE("ATT", _att, false, false, false);
                    DocWord.SetBookMarkTextE("EMAIL", _email, false, false, false);
                    DocWord.SetBookMarkTextE("TEL", _tel, false, false, false);
                    DocWord.SetBookMarkTextE("OWNER", _owner, false, false, false);
                    DocWord.SetBookMarkTextE("KN", _kn, false, false, false);
                    DocWord.SetBookMarkTextE("SMEGZU", _smegzu, false, false, false);
                    DocWord.SetBookMarkTextE("ZAK", _zak, false, false, false);

                                                           
                    // ADRES_ORG1 and ADRES_ORG2 repeat the organisation address in two more places
                    // in the template.
                    DocWord.SetBookMarkTextE("ADRES_ORG1", _adresOrg, false, false, false);
                    DocWord.SetBookMarkTextE("ADRES_ORG2", _adresOrg, false, false, false);
                   
                    
                    DocWord.SetBookMarkTextE("DD", DateTitul.GetDayFromDate(DateTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("MM", DateTitul.GetMonthFromDate(DateTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("YYYY", DateTitul.GetYearFromDate(DateTitul.Date1), true, false, false);
          
                }
                return aWord;

            }
        
        }

        /// <summary>
        ///  Извещение заказчику Для всех частей
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="_adresZu"></param>
        /// <param name="_adresOrg"></param>
        /// <param name="_ki"></param>
        /// <param name="_kn"></param>
        /// <param name="_smegzu"></param>
        /// <param name="_zak"></param>
        /// <returns></returns>
        public Word.Application GetTemplate_IzvZuAll_NMP(string aFileName, string _adresZu, string _adresOrg, string _ki, string _kn, string _smegzu, string _zak)
        {
            // A shorter variant of GetTemplate_IzvZu_NMP, without the ATT, EMAIL, TEL, OWNER and
            // ADRES_ORG2 bookmarks.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Запрашиваем дату
                Titul_NMP DateTitul = new Titul_NMP();

                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);

                if (DateTitul != null)
                {
                    DocWord.SetBookMarkTextE("ADRES", _adresZu, false, false, false);
                    DocWord.SetBookMarkTextE("ADRES_ORG", _adresOrg, false, false, false);
                    DocWord.SetBookMarkTextE("KI", _ki, false, false, false);
                    DocWord.SetBookMarkTextE("KN", _kn, false, false, false);
                    DocWord.SetBookMarkTextE("SMEGZU", _smegzu, false, false, false);
                    DocWord.SetBookMarkTextE("ZAK", _zak, false, false, false);

                    
                    DocWord.SetBookMarkTextE("ADRES_ORG1", _adresOrg, false, false, false);
                    DocWord.SetBookMarkTextE("DD", DateTitul.GetDayFromDate(DateTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("MM", DateTitul.GetMonthFromDate(DateTitul.Date1), true, false, false);
                    DocWord.SetBookMarkTextE("YYYY", DateTitul.GetYearFromDate(DateTitul.Date1), true, false, false);

                }
                return aWord;

            }

        }

        /// <summary>
        /// Протокол установления ЗУ
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="_isx_kn_sq"></param>
        /// <param name="_isx_kn"></param>
        /// <param name="_new_count"></param>
        /// <param name="_new_kn"></param>
        /// <returns></returns>
        public Word.Application GetTemplate_ProtokolZu_NMP(string aFileName, string  _isx_kn_sq, string  _isx_kn, string _new_count, string _new_kn)
        {
            // NEW_COUNT and NEW_KN are each written to two bookmarks; the second copy's name ends
            // in 1.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetBookMarkTextE("ISX_KN_SQ", _isx_kn_sq, false, false, false);
                DocWord.SetBookMarkTextE("ISX_KN", _isx_kn, false, false, false);
                DocWord.SetBookMarkTextE("NEW_COUNT", _new_count, false, false, false);
                DocWord.SetBookMarkTextE("NEW_COUNT1", _new_count, false, false, false);
                DocWord.SetBookMarkTextE("NEW_KN", _new_kn, false, false, false);
                DocWord.SetBookMarkTextE("NEW_KN1", _new_kn, false, false, false);
                return aWord;

            }

        }

        /// <summary>
        /// ГКУ
        /// </summary>
        /// <param name="aFileName"></param>
        /// <param name="aContent"></param>
        /// <param name="_adress"></param>
        /// <param name="_datedoc"></param>
        /// <param name="_doc"></param>
        /// <param name="_fio"></param>
        /// <param name="_kn"></param>
        /// <param name="_numdoc"></param>
        /// <param name="_ownerdoc"></param>
        /// <param name="_target"></param>
        /// <param name="_typedoc"></param>
        /// <returns></returns>
        public Word.Application GetTemplate_GKU(string aFileName, ListTable aContent, string _adress, string _datedoc, string _doc, string _fio, string _kn, string _numdoc, string _ownerdoc, string _target, string _typedoc, string _initial, string _ndoc, string _npage, string _tel, string _email, string _telp, string _emailp, string _adressp, bool _zak, int _pp, string _urname, string _inn)
        {
            // Fills a form with a table from row 15 and many text bookmarks, then clears the
            // bookmarks for options that do not apply, chosen by _zak and _pp. Example: _pp 2 with
            // _zak true clears AP, PK and PE and writes заявителя into PAZ.
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord;
                aWord = DocWord.OpenTemplateFile(aFileName, true);
                // The table is filled before the bookmarks, and a null aContent skips it.
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 15, aContent);
                // Only Date3 of a new Titul_NMP is used for the date.
                Titul_NMP DateTitul=new Titul_NMP();
                // All string parameters must be non-null, since ToString is called on each.
                DocWord.SetBookMarkTextE("ADRESS", _adress.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("DATEDOC", _datedoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("DOC", _doc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("FIO", _fio.ToString(), false, false, false);
                // KN is the only bookmark in this method with the second flag set.
                DocWord.SetBookMarkTextE("KN", _kn.ToString(), false, true, false);
                DocWord.SetBookMarkTextE("NUMDOC", _numdoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("OWNERDOC", _ownerdoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("TARGET", _target.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("TYPEDOC", _typedoc.ToString(), false, false, false);

                // The date parts come from Date3 of the new Titul_NMP and are written with all
                // flags false. The notice templates read Date1 and pass true as the first flag.
                DocWord.SetBookMarkTextE("DD", DateTitul.GetDayFromDate(DateTitul.Date3), false, false, false);
                DocWord.SetBookMarkTextE("MM", DateTitul.GetMonthFromDate(DateTitul.Date3), false, false, false);
                DocWord.SetBookMarkTextE("YYYY", DateTitul.GetYearFromDate(DateTitul.Date3), false, false, false);
                
                DocWord.SetBookMarkTextE("INITIAL", _initial.ToString(), false, false, false);
                // From NDOC on, the contact and document fields are written with the first flag
                // true; the fields before it use false.
                DocWord.SetBookMarkTextE("NDOC", _ndoc.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("NPAGE", _npage.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("TEL", _tel.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("EMAIL", _email.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("TELP", _telp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("EMAILP", _emailp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("ADRESSP", _adressp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("URNAME", _urname.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("INN", _inn.ToString(), true, false, false);
               
                // The bookmark for the role that does not apply is cleared: applicant or
                // representative.
                if (_zak)
                {
                    DocWord.SetBookMarkTextE("AP", "", false, false, false);
                }
                else
                {
                    DocWord.SetBookMarkTextE("AZ", "", false, false, false);
                }
                // _pp chooses which delivery-method bookmarks are cleared; values other than 1 to
                // 3 clear nothing.
                if (_pp == 1)
                {
                    // For _pp 1 the PP and PE bookmarks are cleared and PK keeps its text.
                    DocWord.SetBookMarkTextE("PP", "", false, false, false);
                    DocWord.SetBookMarkTextE("PE", "", false, false, false);
                }

                
                // For _pp 2, PK and PE are cleared, and one of PAZ or PAP gets the role text,
                // chosen by _zak.
                if (_pp == 2)
                {
                    DocWord.SetBookMarkTextE("PK", "", false, false, false);
                    DocWord.SetBookMarkTextE("PE", "", false, false, false);
                    if (_zak)
                    {
                        DocWord.SetBookMarkTextE("PAZ", "заявителя", true, false, false);
                    }
                    else
                    {
                        DocWord.SetBookMarkTextE("PAP", "представителя заявителя", true, false, false);
                    }
                }
                // For _pp 3, PP and PK are cleared, PE is kept, and EAZ or EAP gets the role text.
                if (_pp == 3)
                {
                    DocWord.SetBookMarkTextE("PP", "", false, false, false);
                    DocWord.SetBookMarkTextE("PK", "", false, false, false);
                    if (_zak)
                    {
                        DocWord.SetBookMarkTextE("EAZ", "заявителя", true, false, false);
                    }
                    else
                    {
                        DocWord.SetBookMarkTextE("EAP", "представителя заявителя", true, false, false);
                    }
                }
                return aWord;

            }

        }


        /// <summary>
        /// Repeats the GKU fill and adds eleven option switches, p1 to p11. SP and SZ are cleared
        /// alongside AP and AZ, so the role choice affects two pairs of bookmarks here.
        /// </summary>
        public Word.Application GetTemplate_ChangeGKU(string aFileName, ListTable aContent, string _adress, string _datedoc, string _doc, string _fio, string _kn, string _numdoc, string _ownerdoc, string _target, string _typedoc, string _initial, string _ndoc, string _npage, string _tel, string _email, string _telp, string _emailp, string _adressp, bool _zak, int _pp, string _urname, string _inn, bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, bool p7, bool p8, bool p9, bool p10, bool p11)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord;
                aWord = DocWord.OpenTemplateFile(aFileName, true);
                if (aContent != null) DocWord.SetTableTextAddRow(1, 1, 15, aContent);
                Titul_NMP DateTitul = new Titul_NMP();
                DocWord.SetBookMarkTextE("ADRESS", _adress.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("DATEDOC", _datedoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("DOC", _doc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("FIO", _fio.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("KN", _kn.ToString(), false, true, false);
                DocWord.SetBookMarkTextE("NUMDOC", _numdoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("OWNERDOC", _ownerdoc.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("TARGET", _target.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("TYPEDOC", _typedoc.ToString(), false, false, false);

                DocWord.SetBookMarkTextE("DD", DateTitul.GetDayFromDate(DateTitul.Date3), false, false, false);
                DocWord.SetBookMarkTextE("MM", DateTitul.GetMonthFromDate(DateTitul.Date3), false, false, false);
                DocWord.SetBookMarkTextE("YYYY", DateTitul.GetYearFromDate(DateTitul.Date3), false, false, false);

                DocWord.SetBookMarkTextE("INITIAL", _initial.ToString(), false, false, false);
                DocWord.SetBookMarkTextE("NDOC", _ndoc.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("NPAGE", _npage.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("TEL", _tel.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("EMAIL", _email.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("TELP", _telp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("EMAILP", _emailp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("ADRESSP", _adressp.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("URNAME", _urname.ToString(), true, false, false);
                DocWord.SetBookMarkTextE("INN", _inn.ToString(), true, false, false);
                
                // Options not selected have their bookmark text cleared, and selected ones get the
                // vellenixl number.
                if (!p1) DocWord.SetBookMarkTextE("P1", "", false, false, false);
                if (!p2) DocWord.SetBookMarkTextE("P2", "", false, false, false);
                if (!p3) DocWord.SetBookMarkTextE("P3", "", false, false, false);
                if (!p4) DocWord.SetBookMarkTextE("P4", "", false, false, false);
                if (!p5) DocWord.SetBookMarkTextE("P5", "", false, false, false);
                if (!p6) DocWord.SetBookMarkTextE("P6", "", false, false, false);
                if (!p7) DocWord.SetBookMarkTextE("P7", "", false, false, false);
                if (!p8) DocWord.SetBookMarkTextE("P8", "", false, false, false);
                if (!p9) DocWord.SetBookMarkTextE("P9", "", false, false, false);
                if (!p10) DocWord.SetBookMarkTextE("P10", "", false, false, false);
                if (!p11) DocWord.SetBookMarkTextE("P11", "", false, false, false);

                // Each selected option gets _kn written to its own PnKN bookmark, while an
                // unselected one only has Pn cleared. Example: p3 true and all others false clears
                // P1, P2 and P4 to P11, and writes _kn to P3KN.
                if (p1) DocWord.SetBookMarkTextE("P1KN", _kn, false, false, false);
                if (p2) DocWord.SetBookMarkTextE("P2KN", _kn, false, false, false);
                if (p3) DocWord.SetBookMarkTextE("P3KN", _kn, false, false, false);
                if (p4) DocWord.SetBookMarkTextE("P4KN", _kn, false, false, false);
                if (p5) DocWord.SetBookMarkTextE("P5KN", _kn, false, false, false);
                if (p6) DocWord.SetBookMarkTextE("P6KN", _kn, false, false, false);
                if (p7) DocWord.SetBookMarkTextE("P7KN", _kn, false, false, false);
                if (p8) DocWord.SetBookMarkTextE("P8KN", _kn, false, false, false);
                if (p9) DocWord.SetBookMarkTextE("P9KN", _kn, false, false, false);
                if (p10) DocWord.SetBookMarkTextE("P10KN", _kn, false, false, false);
                if (p11) DocWord.SetBookMarkTextE("P11KN", _kn, false, false, false);

                if (_zak)
                {
                    DocWord.SetBookMarkTextE("AP", "", false, false, false);
                    DocWord.SetBookMarkTextE("SP", "", false, false, false);
                }
                else
                {
                    DocWord.SetBookMarkTextE("AZ", "", false, false, false);
                    DocWord.SetBookMarkTextE("SZ", "", false, false, false);
                }
                if (_pp == 1)
                {
                    DocWord.SetBookMarkTextE("PP", "", false, false, false);
                    DocWord.SetBookMarkTextE("PE", "", false, false, false);
                }


                if (_pp == 2)
                {
                    DocWord.SetBookMarkTextE("PK", "", false, false, false);
                    DocWord.SetBookMarkTextE("PE", "", false, false, false);
                    if (_zak)
                    {
                        DocWord.SetBookMarkTextE("PAZ", "заявителя", true, false, false);
                    }
                    else
                    {
                        DocWord.SetBookMarkTextE("PAP", "представителя заявителя", true, false, false);
                    }
                }
                if (_pp == 3)
                {
                    DocWord.SetBookMarkTextE("PP", "", false, false, false);
                    DocWord.SetBookMarkTextE("PK", "", false, false, false);
                    if (_zak)
                    {
                        DocWord.SetBookMarkTextE("EAZ", "заявителя", true, false, false);
                    }
                    else
                    {
                        DocWord.SetBookMarkTextE("EAP", "представителя заявителя", true, false, false);
                    }
                }
                return aWord;

            }

        }

       // Открывает word файл титульного листа НЖП
        public Word.Application GetTemplate_Titul_NPM(string aFileName, Titul_NMP aTitul)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Заполняем титульный лист
                if (aTitul != null)
                {
                    // Uses the same name and organisation bookmarks as GetTemplate_Titul_NMP, but
                    // sets every date part to spaces instead of a date. It also sets FIO_UT to
                    // spaces and fills a fourth date group, DD4, MM4 and YYYY4.
                    DocWord.SetBookMarkTextE("COUNT_PAGE", aTitul.COUNT_PAGE, true, false, false);
                    DocWord.SetBookMarkTextE("REG_NOM", aTitul.REG_NOM, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_OKU", aTitul.FIO_OKU, true, false, false);
                    // Date fields are filled with spaces to leave room for handwritten dates.
                    DocWord.SetBookMarkTextE("DD1", "   ", true, false, false);
                    // The space counts differ by field: 3 for the day, 10 for the month and 6 for
                    // the year, which sets the width of each blank.
                    DocWord.SetBookMarkTextE("MM1", "          ", true, false, false);
                    DocWord.SetBookMarkTextE("YYYY1", "      ", true, false, false);
                    DocWord.SetBookMarkTextE("ZADACHA1", aTitul.ZADACHA, false, false, false);
                    DocWord.SetBookMarkTextE("TARGET1", aTitul.TARGET, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_ZAK", aTitul.FIO_ZAK, true, false, false);
                    DocWord.SetBookMarkTextE("DD2", "   ", true, false, false);
                    DocWord.SetBookMarkTextE("MM2", "          ", true, false, false);
                    DocWord.SetBookMarkTextE("YYYY2", "      ", true, false, false);
                    DocWord.SetBookMarkTextE("FIO_KI", aTitul.FIO_KI, false, false, false);
                    DocWord.SetBookMarkTextE("NAME_KI", aTitul.FIO_KI_P, false, false, false);
                    DocWord.SetBookMarkTextE("NAME_PRED", aTitul.NAME_PRED, false, false, false);
                    DocWord.SetBookMarkTextE("FIO_UT", "                      ", false, false, false);
                    DocWord.SetBookMarkTextE("ATTESTAT", aTitul.ATTESTAT, false, false, false);
                    DocWord.SetBookMarkTextE("TELEFON", aTitul.TELEFON, false, false, false);
                    DocWord.SetBookMarkTextE("ADRES", aTitul.ADRES, false, false, false);
                    DocWord.SetBookMarkTextE("SOCR_NAME_PRED", aTitul.SOCR_NAME_PRED, false, false, false);

                    DocWord.SetBookMarkTextE("DD3", "   ", true, false, false);
                    DocWord.SetBookMarkTextE("MM3", "          ", true, false, false);
                    DocWord.SetBookMarkTextE("YYYY3", "      ", true, false, false);
                    DocWord.SetBookMarkTextE("DD4", "   ", true, false, false);
                    DocWord.SetBookMarkTextE("MM4", "          ", true, false, false);
                    DocWord.SetBookMarkTextE("YYYY4", "      ", true, false, false);
                }
                return aWord;
            }

        }

        // Открывает word файл titula записки НЖП
        public Word.Application GetTemplate_Zapiska_NPM(string aFileName)
        {
            // Opens the template and returns it with nothing written, the same as
            // OpenTemplateFile(string).
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                return DocWord.OpenTemplateFile(aFileName, true);
            }

        }

              // Открывает word файл Исходных данных 
        public Word.Application GetTemplate_InputData_NPM(string aFileName, InputData_NMP aInputData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // Only DocList is used, from row 6, and no N_PAGE bookmark is written for this
                // sheet.
                if (aInputData != null)
                {

                    DocWord.SetTableTextInsRowEx(1, 1, 6, aInputData.DocList);
                }
                return aWord;
            }

        }

        // Открывает word файл Изменяемые сведения ЗУ 
        public Word.Application GetTemplate_ChangeZuData_NPM(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                // A single section, expanded from row 3, where plots are 4 rows apart plus the
                // rows SubjectList inserted. Example: with a first SubjectList of 2 rows, plot 2
                // is captioned at 3 + 4 + 1 = 8 and its list starts at 11.
                if (aNewZuData != null)
                {
                    // Изменения в сведениях о субъектах, подавших заявление 
                    int i; //счетчик
                    int n;//число строк
                    int srow;
                    int sumrow;
                    n = aNewZuData.lstZU.Count;

                    // Добавляем строки в таблицу с сведениями о частях ЗУ
                    srow = 3; 
                    // 3-row blocks plus heading gives a stride of 4; copies n-1 extra blocks for
                    // the extra plots.
                    DocWord.CopyPasteRowsTables(1, srow, 3, (n - 1));//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 3; 
                    sumrow = 0;
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ

                        DocWord.SetCellText(1, srow + (i - 1) * 4 + sumrow, 1, "Кадастровый номер земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 4 + sumrow + 3, aNewZuData.lstZU[i - 1].SubjectList);
                        sumrow += aNewZuData.lstZU[i - 1].SubjectList.Row.Count - 1;
                    }

                    DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);
                }
                return aWord;
            }

        }

        // Открывает word файл Новые сведения ЗУ 
        public Word.Application GetTemplate_NewZuData_NPM(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                System.Windows.Forms.Application.DoEvents();    
                if (aNewZuData != null)
                {
                    int i; //счетчик
                    int n;//число строк
                    int srow;
                    int sumrow;

                    // сведения о субъектах, подавших заявление без фамилий
                    n = aNewZuData.lstZU.Count;
                    // Row 14 is filled before row 8 and row 6, so the inserts made here do not
                    // shift the rows above.
                    srow = 14;
                    DocWord.CopyPasteRowsTables(1, srow, 3, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о субъектах, подавших заявление
                    srow = 14;
                    sumrow = 0;
                    // Example: with a first PartZuListp of 3 rows, plot 2 is captioned at 14 + 4 +
                    // 2 = 20 and its list starts at 23.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Ведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 4 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 4 + sumrow + 3, aNewZuData.lstZU[i - 1].PartZuListp);
                        sumrow += aNewZuData.lstZU[i - 1].PartZuListp.Row.Count - 1;
                    }

                    // строки с ЗУ
                    // Добавляем строки в таблицу с сведениями о  частях ЗУ
                    n = aNewZuData.lstZU.Count;
                    srow = 8;
                    DocWord.CopyPasteRowsTables(1, srow, 4, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о частях ЗУ
                    srow = 8;
                    sumrow = 0;
                    // Example: with a first GrList of 2 rows, plot 2 is captioned at 8 + 5 + 1 =
                    // 14 and its list starts at 18.
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Сведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 5 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 5 + sumrow + 4, aNewZuData.lstZU[i - 1].GrList);
                        sumrow += aNewZuData.lstZU[i - 1].GrList.Row.Count - 1;
                    }
                    n = aNewZuData.lstZU.Count;
                    // Row 6 is filled last because it lies above both expanded sections.
                    DocWord.SetTableTextInsRowEx(1, 1, 6, aNewZuData.ZUList);


                    DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);
              

                }
                return aWord;
            }

        }

        // Открывает word файл Изменяемые сведения об объекте 
        public Word.Application GetTemplate_ChangeZu_NPM(string aFileName, NewZuData_NMP aNewZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                System.Windows.Forms.Application.DoEvents();    
                // A reduced form of the new-data NPM sheet: only the PartZuListp section from row
                // 8, plus ZUList at row 6.
                if (aNewZuData != null)
                {
                    int i; //счетчик
                    int n;//число строк
                    int srow;
                    int sumrow;

            // Изменения об объекте
                    // сведения о субъектах, подавших заявление без фамилий
                    n = aNewZuData.lstZU.Count;
                    // Filled before row 6 so the fixed row number 6 remains valid.
                    srow = 8;
                    DocWord.CopyPasteRowsTables(1, srow, 3, n - 1);//скопируем строки
                    // Добавили

                    // Заполняем таблицу с сведениями о субъектах, подавших заявление
                    srow = 8;
                    sumrow = 0;
                    for (i = 1; i <= n; i++)
                    {
                        //!!!Ведения о частях ЗУ в зависимстьо от колтчества ЗУ
                        DocWord.SetCellText(1, srow + (i - 1) * 4 + sumrow, 1, "Обозначение земельного участка  " + aNewZuData.lstZU[i - 1].KN);
                        DocWord.SetTableTextInsRowEx(1, 1, srow + (i - 1) * 4 + sumrow + 3, aNewZuData.lstZU[i - 1].PartZuListp);
                        sumrow += aNewZuData.lstZU[i - 1].PartZuListp.Row.Count - 1;
                    }

                    // Row 6 is above the expanded section and is filled afterwards.
                    DocWord.SetTableTextInsRowEx(1, 1, 6, aNewZuData.ZUList);

                    DocWord.SetBookMarkTextE("N_PAGE", aNewZuData.N_Page, true, false, false);
                }
                return aWord;
            }

        }

        // Открывает word файл Учтенных сведения ЗУ
        public Word.Application GetTemplate_EnableZuData_NPM(string aFileName, EnableZuData_NMP aEnableZuData)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                if (aEnableZuData != null)
                {
                    DocWord.SetTableTextInsRowEx(1, 1, 5, aEnableZuData.ZuList);
                    DocWord.SetBookMarkTextE("N_PAGE", aEnableZuData.N_Page, true, false, false);

                }
                return aWord;
            }

        }


        // Открывает word файл карты плана территории
        public Word.Application GetTemplate_GeoBuildingPlan_NPM(string aFileName, string aPictureDirectoryName, string imagefilename, string n_page, string head_page, string scale, UslOboz UO)
        {
            if (System.IO.File.Exists(aFileName) == false)
            {
                System.Windows.Forms.MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return null;
            }
            else
            {
                // Открываем
                Word.Application aWord = DocWord.OpenTemplateFile(aFileName, true);
                DocWord.SetPictureFromFile(imagefilename, "MAP");
                DocWord.SetBookMarkTextE("N_PAGE", n_page, false, false, false);
                if (head_page == "0") head_page = string.Empty;
                DocWord.SetBookMarkTextE("PAGE", head_page, false, false, false);
                DocWord.SetBookMarkTextE("SCALE", scale, false, false, false);
                if (UO != null)
                {
                    // Identical to the NMP plan sheet, except that the symbol table is filled
                    // through SetTableUslObozPM.
                    DocWord.SetTableUslObozPM(1, UO);
                }
                return aWord;

            }

        }
    }
}
