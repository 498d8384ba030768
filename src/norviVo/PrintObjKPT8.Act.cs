/*
 * Builds a boundary-agreement act as one six-column DocX table. DOCX_Act lays out title rows, a
 * sheet-count row and two header rows. It then walks each selected object's contours and segments,
 * collects the distinct neighbour numbers, owner texts and court references for each segment, and
 * turns each segment that has a neighbour number into a numbered entry. The entries are written
 * only after the whole walk, two rows each, through AddAct2Section, and the table ends with a
 * signature row and its caption. The helpers only write into rows that already exist at the index
 * they are given, so DOCX_Act's row counter r must advance in step with its InsertRow6 calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Novacode;
namespace norviVo
{
    public partial class PrintObjKPT8
    {
        /// <summary>
        /// Fills the two existing rows index and index+1 with one act entry. Columns 0–2 carry the
        /// same text in both rows and are then merged vertically, while columns 3–5 take separate
        /// first-row and second-row values (kn1/kn2, own1/own2, sud1/sud2). If index+1 is not yet a
        /// row of t1, the Rows lookup throws.
        /// </summary>
        public void AddAct2Section(Table t1, int index, string num, string name, string spor,
            string kn1, string kn2, string own1, string own2, string sud1, string sud2, Alignment alignment)
        {

            // Column 0 is always centred, whatever is passed in alignment; the parameter only
            // affects columns 1–5.
            t1.Rows[index].Cells[0].Paragraphs.First().Append(num)
                 .Font(new FontFamily("Times New Roman"))
                   .FontSize(10)
                   .Alignment = Alignment.center;
            // Only the right, left and top borders are set on each cell. The top border of the
            // following row, or of the signature row in DOCX_Act, supplies the line under the last
            // entry.
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[1].Paragraphs.First().Append(name)
               .Font(new FontFamily("Times New Roman"))
                 .FontSize(10)
                 .Alignment = alignment;
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(spor)
                                    .Font(new FontFamily("Times New Roman"))
                                      .FontSize(10)
                                      .Alignment = alignment;
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[3].Paragraphs.First().Append(kn1)
                                     .Font(new FontFamily("Times New Roman"))
                                       .FontSize(10)
                                       .Alignment = alignment;
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[4].Paragraphs.First().Append(own1)
                                      .Font(new FontFamily("Times New Roman"))
                                        .FontSize(10)
                                        .Alignment = alignment;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(sud1)
                                      .Font(new FontFamily("Times New Roman"))
                                        .FontSize(10)
                                        .Alignment = alignment;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // The second row repeats num, name and spor, so columns 0–2 hold the same text in both
            // rows before the merge below joins them.
            t1.Rows[index + 1].Cells[0].Paragraphs.First().Append(num)
               .Font(new FontFamily("Times New Roman"))
                 .FontSize(10)
                 .Alignment = Alignment.center;
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[1].Paragraphs.First().Append(name)
              .Font(new FontFamily("Times New Roman"))
                .FontSize(10)
                .Alignment = alignment;
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[2].Paragraphs.First().Append(spor)
                                    .Font(new FontFamily("Times New Roman"))
                                      .FontSize(10)
                                      .Alignment = alignment;
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            // From here the second row takes its own values: kn2, own2 and sud2 stay in separate
            // cells from their first-row counterparts and are not merged.
            t1.Rows[index + 1].Cells[3].Paragraphs.First().Append(kn2)
                                     .Font(new FontFamily("Times New Roman"))
                                       .FontSize(10)
                                       .Alignment = alignment;
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[4].Paragraphs.First().Append(own2)
                                      .Font(new FontFamily("Times New Roman"))
                                        .FontSize(10)
                                        .Alignment = alignment;
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index + 1].Cells[5].Paragraphs.First().Append(sud2)
                                      .Font(new FontFamily("Times New Roman"))
                                        .FontSize(10)
                                        .Alignment = alignment;
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index + 1].Cells[5].VerticalAlignment = VerticalAlignment.Center;

            // The merges run after both rows are filled and cover only columns 0–2. Each entry
            // therefore shows one number, one point range and one agreement mark spanning two
            // rows, next to two rows of neighbour details.
            t1.MergeCellsInColumn(0, index, index + 1);
            t1.MergeCellsInColumn(1, index, index + 1);
            t1.MergeCellsInColumn(2, index, index + 1);

        }

        /// <summary>
        /// Fills row index as the sheet-count line. Columns 0–3 get a single space and no borders,
        /// so only the last two cells appear boxed. The alignment argument only reaches the blank
        /// cells 1–3, because text5 is always centred and text6 is always right-aligned.
        /// </summary>
        public void AddActSectionP(Table t1, int index, string text5, string text6, Alignment alignment)
        {

            t1.Rows[index].Cells[0].Paragraphs.First().Append(" ")
                 .Font(new FontFamily("Times New Roman"))
                   .FontSize(10)
                   .Alignment = Alignment.center;
            t1.Rows[index].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[1].Paragraphs.First().Append(" ")
               .Font(new FontFamily("Times New Roman"))
                 .FontSize(10)
                 .Alignment = alignment;
            t1.Rows[index].Cells[1].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[2].Paragraphs.First().Append(" ")
                                    .Font(new FontFamily("Times New Roman"))
                                      .FontSize(10)
                                      .Alignment = alignment;
            t1.Rows[index].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[3].Paragraphs.First().Append(" ")
                                     .Font(new FontFamily("Times New Roman"))
                                       .FontSize(10)
                                       .Alignment = alignment;
            t1.Rows[index].Cells[3].VerticalAlignment = VerticalAlignment.Center;

            // Unlike the rest of the table, which uses Times New Roman 10 or 11, these two cells
            // use Calibri 11.
            t1.Rows[index].Cells[4].Paragraphs.First().Append(text5)
                                      .Font(new FontFamily("Calibri"))
                                        .FontSize(11)
                                        .Alignment = Alignment.center;
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[4].VerticalAlignment = VerticalAlignment.Center;

            t1.Rows[index].Cells[5].Paragraphs.First().Append(text6)
                                      .Font(new FontFamily("Calibri"))
                                        .FontSize(11)
                                        .Alignment = Alignment.right;
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Right,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Left,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].SetBorder(TableCellBorderType.Top,
               new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[index].Cells[5].VerticalAlignment = VerticalAlignment.Center;

        }


        /// <summary>
        /// Public entry point: builds the act in document and returns DOCX_Act's result cast to T.
        /// </summary>
        public T DOCX_PrintAct<T>(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel)
        {
            object obj = this.DOCX_Act(document, arrObjSel);
            // DOCX_Act returns null. Casting null to a reference or nullable type gives null, but
            // for a non-nullable value type, unboxing null throws NullReferenceException. T must
            // therefore be a reference or nullable type.
            return (T)obj;
        }

        /// <summary>
        /// Builds the whole act as one six-column table inserted into the document; the returned
        /// paragraph is never assigned, so the result is always null. arrObjSel must hold at least
        /// one item, because the vellenixl block is read from the first element.
        /// </summary>
        private Paragraph DOCX_Act(DocX document, kiCommonType.ALLObjectInfoItem[] arrObjSel)
        {
            Paragraph paragraph1 = (Paragraph)null;
            // The table starts with a single row. That row is the only one that receives explicit
            // column widths below, and every later row is added by InsertRow6.
            Table t = document.AddTable(1, 6);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.Window;

            // All later edits go through t1, the table object returned by InsertTable, not through
            // the template t.
            Table t1 = document.InsertTable(t);
            // The loop body runs once, for row 0 only. The six widths add up to about 680.3, and
            // they are set on the first row alone.
            for (int index = 0; index < 1; ++index)
            {
                t1.Rows[index].Cells[0].Width = 43.464569091796875;
                t1.Rows[index].Cells[1].Width = 88.81889343261719;
                t1.Rows[index].Cells[2].Width = 92.59842681884766;
                t1.Rows[index].Cells[3].Width = 130.39370727539062;
                t1.Rows[index].Cells[4].Width = 151.1811065673828;
                t1.Rows[index].Cells[5].Width = 173.8582763671875;
            }
            // r is the index of the row being filled. Each block below adds one to r alongside one
            // InsertRow6 call. Row 1 is the title, rows 2–3 the subtitle, row 4 the block number,
            // row 5 its caption, row 6 a spacer, row 7 the sheet count, row 8 the column headings
            // and row 9 the column numbers.
            int r = 1;
            InsertRow6(t1);
            // After MergeCellsEmpty spans the row, the text is written into cell 0 only.
            t1.Rows[r].MergeCellsEmpty(0, 5);
            t1.Rows[r].Cells[0].Paragraphs.First().Append("АКТ")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            t1.Rows[r].Cells[0].Paragraphs.First().Append("СОГЛАСОВАНИЯ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ ЗЕМЕЛЬНЫХ УЧАСТКОВ")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            t1.Rows[r].Cells[0].Paragraphs.First().Append("ПРИ ВЫПОЛНЕНИИ КОМПЛЕКСНЫХ КАДАСТРОВЫХ РАБОТ")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            // Only the first selected object's vellenixl block is printed in the heading, even
            // when the selection covers several objects.
            t1.Rows[r].Cells[0].Paragraphs.First().Append(arrObjSel[0].zuVellenixlBlock)
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            // Caption describing the number printed on the row above; it uses the same font size
            // and centring as the heading rows.
            t1.Rows[r].Cells[0].Paragraphs.First().Append("(номер кадастрового квартала (номера смежных кадастровых кварталов), являющегося(являющихся) территорией, на которой выполняются комплексные кадастровые работы)")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            // The top border on this caption row draws the line under the vellenixl block number
            // printed on the row above.
            t1.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top,
              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            // A single space keeps this spacer row from being empty, separating the heading block
            // from the sheet-count row.
            t1.Rows[r].Cells[0].Paragraphs.First().Append(" ")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.center;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            r = r + 1;
            InsertRow6(t1);
            // Row 7: the sheet count and sheet number go into the two bordered cells at the right.
            AddActSectionP(t1, r, "Всего листов ___", "Лист 1", Alignment.center);
            r = r + 1;
            InsertRow6(t1);
            // Row 8 holds the six column headings. Row 9 below numbers the columns 1 to 6 in the
            // same layout.
            AddActSection(t1, r, "№ п/п", "Обозначение характерной точки или части границы", "Отметка о согласовании (согласовано/спорное)", "Кадастровые номера или обозначения смежных земельных участков", "Сведения о лице, представившем возражения", "Реквизиты вступившего в законную силу судебного акта", Alignment.center);
            r = r + 1;
            InsertRow6(t1);
            AddActSection(t1, r, "1", "2", "3", "4", "5", "6", Alignment.center);

            // Counts the entries actually produced, not segments. The first accepted segment gets
            // "1", and a skipped segment does not use up a number.
            int number = 0;

            // Entries are collected here first and written to the table only after every object
            // has been walked. No data rows are inserted during the walk.
            List<kiCommonType.ActKPTItem> KPT_List = new List<kiCommonType.ActKPTItem>();

            // Entries follow the order of arrObjSel, then contour order, then segment order, and
            // numbering continues across objects.
            foreach (kiCommonType.ALLObjectInfoItem objInfo in arrObjSel)
            {
                // Contours are looked up by the object's Id, the object-type tag and the object's
                // own vellenixl number.
                kiCommonType.geomContourItem[] arrContEZ = kiCommonType.geomContourItem.GetContourList(objInfo.Id,
                    kiCommonType.geomContourTypeObject.ALLObjectInfoItem, objInfo.zuVellenixlNumber);


                foreach (kiCommonType.geomContourItem geomCont in arrContEZ)
                {

                    kiCommonType.geomSegmentItem[] arrSegmEZ = geomCont.Segments;
                    foreach (kiCommonType.geomSegmentItem segm in arrSegmEZ)
                    {
                        // Neighbour records for a segment are looked up by the object's FileParent
                        // and the segment's segId.
                        kiCommonType.ALLSmegZUInfoItem[] arrSmegZU = kiCommonType.ALLSmegZUInfoItem.GetList(objInfo.FileParent,
                            segm.segId, kiCommonType.ALLSmegZUParentType.ALLObjectInfoItem);


                        // These accumulators are reset for each segment, so no neighbour data
                        // carries over from one segment to the next.
                        string vozr1 = string.Empty;
                        string vozr2 = string.Empty;
                        string kn = string.Empty;
                        List<String> kn1 = new List<string>();
                        List<String> own1 = new List<string>();
                        List<String> sud1 = new List<string>();
                        foreach (kiCommonType.ALLSmegZUInfoItem smeg in arrSmegZU)
                        {
                            // Court references are de-duplicated by exact text and keep first-seen
                            // order. Null or empty references are skipped.
                            string sud = smeg.smegSudDoc;
                            if (!String.IsNullOrEmpty(sud))
                            {
                                if (!sud1.Contains(sud)) sud1.Add(sud);
                            }
                            // One owner block per neighbour: dopOwner and smegRigth each end with
                            // ';' and a line break, followed by smegDocVozr and the address with
                            // no separator between them. The literal separators make the block
                            // non-empty, so each neighbour adds a block unless an identical one is
                            // already listed.
                            string owner = smeg.dopOwner + ";" + Environment.NewLine + smeg.smegRigth + ";" + Environment.NewLine +
                                smeg.smegDocVozr + smeg.OwnerAdresActKPT;
                            if (!String.IsNullOrEmpty(owner))
                            {
                                if (!own1.Contains(owner)) own1.Add(owner);
                            }
                            // Neighbour numbers are de-duplicated the same way, so two neighbour
                            // records with the same smegKn give one line.
                            string knumber = smeg.smegKn;
                            if (!String.IsNullOrEmpty(knumber))
                            {
                                if (!kn1.Contains(knumber)) kn1.Add(knumber);
                            }

                        }
                        // Example: kn1 = ["A", "B"] builds "A$B$". After the trim and replace
                        // below, that becomes "A", a line break, then "B".
                        foreach (String sss in kn1)
                            kn = kn + sss + "$";
                        foreach (String sss in own1)
                            vozr2 = vozr2 + sss + "$";
                        foreach (String sss in sud1)
                            vozr1 = vozr1 + sss + "$";
                        // Items are first joined with '$' and then the separator is swapped for
                        // line breaks, so any '$' inside a court reference or owner text is also
                        // turned into a break, and trailing '$' characters belonging to the last
                        // item are removed by TrimEnd. Court references and owner blocks are
                        // separated by a blank line, vellenixl numbers by a single line break.
                        vozr1 = vozr1.TrimEnd('$').Replace("$", Environment.NewLine + Environment.NewLine);
                        vozr2 = vozr2.TrimEnd('$').Replace("$", Environment.NewLine + Environment.NewLine);
                        kn = kn.TrimEnd('$').Replace("$", Environment.NewLine);
                        // The owner/objection text is kept only for segments not marked agreed;
                        // for agreed segments column 5 is printed empty even when neighbours
                        // supplied owner data.
                        if (segm.segAgree == kiCommonType.geomSegmentAgreeInfo.saAgreed) { vozr2 = string.Empty; }
                        // Only segments with at least one non-empty neighbouring vellenixl number
                        // produce an act entry, so the running number counts printed entries, not
                        // segments; a segment whose neighbours all lack a number is dropped
                        // entirely.
                        if ((!String.IsNullOrEmpty(kn)))
                        {
                            number = number + 1;
                            // The entry stores the running number, the segment's start and end
                            // point names, whether segAgree equals Segment_Согласован, the joined
                            // neighbour numbers, the object's vellenixl number, the owner and
                            // court texts, and two empty strings.
                            kiCommonType.ActKPTItem ActI = new kiCommonType.ActKPTItem(
                                number.ToString(), segm.BegNum, segm.EndNum, (segm.segAgree == kiCommonType.geomSegmentAgreeInfo.Segment_Согласован),
                                kn, objInfo.zuVellenixlNumber, vozr2, String.Empty, vozr1, String.Empty);
                            KPT_List.Add(ActI);
                        }
                    }

                }

            }
            // Each entry takes two new rows. r is moved to the first of them, AddAct2Section fills
            // r and r+1, and r is then advanced so that it points at the second row.
            foreach (kiCommonType.ActKPTItem ActI in KPT_List)
            {
                // Before the first entry r is 9, so the first entry fills rows 10–11 and the
                // second fills rows 12–13.
                r = r + 1;
                InsertRow6(t1);
                InsertRow6(t1);
                AddAct2Section(t1, r, ActI.Num, ActI.Name1 + "-" + ActI.Name2, ActI.Metka, ActI.KN1,
                        ActI.KN2, ActI.Vozr1, ActI.Vozr2, ActI.Sud1, ActI.Sud2, Alignment.left);
                r = r + 1;
            }
            // The signature row lands at index 10 + 2n for n entries. With no entries it is row
            // 10; with two entries it is row 14.
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            // The spacing and underscores in this text make room for the signature and the name;
            // the caption row below labels them.
            t1.Rows[r].Cells[0].Paragraphs.First().Append("Председатель согласительной комиссии:                         _________           _____________________")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.left;
            // This top border closes off the last entry row, or the column-number row when there
            // are no entries.
            t1.Rows[r].Cells[0].SetBorder(TableCellBorderType.Top,
              new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t1.Rows[r].Height = 75.5905532836914;
            // Bottom alignment puts the chairman line on the lower edge of this taller row,
            // leaving blank space above it.
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Bottom;
            r = r + 1;
            InsertRow6(t1);
            t1.Rows[r].MergeCellsEmpty(0, 5);
            // This caption relies on the same run of spaces as the line above, so its labels sit
            // under the blanks there. Changing either string's spacing moves them out of line.
            t1.Rows[r].Cells[0].Paragraphs.First().Append("                                                                              м.п.           (подпись)              (фамилия, инициалы)")
              .Font(new FontFamily("Times New Roman"))
                .FontSize(11)
                .Alignment = Alignment.left;
            t1.Rows[r].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            // paragraph1 is still null here, since nothing after its declaration assigns it.
            return paragraph1;
        }
    }
}
