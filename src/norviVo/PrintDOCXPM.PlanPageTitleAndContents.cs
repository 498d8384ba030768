/*
 * Lays out three kinds of pages for a land-plot survey project (проект межевания) as DocX tables:
 * a plan sheet with a picture, a scale label and a legend; a title sheet filled from the selected
 * objects and their parent file; and a contents page. Each page's main table is created detached
 * with AddTable and placed with InsertTable, and widths and text are then set on the placed table.
 * SetDataCell is the shared row writer for the title and contents pages. It merges a cell range,
 * writes Times New Roman text and borders, and returns the paragraph. Both of those pages end with
 * a tiny zero-spacing paragraph after the table.
 */
using System;
using System.Linq;
using Novacode;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using BorderStyle = Novacode.BorderStyle;
namespace norviVo
{
    public partial class PrintDOCXPM
    {
        /// <summary>
        /// Appends a five-row plan sheet. Row 0 holds the project title, row 1 the "Проектный план"
        /// caption, row 2 the picture from imagefilename with its scale, row 3 a nested legend
        /// table and row 4 a thin empty row.
        /// </summary>
        public void DOCX_GeoBuildingPlan_NMP3(DocX document, int papersize, string aPictureDirectoryName, string imagefilename, string n_page, string page, string scale, string dir, string fname, UslObozPM UO, bool prStr, int count, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
        {
            // index is the main table's row count. The width loop and the short last row (index -
            // 1) both depend on it, so adding a row means changing this value and the content code
            // together.
            int index = 5;
            Table t = document.AddTable(index, 3);

            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;

            t.AutoFit = AutoFit.ColumnWidth;

            Table t1 = document.InsertTable(t);
            // papersize picks one of four width sets (0 to 3); any other value matches no branch
            // and leaves the widths as created. Rows are later merged into one cell, so the sets
            // differ mainly in total width: size 0 gives 75.59 + 302.36 + 321.26 ≈ 699.21, and
            // size 1 gives 90.71 + 2 × 491.34 ≈ 1073.39.
            for (int i = 0; i < index; i++)
            {
                // Keeping each row on one page stops the picture row and the legend row from being
                // split between pages.
                t1.Rows[i].BreakAcrossPages = false;
                if (papersize == 0)
                {
                    t1.Rows[i].Cells[0].Width = 75.59055328369141;
                    t1.Rows[i].Cells[1].Width = 302.3622131347656;
                    t1.Rows[i].Cells[2].Width = 321.2598571777344;
                }

                if (papersize == 1)
                {
                    t1.Rows[i].Cells[0].Width = 90.70866394042969;
                    t1.Rows[i].Cells[1].Width = 491.3385925292969;
                    t1.Rows[i].Cells[2].Width = 491.3385925292969;
                }

                if (papersize == 2)
                {
                    t1.Rows[i].Cells[0].Width = 94.48818969726562;
                    t1.Rows[i].Cells[1].Width = 453.5433349609375;
                    t1.Rows[i].Cells[2].Width = 453.5433349609375;
                }

                if (papersize == 3)
                {
                    t1.Rows[i].Cells[0].Width = 94.48818969726562;
                    t1.Rows[i].Cells[1].Width = 718.1102294921875;
                    t1.Rows[i].Cells[2].Width = 718.1102294921875;
                }
            }
            // The last row is never merged and gets no text and no borders; only this small height
            // is set on it.
            t1.Rows[index - 1].Height = 3.7795276641845703;
            // ОБЕИД ЯЧЕЙКИ В ШАПКЕ
            t1.Rows[0].MergeCellsEmpty(0, 2);
            // After the merge of columns 0 to 2 the row has a single cell at index 0, which is why
            // every write below uses Cells[0]. Rows 0 to 3 all get four single black borders,
            // centred vertical alignment and SetMargin.
            t1.Rows[0].Cells[0].Paragraphs.First().Append("ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[0].Cells[0]);

            t1.Rows[1].MergeCellsEmpty(0, 2);
            t1.Rows[1].Cells[0].Paragraphs.First().Append("Проектный план").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[1].Cells[0]);

            t1.Rows[2].MergeCellsEmpty(0, 2);
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // Row 2 is bordered like the others but has no text before the picture is added.
            t1.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

			//Add the image to the document.
            Novacode.Image image = document.AddImage(imagefilename);
			//Create a picture inside the image.
            Novacode.Picture porig = image.CreatePicture();
            //обычное	
            SetMargin(t1.Rows[2].Cells[0]);
            // The run of spaces, the picture and the scale text all go into the same first
            // paragraph, so the image and its label are centred together; with scale "500" the
            // label reads "Масштаб 1:500".
            t1.Rows[2].Cells[0].Paragraphs.First().Append("      ").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;
            t1.Rows[2].Cells[0].Paragraphs.First().AppendPicture(porig);
            t1.Rows[2].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale + "").Font(new FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.center;

            t1.Rows[3].MergeCellsEmpty(0, 2);
            t1.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[3].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            SetMargin(t1.Rows[3].Cells[0]);

            //table for uslov
            //добавляем таблицу условных обозначений и вписываем там текст
            Table t2 = document.AddTable(17, 2);
            // The legend table is built detached and inserted before the first paragraph of row
            // 3's cell, so it sits above that cell's own empty paragraph.
            t2.Alignment = Alignment.left;
            t2.Design = TableDesign.TableNormal;
            t2.AutoFit = AutoFit.ColumnWidth;

            //вставка таблицы внутрь четвертой строки главной таблицы
            Table t3 = t1.Rows[3].Cells[0].Paragraphs.First().InsertTableBeforeSelf(t2);
            // All 17 legend rows get fixed widths of 132.28 and 536.69 (≈ 668.98 together) and a
            // fixed height, whatever papersize is.
            for (int i = 0; i < 17; i++)
            {
                t3.Rows[i].BreakAcrossPages = false;
                t3.Rows[i].Cells[0].Width = 132.283462524414;
                t3.Rows[i].Cells[1].Width = 536.692932128906;
                t3.Rows[i].Height = 13.22834682464600;
            }
            // ОБЕИД ЯЧЕЙКИ В ШАПКЕ
            t3.Rows[0].MergeCellsEmpty(0, 1);
            // When prUO is false, the legend heading goes into the merged row 0 and
            // UO.GetTableUslOboz fills t3. When it is true, only a reference to another sheet with
            // a blank "_____" number is written, and the other 16 rows stay empty.
            if (!prUO)
            {
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
                UO.GetTableUslOboz(t3);
            }
            else
                t3.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;

        }

        /// <summary>
        /// Writes one cell of a row in a single call: optional merge, styled text, chosen borders,
        /// optional row height, vertical alignment and an optional header-row flag.
        /// </summary>
        public Paragraph SetDataCell(Table t1, int index, int first, int last, int cell, bool top, bool bottom, bool left, bool right, double height, VerticalAlignment vert, Alignment horz, double size, bool bold, bool underline, bool italic, string text, bool repeat)
        {
            // A merge happens only for a real range. After MergeCellsEmpty(first, last) the merged
            // cell sits at index first, and every caller here passes cell equal to first.
            if (first != last)
                t1.Rows[index].MergeCellsEmpty(first, last);

            // The text is appended to the cell's first paragraph, so a second call on the same
            // cell adds to what is already there instead of replacing it.
            var p = t1.Rows[index].Cells[cell].Paragraphs.First().Append(text).Font(new FontFamily("Times New Roman")).FontSize(size);
            if (bold)
                p = p.Bold();
            if (underline)
                p = p.UnderlineStyle(UnderlineStyle.singleLine);
            if (italic)
                p = p.Italic();

            p.Alignment = horz;
            // Only the flagged sides get a single black border. Rows written with top false
            // therefore read as a continuation of the box of the row above.
            if (right)
                t1.Rows[index].Cells[cell].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            if (left)
                t1.Rows[index].Cells[cell].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            if (top)
                t1.Rows[index].Cells[cell].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            if (bottom)
                t1.Rows[index].Cells[cell].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            // height is a multiplier of 37.7953: 1 gives about 37.8 and 0.5 about 18.9, while 0 or
            // a negative value keeps the row's automatic height.
            if (height > 0)
                t1.Rows[index].Height = 37.79527664184570 * height;
            t1.Rows[index].Cells[cell].VerticalAlignment = vert;
            // The flag applies to the whole row, not just the cell. Word repeats header rows at
            // the top of each page a table spans, and the contents page relies on this for rows 0
            // and 1.
            if (repeat)
            {
                t1.Rows[index].TableHeader = true;
            }
            // Returning the paragraph lets a caller add more text to it later, as PrintTitulPM
            // does through allcount.
            return p;
        }
        /// <summary>
        /// Same as the full overload, with the row never marked as a header.
        /// </summary>
        public Paragraph SetDataCell(Table t1, int index, int first, int last, int cell, bool top, bool bottom, bool left, bool right, double height, VerticalAlignment vert, Alignment horz, double size, bool bold, bool underline, bool italic, string text)
        {
            return SetDataCell(t1, index,  first, last, cell,  top, bottom, left, right, height, vert, horz, size, bold, underline, italic, text, false);
        }
    
        /// <summary>
        /// An empty string becomes a single space; null and any other value are returned unchanged.
        /// </summary>
        public string PB(string val) { if (val == string.Empty) return " "; else return val; }
        /// <summary>
        /// Like PB, but an empty string becomes "-".
        /// </summary>
        public string PBP(string val) { if (val == string.Empty) return "-"; else return val; }
        /// <summary>
        /// Collects title values in MyTitul from the selected objects, their parent file, the
        /// customer and agent subjects and the executor, then writes them into a 26-row,
        /// three-column table. All file-level data comes from arrObjSel[0].FileParent.
        /// </summary>
        public void PrintTitulPM(DocX document, ALLObjectInfoItem[] arrObjSel, ZUSostavPM _mp, int counts, itUserItem exec, out Paragraph allcount)
        {
            Titul_NMP MyTitul = new Titul_NMP();
            // This value is overwritten near the end with counts plus the pages of attached
            // documents.
            MyTitul.COUNT_PAGE = counts.ToString();

            // arrObjSel[0] is read without a length check, so an empty array throws
            // IndexOutOfRangeException here.
            string cadn = arrObjSel[0].zuVellenixlNumber;
            string cadnall = string.Empty;
            string pre = string.Empty;
            // Produces a comma-separated list of every selected vellenixl number, for example "A,
            // B, C" for three items, with no trailing separator.
            for (int i = 1; i <=  arrObjSel.Length; i++)
            {
                cadnall = cadnall + pre + arrObjSel[i - 1].zuVellenixlNumber;
                pre = ", ";
            }

            string cadntgt = arrObjSel.Length.ToString();
            string cadnprev = string.Empty;
            string adrprev = "";

            // Every object of the parent file is tested against the previous-number lists of all
            // selected items.
            var list = arrObjSel[0].FileParent.GetObjectList(true);

            cadnprev = "";
            pre = "";
            // An object counts as a predecessor when its trimmed vellenixl number equals a trimmed
            // entry in any selected item's previous-number list. Matches build up "A, B" lists of
            // both numbers and addresses.
            foreach (ALLObjectInfoItem ob in list)
            {
                string l = ob.zuVellenixlNumber;
                string a = ob.zuAddressView;
                // prt is reset for each object, so an object that matches several entries is still
                // added only once.
                bool prt = false;
                for (int i = 0; i < arrObjSel.Length; i++)
                {
                    string[] tt = arrObjSel[i].zuPrevNumbers.ToArray();
                    foreach (string pr in tt)
                    {
                        // Only spaces are trimmed from both ends, so " 12 " matches "12"; tabs and
                        // other characters are compared as they are.
                        if (pr.TrimEnd(' ').TrimStart(' ') == l.TrimEnd(' ').TrimStart(' '))
                            prt = true;
                    }
                }
                if (prt)
                {
                    cadnprev = cadnprev + pre + l;
                    adrprev = adrprev + pre + a;
                    pre = ", ";
                }
                else
                {
                    // With target code "16", a non-matching object replaces cadnprev with its own
                    // number, and pre is not reset. For the list P1 (match), Q (no match), P2
                    // (match) the value goes "P1", then "Q", then "Q, P2". adrprev is never
                    // replaced here.
                    if (arrObjSel[0].FileParent.flTargetCode == "16")
                        cadnprev = l;
                }
            }

            // For an Added or Change operation, the collected predecessor addresses are replaced
            // by the first selected item's own address.
            if (arrObjSel[0].zuOperation == ALLZUOperation.Added || arrObjSel[0].zuOperation == ALLZUOperation.Change)
            {
                adrprev = arrObjSel[0].zuAddressView;
            }
            ALLObjPartInfoItem[] plist = arrObjSel[0].GetPartList();
            string strOut = string.Empty;
            foreach (ALLObjPartInfoItem p in plist)
            {
                strOut = strOut + p.partNumberRecord + ", ";
            }
            // Part numbers 1 and 2 build "1, 2, "; trimming spaces and then commas leaves "1, 2".
            // With no parts the string stays empty.
            strOut = strOut.TrimEnd(' ').TrimEnd(',');

            // ZADACHA is printed as item 1, the source plot numbers. TARGET is the number of
            // selected items and is printed as item 2.
            MyTitul.ZADACHA = cadnprev;
            MyTitul.TARGET = cadntgt;

            int cos = arrObjSel[0].FileParent.dpFileCustomerType;
            string tCustomer = "";
            string pCustomer = "";

            // Customer type 1 takes the individual's title and signature names. Any other type
            // takes the legal-entity title and leaves pCustomer empty.
            if (cos == 1)
            {
                tCustomer = (itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId)).descTitulFiz;
                pCustomer = (itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId)).descPodpisFiz;
            }
            else
            {
                tCustomer = (itSubjectItem.GetSubject(arrObjSel[0].FileParent.flCustomerId)).descTitulUr;
            }

            MyTitul.FIO_ZAK = tCustomer;

            string tAgent = string.Empty;
            string pAgent = string.Empty;
            // An agent is used only when its id is above zero. Its signature name, if not empty,
            // replaces the customer's in NAME_PRED, so a legal customer with no agent ends up with
            // an empty name and the line prints as "____________//".
            if (arrObjSel[0].FileParent.flAgentCustomerId > 0)
            {
                tAgent = (itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId)).descTitulFiz;
                pAgent = (itSubjectItem.GetSubject(arrObjSel[0].FileParent.flAgentCustomerId)).descPodpisFiz;
            }
            MyTitul.NAME_PRED = pAgent.Length == 0 ? pCustomer : pAgent;

            int dov = NullConvertorMS.DBToInt(arrObjSel[0].FileParent.flDovId);
            string dovinfo = string.Empty;

            // The suffix is added only when DBToInt returns something other than int.MinValue.
            if (dov != int.MinValue)
            {
                // Any exception from the document lookup is swallowed. Because the append runs
                // only after the lookup and the property read succeed, NAME_PRED then keeps its
                // value without the suffix.
                try
                {
                    dovinfo = " по доверенности " + ALLDocInfoItem.GetDoc(arrObjSel[0].FileParent, dov).dpFillDovName;
                    MyTitul.NAME_PRED = MyTitul.NAME_PRED + dovinfo;
                }
                catch
                {

                }
            }

            // The executor's name and signature name use exec.Id alone; attestat, phone and
            // address also pass exec.ParentSubject. ADRES joins the address and the email with ",
            // ".
            MyTitul.FIO_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
            MyTitul.ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
            MyTitul.TELEFON = arrObjSel[0].FileParent.GetKITelefon(exec.Id, exec.ParentSubject);
            MyTitul.ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
            MyTitul.FIO_KI_P = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            MyTitul.SOCR_NAME_PRED = arrObjSel[0].FileParent.GetKISokrUrName(exec.ParentSubject);

            MyTitul.Date1 = DateTime.Now; MyTitul.Date2 = DateTime.Now; MyTitul.Date3 = DateTime.Now;
            MyTitul.REG_NOM = arrObjSel[0].FileParent.flNum;

            // Pages of documents flagged doInMPlan are counted only when _mp.Other is true. With
            // counts 12 and two such documents of 3 and 2 pages COUNT_PAGE becomes "17"; when
            // Other is false it stays "12".
            int countnewdoc = 0;
            ALLDocInfoItem[] ai = arrObjSel[0].FileParent.GetDocList();
            foreach (ALLDocInfoItem d in ai)
            {
                if (_mp.Other)
                {
                    if (d.doInMPlan)
                    {
                        countnewdoc = countnewdoc + d.doPages;
                    }
                }
            }

            MyTitul.COUNT_PAGE = (counts + countnewdoc).ToString();

            Paragraph po = null;
            Table t1 = document.AddTable(26, 3);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;

            t1.AutoFit = AutoFit.ColumnWidth;

            Table t11 = document.InsertTable(t1);
            // Column 0 is twice as wide as each of the other two (340.16 against 170.08), about
            // 680.31 in total.
            for (int i = 0; i < 26; i++)
            {
                t11.Rows[i].Cells[0].Width = 340.157501220703;
                t11.Rows[i].Cells[1].Width = 170.0787506103520;
                t11.Rows[i].Cells[2].Width = 170.0787506103520;
            }
            int line = 0;
            // Row 0 writes only into the unmerged third cell, with top, left and right borders.
            // Its paragraph goes out through allcount so text can be appended to the "___" line
            // after this method returns.
            allcount = 
                SetDataCell(t11, line, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center,  Alignment.right, 11, false, false, false, "Всего листов ___" );

            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Титульный лист");
            
            //записываем текст по пунктам
            line++;
            // Numbered item headings are bold and justified. The value rows under them use height
            // 1 and centred text.
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.both, 11, true, false, false, "1. Кадастровый номер земельного участка или земельных участков, из которого (которых) осуществляется выдел земельных участков в счет земельной доли или земельных долей (далее - измененные земельные участки):");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.center, 11, false, false, false, MyTitul.ZADACHA);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.both, 11, true, false, false, "2. Количество земельных участков, которые выделяются в счет земельной доли или земельных долей (далее - образуемые земельные участки):"); 
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.center, 11, false, false, false, MyTitul.TARGET);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.both, 11, true, false, false, "3. Сведения о заказчике работ по подготовке проекта межевания: ");
            line++;
            // The customer name is underlined and bottom-aligned. The next row's 7-point caption
            // has no top border, so name and caption read as one field.
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Bottom, Alignment.center, 11, false, true, false, MyTitul.FIO_ZAK);
            line++;
            SetDataCell(t11, line, 0, 2, 0, false, false, true, true, 0, VerticalAlignment.Top, Alignment.center, 7, false, false, false, "(фамилия, имя, отчество (при наличии отчества) физического лица, полное наименование юридического лица, органа местного самоуправления)");
            line++;
            // In each signature row the date goes first into merged cells 1 and 2, then the
            // signature into the unmerged cell 0; both use height 1.
            SetDataCell(t11, line, 1, 2, 1, true, false, true, true, 1, VerticalAlignment.Center, Alignment.right, 11, false, false, false, "Дата «    »                         г.");
            SetDataCell(t11, line, 0, 0, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Подпись ____________/" + MyTitul.NAME_PRED + "/");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.left, 11, false, false, true, "Место для оттиска печати заказчика кадастровых работ");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "4. Сведения о кадастровом инженере:");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Фамилия, имя, отчество (при наличии отчества): " + MyTitul.FIO_KI);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "№ квалификационного аттестата кадастрового инженера: " + MyTitul.ATTESTAT);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Контактный телефон: " + MyTitul.TELEFON);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером: " + MyTitul.ADRES);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Сокращенное  наименование  юридического лица,  если кадастровый  инженер является  работником юридического лица: " + MyTitul.SOCR_NAME_PRED);
            line++;
            SetDataCell(t11, line, 1, 2, 1, true, false, true, true, 1, VerticalAlignment.Center, Alignment.right, 11, false, false, false, "Дата «    »                         г.");
            SetDataCell(t11, line, 0, 0, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Подпись ____________/" + MyTitul.FIO_KI_P + "/");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 1, VerticalAlignment.Center, Alignment.left, 11, false, false, true, "Место для оттиска печати кадастрового инженера");
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, true, false, false, "5. Проект межевания земельных участков утвержден:");
            line++;
            // Rows 21 to 24 have no top borders and keep only the outer lines. The half-height
            // blank rows frame the approval text, which is printed only when pmCheck is set.
            SetDataCell(t11, line, 0, 2, 0, false, false, true, true, 0.5, VerticalAlignment.Top, Alignment.center, 7, false, false,false, " ");
            line++;
            SetDataCell(t11, line, 0, 2, 0, false, false, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, arrObjSel[0].pmCheck ? arrObjSel[0].pmDop : string.Empty);
            line++;
            SetDataCell(t11, line, 0, 2, 0, false, false, true, true, 0.5, VerticalAlignment.Top, Alignment.center, 7, false, false, false, " ");
            line++;
            // Here the date cell keeps only its right border and the signature cell only its left,
            // so no inner lines appear. The next row closes the box with the only bottom border on
            // the sheet.
            SetDataCell(t11, line, 1, 2, 1, false, false, false, true, 1, VerticalAlignment.Center, Alignment.right, 11, false, false, false, "Дата «    »                         г.");
            SetDataCell(t11, line, 0, 0, 0, false, false, true, false, 1, VerticalAlignment.Center, Alignment.left, 11, false, false, false, "Подпись ____________/                                     /");
            line++;
            SetDataCell(t11, line, 0, 2, 0, false, true, true, true, 1, VerticalAlignment.Top, Alignment.center, 11, false, false, false, " ");

            // A 1-point paragraph with zero spacing and zero line spacing follows the table, so
            // later content starts after it while adding almost no height.
            po = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            po.LineSpacing = 0.0f;
            po.SetLineSpacing(LineSpacingType.Line, 0.0f);
        }

        /// <summary>
        /// Builds the contents page from the checked list items, a "Приложения:" separator row and
        /// then the parent file's documents flagged doInMPlan, all under one running number.
        /// </summary>
        public void PrintOglPM(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, ZUSostavPM _mp, int[] _lw)
        {
            Header_NMP IMAGE2_header = new Header_NMP();
            int n = 0;

            if (_cb.CheckedIndices.Count > 0)
            {
                // Checked items are listed in CheckedIndices order. Each row holds the running
                // number, the item text and a blank sheet-number cell.
                for (int i = 1; i <= _cb.CheckedIndices.Count; i++)
                {
                    n++;
                    string[] strli = new string[] { n.ToString(), _cb.Items[_cb.CheckedIndices[i - 1]].ToString(), " " };
                    IMAGE2_header.HeaderList.AddRow(strli);
                }
            }

            ALLDocInfoItem[] ai = arrObjSel[0].FileParent.GetDocList();

            // The separator row has an empty number, so numbering continues across it. Two checked
            // items and one flagged document are numbered 1, 2, then 3 after "Приложения:".
            IMAGE2_header.HeaderList.AddRow(new string[] { "", "Приложения:", "" });

            foreach (ALLDocInfoItem d in ai)
            {
				if (d.doInMPlan)
				{
					n++;
					// Document rows show "-" in the sheet-number column.
					IMAGE2_header.HeaderList.AddRow(new string[] { n.ToString(), d.GetDocInfoOgl(), "-" });
				}
            }
            
            IMAGE2_header.N_Page = "";


            Paragraph po = null;
            // The four extra rows are the two title rows, the column captions and the
            // column-number row. The loop over HeaderList fills the rest, so the row count and the
            // content stay in step.
            Table t1 = document.AddTable(IMAGE2_header.HeaderList.Row.Count + 4, 3);
            t1.Alignment = Alignment.right;
            t1.Design = TableDesign.TableNormal;

            t1.AutoFit = AutoFit.ColumnWidth;

            Table t11 = document.InsertTable(t1);

            for (int i = 0; i < IMAGE2_header.HeaderList.Row.Count + 4; i++)
            {
                // Two 75.59 number columns sit on either side of a 529.13 middle column, about
                // 680.31 in total, the same as the title sheet.
                t11.Rows[i].Cells[0].Width = 75.5905532836914;
                t11.Rows[i].Cells[1].Width = 529.133850097656;
                t11.Rows[i].Cells[2].Width = 75.5905532836914;
            }
            
            int line = 0;
            // repeat marks rows 0 and 1 as header rows, so the title and "Содержание" repeat when
            // the contents run onto more pages. The caption and number rows 2 and 3 are not marked
            // and appear only once.
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "ПРОЕКТ МЕЖЕВАНИЯ ЗЕМЕЛЬНЫХ УЧАСТКОВ", true);
            line++;
            SetDataCell(t11, line, 0, 2, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 14, true, false, false, "Содержание", true);

            line++;
            SetDataCell(t11, line, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "№ п/п");
            SetDataCell(t11, line, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Разделы проекта межевания");
            SetDataCell(t11, line, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, true, false, false, "Номера листов");
            line++;
            SetDataCell(t11, line, 0, 0, 0, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "1");
            SetDataCell(t11, line, 1, 1, 1, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "2");
            SetDataCell(t11, line, 2, 2, 2, true, false, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, "3");
            // Every entry row gets all four borders, and only the middle column is left-aligned.
            foreach (ColTable c in IMAGE2_header.HeaderList.Row)
            {
                line++;
                SetDataCell(t11, line, 0, 0, 0, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, c.Col[0]);
                SetDataCell(t11, line, 1, 1, 1, true, true, true, true, 0, VerticalAlignment.Center, Alignment.left, 11, false, false, false, c.Col[1]);
                SetDataCell(t11, line, 2, 2, 2, true, true, true, true, 0, VerticalAlignment.Center, Alignment.center, 11, false, false, false, c.Col[2]); 
            }

            // The same near-zero-height paragraph as on the title page follows the contents table.
            po = document.InsertParagraph(" ").Font(new FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);
            po.LineSpacing = 0.0f;
            po.SetLineSpacing(LineSpacingType.Line, 0.0f);

        }
   }
}
