/*
 * Builds Excel reports from the register data. Each method writes rows through
 * welsaNia.MSExcel.SetValue, advancing a row counter before every row, and makes the workbook
 * visible as its last step. The complaint reports ask for a period and copy an embedded workbook
 * template into a timestamped file under TMP beside the executable. They then walk each subject,
 * pairing its complaints with checks by ID_JALOB and checks with measure records by ID_CHECK, so
 * one row can carry a complaint, its check and that check's measure; checks and measures not
 * reached through a complaint get rows of their own. The dues reports walk subjects the same way
 * over payments, and a frmWait shows progress after each subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using alvaVel;
using welsaNia;
using xmlControl;

namespace soltaRix
{
    public partial class clsReestrOtchet
    {
        /// <summary>
        /// Complaint report over tsReal subjects that loads every complaint and check of a subject
        /// and trims complaints to the period in memory, writing 14 values per row.
        /// </summary>
        public static void InformationJalobPeriod_old()
        {
            frmSelectDatePeriod frm = new frmSelectDatePeriod();

            // Nothing is written to disk unless the user confirms the period; on any other dialog
            // result the method returns at once.
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // CreateDirectory does nothing when TMP already exists, so repeated runs reuse the
                // folder.
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");

                // The timestamp in the name gives each run its own copy of the template instead of
                // reopening an earlier report.
                String filename = Application.StartupPath + "\\TMP\\Отчет_о_жалобах_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                byte[] buf = Properties.Resources.Таблица_СРО_КИ_жалобы__проверки__меры;
                // FileMode.Create overwrites a file of the same name, and FileShare.None locks it
                // until the using block closes it; that close must come before MSExcel opens the
                // file.
                using (System.IO.BinaryWriter sw = new System.IO.BinaryWriter(new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                {
                    sw.Write(buf);
                }

                // The report is opened on the freshly written template copy, so anything above the
                // data rows comes from the resource.
                welsaNia.MSExcel report = new MSExcel(filename, false, false);

                frmWait wait = new frmWait();

                // The subject count is the progress maximum, and progress is reported after each
                // subject.
                objSUBJECT[] al = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
                wait.ShowText("Обработка данных", al.Length, 0);
                // cImageRow is incremented before every write, so the first data row is 5 and rows
                // up to 4 keep whatever the template holds.
                int cRow = 1; int cImageRow = 4;

                int count = 0;
                foreach (objSUBJECT sb in al)
                {
                    count++;
                    List<objSUBJECT_JALOB> LIST = new List<objSUBJECT_JALOB>();
                    LIST.AddRange(objSUBJECT_JALOB.GetList(sb.ID));
                    // Removing at i and stepping i back stops the element that shifts into slot i
                    // from being skipped. Example: with dates in, out, in, index 1 is removed, i
                    // goes back to 0 and then to 1, and the third complaint is tested at its new
                    // index 1.
                    for (int i = 0; i < LIST.Count; i++)
                    {
                        // Only the Date parts are compared, so both ends of the period are
                        // inclusive whatever the time of day.
                        if ((LIST[i].DATE_IN.Date >= frm.DateStart.Date)
                            && (LIST[i].DATE_IN.Date <= frm.DateStop.Date))
                        {

                        }
                        else
                        {
                            LIST.RemoveAt(i);
                            i--;
                        }
                    }

                    {
                        // LIST1 holds every check of the subject regardless of date; the period is
                        // applied only to checks that remain unlinked after the complaint loop.
                        List<objSUBJECT_CHECK> LIST1 = new List<objSUBJECT_CHECK>();
                        LIST1.AddRange(objSUBJECT_CHECK.GetDoc(sb.ID));

                        // Measure records are fetched without a date range and are reached here
                        // only through a check's ID.
                        List<objSUBJECT_VZ> LIST3 = new List<objSUBJECT_VZ>();
                        LIST3.AddRange(objSUBJECT_VZ.GetVznos(sb.ID));

                        String strSUBJ = sb.ToString(true);
                        foreach (objSUBJECT_JALOB jlb in LIST)
                        {
                            // One row per complaint, written even when no check is linked, in
                            // which case the check and measure columns stay empty.
                            cImageRow++;
                            String str = jlb.ToString(); String owner = jlb.OWNER_IN; String dateEnd = NullConvertor.DTtoSTR(jlb.DATE_END);
                            String result = jlb.REZ_STR; String description = jlb.DESC_IN;

                            String chkd = String.Empty; String chkpl = String.Empty;
                            String dbeg = String.Empty; String din = String.Empty;
                            String stper = String.Empty; String stt = String.Empty;
                            String z = String.Empty; String desc = String.Empty;

                            // Every check carrying this complaint's ID is visited; if several
                            // match, the fields keep the last one's values. Matched checks are
                            // removed from LIST1, so the loop after this one sees only checks not
                            // tied to a kept complaint.
                            for (int i = 0; i < LIST1.Count; i++)
                            {
                                if (LIST1[i].ID_JALOB == jlb.ID)
                                {
                                    // TYPE_CHECK 1 and 2 map to two separate yes/no columns; any
                                    // other value gives Нет in both.
                                    chkd = (LIST1[i].TYPE_CHECK == 1) ? "Да" : "Нет";
                                    chkpl = (LIST1[i].TYPE_CHECK == 2) ? "Да" : "Нет";
                                    dbeg = NullConvertor.DTtoSTR(LIST1[i].DATE_BEGIN);
                                    din = NullConvertor.DTtoSTR(LIST1[i].DATE_IN);
                                    stper = LIST1[i].VIEW_TYPE_USE;

                                    // All measures are scanned; when more than one refers to this
                                    // check, the last match supplies status, text and description.
                                    for (int o = 0; o < LIST3.Count; o++)
                                    {
                                        if (LIST3[o].ID_CHECK == LIST1[i].ID)
                                        {
                                            z = LIST3[o].GetStatus();
                                            stt = LIST3[o].ToString();
                                            desc = LIST3[o].DESC_VZ;
                                        }
                                        else
                                        {
                                        }
                                    }

                                    // Stepping i back after the removal keeps the check that
                                    // shifts into slot i from being skipped.
                                    LIST1.RemoveAt(i);
                                    i--;
                                }
                                else
                                {
                                }
                            }

                            // The 14 equals the number of values after it. Description
                            // comes before author (owner), so the argument order is not the
                            // declaration order.
                            report.SetValue(cRow, cImageRow, 14, sb.ToString(false), str, description, owner, dateEnd, result,
                                chkd, chkpl, dbeg, din, stper, z, stt, desc);
                        }

                        // Checks left here include those whose complaint was dropped by the date
                        // filter above; each one dated in the period gets a row with the complaint
                        // columns empty.
                        foreach (objSUBJECT_CHECK chk in LIST1)
                        {
                            if ((chk.DATE_IN.Date >= frm.DateStart.Date)
                            && (chk.DATE_IN.Date <= frm.DateStop.Date))
                            {
                                cImageRow++;
                                // Empty strings fill the complaint columns so the argument order
                                // matches the call for linked rows.
                                String str = String.Empty; String owner = String.Empty; String dateEnd = String.Empty;
                                String result = String.Empty; String description = String.Empty;

                                String chkd = (chk.TYPE_CHECK == 1) ? "Да" : "Нет";
                                String chkpl = (chk.TYPE_CHECK == 2) ? "Да" : "Нет";
                                String dbeg = NullConvertor.DTtoSTR(chk.DATE_BEGIN);
                                String din = NullConvertor.DTtoSTR(chk.DATE_IN);
                                String stper = chk.VIEW_TYPE_USE;

                                String z = String.Empty; String stt = String.Empty; String desc = String.Empty;

                                // The last matching measure wins, as in the linked case.
                                for (int o = 0; o < LIST3.Count; o++)
                                {
                                    if (LIST3[o].ID_CHECK == chk.ID)
                                    {
                                        z = LIST3[o].GetStatus();
                                        stt = LIST3[o].ToString();
                                        desc = LIST3[o].DESC_VZ;
                                    }
                                    else
                                    {
                                    }
                                }


                                report.SetValue(cRow, cImageRow, 14, sb.ToString(false), str, description, owner, dateEnd, result,
                                    chkd, chkpl, dbeg, din, stper, z, stt, desc);
                            }
                        }

                    }

                    // count is the number of subjects finished, so progress reaches al.Length
                    // after the last one.
                    wait.ShowText("Обработка данных", al.Length, count);
                }
                wait.HideText();

                // The workbook is handed to the user visible; this method neither saves nor closes
                // it.
                report.Visible = true;

            }

        }

        /// <summary>
        /// Complaint report over tsAll subjects that passes the period to GetList and GetDoc,
        /// writes 15 values per row and also adds rows for measures that belong to no check.
        /// </summary>
        public static void InformationJalobPeriod()
        {
            frmSelectDatePeriod frm = new frmSelectDatePeriod();

            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");

                String filename = Application.StartupPath + "\\TMP\\Отчет_о_жалобах_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                byte[] buf = Properties.Resources.Таблица_СРО_КИ_жалобы__проверки__меры;
                using (System.IO.BinaryWriter sw = new System.IO.BinaryWriter(new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                {
                    sw.Write(buf);
                }

                welsaNia.MSExcel report = new MSExcel(filename, false, false);

                frmWait wait = new frmWait();

                objSUBJECT[] al = objSUBJECT.GetSUBJECTList(tpSubject.tsAll, true);
                wait.ShowText("Обработка данных", al.Length, 0);
                int cRow = 1; int cImageRow = 4;

                int count = 0;
                foreach (objSUBJECT sb in al)
                {
                    count++;

                    List<objSUBJECT_JALOB> LIST = new List<objSUBJECT_JALOB>();
                    // The period bounds go into the query, so complaints are not trimmed in memory
                    // here.
                    LIST.AddRange(objSUBJECT_JALOB.GetList(sb.ID, frm.DateStart.Date, frm.DateStop.Date));

                    {
                        List<objSUBJECT_CHECK> LIST1 = new List<objSUBJECT_CHECK>();
                        LIST1.AddRange(objSUBJECT_CHECK.GetDoc(sb.ID, frm.DateStart.Date, frm.DateStop.Date));

                        List<objSUBJECT_VZ> LIST3 = new List<objSUBJECT_VZ>();
                        // Measures are still fetched for all dates; the period is applied to them
                        // only in the loop for measures without a check.
                        LIST3.AddRange(objSUBJECT_VZ.GetVznos(sb.ID));

                        String strSUBJ = sb.ToString(true);
                        foreach (objSUBJECT_JALOB jlb in LIST)
                        {
                            cImageRow++;

                            String str = jlb.ToString();

                            String fkp = String.Empty;
                            String reg = String.Empty;
                            String owner = jlb.OWNER_IN;
                            String author = String.Empty;
                            author = jlb.OWNER_IN;

                            if (owner.Contains("ФКП")) fkp = owner;
                            else if (owner.Contains("палата") && owner.Contains("адастр")) fkp = owner;
                            else if (owner.Contains("осреестр") && owner.Contains("правлен")) reg = owner;
                            else if (owner.Contains("егистрац") && owner.Contains("адастр")) reg = owner;
                            else if (owner.Contains("оскомрегистр")) reg = owner;
                            else author = owner;

                            String dateEnd = NullConvertor.DTtoSTR(jlb.DATE_END);
                            String result = jlb.REZ_STR; String description = jlb.DESC_IN;

                            String chkd = String.Empty;
                            String chkpl = String.Empty;
                            String dbeg = String.Empty;
                            String din = String.Empty;
                            String stper = String.Empty;
                            String stt = String.Empty;
                            String z = String.Empty;
                            String desc = String.Empty;

                            // Linked checks are consumed from LIST1 as in the 14-column report;
                            // the last matching check and the last matching measure supply the
                            // values.
                            for (int i = 0; i < LIST1.Count; i++)
                            {
                                if (LIST1[i].ID_JALOB == jlb.ID)
                                {
                                    chkd = (LIST1[i].TYPE_CHECK == 1) ? "Да" : "Нет";
                                    chkpl = (LIST1[i].TYPE_CHECK == 2) ? "Да" : "Нет";
                                    dbeg = NullConvertor.DTtoSTR(LIST1[i].DATE_BEGIN);
                                    din = NullConvertor.DTtoSTR(LIST1[i].DATE_IN);
                                    stper = LIST1[i].VIEW_TYPE_USE;

                                    for (int o = 0; o < LIST3.Count; o++)
                                    {
                                        if (LIST3[o].ID_CHECK == LIST1[i].ID)
                                        {
                                            z = LIST3[o].GetStatus();
                                            stt = LIST3[o].ToString();
                                            desc = LIST3[o].DESC_VZ;
                                        }
                                    }

                                    LIST1.RemoveAt(i);
                                    i--;
                                }
                                else
                                {
                                }
                            }

                            // Here the count is 15: the same values plus an empty trailing column.
                            // The author column gets author, which always ends up equal to OWNER_IN.
                            report.SetValue(cRow, cImageRow, 15, sb.ToString(false), str, description, author, dateEnd, result,
                                chkd, chkpl, dbeg, din, stper, z, stt, desc, string.Empty);
                        }

                        // Only checks not consumed by a complaint reach this loop, and the DATE_IN
                        // test is applied to them again.
                        foreach (objSUBJECT_CHECK chk in LIST1)
                        {
                            if ((chk.DATE_IN.Date >= frm.DateStart.Date) && (chk.DATE_IN.Date <= frm.DateStop.Date))
                            {

                                cImageRow++;

                                String str = String.Empty; String owner = String.Empty; String dateEnd = String.Empty;
                                String result = String.Empty; String description = String.Empty;

                                String chkd = (chk.TYPE_CHECK == 1) ? "Да" : "Нет";
                                String chkpl = (chk.TYPE_CHECK == 2) ? "Да" : "Нет";
                                String dbeg = NullConvertor.DTtoSTR(chk.DATE_BEGIN);
                                String din = NullConvertor.DTtoSTR(chk.DATE_IN);
                                String stper = chk.VIEW_TYPE_USE;

                                String z = String.Empty; String stt = String.Empty; String desc = String.Empty;

                                for (int o = 0; o < LIST3.Count; o++)
                                {
                                    if (LIST3[o].ID_CHECK == chk.ID)
                                    {
                                        z = LIST3[o].GetStatus();
                                        stt = LIST3[o].ToString();
                                        desc = LIST3[o].DESC_VZ;
                                    }
                                }


                                report.SetValue(cRow, cImageRow, 15, sb.ToString(false), str, description, owner, dateEnd, result,
                                    chkd, chkpl, dbeg, din, stper, z, stt, desc, string.Empty);
                            }
                        }
                        // Measures with ID_CHECK below zero belong to no check and are reached by
                        // no loop above; those with DATE_VZ in the period get a row with only the
                        // last three value columns filled. Measures with ID_CHECK of zero or more
                        // are left to the check loops.
                        foreach (objSUBJECT_VZ chk in LIST3)
                        {
                            // Example: a measure dated inside the period with ID_CHECK -1 is
                            // written; the same measure with ID_CHECK 7 is skipped here.
                            if ((chk.DATE_VZ.Date >= frm.DateStart.Date) && (chk.DATE_VZ.Date <= frm.DateStop.Date)
                            && (chk.ID_CHECK < 0))
                            {
                                cImageRow++;
                                String str = String.Empty; String owner = String.Empty; String dateEnd = String.Empty;
                                String result = String.Empty; String description = String.Empty;

                                String chkd = String.Empty;
                                String chkpl = String.Empty;

                                String dbeg = String.Empty;
                                String din = String.Empty;
                                String stper = String.Empty;

                                String z = String.Empty; String stt = String.Empty; String desc = String.Empty;

                                // Status, text and description are taken the same way as for a
                                // measure reached through a check.
                                z = chk.GetStatus();
                                stt = chk.ToString();
                                desc = chk.DESC_VZ;


                                report.SetValue(cRow, cImageRow, 15, sb.ToString(false), str, description, owner, dateEnd, result,
                                    chkd, chkpl, dbeg, din, stper, z, stt, desc, string.Empty);
                            }
                        }
                    }

                    wait.ShowText("Обработка данных", al.Length, count);
                }
                wait.HideText();

                report.Visible = true;

            }

        }

        /// <summary>
        /// Получить информацию о платежах за взносы (по СРО, по НЧС -- чему есть во взносах)
        /// </summary>
        /// <param name="datestart">Начало периода. МАленькая дата -- без даты</param>
        /// <param name="datestop">Конец периода</param>
        public static void InformationCheckVznos(DateTime datestart, DateTime datestop)
        {
            // A date before 01.01.1950 counts as not set: such a stop becomes DateTime.MaxValue,
            // and neither bound then adds a suffix to the file name. A small start is kept as it
            // is, which already lets every register date pass the lower test.
            String dttrstroka = "";
            String dtccstroka = "";
            DateTime dtStart = datestart;
            DateTime dtStop = datestop;
            if (dtStop < Convert.ToDateTime("01.01.1950")) dtStop = DateTime.MaxValue;
            // Example: datestart 01.01.0001 and datestop 31.12.2016 give only the suffix " по
            // 31_12_2016", and dtStop stays 31.12.2016.
            if (datestop > Convert.ToDateTime("01.01.1950"))  dtccstroka = " по " + datestop.ToString("dd_MM_yyyy");
            if (datestart > Convert.ToDateTime("01.01.1950")) dttrstroka = " с " + datestart.ToString("dd_MM_yyyy");

                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");

                String filename = Application.StartupPath + "\\TMP\\Отчет_по_взносам_" + dttrstroka + dtccstroka + "_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
                // The vznos resource is copied into the new file the same way the complaint
                // reports copy their template.
                byte[] buf = Properties.Resources.vznos;
                using (System.IO.BinaryWriter sw = new System.IO.BinaryWriter(new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None)))
                {
                    sw.Write(buf);
                }

                welsaNia.MSExcel report = new MSExcel(filename, false, false);

                frmWait wait = new frmWait();
                xmlControl.dictSubjectRF subj = new xmlControl.dictSubjectRF();
                xmlControl.dictFederalOkrug okrug = new xmlControl.dictFederalOkrug();

            objSUBJECT[] al = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, false);
            wait.ShowText("Обработка данных", al.Length, 0);
                int cRow = 1; int cImageRow = 4;

                int count = 0;
                foreach (objSUBJECT sb in al)
                {
                    count++;

                    // "-" marks a subject with no basis-1 payment, and the same value later
                    // decides whether that cell is written as text or as a number.
                    String scontin = "-"; String sdtin = "-";
                    // Four sums with matching date lists, one pair per period column; a payment
                    // date is appended to a list each time that payment adds to its sum.
                    double b18p = 0;
                    String sndocb18 = "";
                    double b1819p = 0;
                    String sndocb1819 = "";
                    double b2019p = 0;
                    String sndocb2019 = "";
                    double b2020p = 0;
                    String sndocb2020 = "";

                    string strLIC = string.Empty;

                    objSUBJECT_CONT vznosCort = objSUBJECT_CONT.GetContBySub(sb.ID);

                    
                    objSUBJECT_VZNOS[] LIST = objSUBJECT_VZNOS.GetVznos(sb.ID);
                    foreach (objSUBJECT_VZNOS vznos in LIST)
                    {
                        // Basis 1 is read regardless of YEAR or PR_PAY; with several such
                        // payments, the last one in the list supplies the sum and the date.
                        if (vznos.ID_OSNOVANIE == 1)
                        {
                            scontin = vznos.SUM_PP.ToString("0.00");
                            sdtin = NullConvertor.DTtoSTR(vznos.DATE_PAY);
                        }

                        // Only payments with YEAR "2016" and PR_PAY set are spread over the four
                        // columns; all other payments add nothing to them.
                        if ((vznos.YEAR == "2016")
                            & (vznos.PR_PAY == true)
                            )
                        {
                            // Codes 3, 4, 6, 7 and 12 put the whole sum into one column, while 5,
                            // 8, 11, 13 and 14 split it evenly over four, three or two columns.
                            // Example: code 5 with SUM_PP 1000 adds 250 to each of the four sums
                            // and the payment date to all four lists.
                            if (vznos.ID_OSNOVANIE == 3)
                            {
                                b18p += vznos.SUM_PP;
                                sndocb18 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 4)
                            {
                                b1819p += vznos.SUM_PP;
                                sndocb1819 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 5)
                            {
                                b18p += (vznos.SUM_PP / 4);
                                sndocb18 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b1819p += (vznos.SUM_PP / 4);
                                sndocb1819 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2019p += (vznos.SUM_PP / 4);
                                sndocb2019 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2020p += (vznos.SUM_PP / 4);
                                sndocb2020 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 6)
                            {
                                b2019p += vznos.SUM_PP;
                                sndocb2019 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 7)
                            {
                                b2020p += vznos.SUM_PP;
                                sndocb2020 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 8)
                            {
                                // The division is in double, so code 8 with 1000 adds about 333.33
                                // to each of the last three columns, and the three parts add back
                                // to about 1000.
                                b1819p += (vznos.SUM_PP / 3);
                                sndocb1819 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2019p += (vznos.SUM_PP / 3);
                                sndocb2019 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2020p += (vznos.SUM_PP / 3);
                                sndocb2020 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            // Code 11 halves the sum between the second and third columns, 13
                            // between the third and fourth, and 14 between the first and second.
                            if (vznos.ID_OSNOVANIE == 11)
                            {
                                b1819p += (vznos.SUM_PP / 2);
                                sndocb1819 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2019p += (vznos.SUM_PP / 2);
                                sndocb2019 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 12)
                            {
                                b2020p += vznos.SUM_PP;
                                sndocb2020 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 13)
                            {
                                b2019p += (vznos.SUM_PP / 2);
                                sndocb2019 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b2020p += (vznos.SUM_PP / 2);
                                sndocb2020 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }

                            if (vznos.ID_OSNOVANIE == 14)
                            {
                                b18p += (vznos.SUM_PP / 2);
                                sndocb18 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";

                                b1819p += (vznos.SUM_PP / 2);
                                sndocb1819 += NullConvertor.DTtoSTR(vznos.DATE_PAY) + "; ";
                            }


                        }
                    }


                    // A subject is listed only when it has a register number and its register date
                    // lies in the period, with both ends inclusive; its payments are summed above
                    // whatever this test gives.
                    if(sb.Num_reestr != String.Empty)
                    if ((sb.Date_reestr.Date >= dtStart.Date)
                    && (sb.Date_reestr.Date <= dtStop.Date))
                    {
                        // The running number is cImageRow - 4, so the first listed subject gets 1
                        // on row 5.
                        cImageRow++;
                        
                        // 13 matches the value count: number, name, CONT_STR, entry sum, entry
                        // date and four sum/date pairs. The entry sum is passed as a double parsed
                        // back from its two-decimal text, or as "-" when there is none;
                        // DoubleToSTR is given "-" as its alternative text for the period sums.
                        report.SetValue(cRow, cImageRow, 13, cImageRow - 4, sb.ToString(false), vznosCort.CONT_STR,
                            (scontin == "-") ? (object)scontin : Convert.ToDouble(scontin), sdtin,
                            NullConvertor.DoubleToSTR(b18p, "-"), NullConvertor.TrimSTR(sndocb18),
                            NullConvertor.DoubleToSTR(b1819p, "-"), NullConvertor.TrimSTR(sndocb1819),
                            NullConvertor.DoubleToSTR(b2019p, "-"), NullConvertor.TrimSTR(sndocb2019),
                            NullConvertor.DoubleToSTR(b2020p, "-"), NullConvertor.TrimSTR(sndocb2020)
                            );
                    }

                    wait.ShowText("Обработка данных", al.Length, count);
                }
                wait.HideText();

                report.Visible = true;


        }

        /// <summary>
        /// Lists every payment of every tsReal subject with no period filter and no template:
        /// MSExcel is created with true as its second argument, and the header row is written from
        /// code.
        /// </summary>
        public static void InformationCheckVznosAll()
        {
            System.IO.Directory.CreateDirectory(Application.StartupPath + "\\TMP");

            String filename = Application.StartupPath + "\\TMP\\Отчет_по_взносам_на_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + ".xls";
            welsaNia.MSExcel report = new MSExcel(filename, true, false);
            
            frmWait wait = new frmWait();
            xmlControl.dictSubjectRF subj = new xmlControl.dictSubjectRF();
            xmlControl.dictFederalOkrug okrug = new xmlControl.dictFederalOkrug();

            objSUBJECT[] al = objSUBJECT.GetSUBJECTList(tpSubject.tsReal, true);
            wait.ShowText("Обработка данных", al.Length, 0);
            // The header goes on row 3; cImageRow is then set to 4 and incremented before each
            // payment, so data starts on row 5 with number 1.
            int cRow = 1; int cImageRow = 3;

            // The array has ten elements, a number slot and nine captions, matching the 10 given
            // to SetValue; each data row below uses the same layout.
            object[] h = new object[] { cImageRow - 4, "ФИО", "Основание", "Период", "Номер счета", "Дата счета", "Сумма счета", "Сумма оплаты", "Дата оплаты", "Плательщик" };
            report.SetValue(cRow, cImageRow, 10, h);
            cImageRow = 4;

            int count = 0;
            // Declared outside the loops but reassigned for every payment, so a payer name never
            // carries over from an earlier row.
            objCOMPANY orgCompany = null;
            foreach (objSUBJECT sb in al)
            {
                count++;
                objSUBJECT_VZNOS[] LIST = objSUBJECT_VZNOS.GetVznos(sb.ID);

                foreach (objSUBJECT_VZNOS vznos in LIST)
                {
                    // One row per payment; subjects without payments add no rows but still advance
                    // progress.
                    cImageRow++;

                    // One lookup per payment; when it yields null the payer column is left empty.
                    orgCompany = objCOMPANY.GetCOMPANYByID(vznos.ID_COMPANY);

                    // The sums use the pattern 0,0, so they reach the sheet as grouped text
                    // without decimals; for example 12345.6 becomes 12,346 with a comma as the
                    // group separator.
                    h = new object[] { cImageRow - 4, sb.ToString(true), vznos.OSNOVANIE, vznos.YEAR, vznos.NUM_PP,
                        NullConvertor.DTtoSTR(vznos.DATE_PP), vznos.SUM_PP.ToString("0,0"), vznos.REAL_PP.ToString("0,0"), NullConvertor.DTtoSTR(vznos.DATE_PAY), ((orgCompany != null) ? orgCompany.NAME : "") };
                    report.SetValue(cRow, cImageRow, 10, h);
                }

                wait.ShowText("Обработка данных", al.Length, count);
            }
            wait.HideText();

            // As in the other reports, making the workbook visible is the last step, after the
            // progress window is hidden.
            report.Visible = true;

        }
    
    
    }
}
