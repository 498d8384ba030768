/*
 * For each flat and parking place under the first selected object, builds one ZU_NMP record and
 * writes it into the DocX document through DOCX_ChangeZuFlatData_NMP. The record's BuildingList
 * rows are filled in a fixed order from the object's plan positions, numbers, previous numbers,
 * floors, address, area and assignation code. Flats are gathered before parking places. Each
 * object gets its own NewZuData_NMP and its own write call, so output follows that order.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using kiCommonType;
using alvaVel;
using garveRo;
using Novacode;

namespace norviVo
{
	public partial class PrintObjOKS9
	{
		/// <summary>
		/// Only arrObjSel[0] is read, so the array needs at least one element; an empty array
		/// throws before anything is written.
		/// </summary>
		public void DOCX_PrintChangeZuFlatDataMP(bool html, HTMLFile htmlfile, DocX document, ALLObjectInfoItem[] arrObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, bool insertbreak, string eonnum) {
						dictTypeStorey _proplevel=new dictTypeStorey(); //тип этажа
						ALLObjectInfoItem viPar=arrObjSel[0];
						List<ALLObjectInfoItem> viAllParkFlat=new List<ALLObjectInfoItem>();
						// Flats come first, then parking places. The combined list is also used
						// below to tell previous numbers of these objects from outside ones.
						viAllParkFlat.AddRange(viPar.GetChildFlatList(true));
						viAllParkFlat.AddRange(viPar.GetChildParkList(true));
						foreach (var num in viAllParkFlat)
						{
							NewZuData_NMP z = new NewZuData_NMP();
							ZU_NMP aa=new ZU_NMP();
							string _Etag="";
							// Plan position numbers are joined with ", " and the trailing
							// separator is trimmed. For example, positions 3 and 5 give "3, 5, ",
							// which becomes "3, 5". With no positions the row is empty.
							AllPositionInObject[] viAllPositionInObject= AllPositionInObject.GetPositionInObject(num.Id, ALLTypePositionInObject.OKS_OTHER);
							foreach (var item in viAllPositionInObject)
							{
								_Etag=_Etag+item.NumberOnPlan+", "; 
							}
							// BuildingList rows carry no field names, so the order of the AddRow
							// calls is what distinguishes one field from another. Inserting or
							// moving a row shifts every later one.
							aa.BuildingList.AddRow(new string[] {RT(_Etag.TrimEnd(' ').TrimEnd(','))});
							aa.BuildingList.AddRow(new string[] {RT(num.oksVellenixlNumberCheck)});
							aa.BuildingList.AddRow(new string[] {RT(num.objTypeStr)});
							
							string oldNum=AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(num.Id, ALLICFileType.OKS));
							aa.BuildingList.AddRow(new string[] {RT(oldNum)});
							
							AllPrevVellenixlNumber[] viAllPrevVellenixlNumber= AllPrevVellenixlNumber.GetPrevVellenixlNumber(num.Id, ALLICFileType.OKS);
							string viBuildCadNums= AllPrevVellenixlNumber.GetNumberToString(viAllPrevVellenixlNumber);
							// When the only previous vellenixl number equals the object's own
							// number, the row is left empty.
							if (viBuildCadNums==num.oksVellenixlNumberCheck) viBuildCadNums=string.Empty;
							aa.BuildingList.AddRow(new string[] {RT(viBuildCadNums)});
							
							// Kat collects non-empty previous numbers that match no flat or
							// parking place in viAllParkFlat, so numbers of sibling objects are
							// left out of it.
							foreach (var arrParent in viAllPrevVellenixlNumber)
							{
								if (arrParent.VellenixlNumber!=string.Empty) {
									if (viAllParkFlat.Find(x => x.oksVellenixlNumberCheck == arrParent.VellenixlNumber) ==null) aa.Kat=aa.Kat+arrParent.VellenixlNumber+", ";
								}
							}
							aa.Kat=aa.Kat.TrimEnd(' ').TrimEnd(',');
							string _Novag="";
							// The floor row pairs each position's NumberLevel with the storey type
							// name looked up by TypeLevelCode, joined and trimmed the same way as
							// the plan numbers.
							AllPositionInObject[] viAllPositionInObjectNovay= AllPositionInObject.GetPositionInObject(num.Id, ALLTypePositionInObject.OKS_OTHER);
							foreach (var item in viAllPositionInObjectNovay)
							{
								_Novag=_Novag+item.NumberLevel+" "+_proplevel.GetValueByCode(item.TypeLevelCode)+", "; 
							}
							aa.BuildingList.AddRow(new string[] {RT(_Novag.TrimEnd(' ').TrimEnd(','))});
							
							
							
							string viKLADRNum;
							string viKLADROther;
							// The address comes back in three parts, the main string plus
							// viKLADRNum and viKLADROther as out parameters, and each part fills
							// its own row in that order.
							string viKLADRStr=refKLADR.GetAdressViewNotNoteOther(num.oksAddress, out viKLADRNum, out viKLADROther);
							
							aa.BuildingList.AddRow(new string[] {RT(viKLADRStr)});
							aa.BuildingList.AddRow(new string[] {RT(viKLADRNum)});
							aa.BuildingList.AddRow(new string[] {RT(viKLADROther)});
							aa.BuildingList.AddRow(new string[] {RT(num.oksSquareStr)});
							
							var viAssign=num.oksAssignationCode;
							string typeokn="";
							string typezu="";
							string typeokn5="";
							string typepom="";
							// Each code is tested separately and all listed codes differ, so at
							// most one block runs. An unlisted code leaves typeokn, typeokn5,
							// typezu and typepom empty, and their rows blank.
							if (viAssign=="206002000000") {
								typeokn="Жилое";
							}
							if (viAssign=="205001000000") {
								typeokn="Жилое";
								typeokn5="Квартира";
							}
							if (viAssign=="205002000000") {
								typeokn="Жилое";
								typeokn5="Комната (в квартире)";
							}
							if (viAssign=="205003000000") {
								typeokn="Служебное жилое помещение";
							}
							if (viAssign=="205004000000") {
								typeokn="Жилое";
								typepom="Помещение в общежитии";
							}
							if (viAssign=="205005000000") {
								typeokn="Жилое";
								typepom="Помещение маневренного фонда";
							}
							if (viAssign=="205006000000") {
								typeokn="Жилое";
								typepom="Помещение в доме системы социального обслуживания населения";
							}
							if (viAssign=="205007000000") {
								typeokn="Жилое";
								typepom="Помещение фонда для временного поселения вынужденных переселенцев";
							}
							if (viAssign=="205008000000") {
								typeokn="Жилое";
								typepom="Помещение фонда для временного поселения лиц, признанных беженцами";
							}
							if (viAssign=="205009000000") {
								typeokn="Жилое";
								typepom="Помещение для социальной защиты отдельных категорий граждан";
							}
							if (viAssign=="205010000000") {
								typeokn="Жилое";
								typepom="Помещение для детей-сирот и детей, оставшихся без попечения родителей";
							}
							if (viAssign=="205011000000") {
								typeokn="Жилое";
								typepom="Помещение наемного дома социального использования";
							}
							if (viAssign=="205012000000") {
								typeokn="Жилое";
								typepom="Помещение наемного дома коммерческого использования";
							}
							
							if (viAssign=="206001000000") {
								typeokn="Нежилое";
							}
							// These two codes are one character longer than 206001000000, so they
							// never match it. Besides the non-residential type, they also set
							// typezu.
							if (viAssign=="2060010000001") {//Общее имущество в многоквартирном доме
								typeokn="Нежилое";
								typezu="Общее имущество в многоквартирном доме";
							}
							if (viAssign=="2060010000000") {//Помещение вспомогательного использования
								typeokn="Нежилое";
								typezu="Помещение вспомогательного использования";
							}
							aa.BuildingList.AddRow(new string[]{RT(typeokn)});
							aa.BuildingList.AddRow(new string[]{RT(typeokn5)});
							
							aa.BuildingList.AddRow(new string[] {RT(num.oksKeyCodeVID)});
							aa.BuildingList.AddRow(new string[] {RT(num.oksName)});
							
							// The rows holding "-" are fixed and get the same value for every
							// object.
							aa.BuildingList.AddRow(new string[] {RT("-")});//категория земель
							aa.BuildingList.AddRow(new string[] {RT(typezu)});
							aa.BuildingList.AddRow(new string[] {RT(typepom)});
							aa.BuildingList.AddRow(new string[] {RT("-")});
							aa.BuildingList.AddRow(new string[] {RT("-")});
							aa.BuildingList.AddRow(new string[] {RT("-")});
							aa.BuildingList.AddRow(new string[] {RT("-")});
							z.lstZU.Add(aa);
							
							// Each object is written as soon as its record is built, and both
							// boolean flags are always passed as true.
							DOCX_ChangeZuFlatData_NMP(document,z, true,true,eonnum);
						}

		}
	}
}
