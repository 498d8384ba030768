/*
 * For each room and parking place under the first selected object, builds a one-column table of
 * text rows and passes it to DOCX_ChangeZuFlatData_NMP to write into the DocX document. The rows
 * are, in order: plan position numbers, vellenixl number, object type, old number, previous
 * number, floors, three address parts, area, then purpose fields and fixed dashes. Each child gets
 * its own NewZuData_NMP holding one ZU_NMP, with a separate call to DOCX_ChangeZuFlatData_NMP.
 * _zu.Kat separately collects the previous numbers that do not belong to the object's own
 * children.
 */
using System;
using System.Collections.Generic;
using Novacode;
using kiCommonType;
using alvaVel;
using System.Windows.Forms;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Only arrObjSel[0] is read, so an empty array throws IndexOutOfRangeException. eonnum is
        /// passed on unchanged to each DOCX_ChangeZuFlatData_NMP call.
        /// </summary>
        public void DOCX_PrintChangeZuFlatDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, bool insertbreak, string eonnum)
        {
            // One dictionary instance serves every child and turns floor type codes into text for
            // the floor row.
            dictTypeStorey DictTypeStorey = new dictTypeStorey();

            ALLObjectInfoItem _objParentInfo = arrObjSel[0];

            List<ALLObjectInfoItem> lstChildrenObj = new List<ALLObjectInfoItem>();
            // Формируем список помещений и машиномест в объекте
            lstChildrenObj.AddRange(_objParentInfo.GetChildFlatList(true));
            // Rooms are added before parking places, and the loop below writes them in that order.
            lstChildrenObj.AddRange(_objParentInfo.GetChildParkList(true));

            foreach (ALLObjectInfoItem _objInfo in lstChildrenObj)
            {
                // New containers are made on each pass, so each DOCX_ChangeZuFlatData_NMP call
                // gets only the current child's rows.
                NewZuData_NMP PL = new NewZuData_NMP();
                ZU_NMP _zu = new ZU_NMP();

                string s = string.Empty;
                // Plan numbers are joined with ", " and the trailing separator is trimmed. Plan
                // numbers "1" and "2" give "1, 2, ", which becomes "1, 2". No positions give an
                // empty row.
                AllPositionInObject[] PSO = AllPositionInObject.GetPositionInObject(_objInfo.Id, ALLTypePositionInObject.NMP);
                foreach (AllPositionInObject ObjPSO in PSO)
                {
                    s = s + ObjPSO.NumberOnPlan + ", ";
                }

                // The order of the AddRow calls below sets the row order of the table.
                _zu.BuildingList.AddRow(new string[] { RT(s.TrimEnd(' ').TrimEnd(',')) });
                _zu.BuildingList.AddRow(new string[] { RT(_objInfo.oksVellenixlNumberCheck) });

                _zu.BuildingList.AddRow(new string[] { RT(_objInfo.objTypeStr) });

                //Старый номер
                string OldNum = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(_objInfo.Id, ALLICFileType.FILE_OKS_NMP_ALL));
                _zu.BuildingList.AddRow(new string[] { RT(OldNum) });

                // PrevKad is used twice: once for the previous-number row and once to build
                // _zu.Kat.
                AllPrevVellenixlNumber[] PrevKad = AllPrevVellenixlNumber.GetPrevVellenixlNumber(_objInfo.Id, ALLICFileType.FILE_OKS_NMP_ALL);
                string PrevKadStr = AllPrevVellenixlNumber.GetNumberToString(PrevKad);
                // A previous number equal to the object's current vellenixl number is printed as
                // an empty row, so the number does not appear twice.
                if (PrevKadStr == _objInfo.oksVellenixlNumberCheck) PrevKadStr = string.Empty;
                _zu.BuildingList.AddRow(new string[] { RT(PrevKadStr) });

                //Кадастровые номера объектов, в которых расположено здание или сооружение
                foreach (AllPrevVellenixlNumber arrParent in PrevKad)
                {
                    if (arrParent.VellenixlNumber != string.Empty)
                    {
                        // A previous number is added to Kat only if it is non-empty and no room or
                        // place in lstChildrenObj has it as its own number. This leaves out
                        // numbers of the object's own children.
                        if (lstChildrenObj.Find(x => x.oksVellenixlNumberCheck == arrParent.VellenixlNumber) == null) _zu.Kat = _zu.Kat + arrParent.VellenixlNumber + ", ";
                    }
                }
                // TrimEnd removes the trailing ", " left by the last addition.
                _zu.Kat = _zu.Kat.TrimEnd(' ').TrimEnd(',');

                // Номер и тип этажа
                string TypeLevelCode = "";
                // The positions are fetched again here. Each one gives "NumberLevel text, ", where
                // the text comes from DictTypeStorey for its TypeLevelCode, and the last separator
                // is trimmed.
                AllPositionInObject[] PSOLevel = AllPositionInObject.GetPositionInObject(_objInfo.Id, ALLTypePositionInObject.NMP);
                foreach (AllPositionInObject ObjPSOLevel in PSOLevel)
                {
                    TypeLevelCode = TypeLevelCode + ObjPSOLevel.NumberLevel + " " + DictTypeStorey.GetValueByCode(ObjPSOLevel.TypeLevelCode) + ", ";
                }
                _zu.BuildingList.AddRow(new string[] { RT(TypeLevelCode.TrimEnd(' ').TrimEnd(',')) });

                //Адрес
                string oksAddress = refKLADR.GetAdressViewNotNoteOther(_objInfo.oksAddress, out string kladr, out string oksity);
                // The address view and its two out values, kladr and oksity, each get their own
                // row in this order.
                _zu.BuildingList.AddRow(new string[] { RT(oksAddress) });
                _zu.BuildingList.AddRow(new string[] { RT(kladr) });
                _zu.BuildingList.AddRow(new string[] { RT(oksity) });

                // Площадь
                _zu.BuildingList.AddRow(new string[] { RT(_objInfo.oksSquareStr) });

                //Назначение здания, сооружения

                string ZnacAr = _objInfo.oksAssignationCode;
                // All purpose fields start empty, so a code matching none of the checks below
                // prints empty rows.
                string MainAssig = "";
                string SecondAssig = "";
                string TrirdAssig = "";
                string URResult = "";
                // The checks are exact string comparisons and the codes all differ, so at most one
                // branch sets the fields. Codes that start with 205 set "Жилое" plus either
                // SecondAssig or URResult.
                if (ZnacAr == "206002000000")
                {
                    MainAssig = "Жилое";
                }
                if (ZnacAr == "205001000000")
                {
                    MainAssig = "Жилое";
                    SecondAssig = "Квартира";
                }
                if (ZnacAr == "205002000000")
                {
                    MainAssig = "Жилое";
                    SecondAssig = "Комната (в квартире)";
                }
                if (ZnacAr == "205003000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Служебное жилое помещение";
                }
                if (ZnacAr == "205004000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение в общежитии";
                }
                if (ZnacAr == "205005000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение маневренного фонда";
                }
                if (ZnacAr == "205006000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение в доме системы социального обслуживания населения";
                }
                if (ZnacAr == "205007000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение фонда для временного поселения вынужденных переселенцев";
                }
                if (ZnacAr == "205008000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение фонда для временного поселения лиц, признанных беженцами";
                }
                if (ZnacAr == "205009000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение для социальной защиты отдельных категорий граждан";
                }
                if (ZnacAr == "205010000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение для детей-сирот и детей, оставшихся без попечения родителей";
                }
                if (ZnacAr == "205011000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение наемного дома социального использования";
                }
                if (ZnacAr == "205012000000")
                {
                    MainAssig = "Жилое";
                    URResult = "Помещение наемного дома коммерческого использования";
                }
                if (ZnacAr == "206001000000")
                {
                    MainAssig = "Нежилое";
                }
                // These 13-character codes differ from the 12-character "206001000000" above. Only
                // these two set TrirdAssig.
                if (ZnacAr == "2060010000001")
                {
                    MainAssig = "Нежилое";
                    TrirdAssig = "Общее имущество в многоквартирном доме";
                }
                if (ZnacAr == "2060010000000")
                {
                    MainAssig = "Нежилое";
                    TrirdAssig = "Помещение вспомогательного использования";
                }
                // The purpose rows run main, second, VID code, name, "-", third, URResult, then
                // four "-" rows.
                _zu.BuildingList.AddRow(new string[] { RT(MainAssig) });
                _zu.BuildingList.AddRow(new string[] { RT(SecondAssig) });
                _zu.BuildingList.AddRow(new string[] { RT(_objInfo.oksKeyCodeVID) });
                _zu.BuildingList.AddRow(new string[] { RT(_objInfo.oksName) });
                _zu.BuildingList.AddRow(new string[] { RT("-") });
                _zu.BuildingList.AddRow(new string[] { RT(TrirdAssig) });
                _zu.BuildingList.AddRow(new string[] { RT(URResult) });
                _zu.BuildingList.AddRow(new string[] { RT("-") });
                _zu.BuildingList.AddRow(new string[] { RT("-") });
                _zu.BuildingList.AddRow(new string[] { RT("-") });
                _zu.BuildingList.AddRow(new string[] { RT("-") });

                // The template is filled once per child, right after its single ZU_NMP is added.
                PL.lstZU.Add(_zu);

                // Добавление в шаблон
                DOCX_ChangeZuFlatData_NMP(document, PL, true, true, eonnum);
            }
        }
    }
}
