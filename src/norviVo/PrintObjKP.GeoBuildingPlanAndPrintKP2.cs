/*
 * Builds a Word "map-plan" document with the Novacode DocX library from objects selected in a
 * project. _PrintKP2DOCX checks the selection, resets the shared _project, mpfile, _points and
 * _segments state, and creates the document in the project's document directory. It then appends
 * the title sheet, calculated data, new and changed boundary data, a building data block and a
 * state line block, with a section break between each, and finally saves and opens the file.
 * DOCX_PrintTitulKP2 and DOCX_PrintCalcData2 copy values from the first selected object into
 * carrier objects and pass them to routines that lay out the tables. DOCX_GeoBuildingPlan_NMP
 * appends one plan sheet as a six-row table: title, heading, image with scale, nested legend and
 * signature block, followed by a section break chosen by paper size.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Novacode;
using alvaVel;
using kiCommonType;
using BorderStyle = Novacode.BorderStyle;

namespace norviVo
{
  /// <summary>
  /// Печать карты-плана объекта 
  /// </summary>
  public partial class PrintObjKP
  {
    #region Методы печати DOCX
    /// <summary>
    /// Appends one plan sheet at the end of the document. papersize selects the column widths and
    /// the section break flags; only values 0 to 3 are handled, and any other value leaves the
    /// default widths and inserts no break at all. markbeg and markend add bookmarks to the title
    /// paragraph, and both can be set on the same sheet. last and lastall decide whether the sheet
    /// closes the document or is followed by a break.
    /// </summary>
    public void DOCX_GeoBuildingPlan_NMP(DocX document, string nn, int papersize, string imagefilename, string scale, UslOboz UO, bool prUO, bool markbeg, bool markend, bool last, bool lastall)
    {
      // Rows 0 to 4 carry the content, and row 5 is the footer row that gets a fixed small height
      // below. The three columns exist only for widths, because every content row is merged from
      // column 0 to 2.
      Int32 aRowCount = 6;
      Int32 jCount = 3;
      // Определяем таблицу, которая будет содержать изображение
      Table t = document.AddTable(aRowCount, jCount);

      t.Alignment = Alignment.right;
      t.Design = TableDesign.TableGrid;
      t.AutoFit = AutoFit.ColumnWidth;

      // Every later call works on the inserted table returned here, not on t, so the formatting
      // lands in the document.
      Table CurrentTable = document.InsertTable(t);

      #region Устанавливаем ширину колонок
      // The four papersize branches are independent ifs, so exactly one of them sets widths for a
      // value from 0 to 3. Column 0 is narrow, and columns 1 and 2 are equal and wider.
      for (int row = 0; row < aRowCount; row++)
      {
        CurrentTable.Rows[row].BreakAcrossPages = false;
        if (papersize == 0)
        {
          CurrentTable.Rows[row].Cells[0].Width = 75.5905532836914;
          CurrentTable.Rows[row].Cells[1].Width = 302.3622131347656;
          CurrentTable.Rows[row].Cells[2].Width = 302.3622131347656;
        }
        if (papersize == 1)
        {
          CurrentTable.Rows[row].Cells[0].Width = 90.70866394042969;
          CurrentTable.Rows[row].Cells[1].Width = 491.3385925292969;
          CurrentTable.Rows[row].Cells[2].Width = 491.3385925292969;
        }
        if (papersize == 2)
        {
          // Лист А3 (297 мм)
          CurrentTable.Rows[row].Cells[0].Width = 94.48818969726562;
          CurrentTable.Rows[row].Cells[1].Width = 453.5433349609375;
          CurrentTable.Rows[row].Cells[2].Width = 453.5433349609375;
        }
        if (papersize == 3)
        {
          // Лист А2 (420 мм).
          CurrentTable.Rows[row].Cells[0].Width = 94.48818969726562;
          CurrentTable.Rows[row].Cells[1].Width = 718.1102294921875;
          CurrentTable.Rows[row].Cells[2].Width = 718.1102294921875;
        }
      }

      // Ячейка для подвала
      CurrentTable.Rows[aRowCount - 1].Height = 3.7795276641845703;
      #endregion

      #region Устанавливаем тиестовое содержимое и пределы ячеек
      // After MergeCellsEmpty(0, 2), all content of a row is written to Cells[0].
      CurrentTable.Rows[0].MergeCellsEmpty(0, 2);

      // Титульная ячейка
      CurrentTable.Rows[0].Cells[0].Paragraphs.First().Append("КАРТА (ПЛАН)").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
      CurrentTable.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + nn).Font(new FontFamily("Times New Roman")).FontSize(14).Alignment = Alignment.center;
      CurrentTable.Rows[0].Cells[0].Paragraphs.First().Append(Environment.NewLine + "(наименование объекта землеустройства)").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
      // The bookmark names are fixed, so they are looked up by name rather than by position.
      if (markbeg) CurrentTable.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$BEG$00006");
      if (markend) CurrentTable.Rows[0].Cells[0].Paragraphs.First().AppendBookmark("_TOREF$END$00006");

      // The title cell keeps only its left border. Top, right and bottom are set to no line.
      CurrentTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[0].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[0].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      SetMargin(CurrentTable.Rows[0].Cells[0]);

      // Вторая ячейка
      CurrentTable.Rows[1].MergeCellsEmpty(0, 2);
      CurrentTable.Rows[1].Cells[0].Paragraphs.First().Append("План границ объекта землеустройства").Font(new FontFamily("Times New Roman")).FontSize(14).Bold().Alignment = Alignment.center;
      CurrentTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[1].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[1].Cells[0].VerticalAlignment = VerticalAlignment.Center;
      SetMargin(CurrentTable.Rows[1].Cells[0]);

      // This row holds the picture, and all four of its borders are removed.
      CurrentTable.Rows[2].MergeCellsEmpty(0, 2);
      CurrentTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[2].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[2].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // В документ вставляем изображение
      Novacode.Image i = document.AddImage(imagefilename);
      Picture p = i.CreatePicture();

      // 3 ячейкa
      SetMargin(CurrentTable.Rows[2].Cells[0]);
      CurrentTable.Rows[2].Cells[0].Paragraphs.First().AppendPicture(p);
      CurrentTable.Rows[2].Cells[0].Paragraphs.First().Append("Масштаб 1:" + scale).Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;

      // 4 ячейка
      CurrentTable.Rows[3].MergeCellsEmpty(0, 2);
      CurrentTable.Rows[3].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[3].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[3].Cells[0].SetBorder(TableCellBorderType.Bottom, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[3].Cells[0].VerticalAlignment = VerticalAlignment.Center;

      // Ячейки условных обозначений
      SetMargin(CurrentTable.Rows[3].Cells[0]);
      // The legend is a separate 10 by 2 table nested inside the row 3 cell, placed before that
      // cell's first paragraph. Its column widths are fixed and do not depend on papersize.
      Table table1 = document.AddTable(10, 2);
      table1.Alignment = Alignment.left;
      table1.Design = TableDesign.TableGrid;
      table1.AutoFit = AutoFit.ColumnWidth;

      Table CurrentTable1 = CurrentTable.Rows[3].Cells[0].Paragraphs.First().InsertTableBeforeSelf(table1);
      for (int row1 = 0; row1 < 10; row1++)
      {
        CurrentTable1.Rows[row1].BreakAcrossPages = false;
        CurrentTable1.Rows[row1].Cells[0].Width = 75.5905532836914;
        CurrentTable1.Rows[row1].Cells[1].Width = 593.3858642578125;
        CurrentTable1.Rows[row1].Height = 13.228346824645996;
      }

      // Row 0 of the legend is merged and holds the heading. The remaining nine rows are left for
      // UO to fill.
      CurrentTable1.Rows[0].MergeCellsEmpty(0, 1);
      // UO is used only when prUO is false. When prUO is true, the legend table keeps only a
      // heading that refers to another sheet, and the blank is meant to be filled in by hand.
      if (!prUO)
      {
        CurrentTable1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
        UO.GetTableUslOboz(CurrentTable1);
      }
      else
      {
        CurrentTable1.Rows[0].Cells[0].Paragraphs.First().Append("Условные обозначения представлены на листе _____").Font(new FontFamily("Times New Roman")).FontSize(8).Bold().Alignment = Alignment.left;
      }

      // Последняя ячейка
      CurrentTable.Rows[4].MergeCellsEmpty(0, 2);
      // The signature row keeps only its bottom border, so the outer frame of the sheet closes at
      // this row.
      CurrentTable.Rows[4].Cells[0].SetBorder(TableCellBorderType.Top, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[4].Cells[0].SetBorder(TableCellBorderType.Right, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[4].Cells[0].SetBorder(TableCellBorderType.Left, new Border(BorderStyle.Tcbs_none, BorderSize.one, 0, Color.Black));
      CurrentTable.Rows[4].Cells[0].Paragraphs.First().Append("Подпись _______________________________                                                       Дата\"__\" _________ ____ г.").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.center;
      // Two bare line breaks leave space between the signature line and the seal caption.
      CurrentTable.Rows[4].Cells[0].Paragraphs.First().Append(Environment.NewLine);
      CurrentTable.Rows[4].Cells[0].Paragraphs.First().Append(Environment.NewLine);
      CurrentTable.Rows[4].Cells[0].Paragraphs.First().Append("Место для оттиска печати лица, составившего карту (план) объекта землеустройства").Font(new FontFamily("Times New Roman")).FontSize(11).Alignment = Alignment.left;
      SetMargin(CurrentTable.Rows[4].Cells[0]);
      #endregion

      // The non-short-circuit & on two bools gives the same result as &&. Only the last sheet of
      // the last group ends the section with InsertSectionEnd, and every other sheet gets
      // InsertSectionBreak with the same flag pair chosen for its papersize.
      if (lastall & last)
      {
        if (papersize == 0) document.InsertSectionEnd(true, true);
        if (papersize == 1) document.InsertSectionEnd(true, false);
        if (papersize == 2) document.InsertSectionEnd(false, true);
        if (papersize == 3) document.InsertSectionEnd(false, false);
      }
      else
      {
        if (papersize == 0) document.InsertSectionBreak(true, true);
        if (papersize == 1) document.InsertSectionBreak(true, false);
        if (papersize == 2) document.InsertSectionBreak(false, true);
        if (papersize == 3) document.InsertSectionBreak(false, false);
      }
    }
    #endregion

    #region Методы печати Карты-плана
    /// <summary>
    /// Печать КПТ 2 к
    /// </summary>
    /// <param name="arrObj">масив объектов.</param>
    /// <param name="_mp">Состав карты-плана</param>
    public void _PrintKP2DOCX(ALLObjectInfoItem[] arrObj, OKSSostavKP _mp)
    {
      #region Проверка параметров
      // The project check runs only when the array is non-empty and reads only element 0. An empty
      // array returns before any file or state is touched.
      if (arrObj == null)
        throw new ArgumentNullException("Список объектов для печати не может быть null.");
      if (arrObj.Length > 0 && arrObj[0].Project == null)
        throw new ArgumentNullException("Выбранные для печати объекты должны быть в проекте.");
      if (arrObj.Length == 0)
        return;
      #endregion

      // The project, the source points and the cleared point and segment collections are shared by
      // the print routines called below. They must be reset before any section is printed.
      _project = new LMProject(arrObj[0].Project.File.Id, arrObj[0].Project.Id, null);
      mpfile = ALLFileInfoItem.GetSourcePoints(_project.File.Id, true, ":");
      _points.Clear();
      _segments.Clear();
      allWaitNoBorder wfrm = new allWaitNoBorder();
      try {
        string prPath = arrObj[0].Project.File.GetDocDir(false);
        ALLDocInfoItem.CheckDirectory(prPath);

        // The file name is fixed, so each run in the same project writes to the same path inside
        // the document directory.
        DocX document = DocX.Create(prPath + @"\Карта-план.docx");
        // CountAll starts at 1, gains 3 when Tabl1 is set and 1 when Tabl2 is set. With both set
        // it is 5, and the total is passed to the building data block.
        Int32 CountAll = 1;
        Int32 CountPage = 1;
        if (_mp.Tabl1)
        {
          CountAll++;
          CountAll++;
          CountAll++;
        }
        if (_mp.Tabl2) CountAll++;
        // The margins are set before the first section is added and set again just before Save.
        document.MarginLeft = 60.472443f;
        document.MarginRight = 37.795277f;
        document.MarginTop = 56.692917f;
        document.MarginBottom = 22.677166f;
        // Титульный лист.
        wfrm.ShowText("Титульный лист");
        DOCX_PrintTitulKP2(document, arrObj, _mp);
        wfrm.Hide();
        // Сведение об объекте
        wfrm.ShowText("Сведения об объекте землеустройства");
        // Each block after the title starts in its own section, with the same flag pair each time.
        document.InsertSectionBreak(true, true);
        DOCX_PrintCalcData2(document, arrObj);
        wfrm.Hide();
        // Сведения о местоположении границ
        NewZuData_NMP aND = null;
        NewZuData_NMP aND1 = null;
        wfrm.ShowText("Сведения о местоположении границ объекта землеустройства");
        document.InsertSectionBreak(true, true);
        // aND and aND1 come back from the new and the changed boundary routines. Only one of them
        // is used for the state line block.
        DOCX_PrintNewZuData2(document, arrObj, _mp, wfrm, out aND);
        wfrm.Hide();
        wfrm.ShowText("Сведения о местоположении измененных (уточненных) границ объекта землеустройства");
        document.InsertSectionBreak(true, true);
        DOCX_PrintChangeZuData2(document, arrObj, _mp, wfrm, out aND1);
        wfrm.Hide();
        document.InsertSectionBreak(true, true);
        DOCX_PrintGeoBuildingData2(document, arrObj, _mp, (Int32)ALLICFileType.OKS, CountAll, false, true, true, true, true);
        document.InsertSectionBreak(true, true);
        // The target code of the first object's parent file chooses the data. Codes 201, 203, 301
        // and 303 use the new boundary data, and any other code uses the changed boundary data.
        if (arrObj[0].FileParent.flTargetCode == "201" || arrObj[0].FileParent.flTargetCode == "203" || arrObj[0].FileParent.flTargetCode == "301" || arrObj[0].FileParent.flTargetCode == "303")
          DOCX_StateLine2(document, aND);
        else
          DOCX_StateLine2(document, aND1);
        document.MarginLeft = 60.472443f;
        document.MarginRight = 37.795277f;
        document.MarginTop = 56.692917f;
        document.MarginBottom = 22.677166f;
        document.Save();
        // The saved document is opened with the program that the system associates with .docx
        // files.
        Process.Start(prPath + @"\Карта-план.docx");
        wfrm.Close();
      }
      catch (Exception ex) { wfrm.Hide(); MessageBox.Show("Ошибка при формировании плана." + Environment.NewLine + ex.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error); }
      finally { wfrm.Close(); }
    }
    /// <summary>
    /// Печать титула планы земельного участка.
    /// </summary>
    public bool DOCX_PrintTitulKP2(DocX document, ALLObjectInfoItem[] arrObjSel, OKSSostavKP _mp)
    {
      // Date1 and Date2 stay at the current time. Date3 is reset below, so it ends as the
      // registration date or DateTime.MinValue.
      Titul_NMP rrTitul = new Titul_NMP();
      DateTime dd = DateTime.Now;
      rrTitul.Date1 = dd;
      rrTitul.Date2 = dd;
      rrTitul.Date3 = dd;
      #region 1. Сведение об объекте
      // Without any link records, the name stays as this underline placeholder and ISP_DOV stays
      // empty.
      string ISP_NAME = "_________________________________________________________";
      string ISP_DOV = string.Empty;
      DateTime ISP_DATA = DateTime.MinValue;
      ALLLinkInformationKarta[] prLink = ALLLinkInformationKarta.GetList(arrObjSel[0].FileParent);
      // Each pass overwrites the three values, so only the last link record in the list reaches
      // the title.
      foreach (ALLLinkInformationKarta linkinfo in prLink)
      {
        ISP_NAME = linkinfo.NameArchive;
        ISP_DOV = linkinfo.NumberReg;
        ISP_DATA = linkinfo.DateReg;
      }
      rrTitul.ISP_NAME = ISP_NAME;
      rrTitul.Date3 = DateTime.MinValue;
      // A registration date equal to DateTime.MinValue is treated as absent, and Date3 keeps
      // MinValue.
      if (ISP_DATA != DateTime.MinValue) rrTitul.Date3 = ISP_DATA;
      rrTitul.ISP_DOV = ISP_DOV;
      rrTitul.REG_NOM = arrObjSel[0].kpDescription;
      DOCX_TitulKP2(document, rrTitul);
      // The method returns true on every path that does not throw.
      return true;
      #endregion
    }
    /// <summary>
    /// Печать титула плана земельного участка (после подготовланой информации).
    /// </summary>
    /// <param name="document">Документ</param>
    /// <param name="aTitul">Данные для печати</param>
    public void DOCX_TitulKP2(DocX document, Titul_NMP aTitul)
    {
      // The table has 12 rows, but only rows 0 to 10 are filled, so the last row stays empty.
      Int32 aRowCount = 12;
      // Определяем таблицу, которая будет содержать изображение
      Table t = document.AddTable(aRowCount, 1);

      t.Alignment = Alignment.right;
      t.Design = TableDesign.TableGrid;
      t.AutoFit = AutoFit.ColumnWidth;

      // Таблица вставляется в конец документа.
      Table CurrentTable = document.InsertTable(t);

      #region Устанавливаем ширину колонок
      for (int row = 0; row < aRowCount; row++)
      {
        CurrentTable.Rows[row].BreakAcrossPages = false;
        // All rows get the same width because the table has one column.
        CurrentTable.Rows[row].Cells[0].Width = 680.3150024414062;
      }
      #endregion

      #region Создаем титульник

      // ris moves down one row per line of text, so a line can be added or removed without
      // renumbering the rows below it.
      int ris = 0;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("ФОРМА ГРАФИЧЕСКОГО ОПИСАНИЯ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("МЕСТОПОЛОЖЕНИЯ ГРАНИЦ НАСЕЛЕННЫХ ПУНКТОВ, ТЕРРИТОРИАЛЬНЫХ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("ЗОН, ОСОБО ОХРАНЯЕМЫХ ПРИРОДНЫХ ТЕРРИТОРИЙ, ЗОН С ОСОБЫМИ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("УСЛОВИЯМИ ИСПОЛЬЗОВАНИЯ ТЕРРИТОРИИ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      // Rows 4 and 5 hold a single space and act as vertical spacing.
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB(" ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB(" ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("ОПИСАНИЕ МЕСТОПОЛОЖЕНИЯ ГРАНИЦ")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      // Row 7 holds REG_NOM, which the caller fills from the first object's kpDescription.
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB(aTitul.REG_NOM)).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("________________________________________________")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("(наименование объекта, местоположение границ"))
        .Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;
      CurrentTable.Rows[ris].Cells[0].Paragraphs.First().Append(PB("которого описано (далее - объект)")).Font(new FontFamily("Times New Roman")).FontSize(12).Alignment = Alignment.center;
      ris++;

      #endregion
    }
    /// <summary>
    /// Заполнения таблицы "Расчетные данные".
    /// </summary>
    /// <param name="document">Документ.</param>
    /// <param name="arrObjSel">Объекты.</param>
    public bool DOCX_PrintCalcData2(DocX document, ALLObjectInfoItem[] arrObjSel)
    {
      LMObject[] arrObj = ConvertObject(arrObjSel);
      string ISP_DOV = string.Empty;
      List<string> aListRS = new List<string>();
      List<string> aListACT = new List<string>();
      dictTypeUse aTypeUseCls = new dictTypeUse();
      CalcData_NMP aCalcData = new CalcData_NMP();
      // All header fields come from the first selected object only, and ED is always left empty.
      string aSquare = arrObjSel[0].kpSquareStr;
      string aError = arrObjSel[0].kpErrorStr;
      aCalcData.ED = String.Empty;
      aCalcData.Adres = arrObjSel[0].kpAddressViewDocx;
      aCalcData.P = aSquare;
      aCalcData.D = aError;
      aCalcData.NAMEOBJ = arrObjSel[0].kpDescription;
      AllOldNumber[] aOldNum = AllOldNumber.GetOldNumber(arrObjSel[0].Id, ALLICFileType.OKS);
      // Each record overwrites OTHER, so the last record's Organ is the one that is kept. With no
      // records, OTHER is not set here.
      foreach (AllOldNumber item in aOldNum)
      {
        aCalcData.OTHER = RT(item.Organ);
      }
      // MIN and MAX are fixed dashes. The actual limits appear in the land-use rows instead.
      aCalcData.MIN = "-";
      aCalcData.MAX = "-";
      ALLTerritorialZone[] arrTZ = ALLTerritorialZone.GetList(arrObjSel[0]);
      if (arrTZ.Length != 0)
      {
        foreach (ALLTerritorialZone itemTZ in arrTZ)
        {
          // If the dictionary has no value for the code, the raw TypeUse code is printed instead.
          string rsType = aTypeUseCls.GetValueByCode(itemTZ.TypeUse);
          if (rsType == string.Empty) rsType = itemTZ.TypeUse;
          string rsName = itemTZ.Use;
          string rsRS = string.Empty;
          string rsACT = string.Empty;
          // A negative Min or Max means there is no limit, and that part is omitted. For example,
          // Min 300 and Max -1 give "Name (Мин: 300 кв.м.)". With Max 1500 as well, the text
          // becomes "Name (Мин: 300 кв.м., Макс: 1500 кв.м.)". With neither limit, the name has no
          // brackets.
          if (itemTZ.Min >= 0)
          {
            rsRS = "Мин: " + itemTZ.Min.ToString() + " кв.м.";
          }
          if (itemTZ.Max >= 0)
          {
            rsACT = "Макс: " + itemTZ.Max.ToString() + " кв.м.";
          }
          if (rsRS != string.Empty || rsACT != string.Empty)
          {
            rsName = rsName + " (" + rsRS + (rsRS != string.Empty && rsACT != string.Empty ? ", " : string.Empty) + rsACT + ")";
          }
          // One row is added per zone, and its auxiliary uses follow it directly.
          aCalcData.RIList.AddRow(new string[] { rsType, rsName });
          if (itemTZ.Dop != null)
            if (itemTZ.Dop != string.Empty)
            {
              // Dop is a '#'-separated list of entries, and each non-empty entry must contain a
              // '|' because the part after the first '|' is printed. For example,
              // "1|Parking#2|Garage#" adds two "Вспомогательный" rows and skips the trailing empty
              // entry.
              string[] aDopMass = itemTZ.Dop.Split('#');
              foreach (string aDopOne in aDopMass)
              {
                if (aDopOne != string.Empty)
                {
                  string[] aDopOneMass = aDopOne.Split('|');
                  aCalcData.RIList.AddRow(new string[] { "Вспомогательный", aDopOneMass[1] });
                }
              }
            }
        }
      }
      else
      {
        // With no zones, a single dash row is added so the table is not empty.
        aCalcData.RIList.AddRow(new string[] { "-", "-" });
      }
      aCalcData.N_Page = "";
      // The filled data goes to the layout routine together with the first object, with both flags
      // set to true. N_Page is left empty.
      DOCX_CalcData2(document, aCalcData, arrObjSel[0], true, true);
      return true;
    }
    #endregion
  }
}
