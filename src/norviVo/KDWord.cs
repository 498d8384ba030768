/*
 * Automates Microsoft Word through COM to open a document or template in a new Word instance, fill
 * tables, a nested legend table, bookmarks, form check boxes, page numbers and a page header,
 * print, and close Word. The open methods store the new instance in the shared WordApp field. The
 * table, bookmark, selection and print methods then work on that instance's active document or
 * current selection, so an open call must come first and a close call ends the session. Several
 * methods select rows or cells or move the cursor, so each selection-based step acts wherever the
 * previous call left the selection. Methods that take a Word.Application parameter act on that
 * instance instead of WordApp.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace norviVo
{
    //Класс для работы с документами Microsoft Word 
    public class KDWord
    {

        /// <summary>
        /// The Word instance created by the latest OpenWordFile or OpenTemplateFile call. Each of
        /// those calls simply reassigns this field to a new instance, so an instance still
        /// referenced here should be closed through CloseFile before opening another one.
        /// </summary>
        public Word.Application WordApp;
        /// <summary>
        /// The unit codes from wdCharacter to wdItem carry the same numbers as Word's WdUnits
        /// members of the same names. A caller can pass, for example, wdLine (5) as the Unit
        /// argument of MoveDown or MoveWriteText to move by lines.
        /// </summary>
        public int wdCharacter = 1;
        public int wdWord = 2;
        public int wdSentence = 3;
        public int wdParagraph = 4;
        public int wdLine = 5;
        public int wdStory = 6;
        public int wdScreen = 7;
        public int wdSection = 8;
        public int wdColumn = 9;
        public int wdRow = 10;
        public int wdWindow = 11;
        public int wdCell = 12;
        public int wdCharacterFormatting = 13;
        public int wdParagraphFormatting = 14;
        public int wdTable = 15;
        public int wdItem = 16;
        /// <summary>
        /// These are the direction codes read by the switch in MoveWriteText: 1 moves down, 2 up, 3
        /// right and 4 left. Any other value skips the move and only types the text.
        /// </summary>
        public int mvDown = 1;
        public int mvUp = 2;
        public int mvRight = 3;
        public int mvLeft = 4;
        /// <summary>
        /// These are the position codes read by InsertRow: 1 inserts rows above the selection and 2
        /// below it. Other values insert nothing.
        /// </summary>
        public int riAbove = 1;
        public int riBelow = 2;
        /// <summary>
        /// Passed by reference as the third argument of the Selection moves in MoveDown and
        /// MoveWriteText, in place of an explicit movement type.
        /// </summary>
        public object wdUnassigned = null;
        /// <summary>
        /// Passed by reference as the final argument of PrintOutOld in Print.
        /// </summary>
        public object wdFalse = false;

        /// <summary>
        /// Creating the object starts no Word instance. WordApp stays null until an open method
        /// runs, so calling any method that reads WordApp before that throws
        /// NullReferenceException.
        /// </summary>
        public KDWord()
        {
        }

        //Функция проверяющая - установлен ли Word на компьютере
        public static bool CheckWord()
        {
            // Starts true and turns false only when creating or quitting the temporary Word
            // instance throws. The exception is swallowed, so the caller learns only the yes/no
            // result.
            bool bRes = true;
            try
            {
                // Typed as _Application so that Quit resolves to the method, because on
                // Application the name Quit also belongs to an event in the interop types.
                Word._Application aWordApp = null;
                //Создаем экземпляр объекта Word
                aWordApp = (Word.Application)new Word.Application();
                bRes = true;
                // Quit gets false in its first position, so the temporary instance closes without
                // saving anything.
                object doNotSaveChanges = (object)false;
                object originalFormat = (object)true;
                object routeDocument = (object)false;
                if (aWordApp != null)
                    aWordApp.Quit(ref doNotSaveChanges, ref routeDocument, ref originalFormat);
            }
            catch
            {
                bRes = false;
            }
            finally
            {
            }
            return bRes;
        }
        //Установка папки по умолчанию, т.е. папки, которая открывается при выполнении команды Open в меню File
        public void SetDefaultDirectory(Word.Application aWord, string _Directory)
        {
            // Changes the folder that this Word instance shows by default in its File Open dialog.
            // The path is passed through as given.
            aWord.ChangeFileOpenDirectory(_Directory);
        }
        //Открытие файла
        public void OpenWordFile(string aFileName, bool Visible)
        {
            //Выделяем память для Word-приложения
            WordApp = (Word.Application)new Word.Application();
            //Открываем существующий MS Word-документ
            object FileName = aFileName;
            // The options passed to OpenOld open the file for editing rather than read-only, show
            // no conversion prompt and keep it off the recent files list.
            object ConfirmConversions = false;
            object ReadOnly = false;
            object AddToRecentFiles = false;
            object PasswordDocument = "";
            object PasswordTemplate = "";
            object Revert = false;
            object WritePasswordDocument = "";
            object WritePasswordTemplate = "";
            object Format = "1";
            // OpenOld takes all ten options positionally by reference, which is why each value
            // sits in its own object variable. The opened file becomes WordApp's active document,
            // which the later table, bookmark and print calls act on.
            WordApp.Documents.OpenOld(ref FileName, ref ConfirmConversions, ref ReadOnly, ref AddToRecentFiles, ref PasswordDocument, ref PasswordTemplate, ref Revert, ref WritePasswordDocument, ref WritePasswordTemplate, ref Format);

            //Устанавливаем видимость документа Word

            WordApp.Visible = Visible;
        }
        //Открытие файла с возвратом COM-объекта
        public Word.Application OpenWordFile(string aFileName)
        {
            //Выделяем память для Word-приложения
            WordApp = (Word.Application)new Word.Application();
            //Открываем существующий MS Word-документ
            object FileName = aFileName;
            // Uses the same options as the other overload, but this one always shows the window
            // and returns the new instance. The caller can then pass it to the overloads that take
            // a Word.Application.
            object ConfirmConversions = false;
            object ReadOnly = false;
            object AddToRecentFiles = false;
            object PasswordDocument = "";
            object PasswordTemplate = "";
            object Revert = false;
            object WritePasswordDocument = "";
            object WritePasswordTemplate = "";
            object Format = "1";
            WordApp.Documents.OpenOld(ref FileName, ref ConfirmConversions, ref ReadOnly, ref AddToRecentFiles, ref PasswordDocument, ref PasswordTemplate, ref Revert, ref WritePasswordDocument, ref WritePasswordTemplate, ref Format);
            //Устанавливаем видимость документа Word
            WordApp.Visible = true;
            // The returned object is the same instance stored in WordApp, so closing it through
            // either CloseFile overload ends the same session.
            return WordApp;
        }
        //Открытие шаблона файла
        public Word.Application OpenTemplateFile(string aFileName, bool Visible)
        {
            //Выделяем память для Word-приложения
            WordApp = (Word.Application)new Word.Application();
            //Открываем существующий шаблон MS Word-документа
            object FileName = aFileName;
            //Если документ нам необходимо отредактировать, то NewTemplate=false 
            object NewTemplate = false;
            // AddOld creates a new document based on the given file instead of opening the file
            // itself. With NewTemplate false the result is an ordinary document, so edits land in
            // that new document and not in the template file.
            WordApp.Documents.AddOld(ref FileName, ref NewTemplate);
            //Устанавливаем видимость документа Word
            WordApp.Visible = Visible;
            //Устанавливаем размер отображения документа на весь лист
            WordApp.ActiveWindow.ActivePane.View.Zoom.PageFit = Word.WdPageFit.wdPageFitFullPage;
            // Returns the same instance held in WordApp, for callers that use the overloads taking
            // a Word.Application.
            return WordApp;
        }
        //Закрытие файла
        public void CloseFile(bool Save, bool CloseWord)
        {
            // con carries the Save flag as the first argument of Close, so the active document is
            // saved before closing only when Save is true.
            object con = (object)Save;
            object con1 = false;

            object doNotSaveChanges = (object)true;
            object originalFormat = (object)true;

            // Close and Quit are called through the underscore interfaces _Document and
            // _Application, as in CheckWord, because on Document and Application those names also
            // belong to events.
            Word._Document p;
            Word._Application q;
            // Only the active document is closed here. Any other documents in the instance stay
            // open unless CloseWord quits the whole instance.
            p = (Word._Document)this.WordApp.ActiveDocument;
            p.Close(ref con, ref con1, ref doNotSaveChanges);
            q = (Word._Application)this.WordApp;
            // Quit receives true as its first, save argument, so documents still open in the
            // instance are saved as Word exits. WordApp keeps pointing at the quit instance
            // afterwards, so an open method must run again before any further call.
            if (CloseWord)
                q.Quit(ref originalFormat, ref con1, ref doNotSaveChanges);
        }
        //Закрытие файла
        public void CloseFile(Word.Application aWord ,bool Save, bool CloseWord)
        {
            // Runs the same sequence as the parameterless overload, but on the given instance
            // instead of WordApp. This lets it close the instance returned by OpenWordFile(string)
            // or OpenTemplateFile even after WordApp has been reassigned.
            object con = (object)Save;
            object con1 = false;

            object doNotSaveChanges = (object)true;
            object originalFormat = (object)true;

            Word._Document p;
            Word._Application q;
            p = (Word._Document)aWord.ActiveDocument;
            p.Close(ref con, ref con1, ref doNotSaveChanges);
            q = (Word._Application)aWord;
            if (CloseWord)
                q.Quit(ref originalFormat, ref con1, ref doNotSaveChanges);
        }
        //Закрытие файла
        public void CloseWord(Word.Application aWord, bool CloseWord)
        {
            // Unlike CloseFile, Quit here gets false as its first argument, so open documents are
            // discarded without saving. When CloseWord is false the method does nothing.
            object con1 = false;
            object doNotSaveChanges = (object)true;
            object originalFormat = (object)false;

            Word._Application q;

            q = (Word._Application)aWord;
            if (CloseWord)
                q.Quit(ref originalFormat, ref con1, ref doNotSaveChanges);
        }
        //Перемещение курсора вниз 
        public void MoveDown(int Unit, int Count)
        {
            // Moves the insertion point down Count units of the given kind. For example, Count 3
            // with wdParagraph (4) moves three paragraphs down.
            object obCount = (object)Count;
            object obUnit = (object)Unit;
            WordApp.Selection.MoveDown(ref obUnit, ref obCount, ref wdUnassigned);
        }
        public void MoveDownRows(int Count)
        {
            object obCount = (object)Count;
            // Unit 5 is the same number as the wdLine field, and wdExtend grows the current
            // selection instead of moving it. After SelectRowsTables, a Count of 2 extends the
            // selected row two lines further down.
            object obUnit = (object)5;
            object pwdMovementType = (object)Word.WdMovementType.wdExtend;
            WordApp.Selection.MoveDown(ref obUnit, ref obCount, ref pwdMovementType);
            // Blocks the calling thread for one second after the selection is extended. In
            // CopyPasteRowsTables this pause sits between extending the selection and copying it.
            System.Threading.Thread.Sleep(1000);
        }
        public void CopyPasteRowsTables(int IndexTables, int IndexRows, int CountRows, int repeat )
        {
            // The steps are: select one table row, extend the selection down CountRows lines, copy
            // it to the clipboard, then paste it repeat times. Every step acts on WordApp's
            // selection, so reordering them changes what is copied and where it lands.
            SelectRowsTables(IndexTables, IndexRows);
            MoveDownRows(CountRows);
            System.Windows.Forms.Application.DoEvents();
            SelectCopy();
            // With repeat 0 or less the loop never runs, and the rows are only copied. With repeat
            // 3, Paste runs three times, each followed by the delay from
            // PrintDOCXParcel.GetDelayParam and a DoEvents call that processes pending Windows
            // messages on this thread.
            for(int i = 1;i<=repeat;i++)
            {
                PasteTables();
                System.Threading.Thread.Sleep(PrintDOCXParcel.GetDelayParam());
                System.Windows.Forms.Application.DoEvents();
            }
            // One more delay of the same length follows the last paste before control returns to
            // the caller.
            System.Threading.Thread.Sleep(PrintDOCXParcel.GetDelayParam());
        }
        //Запись текста в позицию курсора
        public void WriteText(string aText)
        {
            // Types at the current selection, so the cursor must first be placed, for example by
            // MoveDown, MoveWriteText or a select method.
            WordApp.Selection.TypeText(aText);
        }
        //Переместить и записать
        public void MoveWriteText(int Move, int Unit, int Count, string aText)
        {
            object obCount = (object)Count;
            object obUnit = (object)Unit;
            // Example: Move 3, Unit 1 (wdCharacter) and Count 2 move the cursor two characters
            // right, then aText is typed there. A Move outside 1 to 4 types at the current
            // position without moving.
            switch (Move)
            {
                //Вниз
                case 1:
                    WordApp.Selection.MoveDown(ref obUnit, ref obCount, ref wdUnassigned);
                    break;
                //Вверх
                case 2:
                    WordApp.Selection.MoveUp(ref obUnit, ref obCount, ref wdUnassigned);
                    break;
                //Вправо
                case 3:
                    WordApp.Selection.MoveRight(ref obUnit, ref obCount, ref wdUnassigned);
                    break;
                //Влево
                case 4:
                    WordApp.Selection.MoveLeft(ref obUnit, ref obCount, ref wdUnassigned);
                    break;

            }
            WordApp.Selection.TypeText(aText);
        }

        //Вставка строки
        public void InsertRow(int Position, int Count)
        {
            // Both branches use the current selection, which must lie in a table. All Count rows
            // are added in one call, so Count 2 with Position 2 adds two rows below the selected
            // row.
            object obCount = (object)Count;
            switch (Position)
            {
                case 1:
                    //Вставка строки вверх
                    WordApp.Selection.InsertRowsAbove(ref obCount);
                    break;
                case 2:
                    //Вставка строки вниз
                    WordApp.Selection.InsertRowsBelow(ref obCount);
                    break;
            }
        }
        //Установка текста в таблицу
        public void SetTableText(int IndexTable, string aText)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            // Only an index above the number of tables in the active document returns early.
            // Tables are numbered from 1 in document order.
            if (IndexTable > CountTables)
                return;
            else
            {
                Word.Table aTable = aTables[IndexTable];
                // aCountRow is read before any row is added, so it marks the original last row,
                // where writing begins.
                int aCountRow = aTable.Rows.Count;
                // Exactly three rows are written on every call. Column 1 gets the numbers 1 to 3
                // and aText fills columns 2 to 6, so the table needs at least six columns.
                int CountRow = 3;
                for (int IndexRow = 1; IndexRow <= CountRow; IndexRow++)
                {
                    // Rows.Add inserts the new row before the row it is given, here the current
                    // last row, so the original last row keeps moving down and is filled on the
                    // third pass. Trace with 2 rows: pass 1 inserts and writes row 2, pass 2
                    // inserts and writes row 3, and pass 3 writes row 4, the original last row.
                    if (IndexRow != CountRow)
                    {
                        object oRow = aTable.Rows[aTable.Rows.Count];
                        aTable.Rows.Add(ref oRow);
                    }
                    aTable.Cell(aCountRow + IndexRow - 1, 1).Range.Text = Convert.ToString(IndexRow);
                    aTable.Cell(aCountRow + IndexRow - 1, 2).Range.Text = aText;
                    aTable.Cell(aCountRow + IndexRow - 1, 3).Range.Text = aText;
                    aTable.Cell(aCountRow + IndexRow - 1, 4).Range.Text = aText;
                    aTable.Cell(aCountRow + IndexRow - 1, 5).Range.Text = aText;
                    aTable.Cell(aCountRow + IndexRow - 1, 6).Range.Text = aText;
                }
            }

        }
        //Установка текста в таблицу по индексу

        public void SetTableTextNoAddRow(int IndexTable, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                Word.Table Table = aTables[IndexTable];
                // aTable is the source grid of strings and Table is the Word table. Cells are only
                // overwritten, never added, so the Word table must already reach row beginRow plus
                // the source row count minus 1.
                int iCountRow = aTable.Row.Count;
                // An empty source grid writes nothing and leaves the Word table untouched.
                if (iCountRow > 0)
                {
                    // The column count comes from the first source row, so every later row needs
                    // at least that many entries. Example: 2 rows by 3 columns with beginRow 4 and
                    // beginCol 2 fill rows 4 to 5 in columns 2 to 4.
                    int iCountCol = aTable.Row[0].Col.Count;
                    for (int i = 1; i <= iCountRow; i++)
                    {
                        for (int j = 1; j <= iCountCol; j++)
                        {
                            Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = aTable.Row[i - 1].Col[j - 1];
                        }
                    }
                }
            } //else
        }
        public void SetTableUslOboz(int IndexTable, UslOboz aUO)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            // The legend is written into the first table nested in row 5, column 1 of the chosen
            // outer table.
            Word.Table aTable = aTables[IndexTable].Cell(5, 1).Tables[1];
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                // iCount is the next free legend row. Each set flag in aUO fills one row: column 1
                // gets a sample symbol colored through UslOboz.GetColor with the matching color
                // field, and column 2 gets the matching text field. Entries follow the fixed order
                // of the blocks below, and cleared flags leave no gap.
                int iCount = 1;
                // With every flag set, the twelfth entry written is the bPointProT one, so
                // bPointIsxDel and every later entry are dropped by the row limit.
                if (aUO.bGrIsxT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsxT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrIsxT;
                    iCount++;
                    // Once the twelfth row is filled, iCount becomes 13 and the method returns, so
                    // at most 12 entries are written. With only three flags set, rows 1 to 3 are
                    // filled and rows from 4 on keep whatever they already held.
                    if (iCount > 12) return;
                }                
                if (aUO.bGrProT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrProT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrProT;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bGrIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = "------";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bGrPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = "------";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrPro;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bGrIsxS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsxS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrIsxS;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bGrProS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrProS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tGrProS;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointNS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "□";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointNS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointNS;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointNST)
                {
                    aTable.Cell(iCount, 1).Range.Text = "■";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointNST);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointNST;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = "○1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointIsxT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsxT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointIsxT;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = "○1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointProT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointProT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointProT;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                // This entry adds underline and italic to its colored symbol, the same styling
                // that IsxIsDel adds to the bZuIsx entry below.
                if (aUO.bPointIsxDel)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsxDel);
                    aTable.Cell(iCount, 1).Range.Font.Underline = Word.WdUnderline.wdUnderlineSingle;
                    aTable.Cell(iCount, 1).Range.Font.Italic = 1;
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointIsxDel;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bZuIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cZuIsx);
                    // IsxIsDel changes only the symbol's styling. The entry itself is written
                    // whenever bZuIsx is set.
                    if (aUO.IsxIsDel)
                    {
                        aTable.Cell(iCount, 1).Range.Font.Underline = Word.WdUnderline.wdUnderlineSingle;
                        aTable.Cell(iCount, 1).Range.Font.Italic = 1;
                    }
                    aTable.Cell(iCount, 2).Range.Text = aUO.tZuIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bZuPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1:ЗУ1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cZuPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tZuPro;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bContIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":ЗУ1(1)";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cContIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tContIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bContPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":ЗУ1(1)";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cContPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tContPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bCZuIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1/1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cCZuIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tCZuIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bCZuPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1:ЗУ1/чзу1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cCZuPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tCZuPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPromer)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▬▬▬►";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPromer);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPromer;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.boksPromer)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▬▬▬►";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPromer);
                    aTable.Cell(iCount, 2).Range.Text = aUO.toksPromer;
                    iCount++;
                    if (iCount > 12) return;
                }

               
                if (aUO.bBase)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▄▄▄▄";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cBase);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tBase;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bOMS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "¤";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cOMS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tOMS;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointOMS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "$";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointOMS);
                    // The sample character is set in the KI_Sign font, so the symbol that appears
                    // depends on that font being available where the document is viewed. The same
                    // holds for the other KI_Sign entries below.
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointOMS;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointMZ)
                {
                    aTable.Cell(iCount, 1).Range.Text = "0";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointMZ);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointMZ;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointGPS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "%";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointGPS);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointGPS;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointPunktSO)
                {
                    aTable.Cell(iCount, 1).Range.Text = "ʘ";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointPunktSO);
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointPunktSO;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointTS)
                {
                    aTable.Cell(iCount, 1).Range.Text = ",";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointTS);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.tPointTS;
                    iCount++;
                    if (iCount > 12) return;
                }
            } //else
        }
        //Буфер для условных обозначений - площадь
        public void SetTableUslObozPM(int IndexTable, UslOboz aUO)
        {
            // Uses the same nested-table lookup, entry order, symbol styling and 12-row limit as
            // SetTableUslOboz. The differences are the pt text fields in column 2 and the longer
            // sample labels in the bZuIsx to bCZuPro entries.
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            Word.Table aTable = aTables[IndexTable].Cell(5, 1).Tables[1];
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                int iCount = 1;
                if (aUO.bGrIsxT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsxT);
                    // Column 2 here takes the pt field of each entry, for example ptGrIsxT,
                    // instead of the t field that SetTableUslOboz writes.
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrIsxT;
                    iCount++;
                    if (iCount > 12) return;
                }

                if (aUO.bGrProT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrProT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrProT;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bGrIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = "------";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bGrPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = "------";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bGrIsxS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrIsxS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrIsxS;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bGrProS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "____";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cGrProS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptGrProS;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointNS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "□";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointNS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointNS;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointNST)
                {
                    aTable.Cell(iCount, 1).Range.Text = "■";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointNST);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointNST;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = "○1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointIsxT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsxT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointIsxT;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = "○1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointProT)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointProT);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointProT;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPointIsxDel)
                {
                    aTable.Cell(iCount, 1).Range.Text = "●1";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointIsxDel);
                    aTable.Cell(iCount, 1).Range.Font.Underline = Word.WdUnderline.wdUnderlineSingle;
                    aTable.Cell(iCount, 1).Range.Font.Italic = 1;
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointIsxDel;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bZuIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1/площадь";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cZuIsx);
                    // As in SetTableUslOboz, IsxIsDel only adds underline and italic to the label;
                    // the entry is written either way.
                    if (aUO.IsxIsDel)
                    {
                        aTable.Cell(iCount, 1).Range.Font.Underline = Word.WdUnderline.wdUnderlineSingle;
                        aTable.Cell(iCount, 1).Range.Font.Italic = 1;
                    }
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptZuIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bZuPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1:ЗУ1/площадь";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cZuPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptZuPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bContIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1(контур)/площадь(площадь контура)";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cContIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptContIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bContPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":ЗУ1(контур)/площадь(площадь контура)";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cContPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptContPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bCZuIsx)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1/1/площадь";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cCZuIsx);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptCZuIsx;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bCZuPro)
                {
                    aTable.Cell(iCount, 1).Range.Text = ":1:ЗУ1/чзу1/площадь";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cCZuPro);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptCZuPro;
                    iCount++;
                    if (iCount > 12) return;
                }
               
                if (aUO.bPromer)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▬▬▬►";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPromer);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPromer;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.boksPromer)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▬▬▬►";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPromer);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptoksPromer;
                    iCount++;
                    if (iCount > 12) return;
                }

               
                if (aUO.bBase)
                {
                    aTable.Cell(iCount, 1).Range.Text = "▄▄▄▄";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cBase);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptBase;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bOMS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "¤";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cOMS);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptOMS;
                    iCount++;
                    if (iCount > 12) return;
                }
                
                if (aUO.bPointOMS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "$";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointOMS);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointOMS;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointMZ)
                {
                    aTable.Cell(iCount, 1).Range.Text = "0";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointMZ);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointMZ;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointGPS)
                {
                    aTable.Cell(iCount, 1).Range.Text = "%";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointGPS);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointGPS;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointPunktSO)
                {
                    aTable.Cell(iCount, 1).Range.Text = "ʘ";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointPunktSO);
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointPunktSO;
                    iCount++;
                    if (iCount > 12) return;
                }
                if (aUO.bPointTS)
                {
                    aTable.Cell(iCount, 1).Range.Text = ",";
                    aTable.Cell(iCount, 1).Range.Font.Color = UslOboz.GetColor(aUO.cPointTS);
                    aTable.Cell(iCount, 1).Range.Font.Name = "KI_Sign";
                    aTable.Cell(iCount, 2).Range.Text = aUO.ptPointTS;
                    iCount++;
                    if (iCount > 12) return;
                }
            } //else
        }
        public void SetTableTextAddRow(int IndexTable, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                Word.Table Table = aTables[IndexTable];
                int iCountRow = aTable.Row.Count;
                // An empty source grid inserts no rows and writes nothing.
                if (iCountRow > 0)
                {
                    // The column count comes from the first source row, so every source row needs
                    // at least that many entries.
                    int iCountCol = aTable.Row[0].Col.Count;
                    for (int i = 1; i <= iCountRow; i++)
                    {
                        // Every source row except the last gets a newly inserted row at beginRow +
                        // i - 1, because Rows.Add pushes the given row down. Trace with beginRow 2
                        // and 3 source rows: rows 2 and 3 are inserted and written, and the row
                        // that started at 2 ends at row 4 and receives the third source row.
                        if (i != iCountRow)
                        {
                            object oRow = Table.Rows[beginRow + i - 1];
                            Table.Rows.Add(ref oRow);
                        }
                        for (int j = 1; j <= iCountCol; j++)
                        {
                            Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = aTable.Row[i - 1].Col[j - 1];
                        }
                    }
                }
            } //else
        }

        public void SetTableTextAddRowEx(int IndexTable, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = this.WordApp.ActiveDocument.Tables;
            int Count = aTables.Count;
            if (IndexTable > Count)
            {
                return;
            }
            // Follows the same insert-before-and-fill scheme as SetTableTextAddRow, with a border
            // step added after each insert.
            Word.Table Table = aTables[IndexTable];
            int iCountRow = aTable.Row.Count;
            if (iCountRow > 0)
            {
                int iCountCol = aTable.Row[0].Col.Count;
                for (int i = 1; i <= iCountRow; i++)
                {
                    if (i != iCountRow)
                    {
                        object beforeRow = Table.Rows[beginRow + i - 1];
                        Table.Rows.Add(ref beforeRow);
                        // Each inserted row gets a single 0.25 pt bottom border. Every written row
                        // except the last, which is the pre-existing row, is therefore ruled off
                        // from the next.
                        Table.Rows[beginRow + i - 1].Borders[Word.WdBorderType.wdBorderBottom].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                        Table.Rows[beginRow + i - 1].Borders[Word.WdBorderType.wdBorderBottom].LineWidth = Word.WdLineWidth.wdLineWidth025pt;
                    }
                    for (int j = 1; j <= iCountCol; j++)
                    {
                        Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = aTable.Row[i - 1].Col[j - 1];
                    }
                }
            }
        }

        public void SetTableTextInsRowEx(int IndexTable, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = this.WordApp.ActiveDocument.Tables;
            int Count = aTables.Count;
            if (IndexTable > Count)
            {
                return;
            }
            Word.Table Table = aTables[IndexTable];
            int iCountRow = aTable.Row.Count;
            if (iCountRow > 0)
            {
                int iCountCol = aTable.Row[0].Col.Count;
                Table.Rows[beginRow].Select();
                object rowsToInsert = iCountRow - 1;
                // The row at beginRow is selected and iCountRow - 1 rows are inserted below it in
                // one call. Source rows then map straight to rows beginRow through beginRow +
                // iCountRow - 1, without the shifting that Rows.Add causes. A single source row
                // inserts nothing.
                if (iCountRow - 1 > 0) this.WordApp.Selection.InsertRowsBelow(ref rowsToInsert);

                object obj2 = Word.WdUnits.wdCharacter;
                object obj3 = Word.WdUnits.wdCell;
                object obj4 = 0;
                object obj5 = Word.WdMovementType.wdMove;
                object obj6 = Word.WdMovementType.wdExtend;

                for (int i = 1; i <= iCountRow; i++)
                {
                    // A row whose second entry is "$" and whose first entry is not empty becomes a
                    // heading: all cells of the Word row are merged, and the first entry is
                    // written into the merged cell at beginCol and centered. Every source row
                    // needs at least two entries, because Col[1] is read for each one.
                    if (aTable.Row[i - 1].Col[1] == "$" & aTable.Row[i - 1].Col[0] != string.Empty)
                    {
                        Table.Rows[beginRow + i - 1].Cells.Merge();
                        Table.Cell(beginRow + i - 1, beginCol).Range.Text = aTable.Row[i - 1].Col[0];
                        Table.Cell(beginRow + i - 1, beginCol).Range.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }
                    else
                    {
                        // A "$" with an empty first entry is cleared to an empty string in the
                        // caller's ListTable itself. The row is then written as an ordinary row
                        // with a blank second cell.
                        if (aTable.Row[i - 1].Col[1] == "$") aTable.Row[i - 1].Col[1] = "";
                        for (int j = 1; j <= iCountCol; j++)
                        {
                            string Txt = aTable.Row[i - 1].Col[j - 1];

                            object LinkToFile = false;
                            object SaveWithDocument = true;
                            object Range = System.Type.Missing;

                            // Получить текущую папку, в которой находится программа
                            FileInfo fi = new FileInfo(Application.ExecutablePath);
                            // Five exact strings are swapped for pictures. When a cell's text
                            // equals one of them, the matching bitmap from the DOT folder is added
                            // as an inline picture in that cell and the text is not written. Any
                            // other text, even one differing only in spacing, is written as plain
                            // text.
                            if (Txt == "Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                            {
                                string ImagePath = fi.Directory.ToString() + "\\DOT\\Формула5.bmp";
                                // LinkToFile false embeds a copy of the bitmap in the document, so
                                // the file on disk is read only during this call.
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.InlineShapes.AddPicture(ImagePath, ref LinkToFile, ref SaveWithDocument, ref Range);
                            }
                            else
                            if (Txt == "Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                            {
                                string ImagePath = fi.Directory.ToString() + "\\DOT\\Формула4.bmp";
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.InlineShapes.AddPicture(ImagePath, ref LinkToFile, ref SaveWithDocument, ref Range);
                            }
                            else
                            if (Txt == "Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                            {
                                string ImagePath = fi.Directory.ToString() + "\\DOT\\Формула3.bmp";
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.InlineShapes.AddPicture(ImagePath, ref LinkToFile, ref SaveWithDocument, ref Range);
                            }
                            else
                            if (Txt == "Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                            {
                                string ImagePath = fi.Directory.ToString() + "\\DOT\\Формула2.bmp";
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.InlineShapes.AddPicture(ImagePath, ref LinkToFile, ref SaveWithDocument, ref Range);
                            }
                            else
                            if (Txt == "Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                            {
                                string ImagePath = fi.Directory.ToString() + "\\DOT\\Формула1.bmp";
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.InlineShapes.AddPicture(ImagePath, ref LinkToFile, ref SaveWithDocument, ref Range);
                            }
                            else
                            {
                                // Every other entry is written as plain text into the cell at the
                                // same row and column offset used for pictures.
                                Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = Txt;
                            }

                        }
                    }
                }
            }
        }
        public void SetSubTableTextAddRow(int IndexTable, int IndexSubTable, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                // Rows go into the first table nested in cell (1,1) of the chosen outer table.
                Word.Table Table = aTables[IndexTable].Cell(1, 1).Tables[1];
                int iCountRow = aTable.Row.Count;
                if (iCountRow > 0)
                {
                    int iCountCol = aTable.Row[0].Col.Count;
                    for (int i = 1; i <= iCountRow; i++)
                    {
                        // Uses the same insert-before scheme as SetTableTextAddRow, applied to the
                        // nested table, so the pre-existing row at beginRow ends up last.
                        if (i != iCountRow)
                        {
                            object oRow = Table.Rows[beginRow + i - 1];
                            Table.Rows.Add(ref oRow);
                        }
                        for (int j = 1; j <= iCountCol; j++)
                        {
                            Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = aTable.Row[i - 1].Col[j - 1];
                        }
                    }
                    // Отображение линии между циклами при создании пикетажа
                    for(int index = 1; index <= iCountRow; index+=2)
                    {
                        // index runs 1, 3, 5 and so on, so a bottom border is drawn under the
                        // column-1 cell of every other written row, starting with beginRow. With
                        // beginRow 3 and 5 source rows, that is rows 3, 5 and 7.
                        Table.Cell(beginRow + index - 1, 1).Borders[Word.WdBorderType.wdBorderBottom].LineStyle = Word.WdLineStyle.wdLineStyleSingle;
                    }
                }
            } //else
        }

        public void SetSubTableTextAddRowEx(int IndexTable, int IndexRow, int IndexCol, int beginCol, int beginRow, ListTable aTable)
        {
            Word.Tables aTables = this.WordApp.ActiveDocument.Tables;
            int Count = aTables.Count;
            if (IndexTable > Count)
            {
                return;
            }
            // The nested table is the first one inside cell (IndexRow, IndexCol) of the outer
            // table. Cells are overwritten without inserting rows, so the nested table must
            // already have every row and column being written.
            Word.Table Table = aTables[IndexTable].Cell(IndexRow, IndexCol).Tables[1];
            int iCountRow = aTable.Row.Count;
            if (iCountRow > 0)
            {
                int iCountCol = aTable.Row[0].Col.Count;
                for (int i = 1; i <= iCountRow; i++)
                {
                    for (int j = 1; j <= iCountCol; j++)
                    {
                        Table.Cell(beginRow + i - 1, beginCol + j - 1).Range.Text = aTable.Row[i - 1].Col[j - 1];
                    }
                }
            }
        }

        //Установка верхнего индекса для строк таблицы с заданным шагом
        public void SetTableTextFontSuperscript(int IndexTable, int beginRow, int Step)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                Word.Table Table = aTables[IndexTable];
                int tCount = Table.Rows.Count;

                // Styles rows beginRow, beginRow + Step and so on, up to the table's last row;
                // with 10 rows, beginRow 2 and Step 3, that is rows 2, 5 and 8. Step must be at
                // least 1, since 0 leaves i unchanged and a negative step walks below row 1.
                for (int i = beginRow; i <= tCount; i += Step)
                {
                    // Formatting goes through WordApp.Selection, so the selection ends on the last
                    // styled row.
                    Table.Rows[i].Select();
                    WordApp.Selection.Font.Superscript = 1;
                    WordApp.Selection.Font.Italic = 1;
                }
            } //else
        }

        public void SetTableTextFontUnderline(int IndexTable, int beginRow, int Step, int Col)
        {
            Word.Tables aTables = WordApp.ActiveDocument.Tables;
            int CountTables = aTables.Count;
            if (IndexTable > CountTables)
                return;
            else
            {
                Word.Table Table = aTables[IndexTable];
                int tCount = Table.Rows.Count;

                for (int i = beginRow; i <= tCount; i += Step)
                {
                    // Only the cell in column Col of each stepped row is underlined, with the same
                    // Step rule as SetTableTextFontSuperscript, and the selection ends on the last
                    // such cell.
                    Table.Cell(i, Col).Select(); 
                    WordApp.Selection.Font.Underline = Word.WdUnderline.wdUnderlineSingle;  
                }
            } 
        }

        //Вставка номеров страниц
        public void InsertPageNumber(int aNumberPageFirst)
        {
            //Выбор раздела
            if (aNumberPageFirst != -1)
            {
                // A value of -1 skips all work; any other number becomes the starting page number.
                Word.Sections aSections;
                Word.Section aSection;
                Word.HeadersFooters aHeaders;
                Word.HeaderFooter aHeader;

                // The settings go to the first section of the current selection, so the cursor
                // position decides which section is numbered.
                aSections = this.WordApp.Selection.Sections;
                aSection = aSections[1];
                aHeaders = aSection.Headers;
                aHeader = aHeaders[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                aHeader.PageNumbers.NumberStyle = Word.WdPageNumberStyle.wdPageNumberStyleArabic;
                aHeader.PageNumbers.HeadingLevelForChapter = 0;
                aHeader.PageNumbers.IncludeChapterNumber = false;
                aHeader.PageNumbers.ChapterPageSeparator = Word.WdSeparatorType.wdSeparatorHyphen;
                // Numbering restarts at aNumberPageFirst in that section. For example, 5 makes the
                // section's first page show 5.
                aHeader.PageNumbers.RestartNumberingAtSection = true;
                aHeader.PageNumbers.StartingNumber = aNumberPageFirst;

                object Alignment = Word.WdPageNumberAlignment.wdAlignPageNumberRight;
                object FirstPage = true;
                Word.HeadersFooters aFooters;
                Word.HeaderFooter aFooter;
                aFooters = aSection.Footers;
                aFooter = aFooters[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary];
                // The page number itself is added to the primary footer, right-aligned, with
                // FirstPage true so that it also appears on the section's first page. The header
                // object above only serves to reach the numbering settings.
                aFooter.PageNumbers.Add(ref Alignment, ref FirstPage);
            }
        }
        //Печать 
        public void Print()
        {
            object oTrue = true;
            object oFalse = false;
            object oEmpty = "";
            object Range = Word.WdPrintOutRange.wdPrintAllDocument;//Диапазон печати
            object Item = Word.WdPrintOutItem.wdPrintDocumentContent; //Что печатать
            object oCopies = 1;//Число экземпляров
            object oPages = Word.WdPrintOutPages.wdPrintAllPages;
            // Prints one copy of the whole active document's content, all pages, to the printer
            // rather than to a file. The first argument true lets Word print in the background, so
            // the call can return before printing finishes.
            this.WordApp.ActiveDocument.PrintOutOld(ref oTrue, ref oTrue, ref Range, ref oEmpty, ref oEmpty, ref oEmpty, ref Item, ref oCopies, ref oEmpty, ref oPages, ref oFalse, ref oTrue, ref oEmpty, ref wdFalse);
        }
        //Выделение таблицы
        public void SelectTables(int Index)
        {
            // Selects the whole table with the given 1-based index in the active document.
            WordApp.ActiveDocument.Tables[Index].Select();
        }
        public void SelectRowsTables(int IndexTables, int IndexRows)
        {
            WordApp.ActiveDocument.Tables[IndexTables].Rows[IndexRows].Select();
            // Selects a single row, then blocks the thread for one second. CopyPasteRowsTables
            // extends this selection next.
            System.Threading.Thread.Sleep(1000);
        }
        public void SetCellText(int IndexTables, int IndexRows, int IndexCol, string TextCell)
        {
            // Addresses the cell through the row's Cells collection, so IndexCol counts cells
            // within that row. With merged cells in the row, this count differs from the column
            // position.
            WordApp.ActiveDocument.Tables[IndexTables].Rows[IndexRows].Cells[IndexCol].Range.Text = TextCell;
        }
        public void SelectCopy()
        {
            // Copies the current selection to the Windows clipboard, replacing its previous
            // content, then pauses one second.
            WordApp.Selection.Copy();
            System.Threading.Thread.Sleep(1000);
        }
        public void PasteTables()
        {
            // Pastes the clipboard content at the current selection, so whatever is selected at
            // that moment is replaced.
            WordApp.Selection.Paste();
        }
        public void TypeParagraph()
        {
            WordApp.Selection.TypeParagraph();
        }
        public void SetHeaderNumPages(Word.Application aWord)
        {
            object oFieldPage = Word.WdFieldType.wdFieldPage;
            object oFieldNumPages = Word.WdFieldType.wdFieldNumPages;
            object oPreserveFormatting = null;
            object bFalse = false;

            // Moves the active pane into the header of the current page, where the selection then
            // sits. A PAGE field, a slash and a NUMPAGES field are inserted there, which Word
            // renders as, for example, 3/10 on page 3 of 10.
            aWord.ActiveDocument.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;
            aWord.Selection.Fields.Add(aWord.Selection.Range, ref oFieldPage, ref oPreserveFormatting, ref bFalse);
            aWord.Selection.TypeText("/");
            aWord.Selection.Fields.Add(aWord.Selection.Range, ref oFieldNumPages, ref oPreserveFormatting, ref bFalse);
            aWord.Selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            // Switching back to the main document returns the selection to the body. Without this
            // step, later Selection calls would keep writing into the header.
            aWord.ActiveDocument.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekMainDocument;
        }
        public void SetList()
        {

        }
        //Запись текста в закладку: подчеркнутый, жирный, курсив
        public void SetBookMarkTextE(string aBookMark, string aText, bool aUnderline, bool aBold, bool aItalic)
        {
            object oBookMark = aBookMark;
            // The bookmark must exist in the active document. Its range is replaced by aText, and
            // the whole written text then gets the three font settings; for example, aBold true
            // with the other flags false gives bold text that is neither underlined nor italic.
            Word.Range aRange = WordApp.ActiveDocument.Bookmarks.Item(ref oBookMark).Range;
            aRange.Text = aText;
            aRange.Font.Underline = aUnderline ? Word.WdUnderline.wdUnderlineSingle : Word.WdUnderline.wdUnderlineNone;
            // Bold and Italic are integer properties in the Word interop types, so the flags are
            // mapped to 1 and 0.
            aRange.Font.Bold = aBold ? 1 : 0;
            aRange.Font.Italic = aItalic ? 1 : 0;
            // Запись текста удаляет закладку, ставим ее снова на записанный текст
            object oRange = aRange;
            WordApp.ActiveDocument.Bookmarks.Add(aBookMark, ref oRange);
        }
        //Установка флажка в поле формы с именем закладки
        public void SetBookMarkCheckE(string aBookMark, bool aValue)
        {
            object oBookMark = aBookMark;
            // Looks the name up in FormFields rather than Bookmarks, so it must name a check-box
            // form field. true checks the box and false clears it.
            WordApp.ActiveDocument.FormFields.Item(ref oBookMark).CheckBox.Value = aValue;
        }
        //Вставка рисунка из файла в закладку
        public void SetPictureFromFile(string aFileName, string aBookMark)
        {
            object oBookMark = aBookMark;
            object LinkToFile = false;
            object SaveWithDocument = true;
            // The bookmark range is both the object the picture is added to and the Range
            // argument, so the picture is placed at the bookmark. LinkToFile false with
            // SaveWithDocument true stores the picture inside the document.
            object Range = WordApp.ActiveDocument.Bookmarks.Item(ref oBookMark).Range;
            ((Word.Range)Range).InlineShapes.AddPicture(aFileName, ref LinkToFile, ref SaveWithDocument, ref Range);
        }
    }
}
