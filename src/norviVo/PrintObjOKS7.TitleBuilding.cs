/*
 * Builds a bordered title block in a DocX document as one 17-row, 4-column table, filled from a
 * Titul_NMP object. The single method creates and inserts the table, then steps a row counter from
 * 1 upward. In each row it merges the row, writes into Cells[0] a bold or plain Russian caption
 * followed by an underlined value from Titul_NMP, and sets borders, vertical centring and
 * sometimes a fixed height. The contract number and date are put together as strings, with blank
 * fallbacks, before their row is written. A tiny paragraph is inserted after the table, and the
 * method returns null.
 */
using System;


using System.Linq;



using Novacode;

using kiCommonType;



namespace norviVo

{
    public partial class PrintObjOKS7

    {



		#region Титул

        /// <summary>
        /// Fills rows 1 to 16 in a fixed order. Inserting or removing a block means shifting every
        /// later index, and the last index used must stay below the 17 rows the table is created
        /// with. The document is changed in place by InsertTable and InsertParagraph, so call this
        /// where the title block belongs in the document's flow.
        /// </summary>
        private Paragraph DOCX_TitulBuilding(DocX document, Titul_NMP aTitul)

        {

            // Never reassigned, so the method returns null; its effect is the changed document,
            // not this value.
            Paragraph aresult = null;

            // AddTable only builds a detached 17-row, 4-column table; nothing appears in the
            // document until InsertTable. Its rows are indexes 0 to 16, and the content blocks
            // below use 1 through 16.
            var t = document.AddTable(17, 4);

            // Right alignment, the TableNormal design and ColumnWidth autofit are set on the
            // detached table before insertion, so they are already in place when it goes into the
            // document.
            t.Alignment = Alignment.right;

            t.Design = TableDesign.TableNormal;

            t.AutoFit = AutoFit.ColumnWidth;

            // All later edits go through the table returned by InsertTable, which is the one now
            // in the document, rather than through t.
            var table = document.InsertTable(t);



            // Gives each of rows 0 to 15 the same four widths, alternating the two values, so one
            // row totals 2 × 151.18 + 2 × 188.98 ≈ 680.31 in the units that Width uses.
            for (int i = 0; i < 16; i++)

            {

                table.Rows[i].Cells[0].Width = 151.18110656738280;

                table.Rows[i].Cells[1].Width = 188.97637939453125;

                table.Rows[i].Cells[2].Width = 151.18110656738280;

                table.Rows[i].Cells[3].Width = 188.97637939453125;

            }

            // Row 0 gets widths but no content, so the first visible block starts at index 1;
            // every later block advances nindex by exactly one before it touches its row.
            int nindex = 1;



            {

              // Every block follows the same pattern: merge columns 0 to 3 with MergeCellsEmpty,
              // then set text, borders and alignment only through Cells[0].
              table.Rows[nindex].MergeCellsEmpty(0, 3);

                // In DocX, the Font, FontSize, Bold and UnderlineStyle calls chained after Append
                // style only the text that Append just added. This is how one paragraph mixes a
                // bold heading, an underlined value and a small caption. Alignment belongs to the
                // whole paragraph, so the last assignment in a cell wins; here all three set
                // centre.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("ТЕХНИЧЕСКИЙ ПЛАН")

                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;

                    // Each new System.Drawing.FontFamily("Times New Roman") needs that font
                    // installed on the machine running this code. If it is missing, the
                    // constructor throws ArgumentException, and the table already inserted is left
                    // only partly filled.
                    table.Rows[nindex].Cells[0].Paragraphs.First().Append(Environment.NewLine + aTitul.TYPE_OBJECT)

                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;

                // The size-8 caption asks for the kind of property object in the genitive case. It
                // has no bold or underline, which keeps it distinct from the underlined value
                // above it.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(Environment.NewLine + "(вид объекта недвижимости, в отношении которого подготовлен технический план, в родительном падеже)")

                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(8).Alignment = Alignment.center;

                // Every content row gets left, right and top borders on Cells[0]. The top edge of
                // each row is the divider from the row above; only the date row further down adds
                // a bottom edge that closes the frame.
                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                // Fixed heights are set only on some rows. The purpose row, the contract row and
                // the date row set none, so their height follows their text.
                table.Rows[nindex].Height = 56.69291687011719;

                // Vertical centring is set per cell in each content row, so on rows with a fixed
                // height the text sits mid-row.
                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {



                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // This section heading has no value after it and is centred, while the numbered
                // item headings below are left-aligned.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Общие сведения о кадастровых работах")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Bold().Alignment = Alignment.center;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;



                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }

            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // Item 1 holds a bold label and the underlined TARGET value in one left-aligned
                // paragraph, so a long value wraps inside the merged cell.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("1. Технический план подготовлен в результате выполнения кадастровых работ в связи с: ")

                    .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;

                // Like TYPE_OBJECT, TARGET is appended as it stands, without going through PB or
                // PBP as the later values do.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(aTitul.TARGET)

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // Item 2 is only a heading; the customer's value goes alone in the next row.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("2. Сведения о заказчике кадастровых работ: ")

            .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // The customer name goes through PB and is centred on its own. The engineer's name
                // below also goes through PB, but follows a label and is left-aligned.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PB(aTitul.FIO_ZAK))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.center;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 49.13385772705078;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // Item 3 heading; the six rows after it each pair one engineer caption with one
                // underlined value.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("3. Сведения о кадастровом инженере:")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Bold().Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Фамилия, имя, отчество (при наличии отчества) ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PB(aTitul.FIO_KI))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Страховой номер индивидуального лицевого счета ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                // SNILS and the engineer details after it go through PBP, while the two names
                // above go through PB. The choice is made per field, so keep it when moving a row.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_SNILS))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border( Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // This is the longest caption in the table, and its row gets the largest fixed
                // height, 73.32.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Уникальный регистрационный номер члена саморегулируемой организации кадастровых инженеров в реестре членов саморегулируемой организации кадастровых инженеров и дата внесения сведений о физическом лице в такой реестр ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_ROS_NUM))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 73.32283782958984;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Контактный телефон ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.TELEFON))

                   .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Почтовый адрес и адрес электронной почты, по которым осуществляется связь с кадастровым инженером ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.ADRES))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                // The address row and the legal-entity row share the 58.20 height, which sits
                // between the common 35.53 and the 73.32 above.
                table.Rows[nindex].Height = 58.2047233581543;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;



            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Наименование саморегулируемой организации кадастровых инженеров, членом которой является кадастровый инженер ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.ISP_SRO_NAME))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Height = 35.52756118774414;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

               table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Полное или (в случае, если имеется) сокращенное наименование юридического лица, если кадастровый инженер является работником юридического лица, адрес юридического лица ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].Paragraphs.First().Append(PBP(aTitul.SOCR_NAME_PRED))

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

            table.Rows[nindex].Height = 58.2047233581543;

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }

            // s is the caption for the contract row; its underlined value is s3 followed by s2.
            var s = "Наименование, номер и дата документа, на основании которого выполняются кадастровые работы ";

            // s2 is built from the Titul_NMP day, month and year getters applied to DateDog. If
            // they give D, M and Y, s2 is " от «D»  M  Yг.", with double spaces around the month.
            var s2 = " от «" + aTitul.GetDayFromDate(aTitul.DateDog) + "»  " + aTitul.GetMonthFromDate(aTitul.DateDog) + "  " + aTitul.GetYearFromDate(aTitul.DateDog) + "г.";

            // When NullConvertorMS.DTtoSTR turns DateDog into an empty string, s2 is replaced by a
            // blank of the same layout, with spaces in place of the day, the month and the year
            // digits after "20".
            if (NullConvertorMS.DTtoSTR(aTitul.DateDog) == string.Empty) s2 = " от «  »                      20   г.";

            var s3 = "Договор №" + aTitul.ISP_DOG_NUM;

            // Only an exactly empty ISP_DOG_NUM triggers the padded blank. A null number fails
            // this check, and because C# concatenation treats null as empty, s3 becomes just
            // "Договор №".
            if (aTitul.ISP_DOG_NUM == string.Empty) s3 = "Договор №         ";





            nindex = nindex + 1;

            {

                 table.Rows[nindex].MergeCellsEmpty(0, 3);

               table.Rows[nindex].Cells[0].Paragraphs.First().Append(s)

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                // The value is s3 then s2. For example, number N and date parts D, M and Y give
                // "Договор №N от «D»  M  Yг."; when both fields are empty it is the padded number
                // blank followed by the blank date.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(s3 + s2)

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }

            

            nindex = nindex + 1;

            {

               table.Rows[nindex].MergeCellsEmpty(0, 3);

                table.Rows[nindex].Cells[0].Paragraphs.First().Append("Дата подготовки технического плана (число, месяц, год) ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).Alignment = Alignment.left;

                // Date2 is printed as day, month and year separated by single spaces, with " г."
                // appended and no guillemets, unlike the contract date.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(aTitul.GetDayFromDate(aTitul.Date2) + " " + aTitul.GetMonthFromDate(aTitul.Date2) +" " + aTitul.GetYearFromDate(aTitul.Date2) + " г.")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(10).UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Top, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                // This is the only row with a bottom border, closing the frame formed by the top
                // borders of rows 1 to 15.
                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;

            }



            nindex = nindex + 1;

            {

                table.Rows[nindex].MergeCellsEmpty(0, 3);

                // The last row holds a single space and only left and right borders. Its height of
                // 3.78, far below the usual 35.53, adds a thin strip of side edges under the
                // closed frame.
                table.Rows[nindex].Cells[0].Paragraphs.First().Append(" ")

                .Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Right, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].SetBorder(TableCellBorderType.Left, new Border(Novacode.BorderStyle.Tcbs_single, Novacode.BorderSize.one, 0, System.Drawing.Color.Black));

                table.Rows[nindex].Cells[0].VerticalAlignment = VerticalAlignment.Center;



                table.Rows[nindex].Height = 3.7795276641845703;

            }            



            // After the table, a paragraph holding one space at font size 1, with zero spacing
            // before and after and zero line spacing, adds as little height as these settings
            // allow.
            Paragraph pText = document.InsertParagraph(" ").Font(new System.Drawing.FontFamily("Times New Roman")).FontSize(1).Spacing(0).SpacingAfter(0).SpacingBefore(0);

            pText.LineSpacing = 0F;

            pText.SetLineSpacing(LineSpacingType.Line, 0F);

            // aresult is still null here, so callers reach the title block only through the
            // document.
            return aresult;

        }

		 #endregion 

    }

}
