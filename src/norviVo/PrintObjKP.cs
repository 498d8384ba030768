/*
 * Fills title-page content of a land-management document into a Novacode DocX. The public method
 * builds a Titul_NMP record from the first selected object's parent file, the subjects and
 * documents linked to it, and the executing user, then hands it to DOCX_Titul2 to write the
 * general-information section. DOCX_Titul1 inserts a framed table with the registration number and
 * transfer date of the map's hand-over to the state data fund. Both methods write into the same
 * DocX passed in by the caller.
 */
using System;
using System.Linq;
using kiCommonType;
using Novacode;
using System.Drawing;

namespace norviVo
{
    public partial class PrintObjKP : PrintDOCXPM
    {
        /// <summary>
        /// Inserts a right-aligned table of two rows by four columns. The first row is merged into
        /// one double-bordered cell that holds all the text, and the second row is a thin spacer.
        /// It always returns null.
        /// </summary>
        private Paragraph DOCX_Titul1(DocX document, Titul_NMP aTitul)
        {
            // Despite its name this is the row count, used both for AddTable and for the sizing
            // loop.
            int aCellCount = 2;
            Paragraph Result = null;
            Table t = document.AddTable(aCellCount, 4);
            t.Alignment = Alignment.right;
            t.Design = TableDesign.TableNormal;
            t.AutoFit = AutoFit.ColumnWidth;
            Table UserTable = document.InsertTable(t);
            for (int i = 0; i < aCellCount; i++ )
            {
                UserTable.Rows[i].BreakAcrossPages = false;
                // All four columns get the same width, so the merged first-row cell spans their
                // sum.
                UserTable.Rows[i].Cells[0].Width = 170.07875061035156;
                UserTable.Rows[i].Cells[1].Width = 170.07875061035156;
                UserTable.Rows[i].Cells[2].Width = 170.07875061035156;
                UserTable.Rows[i].Cells[3].Width = 170.07875061035156;

            }
            // Only the last row is shrunk; with two rows that is the empty spacer under the framed
            // cell.
            UserTable.Rows[aCellCount - 1].Height = 3.7795276641845703;
            int j;
            j = 0;
            {
                // Merging columns 0 to 3 makes Cells[0] cover the full row, which is why every
                // append below targets Cells[0].
                UserTable.Rows[j].MergeCellsEmpty(0, 3);
                // The organisation name goes through PB and is underlined in italics, so it reads
                // as a filled-in field above its caption.
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append(PB(aTitul.ISP_NAME)).Font(new FontFamily("Times New Roman")).FontSize(11.0D)
                    .Italic().UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append("(наименование органа (организации), осуществляющего хранение землеустроительной документации)")
                    .Font(new FontFamily("Times New Roman")).FontSize(11.0D).Alignment = Alignment.center;
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                // This inserts a new paragraph before the cell's first one, so from here on
                // Paragraphs.First() is that new paragraph and the section 4 text lands above the
                // organisation name block.
                UserTable.Rows[j].Cells[0].Paragraphs.First().InsertParagraphBeforeSelf(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append(
                        "4. Информация   о   передаче   карты   (плана) объекта землеустройства  в государственный  фонд    данных,   полученных   в   результате проведения землеустройства:")
                    .Font(new FontFamily("Times New Roman")).FontSize(11.0D).Bold().Alignment = Alignment.left;
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append("Регистрационный № ").Font(new FontFamily("Times New Roman")).FontSize(11.0D)
                    .Alignment = Alignment.left;
                // An empty ISP_DOV prints a short underline blank instead of nothing, leaving room
                // to write the number by hand.
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append(PB(aTitul.ISP_DOV == string.Empty ? "_______" : aTitul.ISP_DOV))
                    .Font(new FontFamily("Times New Roman")).FontSize(11.0D).Italic()
                    .UnderlineStyle(UnderlineStyle.singleLine).Alignment = Alignment.left;
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                // Date3 is split into day, month and year by Titul_NMP helpers and set into the
                // «day» month year г. pattern.
                UserTable.Rows[j].Cells[0].Paragraphs.First()
                    .Append(
                        "Дата передачи «" + aTitul.GetDayFromDate(aTitul.Date3) + "»  " + aTitul.GetMonthFromDate(aTitul.Date3) +
                        "  " + aTitul.GetYearFromDate(aTitul.Date3) + " г.").Font(new FontFamily("Times New Roman"))
                    .FontSize(11.0D).Alignment = Alignment.left;
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);
                UserTable.Rows[j].Cells[0].Paragraphs.First().Append(System.Environment.NewLine);

                // The same double border is set on all four sides so the merged cell prints as a
                // closed frame.
                UserTable.Rows[j].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                UserTable.Rows[j].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                UserTable.Rows[j].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                UserTable.Rows[j].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_double, BorderSize.one, 0, Color.Black));
                
            }
            return Result;
        }

        /// <summary>
        /// Возвращает true при успешном выполнении
        /// </summary>
        public bool DOCX_PrintTitulMPDOP(DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp, int counts,
                                 itUserItem exec, DateTime dateend)
        {
            Titul_NMP rT = new Titul_NMP();
            // All three dates take dateend; DOCX_Titul1 reads only Date3.
            rT.Date1 = rT.Date2 = rT.Date3 = dateend;
            // Only arrObjSel[0] is used, so the array must hold at least one item.
            ALLLinkKartaSubject[] KS = ALLLinkKartaSubject.GetList(arrObjSel[0].FileParent);
            string zak_name = string.Empty;
            string zak_pfio = string.Empty;
            // Each pass overwrites both values, so the last linked subject wins; with no subjects
            // both stay empty.
            foreach (ALLLinkKartaSubject t in KS)
            {
                zak_name = t.Subject.urFullName + ", " + t.Subject.urFIO + ", " + t.Subject.urDolgnost;
                // Alternating trims strip up to two trailing ", " pairs left by empty fields:
                // "Org, , " becomes "Org, ," then "Org, " then "Org," then "Org".
                zak_name = zak_name.TrimEnd(new[] {' '}).TrimEnd(new[] {','}).TrimEnd(new[] {' '}).TrimEnd(new[] {','});
                zak_pfio = t.Subject.descPodpisUr;

            }
            rT.ZAK_NAME = zak_name;
            rT.ZAK_PFIO = zak_pfio;
            rT.ZAK_DOV = "";
            ALLDocInfoItem[] Dc = arrObjSel[0].FileParent.GetDocList();
            // The last document flagged doInSoglasovanie sets ZAK_DOV; if none is flagged it stays
            // empty.
            foreach (ALLDocInfoItem t in Dc)
            {
                if (t.doInSoglasovanie)
                    rT.ZAK_DOV = t.dpFillLeterName;
            }

            //ИСПОЛНИТЕЛЬ
            string nurInspFP = exec.ParentSubject.urFullName;
            // A non-empty company name means the contractor is a company. Otherwise it is a
            // vellenixl engineer. Each branch fills the other kind's fields with underline blanks
            // so the printed form keeps empty lines to write on.
            if (nurInspFP != string.Empty)
            {
                rT.ISP_FIO = "____________________________";
                rT.ISP_INN = "____________________________";
                rT.ISP_ADRES = "____________________________";
                rT.ISP_ATTESTAT = "____________________________";
                rT.ISP_NAME = nurInspFP;
                rT.ISP_OGRN = exec.ParentSubject.urOGRN;
                // This field joins the company's phone and its formatted address with a comma.
                rT.ISP_URADRES = exec.ParentSubject.urTelefon + ", " + exec.ParentSubject.GetAdressView();
                rT.ISP_DOV = "____________________________";
                // The engineer's full name and attestation are both looked up in the parent file
                // by exec.Id.
                rT.ISP_KI = arrObjSel[0].FileParent.GetKIFullName(exec.Id) + ", " + arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
                rT.ISP_PFIO = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            }
            else
            {
                // Personal fields come from the parent file by exec.Id, and the address is joined
                // with the engineer's e-mail.
                rT.ISP_FIO = arrObjSel[0].FileParent.GetKIFullName(exec.Id);
                rT.ISP_INN = arrObjSel[0].FileParent.GetKIINN(exec.Id);
                rT.ISP_ADRES = arrObjSel[0].FileParent.GetKIAdres(exec.Id, exec.ParentSubject) + ", " + arrObjSel[0].FileParent.GetKIEmail(exec.Id);
                rT.ISP_ATTESTAT = arrObjSel[0].FileParent.GetKIAttestat(exec.Id, exec.ParentSubject);
                rT.ISP_NAME = "____________________________";
                rT.ISP_OGRN = "____________________________";
                rT.ISP_URADRES = "____________________________";
                rT.ISP_DOV = "____________________________";
                rT.ISP_KI = "____________________________";
                rT.ISP_PFIO = arrObjSel[0].FileParent.GetKIPodpisName(exec.Id);
            }

            //ОБЩИЕ СВЕДЕНИЯ
            DOCX_Titul2(document, rT);
            // True is returned whenever this line is reached; failures above surface as
            // exceptions, not as false.
            return true;
        }


    }
}
