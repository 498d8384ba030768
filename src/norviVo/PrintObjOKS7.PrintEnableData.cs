/*
 * Gathers the parts of every selected object into one NewZuData_NMP and passes it to
 * DOCX_NewCZuData_NMP, which writes it into the DocX document. Each part becomes one ZU_NMP row
 * with its own coordinate table. The points of a part come from geomPointItem, and each point's
 * contour sets its ground-level label. When no selected object has any part, one row of dashes is
 * written instead, so the form is still filled.
 */
using Novacode;
using kiCommonType;
using aldeLia;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjOKS7
    {
        public T DOCX_PrintEnableDataMP<T>(DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, 
            OKSSostavTP _mp, int FistPageNum, string eonnum)
        {
            NewZuData_NMP zud = new NewZuData_NMP();
            bool curZU_NotPoints = false;      //Значения координат по ЗУ есть
            bool curZU_DataAll = false;        //Есть новые/уточняемые ЗУ
            // With more than one object selected, each record number gets its vellenixl number in
            // front, e.g. the number, a backslash, then "3", so rows from different buildings stay
            // apart.
            bool _BigORD = arrObjSel.Length > 1;
            foreach (ALLObjectInfoItem zObj in arrObjSel)
            {
                ALLObjPartInfoItem[] parts = zObj.GetPartList();
                foreach (ALLObjPartInfoItem zuP in parts)
                {
                    // Records that at least one part exists. After both loops, this decides
                    // whether the placeholder row of dashes is needed.
                    curZU_DataAll = true;
                    ZU_NMP newZU = new ZU_NMP();
                    if (_BigORD)
                        newZU.KN = zObj.oksVellenixlNumber + "\\" + zuP.oksNumberRecord;
                    else
                        newZU.KN = zuP.oksNumberRecord;

                    newZU.KN_ZON = zObj.oksKeyCodeZON;                    
                    newZU.Other = RT(zuP.oksDescription);                                       

                    //** Новые (уточняемые) координаты
                    string[] firstStr = new string[] { "-", "-", "-", "-", "-", "-" };
                    bool _isF = true;
                    // Reset for each part, so the dash row after the point loop depends only on
                    // this part's points.
                    curZU_NotPoints = false;
                    foreach (geomPointItem ob in geomPointItem.GetObjectPartPoints(zuP.Id, true))
                    {
                        // Any contour type other than Underground or Overground keeps the default
                        // ground-level label.
                        geomContourItem cont = geomContourItem.GetContourByPoint(ob.Id, "-");
                        string typcont = "Наземный";
                        if (cont.cnTypeContour == geomContourType.Underground) typcont = "Подземный";
                        if (cont.cnTypeContour == geomContourType.Overground) typcont = "Надземный";
                        curZU_NotPoints = true;
                        // _isF is true for the first point of each ring, and that point's row is
                        // kept in firstStr. When _mp.XY is set, the Y value goes in the X column
                        // and X goes in the Y column.
                        if (_isF)
                        {
                            _isF = false;
                            if (!_mp.XY) firstStr = new string[] { ob.pntNum, ob.pntX.ToString("0.00"), ob.pntY.ToString("0.00"), DTN(ob.pntError.ToString("0.00")), typcont, "-" };
                            else firstStr = new string[] { ob.pntNum, ob.pntY.ToString("0.00"), ob.pntX.ToString("0.00"), DTN(ob.pntError.ToString("0.00")), typcont, "-" };
                        }

                        //Заполнение Part-контуров
                        if (!_mp.XY) newZU.PartZuList6.AddRow(new string[] { ob.pntNum, ob.pntX.ToString("0.00"), ob.pntY.ToString("0.00"), DTN(ob.pntError.ToString("0.00")), typcont, "-" });
                        else newZU.PartZuList6.AddRow(new string[] { ob.pntNum, ob.pntY.ToString("0.00"), ob.pntX.ToString("0.00"), DTN(ob.pntError.ToString("0.00")), typcont, "-" });
                        curZU_NotPoints = true;
                        // A point with the Close bit ends the ring, so the saved first row is
                        // added again. For example, points 1, 2, 3 with 3 closing give rows 1, 2,
                        // 3, 1, and the next point starts a new ring.
                        if ((ob.pntStatus & geomPointStatus.Close) == geomPointStatus.Close)
                        {
                            newZU.PartZuList6.AddRow(firstStr);
                            _isF = true;
                        }
                    }
                    // A part with no points still gets one dash row, so its coordinate table is
                    // never empty.
                    if (!curZU_NotPoints) newZU.PartZuList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });
                    //** Конец работы с координатами контура участка **

                    newZU.SQ = zuP.oksKeyValueStr;
                    newZU.KN_IN = "1";
                    newZU.Kat = RT(zuP.oksEncumbrance);
                    zud.lstZU.Add(newZU);
                }
            }

            //** Заполнение формы 
            if (!curZU_DataAll)
            {
                // Reached only when no selected object had any part, including an empty selection.
                // Every field and table then gets a dash.
                ZU_NMP newZU = new ZU_NMP();
                newZU.KN_IN = "-";
                newZU.KN = "-";
                newZU.SQ = "-";
                newZU.Kat = "-";
                newZU.Other = "-";
                newZU.PartZuList6.AddRow(new string[] { "-", "-", "-", "-", "-", "-" });                
                zud.ZUOther.AddRow(new string[] { "-" });                            
                zud.lstZU.Add(newZU);
                zud.ZUListOLD.AddRow(new string[] { "-", "-", "-", "-" });
                
            }
            //** Конец заполнения формы
            
            zud.N_Page = "";
            // N_Page is cleared just before this call, so no page number is set here.
            DOCX_NewCZuData_NMP(document, zud, true, true, eonnum);
            
            return (T)((object)(true));
        }
    }
}
