/*
 * For the first selected object, builds one change section per child record and writes it into the
 * DOCX document. For each child, a fresh NewZuData_NMP holds a single ZU_NMP whose BuildingList
 * gets eleven single-cell rows in a fixed order, each value passed through RT. The rows are the
 * number, a dash, the levels, the plan numbers, the address with its two out parts, the
 * assignation name, the key code, the area and the name. The filled data goes to
 * DOCX_ChangeZuFlatData_NMP together with eonnum.
 */
using System;
using Novacode;
using System.Windows.Forms;
using System.Windows;
using kiCommonType;
using garveRo;
namespace norviVo
{
    public partial class PrintObjOKS7
    {
        //Печатаем зу для объекта- корректировка эон-6
        public void DOCX_PrintChangeZuFlatDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, bool insertbreak, string eonnum)
        {
            // Only element zero of arrObjSel is read, so an empty array throws
            // IndexOutOfRangeException here.
            ALLObjectInfoItem objsel = arrObjSel[0];
            ALLObjectInfoItem[] arrOKS = objsel.GetChildList(true);
            foreach (ALLObjectInfoItem oks in arrOKS)
            {
                // New data objects for each child, so every DOCX_ChangeZuFlatData_NMP call gets
                // exactly one ZU.
                NewZuData_NMP NMPData1 = new NewZuData_NMP();
                ZU_NMP ZU = new ZU_NMP();
                string cn = oks.oksVellenixlNumber;
                // Premises without a vellenixl number fall back to the stored old number for the
                // OKS record.
                if (cn == string.Empty)
                    cn = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(oks.Id, ALLICFileType.OKS));
                ZU.BuildingList.AddRow(new string[] { RT(cn) });
                ZU.BuildingList.AddRow(new string[] { RT("-") });
                // Levels are joined with ", " and the tail is trimmed, so levels 1 and 2 give "1,
                // 2, " and then "1, 2"; a child with no positions yields an empty row.
                string floor1 = "";
                foreach (AllPositionInObject v in AllPositionInObject.GetPositionInObject(oks.Id, ALLTypePositionInObject.OKS))
                {
                    floor1 = floor1 + v.NumberLevel + ", ";
                }
                ZU.BuildingList.AddRow(new string[] { RT(floor1.TrimEnd(' ').TrimEnd(',')) });
                string ns1 = "";
                // The position list is fetched again here to build the plan-number row in the same
                // way.
                foreach (AllPositionInObject v in AllPositionInObject.GetPositionInObject(oks.Id, ALLTypePositionInObject.OKS))
                {
                    ns1 = ns1 + v.NumberOnPlan + ", ";
                }
                ZU.BuildingList.AddRow(new string[] { RT(ns1.TrimEnd(' ').TrimEnd(',')) });
                // The address text and both out values, prav and ns, become the next three rows in
                // that order.
                string ns; string prav; string adress = refKLADR.GetAdressViewNotNoteOther(oks.oksAddress, out prav, out ns);
                ZU.BuildingList.AddRow(new string[] { RT(adress) });
                ZU.BuildingList.AddRow(new string[] { RT(prav) });
                ZU.BuildingList.AddRow(new string[] { RT(ns) });
                // Codes match by exact string; a code not listed leaves name empty, and the row is
                // still added.
                string assc = oks.oksAssignationCode;
                string name = "";
                if (assc == "206002000000") name = "Жилое";
                if (assc == "205001000000") name = "Жилое, квартира";
                if (assc == "205002000000") name = "Жилое, комната (в квартире)";
                if (assc == "205003000000") name = "Служебное жилое помещение";
                if (assc == "205004000000") name = "Жилое помещение в общежитии";
                if (assc == "205005000000") name = "Жилое помещение маневренного фонда";
                if (assc == "205006000000") name = "Жилое помещение в доме системы социального обслуживания населения";
                if (assc == "205007000000") name = "Жилое помещение фонда для временного поселения вынужденных переселенцев";
                if (assc == "205008000000") name = "Жилое помещение фонда для временного поселения лиц, признанных беженцами";
                if (assc == "205009000000") name = "Жилое помещение для социальной защиты отдельных категорий граждан";
                if (assc == "205010000000") name = "Жилое помещение для детей-сирот и детей, оставшихся без попечения родителей";
                if (assc == "205011000000") name = "Жилое помещение наемного дома социального использования";
                if (assc == "205012000000") name = "Жилое помещение наемного дома коммерческого использования";

                if (assc == "206001000000") name = "Нежилое";
                if (assc == "2060010000001") name = "Нежилое, общее имущество в многоквартирном доме";
                if (assc == "2060010000000") name = "Нежилое, помещение вспомогательного использования";
                ZU.BuildingList.AddRow(new string[] { RT(name) });
                ZU.BuildingList.AddRow(new string[] { RT(oks.oksKeyCodeVID) });
                ZU.BuildingList.AddRow(new string[] { RT(oks.oksSquareStr) });
                ZU.BuildingList.AddRow(new string[] { RT(oks.oksName) });
                NMPData1.lstZU.Add(ZU);
                // Runs once per child, passing the same document and eonnum each time.
                DOCX_ChangeZuFlatData_NMP(document, NMPData1, true, true, eonnum);
            }


        }
    }
}
