/*
 * Collects the fields of one selected object into a single ZU_NMP record and hands that record to
 * DOCX_ChangeZuData_NMP, which writes it into the Word document. The record is built by appending
 * one-cell rows to BuildingList in a fixed sequence: type label, numbers, addresses, purpose,
 * floors, walls, years, area, key parameters, positions on plans, heritage data and a heritage
 * document. Where a field does not apply to an object type or file type, a "-" or empty
 * placeholder row is added instead, which keeps later rows in place. The har1, har2 and har3
 * dictionaries are filled along the way, and rendering happens only once every row has been added.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using kiCommonType;
using aldeLia;
using alvaVel;
using xmlControl;



namespace norviVo
{
    public partial class PrintObjOKS9
    {
        /// <summary>
        /// Each AddRow call here fills the next positional slot of BuildingList, so adding,
        /// removing or reordering a row shifts every field after it. The return value is a boxed
        /// true converted to T, so T has to be a type that a boxed bool converts to, such as bool
        /// or object; any other T makes the cast throw InvalidCastException.
        /// </summary>
        public T DOCX_PrintChangeZuDataMP<T>(Novacode.DocX document, ALLObjectInfoItem ObjSel, CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, string eonnum)
        {
            // lst is the container passed to the renderer, and it receives exactly one record, zu,
            // near the end.
            NewZuData_NMP lst = new NewZuData_NMP();
            ZU_NMP zu = new ZU_NMP();
            // These six type checks are separate ifs with distinct values, so at most one label
            // row is added. An objType that matches none of them adds no label row, and every
            // later row then sits one position earlier.
            if (ObjSel.objType == ALLObjectType.otBuilding)
                zu.BuildingList.AddRow(new string[] { RT("Здание") });
            if (ObjSel.objType == ALLObjectType.otConstruction)
                zu.BuildingList.AddRow(new string[] { RT("Сооружение") });
            if (ObjSel.objType == ALLObjectType.otFlat)
                zu.BuildingList.AddRow(new string[] { RT("Помещение") });
            if (ObjSel.objType == ALLObjectType.otPark)
                zu.BuildingList.AddRow(new string[] { RT("Машино-место") });
            if (ObjSel.objType == ALLObjectType.otUncomplited)
                zu.BuildingList.AddRow(new string[] { RT("Объект незавершенного строительства") });
            if (ObjSel.objType == ALLObjectType.otENK)
                zu.BuildingList.AddRow(new string[] { RT("Единый недвижимый комплекс") });


            // For a target code where NewOrExist is false, the vellenixl number is printed as is;
            // otherwise it is printed only when it is well formed.
            if (!NewOrExist(ObjSel.FileParent.flTargetCode))
            {
                // When NewOrExist is false, the number goes out unvalidated, including an empty
                // value.
                zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVellenixlNumber) });
            }
            else
            {
                // Removing every digit leaves only the separators, so this test passes only for a
                // number shaped like three colons between digit groups, e.g. "50:21:0010101:123"
                // gives ":::". A new object with any other vellenixl number gets "-".
                if (ObjSel.oksVellenixlNumber.Replace("0", "").Replace("1", "").Replace("2","").Replace("3","").Replace("4", "").Replace("5","").Replace("6","").Replace("7","").Replace("8","").Replace("9","") == ":::")
                    zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVellenixlNumber) });
                else
                    zu.BuildingList.AddRow(new string[] { RT("-") });
            }
            // The old-number lookup uses the object's Id with ALLICFileType.ALLFlat, whatever the
            // object's own type is.
            zu.BuildingList.AddRow(new string[] { RT(AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLFlat))) });


            // Three rows come from previous-number lookups on the same Id: one for ALLFlat and two
            // for ALLBuilding. The second ALLBuilding row is formatted through GetNumberKOToString
            // rather than GetNumberToString.
            zu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLFlat))) });
            zu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLBuilding))) });
            zu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberKOToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLBuilding))) });
            // Only objects in a flat file get this parent number; for every other file type the
            // slot holds "-".
            if (ObjSel.FileParent.flType == ALLFileType.ALLFlat)
            {
                string numKV = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLParcel));
                // The ALLParcelRazdel lookup is a fallback used only when the ALLParcel lookup
                // formats to an empty string, so the ALLParcel value takes precedence.
                if (numKV == string.Empty) numKV = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLParcelRazdel));
                zu.BuildingList.AddRow(new string[] { RT(numKV) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }
            // The parcel numbers are joined with bare commas, e.g. parcels "A" and "B" give
            // "A,B,", which the trim turns into "A,B"; with no parcels the result is an empty
            // string.
            ALLParcelInfoItem[] parcels = ObjSel.GetParcelList();
            string numZU = string.Empty;
            foreach (ALLParcelInfoItem str in parcels)
            {
                numZU = numZU + str.zuVellenixlNumber + ",";
            }
            // TrimEnd strips every trailing comma, so an empty number on the last parcel also
            // loses its separator.
            numZU = numZU.TrimEnd(',');

            // This is the mirror of the branch at the parent-number row: non-flat files print the
            // parcel list, and flat files print "-".
            if (!(ObjSel.FileParent.flType == ALLFileType.ALLFlat))
            {
                zu.BuildingList.AddRow(new string[] { RT(numZU) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // Flats and parking places get the ALLParcelRazdel number here; every other type gets
            // an empty row, so the slot still exists.
            if (ObjSel.objType == ALLObjectType.otFlat || ObjSel.objType == ALLObjectType.otPark)
            {
                zu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLParcelRazdel))) });
            }
            else { zu.BuildingList.AddRow(new string[] { RT(string.Empty) }); }

            // Only flats get the ALLParcel number in this slot; other types get an empty row.
            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                zu.BuildingList.AddRow(new string[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(((ALLBaseInfoItem)ObjSel).Id, ALLICFileType.ALLParcel))) });
            }
            else { zu.BuildingList.AddRow(new string[] { RT(string.Empty) }); }

            // For buildings this row lists the numbers of child flats and parking places, both
            // fetched with true. Children whose fltExistChange is "Y" are left out, and so are
            // children with no number.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otBuilding)
            {
                List<ALLObjectInfoItem> ALLInclude = new List<ALLObjectInfoItem>();
                ALLInclude.AddRange(ObjSel.GetChildFlatList(true));
                ALLInclude.AddRange(ObjSel.GetChildParkList(true));
                string stradd = string.Empty;
                foreach (ALLObjectInfoItem val in ALLInclude)
                {
                    // A null number passes this test, but the IsNullOrEmpty check below still
                    // excludes it.
                    if (val.oksVellenixlNumber != string.Empty)
                    {
                        if (val.fltExistChange != "Y")
                        {
                            if (!string.IsNullOrEmpty(val.oksVellenixlNumber))
                                stradd = stradd + val.oksVellenixlNumber + ", ";
                        }
                    }
                }
                // The entries are joined with ", ", e.g. "a" and "b" give "a, b, ". Trimming
                // spaces first and then commas removes that trailing separator, giving "a, b".
                stradd = stradd.TrimEnd(' ').TrimEnd(',');
                zu.BuildingList.AddRow(new string[] { RT(stradd) });
            }
            else
            {
                // Non-building types get an empty row so that the address rows below keep their
                // positions.
                zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }
            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });


            // StrSubObj and StrEntity are filled by the first address call below, and the "2"
            // variables by the second.
            string StrAdd; string StrSubObj = null; string StrEntity = null;
            string StrAdd2; string StrSubObj2; string StrEntity2;

            // Two views of the same address are built, one through the Gar variant and one without
            // it. zuOrient later decides which view is printed.
            StrAdd = refKLADR.GetAdressViewNotNoteOtherGar(ObjSel.oksAddress, out StrSubObj, out StrEntity);
            StrAdd2 = refKLADR.GetAdressViewNotNoteOther(ObjSel.oksAddress, out StrSubObj2, out StrEntity2);
            // For target codes "101" and "102", each extra address is appended to the second view
            // with "; " separators. A part is appended only when it is non-empty, so blank extra
            // addresses add no stray separators.
            if ((ObjSel.FileParent.flTargetCode == "101") || (ObjSel.FileParent.flTargetCode == "102"))
            {
                ALLObjectAdressDop[] addr = ALLObjectAdressDop.GetList(((ALLBaseInfoItem)ObjSel).Id);
                foreach (ALLObjectAdressDop add in addr)
                {
                    string StrLoc1 = string.Empty, StrLoc2 = string.Empty;
                    string StrTr = refKLADR.GetAdressViewNotNoteOther(add.refAdress, out StrLoc1, out StrLoc2);
                    if (!string.IsNullOrEmpty(StrTr)) StrAdd2 = StrAdd2 + "; " + StrTr;
                    if (!string.IsNullOrEmpty(StrLoc2)) StrEntity2 = StrEntity2 + "; " + StrLoc2;
                    if (!string.IsNullOrEmpty(StrLoc1)) StrSubObj2 = StrSubObj2 + "; " + StrLoc1;
                }
            }
            // Exactly one of these two rows carries an address: the Gar view when zuOrient is
            // false, the other view when it is true. The opposite row stays empty.
            zu.BuildingList.AddRow(new string[] { RT((!ObjSel.zuOrient)?StrAdd:string.Empty) });
            zu.BuildingList.AddRow(new string[] { RT((ObjSel.zuOrient)?StrAdd2:string.Empty) });
            // The sub-object text, including any "; "-joined extra parts, is printed only for
            // oriented objects.
            zu.BuildingList.AddRow(new string[] { RT((ObjSel.zuOrient)?StrSubObj2:string.Empty) });

            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });




            // Each branch below adds exactly two rows, a purpose row and a second row. For types
            // not handled above, the order of those two rows depends on whether
            // oksVellenixlNumberCheck equals oksVellenixlNumber.
            if (ObjSel.objType == ALLObjectType.otBuilding)
            {
                // A building's purpose is resolved through dictAssignationCode keyed by objType,
                // and the result is written directly without RT.
                zu.BuildingList.AddRow(new string[] { ((recArrayCODE)new dictAssignationCode(ObjSel.objType)).GetValueByCode(ObjSel.oksAssignationCode) });
                zu.BuildingList.AddRow(new string[] { "-" });
            }
            else if (ObjSel.objType == ALLObjectType.otFlat)
            {
                // For flats, the code is matched by exact string comparison against fixed
                // literals, so twelve- and thirteen-character codes are distinct. A code with no
                // match leaves strOut empty, and an empty purpose row is written.
                string str=ObjSel.oksAssignationCode;
                string strOut;
                strOut = "";
                
                if (str == "206002000000")
                {
                    strOut = "Жилое";
                }
                if (str == "206002000000")
                {
                    strOut = "Жилое";
                }
                if (str == "205001000000")
                {
                    strOut = "Жилое, квартира";
                }
                if (str == "205002000000")
                {
                    strOut = "Жилое, комната (в квартире)";
                }
                if (str == "205003000000")
                {
                    strOut = "Служебное жилое помещение";
                }
                if (str == "205004000000")
                {
                    strOut = "Жилое помещение в общежитии";
                }
                if (str == "205005000000")
                {
                    strOut = "Жилое помещение маневренного фонда";
                }
                if (str == "205006000000")
                {
                    strOut = "Жилое помещение в доме системы социального обслуживания населения";
                }
                if (str == "205007000000")
                {
                    strOut = "Жилое помещение фонда для временного поселения вынужденных переселенцев";
                }
                if (str == "205008000000")
                {
                    strOut = "Жилое помещение фонда для временного поселения лиц, признанных беженцами";
                }
                if (str == "205009000000")
                {
                    strOut = "Жилое помещение для социальной защиты отдельных категорий граждан";
                }
                if (str == "205010000000")
                {
                    strOut = "Жилое помещение для детей-сирот и детей, оставшихся без попечения родителей";
                }
                if (str == "205011000000")
                {
                    strOut = "Жилое помещение наемного дома социального использования";
                }
                if (str == "205012000000")
                {
                    strOut = "Жилое помещение наемного дома коммерческого использования";
                }
                if (str == "206001000000")
                {
                    strOut = "Нежилое";
                }
                if (str == "2060010000001")
                {
                    strOut = "Нежилое, общее имущество в многоквартирном доме";
                }
                if (str == "2060010000000")
                {
                    strOut = "Нежилое, помещение вспомогательного использования";
                }




                // Like the building branch, the flat branch writes the purpose first and "-"
                // second, both without RT.
                zu.BuildingList.AddRow(new string[] { strOut });
                zu.BuildingList.AddRow(new string[] { "-" });

            }
            else if (ObjSel.objType == ALLObjectType.otConstruction)
            {
                // Constructions print the raw assignation code, not a dictionary label.
                zu.BuildingList.AddRow(new string[] { ObjSel.oksAssignationCode });
                zu.BuildingList.AddRow(new string[] { "-" });
            }
            else
            {
                // For other types the two rows swap places: when oksVellenixlNumberCheck equals
                // oksVellenixlNumber the code comes first and "-" second; otherwise "-" comes
                // first and the code second.
                if (ObjSel.oksVellenixlNumberCheck == ObjSel.oksVellenixlNumber)
                {
                    zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksAssignationCode) });
                    zu.BuildingList.AddRow(new string[] { "-" });
                }
                else
                {
                    zu.BuildingList.AddRow(new string[] { "-" });
                    zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksAssignationCode) });
                }
            }
            // oksKeyCodeVID goes through RT, but oksName is written directly without it.
            zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksKeyCodeVID) });
            zu.BuildingList.AddRow(new string[] { ObjSel.oksName });


            // Above-ground and underground floor counts apply only to buildings and constructions;
            // other types get two "-" rows.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otConstruction)
            {
                zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksFloors) });
                zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksUnFloors) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }

            if (ObjSel.objType == ALLObjectType.otBuilding)
            {
                // Wall materials come from dictWall.GetValuesByCode for buildings only.
                zu.BuildingList.AddRow(new string[] { ((recArrayCODE)new dictWall()).GetValuesByCode(ObjSel.oksWallCode) });
            }
            else { zu.BuildingList.AddRow(new string[] { RT("-") }); }

            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.objType == ALLObjectType.otConstruction)
            {
                // Both year fields, oksYearUsed and oksYearBuilt, are printed for buildings and
                // constructions only; other types get two "-" rows.
                zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksYearUsed) });
                zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksYearBuilt) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }
            // oksVek is printed for every object type, with no placeholder branch.
            zu.BuildingList.AddRow(new string[] { RT(ObjSel.oksVek) });
            // Area is formatted with RTD instead of RT. It is shown for buildings and for any
            // object in a flat file, whatever its own type.
            if (ObjSel.objType == ALLObjectType.otBuilding || ObjSel.FileParent.flType == ALLFileType.ALLFlat)
            {
                zu.BuildingList.AddRow(new string[] { RTD(ObjSel.oksSquare) });
            }
            else
            { zu.BuildingList.AddRow(new string[] { RT("-") }); }

            // har1 is assigned on both paths, from oksKeyCodeTXT for constructions and from an
            // empty string otherwise, so the renderer always receives a dictionary from
            // GetDictionaryByCodeValues.
            if (ObjSel.objType == ALLObjectType.otConstruction)
            {
                zu.BuildingList.AddRow(new string[] { RT(((recArrayCODE)new dictKeyParametr()).GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
                zu.har1 = ((recArrayCODE)new dictKeyParametr()).GetDictionaryByCodeValues(ObjSel.oksKeyCodeTXT);
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
                zu.har1 = ((recArrayCODE)new dictKeyParametr()).GetDictionaryByCodeValues(string.Empty);
            }

            if (ObjSel.FileParent.flType == ALLFileType.ALLIncomplite)
            {
                // oksDegreeReadiness is cast to int before IntZeroToSTR formats it. Only objects
                // in an incomplete-object file get this row filled.
                zu.BuildingList.AddRow(new string[] { RT(NullConvertorMS.IntZeroToSTR((int)ObjSel.oksDegreeReadiness)) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }

            if (ObjSel.FileParent.flType == ALLFileType.ALLIncomplite)
            {
                // Incomplete-object files print the same key-parameter text that constructions
                // print above, but in a separate slot.
                zu.BuildingList.AddRow(new string[] { RT(((recArrayCODE)new dictKeyParametr()).GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }

            // One dictTypeStorey instance serves both the flat and the parking position loops for
            // level-type lookups.
            dictTypeStorey dts = new dictTypeStorey();

            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                string planstring = "";
                // Each APUB position contributes its NumberLevel, a space and its level-type
                // label. For example, levels 2 and 3 give "2 T, 3 T, " before the trailing ", " is
                // trimmed, where T stands for the looked-up label.
                AllPositionInObject[] pios = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)ObjSel).Id, ALLTypePositionInObject.APUB);
                foreach (AllPositionInObject pio in pios)
                {
                    planstring = planstring + pio.NumberLevel + " " + ((recArrayCODE)dts).GetValueByCode(pio.TypeLevelCode) + ", ";
                }
                zu.BuildingList.AddRow(new string[] { RT(planstring.TrimEnd(' ').TrimEnd(',')) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }


            if (ObjSel.objType == ALLObjectType.otPark)
            {
                string planstring = "";
                // This is the same level listing as for flats, but in its own slot, filled only
                // for parking places.
                AllPositionInObject[] pios = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)ObjSel).Id, ALLTypePositionInObject.APUB);
                foreach (AllPositionInObject pio in pios)
                {
                    planstring = planstring + pio.NumberLevel + " " + ((recArrayCODE)dts).GetValueByCode(pio.TypeLevelCode) + ", ";
                }
                zu.BuildingList.AddRow(new string[] { RT(planstring.TrimEnd(' ').TrimEnd(',')) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }



            // For flat and ensemble files, this row lists the NumberOnPlan of the same APUB
            // positions, separated by ", ". With no positions the row is empty rather than "-".
            if (ObjSel.FileParent.flType == ALLFileType.ALLFlat || ObjSel.FileParent.flType == ALLFileType.ALLEnsemble)
            {

                string planflatsstring = "";
                AllPositionInObject[] poif = AllPositionInObject.GetPositionInObject(((ALLBaseInfoItem)ObjSel).Id, ALLTypePositionInObject.APUB);
                foreach (AllPositionInObject pio in poif)
                {
                    planflatsstring = planflatsstring + pio.NumberOnPlan + ", ";
                }
                zu.BuildingList.AddRow(new string[] { RT(planflatsstring.TrimEnd(' ').TrimEnd(',')) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT("-") });
            }

            if (ObjSel.objType == ALLObjectType.otFlat)
            {
                // Only the two codes for a flat and for a room in a flat produce text here; any
                // other flat code leaves the row empty.
                if (ObjSel.oksAssignationCode == "205001000000")
                {
                    zu.BuildingList.AddRow(new string[] { RT("квартира") });
                }
                else if (ObjSel.oksAssignationCode == "205002000000")
                {
                    zu.BuildingList.AddRow(new string[] { RT("комната (в квартире)") });
                }
                else
                    zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }
            else
            {
                zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            }
            // These three empty rows hold positions with no data. har2 is set from an empty code
            // string, like har1 for non-constructions.
            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });

            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            zu.har2 = ((recArrayCODE)new dictKeyParametr()).GetDictionaryByCodeValues(string.Empty);



            zu.BuildingList.AddRow(new string[] { RT(string.Empty) });
            // har3 is likewise set from an empty string, so it gets the same kind of value as
            // har2.
            zu.har3 = ((recArrayCODE)new dictKeyParametr()).GetDictionaryByCodeValues(string.Empty);
            // The heritage value is parsed once from oksHeritage, and the next three rows depend
            // on it.
            AllCulturalHeritage heritage = new AllCulturalHeritage(ObjSel.oksHeritage);
            // A non-empty heritage record writes a single space in this slot and, on the next row,
            // its text from ToString(true). An empty record writes RT of an empty string in both
            // slots.
            zu.BuildingList.AddRow(new string[] { heritage.isEmpty ? RT(string.Empty) : " " });
            zu.BuildingList.AddRow(new string[] { heritage.isEmpty ? RT(string.Empty) : heritage.ToString(true) });

            // The heritage document view is resolved against the parent file.
            zu.BuildingList.AddRow(new string[] { RT(heritage.GetViewDoc((ALLBaseInfoItem)ObjSel.FileParent)) });

            string srtdocdor = string.Empty;
            // A details document is looked up only when DetailsDocument is positive. If the lookup
            // returns null, srtdocdor stays empty and the row is blank.
            if (heritage.DetailsDocument > 0)
            {
                ALLDocInfoItem detailsdoc = ALLDocInfoItem.GetDoc((ALLBaseInfoItem)ObjSel.FileParent, heritage.DetailsDocument);
                if (detailsdoc != (ALLDocInfoItem)null)
                {
                    // The text is the name, then ", № " plus the number when the number is
                    // non-null, then " от " plus the date string when doDocDate is not
                    // DateTime.MinValue. The test uses doDocDate, but the printed text comes from
                    // dpDocDateStr.
                    srtdocdor = detailsdoc.doDocName
                      + (detailsdoc.doDocNum != null ? ", № " + detailsdoc.doDocNum : string.Empty)
                      + (detailsdoc.doDocDate != DateTime.MinValue ? " от " + detailsdoc.dpDocDateStr : string.Empty);
                }
            }
            zu.BuildingList.AddRow(new string[] { RT(srtdocdor) });


            
            // The record is added only after all its rows and har dictionaries are complete.
            // N_Page is left as an empty string.
            lst.lstZU.Add(zu);
            lst.N_Page = "";

            // Rendering runs once with the single-record list; the two true flags and eonnum are
            // passed through unchanged.
            DOCX_ChangeZuData_NMP(document, lst, true, true, eonnum);


            return (T)(object)true;
        }

        
    }
}
