/*
 * Fills an HTML report template with calculation results. After checking that the template file
 * exists, it opens it through an HTMLFile. For each of five row lists in the calculation data, it
 * concatenates table rows and passes them to ReplaceBookMark under the keys [1] to [5], then
 * passes the page value under [Лист]. In the second and third lists, the last cell is compared
 * against five fixed formula strings; on a match, a picture from the DOT folder beside the
 * executable is copied into docdir and referenced by bare file name, so the HTML only shows it
 * when saved in docdir. Each list's cell and colspan counts add up to seven table columns per row.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace norviVo
{
   public partial class PrintDOCXParcel9
    {
        
       /// <summary>
       /// Вывод данных расчета на шаблон.
       /// </summary>
       public HTMLFile HTML_CalcData(string aFileName, norviVo.CalcData_NMP aCalcData, string docdir)
       {
           // A missing template is reported in a modal error box and the method returns null, so
           // callers must check the result before using it.
           if (!File.Exists(aFileName))
           {
               MessageBox.Show("Файл " + aFileName + " не существует.", "Проверка", MessageBoxButtons.OK, MessageBoxIcon.Error);
               return null;
           }

           // New is called on the fresh object before OpenHTML loads the template. When aCalcData
           // is null, no ReplaceBookMark call is made and the opened template is returned as
           // loaded.
           norviVo.HTMLFile templ = new HTMLFile();
           templ.New();

           templ.OpenHTML(aFileName);
           if (aCalcData != null)
           {
               string str = String.Empty;
               //----- Методики
               str = "";
               // Rows for the methods list: cells 0 and 1 are centred, and cell 2 is left-aligned
               // across five columns (2 + 5 = 7). An empty list leaves str empty, so [1] is
               // replaced with an empty string.
               for (int i = 0; i < aCalcData.MetodList.Row.Count; i++)
               {
                 // Every row here gets no bottom border, so consecutive rows join vertically. Only
                 // the last section switches its final row to a solid bottom edge.
                 string border = "none";
                   str = str + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                   str += aCalcData.MetodList.Row[i].Col[0];
                   str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                   str += aCalcData.MetodList.Row[i].Col[1];
                   str = str + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: left'>";
                   str += aCalcData.MetodList.Row[i].Col[2];
                 str += "</td> </tr>";
               }
               templ.ReplaceBookMark("[1]", str);

               //----- Точечная система, точечная проба -
               str = "";
               for (int i = 0; i < aCalcData.TochList.Row.Count; i++)
               {
                 string border = "none";
                 str = str + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochList.Row[i].Col[0];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochList.Row[i].Col[1];
                 str = str + "</td><td colspan=\"5\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: left'>";
                 // tt is compared with ==, which is exact ordinal string equality. Any difference
                 // in spacing, symbols or digits falls through to the plain-text branch.
                 string tt = aCalcData.TochList.Row[i].Col[2];
                 // The executable's folder is where the DOT subfolder of formula pictures is
                 // looked up. This FileInfo is rebuilt for every row.
                 System.IO.FileInfo f = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
                 // The five strings map to pictures Формула5 down to Формула1 in the order tested.
                 // For example, a cell equal to the first string copies DOT\Формула5.bmp into
                 // docdir and appends an img tag with src Формула5.bmp instead of the text.
                 if (tt == @"Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                 {
                   string f1 = f.Directory?.ToString() + @"\DOT\Формула5.bmp";
                   // Passing true lets the copy overwrite a file left by an earlier row or run.
                   // Exceptions from File.Copy, such as a missing source picture, are not caught
                   // in this method and leave it early.
                   File.Copy(f1, docdir + @"\Формула5.bmp", true);
                   str += "<img src=\"Формула5.bmp\">";
                 }
                 else
                   if (tt == @"Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                   {
                     string f1 = f.Directory?.ToString() + @"\DOT\Формула4.bmp";
                     File.Copy(f1, docdir + @"\Формула4.bmp", true);
                     str += "<img src=\"Формула4.bmp\">";
                   }
                   else
                     if (tt == @"Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                     {
                       string f1 = f.Directory?.ToString() + @"\DOT\Формула3.bmp";
                       File.Copy(f1, docdir + @"\Формула3.bmp", true);
                       str += "<img src=\"Формула3.bmp\">";
                     }
                     else
                       if (tt == @"Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                       {
                         string f1 = f.Directory?.ToString() + @"\DOT\Формула2.bmp";
                         File.Copy(f1, docdir + @"\Формула2.bmp", true);
                         str += "<img src=\"Формула2.bmp\">";
                       }
                       else
                         if (tt == @"Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                         {
                           string f1 = f.Directory?.ToString() + @"\DOT\Формула1.bmp";
                           File.Copy(f1, docdir + @"\Формула1.bmp", true);
                           str += "<img src=\"Формула1.bmp\">";
                         }
                         else
                         {
                           // Text that matches none of the five strings goes through
                           // garveRo.StringDecoding.ToUnicode before it is appended.
                           str += garveRo.StringDecoding.ToUnicode(tt);
                         }
                 str += "</td> </tr>";
               }
               // The point-sample rows, or an empty string if the list has none, replace the [2]
               // placeholder.
               templ.ReplaceBookMark("[2]", str);


               //----- Точечная система, точечная частная проба -------
               str = "";
               // Same construction as the previous list but with four cells: three centred, and
               // the fourth spans four columns (3 + 4 = 7). The fourth cell goes through the same
               // formula-picture matching and copying into docdir.
               for (int i = 0; i <aCalcData.TochPartList.Row.Count; i++)
               {
                 string border = "none";
                 str = str + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochPartList.Row[i].Col[0];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochPartList.Row[i].Col[1];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochPartList.Row[i].Col[2];
                 str = str + "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: left'>";
                 string tt = aCalcData.TochPartList.Row[i].Col[3];


                 // As in the previous loop, the executable path is resolved again for every row
                 // before the formula strings are tested.
                 System.IO.FileInfo f = new System.IO.FileInfo(System.Windows.Forms.Application.ExecutablePath);
                 if (tt == @"Mt =√m0^2+m1^2=√1.4^2+4.8^2")
                 {
                   string f1 = f.Directory?.ToString() + @"\DOT\Формула5.bmp";
                   File.Copy(f1, docdir + @"\Формула5.bmp", true);
                   str += "<img src=\"Формула5.bmp\">";
                 }
                 else
                   if (tt == @"Mt =√m0^2+m1^2=√0.88^2+2.34^2")
                   {
                     string f1 = f.Directory?.ToString() + @"\DOT\Формула4.bmp";
                     File.Copy(f1, docdir + @"\Формула4.bmp", true);
                     str += "<img src=\"Формула4.bmp\">";
                   }
                   else
                     if (tt == @"Mt =√m0^2+m1^2=√0.14^2+0.48^2")
                     {
                       string f1 = f.Directory?.ToString() + @"\DOT\Формула3.bmp";
                       File.Copy(f1, docdir + @"\Формула3.bmp", true);
                       str += "<img src=\"Формула3.bmp\">";
                     }
                     else
                       if (tt == @"Mt =√m0^2+m1^2=√0.12^2+0.16^2")
                       {
                         string f1 = f.Directory?.ToString() + @"\DOT\Формула2.bmp";
                         File.Copy(f1, docdir + @"\Формула2.bmp", true);
                         str += "<img src=\"Формула2.bmp\">";
                       }
                       else
                         if (tt == @"Mt =√m0^2+m1^2=√0.06^2+0.08^2")
                         {
                           string f1 = f.Directory?.ToString() + @"\DOT\Формула1.bmp";
                           File.Copy(f1, docdir + @"\Формула1.bmp", true);
                           str += "<img src=\"Формула1.bmp\">";
                         }
                         else
                         {
                           // Unmatched text is converted the same way as in the second list.
                           str += garveRo.StringDecoding.ToUnicode(tt);
                         }
                 str += "</td> </tr>";
               }
               templ.ReplaceBookMark("[3]", str);
               //---- Площадная система, точечная проба
               str = "";
               // Area-system point-sample rows have three centred cells and a fourth spanning four
               // columns. The fourth cell always goes through ToUnicode, with no formula-picture
               // matching.
               for (int i = 0; i < aCalcData.TochSQList.Row.Count; i++)
               {
                 string border = "none";
                 str = str + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQList.Row[i].Col[0];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQList.Row[i].Col[1];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQList.Row[i].Col[2];
                 str = str + "</td><td colspan=\"4\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: left'>";
                 str += garveRo.StringDecoding.ToUnicode(aCalcData.TochSQList.Row[i].Col[3]);
                 str += "</td> </tr>";
               }
               templ.ReplaceBookMark("[4]", str);

               //---- Площадная система, точечная частная проба
               str = "";
               // Area-system partial-sample rows have four centred cells and a fifth spanning
               // three columns (4 + 3 = 7). The fifth cell goes through ToUnicode.
               for (int i = 0; i < aCalcData.TochSQPartList.Row.Count; i++)
               {
                 string border = "none";
                 // Only the final row of this list gets a solid bottom border, closing the table
                 // drawn by all five sections. For example, with three rows, i == 2 sets it. If
                 // this list is empty, no row carries a closing bottom border.
                 if (i == aCalcData.TochSQPartList.Row.Count - 1)
                   border = "solid windowtext 1pt";
                 str = str + "<tr><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQPartList.Row[i].Col[0];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQPartList.Row[i].Col[1];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQPartList.Row[i].Col[2];
                 str = str + "</td><td style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: center'>";
                 str += aCalcData.TochSQPartList.Row[i].Col[3];
                 str = str + "</td><td colspan=\"3\" style='border-top:solid windowtext 1pt;border-left:solid windowtext 1pt;border-bottom:" + border + ";border-right:solid windowtext 1pt; text-align: left'>";
                 str += garveRo.StringDecoding.ToUnicode(aCalcData.TochSQPartList.Row[i].Col[4]);
                 str += "</td> </tr>";
               }
               templ.ReplaceBookMark("[5]", str);
               // N_Page is inserted into the [Лист] placeholder as given, after all five table
               // sections.
               templ.ReplaceBookMark("[Лист]", aCalcData.N_Page);
           }
           // The filled template is returned in memory; this method does not write it to docdir or
           // anywhere else.
           return templ;
       }


      }
  }
