/*
 * Writes two parts of a DOCX document with the Novacode DocX library, using Times New Roman 11
 * throughout. DOCX_Titul2 inserts a seven-row, four-column table and fills rows 0 to 5 in a fixed
 * order, keeping its place in nTableRow: executor details, a signature and date row, a stamp
 * space, the approval section, a second signature and date row, and a second stamp space.
 * DOCX_PrintOglMP builds a contents list in a Header_NMP from the checked items of a
 * CheckedListBox, then adds the attachment documents of the first selected object, then hands the
 * list to DOCX_Header to render it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using kiCommonType;
using Novacode;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
    public partial class PrintObjKP
    {
        #region DOCX Передачи пакета МП

        /// <summary>
        /// Builds the executor and approval table from the fields of aTitul and inserts it into the
        /// document. The returned p is never assigned, so callers get null; the table reaches them
        /// only through the document itself.
        /// </summary>
        private Paragraph DOCX_Titul2(DocX document, Titul_NMP aTitul)
        {
            // Rows 0 to 5 receive content. Row 6 is left empty and is only shrunk in height below.
            int nDocRow = 7;                    //cnt-rows
            Paragraph p = null;

            int nTableRow;

            // Creates the table with four equal columns so that rows can be split into a left pair
            // and a right pair of merged cells.
            Table t = document.AddTable(nDocRow, 4);

            t.Alignment = Alignment.center;
            t.Design = TableDesign.TableGrid;
            t.AutoFit = AutoFit.Window;

            // All later row and cell edits go through t2, the table object returned by
            // InsertTable, not through t.
            Table t2 = document.InsertTable(t);
            for (int i = 0; i < nDocRow; i++)
            {
                // BreakAcrossPages set to false keeps each row, such as a signature row next to
                // its date, from being split across two pages.
                t2.Rows[i].BreakAcrossPages = false;
                // Each of the four columns gets the same width, and this is repeated for every row
                // because widths are set per cell.
                t2.Rows[i].Cells[0].Width = 170.07875061035156;
                t2.Rows[i].Cells[1].Width = 170.07875061035156;
                t2.Rows[i].Cells[2].Width = 170.07875061035156;
                t2.Rows[i].Cells[3].Width = 170.07875061035156;
            }

            // Gives the spare last row a very small height so that it takes up almost no space
            // below the last stamp row.
            t2.Rows[nDocRow - 1].Height = 3.7795276641845703;
            nTableRow = 0;

            // заголовок
            t2.Rows[nTableRow].MergeCellsEmpty(0, 3);
            // All of section 2 is written into one paragraph of the merged cell 0. Each Append
            // adds a run and formats only that run, and Environment.NewLine runs break the lines
            // inside the paragraph instead of starting new paragraphs.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append("2. Сведения об исполнителе землеустроительных работ:")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Alignment.left;
            // Every caption is followed by its value on the same line. The newline comes only
            // after the value, so the next caption starts on a fresh line.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append("Об индивидуальном предпринимателе:")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append("Фамилия, имя, отчество (отчество указывается при наличии) ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            // Filled-in values go through PB and are set italic and underlined. This sets them
            // apart from the plain captions before them.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_FIO))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);


            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("Идентификационный номер налогоплательщика ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_INN))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("Контактный телефон и почтовый адрес ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_ADRES))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(
                    "Номер квалификационного аттестата кадастрового инженера (если исполнителем является кадастровый инженер) ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_ATTESTAT))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            // Two newlines in a row leave a blank line between the individual-entrepreneur block
            // and the legal-entity block.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("О юридическом лице:")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("Полное наименование ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_NAME))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("Основной государственный регистрационный номер ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_OGRN))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append("Контактный телефон и почтовый адрес ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_URADRES))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(
                    @"Фамилия  и  инициалы  уполномоченного  представителя  юридического  лица, его  должность,  реквизиты доверенности (если представитель действует  по доверенности) ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_DOV))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append("Сведения о кадастровом инженере ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ISP_KI))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            // In the section 2 cell only the left edge has a drawn border. The top, bottom and
            // right edges are set to none.
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            nTableRow++;
            // The right pair of columns is merged and filled before the left pair, so Cells[2]
            // still points at the third column when it is used. The left pair is merged
            // afterwards.
            t2.Rows[nTableRow].MergeCellsEmpty(2, 3);

            t2.Rows[nTableRow].Cells[2].Paragraphs.First().Append(Environment.NewLine);
            // The date is put together from the day, month and year that Titul_NMP gives for
            // Date2, in the form «day» month year г. The newlines before and after it give the
            // centred text room above and below inside the cell.
            t2.Rows[nTableRow].Cells[2].Paragraphs.First()
                .Append(@"Дата «" + aTitul.GetDayFromDate(aTitul.Date2) + "»  " +
                        aTitul.GetMonthFromDate(aTitul.Date2) +
                        "  " + aTitul.GetYearFromDate(aTitul.Date2) + " г.")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            t2.Rows[nTableRow].Cells[2].Paragraphs.First().Append(Environment.NewLine);

            // The date cell has top, bottom and left borders and no right border, which closes it
            // off against the signature cell.
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[nTableRow].MergeCellsEmpty(0, 1);
            // The signature line puts ISP_PFIO between slashes after a blank line to sign on. A
            // null ISP_PFIO joins as an empty string, which leaves just "//".
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(@"Подпись ____________/" + aTitul.ISP_PFIO + "/")
                .Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Alignment.left;

            // The signature cell draws top, left and right borders and leaves the bottom open
            // toward the stamp row.
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            nTableRow++;
            t2.Rows[nTableRow].MergeCellsEmpty(0, 3);
            // This row spans all four columns and holds the caption for the executor's stamp. Its
            // fixed height further down leaves room for the stamp under the caption.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(@"Место для оттиска печати лица, составившего карту (план) объекта землеустройства")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Sets a fixed height so that the stamp area stays the same size whatever text the row
            // holds.
            t2.Rows[nTableRow].Height = 73.32283782958984;

            nTableRow++;
            // Section 3 uses the same single-paragraph layout as section 2, but here each value
            // starts on its own line below its caption.
            t2.Rows[nTableRow].MergeCellsEmpty(0, 3);
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append("3. Сведения о согласовании карты (плана) объекта землеустройства:")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Bold()
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(
                    @"Полное  наименование  органа  (организации),  с  которым   осуществляется согласование, фамилия и инициалы уполномоченного лица, его должность ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(PB(aTitul.ZAK_NAME))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(
                    @"Реквизиты  письма  (дата  и  номер,  если  согласование оформлено  в виде письма) ")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            // An empty ZAK_DOV is replaced by underscores so the field still shows as a blank to
            // fill in. A null value is not equal to string.Empty, so it goes to PB unchanged.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(PB(aTitul.ZAK_DOV == string.Empty ? "_______" : aTitul.ZAK_DOV))
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().UnderlineStyle(UnderlineStyle.singleLine)
                .Alignment = Alignment.left;
            t2.Rows[nTableRow].Cells[0].Paragraphs.First().Append(Environment.NewLine);

            // All four borders of the section 3 cell are set to none, so the section reads as
            // plain text between the bordered rows.
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));

            nTableRow++;
            // The layout repeats the first signature and date row, again merging the right pair
            // first. The date is taken from Date2 once more, so both date cells show the same
            // date.
            t2.Rows[nTableRow].MergeCellsEmpty(2, 3);

            t2.Rows[nTableRow].Cells[2].Paragraphs.First().Append(Environment.NewLine);
            t2.Rows[nTableRow].Cells[2].Paragraphs.First()
                .Append(@"Дата «" + aTitul.GetDayFromDate(aTitul.Date2) + "»  " +
                        aTitul.GetMonthFromDate(aTitul.Date2) +
                        "  " + aTitul.GetYearFromDate(aTitul.Date2) + " г.")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
            t2.Rows[nTableRow].Cells[2].Paragraphs.First().Append(Environment.NewLine);

            // Unlike the first date cell, this one has no top border, because the borderless
            // section 3 row above it has nothing to line up with. Only the bottom and left edges
            // are drawn.
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[2].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t2.Rows[nTableRow].Cells[2].VerticalAlignment = VerticalAlignment.Center;

            t2.Rows[nTableRow].MergeCellsEmpty(0, 1);
            // Signature line for the approving person, ZAK_PFIO, built the same way as the
            // executor's line.
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(@"Подпись ____________/" + aTitul.ZAK_PFIO + "/")
                .Font(new FontFamily("Times New Roman")).FontSize(11)
                .Alignment = Alignment.left;

            // Only the left and right edges are drawn here, so the cell stays open at top and
            // bottom.
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));

            t2.Rows[nTableRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            nTableRow++;
            t2.Rows[nTableRow].MergeCellsEmpty(0, 3);
            t2.Rows[nTableRow].Cells[0].Paragraphs.First()
                .Append(
                    @"Место  для  оттиска печати органа (организации), с которым осуществляется согласование")
                .Font(new FontFamily("Times New Roman")).FontSize(11).Italic().Alignment = Alignment.left;

            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Top,
                new Border(BorderStyle.Tcbs_single, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Bottom,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Right,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].SetBorder(TableCellBorderType.Left,
                new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
            t2.Rows[nTableRow].Cells[0].VerticalAlignment = VerticalAlignment.Center;
            // Uses the same fixed height as the executor's stamp row, so the two stamp areas match
            // in size.
            t2.Rows[nTableRow].Height = 73.32283782958984;

            // Leaves the counter at 6, the spare last row, which gets no content.
            nTableRow++;

            return p;
        }

        /// <summary>
        /// Builds the contents list (оглавление) and writes it through DOCX_Header. The first part
        /// lists the checked list-box items, and the second lists the attachment documents. It
        /// returns true whenever it finishes, and any exception from the calls inside passes to the
        /// caller.
        /// </summary>
        public bool DOCX_PrintOglMP(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb,
            OKSSostavKP _mp)
        {
            // Collects the rows of the contents list. Nothing is written to the document until
            // DOCX_Header is called at the end.
            Header_NMP aHeader = new Header_NMP();

            // j numbers the listed items. k carries the last number used, so the attachment
            // numbering continues from it.
            int i, j = 0, k = 0;
            string strTmp = string.Empty;
            bool bTest = false;

            if (_cb.CheckedIndices.Count > 0)
            {
                // i runs from 1 to the number of checked items, and each access uses i - 1.
                // CheckedIndices holds the checked positions in ascending order, so any checked
                // index 0 or 1 is met before the others.
                for (i = 1; i <= _cb.CheckedIndices.Count; i++)
                {
                    j++;
                    k++;

                    if (bTest)
                    {
                        aHeader.HeaderList.AddRow(new[]
                        {
                            j.ToString(),
                            _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                            (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0')
                        });
                    }
                    else
                    {
                        // The list items at indices 0 and 1 are never listed, and every listed row
                        // is numbered j, its position among the listed items. For
                        // example, with indices 0, 1, 4 and 6 checked, index 4 is numbered 1 and
                        // index 6 is numbered 2. Numbering starts at 1 whether or not index 0 or 1
                        // is checked.
                        if (_cb.CheckedIndices[i - 1] != 0 & _cb.CheckedIndices[i - 1] != 1)
                        {
                            // Each row holds the running number, the item text, and the item's
                            // list position plus one, left-padded with zeros to five digits. For
                            // example, index 4 gives "00005".
                            aHeader.HeaderList.AddRow(new[]
                            {
                                j.ToString(),
                                _cb.Items[_cb.CheckedIndices[i - 1]].ToString(),
                                (_cb.CheckedIndices[i - 1] + 1).ToString().PadLeft(5, '0')
                            });

                            // k follows the last number written, so the attachment numbering
                            // continues from it. Skipped indices 0 and 1 raise j and k at the top
                            // of the loop, and the else branch below takes that back.
                            k = j;
                        }
                        else
                        {
                            j--;
                            k--;
                        }
                    }
                }
            }

            ALLDocInfoItem[] dListNEW;
            // Only the first selected object is used, for both the document list and the name
            // below. An empty arrObjSel throws IndexOutOfRangeException here.
            dListNEW = arrObjSel[0].FileParent.GetDocList(); // список документов объекта

            // добавим приложения
            aHeader.HeaderList.AddRow(new[] { "", "Приложения:", "" });


            // A row with no number and no page value comes before the attachments and acts as
            // their subheading.
            foreach (ALLDocInfoItem doc in dListNEW)
            {
                if (doc.doInMPlan)
                {
                    // Only documents marked with doInMPlan are listed, numbered on from k with "-"
                    // in the third column. For example, with indices 0, 1, 4 and 6 checked, k is 2
                    // here, so the first two marked documents become 3 and 4. With nothing checked
                    // they start at 1.
                    k++;
                    aHeader.HeaderList.AddRow(new[] { k.ToString(), doc.GetDocInfoOgl(), "-" });
                }
            }

            // The page field is left empty. The object's kpDescription becomes the name shown with
            // the list.
            aHeader.N_Page = "";
            aHeader.NameObj = arrObjSel[0].kpDescription;

            // Writes the collected rows into the document through DOCX_Header.
            DOCX_Header(document, aHeader);

            return true;
        }

        #endregion
    }
}
