/*
 * Builds registry reports from a list of subjects and from a few single records, writing them to
 * files under a TMP folder beside the executable. The Excel reports share one pattern: a frmWait
 * progress window is shown, all real subjects are loaded and filtered to those with a registry
 * number, and each kept subject becomes one record written through MSExcel. Header labels go at
 * (TN, 1), (TN+1, 1) and so on, while TK advances by one per record. Schet and Svidetelstvo copy
 * an embedded Word template to disk and fill its bookmarks through clsWord. NO_DO converts a
 * spreadsheet of test questions into text files in the GIFT question format.
 */
namespace soltaRix
{
  using alvaVel;
  using xmlControl;
  using welsaNia;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;

  /// <summary>
  /// Класс для формирования отчетов реестра
  /// </summary>
  public partial class clsReestrOtchet
  {
    /// <summary>
    /// Преобразует вопросы тестирования из файла Excel в текстовый формат для импорта
    /// </summary>
    public static void NO_DO()
    {
      // The user picks the source workbook; if the dialog is cancelled the method does nothing.
      OpenFileDialog o  = new OpenFileDialog();
      if (o.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        string fn = o.FileName;
        // One MatrixValue comes back per sheet, and each sheet becomes its own output file.
        List<MatrixValue> list = welsaNia.MSExcel.GetMatrixs(fn, null);

        foreach (MatrixValue m in list)
        {
          // The part of the sheet name before the first dot is used as the section number, so a
          // sheet named "3.1" gives "3".
          string includeName = m.NameSheet.Split('.')[0];
          // Sheets with fewer than seven caption entries are reported and skipped, because every
          // row is read as seven cells: name, title, question, three answers and a comment.
          if (m.Caption.Caption.Length<7)
          {
            MessageBox.Show("Неверный формат данных на листе " + includeName);
            continue;
          }
          // The output is created next to the workbook and overwritten if it exists, for example
          // "tests.xlsx" with sheet "3.1" gives "tests.xlsx_3.1.txt".
          StreamWriter sw = new StreamWriter(fn + "_" + m.NameSheet + ".txt", false, Encoding.UTF8);
          // The category line puts every question of the sheet under the path "…Часть
          // <section>/<sheet>", so "3.1" is filed under "Часть 3/3.1"; the preceding comment line
          // repeats it for readability.
          sw.WriteLine("// question: 0  name: Switch category to $module$/По умолчанию для Тестирования — Часть " + includeName + "/" + m.NameSheet);
          sw.WriteLine("$CATEGORY: $module$/По умолчанию для Тестирования — Часть " + includeName + "/" + m.NameSheet);
          sw.WriteLine("");
          sw.WriteLine("");

          foreach (MatrixCol c in m.Rows)
          {
            // Each row must have at least seven cells, since indices 0 to 6 are read without
            // checking.
            string q_name = c.Col[0];
            string q_desc = c.Col[1];
            string q_question = c.Col[2];
            string t1 = c.Col[3];
            string t2 = c.Col[4];
            string t3 = c.Col[5];
            string comment = c.Col[6];

            // A leading '#' in an answer cell marks that answer as correct; the flags are taken
            // before the marker is stripped.
            bool t1IsTrue = false;
            bool t2IsTrue = false;
            bool t3IsTrue = false;
            if (t1.Length > 0)
              t1IsTrue = t1[0] == '#';
            if (t2.Length > 0)
              t2IsTrue = t2[0] == '#';
            if (t3.Length > 0)
              t3IsTrue = t3[0] == '#';

            // TrimStart removes every leading '#', so "#Paris" becomes "Paris" and a cell holding
            // only "#" becomes empty.
            t1 = t1.TrimStart('#');
            t2 = t2.TrimStart('#');
            t3 = t3.TrimStart('#');

            sw.WriteLine("// question: " + q_name + "  name: " + q_desc);
            // The question is written as "::title::[html]<p>text</p><p></p>{", which opens the
            // answer block closed further down.
            sw.WriteLine("::" + q_desc + "::[html]<p>" + q_question + "</p>" + "<p></p>{");
            // Empty answers are left out, so a row may produce one, two or three choices; a
            // correct one is prefixed "=" and a wrong one "~", giving "=<p>Paris<br></p>" for
            // "#Paris".
            if (!string.IsNullOrEmpty(t1))
              sw.WriteLine("	" + (t1IsTrue ? "=" : "~") + "<p>" + t1 + "<br></p>");
            if (!string.IsNullOrEmpty(t2))
              sw.WriteLine("	" + (t2IsTrue ? "=" : "~") + "<p>" + t2 + "<br></p>");
            if (!string.IsNullOrEmpty(t3))
              sw.WriteLine("	" + (t3IsTrue ? "=" : "~") + "<p>" + t3 + "<br></p>");
            // The comment cell is written after "####", which GIFT reads as general feedback, and
            // is always emitted even when empty.
            sw.WriteLine("	####<p>" + comment + "<br></p>");
            sw.WriteLine("}");
            sw.WriteLine("");
            sw.WriteLine("");
          }
          sw.Close();
        }
      }
    }

    /// <summary>
    /// Заполнение счета
    /// </summary>
    /// <param name="strax"></param>
    public static void Schet(stSUBJECT_VZNOS strax)
    {
      // Fills a payment invoice for a contribution record from the embedded invoice template.
      byte[] buffer = Properties.Resources.Макет_счета1;

      // CreateDirectory does nothing if TMP already exists, so it is safe to call before every
      // report.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");
      // Slashes are removed from the payment number because they would act as path separators;
      // number "12/5" gives "Счет_125 от <date>.doc". An invoice with the same number and date
      // overwrites the previous file.
      string outfile = Application.StartupPath + "\\TMP\\Счет_" + strax.NUM_PP.Replace("\\","").Replace("/","") + " от " + strax.DATE_PP.ToString("dd_MM_yyyy") + ".doc";
      using (BinaryWriter writer = new BinaryWriter(new FileStream(outfile, FileMode.Create, FileAccess.Write, FileShare.None)))
      {
        // The template bytes must be on disk before Word opens the file, hence the write and the
        // closing of the stream first.
        writer.Write(buffer);
      }
      clsWord word = new clsWord();
      word.OpenWordFile(outfile,true);

      stSUBJECT subj = stSUBJECT.GetSUBJECT(strax.ID_SUBJECT);//Объект пользователя
      // The payer defaults to the subject's own name and is replaced by the company name when the
      // record references an existing company.
      string payment = subj.ToString(false);

      objCOMPANY c = objCOMPANY.GetCOMPANYByID(strax.ID_COMPANY);
      if (c != null)
      {
        payment = c.NAME;
      }

      // The prefix is fixed here, whereas the other overload takes it from the payment basis
      // record.
      word.SetBookMarkTextE("PREF", "ЦВ", false, false, false);
      word.SetBookMarkTextE("NUMPP", strax.NUM_PP, false, false, false);
      word.SetBookMarkTextE("DATEPP", NullConvertor.DTtoSTR(strax.DATE_PP), false, false, false);
      word.SetBookMarkTextE("OSNOV", "Добровольный имущественный взнос стажёра", false, false, false);
      word.SetBookMarkTextE("KI1", subj.ToString(false), false, false, false);
      word.SetBookMarkTextE("KI2", subj.ToString(false), false, false, false);
      word.SetBookMarkTextE("PAYMENT1", payment, false, false, false);
      word.SetBookMarkTextE("PAYMENT2",payment, false, false, false);
      // The amount in words is built by Сумма.Пропись and every ")" is removed from the result
      // before it is placed in the document.
      word.SetBookMarkTextE("PROP", Сумма.Пропись(strax.SUM_PP, Валюта.Рубли, Заглавные.Первая, true).Replace(")", ""), false, false, false);
      word.SetBookMarkTextE("YEAR", strax.DATE_PP.ToString("yyyy"), false, false, false);
      // Four bookmarks get the amount with two decimals and the fifth gets it rounded to a whole
      // number, so 1234.56 appears as "1234.56" four times and as "1235" once.
      word.SetBookMarkTextE("SUMPP1", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP2", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP3", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP4", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP5", strax.SUM_PP.ToString("0"), false, false, false);
    }

    /// <summary>
    /// Заполнение счета
    /// </summary>
    /// <param name="strax"></param>
    public static void Schet(objSUBJECT_VZNOS strax)
    {
      // Same flow as the other Schet overload but with a second template whose extra text, prefix
      // and basis come from the payment basis record.
      byte[] buffer = Properties.Resources.Макет_счета;
      
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");
      string outfile = Application.StartupPath + "\\TMP\\Счет_" + strax.NUM_PP.Replace("\\", "").Replace("/", "") + " от " + strax.DATE_PP.ToString("dd_MM_yyyy") + ".doc";
      using (BinaryWriter writer = new BinaryWriter(new FileStream(outfile, FileMode.Create, FileAccess.Write, FileShare.None)))
      {
        writer.Write(buffer);
      }
      clsWord word = new clsWord();
      word.OpenWordFile(outfile, true);
     
      objSUBJECT subj = objSUBJECT.GetSUBJECT(strax.ID_SUBJECT);//Объект пользователя
      objOSNOVANIE osnov = objOSNOVANIE.GetList(strax.ID_OSNOVANIE);//Объект назначения платежа
      string payment = subj.ToString(false);
      // Payer resolution checks the subject's work records as of today first.
      objSUBJECT_WORK[] works = objSUBJECT_WORK.GetWorkList(subj.ID, DateTime.Now, 0);
      bool finded = false;
      // The loop does not stop at a match, so when several records have DOGOVOR "pay" and ADRES
      // "Y" the last one's company becomes the payer.
      foreach (objSUBJECT_WORK w in works)
      {
        if (w.DOGOVOR == "pay"&&w.ADRES=="Y")//Трудоустроен на оплату
        {
          payment = w.COMPANY.NAME;
          finded = true;
        }
      }
      // Only when no such record exists does the main employer company take over, and if that is
      // also absent the subject's own name stays.
      if (!finded)
      {
        objCOMPANY c = objCOMPANY.GetMainWorker(subj.ID);
        if (c != null)
        {
          payment = c.NAME;
        }  
      }
      
      // ADDTEXT is filled before the other bookmarks and is the only call here passing true as the
      // fourth flag.
      word.SetBookMarkTextE("ADDTEXT", osnov.ADD_TEXT, false, true, false);

      word.SetBookMarkTextE("PREF", osnov.PREF, false, false, false);
      word.SetBookMarkTextE("NUMPP", strax.NUM_PP, false, false, false);
      word.SetBookMarkTextE("DATEPP", NullConvertor.DTtoSTR(strax.DATE_PP), false, false, false);
      // The basis wording is taken from clsPDF.getOsnov with the basis and year, so Word and PDF
      // invoices share the same text.
      word.SetBookMarkTextE("OSNOV",clsPDF.getOsnov(strax.OSNOVANIE,strax.YEAR), false, false, false);
      word.SetBookMarkTextE("KI1", subj.ToString(false), false, false, false);
      word.SetBookMarkTextE("KI2", subj.ToString(false), false, false, false);
      word.SetBookMarkTextE("PAYMENT1", payment, false, false, false);
      word.SetBookMarkTextE("PAYMENT2", payment, false, false, false);
      word.SetBookMarkTextE("PROP", Сумма.Пропись(strax.SUM_PP, Валюта.Рубли, Заглавные.Первая, true).Replace(")",""), false, false, false);
      word.SetBookMarkTextE("SUMPP1", strax.SUM_PP.ToString("0.00") , false, false, false);
      word.SetBookMarkTextE("SUMPP2", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP3", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP4", strax.SUM_PP.ToString("0.00"), false, false, false);
      word.SetBookMarkTextE("SUMPP5", strax.SUM_PP.ToString("0"), false, false, false);
    }

    /// <summary>
    /// Заполнение свидетельства
    /// </summary>
    /// <param name="subj"></param>
    public static void Svidetelstvo(objSUBJECT subj)
    {
      // Fills a membership certificate from the embedded template, naming the file after the
      // registry number so reissuing the same number overwrites it.
      byte[] buffer = Properties.Resources.Свидетельство;

      Directory.CreateDirectory(Application.StartupPath + "\\TMP");
      string outfile = Application.StartupPath + "\\TMP\\Свидетельствво_" + subj.Num_reestr + ".doc";
      using (BinaryWriter writer = new BinaryWriter(new FileStream(outfile, FileMode.Create, FileAccess.Write, FileShare.None)))
      {
        writer.Write(buffer);
      }
      clsWord word = new clsWord();
      word.OpenWordFile(outfile, true);
      
      word.SetBookMarkTextE("NUM",subj.Num_reestr, false, false, false);
      word.SetBookMarkTextE("DD", subj.Date_reestr.ToString("dd"), false, false, false);
      word.SetBookMarkTextE("YYYY", subj.Date_reestr.ToString("yyyy"), false, false, false);
      string mmmmpp = string.Empty;
      // The "MM" format always yields two digits from "01" to "12", so exactly one branch below
      // matches and the genitive month name is written beside the separate day and year bookmarks.
      string mm = subj.Date_reestr.ToString("MM");
      if (mm == "01") mmmmpp = "января";
      if (mm == "02") mmmmpp = "февраля";
      if (mm == "03") mmmmpp = "марта";
      if (mm == "04") mmmmpp = "апреля";
      if (mm == "05") mmmmpp = "мая";
      if (mm == "06") mmmmpp = "июня";
      if (mm == "07") mmmmpp = "июля";
      if (mm == "08") mmmmpp = "августа";
      if (mm == "09") mmmmpp = "сентября";
      if (mm == "10") mmmmpp = "октября";
      if (mm == "11") mmmmpp = "ноября";
      if (mm == "12") mmmmpp = "декабря";
      word.SetBookMarkTextE("MMMM",mmmmpp, false, false, false);

      word.SetBookMarkTextE("NAME", subj.ToString(false), false, false, false);
      // The contact record is used directly, so the subject is expected to have one; its CONT_STR
      // value fills the NUMATT bookmark.
      objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
      word.SetBookMarkTextE("NUMATT", cont.CONT_STR, false, false, false);

      word.SetBookMarkTextE("NUMPROT", subj.Num_protokol, false, false, false);
      // The protocol date is split into day, genitive month and year in the same way as the
      // registry date above.
      word.SetBookMarkTextE("DDPROT", subj.Date_protokol.ToString("dd"), false, false, false);
      word.SetBookMarkTextE("YYYYPROT", subj.Date_protokol.ToString("yyyy"), false, false, false);
      string mmmmppp = string.Empty;
      string mmpp = subj.Date_protokol.ToString("MM");
      if (mmpp == "01") mmmmppp = "января";
      if (mmpp == "02") mmmmppp = "февраля";
      if (mmpp == "03") mmmmppp = "марта";
      if (mmpp == "04") mmmmppp = "апреля";
      if (mmpp == "05") mmmmppp = "мая";
      if (mmpp == "06") mmmmppp = "июня";
      if (mmpp == "07") mmmmppp = "июля";
      if (mmpp == "08") mmmmppp = "августа";
      if (mmpp == "09") mmmmppp = "сентября";
      if (mmpp == "10") mmmmppp = "октября";
      if (mmpp == "11") mmmmppp = "ноября";
      if (mmpp == "12") mmmmppp = "декабря";
      word.SetBookMarkTextE("MMMMPROT", mmmmppp, false, false, false);
    }

    /// <summary>
    /// Сверка платежей
    /// </summary>
    public static void VznosDataAll()
    {
      // Lists registered subjects whose two contribution kinds, payment bases 18 and 19, were paid
      // in different amounts.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      // The timestamp in the name keeps reports from overwriting each other; it resolves to the
      // second.
      string outfile = Application.StartupPath + "\\TMP\\Отчет_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();
      // Both basis records are loaded once outside the loop because their SUM values are the
      // reference amounts for every subject.
      objOSNOVANIE ist = objOSNOVANIE.GetList(18);
      objOSNOVANIE k = objOSNOVANIE.GetList(19);
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;
      // a starts at 1 and is incremented at the top of each pass, so a - 1 is the count of
      // subjects processed, used as progress.
      int a = 1;

      excel.SetValue(TN, TK, "ФИО");
      excel.SetValue(TN + 1, TK, "Паспортные данные");

      foreach (objSUBJECT s in subjects)
      {
        a++;
        if (s.Num_reestr != string.Empty)
        {
          bool isIst = false;
          bool isK = false;
          double sumIst = 0;
          double sumK = 0;
          string ostatokIst = "";
          string ostatokK = "";
          string companyIst = "";
          string companyK = "";
          objSUBJECT_VZNOS[] vznoss = objSUBJECT_VZNOS.GetVznos(s.ID);
          // If a subject has several payments of the same basis, the last one read overwrites the
          // earlier amount, share and company.
          foreach (objSUBJECT_VZNOS ss in vznoss)
          {
            if (ss.ID_OSNOVANIE == 18)
            {
              isIst = true;
              sumIst = ss.SUM_PP;
              // The unpaid share of the reference amount is formatted as a percent, for example
              // SUM 10000 and payment 2500 give (10000 - 2500) / 10000 = 0.75, shown as "75.00%".
              ostatokIst = ((ist.SUM - ss.SUM_PP) / ist.SUM).ToString("0.00%");
              companyIst = ss.ID_COMPANY.ToString();
            }
            if (ss.ID_OSNOVANIE == 19)
            {
              isK = true;
              sumK = ss.SUM_PP;
              ostatokK = ((k.SUM - ss.SUM_PP) / k.SUM).ToString("0.00%");
              companyK = ss.ID_COMPANY.ToString();
            }
          }

          // A subject is written only when both kinds were found and their amounts are unequal;
          // subjects with only one kind are not listed.
          if ((isK & isIst) & (sumIst != sumK))
          {
            //Записываем расхождение взносов в эксель
            TK++;

            // Seven values are written per record: name, then amount, unpaid share and company id
            // for each of the two kinds.
            object[] o = new object[] { s.ToString(false), sumIst, ostatokIst, companyIst, sumK, ostatokK, companyK };
            excel.SetValue(TN, TK, 7, o);

          }
        }
        fw.ShowText("Обработка данных", subjects.Length, a - 1);
      }
      fw.HideText();
      excel.Visible = true;
    }

    /// <summary>
    /// Паспортные данные всех членов реестра
    /// </summary>
    public static void PassportDataAll()
    {
      // Lists the name and current passport text of every registered subject and saves the
      // workbook before showing it.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Отчет_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();

      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      excel.SetValue(TN, TK, "ФИО");
      excel.SetValue(TN + 1, TK, "Паспортные данные");

      foreach (objSUBJECT subj in subjects)
      {
        if (subj.Num_reestr != string.Empty)
        {
          TK++;
          string pasport = string.Empty;
          // Subjects without a passport record still get a record, with an empty passport cell.
          objSUBJECT_PASSPORT p = subj.PassportReal;
          if (p != null)
            pasport = p.TEXT;

          object[] o = new object[] { subj.ToString(false), pasport };
          excel.SetValue(TN, TK, 2, o);

        }
        // Progress passes TK - 1, the number of records written so far, rather than the loop
        // position.
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Изменения паспортных данных за период
    /// </summary>
    public static void PassportDataChange(DateTime start, DateTime stop)
    {
      // Lists subjects whose passport text changed by an approved change dated within the period.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Отчет_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();

      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      excel.SetValue(TN, TK, "ФИО");
      excel.SetValue(TN + 1, TK, "Паспортные данные");

      foreach (objSUBJECT subj in subjects)
      {
        if (subj.Num_reestr != string.Empty)
        {
          //Ищем последний
          objSUBJECT_PASSPORT p = subj.PassportReal;

          // The pending passport records are compared with the subject's current passport text.
          objSUBJECT_TMP_PASSPORT[] ps = objSUBJECT_TMP_PASSPORT.GetPassportBySub(subj.ID);
          bool isRecord = false;
          string textNew = string.Empty;
          string textOld = string.Empty;

          if (p != null)
            textOld = p.TEXT;

          foreach (objSUBJECT_TMP_PASSPORT pp in ps)
          {
            // Only records with STATUS_PRAV 10 and DATE_PRAV between start and stop inclusive
            // count, and isRecord keeps the first such record in list order, ignoring later ones.
            if ((pp.STATUS_PRAV == 10) & (!isRecord) & (pp.DATE_PRAV>=start)&(pp.DATE_PRAV<=stop))
            {
              isRecord = true;
              textNew = pp.TEXT;
            }
          }

          // A record is written only when a qualifying change was found and its text differs from
          // the current one; identical texts are skipped.
          if (textOld != textNew & isRecord)
          {
            TK++;

            object[] o = new object[] { subj.ToString(false), textOld, textNew };
            excel.SetValue(TN, TK, 3, o);
          }
        }
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Паспортные данные по протоколам
    /// </summary>
    public static void PassportDataProtokol(List<objProtokol> protokols)
    {
      // Lists the name and passport of registered subjects admitted under any of the given
      // protocols.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Отчет_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();

      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      excel.SetValue(TN, TK, "ФИО");
      excel.SetValue(TN + 1, TK, "Паспортные данные");

      foreach (objSUBJECT subj in subjects)
      {
        if (subj.Num_reestr != string.Empty)
        {
          string pasport = string.Empty;
          objSUBJECT_PASSPORT p = subj.PassportReal;
          if (p != null)
            pasport = p.TEXT;

          // The record is built for every registered subject but written only after the protocol
          // check below.
          object[] o = new object[] { subj.ToString(false), pasport };

          bool finded=false;
          foreach (objProtokol P in protokols)
          {
            // A subject matches when both its protocol date and number equal those of some
            // protocol in the list; an empty list yields only the header.
            if (P.DATE==subj.Date_protokol &P.NUM==subj.Num_protokol)
            {
              finded = true;
            }
          }
          
          if (finded)
          {
            TK++;
            excel.SetValue(TN, TK, 2, o);
          }

        }
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Статистика сдачи по субъектам
    /// </summary>
    public static void SubjectStat()
    {
      // Counts registered subjects per region code from their contact records and lists regions
      // with a nonzero count.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Статистика_по_субъектам_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();

      // The counters are indexed by region code, so codes must be below 200.
      int[] sbTotal = new int[200];
      for (int i = 0; i < 200; i++)
      {
        sbTotal[i] = 0;
      }

      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
      int a = 1;
      foreach (objSUBJECT subj in subjects)
      {
        a++;
        if (subj.Num_reestr != string.Empty)
        {
          objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
          if (cont != null)
          {
            // Subjects without a contact record or with a region code of zero or less are not
            // counted.
            if (cont.CONT_SB > 0)
              sbTotal[cont.CONT_SB]++;
          }
        }
        fw.ShowText("Обработка данных", subjects.Length, a - 1);
      }
      //Формирование отчета
      dictSubjectRF ments = new dictSubjectRF();
      fw.ShowText("Формирование отчета", subjects.Length, 0);
      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;
      
      excel.SetValue(TN, TK, "Субъект");
      excel.SetValue(TN + 1, TK, "Кол-во КИ");

      // Regions are written in ascending code order, each with its name from the region dictionary
      // and its count.
      for (int i = 0; i < 200; i++)
      {
        if (sbTotal[i] > 0)
        {
          TK++;
          object[] o = new object[] { ments.GetRecById(i).Value[1], sbTotal[i].ToString() };
          excel.SetValue(TN, TK, 2, o);

        }
        // During this loop the progress total is still the subject count while TK - 1 counts
        // written regions.
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }
    
    /// <summary>
    /// Формирование бумажных счетов
    /// </summary>
    public static void InformationPaperSchet()
    {
      // Lists registered subjects whose password field flags a paper invoice, with their contact
      // data.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Бумажные_счета_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();
      dictSubjectRF _sb = new dictSubjectRF();
      dictFederalOkrug _fo = new dictFederalOkrug();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      excel.SetValue(TN, TK, "№");
      excel.SetValue(TN + 1, TK, "Фамилия");
      excel.SetValue(TN + 2, TK, "Имя");
      excel.SetValue(TN + 3, TK, "Отчество");
      excel.SetValue(TN + 4, TK, "Округ");
      excel.SetValue(TN + 5, TK, "Субъект");
      excel.SetValue(TN + 6, TK, "Адрес");
      excel.SetValue(TN + 7, TK, "Email");
      excel.SetValue(TN + 8, TK, "Телефон");

      int q = 0;
      foreach (objSUBJECT subj in subjects)
      {
        q++;
        if (subj.Num_reestr != string.Empty)
        {
          string p = subj.Password_Subject;
          bool isPaper = false;
          // The paper flag is the eleventh character of Password_Subject being '1'; shorter
          // strings count as no flag, which the length check guards.
          if (p.Length>10) isPaper=p[10]=='1';
          if (isPaper)
          {
            // The contact record is dereferenced below without a null check, so each flagged
            // subject is expected to have one.
            objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
            TK++;
            // The first value TK - 1 numbers written records from 1, and district and region names
            // come from different value positions of their dictionaries.
            object[] o = new object[] { (TK-1).ToString(),subj.F_Subject,subj.I_Subject,subj.O_Subject,_fo.GetRecById(cont.CONT_FO).Value[0],_sb.GetRecById(cont.CONT_SB).Value[1],cont.CONT_ADRKORP,cont.CONT_EMAIL_PRINT,cont.CONT_TEL_PRINT }; 
            excel.SetValue(TN, TK, 9, o);
          }
        }
        fw.ShowText("Обработка данных", subjects.Length, q-1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Формирование информации по удостоверениям
    /// </summary>
    public static void InformationUdo(long idsubject)
    {
      // Lists registered subjects with the state of their identity card and photo, either for one
      // region or for all when idsubject is -1.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Удостоверения_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();
      dictSubjectRF _sb = new dictSubjectRF();
      dictFederalOkrug _fo = new dictFederalOkrug();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      //Заголовки
      excel.SetValue(TN , TK, "№");
      excel.SetValue(TN + 1, TK, "Фамилия");
      excel.SetValue(TN + 2, TK, "Имя");
      excel.SetValue(TN + 3, TK, "Отчество");
      excel.SetValue(TN + 4, TK, "Номер в Реестре СРО");
      excel.SetValue(TN + 5, TK, "СНИЛС");
      excel.SetValue(TN + 6, TK, "Номер в Реестре РР");
      excel.SetValue(TN + 7, TK, "Субъект");
      excel.SetValue(TN + 8, TK, "Email");
      excel.SetValue(TN + 9, TK, "Телефон");
      excel.SetValue(TN + 10, TK, "Удостоверение");
      excel.SetValue(TN + 11, TK, "Фото");
      excel.SetValue(TN + 12, TK, "Ссылка");

      int q = 0;
      foreach (objSUBJECT subj in subjects)
      {
        q++;
        if (subj.Num_reestr != string.Empty)
        {
          string p = subj.Password_Subject;
          bool isPaper = false;
          // The card readiness flag is the thirteenth character of Password_Subject being '1';
          // shorter strings mean "Не готово".
          if (p.Length > 12) isPaper = p[12] == '1';
          objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
          // Any other idsubject keeps only subjects whose contact region code equals it.
          if ((cont.CONT_SB == idsubject) ||
              (idsubject == -1))
          {
            // The photo check is made for the subject id offset by 8000000 and gives "Есть" or
            // "Нет".
            bool ccc = objFILE.GetCheckDOC(subj.ID + 8000000);
            TK++;
            object[] o = new object[] { 
              (TK - 1).ToString(), 
              subj.F_Subject, 
              subj.I_Subject, 
              subj.O_Subject,
              subj.Num_reestr,
              cont.CONT_STR,
              subj.Num_Ros,
              _sb.GetRecById(cont.CONT_SB).Value[1], 
              cont.CONT_EMAIL_PRINT, 
              cont.CONT_TEL_PRINT ,
              isPaper?"Готово":"Не готово",
              ccc?"Есть":"Нет",
              "http://reestr.registry.example/GetData.aspx?userId=" + subj.ID.ToString()
            
            };
            // Thirteen values are written, matching the thirteen header labels; the last one is a
            // per-subject link built from the subject id.
            excel.SetValue(TN, TK, 13, o);
          }
        }
        fw.ShowText("Обработка данных", subjects.Length, q - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Формирование общей информации
    /// </summary>
    public static void InformationData()
    {
      // Writes a general profile of every registered subject: names, certificate and statement
      // data, region, contacts, tax and insurance numbers and passport.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Общая_информация_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();
      dictSubjectRF _sb = new dictSubjectRF();
      dictFederalOkrug _fo = new dictFederalOkrug();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
     
      fw.ShowText("Обработка данных", subjects.Length, 0);

      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;

      //Заголовки
      excel.SetValue(TN, TK, "№");
      excel.SetValue(TN + 1, TK, "Фамилия");
      excel.SetValue(TN + 2, TK, "Имя");
      excel.SetValue(TN + 3, TK, "Отчество");
      excel.SetValue(TN + 4, TK, "Номер свидетельства");
      excel.SetValue(TN + 5, TK, "Дата вступления");
      excel.SetValue(TN + 6, TK, "Дата заявления");
      excel.SetValue(TN + 7, TK, "Номер аттестата");
      excel.SetValue(TN + 8, TK, "Дата аттестата");
      excel.SetValue(TN + 9, TK, "Округ");
      excel.SetValue(TN + 10, TK, "Субъект");
      excel.SetValue(TN + 11, TK, "Адрес");
      excel.SetValue(TN + 12, TK, "Email");
      excel.SetValue(TN + 13, TK, "Телефон");
      excel.SetValue(TN + 14, TK, "ИНН");
      excel.SetValue(TN + 15, TK, "СНИЛС");
      excel.SetValue(TN + 16, TK, "Паспортные данные");
      foreach (objSUBJECT subj in subjects)
      {
        if (subj.Num_reestr != string.Empty)
        {
          TK++;
          string pasp= string.Empty;
          objSUBJECT_PASSPORT p = subj.PassportReal;
          // The contact record supplies the district, region, address, email, phone, INN and the
          // value written under the СНИЛС header.
          objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
          if (p!=null)
            pasp=p.TEXT;
          // The certificate number gets a "№" prefix and the dates go through
          // NullConvertor.DTtoSTR; the seventeen values line up with the seventeen header labels.
          object[] o = new object[] {
            (TK - 1).ToString(),
            subj.F_Subject, 
            subj.I_Subject, 
            subj.O_Subject,
            subj.Num_reestr,
            NullConvertor.DTtoSTR(subj.Date_reestr),
            NullConvertor.DTtoSTR(subj.Date_input),
            "№" + subj.Num_spravka,
            NullConvertor.DTtoSTR(subj.Date_spravka),
            _fo.GetRecById(cont.CONT_FO).Value[0],
            _sb.GetRecById(cont.CONT_SB).Value[1], 
            cont.CONT_ADRKORP, 
            cont.CONT_EMAIL_PRINT, 
            cont.CONT_TEL_PRINT ,
            cont.CONT_INN,
            cont.CONT_STR,
            pasp
          };
          excel.SetValue(TN, TK, 17, o);
        }
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }

    /// <summary>
    /// Формирование общей информации поверенным
    /// </summary>
    public static void InformationDataDov(int type_doc)
    {
      // Lists every registered subject together with whether they hold a document of the given
      // type, its date and its description.
      Directory.CreateDirectory(Application.StartupPath + "\\TMP");

      string outfile = Application.StartupPath + "\\TMP\\Доверенность_информация_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
      MSExcel excel = new MSExcel(outfile, true, false);

      frmWait fw = new frmWait();
      dictSubjectRF _sb = new dictSubjectRF();
      dictFederalOkrug _fo = new dictFederalOkrug();
      objSUBJECT[] subjects = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);

      fw.ShowText("Обработка данных", subjects.Length, 0);

      //Заголовки
      int TN = 1;//Устанавливаем табличное положение для вывода, сначала строки затем в колонках
      int TK = 1;
      excel.SetValue(TN, TK, "№");
      excel.SetValue(TN + 1, TK, "Фамилия");
      excel.SetValue(TN + 2, TK, "Имя");
      excel.SetValue(TN + 3, TK, "Отчество");
      excel.SetValue(TN + 4, TK, "Номер свидетельства");
      excel.SetValue(TN + 5, TK, "Округ");
      excel.SetValue(TN + 6, TK, "Субъект");
      excel.SetValue(TN + 7, TK, "Адрес");
      excel.SetValue(TN + 8, TK, "Email");
      excel.SetValue(TN + 9, TK, "Телефон");
      excel.SetValue(TN + 10, TK, "Доверенность");
      excel.SetValue(TN + 11, TK, "Дата");
      excel.SetValue(TN + 12, TK, "Кому");
      foreach (objSUBJECT subj in subjects)
      {
        if (subj.Num_reestr != string.Empty)
        {
          TK++;
          
          // Defaults mark the document as absent, so subjects without one still get a record with
          // "Нет" and dashes.
          string doc="Нет";
          object docdate = "-";
          string docvdruk = "-";
          objSUBJECT_CONT cont = objSUBJECT_CONT.GetContBySub(subj.ID);
          objSUBJECT_DOC[] Ds = objSUBJECT_DOC.GetDoc(subj.ID);
          // If several documents have the requested type, the last one read supplies the date and
          // description.
          foreach (objSUBJECT_DOC d in Ds)
          {
            if (d.TYPE_NAME==type_doc)
            {
              doc = "Да";
              // The date is stored as an object through NullConvertor.DateTimeToObject, which is
              // why docdate is typed object and starts as "-".
              docdate = NullConvertor.DateTimeToObject(d.DATE_IN);
              docvdruk = d.DESCRIPTION;
            }
          }
          object[] o = new object[] { 
            (TK - 1).ToString(),
            subj.F_Subject, 
            subj.I_Subject, 
            subj.O_Subject,
            subj.Num_reestr,
            _fo.GetRecById(cont.CONT_FO).Value[0],
            _sb.GetRecById(cont.CONT_SB).Value[1], 
            cont.CONT_ADRKORP, 
            cont.CONT_EMAIL_PRINT, 
            cont.CONT_TEL_PRINT ,
            doc,
            docdate,
            docvdruk
          };
          excel.SetValue(TN, TK, 13, o);
        }
        fw.ShowText("Обработка данных", subjects.Length, TK - 1);
      }
      fw.HideText();
      excel.Save(outfile);
      excel.Visible = true;
    }
  }
}
