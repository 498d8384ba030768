/*
 * Fills the form data for one selected real-estate object and writes it into a DocX document. One
 * ZU_NMP record is built from the object, its parent file, its related numbers, land parcels,
 * addresses, child units, floor positions and heritage data. Its BuildingList gets one row per
 * form field, in a fixed order. The record is then wrapped in a NewZuData_NMP and handed to
 * DOCX_ChangeZuData_NMP, which does the writing. Nearly every field is an if/else pair that adds
 * exactly one row either way, so a row's position in the list is what identifies its field;
 * adding, removing or reordering rows shifts every field after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Novacode;

using kiCommonType;
using aldeLia;

namespace norviVo
{
    public partial class PrintObjOKS8
    {
        /// <summary>
        /// Builds the rows for ObjSel, writes them into document through DOCX_ChangeZuData_NMP, and
        /// passes eonnum on to that call. The result is a boxed true cast to T, so the call only
        /// succeeds when T is bool or object; any other T throws InvalidCastException at the
        /// return.
        /// </summary>
        public T DOCX_PrintChangeZuDataMP<T>(Novacode.DocX document, ALLObjectInfoItem ObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, String eonnum)
        {
            // Container handed to the writer; it receives the single record built below.
            NewZuData_NMP sc = new NewZuData_NMP();

            // Holds all the field rows in BuildingList plus the three har dictionaries; this one
            // record is the whole payload.
            ZU_NMP datazu = new ZU_NMP();

            // The object-kind row is added only for these six types; any other objType adds no row
            // here and shifts every later field up by one.
            if (ObjSel.objType == ALLObjectType.otBuilding) datazu.BuildingList.AddRow(new string[] { RT("Здание") });
            if (ObjSel.objType == ALLObjectType.otConstruction) datazu.BuildingList.AddRow(new string[] { RT("Сооружение") });
            if (ObjSel.objType == ALLObjectType.otFlat) datazu.BuildingList.AddRow(new string[] { RT("Помещение") });
            if (ObjSel.objType == ALLObjectType.otPark) datazu.BuildingList.AddRow(new string[] { RT("Машино-место") });
            if (ObjSel.objType == ALLObjectType.otUncomplited) datazu.BuildingList.AddRow(new string[] { RT("Объект незавершенного строительства") });
            if (ObjSel.objType == ALLObjectType.otENK) datazu.BuildingList.AddRow(new string[] { RT("Единый недвижимый комплекс") });

            // For existing objects the stored vellenixl number is printed as is; the new-object
            // path below prints it only when it is well formed.
            if (!NewOrExist(ObjSel.FileParent.flTargetCode))
            {
                datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVellenixlNumber) });
            }
            else
            {
                // Deleting every digit leaves only the separators, so the test passes only for a
                // number made of digits and exactly three colons. For example, "12:34:5678:90"
                // reduces to ":::" and is printed, while "12:34:56" reduces to "::" and any letter
                // left over also fails, so both print "-".
                if (ObjSel.oksVellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "").Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::") datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVellenixlNumber) });
                else datazu.BuildingList.AddRow(new string[] { RT("-") });
            }
            // Old numbers are looked up by the object's Id with the Building file type and turned
            // into one string by GetNumberToString.
            datazu.BuildingList.AddRow(new string[] { RT(AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(ObjSel.Id, ALLICFileType.Building))) });     // кадастровые 
            datazu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Building))) });

            // The same parcel lookup feeds two rows, one formatted with GetNumberToString and the
            // next with GetNumberKOToString.
            datazu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Parcel))) });
            datazu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberKOToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Parcel))) });

            // Only objects from a Flats file get a containing-object number here. The Construction
            // lookup is tried first, and the UncompletedObject lookup is used when that gives an
            // empty string.
            if (ObjSel.FileParent.flType == ALLFileType.Flats)
            {
                String sbz2 = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Construction));
                if (sbz2 == String.Empty) sbz2 = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.UncompletedObject));
                datazu.BuildingList.AddRow(new string[] { RT(sbz2) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // Parcel numbers are joined with commas and the trailing comma is trimmed, so parcels
            // "A" and "B" give "A,B" and no parcels give an empty string. The string is built for
            // every object but printed only outside Flats files.
            ALLParcelInfoItem[] ArrZu = ObjSel.GetParcelList();
            String sbzu = String.Empty;
            foreach (ALLParcelInfoItem p in ArrZu)
            {
                sbzu += p.zuVellenixlNumber + ",";
            }
            sbzu = sbzu.TrimEnd(new char[] { ',' });
            if (ObjSel.FileParent.flType != ALLFileType.Flats)
            {
                datazu.BuildingList.AddRow(new string[] { RT(sbzu) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // Flats and parking spaces get the previous number of an uncompleted object. Other
            // kinds get an empty row, not "-".
            if (ObjSel.objType == ALLObjectType.otFlat || ObjSel.objType == ALLObjectType.otPark)
            {
                datazu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.UncompletedObject))) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }

            // Only flats print the previous Construction number in this row.
            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                datazu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Construction))) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }

            // Buildings and constructions list the numbers of their child flats and parking
            // spaces. Children with an empty number, or with fltExistChange set to "Y", are
            // skipped.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otConstruction)
            {
                List<ALLObjectInfoItem> ItemObjs = new List<ALLObjectInfoItem>();
                ItemObjs.AddRange(ObjSel.GetChildFlatList(true));
                ItemObjs.AddRange(ObjSel.GetChildParkList(true));

                String sbz = String.Empty;
                foreach (ALLObjectInfoItem p in ItemObjs)
                {
                    if (p.oksVellenixlNumber != String.Empty)
                    {
                        if (p.fltExistChange != "Y")
                        {
                            if (!String.IsNullOrEmpty(p.oksVellenixlNumber)) sbz += p.oksVellenixlNumber + ", ";
                        }
                    }
                }
                // The space is trimmed before the comma because the separator is ", ". For
                // example, "A, B, " becomes "A, B," and then "A, B".
                sbz = sbz.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' });
                datazu.BuildingList.AddRow(new string[] { RT(sbz) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }

            datazu.BuildingList.AddRow(new string[] { RT(string.Empty) });   // Дата загрузки 

            string other, A, Old;
            // The object's address is split into the main text, returned here, and two out values.
            // A and Old both start from this call.
            other = kiCommonType.refKLADR.GetAdressViewNotNoteOther(ObjSel.oksAddress, out A, out Old);
            // Only for target codes "101" and "102" are the object's additional addresses
            // appended. Each non-empty part is joined to its running value with "; ".
            if (ObjSel.FileParent.flTargetCode == "101" || ObjSel.FileParent.flTargetCode == "102")
            {
                ALLObjectAdressDop[] AD = ALLObjectAdressDop.GetList(ObjSel.Id);
                foreach (ALLObjectAdressDop AAA in AD)
                {
                    String aA;
                    String aB;
                    String ses = kiCommonType.refKLADR.GetAdressViewNotNoteOther(AAA.refAdress, out aA, out aB);
                    if (!String.IsNullOrEmpty(ses)) other = other + "; " + ses;
                    if (!String.IsNullOrEmpty(aB)) Old = Old + "; " + aB;
                    if (!String.IsNullOrEmpty(aA)) A = A + "; " + aA;
                }
            }
            // zuOrient decides where the address goes. When it is false the address fills the
            // location row and the next two rows are empty. When it is true the location row is
            // empty, the address fills the landmark row and A fills the third row. All three rows
            // are added either way.
            datazu.BuildingList.AddRow(new string[] { RT(!ObjSel.zuOrient ? other : string.Empty) });           // Местоположение
            datazu.BuildingList.AddRow(new string[] { RT(ObjSel.zuOrient ? other : string.Empty) });             // Ориентир
            datazu.BuildingList.AddRow(new string[] { RT(ObjSel.zuOrient ? A : string.Empty) });

            datazu.BuildingList.AddRow(new string[] { RT(string.Empty) });       // Кадастровый округ

            if (ObjSel.objType == ALLObjectType.otBuilding)
            {
                // Buildings show the name looked up from oksAssignationCode, not the raw code, and
                // that value is not passed through RT.
                datazu.BuildingList.AddRow(new string[] { new dictAssignationCode(ObjSel.objType).GetValueByCode(ObjSel.oksAssignationCode) });     // Назначение здания
                datazu.BuildingList.AddRow(new string[] { "-" });                       // Назначение помещения
            }
            else if (ObjSel.objType == ALLObjectType.otFlat)
            {
                // Flat purpose codes are mapped to fixed texts by exact string match. An
                // unrecognised code leaves zas as an empty string, and that empty value is
                // printed.
                String tot = ObjSel.oksAssignationCode;
                String zas = "";
                if (tot == "206002000000") { zas = "Жилое"; }
                if (tot == "206002000000") { zas = "Жилое"; }
                if (tot == "205001000000") { zas = "Жилое, квартира"; }
                if (tot == "205002000000") { zas = "Жилое, комната (в квартире)"; }
                if (tot == "205003000000") { zas = "Служебное жилое помещение"; }
                if (tot == "205004000000") { zas = "Жилое помещение в общежитии"; }
                if (tot == "205005000000") { zas = "Жилое помещение маневренного фонда"; }
                if (tot == "205006000000") { zas = "Жилое помещение в доме системы социального обслуживания населения"; }
                if (tot == "205007000000") { zas = "Жилое помещение фонда для временного поселения вынужденных переселенцев"; }
                if (tot == "205008000000") { zas = "Жилое помещение фонда для временного поселения лиц, признанных беженцами"; }
                if (tot == "205009000000") { zas = "Жилое помещение для социальной защиты отдельных категорий граждан"; }
                if (tot == "205010000000") { zas = "Жилое помещение для детей-сирот и детей, оставшихся без попечения родителей"; }
                if (tot == "205011000000") { zas = "Жилое помещение наемного дома социального использования"; }
                if (tot == "205012000000") { zas = "Жилое помещение наемного дома коммерческого использования"; }

                if (tot == "206001000000") { zas = "Нежилое"; }
                if (tot == "2060010000001") { zas = "Нежилое, общее имущество в многоквартирном доме"; }
                if (tot == "2060010000000") { zas = "Нежилое, помещение вспомогательного использования"; }

                datazu.BuildingList.AddRow(new string[] { zas });       // Назначение здания
                datazu.BuildingList.AddRow(new string[] { "-" });       // Назначение помещения
            }
            else if (ObjSel.objType == ALLObjectType.otConstruction)
            {
                // Constructions print the raw purpose code without RT, where flats and buildings
                // print a translated text.
                datazu.BuildingList.AddRow(new string[] { ObjSel.oksAssignationCode });     // Назначение здания
                datazu.BuildingList.AddRow(new string[] { "-" });                       // Назначение помещения
            }
            else
            {
                // When oksVellenixlNumberCheck equals the object's own number, the code goes into
                // the building-purpose row; otherwise it goes into the unit-purpose row. Both rows
                // are always added.
                if (ObjSel.oksVellenixlNumberCheck == ObjSel.oksVellenixlNumber)
                {
                    datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksAssignationCode) });     // Назначение здания
                    datazu.BuildingList.AddRow(new string[] { "-" });                               // Назначение помещения
                }
                else
                {
                    datazu.BuildingList.AddRow(new string[] { "-" });                       // Назначение здания
                    datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksAssignationCode) });     // Назначение помещения
                }
            }
            datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksKeyCodeVID) });          // Вид 
            datazu.BuildingList.AddRow(new string[] { ObjSel.oksName });                    // Наименование

            // Above-ground and underground floor counts are printed only for buildings and
            // constructions; other kinds get "-" in both rows.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otConstruction)
            {
                datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksFloors) });       // Число эт.
                datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksUnFloors) }); ;   // Число подземных
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });                       // Число эт.
                datazu.BuildingList.AddRow(new string[] { RT("-") }); ;                     // Число подземных
            }
            // Wall material is looked up from oksWallCode through dictWall, and only for
            // buildings.
            if (ObjSel.objType == ALLObjectType.otBuilding)
                datazu.BuildingList.AddRow(new string[] { new dictWall().GetValuesByCode(ObjSel.oksWallCode) });    // Материал стен
            else datazu.BuildingList.AddRow(new string[] { RT("-") });   // Материал стен

            // Both year rows are filled only for buildings and constructions.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otConstruction)
            {
                datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksYearUsed) });            // Год ввода в эксплуатацию по завершению строительства
                datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksYearBuilt) });           // Год завершения стр-ва
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });                           // Год ввода в эксплуатацию по завершению строительства
                datazu.BuildingList.AddRow(new string[] { RT("-") });                           // Год завершения стр-ва
            }

            // oksVek is printed for every kind of object, with no type check.
            datazu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVek) });     // Ввод в эксплуатацию по завершению строительства

            // Area uses RTD instead of RT. It is printed for buildings and for anything whose
            // parent file is Flats, which also covers parking spaces in such a file.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.FileParent.flType == ALLFileType.Flats)
            {
                datazu.BuildingList.AddRow(new string[] { RTD(ObjSel.oksSquare) });             // Площадь литерала
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // For constructions the key parameters fill both a text row and the har1 dictionary.
            // Otherwise har1 is still built from an empty string, so the writer always receives a
            // har1 value.
            if (ObjSel.objType == ALLObjectType.otConstruction)
            {
                datazu.BuildingList.AddRow(new string[] { RT(new dictKeyParametr().GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
                datazu.har1 = new dictKeyParametr().GetDictionaryByCodeValues(ObjSel.oksKeyCodeTXT);
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });               // Основная характеристика - высота подст, прот, диамет
                datazu.har1 = new dictKeyParametr().GetDictionaryByCodeValues(String.Empty);
            }

            if (ObjSel.FileParent.flType == ALLFileType.UncompletedObject)
            {
                // oksDegreeReadiness is cast to int before NullConvertorMS.IntZeroToSTR turns it
                // into text.
                datazu.BuildingList.AddRow(new string[] { RT(NullConvertorMS.IntZeroToSTR((int)ObjSel.oksDegreeReadiness)) });   // Готовность объекта
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });               // Готовность объекта
            }
            // The uncompleted-object row reuses the key-parameter text from oksKeyCodeTXT, the
            // same source the construction row above uses.
            if (ObjSel.FileParent.flType == ALLFileType.UncompletedObject)
            {
                datazu.BuildingList.AddRow(new string[] { RT(new dictKeyParametr().GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });               // Назначение объекта (незавершенного строительства)
            }

            // One storey dictionary serves both floor loops below.
            dictTypeStorey LevelS = new dictTypeStorey();

            // Flats and parking spaces have separate floor rows: the first row is filled only for
            // flats and the second only for parking spaces, and the other one gets "-". Each
            // position gives NumberLevel, a space and the storey name, joined with ", ". For
            // example, positions (2, X) and (3, Y) give "2 X, 3 Y" once the trailing ", " is
            // trimmed.
            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                String sbfloor = "";

                AllPositionInObject[] AllPl = AllPositionInObject.GetPositionInObject(ObjSel.Id, ALLTypePositionInObject.FloorPosition);
                foreach (AllPositionInObject AA in AllPl)
                {
                    sbfloor += AA.NumberLevel + " " + LevelS.GetValueByCode(AA.TypeLevelCode) + ", ";
                }
                datazu.BuildingList.AddRow(new string[] { RT(sbfloor.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' })) });                  // Этаж  (этажи)
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }

            if (ObjSel.objType == ALLObjectType.otPark)
            {
                String sbfloor = "";

                AllPositionInObject[] AllPl = AllPositionInObject.GetPositionInObject(ObjSel.Id, ALLTypePositionInObject.FloorPosition);
                foreach (AllPositionInObject AA in AllPl)
                {
                    sbfloor += AA.NumberLevel + " " + LevelS.GetValueByCode(AA.TypeLevelCode) + ", ";
                }
                datazu.BuildingList.AddRow(new string[] { RT(sbfloor.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' })) });                  // Этаж  (этажи)
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }
            // Plan numbers come from the same floor positions. Which objects get them depends on
            // the parent file type (Flats or Parkings), not on the object type.
            if (ObjSel.FileParent.flType == ALLFileType.Flats || ObjSel.FileParent.flType == ALLFileType.Parkings)
            {
                String sbfloor = "";
                AllPositionInObject[] AllPl = AllPositionInObject.GetPositionInObject(ObjSel.Id, ALLTypePositionInObject.FloorPosition);
                foreach (AllPositionInObject AA in AllPl)
                {
                    sbfloor += AA.NumberOnPlan + ", ";
                }

                datazu.BuildingList.AddRow(new string[] { RT(sbfloor.TrimEnd(new char[] { ' ' }).TrimEnd(new char[] { ',' })) });                  // Номера на плане  (этажи)
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // Only flats with the apartment or room code get a kind word here; every other case
            // adds an empty row.
            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                if (ObjSel.oksAssignationCode == "205001000000")
                {
                    datazu.BuildingList.AddRow(new string[] { RT("квартира") });
                }
                else if (ObjSel.oksAssignationCode == "205002000000")
                {
                    datazu.BuildingList.AddRow(new string[] { RT("комната (в квартире)") });
                }
                else datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });
            }
            else
            {
                datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });
            }
            // From here the section 2 fields are placeholders: empty rows, and har2 and har3 built
            // from an empty string.
            datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });//Раздел 2 

            datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });//Вид объекта недвижимости
            datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });//Наименование объекта недвижимости
            datazu.har2 = new dictKeyParametr().GetDictionaryByCodeValues(String.Empty); //Основная характеристика объекта недвижимости
            datazu.BuildingList.AddRow(new string[] { RT(String.Empty) });//Материал наружных стен
            datazu.har3 = new dictKeyParametr().GetDictionaryByCodeValues(String.Empty);//Основная характеристика объекта недвижимости

            // Heritage data is parsed from oksHeritage. When Ach.isEmpty is false, the first
            // heritage row holds a single space and the second holds Ach.ToString(true).
            AllCulturalHeritage Ach = new AllCulturalHeritage(ObjSel.oksHeritage);
            datazu.BuildingList.AddRow(new string[] { Ach.isEmpty ? RT(String.Empty) : " " });//Объект культурного наследия
            datazu.BuildingList.AddRow(new string[] { Ach.isEmpty ? RT(String.Empty) : Ach.ToString(true) });
            datazu.BuildingList.AddRow(new string[] { RT(Ach.GetViewDoc(ObjSel.FileParent)) });//Реквизиты документов, воспроизводящие сведения об объекте культунурного наследия
            String stcl = String.Empty;
            // A documents row is filled only when DetailsDocument is positive and GetDoc finds the
            // document. Otherwise stcl stays empty and an empty row is still added.
            if (Ach.DetailsDocument > 0)
            {
                ALLDocInfoItem ac = ALLDocInfoItem.GetDoc(ObjSel.FileParent, Ach.DetailsDocument);
                if (ac != null)
                {
                    // The text is the document name, then ", № " and the number when the number is
                    // not null, then " от " and dpDocDateStr when doDocDate is not
                    // DateTime.MinValue. The check uses doDocDate, but the printed text comes from
                    // dpDocDateStr.
                    stcl = ac.doDocName + (ac.doDocNum != null ? ", № " + ac.doDocNum : String.Empty) + (ac.doDocDate != DateTime.MinValue ? " от " + ac.dpDocDateStr : String.Empty);
                }
            }
            datazu.BuildingList.AddRow(new string[] { RT(stcl) });

            // Only this one record is added, so the writer receives a one-item list.
            sc.lstZU.Add(datazu);

            sc.N_Page = "";

            // Every row must already be in datazu before this call, because it is the only place
            // where the data reaches the document.
            DOCX_ChangeZuData_NMP(document, sc, true, true, eonnum);

            return (T)(object)true;
        }
    }
}
