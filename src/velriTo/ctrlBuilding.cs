/// Искусственные объекты (здания, сооружения, объекты незавершенного строительства)
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;

namespace velriTo
{
    public partial class ctrlBuilding : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Set only by RefreshPage. Nearly every method dereferences it, including CheckData,
        /// FillReqDB, SaveData and all the dialog handlers, so RefreshPage must run before any of
        /// them.
        /// </summary>
        private ALLObjectInfoItem curObject = null; // текущий объект
        /// <summary>
        /// Exposed through IsDataChanged. CheckData sets it from its bChanged argument, and a
        /// successful SaveData or CancelDataChange clears it.
        /// </summary>
        private bool bDataChanged = false;      // признак изменения данных
        /// <summary>
        /// Holds the curObject.CanEdit() result from the last RefreshControlMode. The list and
        /// dictionary dialogs receive it so they open editable or view-only to match the page.
        /// </summary>
        private bool curbEdit = false;        // режим редактирования
        /// <summary>
        /// The raw address code, kept apart from the readable text shown in ucAddr. FillReqDB loads
        /// it from oksAddress, the address dialog replaces it, the clear handler empties it, and
        /// SaveData passes it unchanged.
        /// </summary>
        private string cKLADRAddr = string.Empty; // строка почтового адреса

        /// <summary>
        /// Built anew in every FillReqDB call from the current object's type, so the choice of
        /// codes offered follows objType.
        /// </summary>
        private dictAssignationCode dictAssignation;   // 3.1 Назначение
        /// <summary>
        /// Used both to turn stored formation-method codes into text and as the code list for the
        /// ucMethodObr selection dialog.
        /// </summary>
        private dictMetodOKS       dictMetod;          // 3.6 Метод образования объекта недвижимости
        /// <summary>
        /// Turns the stored wall-material code into display text and supplies the list for the
        /// ucWall dialog.
        /// </summary>
        private dictWall           dictWallCode;
        /// <summary>
        /// Turns the characteristics code string (for example "01:12.3|05:45.7") into display text,
        /// both on load and after a calculation or dialog edit.
        /// </summary>
        private dictKeyParametr    dictKey;

        /// <summary>
        /// Builds the designer layout and resets the change state. The page stays empty until the
        /// host calls RefreshPage.
        /// </summary>
        public ctrlBuilding()
        {
            InitializeComponent();
            // The control fills whatever page hosts it.
            this.Dock = DockStyle.Fill;
            this.AutoScroll = false;
            // Set again here after InitializeComponent, because designer property assignments may
            // have raised change events.
            bDataChanged = false;
            cKLADRAddr = string.Empty;
            // The document button of ucKeyParam gets a calculator image. Its designer tooltip
            // reads as a calculate action, and ucKeyParam_TextSprSelectDocEvent handles its click
            // by computing the characteristics from contours.
            this.ucKeyParam.btnDoc.Image = Properties.Resources.CalcBit;
        }
        /// <summary>
        /// Проверка формата полей на экране
        /// </summary>
        private void CheckData(bool bChanged)
        {
            // The result decides whether Save is enabled. IsDataComplete reads that enabled state
            // back as the page's completeness.
            bool bOk = true;

            // The number format is reapplied on every check: a vellenixl number when the object
            // belongs to a File, a designation otherwise. FillReqDB and RefreshControlMode set it
            // the same way and must stay in step.
            if (this.curObject.File != null)
            {
                this.ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
            }
            else
            {
                this.ucZUNumber.ucDataType = euDataType.ZUNumber;
            }

            // Uses the non-short-circuit & rather than &&, so GetOK is called on every listed
            // control even after one has already failed.
            bOk =     this.ucZUNumber.GetOK() 
                    & this.ucMinDown.GetOK()
                    & this.ucMaxUp.GetOK()
                    & this.ucNoteZON.GetOK()
                    & this.ucSquareError.GetOK() 
                    & this.ucVek.GetOK() 

                    & this.ucSquareCorrected.GetOK() 
                    & this.ucOldNumber.GetOK() 
                    & this.ucParentNumber.GetOK() 
                    & this.ucOtherParentNumber.GetOK() 
                    & this.ucCadBlocks.GetOK() 
                    & this.ucMetod.GetOK()
                    & this.ucMethodObr.GetOK()
                    & this.ucAxes.GetOK() 

                    & this.ucFloors.GetOK() 
                    & this.ucUnFloors.GetOK() 
                    & this.ucAssignation.GetOK() 
                    & this.ucAddr.GetOK() 
                    & this.ucName.GetOK() 
                    & this.ucAddrDate.GetOK()
                    & this.ucVid.GetOK() 
                    & this.ucYearBuilt.GetOK() 
                    & this.ucYearUsed.GetOK() 
                    & this.ucWall.GetOK() 
                    & this.ucKeyParam.GetOK() 
                    & this.ucDegreeReadiness.GetOK()
                    & this.ucVellenixlNumberFlat.GetOK() 
                    & this.ucFormulaEr.GetOK()
                    & this.ucBuildAdress.GetOK();

            // One invalid control is enough to disable Save.
            this.btSave.Enabled = bOk;
            // A chained assignment: the Cancel button's enabled state and bDataChanged both take
            // bChanged. Passing false, as FillReqDB does, therefore marks the page as unchanged as
            // well as disabling Cancel.
            this.btCancel.Enabled = this.bDataChanged = bChanged;
        }
        #region Методы, вызываемые из tabControl
        /// <summary>
        /// Информация о текущем объекте
        /// </summary>
        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            // Lets the host read back the object last passed to RefreshPage.
            get { return this.curObject; }
        }
        /// <summary>
        /// Обновление данных на текущей странице.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            // The object must be stored first, because FillReqDB and RefreshControlMode both read
            // it.
            this.curObject = oii;
            // Loads values and picks the field layout before RefreshControlMode applies read-only
            // flags to the same controls.
            this.FillReqDB();
            RefreshControlMode();
        }
        #endregion
        #region Методы, вызываемые из tabPage
        /// <summary>
        /// Проверка изменения данных страницы.
        /// </summary>
        bool IALLDataChange.IsDataChanged()
        {
            // True after any handler has called CheckData(true) and no save or cancel has happened
            // since.
            return this.bDataChanged;
        }
        /// <summary>
        /// Проверка полноты данных на странице
        /// </summary>
        /// <returns></returns>
        bool IALLDataChange.IsDataComplete()
        {
            // Mirrors the Save button. FillReqDB disables that button after loading, so a freshly
            // loaded page reports incomplete until some edit runs CheckData again.
            return this.btSave.Enabled;
        }
        /// <summary>
        /// Сохранение данных.
        /// </summary>
        bool IALLDataChange.SaveData()
        {
            // The cultural-heritage record travels as a data string. It is appended after the
            // water-body name in the last Save argument.
            string dHeritage = string.Empty;
            // Tag is a string in every path that sets it: FillReqDB, the heritage dialog handler
            // and the clear handler. ToString therefore works once FillReqDB has run.
            AllCulturalHeritage ach = new AllCulturalHeritage(this.ucMetod.Tag.ToString());
            dHeritage = ach.GetDataString();

            // By default the purpose is the dictionary code from ucAssignation. The three checks
            // below replace it with the free text of ucAssignationConstruction for COT_980, for
            // objects whose parent file is FileMP, and for COT_867.
            string AssignationName = this.ucAssignation.ucCODE;
            if (this.curObject.objType == CadDataTypes.CadObjectType.COT_980)
                AssignationName = ucAssignationConstruction.ucTextValue;
            if (this.curObject.FileParent.flType == ALLFileType.FileMP)
                AssignationName = ucAssignationConstruction.ucTextValue;
            if (curObject.objType == CadDataTypes.CadObjectType.COT_867)
                AssignationName = ucAssignationConstruction.ucTextValue;
            // Filled only for COT_977. FillReqDB relabels ucAssignationConstruction for that type,
            // so its text is saved here rather than as the purpose.
            string pWaterName = string.Empty;
            if (this.curObject.objType == CadDataTypes.CadObjectType.COT_977)
                pWaterName = ucAssignationConstruction.ucTextValue;

            // Defaults to 1. Only objects under a FileMP parent, where FillReqDB switches
            // ucDegreeReadiness to percent input, save the entered percentage.
            int pDegreeReadiness = 1;
            if (this.curObject.FileParent.flType == ALLFileType.FileMP)
                pDegreeReadiness = ucDegreeReadiness.ucProcentValue;

            // For COT_980, FillReqDB repurposes ucDegreeReadiness as a plain text field labelled
            // as the water body name, so its text, not a percentage, is passed in this argument.
            string pWake = string.Empty;
            if (this.curObject.objType == CadDataTypes.CadObjectType.COT_980)
                pWake = ucDegreeReadiness.ucTextValue;

            // Passes the whole page in one call. If Save returns false, the change flag stays set
            // and the page keeps its edits.
            if (this.curObject.Save(curObject.zuOperation,
                    this.ucZUNumber.ucTextValue,         // Обозначение
                    this.ucBuildAdress.ucCODE,            // 3.3 Адрес ICodePos
                    this.ucYearBuilt.ucTextValue,         // 3.7 Год постройки YearConstr
                    this.ucSquareCorrected.ucDoubleValueNull,      // 3.9 Площадь, проверенная в процессе уточнения ISquare
                    double.MinValue,  // 3.10 Дата определения площади SquareDate
                    this.ucSquareError.ucDoubleValue,     // 3.11 Количественная характеристика точности определения площади SquareError
                    this.rbPrPlace.Checked,               // 3.12 Способ определения (признак ориентира) PriznakOrient
                    this.ucName.ucTextValue,              // 3.13 Наименование 
                    AssignationName,                      // 3.14 Назначение 
                    this.ucFloors.ucTextValue,            // 3.16 Количество этажей 
                    this.ucAxes.ucTextValue,              // 3.17 Система координат
                    cKLADRAddr,                           // Адрес
                    this.ucAddr.ucDOCId,                  // Документ адреса
                    this.ucUnFloors.ucTextValue,          // 3.18 В том числе подземных этажей 
                    (long)Convert.ToInt32(ucAddrDate.ucDateValue.ToString("yyyyddMM")),           // 3.19 Дата 
                    this.ucYearUsed.ucTextValue,          // 3.21 Год ввода в эксплуатацию 
                    this.ucWall.ucCODE,                   // 3.22 Материал стен 
                    pDegreeReadiness,                     // 3.24 Степень готовности объекта незавершенного строительства 
                    this.ucMinDown.ucDoubleValue,         // 3.25 Предельная глубина 
                    this.ucMaxUp.ucDoubleValue,           // 3.26 Предельная высота 
                    this.ucKeyParam.ucCODE + "#" + this.ucNoteZON.ucTextValue  + "#" +  this.ucVid.ucTextValue  + "##" +  this.ucFormulaEr.ucTextValue,          // Характеристики 
                    this.curObject.zuParentId,            // Ид объекта, в пределах которого расположен данный объект
                    this.curObject.objType, 
                    this.ucVek.ucTextValue,
                    pWake,
                    pWaterName + "#" + dHeritage))
            {
                // Only a successful save clears the flag. btSave_Click then disables both buttons
                // and refreshes the host.
                this.bDataChanged = false;
                return true;
            }
            // A failed save leaves bDataChanged untouched, so the host still sees unsaved changes.
            return false;
        }
        /// <summary>
        /// Отмена изменений.
        /// </summary>
        void IALLDataChange.CancelDataChange()
        {
            // Only clears the flag. Control values stay as typed until FillReqDB runs again, as
            // btCancel_Click does.
            this.bDataChanged = false;
        }
        /// <summary>
        /// Имя страницы для сообщения об изменении данных.
        /// </summary>
        string IALLDataChange.GetDataPageName()
        {
            // Text used by the host when it names this page in a message about unsaved data,
            // ending in the object's number.
            return "реквизитов объекта " + this.curObject.zuVellenixlNumber;
        }
        /// <summary>
        /// Заполнение реквизитов основных характеристик объекта
        /// </summary>
        void FillReqDB()
        {
            // The formation-method field can be edited only for an object marked new that has no
            // File.
            bool bCheck = this.curObject.oksNewObject;
            this.ucMethodObr.Enabled = bCheck && this.curObject.File == null;
            // Extra addresses appear only for FileTP parents with target code "101" or "102".
            this.plDopAdres.Visible = this.curObject.FileParent.flType == ALLFileType.FileTP && 
                (this.curObject.FileParent.flTargetCode == "101" || this.curObject.FileParent.flTargetCode == "102");
            // Dictionaries are rebuilt on every load, so a later object of another type gets its
            // own purpose codes.
            this.dictAssignation = new dictAssignationCode(curObject.objType);
            this.dictMetod = new dictMetodOKS();
            this.dictWallCode = new dictWall();
            this.dictKey = new dictKeyParametr();
            // The file block appears only for FileMPearth parents whose object is COT_977 or
            // COT_980. It is hidden in every other case, so a layout from the previous object does
            // not carry over.
            if (curObject.FileParent.flType == ALLFileType.FileMPearth && (curObject.objType == CadDataTypes.CadObjectType.COT_977 || curObject.objType == CadDataTypes.CadObjectType.COT_980))
            {// Заполнение для ЕНК
                this.enkFile.Visible = true;
            }
            else
            {
                enkFile.Visible = false;
            }
            // Mirrors the number-format switch in CheckData and RefreshControlMode: no File gives
            // the plain designation format.
            if (this.curObject.File == null)
            {
                this.ucZUNumber.ucDataType = euDataType.ZUNumber;
            }
            else
            {
                this.ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
            }

            // Baseline requirements before the type blocks. Coordinate system and zone start as
            // required, and several blocks below relax them again.
            this.ucFloors.ucNullable = true;
            this.ucAxes.ucNullable = this.ucNoteZON.ucNullable = false;
            // The type blocks below are separate ifs, not else-ifs, and run in order, so a later
            // match overrides an earlier one. For example, a COT_980 object under a FileMP parent
            // first gets the structure layout, then the FileMP block hides the floor and year
            // rows, switches ucDegreeReadiness to percent and removes tabPage2.
            if (curObject.objType == CadDataTypes.CadObjectType.COT_867)
            {
                this.ucMinDown.Visible = this.ucMaxUp.Visible = true;
                this.ucAssignationConstruction.Visible = true;
                this.ucAssignationConstruction.ucTextLabel = "Назначение";
                ucAssignationConstruction.SetButton(true);
                ucKeyParam.Visible = false;
                ucDegreeReadiness.Visible = false;
                ucDegreeReadiness.ucNullable = true;
                plFloor.Visible = false;
                plYear.Visible = false;
                ucAssignation.Visible = false;
                ucSquareCorrected.Visible = false;
                ucWall.Visible = false;
                ucName.Visible = true;
                ucVid.Visible = true;
                plFlat.Visible = false;
                panel4.Visible = false;

                // For COT_867 the coordinate system and zone become optional. panel4, which holds
                // them, is hidden at the same time.
                ucAxes.ucNullable = this.ucNoteZON.ucNullable = true;
                ucOtherParentNumber.Visible = false;
                refPositionInObject1.Visible = false;
                // For COT_867 the whole position and composite tab control is hidden.
                tabControl1.Visible = false;
            }
            else
            {
                // Every type except COT_867 shows the other-parent number field. The later blocks
                // only change its label.
                ucOtherParentNumber.Visible = true;
            }
            // Building layout: floor and year rows, wall material and the purpose dictionary are
            // shown, and ucAssignationConstruction is relabelled as another material with
            // SetButton(false).
            if (curObject.objType == CadDataTypes.CadObjectType.COT_977)
            { // здание 
                this.ucMinDown.Visible = this.ucMaxUp.Visible = true;
                this.ucAssignationConstruction.Visible = true;
                this.ucAssignationConstruction.ucTextLabel = "Иной материал";
                ucAssignationConstruction.SetButton(false);
                ucKeyParam.Visible = false;
                ucDegreeReadiness.Visible = false;
                ucDegreeReadiness.ucNullable = true;
                plFloor.Visible = true;
                plYear.Visible = true;
                ucAssignation.Visible = true;
                ucSquareCorrected.Visible = true;
                ucWall.Visible = true;
                ucName.Visible = true;
                ucVid.Visible = true;
                plFlat.Visible = false;
                panel4.Visible = true;
                ucAxes.Visible = true;
                refPositionInObject1.Visible = true;
                tabControl1.Visible = true;
                // The Contains checks make the add and remove steps safe to repeat on every load:
                // tabPage1 is added once and tabPage2 is removed only if present, leaving only the
                // position page.
                if (!this.tabControl1.TabPages.Contains(this.tabPage1))
                    this.tabControl1.TabPages.Add(this.tabPage1);
                if (this.tabControl1.TabPages.Contains(this.tabPage2))
                    this.tabControl1.TabPages.Remove(this.tabPage2);
                ucOtherParentNumber.ucTextLabel = "КН иного объекта, в пределах которого расположено здание";
                // The floor count is required only when oksVellenixlNumberCheckNew is true.
                ucFloors.ucNullable = !curObject.oksVellenixlNumberCheckNew;

            }
            // Structure layout: purpose comes from the free-text selector, characteristics are
            // shown, and ucDegreeReadiness becomes a text field for the water body name.
            if (curObject.objType == CadDataTypes.CadObjectType.COT_980)
            { // сооружение
                this.ucMinDown.Visible = this.ucMaxUp.Visible = true;
                ucAssignation.Visible = false;
                ucSquareCorrected.Visible = false;
                ucWall.Visible = false;
                this.plFloor.Visible = true;
                this.plYear.Visible = true;
                ucDegreeReadiness.Visible = true;
                ucDegreeReadiness.ucNullable = true;
                // The data type switches from percent to plain text here. The FileMP block below
                // switches it back when it also matches.
                ucDegreeReadiness.ucDataType = euDataType.ZUNumber;
                ucDegreeReadiness.ucTextLabel = "Наименование водного объекта";
                ucAssignationConstruction.Visible = true;
                ucAssignationConstruction.ucTextLabel = "Назначение";
                ucAssignationConstruction.SetButton(true);
                ucKeyParam.Visible = true;
                ucName.Visible = true;
                ucVid.Visible = true;
                plFlat.Visible = false;
                panel4.Visible = true;
                ucAxes.Visible = true;
                refPositionInObject1.Visible = true;
                tabControl1.Visible = true;
                // Structures are the only layout with both tab pages, the position page and the
                // composite-construction page.
                if (!this.tabControl1.TabPages.Contains(this.tabPage1))
                    this.tabControl1.TabPages.Add(this.tabPage1);
                if (!this.tabControl1.TabPages.Contains(this.tabPage2))
                    this.tabControl1.TabPages.Add(this.tabPage2);
                ucOtherParentNumber.ucTextLabel = "КН иного объекта, в пределах которого расположено сооружение";
                
            }

            // Runs after the type blocks, so for any object under a FileMP parent it overrides
            // what a COT_977 or COT_980 block set above.
            if (curObject.FileParent.flType == ALLFileType.FileMP)
            { // объект незавершенного строительства
                this.ucMinDown.Visible = this.ucMaxUp.Visible = true;
                ucAssignation.Visible = false;
                ucSquareCorrected.Visible = false;
                ucWall.Visible = false;
                this.plFloor.Visible = false;
                this.plYear.Visible = false;
                ucDegreeReadiness.Visible = true;
                // The percentage becomes optional only for objects with no File whose parent
                // target code is "55", "56" or "58". In all other FileMP cases it is required.
                ucDegreeReadiness.ucNullable = (this.curObject.File == null && (this.curObject.FileParent.flTargetCode == "55" || this.curObject.FileParent.flTargetCode == "56" || this.curObject.FileParent.flTargetCode == "58"));
                ucDegreeReadiness.ucDataType = euDataType.dtProcent;
                ucDegreeReadiness.ucTextLabel = "Степень готовности в процентах";
                ucAssignationConstruction.Visible = true;
                ucAssignationConstruction.ucTextLabel = "Назначение";
                ucAssignationConstruction.SetButton(true);
                ucKeyParam.Visible = true;
                ucName.Visible = true;
                ucVid.Visible = true;
                panel4.Visible = true;
                plFlat.Visible = false;
                ucAxes.Visible = true;
                refPositionInObject1.Visible = true;
                tabControl1.Visible = true;
                if (!this.tabControl1.TabPages.Contains(this.tabPage1))
                    this.tabControl1.TabPages.Add(this.tabPage1);
                if (this.tabControl1.TabPages.Contains(this.tabPage2))
                    this.tabControl1.TabPages.Remove(this.tabPage2);
                ucOtherParentNumber.ucTextLabel= "КН иного объекта, в пределах которого расположен ОНС";
            }
            // The premises layout applies only when the parent file is FileMK and the object is
            // COT_978. It shows the parent-object and flat number rows with both radio buttons
            // enabled.
            if (curObject.FileParent.flType == ALLFileType.FileMK && curObject.objType == CadDataTypes.CadObjectType.COT_978)
            { // помещение
                this.ucMinDown.Visible = this.ucMaxUp.Visible = false;
                this.ucAxes.ucNullable = this.ucNoteZON.ucNullable = true;
                ucAssignationConstruction.Visible = false;
                ucKeyParam.Visible = false;
                ucDegreeReadiness.Visible = false;
                ucDegreeReadiness.ucNullable = true;
                ucWall.Visible = false;
                ucName.Visible = true;
                ucVid.Visible = true;
                plFloor.Visible = false;
                plYear.Visible = false;
                ucAssignation.Visible = true;
                ucSquareCorrected.Visible = true;
                panel4.Visible = true;
                plFlat.Visible = true;
                ucAxes.Visible = false;
                refPositionInObject1.Visible = true;
                tabControl1.Visible = true;
                if (!this.tabControl1.TabPages.Contains(this.tabPage1))
                    this.tabControl1.TabPages.Add(this.tabPage1);
                if (this.tabControl1.TabPages.Contains(this.tabPage2))
                    this.tabControl1.TabPages.Remove(this.tabPage2);
                ucAssignation.Visible = true;
                ucVid.Visible = ucName.Visible = true;
                // Enabled here, but rbChecked, which runs at the end of FillReqDB, disables it
                // again while rbParentOks is checked.
                this.ucVellenixlNumberFlat.Enabled = true;
                this.rbParentFlat.Enabled = true;
                ucVellenixlNumberOKS.ucTextLabel = "Кадастровый номер объекта недвижимости, в пределах которого расположено помещение";
                ucOtherParentNumber.ucTextLabel = "КН иного объекта, в пределах которого расположено помещение";
                this.ucOldNumbersOKS.Visible = this.ucBuildAdress.Visible = true;
            }
            // The parking-place layout for FileMK parents with COT_979 objects. A parking place
            // can only lie within a building, so the flat option is disabled and forced off.
            if (curObject.FileParent.flType == ALLFileType.FileMK && curObject.objType == CadDataTypes.CadObjectType.COT_979)
            { // машино-место
                this.ucMinDown.Visible = this.ucMaxUp.Visible = false;
                this.ucAxes.ucNullable = this.ucNoteZON.ucNullable = true;
                ucAssignationConstruction.Visible = false;
                ucKeyParam.Visible = false;
                ucDegreeReadiness.Visible = false;
                ucDegreeReadiness.ucNullable = true;
                ucWall.Visible = false;
                ucName.Visible = true;
                ucVid.Visible = true;
                plFloor.Visible = false;
                plYear.Visible = false;
                ucAssignation.Visible = true;
                ucSquareCorrected.Visible = true;
                plFlat.Visible = true;
                ucAxes.Visible = false;
                refPositionInObject1.Visible = true;
                tabControl1.Visible = true;
                if (!this.tabControl1.TabPages.Contains(this.tabPage1))
                    this.tabControl1.TabPages.Add(this.tabPage1);
                if (this.tabControl1.TabPages.Contains(this.tabPage2))
                    this.tabControl1.TabPages.Remove(this.tabPage2);
                ucAssignation.Visible = false;
                ucVid.Visible = ucName.Visible = false;
                this.ucVellenixlNumberFlat.Enabled = false;
                this.rbParentFlat.Enabled = false;
                // If this changes the check state, rbParentOks_CheckedChanged runs rbChecked at
                // once. rbChecked runs again at the end of FillReqDB anyway.
                this.rbParentOks.Checked = true;
                ucVellenixlNumberOKS.ucTextLabel = "Кадастровый номер объекта недвижимости, в пределах которого расположено машино-место";
                ucOtherParentNumber.ucTextLabel = "КН иного объекта, в пределах которого расположено машино-место";
                // The old numbers list and the building address stay hidden for parking places.
                this.ucOldNumbersOKS.Visible = this.ucBuildAdress.Visible = false;
            }
            // A new object starts with every field empty, except the area and its error, which are
            // copied from the object.
            if (this.curObject.New)
            { // Новый объект
                cKLADRAddr = string.Empty;
                this.ucAddr.ucTextValue = string.Empty;
                this.ucAddr.ucCODE = string.Empty;
                this.ucAddr.ucDOC = string.Empty;
                // int.MinValue marks the address as having no linked document. The document
                // handler maps any negative id to this same value.
                this.ucAddr.ucDOCId = int.MinValue;
                this.ucAddrDate.ucDateValue = DateTime.MinValue;
                this.ucAxes.ucTextValue = string.Empty;
                this.ucAxes.ucCODE = string.Empty;
                this.ucAssignation.ucTextValue = string.Empty;
                this.ucAssignation.ucCODE = string.Empty;
                this.ucAssignationConstruction.ucTextValue = string.Empty;
                this.ucWall.ucTextValue = string.Empty;
                this.ucWall.ucCODE = string.Empty;
                this.ucName.ucTextValue = string.Empty;
                this.ucVid.ucTextValue = string.Empty;
                // Area and area error are taken from the object even for a new object, since
                // values may already be calculated.
                this.ucSquareCorrected.ucDoubleValue = curObject.oksSquare;
                this.ucSquareError.ucDoubleValue = curObject.zuErrorSquare;
                this.ucMinDown.ucDoubleValue = double.MinValue;
                this.ucMaxUp.ucDoubleValue = double.MinValue;
                this.ucZUNumber.ucTextValue = string.Empty; // КН данного объекта
                this.ucOldNumber.ucTextValue = string.Empty; // ранее присвоенные номера
                this.ucCadBlocks.ucTextValue = string.Empty; // Кадастровые кварталы в пределах которых расположен объект
                this.ucParentNumber.ucTextValue = this.ucOtherParentNumber.ucTextValue = this.ucMethodObr.ucTextValue = this.ucMetod.ucTextValue = string.Empty; // Кадастровые номера объектов, из которых был образован 
                this.ucNoteZON.ucTextValue = string.Empty;
                this.ucFloors.ucTextValue = string.Empty; // Количество этажей
                this.ucUnFloors.ucTextValue = string.Empty; // В том числе подземных этажей
                this.ucYearBuilt.ucTextValue = string.Empty; // Год постройки
                this.ucYearUsed.ucTextValue = string.Empty; // Год ввода в эксплуатацию
                this.ucFormulaEr.ucTextValue = string.Empty;
                this.ucKeyParam.ucTextValue = string.Empty;
                this.ucKeyParam.ucCODE = string.Empty;
                this.ucVek.ucTextValue = string.Empty;

                // For COT_981 the readiness percentage starts at 1. All other types clear the
                // field's text instead.
                if (this.curObject.objType == CadDataTypes.CadObjectType.COT_981)
                    ucDegreeReadiness.ucProcentValue = 1;
                else
                    ucDegreeReadiness.ucTextValue = string.Empty;
                this.ucVellenixlNumberFlat.ucTextValue = string.Empty;
                this.ucOldNumbersOKS.ucTextValue = string.Empty;
                this.ucVellenixlNumberOKS.ucTextValue = string.Empty;
                this.ucBuildAdress.ucTextValue = string.Empty;
                this.ucBuildAdress.ucCODE = string.Empty;
                // An ucValue of -1 marks these selector fields as having no selection, the same
                // convention used after loading and clearing.
                this.ucVellenixlNumberOKS.ucValue = -1;
                this.ucVellenixlNumberFlat.ucValue = -1;
                this.ucMethodObr.ucValue = -1;
                this.ucMetod.ucValue = -1;
                // Tag must hold a string, because SaveData and the heritage dialog call
                // Tag.ToString().
                this.ucMetod.Tag = string.Empty;
                _ctrlObjectAdress1.FillReqDB(curObject);
                // Extra addresses and the file block stay disabled for a new object.
                // RefreshControlMode also keeps enkFile disabled while the object is New.
                plDopAdres.Enabled = false;
                this.rbPrAdres.Checked = true;
                this.enkFile.Enabled = false;
            }
            else
            { // Загрузка данных объекта
                _ctrlObjectAdress1.FillReqDB(curObject);
                plDopAdres.Enabled = true;
                // The raw address code is kept in cKLADRAddr, the readable form is shown in
                // ucAddr, and the code is also stored in ucCODE.
                cKLADRAddr = curObject.oksAddress;
                this.ucAddr.ucTextValue = curObject.oksAddressView;
                this.ucAddr.ucCODE = curObject.oksAddress;
                this.ucAddr.ucDOC = string.Empty;
                // Convert.ToInt32 narrows the stored document id to the int that ucDOCId holds.
                this.ucAddr.ucDOCId = Convert.ToInt32(curObject.oksAddressDocId);
                this.ucAddrDate.ucDateValue = curObject.oksAddressDate;
                this.ucAxes.ucTextValue = curObject.oksSystemCoord;
                this.ucAxes.ucCODE = curObject.oksSystemCoord;
                this.ucAssignation.ucTextValue = dictAssignation.GetValueByCode(curObject.oksAssignationCode);
                this.ucAssignation.ucCODE = curObject.oksAssignationCode;
                // For FilePP parents the selector shows the stored other-wall text. Every other
                // parent type shows the stored purpose code, the field SaveData writes it back to.
                if (curObject.FileParent.flType == ALLFileType.FilePP)
                {
                    ucAssignationConstruction.ucTextValue = curObject.oksWallOther;
                }
                else
                {
                    ucAssignationConstruction.ucTextValue = curObject.oksAssignationCode;
                }
                this.ucName.ucTextValue = curObject.oksName;
                this.ucVid.ucTextValue = curObject.oksKeyCodeVID;
                this.ucZUNumber.ucTextValue = curObject.oksVellenixlNumber;
                this.ucMaxUp.ucDoubleValue = curObject.oksMaxUp;
                this.ucSquareCorrected.ucDoubleValue = curObject.oksSquare;
                this.ucSquareError.ucDoubleValue = curObject.zuErrorSquare;
                this.ucMinDown.ucDoubleValue = curObject.oksMinDown;
                this.ucNoteZON.ucTextValue = curObject.oksKeyCodeZON;
                this.ucFloors.ucTextValue = curObject.oksFloors;
                this.ucUnFloors.ucTextValue = curObject.oksUnFloors;
                this.ucYearBuilt.ucTextValue = curObject.oksYearBuilt;
                this.ucYearUsed.ucTextValue = curObject.oksYearUsed;
                this.ucWall.ucTextValue = this.dictWallCode.GetValuesByCode(curObject.oksWallCode);
                this.ucWall.ucCODE = curObject.oksWallCode;
                this.ucKeyParam.ucTextValue = this.dictKey.GetValuesByCodeValues(curObject.oksKeyCodeTXT);
                this.ucKeyParam.ucCODE = curObject.oksKeyCodeTXT;
                this.ucVek.ucTextValue = curObject.oksVek;

                this.ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(
                    AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.ICOldVellenixlNumber));
                // The stored heritage string is parsed once. Its readable form goes to the field
                // and its data string to Tag, for SaveData and the edit dialog.
                AllCulturalHeritage ach = new AllCulturalHeritage(curObject.oksHeritage);
                this.ucMetod.ucTextValue = ach.ToString();
                this.ucMetod.Tag = ach.GetDataString();
                // The formation method is stored as a related-number record of type
                // ICOldOtherVellenixlNumber and shown through dictMetod.
                // ucMethodObr_TextSprChangedEvent keeps at most one such record.
                this.ucMethodObr.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(dictMetod,
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICOldOtherVellenixlNumber));
                this.ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICOldVellenixlNumber));
                this.ucOtherParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICOtherBuildingVellenixlNumber));
                this.ucCadBlocks.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICOldVellenixlQuarter));

                this.ucVellenixlNumberOKS.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICBuildingVellenixlNumber));
                this.ucVellenixlNumberFlat.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id,
                    ALLICFileType.ICFlatVellenixlNumber));
                // ucValue is derived from the text: empty gives -1 (no selection), anything else
                // gives 1. The same rule is applied to ucMetod and ucMethodObr below.
                ucVellenixlNumberOKS.ucValue = string.IsNullOrEmpty(ucVellenixlNumberOKS.ucTextValue) ? -1 : 1;
                ucVellenixlNumberFlat.ucValue = string.IsNullOrEmpty(ucVellenixlNumberFlat.ucTextValue) ? -1 : 1;
                ucFormulaEr.ucTextValue = curObject.oksFormulaEr;
                this.ucMetod.ucValue = string.IsNullOrEmpty(this.ucMetod.ucTextValue) ? -1 : 1;
                this.ucMethodObr.ucValue = string.IsNullOrEmpty(this.ucMethodObr.ucTextValue) ? -1 : 1;

                // Picks the radio button from the stored data: a stored flat number selects the
                // flat option, otherwise the parent-object option is used.
                if (this.ucVellenixlNumberFlat.ucTextValue != string.Empty)
                {
                    this.rbParentFlat.Checked = true;
                }
                else
                {
                    this.rbParentOks.Checked = true;
                }

                this.ucOldNumbersOKS.ucTextValue = AllOldNumber.GetNumberToString(
                    AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.ICFlatVellenixlNumber));
                this.ucBuildAdress.ucTextValue = refKLADR.GetAdressView(curObject.oksAdressBuildFlat);
                this.ucBuildAdress.ucCODE = curObject.oksAdressBuildFlat;

                // zuOrient true means the location is given as a place description, false means a
                // postal address. SaveData writes rbPrPlace.Checked back.
                rbPrPlace.Checked = curObject.zuOrient;
                rbPrAdres.Checked = !curObject.zuOrient;

                // COT_981 objects show the readiness as a percentage. Other types use the same
                // control for the water-body name text.
                if (this.curObject.objType == CadDataTypes.CadObjectType.COT_981)
                    ucDegreeReadiness.ucProcentValue = Convert.ToInt32(curObject.oksDegreeReadiness);
                else
                    ucDegreeReadiness.ucTextValue = curObject.oksWaterName;
                enkFile.InitData(this.curObject.FileParent, this.curObject, false);
            }

            // Both nested editors are initialised for new and existing objects alike.
            // RefreshControlMode decides whether they are editable.
            this.refPositionInObject1.InitData(
                curObject.Id,
                ALLTypePositionInObject.OKS,
                curObject.FileParent);
            this.refCompositeConstruction1.InitData(curObject.Id,
                curObject.FileParent);
            // Applies the radio-button rules to the flat and building number fields before
            // validation, so CheckData sees their final nullable state.
            this.rbChecked();
            // Passing false marks the freshly loaded page as unchanged and disables Cancel.
            CheckData(false);
            // Overrides whatever CheckData decided. Save stays off until an edit triggers another
            // check.
            this.btSave.Enabled = false;
        }
        private void rbChecked()
        {
            // bNull true means the selected parent number is required. Target codes "35" to "38"
            // make it optional: for example, code "36" leaves ucVellenixlNumberOKS nullable, while
            // "101" makes it required.
            bool bNull = true;
            if (curObject.FileParent.flTargetCode == "35" || curObject.FileParent.flTargetCode == "36" || curObject.FileParent.flTargetCode == "37" || curObject.FileParent.flTargetCode == "38")
            { // Не требовать
                bNull = false;
            }
            // Only one parent number kind is kept. When the parent-object option is selected, the
            // stored flat-number records are deleted through Del at once, outside SaveData, and
            // the flat field is cleared and disabled.
            if (this.rbParentOks.Checked)
            {// КН или адрес ОКС
                AllPrevVellenixlNumber[] buff = AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICFlatVellenixlNumber);
                foreach (AllPrevVellenixlNumber item in buff) item.Del();
                this.ucVellenixlNumberFlat.ucTextValue = string.Empty;
                this.ucVellenixlNumberFlat.ucValue = -1;
                this.ucVellenixlNumberFlat.Enabled = false;
                this.ucVellenixlNumberOKS.Enabled = true; 
                this.ucVellenixlNumberFlat.ucNullable = true;
                this.ucVellenixlNumberOKS.ucNullable = !bNull;
            }
            else
            {
                // For the flat option, the stored building-number records are deleted immediately
                // in the same way, and the building field is emptied and disabled.
                AllPrevVellenixlNumber[] buff = AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICBuildingVellenixlNumber);
                foreach (AllPrevVellenixlNumber item in buff) item.Del();
                this.ucVellenixlNumberFlat.Enabled = true;
                this.ucVellenixlNumberOKS.Enabled = false; 
                this.ucVellenixlNumberOKS.ucNullable = true;
                this.ucVellenixlNumberFlat.ucNullable = !bNull;
                this.ucVellenixlNumberOKS.ucTextValue = string.Empty;
                this.ucVellenixlNumberOKS.ucValue = -1;
            }
            // Revalidates both fields after their nullable and enabled states change.
            this.ucVellenixlNumberFlat.GetOK();
            this.ucVellenixlNumberOKS.GetOK();

        }
        /// <summary>
        /// Проверка режима редактирования
        /// </summary>
        private void RefreshControlMode()
        {
            // A single edit permission drives all the flags below. The tip messages at the end
            // only inform the user and change no flags.
            curbEdit = this.curObject.CanEdit();
            // A chained assignment: every listed field becomes read-only when the object cannot be
            // edited.
            this.ucAddr.ucReadOnly = this.ucAxes.ucReadOnly = this.ucAddrDate.ucReadOnly = this.ucSquareError.ucReadOnly = this.ucAssignation.ucReadOnly =
                this.ucName.ucReadOnly = this.ucVid.ucReadOnly = this.ucYearUsed.ucReadOnly = this.ucYearBuilt.ucReadOnly = this.ucBuildAdress.ucReadOnly =
                this.ucFloors.ucReadOnly = this.ucUnFloors.ucReadOnly = this.ucWall.ucReadOnly = this.ucKeyParam.ucReadOnly = this.ucDegreeReadiness.ucReadOnly = 
                this.ucVek.ucReadOnly = this.ucSquareCorrected.ucReadOnly = this.ucZUNumber.ucReadOnly = this.ucMinDown.ucReadOnly = this.ucNoteZON.ucReadOnly = this.ucMaxUp.ucReadOnly = 
                this.ucAssignationConstruction.ucReadOnly = !curbEdit;

            this.ucAssignationConstruction.ucEnableEdit = curbEdit;
            // Without edit rights the Save and Cancel panel is disabled, so the buttons cannot be
            // reached even if CheckData enables them.
            this.panBtn.Enabled = curbEdit;
            this.enkFile.Edit = curbEdit;
            // The file block is enabled only for saved objects, whatever the edit permission. Its
            // own Edit flag carries that permission.
            enkFile.Enabled = !this.curObject.New;
            // The nested editors need both edit permission and a saved object.
            this.refPositionInObject1.refEnable = curbEdit && !this.curObject.New;
            this.refCompositeConstruction1.refEnable = curbEdit && !this.curObject.New;
            this._ctrlObjectAdress1.pgDostupCad.EnableEditMode(curbEdit && !this.curObject.New, false);

            if (this.curObject.File == null)
            {
                this.ucZUNumber.ucDataType = euDataType.ZUNumber;
            }
            else
            {
                this.ucZUNumber.ucDataType = euDataType.dtVellenixlNumber;
            }
            // These number lists are read-only for new objects only. Their edit dialogs receive
            // curbEdit separately.
            ucOldNumber.ucReadOnly = this.curObject.New;
            ucParentNumber.ucReadOnly = this.curObject.New;
            ucMetod.ucReadOnly = !curbEdit;
            // The formation method needs both a saved object and edit permission.
            ucMethodObr.ucReadOnly = this.curObject.New || !curbEdit;
            ucOtherParentNumber.ucReadOnly = this.curObject.New;
            ucCadBlocks.ucReadOnly = this.curObject.New;
            ucFormulaEr.ucReadOnly = !curbEdit;


            ucOldNumbersOKS.ucReadOnly = this.curObject.New;
            ucVellenixlNumberOKS.ucReadOnly = this.curObject.New;
            ucVellenixlNumberFlat.ucReadOnly = this.curObject.New;
            plRadio.Enabled = curbEdit;

            // The nested ifs first check whether the object belongs to an approved project, then
            // whether its File is checked and not in work. The first match shows its tip and
            // returns. TopLevelControl must be an IALLMainForm, or the cast throws.
            if (this.curObject.Project != null)
                if ((this.curObject.FileParent.dpCheckState == ALLFileCheckState.FRST_ChkOK) && (curObject.Project.prjStatus != ALLProjectStatus.CPS_MODIFIED))
                {
                    ((IALLMainForm)this.TopLevelControl).SetTopTip("В утвержденном проекте редактирование не допускается");
                    return;
                }

            if (curObject.File != null)
                if ((curObject.File.dpCheckState == ALLFileCheckState.FRST_ChkOK) && (curObject.File.flStatus != ALLFileStatus.FS_ARGUMENT))
                {
                    ((IALLMainForm)this.TopLevelControl).SetTopTip("Редактирование участка допускается только для дела со статусом \"В работе\"");
                    return;
                }
            ((IALLMainForm)this.TopLevelControl).SetTopTip("Объект " + curObject.oksVellenixlNumber);
        }
        /// <summary>
        /// Установка режима наименований реквизитов
        /// </summary>
        /// <param name="bEnabled"></param>
        public void EnableKV(bool bEnabled)
        {
            // True shows the label as a cadastral number, false shows it as a designation. The
            // label changes but the data type does not.
            if (bEnabled)
            {
                ucZUNumber.ucTextLabel = "КН";
            }
            else
            {
                ucZUNumber.ucTextLabel = "Обозначение";
            }
        }
        #endregion
        #region Внутренние события
        private void btSave_Click(object sender, EventArgs e)
        {
            // The page is saved through its own IALLDataChange implementation, the same path the
            // host uses.
            if (((IALLDataChange)this).SaveData())
            {
                // Edit rights are recomputed after saving, because the saved object may no longer
                // count as New.
                RefreshControlMode();
                // The direct cast requires the parent to be a ctrlTabPage, or it throws. The
                // host's property pages and the object's top buttons are then refreshed without
                // reloading data.
                ctrlTabPage par = (ctrlTabPage)this.Parent;
                (par.TopLevelControl as IALLMainForm).ShowPropPages(curObject.FileParent);
                par.RefreshControl(curObject, "ObjectTopButtons", /*RefreshData*/false);
                // Both buttons are switched off after a successful save, since nothing is unsaved
                // now.
                btCancel.Enabled = btSave.Enabled = false;
            }
        }
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Reloads every control from curObject, discarding edits not yet saved, then reapplies
            // the edit flags.
            FillReqDB();
            RefreshControlMode();
        }
        private void ucSquareCorrected_TextSprChangedEvent(object sender, long id, string text)
        {
            bool Rashet = false;

            // double.MinValue in oksSquare means no stored area, so the area is calculated without
            // asking. The check reads the object's stored area, not the value currently in the
            // field.
            if (this.curObject.oksSquare == double.MinValue)
                Rashet = true;
            else
            {
                if (MessageBox.Show("Площадь уже указана. Заменить существующее значение?", "Внимание",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    Rashet = true;
            }
            if (Rashet)
            {
                double vS = 0;

                // Adds up the areas of all CLS_RIGHTS contours of the object. Each contour is
                // filled before CalcSquare is called.
                geomContourItem[] cntlist = geomContourItem.GetContourList(this.curObject.Id, geomContourTypeObject.CLS_RIGHTS, this.curObject.zuVellenixlNumber);

                foreach (geomContourItem ci in cntlist)
                {
                    ci.FillContours();
                    vS = vS + ci.CalcSquare();
                }
                if (vS == 0)
                {
                    MessageBox.Show("Для расчета площади необходимо предварительно внести сведения о межевых точках на одноименной вкладке");
                }
                else
                {
                    // Areas above 1 are rounded to whole units, half away from zero, and anything
                    // up to 1 becomes 1. For example, 125.5 becomes 126 and 0.4 becomes 1.
                    if (vS > 1d)
                        vS = Math.Round(vS, 0, MidpointRounding.AwayFromZero);
                    else
                        vS = 1d;
                    ucSquareCorrected.ucTextValue = vS.ToString("0");
                }
                // Runs whenever a calculation was attempted, including the zero case that only
                // shows a message.
                CheckData(true);
            }
        }
        private void ucAssignation_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // The dialog opens on the current code, using the dictionary built for this object
            // type in FillReqDB.
            frmSprCODE dlg = new frmSprCODE();
            dlg.InitData(this.dictAssignation, code, "Наименование", "name");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.ucAssignation.ucTextValue = dlg.Current.Value;
                this.ucAssignation.ucCODE = dlg.Current.Code;
                CheckData(true);
            }
        }
        /// <summary>
        /// Очистка адреса расположения помещения
        /// </summary>
        /// <param name="sender"></param>
        private void ucAddr_TextSprClearEvent(object sender)
        {
            // The raw address is cleared along with the displayed text, so SaveData passes an
            // empty address. The linked document id stays as it was.
            cKLADRAddr = string.Empty;
            this.ucAddr.ucTextValue = string.Empty;
            this.ucAddr.ucCODE = string.Empty;
            CheckData(true);
        }
        private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg dlg = new _EditObjectPlaceDlg();
            dlg.Text = "Редактирование адреса ориентира";
            // An Id of int.MinValue seeds the dialog with the "cAddress" setup value. Otherwise it
            // starts from the current raw address.
            if (this.curObject.Id == int.MinValue)
            {
                dlg.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            }
            else
            {
                dlg.refKLADR1.Init(cKLADRAddr);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The raw address goes to cKLADRAddr and ucCODE. refKLADR turns it into the
                // readable text.
                cKLADRAddr = dlg.refKLADR1.GetAddress();
                this.ucAddr.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
                this.ucAddr.ucCODE = this.cKLADRAddr;
                CheckData(true);
            }
        }
        private void ucAddr_TextSprSelectDocEvent(object sender, long iddoc)
        {
            // Any negative id, such as the designer default -1, is passed to the dialog as
            // int.MinValue.
            if (iddoc < 0)
                iddoc = int.MinValue;
            _frmLinkDoc frm = new _frmLinkDoc();
            frm.Init(curObject, Convert.ToInt32(iddoc));
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem doc = frm._Doc;
                if (doc != null)
                {
                    this.ucAddr.ucDOCId = Convert.ToInt32(doc.Id);
                    // Builds text such as "name, № 12 от <date>". The number part is added only
                    // when doDocNum is not null, and the date only when doDocDate is set.
                    this.ucAddr.ucDOC = doc.doDocName +
                        (doc.doDocNum != null ? ", № " + doc.doDocNum : string.Empty) +
                        (doc.doDocDate != DateTime.MinValue ? " от " + doc.dpDocDateStr : string.Empty);
                }
                else
                {
                    // Confirming the dialog without a document removes the link.
                    this.ucAddr.ucDOCId = int.MinValue;
                    this.ucAddr.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }
        private void ucAxes_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE dlg = new frmSprCODE();
            // Builds the code list from the "sprSystemCoordSelect" query each time. The id of each
            // row becomes the code, converted to a string.
            itIdNameItem[] lst = itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
            recArrayCODE recArr = new recArrayCODE();
            foreach (itIdNameItem item in lst)
                recArr.Add(item.Id.ToString(), item.Name);
            dlg.InitData(recArr, code, "Наименование", "name");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.ucAxes.ucTextValue = dlg.Current.Value;
                this.ucAxes.ucCODE = dlg.Current.Code;
                CheckData(true);
            }
        }
        private void ucPrevNumber_TextSprChangedEvent(object sender, long id, string text)
        {
            // The dialog works on the stored records of the object directly. The field is reread
            // from storage whatever the dialog returns, and no CheckData call follows, so the page
            // is not marked changed.
            EditOldNumber eod = new EditOldNumber(0);
            eod.Init(curObject.Id, ALLICFileType.ICOldVellenixlNumber, this.curbEdit, true);
            eod.ShowDialog();
            this.ucOldNumber.ucTextValue = AllOldNumber.GetNumberToString(
                    AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.ICOldVellenixlNumber));
        }
        private void ucParentNum_TextSprChangedEvent(object sender, long id, string text)
        {
            // Parent numbers are edited in the cadastral number format. The last Init flag is
            // false here, while the block and building handlers pass true for COT_978 and COT_979.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
            dlg.Init(curObject.Id, ALLICFileType.ICOldVellenixlNumber, this.curbEdit, false);
            dlg.ShowDialog();
            this.ucParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldVellenixlNumber));
        }
        /// <summary>
        /// Shared by most designer fields. The changed and ok arguments are ignored and the whole
        /// page is revalidated.
        /// </summary>
        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }
        private void ucCadBlocks_TextSprChangedEvent(object sender, long id, string text)
        {
            // Quarters use the block number format. The last flag is true only for COT_978 and
            // COT_979 objects.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlBlock, 0);
            dlg.Init(curObject.Id, ALLICFileType.ICOldVellenixlQuarter, this.curbEdit, curObject.objType == CadDataTypes.CadObjectType.COT_978 || curObject.objType == CadDataTypes.CadObjectType.COT_979);
            dlg.ShowDialog();
            this.ucCadBlocks.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldVellenixlQuarter));
        }
        private void panel3_Resize(object sender, EventArgs e)
        {
            // Wired to plYear despite the handler's name. It keeps the built-year field at half
            // the row, for example 397 of 794 pixels, and the docked fields share the rest.
            this.ucYearBuilt.Width = plYear.Width / 2;
        }

        private void panel4_Resize(object sender, EventArgs e)
        {
            // Wired to plFloor. It keeps the floor count at half the row, so the underground-floor
            // field fills the other half.
            this.ucFloors.Width = plFloor.Width / 2;
        }

        private void ucWall_TextSprCODEChangedEvent(object sender, string code, string text)
        {
           
            // The dialog opens on the current code. On OK the returned code is stored and shown as
            // text through dictWallCode.
            EditDictList frm = new EditDictList();
            frm.Init(code, dictWallCode, this.curbEdit);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ucWall.ucTextValue = dictWallCode.GetValuesByCode(frm.GetValueCode());
                this.ucWall.ucCODE = frm.GetValueCode();
                CheckData(true);
            }
        }

        private void ucKeyParam_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // The same pattern as wall material, but multi-valued: the code string carries several
            // code:value pairs.
            EditDictValueList frm = new EditDictValueList();
            frm.Init(code, dictKey, this.curbEdit);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ucKeyParam.ucTextValue = dictKey.GetValuesByCodeValues(frm.GetValueCode());
                this.ucKeyParam.ucCODE = frm.GetValueCode();
                CheckData(true);
            }
        }

        #endregion

        private void ucOldNumbersOKS_TextSprChangedEvent(object sender, long id, string text)
        {
            // Uses the ICFlatVellenixlNumber record type, which FillReqDB also reads for this
            // field. The field is refreshed from storage after the dialog closes.
            EditOldNumber eod = new EditOldNumber(0);
            eod.Init(curObject.Id, ALLICFileType.ICFlatVellenixlNumber, this.curbEdit, true);
            eod.ShowDialog();
            this.ucOldNumbersOKS.ucTextValue = AllOldNumber.GetNumberToString(
                    AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.ICFlatVellenixlNumber));
        }

        private void ucVellenixlNumberOKS_TextSprChangedEvent(object sender, long id, string text)
        {
            // After the dialog the field is reloaded and ucValue follows the -1 or 1 rule. Only
            // this control is revalidated, and the page is not marked changed.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
            dlg.Init(curObject.Id, ALLICFileType.ICBuildingVellenixlNumber, this.curbEdit, curObject.objType == CadDataTypes.CadObjectType.COT_978 || curObject.objType == CadDataTypes.CadObjectType.COT_979);
            dlg.ShowDialog();
            this.ucVellenixlNumberOKS.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICBuildingVellenixlNumber));
            ucVellenixlNumberOKS.ucValue = string.IsNullOrEmpty(ucVellenixlNumberOKS.ucTextValue) ? -1 : 1;
            ucVellenixlNumberOKS.GetOK();
        }

        private void ucVellenixlNumberFlat_TextSprChangedEvent(object sender, long id, string text)
        {
            // The same flow as the building number, but for the flat record type.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
            dlg.Init(curObject.Id, ALLICFileType.ICFlatVellenixlNumber, this.curbEdit, curObject.objType == CadDataTypes.CadObjectType.COT_978 || curObject.objType == CadDataTypes.CadObjectType.COT_979);
            dlg.ShowDialog();
            this.ucVellenixlNumberFlat.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICFlatVellenixlNumber));
            ucVellenixlNumberFlat.ucValue = string.IsNullOrEmpty(ucVellenixlNumberFlat.ucTextValue) ? -1 : 1;
            ucVellenixlNumberFlat.GetOK();
        }

        private void ucBuildAdress_TextSprClearEvent(object sender)
        {
            this.ucBuildAdress.ucTextValue = string.Empty;
            this.ucBuildAdress.ucCODE = string.Empty;
            CheckData(true);
        }

        private void ucBuildAdress_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg dlg = new _EditObjectPlaceDlg();
            dlg.Text = "Редактирование адреса ориентира";
            // Unlike the main address, a saved object starts the dialog from the code passed in by
            // the control.
            if (this.curObject.Id == int.MinValue)
            {
                dlg.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            }
            else
            {
                dlg.refKLADR1.Init(code);
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string adr = dlg.refKLADR1.GetAddress();
                this.ucBuildAdress.ucTextValue = refKLADR.GetAdressView(adr);
                this.ucBuildAdress.ucCODE = adr;
                CheckData(true);
            }
        }
        
        private void refPositionInObject1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            CheckData(true);
        }

        private void ucAssignationConstruction_TextSprChangedEvent(object sender, long id, string text)
        {
            // Uses a dialog shared through RegDialogs and stores only the chosen name as text,
            // with no code.
            if (RegDialogs.SelAssignation.ShowDialog() == DialogResult.OK)
            {
                this.ucAssignationConstruction.ucTextValue = RegDialogs.SelAssignation.AssignationName;
                CheckData(true);
            }
        }

        private void rbPrPlace_CheckedChanged(object sender, EventArgs e)
        {
            // Both address-mode radio buttons use this handler, so one switch raises it twice,
            // once for each button.
            CheckData(true);
        }
        /// <summary>
        /// Установка погрешности в %
        /// </summary>
        private void ucSquareError_TextSprChangedEvent(object sender, long id, string text)
        {
            // The dialog returns the calculation parameters. The error is calculated over the
            // CLS_RIGHTS contours, here requested with an empty number string.
            frmSelectSKP frm = new frmSelectSKP();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                CalcSKP pp = frm.GetParam();
                double pSKP, pPlosh;
                string s1, s2;
                garveRo.clsGeodezy.GetSKP(geomContourItem.GetContourList(curObject.Id,geomContourTypeObject.CLS_RIGHTS,string.Empty), pp, out pSKP, out pPlosh,out s1,out s2);
                // The displayed formula is a fixed prefix, the calculated expression with "КОРЕНЬ"
                // replaced by "√", then "≈" and the rounded error.
                ucFormulaEr.ucTextValue = "mₚ=√∑(mₛ*½*√(a²+h²))²=" + s1.Replace("КОРЕНЬ", "√") + "≈" + pSKP.ToString();
                // The calculated area replaces the current one only if the parameters ask for it.
                if (pp.prSquare)
                    ucSquareCorrected.ucDoubleValue = pPlosh;
                ucSquareError.ucDoubleValue = pSKP;
            }
        }

        private void ucOtherParentNumber_TextSprChangedEvent(object sender, long id, string text)
        {
            // Stored as ICOtherBuildingVellenixlNumber records. The field shows them again after
            // the dialog closes.
            EditParentNumber dlg = new EditParentNumber(euDataType.dtVellenixlNumber, 0);
            dlg.Init(curObject.Id, ALLICFileType.ICOtherBuildingVellenixlNumber, this.curbEdit, false);
            dlg.ShowDialog();
            this.ucOtherParentNumber.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOtherBuildingVellenixlNumber));
        }

        private void rbParentOks_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbParentOks is wired to this handler. Checking rbParentFlat unchecks
            // rbParentOks, which raises this event too, so both directions reach rbChecked.
            rbChecked();
        }

        private void ucMetod_TextSprChangedEvent(object sender, long id, string text)
        {
            // The dialog starts from the heritage data in Tag. On OK, text, Tag and ucValue 1 are
            // updated together so SaveData and validation stay consistent.
            _frmEditHeritage frm = new _frmEditHeritage();
            frm.Heritage = new AllCulturalHeritage(this.ucMetod.Tag.ToString());
            frm.Object = this.curObject;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ucMetod.ucTextValue = frm.Heritage.ToString();
                this.ucMetod.Tag = frm.Heritage.GetDataString();
                this.ucMetod.ucValue = 1;
                this.ucMetod.GetOK();
                CheckData(true);
            }
        }

        private void ucMetod_TextSprClearEvent(object sender)
        {
            // Clearing empties the text, sets ucValue to -1 and resets Tag to an empty string,
            // which SaveData then parses as the heritage data.
            this.ucMetod.ucTextValue = string.Empty;
            this.ucMetod.ucValue = -1;
            this.ucMetod.Tag = string.Empty;
            this.ucMetod.GetOK();
            CheckData(true);
        }

        private void ucKeyParam_TextSprSelectDocEvent(object sender, long iddoc)
        {        
            bool bSet = false;


            // An empty code is filled in without asking. Existing characteristics are replaced
            // only after the user confirms.
            if (string.IsNullOrEmpty(this.ucKeyParam.ucCODE))
                bSet = true;
            else
            {
                if (MessageBox.Show("Характеристики уже указаны. Заменить существующие значения?", "Внимание",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    bSet = true;
            }
            if (bSet)
            {
                double s1 = 0, s2 = 0;
                geomContourItem[] cntlist = geomContourItem.GetContourList(this.curObject.Id, geomContourTypeObject.CLS_RIGHTS, this.curObject.zuVellenixlNumber);

                // Areas are split by contour kind: CLSV_PART and CLSV_BUILDING areas add to s1,
                // CLSV_ENCL areas add to s2. Other kinds are skipped, and each counted contour is
                // filled before its area is taken.
                foreach (geomContourItem ci in cntlist)
                {
                    if (ci.cnVidContour == geomContourVid.CLSV_PART)
                    {
                        ci.FillContours();
                        s1 = s1 + ci.CalcSquare();
                    }
                    if (ci.cnVidContour == geomContourVid.CLSV_ENCL)
                    {
                        ci.FillContours();
                        s2 = s2 + ci.CalcSquare();
                    }
                    if (ci.cnVidContour == geomContourVid.CLSV_BUILDING)
                    {
                        ci.FillContours();
                        s1 = s1 + ci.CalcSquare();
                    }
                }
                // Both sums are rounded to one decimal, half away from zero, for example 45.67 to
                // 45.7.
                s1 = Math.Round(s1, 1, MidpointRounding.AwayFromZero);
                s2 = Math.Round(s2, 1, MidpointRounding.AwayFromZero);
                // Builds "01:" plus s2 and "05:" plus s1, joined by "|" when both are positive.
                // For s2 = 12.3 and s1 = 45.7 this gives "01:12.3|05:45.7", and two zero sums give
                // an empty string. ToString follows the current culture's decimal separator.
                string Text = (s2 > 0 ? "01:" + s2.ToString() : string.Empty) + (s2 > 0 && s1 > 0 ? "|" : string.Empty) + (s1 > 0 ? "05:" + s1.ToString() : string.Empty);
                this.ucKeyParam.ucTextValue = dictKey.GetValuesByCodeValues(Text);
                this.ucKeyParam.ucCODE = Text;
                CheckData(true);

            }
        }

        private void ucMethodObr_TextSprClearEvent(object sender)
        {
            // Deletes every stored formation-method record, then rereads them to update the text
            // and ucValue. The page is not marked changed.
            AllPrevVellenixlNumber[] buff = AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldOtherVellenixlNumber);
            foreach (AllPrevVellenixlNumber pn in buff) {
                pn.Del(); }
            this.ucMethodObr.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                dictMetod, AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldOtherVellenixlNumber)
                );
            this.ucMethodObr.ucValue = string.IsNullOrEmpty(this.ucMethodObr.ucTextValue) ? -1 : 1;
            this.ucMethodObr.GetOK();
        }

        private void ucMethodObr_TextSprChangedEvent(object sender, long id, string text)
        {
            frmSprCODE dlg = new frmSprCODE();
            // The dialog opens on the codes already stored for the object.
            dlg.InitData(this.dictMetod,
                AllPrevVellenixlNumber.GetCodeToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldOtherVellenixlNumber)),
                "Наименование", "name");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Existing records are deleted before the one chosen code is added, so at most one
                // formation-method record remains.
                AllPrevVellenixlNumber[] buff = AllPrevVellenixlNumber.GetPrevVellenixlNumber(
                    curObject.Id, ALLICFileType.ICOldOtherVellenixlNumber);
                foreach (AllPrevVellenixlNumber pn in buff) {
                pn.Del(); }
                AllPrevVellenixlNumber.Add(curObject.Id, dlg.Current.Code, ALLICFileType.ICOldOtherVellenixlNumber);
                this.ucMethodObr.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(
                    this.dictMetod, AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.ICOldOtherVellenixlNumber));
                this.ucMethodObr.ucValue = string.IsNullOrEmpty(this.ucMethodObr.ucTextValue) ? -1 : 1;
                this.ucMethodObr.GetOK();
            }
        }

        private void refCompositeConstruction1_DataChangedEvent(object sender, bool checkdata, EventArgs e)
        {
            // Edits in the composite-construction editor revalidate the page and mark it changed.
            CheckData(true);
        }

    }
}
