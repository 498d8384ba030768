/*
 * Collects point-numbering data for a building and its parts into a CalcData_NMP and passes it to
 * DOCX_CalcData to be written into the Word document. DOCX_PrintCalcDataMP fills three tables in
 * turn. The first groups points by contour and method text. The second groups land-plot contours
 * by contour and formula. The third does the same for each part's contours. Each table is built
 * with the same pair of parallel lists, which are cleared for every object or part, and each table
 * gets a row of dashes when nothing was added to it. DOCX_CalcData is called only after all three
 * tables are filled, and the method then returns true cast to T.
 */
using System.Linq;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using SysFile = System.IO.File;
using SysPath = System.IO.Path;
using Novacode;
using O2S = System.IO.File;
using WinF = System.Windows.Forms;
using CoordSys = System.IO.FileInfo;
using System.IO;
using kiCommonType;
using aldeLia;
using alvaVel;
using garveRo;
namespace norviVo
{
    /// <summary>
    /// Класс объекта 'Акт согласования местоположения границы участка' (ОКС - 7)
    /// </summary>
    public partial class PrintObjOKS7 : PrintObjOKSTemplate
    {
        /// <summary>
        /// Метод печати ВС
        /// </summary>
        /// <param name="document"></param>
        /// <param name="arrObjSel">Список объектов в приложении заказ</param>
        /// <param name="_cb">NMP CheckedListbox</param>
        /// <param name="_mp">TP Coll</param>
        /// <param name="FistPageNum">Первоначальный счетчик номера страницы</param>
        public  T DOCX_PrintCalcDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel,WinF.CheckedListBox _cb,OKSSostavTP _mp, int FistPageNum,string eonnum, bool eonmain)
        {
            string strCnZU = string.Empty;
            // l_cn holds unique keys made of the contour number view, a '$' and the method or
            // formula text. l_num holds, at the same index, the comma-joined point numbers for
            // that key, so the two lists must always grow and be read in step.
            List<string> l_cn = new List<string>();
            List<string> l_num = new List<string>();
            CalcData_NMP CelCalcData1 = new CalcData_NMP();
            int FistPageBuf=FistPageNum;
            // Set as soon as any row is added to the current table, and reset before the next
            // table starts. This lets each table decide on its own whether it needs the dash
            // placeholder row.
            bool isExist = false;

              foreach (ALLObjectInfoItem objInfo in arrObjSel)
              {
                  // The first table takes contours by the building vellenixl number. The second
                  // table, below, takes them by the land plot number.
                  geomContourItem[] contours_ObjInfo = geomContourItem.GetContourList(objInfo.Id, geomContourTypeObject.Building, objInfo.oksVellenixlNumber);
                  strCnZU = string.Empty;
                  // Grouping restarts for every object, so the same contour and method in two
                  // objects produces two separate rows.
                  l_cn.Clear();
                  l_num.Clear();
                  foreach (geomContourItem contour in contours_ObjInfo)
                  {
                      foreach (geomPointItem item in contour.Points)
                      {
                          // A repeated key appends the point number to the entry at the same
                          // index. A new key adds entries at the end of both lists, so rows keep
                          // first-seen order. For example, on a contour whose number view is 5,
                          // points 1 and 2 with method A and point 3 with method B give keys 5$A
                          // and 5$B with point lists "1, 2" and "3".
                          if (l_cn.Contains(contour.cnNumberView2(eonmain) + "$" + item.pntMethodText))
                          {
                              l_num[l_cn.IndexOf(contour.cnNumberView2(eonmain) + "$" + item.pntMethodText)] += ", " + item.pntNum;
                          }
                          else
                          {
                              l_num.Add(item.pntNum);
                              l_cn.Add(contour.cnNumberView2(eonmain) + "$" + item.pntMethodText);
                          }
                      }
                  }
                  string strTest = "";
                  string cnBuild = string.Empty;
                  string pointNum = string.Empty;
                  string metodPoln = string.Empty;

                  if (l_cn.Count > 0)
                  {
                      strTest = l_cn[0].Split('$')[1];
                      string strSep = string.Empty;
                      for (int i = 1; i <= l_cn.Count; i++)
                      {
                          // With several contours the contour number is always printed. With a
                          // single contour it is printed only when eonmain is set, and a dash is
                          // shown otherwise. The test counts contours, not keys, so one contour
                          // whose points use two methods still takes the single-contour branch.
                          if (contours_ObjInfo.Length > 1)
                          {
                              cnBuild = l_cn[i - 1].Split('$')[0];
                              pointNum = l_num[i - 1].ToString();
                              metodPoln = l_cn[i - 1].Split('$')[1];
                          }
                          else
                          {
                              if (eonmain) { cnBuild = l_cn[i - 1].Split('$')[0]; } else { cnBuild = "-"; }
                              pointNum = l_num[i - 1].ToString();
                              metodPoln = l_cn[i - 1].Split('$')[1];
                          }
                          strSep = "\r";
                          FistPageBuf++;
                          // The columns are contour, point numbers and method text, and RT is
                          // applied to each cell before the row is added.
                          CelCalcData1.MetodList.AddRow(new string[] { RT(cnBuild), RT(pointNum), RT(metodPoln) });
                          isExist = true;
                      }
                  }
              }

              // If no object produced any key, the table gets one row of dashes so it is never
              // empty. The dashes are added without passing through RT.
              if(!isExist)
                  CelCalcData1.MetodList.AddRow(new string[] { "-", "-", "-" });
              isExist = false;

              foreach (ALLObjectInfoItem objInfo in arrObjSel)
              {
                  string cnZu = string.Empty;
                  string pointNum = string.Empty;
                  string metodForm = string.Empty;

                  // Uses the same grouping as the first table, but keyed on pntFormula instead of
                  // pntMethodText.
                  geomContourItem[] contours_ObjInfo = geomContourItem.GetContourList(objInfo.Id, geomContourTypeObject.Building, objInfo.zuVellenixlNumber);
                  strCnZU = string.Empty;
                  l_cn.Clear();
                  l_num.Clear();
                  if (contours_ObjInfo.Length > 0)
                  {
                      foreach (geomContourItem contour in contours_ObjInfo)
                      {
                          foreach (geomPointItem item in contour.Points)
                          {
                              if (l_cn.Contains(contour.cnNumberView2(eonmain) + "$" + item.pntFormula))
                              {
                                  l_num[l_cn.IndexOf(contour.cnNumberView2(eonmain) + "$" + item.pntFormula)] += ", " + item.pntNum;
                              }
                              else
                              {
                                  l_num.Add(item.pntNum);
                                  l_cn.Add(contour.cnNumberView2(eonmain) + "$" + item.pntFormula);
                              }
                          }
                      }
                  }
                  string strTest = "";
                  if (l_cn.Count > 0)
                  {
                      strTest = l_cn[0].Split('$')[1];
                      string strSep = string.Empty;
                      for (int i = 1; i <= l_cn.Count; i++)
                      {
                          // Follows the same rule as the first table: the contour number is forced
                          // when there are several contours and otherwise depends on eonmain.
                          if (contours_ObjInfo.Length > 1)
                          {
                              cnZu = l_cn[i - 1].Split('$')[0];
                              pointNum = l_num[i - 1].ToString();
                              metodForm = l_cn[i - 1].Split('$')[1];
                          }
                          else
                          {
                              if (eonmain) { cnZu = l_cn[i - 1].Split('$')[0]; } else { cnZu = "-"; }
                              pointNum = l_num[i - 1].ToString();
                              metodForm = l_cn[i - 1].Split('$')[1];
                          }
                          strSep = "\r";
                          FistPageBuf++;
                          CelCalcData1.TochList.AddRow(new string[] { RT(cnZu), RT(pointNum), RT(metodForm) });
                          isExist = true;
                      }
                  }
              }
              // Adds a dash placeholder row for the second table, decided only by rows added since
              // the reset above.
              if(!isExist)
                  CelCalcData1.TochList.AddRow(new string[] { "-", "-", "-" });

              isExist = false;
            foreach (ALLObjectInfoItem objInfo in arrObjSel)
              {
                  // The third table works per part. Each part's contours are looked up as
                  // PartBuilding by the part's oksNumberRecord, and the lists are cleared for
                  // every part rather than for every object.
                  ALLObjPartInfoItem[] partList = objInfo.GetPartList();

                  foreach (ALLObjPartInfoItem objPart in partList)
                  {
                      string cnZu = string.Empty;
                      string pointNum = string.Empty;
                      string metodForm = string.Empty;

                      geomContourItem[] contours_Part = geomContourItem.GetContourList(objPart.Id, geomContourTypeObject.PartBuilding, objPart.oksNumberRecord);
                      strCnZU = string.Empty;
                      l_cn.Clear();
                      l_num.Clear();
                      if (contours_Part.Length > 0)
                      {
                          foreach (geomContourItem contour in contours_Part)
                          {
                              foreach (geomPointItem item in contour.Points)
                              {
                                  if (l_cn.Contains(contour.cnNumberView2(eonmain) + "$" + item.pntFormula))
                                  {
                                      l_num[l_cn.IndexOf(contour.cnNumberView2(eonmain) + "$" + item.pntFormula)] += ", " + item.pntNum;
                                  }
                                  else
                                  {
                                      l_num.Add(item.pntNum);
                                      l_cn.Add(contour.cnNumberView2(eonmain) + "$" + item.pntFormula);
                                  }
                              }
                          }
                      }
                      string strTest = "";
                      if (l_cn.Count > 0)
                      {
                          strTest = l_cn[0].Split('$')[1];
                          string strSep = string.Empty;
                          for (int i = 1; i <= l_cn.Count; i++)
                          {
                              if (contours_Part.Length > 1)
                              {
                                  cnZu = l_cn[i - 1].Split('$')[0];
                                  pointNum = l_num[i - 1].ToString();
                                  metodForm = l_cn[i - 1].Split('$')[1];
                              }
                              else
                              {
                                  if (eonmain) { cnZu = l_cn[i - 1].Split('$')[0]; } else { cnZu = "-"; }
                                  pointNum = l_num[i - 1].ToString();
                                  metodForm = l_cn[i - 1].Split('$')[1];
                              }
                              strSep = "\r";
                              FistPageBuf++;
                              // This table has four columns. The part's oksNumberRecord goes in as
                              // the third cell, between the point numbers and the formula.
                              CelCalcData1.TochPartList.AddRow(new string[] { RT(cnZu), RT(pointNum), RT(objPart.oksNumberRecord),RT(metodForm) });

                              isExist = true;
                          }
                      }
                  }
              }
              // The placeholder has four dashes to match the four-column rows of this table.
              if (!isExist)
                  CelCalcData1.TochPartList.AddRow(new string[] { "-", "-", "-", "-" });
              CelCalcData1.N_Page = "";

              // The document is written only here, once all three tables are complete. eonnum is
              // passed through, and both flags are fixed to true for this call.
              DOCX_CalcData(document, CelCalcData1, true, true,eonnum);

              // The boxed true converts back only when T can hold a bool, such as bool or object.
              // Any other T makes this cast throw InvalidCastException.
              return (T)(object)true;

        }
    }
}
