/*
 * Fills one table of object data for a document. The selected object's kind, numbers, linked
 * parcel numbers, location, address, purpose and physical traits are appended one row at a time to
 * the BuildingList of a single ZU_NMP. That ZU_NMP is then handed to DOCX_ChangeZuData_NMP to be
 * written into the DocX document. Rows are positional, so their order is the layout of the printed
 * table, and most choices add either a real value or a "-" placeholder so that later rows keep
 * their place. Branches depend on objType, on the parent file's flType and flTargetCode, and on
 * zuOrient, and the result is always the boxed value true cast to T.
 */
using System;
using kiCommonType;
using alvaVel;
using System.Windows.Forms;
using Novacode;


namespace norviVo
{
    public partial class PrintObjOKS7
    {
        /// <summary>
        /// Builds the rows in a strict order, so inserting, removing or reordering any AddRow
        /// shifts every row after it in the printed table. The return value is true unboxed to T,
        /// so T must be bool, object or another type that a boxed true converts to; with T as int,
        /// for example, the cast throws InvalidCastException.
        /// </summary>
        public T DOCX_PrintChangeZuDataMP<T>(DocX document, ALLObjectInfoItem ObjSel,
            CheckedListBox _cb, OKSSostavTP _mp, int FistPageNum, string eonnum)
        {

            // The container that receives the single filled ZU_NMP before printing.
            NewZuData_NMP _data = new NewZuData_NMP();
            ZU_NMP _zu = new ZU_NMP();

            // Adds one row naming the object kind; if objType matches none of these five
            // constants, no kind row is added and every following row moves up by one.
            if (ObjSel.objType == OKS_TypeBuilding)
                _zu.BuildingList.AddRow(new[] { RT("Здание") });
            if (ObjSel.objType == OKS_ObjectConstruction)
                _zu.BuildingList.AddRow(new[] { RT("Сооружение") });

            if (ObjSel.objType == OKS_TypeRoom)
                _zu.BuildingList.AddRow(new[] { RT("Помещение") });


            if (ObjSel.objType == OKS_TypeUncapitalBuilding)
                _zu.BuildingList.AddRow(new[] { RT("Объект незавершенного строительства") });

            if (ObjSel.objType == OKS_TypeIKS)
                _zu.BuildingList.AddRow(new[] { RT("Единый недвижимый комплекс") });


            // When NewOrExist is false the vellenixl number is printed as it stands, without the
            // format check below.
            if (!NewOrExist(ObjSel.FileParent.flTargetCode))
            {
                _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksVellenixlNumber) });
            }
            else
            {
                // Removing every digit leaves only the separators, so the number is printed only
                // when it has exactly three colons and nothing else but digits. For example,
                // "12:34:5678:90" leaves ":::" and is printed, while "12:34:56" leaves "::" and
                // gets "-". Empty groups also pass, so ":::" itself is printed.
                if (ObjSel.oksVellenixlNumber.Replace("0", "").Replace("1", "").Replace("2", "").Replace("3", "").Replace("4", "").Replace("5", "")
                    .Replace("6", "").Replace("7", "").Replace("8", "").Replace("9", "") == ":::")
                    _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksVellenixlNumber) });
                else
                    _zu.BuildingList.AddRow(new[] { RT("-") });
            }
            // Adds the earlier numbers recorded for the object, read for the Main kind and turned
            // into text.
            _zu.BuildingList.AddRow(new[] { RT(AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(ObjSel.Id, ALLICFileType.Main))) });
            _zu.BuildingList.AddRow(new[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Main))) });
            ALLParcelInfoItem[] listZu = ObjSel.GetParcelList();
            string zuCN = string.Empty;
            // Joins the parcel numbers with commas: parcels "A" and "B" give "A,B," and the trim
            // yields "A,B". With no parcels the row is an empty string.
            foreach (ALLParcelInfoItem zu in listZu)
            {
                zuCN += zu.zuVellenixlNumber + ",";
            }
            zuCN = zuCN.TrimEnd(',');
            // Files of type ICFromOKS print "-" here instead of the parcel list.
            if (ObjSel.FileParent.flType != ALLFileType.ICFromOKS)
            {
                _zu.BuildingList.AddRow(new[] { RT(zuCN) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }

            // Adds the previous number of the Parcel kind, written for every file type.
            _zu.BuildingList.AddRow(new[] { RT(AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.Parcel))) });
            if (ObjSel.FileParent.flType == ALLFileType.ICFromOKS)
            {
                // Falls back to the UncapitalBuilding kind when no OKS previous number turns into
                // text, so an object with either kind gets a value.
                string prevCN = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.OKS));
                if (prevCN == string.Empty)
                    prevCN = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(ObjSel.Id, ALLICFileType.UncapitalBuilding));
                _zu.BuildingList.AddRow(new[] { RT(prevCN) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }



            if (ObjSel.FileParent.flType == ALLFileType.ICFromOKS)
            {
                string footing = "";
                // Reads the footing positions and joins their NumberLevel values with ", ", then
                // trims the trailing ", ", so levels 1 and 2 give "1, 2". With no positions the
                // row is empty.
                AllPositionInObject[] ePos = AllPositionInObject.GetPositionInObject(ObjSel.Id, ALLTypePositionInObject.FootingKey);
                foreach (AllPositionInObject ePosSel in ePos)
                {
                    footing = footing + ePosSel.NumberLevel + ", ";
                }
                _zu.BuildingList.AddRow(new[] { RT(footing.TrimEnd(' ').TrimEnd(',')) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }
            // A fixed "-" row that always sits between the level row and the plan-number row.
            _zu.BuildingList.AddRow(new[] { RT("-") });
            if (ObjSel.FileParent.flType == ALLFileType.ICFromOKS)
            {
                string footing = "";
                // The same footing positions are read again, this time for NumberOnPlan, and
                // joined in the same format as above.
                AllPositionInObject[] ePos = AllPositionInObject.GetPositionInObject(ObjSel.Id, ALLTypePositionInObject.FootingKey);
                foreach (AllPositionInObject ePosSel in ePos)
                {
                    footing = footing + ePosSel.NumberOnPlan + ", ";
                }
                _zu.BuildingList.AddRow(new[] { RT(footing.TrimEnd(' ').TrimEnd(',')) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }


            string strOut; string fiasCode;
            // Converts the main address; strOut and fiasCode are filled as out values alongside
            // the display text.
            string address = refKLADR.GetAdressViewNotNoteOther(ObjSel.oksAddress, out strOut, out fiasCode);
            // Only target codes "101" and "102" add the extra addresses, each appended after "; ",
            // giving for example "addr1; addr2". Empty parts are skipped, so no stray separators
            // appear.
            if (ObjSel.FileParent.flTargetCode == "101" || ObjSel.FileParent.flTargetCode == "102")
            {
                //Сведения об ином описании местоположения объекта по данному примечанию
                ALLObjectAdressDop[] list = ALLObjectAdressDop.GetList(ObjSel.Id);
                foreach (ALLObjectAdressDop oneAdr in list)
                {
                    string strOut2 = string.Empty;
                    string fiasCode2 = string.Empty;
                    string adr2 = refKLADR.GetAdressViewNotNoteOther(oneAdr.refAdress, out strOut2, out fiasCode2);
                    if (!string.IsNullOrEmpty(adr2))
                        address += "; " + adr2;
                    if (!string.IsNullOrEmpty(fiasCode2))
                        fiasCode += "; " + fiasCode2;
                    if (!string.IsNullOrEmpty(strOut2))
                        strOut += "; " + strOut2;
                }
            }
            // These four rows depend on zuOrient. When it is false, the address goes in the first
            // row and the third and fourth rows are empty. When it is true, the first row is
            // empty, the address moves to the third and strOut to the fourth. The address date row
            // is always second.
            _zu.BuildingList.AddRow(new[] { RT(ObjSel.zuOrient ? string.Empty : address) });
            _zu.BuildingList.AddRow(new[] { RT(NullConvertorMS.DTtoSTR(ObjSel.oksAddressDate)) });
            _zu.BuildingList.AddRow(new[] { RT(ObjSel.zuOrient ? address : string.Empty) });
            _zu.BuildingList.AddRow(new[] { RT(ObjSel.zuOrient ? strOut : string.Empty) });
            if (ObjSel.objType == OKS_TypeBuilding)
            {

                // Buildings look up the code's text in dictAssignationCode, and the next row is
                // always "-". These rows, like those in the room and structure branches, are added
                // without RT.
                _zu.BuildingList.AddRow(new[] { new dictAssignationCode(ObjSel.objType).GetValueByCode(ObjSel.oksAssignationCode) });
                _zu.BuildingList.AddRow(new[] { "-" });
            }
            else if (ObjSel.objType == OKS_TypeRoom)
            {
                // Rooms map the code to text through fixed equality checks, and a code that
                // matches none leaves an empty row. Every check runs, so if two matched, the later
                // one would win.
                string assCode205 = ObjSel.oksAssignationCode;
                string assCode = "";
                if (assCode205 == "206002000000") { assCode = "Жилое"; }
                if (assCode205 == "206002000000") { assCode = "Жилое"; }
                if (assCode205 == "205001000000") { assCode = "Жилое, квартира"; }
                if (assCode205 == "205002000000") { assCode = "Жилое, комната (в квартире)"; }
                if (assCode205 == "205003000000") { assCode = "Служебное жилое помещение"; }
                if (assCode205 == "205004000000") { assCode = "Жилое помещение в общежитии"; }
                if (assCode205 == "205005000000") { assCode = "Жилое помещение маневренного фонда"; }
                if (assCode205 == "205006000000") { assCode = "Жилое помещение в доме системы социального обслуживания населения"; }
                if (assCode205 == "205007000000") { assCode = "Жилое помещение фонда для временного поселения вынужденных переселенцев"; }
                if (assCode205 == "205008000000") { assCode = "Жилое помещение фонда для временного поселения лиц, признанных беженцами"; }
                if (assCode205 == "205009000000") { assCode = "Жилое помещение для социальной защиты отдельных категорий граждан"; }
                if (assCode205 == "205010000000") { assCode = "Жилое помещение для детей-сирот и детей, оставшихся без попечения родителей"; }
                if (assCode205 == "205011000000") { assCode = "Жилое помещение наемного дома социального использования"; }
                if (assCode205 == "205012000000") { assCode = "Жилое помещение наемного дома коммерческого использования"; }

                if (assCode205 == "206001000000") { assCode = "Нежилое"; }
                if (assCode205 == "2060010000001") { assCode = "Нежилое, общее имущество в многоквартирном доме"; }
                if (assCode205 == "2060010000000") { assCode = "Нежилое, помещение вспомогательного использования"; }

                _zu.BuildingList.AddRow(new[] { assCode });
                _zu.BuildingList.AddRow(new[] { "-" });
            }
            else if (ObjSel.objType == OKS_ObjectConstruction)
            {
                // Structures print the raw code as stored, without a lookup.
                _zu.BuildingList.AddRow(new[] { ObjSel.oksAssignationCode });
                _zu.BuildingList.AddRow(new[] { "-" });
            }
            else
            {
                // For the remaining types, whether the assignation code goes in the first or
                // second of these two rows depends on whether oksVellenixlNumberCheck equals
                // oksVellenixlNumber. The other row gets "-".
                if (ObjSel.oksVellenixlNumberCheck == ObjSel.oksVellenixlNumber)
                {
                    _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksAssignationCode) });
                    _zu.BuildingList.AddRow(new[] { "-" });
                }
                else
                {
                    _zu.BuildingList.AddRow(new[] { "-" });
                    _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksAssignationCode) });
                }
            }

            // The name is added for every object type, also without RT.
            _zu.BuildingList.AddRow(new[] { ObjSel.oksName });
            // Floor counts are printed only for buildings and structures; other types get two "-"
            // rows.
            if (ObjSel.objType == OKS_TypeBuilding || ObjSel.objType == OKS_ObjectConstruction)
            {
                _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksFloors) });
                _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksUnFloors) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }

            if (ObjSel.objType == OKS_TypeBuilding)
            {
                // Wall material text comes from dictWall, for buildings only.
                _zu.BuildingList.AddRow(new[] { new dictWall().GetValuesByCode(ObjSel.oksWallCode) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }
            if (ObjSel.objType == OKS_TypeBuilding
                || ObjSel.objType == OKS_ObjectConstruction)
            {
                // Years built and put into use are printed for buildings and structures only.
                _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksYearBuilt) });
                _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksYearUsed) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }

            // Area is printed via RTD for buildings and for every object in an ICFromOKS file,
            // whatever its type.
            if (ObjSel.objType == OKS_TypeBuilding ||
                ObjSel.FileParent.flType == ALLFileType.ICFromOKS)
            {
                _zu.BuildingList.AddRow(new[] { RTD(ObjSel.oksSquare) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }
            // The key parameter kind is printed for all types; its values follow only for
            // structures.
            _zu.BuildingList.AddRow(new[] { RT(ObjSel.oksKeyCodeVID) });
            if (ObjSel.objType == OKS_ObjectConstruction)
            { _zu.BuildingList.AddRow(new[] { RT(new dictKeyParametr().GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }

            // Files of type OKSincomplet print the key parameter values again in this row and the
            // degree of readiness in the next; other files get "-" for both.
            if (ObjSel.FileParent.flType == ALLFileType.OKSincomplet)
            {
                _zu.BuildingList.AddRow(new[] { RT(new dictKeyParametr().GetValuesByCodeValues(ObjSel.oksKeyCodeTXT)) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }

            if (ObjSel.FileParent.flType == ALLFileType.OKSincomplet)
            {
                // If oksDegreeReadiness has a fractional part, the int cast truncates it toward
                // zero before conversion.
                _zu.BuildingList.AddRow(new[] { RT(NullConvertorMS.IntZeroToSTR((int)ObjSel.oksDegreeReadiness)) });
            }
            else
            {
                _zu.BuildingList.AddRow(new[] { RT("-") });
            }
            // The table holds exactly this one ZU_NMP, and N_Page is set to an empty string before
            // printing.
            _data.lstZU.Add(_zu);
            _data.N_Page = "";
            // Writes the collected rows into the document; the two true flags and eonnum are
            // passed through unchanged.
            DOCX_ChangeZuData_NMP(document, _data, true, true, eonnum);


            // Boxes true so it can be cast to the generic T.
            object ss = true;
            return (T)ss;
        }
    }
}
