/*
 * Writes parts of a boundary plan into a Novacode DocX document: an extra title sheet listing
 * customers, the contents table ("Содержание") with page references, and the list of input
 * documents. Each Print method gathers data from the parent file of arrObjSel[0] into a holder
 * object (Titul_NMP, Header_NMP or InputData_NMP), then hands it to a DOCX_ method that appends
 * paragraphs or a table at the end of the document. The output order therefore follows the order
 * in which callers invoke these methods. The contents table ties each row to pages through
 * bookmarks named _TOREF$BEG$ plus a five-digit code and _TOREF$END$ plus the same code, and marks
 * its own span under code 00002. Every Print method reads arrObjSel[0], so an empty array throws
 * IndexOutOfRangeException.
 */
using System;
using System.Drawing;
using System.Linq;
using kiCommonType;
using norviVo;
using Novacode;
using System.Windows.Forms;







namespace norviVo
{
    //Класс всех выходных форм для межевого плана
    
    public partial class PrintDOCXParcel8
    {
        // ТИТУЛЬНЫЙ ЛИСТ

        //главный класс для печати титульного листа в  Word
        public bool DOCX_PrintTitulDOP(DocX document, ALLObjectInfoItem[] arrObjSel, ZUSostavMP _mp, int counts)
        {
            // Builds the customer list from every subject linked to the parent file of the first
            // selected object, puts it in FIO_KI, and passes the holder to DOCX_TitulDOP.
            Titul_NMP titul = new Titul_NMP();
            bool result = false;

            ALLLinkFileSubject[] sub = ALLLinkFileSubject.GetList(arrObjSel[0].FileParent);
            string sub_str = string.Empty;

            foreach (var elem in sub)
            {
                // Each subject is followed by Environment.NewLine, so two subjects become two
                // lines with a trailing break; with no linked subjects FIO_KI stays empty and the
                // three paragraphs are still inserted.
                sub_str += elem.Subject.ToString() + Environment.NewLine;
            }
            titul.FIO_KI = sub_str;

            DOCX_TitulDOP(document, titul);
           
            // Returns true whenever the method completes; failures reach the caller only as
            // exceptions.
            result = true;
            return result;
        }

        //Дополнительный титульный лист
        public void DOCX_TitulDOP(DocX document, Titul_NMP aTitul)
        {
            // Appends three paragraphs in order: a centered bold heading, a left label, then the
            // customer text; each chain formats the paragraph that InsertParagraph returns, and
            // the final assignment sets that paragraph's alignment.
            document.InsertParagraph("Дополнительный лист к титульному листу")
           .Font(new System.Drawing.FontFamily("Times New Roman"))
           .FontSize(12)
           .Bold().Alignment = Alignment.center;
            document.InsertParagraph("Сведения о заказчиках:")
           .Font(new System.Drawing.FontFamily("Times New Roman"))
           .FontSize(12)
           .Alignment = Alignment.left;
            // Customer text goes through PB and is set at 10 points, smaller than the 12-point
            // heading and label above it.
            document.InsertParagraph(PB(aTitul.FIO_KI))
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(10)
           .Alignment = Alignment.left;
        }
        // ---- Оглавление -----

        // главный класс ведомости
        //2013-09-05 выводим небольшие кадвные планы для уточнения местоположения
        //2012-10-10 добавил печать "Приложения" в ведомость
       // 2014-08-05 нумерация исходных данных с 201 №
        public bool DOCX_PrintOgl(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp)
        {
            // Builds contents rows from the checked list entries and from the file's documents,
            // then renders them with DOCX_Header; every row has three columns: running number,
            // title, and a code that DOCX_Header uses to name page bookmarks.
            Header_NMP header = new Header_NMP();
            int count = 0;
            bool result = false;

            string types = string.Empty;

            if (_cb.CheckedIndices.Count > 0)
            {
                // i starts at 1, so CheckedIndices[i - 1] walks the checked entries in collection
                // order; count is raised first and lowered again for entries that get no row,
                // which keeps the numbering free of gaps.
                for (int i = 1; i <= _cb.CheckedIndices.Count; i++)
                {
                    count++;
                   // When GetMenuType returns false every checked entry gets a row; otherwise
                   // entries at indices 0 and 1 are left out.
                   if (!GetMenuType()) //2016-03-22 сделана галочка "Печатать все" если меню работает в режиме "невидимое меню"
                    {
                        //2016-02-17 т.к. Новый чертеж теперь будет не из титульного а из контекстного меню. - инф. блок быдет в списске печати
                        string[] row = {count.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(), 
                                               (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0')}; // обрезка 
                        // The code is the list index plus one, padded to five digits: checked
                        // index 12 gives "00013", which DOCX_Header turns into references to
                        // _TOREF$BEG$00013 and _TOREF$END$00013.
                        header.HeaderList.AddRow(row);
                    }
                    else
                    {
                        // Indices 0 and 1 undo the increment made above. Example: checking entries
                        // 0, 3 and 5 yields rows numbered 1 and 2, with codes "00004" and "00006".
                        if (_cb.CheckedIndices[i - 1] == 0) //2016-02-08 если дежурный план это устарело:)) //"Дежурный план" нумеруется последней
                        {
                            count--;
                        }
                        else if (_cb.CheckedIndices[i - 1] == 1) //2016-02-08 если дежурный план - устарело
                        {
                            count--;
                        }

                        // Uses the same two indices as the decrement above, so a skipped entry
                        // both loses its row and leaves count unchanged.
                        if (!(_cb.CheckedIndices[i - 1] == 0 | _cb.CheckedIndices[i - 1] == 1)) //2016-02-08 если дежурный план то не выводим в ведомость
                        {
                            string[] row = { count.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(), 
                                               (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0')}; // обрезка 
                            header.HeaderList.AddRow(row);
                        }
                    }

                }
            }
            // Приложения - 2012-10-10
            ALLDocInfoItem[] dlist = arrObjSel[0].FileParent.GetDocList();
         
            // The separator row is added even when nothing is checked or no documents follow; its
            // code " " is shorter than five characters, so DOCX_Header leaves that page cell
            // blank.
            header.HeaderList.AddRow(new string[] { " ", "Приложения:", " " });

            foreach (ALLDocInfoItem item in dlist)
            {
                // A document is listed only when _mp.Other is set and the document has doInMPlan;
                // its number continues from count, so after two section rows the first document is
                // numbered 3.
                if (_mp.Other)
                {
                    if (item.doInMPlan) //  2014-06-26 если данных нет в межевом плана (хранятся всегда) но имеют галочку doInMPlan
                    {
                            count++;
                            // The code "-" is one character, so DOCX_Header writes a blank page
                            // cell for each document row instead of bookmark references.
                            header.HeaderList.AddRow(new string[] { count.ToString(), item.GetDocInfoOgl(), "-" });
                    }
                        
                }
            }
            header.N_Page = "2";

            // результат работы
            DOCX_Header(document, header);
            // Returns true once DOCX_Header has inserted the table.
            result = true;
            return result;
        }

        //ВЕДОМОСТЬ НА ЧЕРТЕЖИ ПЛАНОВ
        public void DOCX_Header(DocX document, Header_NMP aHeader)
        {
            // Four fixed rows (title, "Содержание", column captions, column numbers) precede one
            // row per HeaderList entry, so 7 entries make an 11-row, 5-column table; column 0
            // holds the number, columns 1–3 are merged for the title, and column 4 holds page
            // references.
            int numcols = 4 + aHeader.HeaderList.Row.Count;
            //Вставка основной таблицы
            Table t = document.AddTable(numcols, 5);
   
                // Alignment, design and autofit are set on the table built by AddTable before
                // InsertTable places it at the end of the document.
                t.Alignment = Alignment.right;
                t.Design = TableDesign.TableNormal;//новый стиль - применим , когда закончим вставку 
                t.AutoFit = AutoFit.ColumnWidth;//новый стиль - применим , когда закончим вставку 
            

            // вставка таблицы
            Table table = document.InsertTable(t);

            // Every row is kept from splitting across pages; the loop bound equals the row count
            // the table was created with.
            for (int num = 0; num < numcols; num++) // строки не разрываются между страницами
            {
                table.Rows[num].BreakAcrossPages = false;
            }


            //Строка 1
            table.Rows[0].MergeCellsEmpty(0, 4);

            // добавление текста - устанавливем шрифт и обрамление ячейки
            table.Rows[0].Cells[0].Paragraphs.First().Append("МЕЖЕВОЙ ПЛАН")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
           .FontSize(12)
           .Bold()
            .Alignment = Alignment.center;
                        // The title cell opens bookmark _TOREF$BEG$00002, and the last data row
                        // closes it with _TOREF$END$00002, so a contents row with code "00002"
                        // refers to this table's own pages.
                        table.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00002");
            // Row 0 gets right, left and top borders; the line under it comes from the top border
            // that row 1 sets on its own cell.
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[0].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // высота строки
            table.Rows[0].Height = 35.5275612f; //высота
            table.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            //Строка 2
            table.Rows[1].MergeCellsEmpty(0, 4);
            table.Rows[1].Cells[0].Paragraphs.First().Append("Содержание")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
           .FontSize(12)
           .Bold()
            .Alignment = Alignment.center;
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[1].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // высота строки
            table.Rows[1].Height = 35.5275612f; //высота
            table.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;


            //Строка 3
            var row = 2;
            // In this row and in every row below, cell 4 is filled before cells 1–3 are merged,
            // and cells 1 and 0 come after the merge; keep this order when adding columns.
            table.Rows[row].Cells[4].Paragraphs.First().Append("Номера листов")
          .Font(new System.Drawing.FontFamily("Times New Roman"))
          .FontSize(10)
          .Bold()
          .Alignment = Alignment.center;
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            // The three widths (75.5905533, 491.338593, 113.385834) repeat in every row and must
            // change together to keep the columns lined up.
            table.Rows[row].Cells[4].Width = 113.385834f;//ширина колонки

            table.Rows[row].MergeCellsEmpty(1, 3);
            table.Rows[row].Cells[1].Paragraphs.First().Append("Разделы межевого плана")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[row].Cells[1].Width = 491.338593f;//ширина колонки

            table.Rows[row].Cells[0].Paragraphs.First().Append("№п/п")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[row].Cells[0].Width = 75.5905533f;//ширина колонки

           //Строка 4 - нумерация колонок
           row++;
            // The column-numbering row labels column 0, the merged title and the page column as 1,
            // 2 and 3, written in the same cell order as the caption row.
            table.Rows[row].Cells[4].Paragraphs.First().Append("3")
           .Font(new System.Drawing.FontFamily("Times New Roman"))
          .FontSize(10)
          .Bold()
          .Alignment = Alignment.center;
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[row].Cells[4].Width = 113.385834f;//ширина колонки

            table.Rows[row].MergeCellsEmpty(1, 3);
            table.Rows[row].Cells[1].Paragraphs.First().Append("2")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[row].Cells[1].Width = 491.338593f;//ширина колонки

            table.Rows[row].Cells[0].Paragraphs.First().Append("1")
            .Font(new System.Drawing.FontFamily("Times New Roman"))
            .FontSize(10)
            .Bold()
            .Alignment = Alignment.center;
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            table.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            table.Rows[row].Cells[0].Width = 75.5905533f;//ширина колонки


            //список остальных листов/////////////////////////////////////


            //Перебираем в цикле строку таблицы

            bool is3pagebookmarkend = false; //есть ли закладка в конце на этой странице
            // Each HeaderList entry fills one data row; is3pagebookmarkend becomes true only after
            // a "00013" row, so a later "00014" row can refer back to the 00013 start page.
            for (int i = 0; i < aHeader.HeaderList.Row.Count; i++) //строки счет идет с нуля 
            {
                 // row was 3 after the numbering row and is raised before use, so the first entry
                 // lands in table row 4.
                 row ++;

                             //167z-2 тут был очень странный косяк почему то сноска начинается с 13-й страницы, а не с 
                             //2-й. В результате выводилась не правильно. Решил проблему присваивания четкого номера 
                             //2-й странице того что на 13-й странице. 
                             if (aHeader.HeaderList.Row[i].Col[2].Length > 4)  //не пустые строки
                             {
                                 // Only codes longer than four characters get page references; the
                                 // separator " " and document rows "-" fall through to a blank
                                 // cell. Code "00001" is written as the literal 1 instead of a
                                 // bookmark reference.
                                 if (aHeader.HeaderList.Row[i].Col[2] == "00001")
                                 {
                                     table.Rows[row].Cells[4].Paragraphs.First().Append("1"); //так как титульного листа нет указываем страницу руками
                                 }
                                 else if (aHeader.HeaderList.Row[i].Col[2] == "00013")
                                 {
                                     // Code 00013 gets a start–end pair like other codes but also
                                     // sets the flag read by the 00014 branch.
                                     is3pagebookmarkend = true; //есть ли закладка в конце на этой странице
                                     table.Rows[row].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[i].Col[2]); //если это не титульник то вычленяем номера страниц 
                                     table.Rows[row].Cells[4].Paragraphs.First().Append("-");
                                     table.Rows[row].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[i].Col[2]);
                                 }
                                 else if (aHeader.HeaderList.Row[i].Col[2] == "00014")
                                 {
                                     // After a 00013 row, code 00014 shows the 00013 start page
                                     // followed by ", стр.2"; without that row only ", стр.2" is
                                     // written.
                                     if (is3pagebookmarkend)
                                     {
                                         table.Rows[row].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$00013");
                                         table.Rows[row].Cells[4].Paragraphs.First().Append(", стр.2");
                                     }
                                     else
                                     {
                                         table.Rows[row].Cells[4].Paragraphs.First().Append(", стр.2");
                                     }
                                 }
                                 else
                                 {
                                     // Any other code gets references to _TOREF$BEG$ and
                                     // _TOREF$END$ plus the code, joined by a dash, following the
                                     // same naming scheme as the 00002 pair set in row 0.
                                     table.Rows[row].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$BEG$" + aHeader.HeaderList.Row[i].Col[2]); //если это не титульник то вычленяем номера страниц 
                                     table.Rows[row].Cells[4].Paragraphs.First().Append("-");
                                     table.Rows[row].Cells[4].Paragraphs.First().AppendPageNumberBookmark("_TOREF$END$" + aHeader.HeaderList.Row[i].Col[2]);
                                 }
                             }
                             else
                             {
                                 table.Rows[row].Cells[4].Paragraphs.First().Append(" ");
                             }

                             // Font, size, italics and alignment are applied to the paragraph
                             // after the branch above has appended its content.
                             table.Rows[row].Cells[4].Paragraphs.First().Font(new System.Drawing.FontFamily("Times New Roman"))
                          .FontSize(10)
                          .Italic()
                          .Alignment = Alignment.left;
                             table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                             // Only the last data row carries _TOREF$END$00002, closing the range
                             // opened in the title cell, so the table's own page span covers every
                             // data row.
                             if (i == aHeader.HeaderList.Row.Count - 1)
                             {
                                 table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                                 table.Rows[row].Cells[4].Paragraphs.First().AppendBookmark("_TOREF$END$00002");
                             }
                             else table.Rows[row].Cells[4].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

                             table.Rows[row].Cells[4].VerticalAlignment = VerticalAlignment.Center;
                             table.Rows[row].Cells[4].Width = 113.385834f;//ширина колонки


                             table.Rows[row].MergeCellsEmpty(1, 3);
                             // Title text goes through PB before it is appended to the merged
                             // cell.
                             table.Rows[row].Cells[1].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[i].Col[1]))
                            .Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(10)
                            .Italic()
                            .Alignment = Alignment.left;
                             table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             if (i == aHeader.HeaderList.Row.Count - 1)
                                 table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             else
                                 table.Rows[row].Cells[1].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[1].VerticalAlignment = VerticalAlignment.Center;
                             table.Rows[row].Cells[1].Width = 491.338593f;//ширина колонки

                             // Row numbers also go through PB; cells 1 and 0 get the same borders,
                             // alignment and widths as the caption rows above.
                             table.Rows[row].Cells[0].Paragraphs.First().Append(PB(aHeader.HeaderList.Row[i].Col[0])) //так как аццкий word не поддерживает дексодирование русских слов в таблицах перекодируем
                            .Font(new System.Drawing.FontFamily("Times New Roman"))
                            .FontSize(10)
                            .Italic()
                            .Alignment = Alignment.left;
                             table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             if (i == aHeader.HeaderList.Row.Count - 1)
                                 table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             else
                                 table.Rows[row].Cells[0].SetBorder(Novacode.TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
                             table.Rows[row].Cells[0].VerticalAlignment = VerticalAlignment.Center;
                             table.Rows[row].Cells[0].Width = 75.5905533f;//ширина колонки
            }
        }
        /// <summary>
        /// Turns every document flagged doInclude into a six-column row and draws the list with
        /// DOCX_InputData. The bool result is boxed and then cast to T, so T = bool succeeds, and a
        /// T that a boxed bool can't convert to throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintInputData<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavMP _mp, string FistPageNum
            , bool markbeg, bool markend, DateTime dateend)
        {
            bool result = false;
            InputData_NMP inputdata = new InputData_NMP();

            //вносим данные из таблицы в Словарь, после чего по этому словарю строим ведомость
            // IsIncluded - флаг включения в ведомость файлов
            ALLDocInfoItem[] dlist = arrObjSel[0].FileParent.GetDocList();
            // docNo counts only included documents, so the numbers run 1..n even when excluded
            // documents sit between them.
            int docNo = 0;
           
            dictVidDoc dickVidDocId = new dictVidDoc();   

            foreach (ALLDocInfoItem item in dlist)
            {
                if (item.doInclude)
                {
                    docNo++;


                    //Вставляем док
                    var nameObs = "-";
                    // The document kind is the first value of the dictVidDoc record for doDocId;
                    // an id with no record leaves "-".
                    alvaVel.recRecord rec = dickVidDocId.GetRecById(item.doDocId);
                    if (rec != null)
                        nameObs = rec.Value[0];

                    // The six columns are the running number, the kind name, GetDocFullDate,
                    // GetDocFullNum, doDocName and GetDocInfoDop, and each passes through RT.
                    string[] row3 = { RT(docNo.ToString()), RT(nameObs), RT(item.GetDocFullDate()), RT(item.GetDocFullNum()), RT(item.doDocName), RT(item.GetDocInfoDop()) };
                    inputdata.DocList8.AddRow(row3);
                }
            }
          
            // With no included documents a single row of six dashes is added, so the list always
            // has at least one row.
            if (inputdata.DocList8.Row.Count == 0) inputdata.DocList8.AddRow(new string[] { "-", "-", "-", "-", "-", "-" }); //2013-10-07 что б не было пусто

            // FistPageNum is already a string; calling ToString on a null value throws
            // NullReferenceException here.
            inputdata.N_Page = FistPageNum.ToString();

            // markbeg, markend and dateend are passed unchanged to DOCX_InputData, which draws the
            // list from inputdata.
            DOCX_InputData(document, inputdata, markbeg, markend, dateend);            //рисуем ведомость по создавнному словарю

            result = true;
            // Casting through object boxes the bool, which lets the compiler accept a conversion
            // to an unconstrained T; the check happens at run time.
            return (T)(object)result;
        }

     
        
    }
}
