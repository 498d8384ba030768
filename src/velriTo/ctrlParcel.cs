/*
 * Edits the stored attributes of one ALLObjectInfoItem through the designer controls and six
 * grids. RefreshPage stores the object, FillReqDB copies its values into the controls, and
 * RefreshControlMode makes everything read-only or editable from CanEdit. Every field edit goes
 * through CheckData, which makes the three permitted-use fields exclude each other, picks the
 * number format, enables Save only when every checked control passes GetOK, and sets bDataChanged.
 * btSave calls SaveData, which writes the fields through curObject.Save and then the
 * ALLObjectPMDop record. Grid rows are changed through the row classes' own Add, Update and Del
 * calls, outside SaveData and bDataChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using alvaVel;
using xmlControl;
using kiCommonType;
using aldeLia;
namespace velriTo
{
    public partial class ctrlParcel : UserControl, IALLPropPage<ALLObjectInfoItem>, IALLDataChange
    {
        /// <summary>
        /// Set only by RefreshPage; most methods dereference it without a null check, so no handler
        /// that uses it may run before the first RefreshPage.
        /// </summary>
        private ALLObjectInfoItem curObject = null;                    // текущий объект
        bool bDataChanged = false;                      // на странице есть изменения требующие сохранения
        string cKLADRAddr = string.Empty;               // код адреса ориентира в классификаторе
        /// <summary>
        /// Single-number dialog shared by the grid handlers; each handler creates a new instance
        /// before showing it, so the field only keeps the last one.
        /// </summary>
        EditOldNumberItem frmEditOldNumber = null;
        /// <summary>
        /// Cached result of curObject.CanEdit() from RefreshControlMode; it is also passed to the
        /// previous-number and parent-number dialogs so they open in the same mode.
        /// </summary>
        bool curbEdit = false;

        string cGrZuAll = string.Empty;

        /// <summary>
        /// Stays true for the whole of FillReqDB, including its closing CheckData call, so
        /// CheckData never inserts the template decision text while stored values are being loaded.
        /// </summary>
        bool loaddata = false;
        /// <summary>
        /// True while FillReqDB copies stored values, so any CheckData raised by controls changing
        /// during the load skips the permitted-use rules; it is cleared just before the final
        /// CheckData so that call does apply them.
        /// </summary>
        bool loadbd = false;
        /// <summary>
        /// dictForestKind and dictForestUse only turn stored codes into display text in FillReqDB;
        /// the forest selection handlers build fresh dictionary instances instead.
        /// </summary>
        dictForestKindCode dictForestKind;
        dictForestUseCode dictForestUse;
        /// <summary>
        /// dictParcelName and dictCategoryName serve both the display in FillReqDB and the
        /// selection dialogs of the name and category fields.
        /// </summary>
        private dictParcelCode dictParcelName;
        private dictCategoryCode dictCategoryName;
        /// <summary>
        /// Names the type codes shown in the second column of pgOKSOther.
        /// </summary>
        private dictOldNumberCode dictOldNumber;

        /// <summary>
        /// InitializeComponent must run first, because SetupDostupZU reads the grid heights it
        /// creates; at that moment each grid still has its designer height of 219, which becomes
        /// its minimum height.
        /// </summary>
        public ctrlParcel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            AutoScroll = false;
            bDataChanged = false;
            dictParcelName = new dictParcelCode();
            dictCategoryName = new dictCategoryCode();
            dictOldNumber = new dictOldNumberCode(0);
            dictForestKind = new dictForestKindCode();
            dictForestUse = new dictForestUseCode();
            cKLADRAddr = string.Empty; ;

            cGrZuAll = string.Empty;

            SetupDostupZU();
        }

        private void Object_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Проверка данных, позволяющая разрешить сохранение изменений
        /// </summary>
        /// <param name="bChanged">Данные изменены</param>
        private void CheckData(bool bChanged)
        {
            // The permitted-use rules run only outside the load phase. They apply when the parent
            // file is not Conservation, the object has no File, and its stored name code is
            // neither "03" nor "04"; in every other case both text fields just become optional.
            if (!loadbd)
            {
                if (!(curObject.FileParent.flType == ALLFileType.Conservation || curObject.File != null || curObject.zuNameCode=="03")
                    && curObject.zuNameCode!="04")
                {
                    // If neither text is chosen, both become required and all three controls
                    // editable, so GetOK below fails until one of them is filled.
                    if (String.IsNullOrEmpty(ucPermisDoc.ucTextValue) && String.IsNullOrEmpty(ucPermisUse.ucTextValue))
                    {
                        ucPermisDoc.ucNullable = false;
                        ucPermisUse.ucNullable = false;
                        ucPermisUse.Enabled = true;
                        ucCodePermis.Enabled = true;
                        ucPermisDoc.Enabled = true;
                    }
                    // A value in the by-document field wins: the other-document text, its document
                    // link and the classifier code are cleared and their controls disabled.
                    // Because ucPermisUse is cleared here, the next check finds it empty, so when
                    // both texts were filled only ucPermisDoc is kept.
                    if (!String.IsNullOrEmpty(ucPermisDoc.ucTextValue))
                    {
                        ucPermisUse.ucTextValue = string.Empty;
                        ucPermisUse.ucDOC = string.Empty;
                        ucPermisUse.ucDOCId = -1;
                        ucCodePermis.ucTextValue = string.Empty;
                        ucCodePermis.ucCODE = string.Empty;
                        ucPermisDoc.ucNullable = false;
                        ucPermisUse.ucNullable = true;
                        ucPermisUse.Enabled = false;
                        ucCodePermis.Enabled = false;
                        ucPermisDoc.Enabled = true;
                    }
                    // Reached with text only when ucPermisDoc was empty. ucPermisDoc is cleared
                    // and locked, and the other-document field stays required and editable
                    // together with the classifier code.
                    if (!String.IsNullOrEmpty(ucPermisUse.ucTextValue))
                    {
                        ucPermisDoc.ucTextValue = string.Empty;
                        ucPermisDoc.ucNullable = true;
                        ucPermisUse.ucNullable = false;
                        ucPermisUse.Enabled = true;
                        ucCodePermis.Enabled = true;
                        ucPermisDoc.Enabled = false;
                    }

                }
                else
                {
                    ucPermisDoc.ucNullable = true;
                    ucPermisUse.ucNullable = true;
                }
            }

            // The number format follows whether the object belongs to a File; with a File, name
            // code "07" selects ObjectItemSpo instead of ObjectItem. RefreshControlMode later sets
            // ObjectItem or dtNumOnly without looking at the name code, so after RefreshPage the
            // Spo format comes back only at the next CheckData.
            if (curObject.File != null)
            {   if (ucName.ucCODE == "07")
                {
                    ucZUNumber.ucDataType = euDataType.ObjectItemSpo;

                }
                else { ucZUNumber.ucDataType = euDataType.ObjectItem; }
                
               
            }
            else
            {
                ucZUNumber.ucDataType = euDataType.dtNumOnly;
                
            }

            // Unchecking the decision box wipes the decision text, and SaveData then stores it as
            // empty.
            if (!cbDopPM.Checked)
                ucDopPM.ucTextValue = string.Empty;
            
            ucDopPM.Enabled = cbDopPM.Checked;
            // When the user checks the box and the text is empty, a template line is inserted and
            // a message lists the details to add. FillReqDB sets cbDopPM.Checked before the stored
            // text, and its CheckedChanged handler calls CheckData, so loaddata keeps the template
            // out at that point.
            if (cbDopPM.Checked && !loaddata)
            {
                if (ucDopPM.ucTextValue == string.Empty)
                {
                    ucDopPM.ucTextValue = "Утвержден Решением Общего собрания, протокол № от";
                    MessageBox.Show("Добавьте занимаемую должность, ФИО, реквизиты документа," + Environment.NewLine + "подтверждающего полномочия подписанта, и дату подписания документа.");
                }
            }

            // The non-short-circuit & calls GetOK on all twenty listed controls even after one
            // returns false; a single false disables Save.
            bool bOK = ucZUNumber.GetOK() & ucSquareAvowed.GetOK() & ucName.GetOK() & 
                       ucKvartal.GetOK() & ucSquareCorrected.GetOK() & ucPrevNumber.GetOK()
                       & ucMinSize.GetOK() & ucSquareError.GetOK() & ucParentNum.GetOK()
                       & ucMaxSize.GetOK() & ucFormula.GetOK() & ucAxes.GetOK() & ucCategory.GetOK()
                       & ucPermisDoc.GetOK() & ucPermisUse.GetOK() & ucCodePermis.GetOK() 
                       & ucAddr.GetOK() & ucDopName.GetOK() & ucDopPM.GetOK() &ucSquarePM.GetOK();

            btSave.Enabled = bOK;
            // Cancel and the dirty flag both take bChanged, so the CheckData(false) at the end of
            // FillReqDB marks the page clean again after events raised during the load.
            btCancel.Enabled = bDataChanged = bChanged;
        }
    
        #region Реализация IALLPropPage<ALLObjectInfoItem>

        ALLObjectInfoItem IALLPropPage<ALLObjectInfoItem>.CurZUDObject
        {
            get { return curObject; }
        }

        /// <summary>
        /// Entry point from the host. The object must be stored before FillReqDB runs, and
        /// RefreshControlMode runs after loading, so its read-only and format settings override
        /// those set during loading.
        /// </summary>
        void IALLPropPage<ALLObjectInfoItem>.RefreshPage(ALLObjectInfoItem oii, object tag)
        {
            curObject = oii;
            FillReqDB();
            RefreshControlMode();
        }


        #endregion

        #region IALLDataChange

        bool IALLDataChange.IsDataChanged()
        {
            return bDataChanged;
        }

        bool IALLDataChange.IsDataComplete()
        {
            // Completeness is just the save button's state; FillReqDB turns it off, so right after
            // a load this reports false until a change calls CheckData again.
            return btSave.Enabled;
        }

        bool IALLDataChange.SaveData()
        { 
            double dSquareAvowed;           // объявленная площадь
            if (!double.TryParse(ucSquareAvowed.ucTextValue, out dSquareAvowed))
                dSquareAvowed = double.MinValue;

            double dSquareCorrected;        // откорректированная площадь
            if (!double.TryParse(ucSquareCorrected.ucTextValue, out dSquareCorrected))
                dSquareCorrected = double.MinValue;

            double dSquareError;            // погрешность
            if (!double.TryParse(ucSquareError.ucTextValue, out dSquareError))
                dSquareError = double.MinValue;

            double ucMin;                  // Минимальный размер
            if (!double.TryParse(ucMinSize.ucTextValue, out ucMin))
                ucMin = double.MinValue;
            
            double ucMax;                  // Максимальный размер
            if (!double.TryParse(ucMaxSize.ucTextValue, out ucMax))
                ucMax = double.MinValue;

            // Values are taken straight from the controls. The address is passed as cKLADRAddr,
            // not ucAddr.ucCODE, and the category and permitted-use document ids are widened to
            // long while the address document id is passed as it is. The three note fields are
            // joined with "#", so "a", "" and "b" are saved as "a##b".
            if (curObject.Save(
                curObject.zuOperation,                                  // операция с объектом
                ucZUNumber.ucTextValue,                                 // кадастровый номер участка
                ucKvartal.ucTextValue,                                  // код кадастрового квартала
                ucName.ucCODE,                                          // номер записи в классификаторе наименования земельного участка 
                ucSquareCorrected.ucDoubleValueNull,                                  // площадь кв.м                                
                ucSquareAvowed.ucDoubleValue,                                  // площадь объявленная кв.м                                
                ucSquareError.ucDoubleValueNull,                                  // минимально допустимая погрешность 
                rbPrPlace.Checked,
                ucPermisUse.ucTextValue,                    // вид разрешенного использования текстом                                    
                ucDopName.ucTextValue,                                  // Дополнительное наименование
                ucFormula.ucTextValue,                                       // формула
                ucAxes.ucTextValue,                  // система координат
                cKLADRAddr,                                 // адрес участка в кладре
                ucAddr.ucDOCId,                                  // документ адреса ориентира
                ucCategory.ucCODE,                          // номер записи в классификаторе категории землепользования
                Convert.ToInt64(ucCategory.ucDOCId),                                    // документ категории землепользования
                ucCodePermis.ucCODE,                                    // номер кода в классификаторе ТУП
                ucPermisDoc.ucTextValue,                                // вид разрешенного использования текстом                                    
                Convert.ToInt64(ucPermisUse.ucDOCId),                   // документ, содержащий сведения о ВРИ                                    
                ucMinSize.ucDoubleValue,                                   // минимальный размер земельного участка, кв.м.                                  
                ucMaxSize.ucDoubleValue,                                  // максимальный размер земельного участка, кв.м.                                
                ucNote.ucTextValue +"#"+ucNoteZON.ucTextValue+"#"+ ucDopObr.ucTextValue,
                curObject.zuParentId,                                 // если участок образован из двух или более, то ид первого родителя
                ALLObjectType.Undefined,                                // тип ограничения, объекта КУ                                        
                ucForest_Kind.ucCODE,           //вид объекта лесоустройства
                ucForest_Protective.ucTextValue,   //категория защитных лесов
                ucForest_Use.ucCODE                           //назначение лесов
                )
            )
            {
                // The extra record is written only after the main save succeeds; when none exists
                // yet, one is created with empty text, false and double.MinValue and then updated.
                ALLObjectPMDop ap = ALLObjectPMDop.GetList(curObject.Id);
                if (ap == null)
                    ap = new ALLObjectPMDop(curObject.Id, "", false, double.MinValue);
                // The stored text is the decision text, "|" and a one-digit type: "0" for none,
                // "1" for territory, "2" for property. For example "Protocol 5" with rbPMTer
                // checked gives "Protocol 5|1". FillReqDB compares refType with the same three
                // digits, so they must stay in step.
                ap.Update(ucDopPM.ucTextValue + "|" + (rbPMNone.Checked ? "0" : rbPMTer.Checked ? "1" : "2"), cbDopPM.Checked, ucSquarePM.ucDoubleValue);
                bDataChanged = false;
                return true;
            }
            else
            {
                
                return false;
            }
        }

        void IALLDataChange.CancelDataChange()
        {
            // Only the flag is cleared; the controls keep the edited values until FillReqDB
            // reloads them.
            bDataChanged = false;
        }

        string IALLDataChange.GetDataPageName()
        {
            // This uses the stored vellenixl number, not the one currently typed.
            return "реквизитов ЗУ " + curObject.zuVellenixlNumber;
        }

        #endregion

        ///<summary>
        /// Заполнение реквизитов из БД
        /// </summary>
        private void FillReqDB()
        {
            // Both flags are raised before any control is touched, because setting checkboxes and
            // radio buttons below raises CheckedChanged, which calls CheckData(true) while they
            // are set.
            loaddata = true;
            loadbd = true;

            if (curObject.File == null)
            {
                ucZUNumber.ucDataType = euDataType.dtNumOnly;
            } else
            {
                ucZUNumber.ucDataType = euDataType.ObjectItem;
            }


            // All six grids are emptied here because FillDostupZu only appends rows; for a New
            // object they stay empty.
            pgDostupCad.ClearProp();
            pgDostupDoc.ClearProp();
            pgDostupDef.ClearProp();
            pgDostupOther.ClearProp();
            pgOKSVellenixl.ClearProp();
            pgOKSOther.ClearProp();


            
            // A new object gets blank fields, but its sizes, squares and its category and
            // permitted-use document ids still come from curObject. The address document id is set
            // to int.MinValue, not the designer's -1.
            if (curObject.New)
            {
                
                cKLADRAddr = string.Empty;
                ucAddr.ucTextValue = string.Empty; ;
                ucAddr.ucCODE = string.Empty;
                ucAddr.ucDOC = string.Empty;
                ucAddr.ucDOCId = int.MinValue;
                ucAxes.ucTextValue = string.Empty;
                ucCategory.ucTextValue = string.Empty;
                ucCategory.ucCODE = string.Empty;
                ucCategory.ucDOC = string.Empty;
                ucCategory.ucDOCId = Convert.ToInt32(curObject.zuCategoryDocId);
                ucCodePermis.ucTextValue = string.Empty;             
                ucCodePermis.ucCODE = string.Empty;
                ucDopName.ucTextValue = string.Empty;
                ucFormula.ucTextValue = string.Empty;
                ucKvartal.ucTextValue = string.Empty;
                ucMaxSize.ucDoubleValue = curObject.zuMaxSize;
                ucMinSize.ucDoubleValue = curObject.zuMinSize;
                ucName.ucTextValue = string.Empty;
                ucName.ucCODE = string.Empty;
                ucNote.ucTextValue = string.Empty;
                ucNoteZON.ucTextValue = string.Empty;
                ucDopObr.ucTextValue = string.Empty;
                ucPermisDoc.ucTextValue = string.Empty;
                ucPermisDoc.ucCODE = string.Empty;
                ucPermisDoc.ucDOC = string.Empty;
                ucPermisDoc.ucDOCId = -1;
                ucPermisUse.ucTextValue = string.Empty;
                ucPermisUse.ucCODE = string.Empty;
                ucPermisUse.ucDOC = string.Empty;
                ucPermisUse.ucDOCId = Convert.ToInt32(curObject.zuUtilizationDocId);
                ucSquareAvowed.ucDoubleValue = curObject.zuDeclaredSquare;
                ucSquareCorrected.ucDoubleValue = curObject.zuAdjustSquare;
                ucSquareError.ucDoubleValue = curObject.zuErrorSquare;
                ucZUNumber.ucTextValue = string.Empty;
                ucPrevNumber.ucTextValue = string.Empty;
                ucParentNum.ucTextValue = string.Empty;
                ucReallocation.ucTextValue = String.Empty;
                ucForest_Kind.ucTextValue = string.Empty;
                ucForest_Use.ucTextValue = String.Empty;
                ucForest_Kind.ucCODE = string.Empty;
                ucForest_Use.ucCODE = String.Empty;
                ucForest_Protective.ucTextValue = String.Empty;
                gbForest.Visible = false;
                rbPrAdres.Checked = true;
                ucSquarePM.ucDoubleValue = double.MinValue;
                cbDopPM.Checked = false;
                ucDopPM.ucTextValue = string.Empty;
                ucDopPM.Enabled = false;
                rbPMNone.Checked = true;
                rbPMIm.Checked = false;
                rbPMTer.Checked = false;

            }
            else
            {
                // The planning extras live in a separate record keyed by the object id; without
                // one, the same defaults as for a new object apply.
                ALLObjectPMDop ap = ALLObjectPMDop.GetList(curObject.Id);
                if(ap!=null)
                {
                    ucSquarePM.ucDoubleValue = ap.refSquare;
                    cbDopPM.Checked = ap.prDop;
                    // The stored decision text is shown only when the decision flag is set.
                    ucDopPM.ucTextValue = ap.prDop ? ap.refDop:string.Empty; ;
                    ucDopPM.Enabled = cbDopPM.Checked;
                    if (ap.refType == "0") rbPMNone.Checked = true;
                    if (ap.refType == "1") rbPMTer.Checked = true;
                    if (ap.refType == "2") rbPMIm.Checked = true;

                }
                else
                {
                    ucSquarePM.ucDoubleValue = double.MinValue;
                    cbDopPM.Checked = false;
                    ucDopPM.ucTextValue = string.Empty;
                    ucDopPM.Enabled = false;
                    rbPMNone.Checked = true;
                    rbPMIm.Checked = false;
                    rbPMTer.Checked = false;
                }
                // cKLADRAddr keeps the raw address code that SaveData writes, while the control
                // shows the readable form from refKLADR.GetAdressView.
                cKLADRAddr = curObject.zuAddress;
                ucAddr.ucTextValue = refKLADR.GetAdressView(curObject.zuAddress);
                ucAddr.ucCODE = curObject.zuAddress;
                ucAddr.ucDOC = string.Empty;

                ucAddr.ucDOCId = Convert.ToInt32(curObject.zuAddressDocId);
                ucAxes.ucTextValue = curObject.zuSystemCoord;
                ucCategory.ucTextValue = dictCategoryName.GetValueByCode(curObject.zuCategoryCode);
                ucCategory.ucCODE = curObject.zuCategoryCode;
                ucCategory.ucDOC = string.Empty;
                ucCategory.ucDOCId = Convert.ToInt32(curObject.zuCategoryDocId);
                // The forest group is shown only for this one stored category code;
                // ucCategory_TextSprCODEChangedEvent checks the same value.
                gbForest.Visible = curObject.zuCategoryCode == "003005000000";

                // The utilization dictionary is built from the stored code and then used to look
                // up that same code.
                string s = new dictUtilizationCode(curObject.zuUtilizationCode).GetValueByCode(curObject.zuUtilizationCode);
                ucCodePermis.ucTextValue = s;
                ucCodePermis.ucCODE = curObject.zuUtilizationCode;
                ucDopName.ucTextValue = curObject.zuDopName;
                ucFormula.ucTextValue = curObject.zuFormula;
                ucKvartal.ucTextValue = curObject.zuVellenixlBlock;
                ucMaxSize.ucDoubleValue = curObject.zuMaxSize;
                ucMinSize.ucDoubleValue = curObject.zuMinSize;
                ucName.ucTextValue = dictParcelName.GetValueByCode(curObject.zuNameCode);
                ucName.ucCODE = curObject.zuNameCode;
                ucNote.ucTextValue = curObject.zuNoteTXT;
                ucNoteZON.ucTextValue = curObject.zuNoteZON;
                ucDopObr.ucTextValue = curObject.zuNoteDop;
                ucPermisDoc.ucTextValue = curObject.zuUtilizationByDoc;
                ucPermisDoc.ucDOC = string.Empty;
                ucPermisDoc.ucDOCId = -1;
                // The by-document field uses its text as its code as well; zuDKK likewise fills
                // both the text and the code of ucPermisUse.
                ucPermisDoc.ucCODE = curObject.zuUtilizationByDoc;
                ucPermisUse.ucTextValue = curObject.zuDKK;
                ucPermisUse.ucCODE = curObject.zuDKK;
                ucPermisUse.ucDOC = string.Empty;
                ucPermisUse.ucDOCId = Convert.ToInt32(curObject.zuUtilizationDocId);
                ucSquareAvowed.ucDoubleValue = curObject.zuDeclaredSquare;
                ucSquareCorrected.ucDoubleValue = curObject.zuAdjustSquare;
                ucSquareError.ucDoubleValue = curObject.zuErrorSquare;
                ucZUNumber.ucTextValue = curObject.zuVellenixlNumber;
                ucForest_Kind.ucTextValue = dictForestKind.GetValueByCode(curObject.zuForest_Kind);
                ucForest_Use.ucTextValue = dictForestUse.GetValueByCode(curObject.zuForest_Use);
                ucForest_Kind.ucCODE =  curObject.zuForest_Kind;
                ucForest_Use.ucCODE = curObject.zuForest_Use;
                ucForest_Protective.ucTextValue = curObject.zuForest_Protective;

                // These three summaries come from their own stored lists and are not written by
                // SaveData; their handlers reload them from storage after the dialogs close.
                ucPrevNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.VellenixlNumberZU));
                ucParentNum.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.VellenixlNumberZU));
                ucReallocation.ucTextValue = ALLReallocation.GetNumberToString(ALLReallocation.GetList(curObject));
                // Покажем Меню ОКС

                FillOKSZu();

                // Покажем Меню Доступ

                FillDostupZu();

                // The orientation radios are set last; each change raises
                // rbPrPlace_CheckedChanged, which still runs under both load flags.
                rbPrPlace.Checked = curObject.zuOrient;
                rbPrAdres.Checked = !curObject.zuOrient;
            }
            // loadbd is cleared before the final check so the permitted-use rules apply to the
            // loaded values, while loaddata stays set through it. Save is then forced off until
            // the user changes something.
            loadbd = false;
            CheckData(false);
            loaddata = false;
            btSave.Enabled = false;
        }

        private void btnCatDocDel_Click(object sender, EventArgs e)
        {           
        }

        private void btUsingDoc_Click(object sender, EventArgs e)
        {
        }

        private void btUsingDocDel_Click(object sender, EventArgs e)
        {
        }

        ///<summary>
        /// Формирование однострочного сообщения, заканчивающегося разделителем
        /// </summary>
        ///<param name="_string">String source</param>
        private string GetAdr(string _string)
        {
            // The result always ends with "\r": an empty source gives "\r" alone and "Street"
            // gives "Street\r".
            string retval = "\r";
            if (_string != string.Empty)
                retval = _string + "\r";
            return retval;
        }

        private void btAddr_Click(object sender, EventArgs e)
        {

        }

        private void btAddrDel_Click(object sender, EventArgs e)
        {
        }

        private void btAddFormula_Click(object sender, EventArgs e)
        {

        }

        private void btnDelFormula_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Функция возвращает площадь контура
        /// </summary>
        public static double GetSquareObj(long id, bool part, bool round)
        {
            // For part=true the object's part points are split into contours, and the area of
            // region 0 is returned. For part=false the areas of the object's VellenixlZone
            // contours are summed. An id of int.MinValue gives 0.
            double dSquare = 0;
            if (part)
            { 
                if ( id!= int.MinValue)
               {
                   geomPointItem[] arPoints = null;
                   if(!part) arPoints = geomPointItem.GetObjectPoints(id, false);
                   else arPoints = geomPointItem.GetObjectPartPoints(id, false);

                   allCommonTypeObmen.actListRegion zVydel2 = new allCommonTypeObmen.actListRegion();
                   // A contour ends after a point whose status has its lowest bit set, and the
                   // next point opens a new one. For example, statuses 0,0,1,0,0 put points 0 to 2
                   // in contour 1 and points 3 and 4 in contour 2. The first point always opens
                   // contour 1 because newContour starts true.
                   bool newContour = true;
                   // All contours go into this single region, created with an empty name and -1;
                   // each point is copied in order with zero angle and zero distance.
                   zVydel2.objRegion.Add(new allCommonTypeObmen.actObjRegion("", -1));
                   int idx = 0;
                   for (int i = 1; i <= arPoints.Length; i++)
                   {
                        // Both branches take the same steps; a point that opens a contour is not
                        // itself tested for the status bit.
                        if (i == 1)
                        {
                            if (newContour)
                            {
                                idx++;
                                zVydel2.objRegion[0].objContur.Add(new allCommonTypeObmen.actObjContur());
                                newContour = false;
                            }
                            else
                            {
                              newContour = ((int)arPoints[i - 1].pntStatus & 1) == 1;
                            }
                            zVydel2.objRegion[0].objContur[idx - 1].X.Add(arPoints[i-1].pntX);
                            zVydel2.objRegion[0].objContur[idx - 1].Y.Add(arPoints[i-1].pntY);
                            zVydel2.objRegion[0].objContur[idx - 1].Angle.Add(0);
                            zVydel2.objRegion[0].objContur[idx - 1].Distance.Add(0);
                        }
                        else
                        {
                            if (newContour)
                            {
                                idx++;
                                zVydel2.objRegion[0].objContur.Add(new allCommonTypeObmen.actObjContur());
                                newContour = false;
                            }
                            else
                            {
                                newContour = ((int)arPoints[i - 1].pntStatus & 1) == 1;
                            }
                            zVydel2.objRegion[0].objContur[idx - 1].X.Add(arPoints[i-1].pntX);
                            zVydel2.objRegion[0].objContur[idx - 1].Y.Add(arPoints[i-1].pntY);
                            zVydel2.objRegion[0].objContur[idx - 1].Angle.Add(0);
                            zVydel2.objRegion[0].objContur[idx - 1].Distance.Add(0);
                        }
                   }
               
                    
                    if (zVydel2.CountRegion > 0) dSquare = ALLObjectInfoItem.CalcSquareRegion(zVydel2.objRegion[0]);
               }
            }
            else
            {
                 dSquare = 0;
                 // Passing string.Empty as the number argument asks for contours without filtering
                 // by vellenixl number.
                 geomContourItem[] geomcItem = geomContourItem.GetContourList(id, geomContourTypeObject.VellenixlZone, string.Empty);
                 // Each contour's CalcSquare is added; unlike
                 // ucSquareCorrected_TextSprChangedEvent, FillContours is not called first.
                 foreach (geomContourItem geomc in geomcItem)
                 {
                     dSquare += round ? geomc.CalcSquare() : geomc.CalcSquare(); 
                 }
            }
            return dSquare;
        }

        private void btnSquareMap_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Настройка таблиц и заголовков для Cадастровый номер, Документы,Иное.
        /// </summary>
        private void SetupDostupZU()
        {
            // Each grid gets one column (two for pgOKSOther) and a minimum height equal to its
            // current height, 219 from the designer; the Def and Other grids take the Cad grid's
            // height.
            pgDostupCad.MinimumSize = new System.Drawing.Size(0, pgDostupCad.Height);
            pgDostupCad.SetupHeader(new string[] {"Кадастровый номер"}, new int [] { -100 }, -1,true);
            pgDostupCad.EnableFunctions(true, false);
            // The designer sets MultiSelect to true; it is turned off here for every grid except
            // pgOKSVellenixl.
            pgDostupCad.MultiSelect = false;

            #region Таблица Документ Доступа

            pgDostupDef.MinimumSize = new System.Drawing.Size(0, pgDostupCad.Height);
            pgDostupDef.SetupHeader(new string[] { "Обозначение" }, new int[] { -100 }, -1, true);
            pgDostupDef.EnableFunctions(true, false);
            pgDostupDef.MultiSelect = false;
            #endregion

            #region Таблица Иное

            pgDostupOther.MinimumSize = new System.Drawing.Size(0, pgDostupCad.Height);
            pgDostupOther.SetupHeader(new string[] { "Иное" }, new int[] { -100 }, -1, true);
            pgDostupOther.EnableFunctions(true, false);
            pgDostupOther.MultiSelect = false;
            #endregion

            #region Таблица Документы

            pgDostupDoc.MinimumSize = new System.Drawing.Size(0, pgDostupDoc.Height);
            pgDostupDoc.SetupHeader(new string[] { "Наименование" }, new int[] { -100 }, -1, true);
            pgDostupDoc.EnableFunctions(true, false);
            pgDostupDoc.MultiSelect = false;

            #endregion


            #region ОКСЫ

            #region Таблица ОКС Кадастровый НомерТаблица 

            pgOKSVellenixl.MinimumSize = new System.Drawing.Size(0, pgOKSVellenixl.Height);
            pgOKSVellenixl.SetupHeader(new string[] { "Кадастровый номер" }, new int[] { -100 }, -1, true);
            pgOKSVellenixl.EnableFunctions(true, false);
            // Only this grid keeps multi-select, with multi-delete on and multi-edit off, which
            // matches pgOKSCad_PropEvent deleting all selected rows in one action.
            pgOKSVellenixl.MultiSelect = true;
            pgOKSVellenixl.EnableMultiEdit(false);
            pgOKSVellenixl.EnableMultiDel(true);

            #endregion

            #region Таблица ОКС Иное
            pgOKSOther.MinimumSize = new System.Drawing.Size(0, pgOKSOther.Height);
            pgOKSOther.SetupHeader(new string[] { "Номер", "Тип" }, new int[] { -50, -50 }, -1, true);
            pgOKSOther.EnableFunctions(true, false);
            pgOKSOther.MultiSelect = false;
            #endregion



            #endregion




        }

        #region Cадастровый номер
        /// <summary>
        /// DoEdit для ТБ Доступ к Кадастровый
        /// </summary>
        private void pgDostupCad_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // e.Tag is the row's record; it is used only by Edit and Del.
            AllProvidingPassVellenixlNumber aP = (AllProvidingPassVellenixlNumber)e.Tag;
            
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    // Each grid opens the number dialog with its own type code. The
                    // vellenixl-number grid checks the ObjectItem format; designations ("02") and
                    // other ("99") accept NumberOnly.
                    frmEditOldNumber = new EditOldNumberItem(0);                  
                         frmEditOldNumber.Init(string.Empty, "03",DateTime.MinValue, string.Empty,false,false,euDataType.ObjectItem);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        // The record is created at once with int.MinValue in both id slots and the
                        // VellenixlNumberZU type, then added as the row's tag. This path does not
                        // change bDataChanged or the save button.
                        AllProvidingPassVellenixlNumber pass = AllProvidingPassVellenixlNumber.Add(curObject.Id, int.MinValue, int.MinValue, frmEditOldNumber.valNumber,ALLICNumberType.VellenixlNumberZU);
                        pgDostupCad.AddRow(-1, GetDostupVisProp(pass), pass);
                    }
                    break;
                case ZUDPropActions.Edit:
                         frmEditOldNumber = new EditOldNumberItem(0);             
                        frmEditOldNumber.Init(aP.Number, "03", DateTime.MinValue, string.Empty, false, false, euDataType.ObjectItem);
                        if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                        {
                            // Edit keeps the contour, document and type and replaces only the
                            // number.
                            aP.Update(aP.Id_Contour, aP.Id_Doc, frmEditOldNumber.valNumber,aP.Type_Number);
                            pgDostupCad.UpdateRow(e.Row, GetDostupVisProp(aP));
                        }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + aP.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The record is deleted first, and only then is the grid row removed.
                        aP.Del();
                        pgDostupCad.RemRow(e.Row);
                    }
                    break;

            }
        }

        #endregion

        #region Обозначения
        /// <summary>
        /// DoEdit для ТБ Доступ к Обозначения
        /// </summary>
        private void pgDostupDef_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Same Add, Edit and Del flow as pgDostupCad_PropEvent, storing DefinitionZU records
            // in pgDostupDef.
            AllProvidingPassVellenixlNumber aP = (AllProvidingPassVellenixlNumber)e.Tag;
            
            switch (e.Action)
            {
                case ZUDPropActions.Add:

                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(string.Empty, "02", DateTime.MinValue, string.Empty, false, false, euDataType.dtNumOnly);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllProvidingPassVellenixlNumber pass = AllProvidingPassVellenixlNumber.Add(curObject.Id, int.MinValue, int.MinValue, frmEditOldNumber.valNumber,ALLICNumberType.DefinitionZU);
                        pgDostupDef.AddRow(-1, GetDostupVisProp(pass), pass);
                    }
                    break;
                case ZUDPropActions.Edit:

                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(aP.Number, "02", DateTime.MinValue, string.Empty, false, false, euDataType.dtNumOnly);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        aP.Update(aP.Id_Contour, aP.Id_Doc, frmEditOldNumber.valNumber,aP.Type_Number);
                        pgDostupDef.UpdateRow(e.Row, GetDostupVisProp(aP));
                    }  
                
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + aP.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        aP.Del();
                        pgDostupDef.RemRow(e.Row);
                    }

                    break;
            }

        }
        #endregion

        #region Иное
        /// <summary>
        /// DoEdit для ТБ Доступ к Иное
        /// </summary>
        private void pgDostupOther_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Same flow again, storing records of type Other in pgDostupOther.
            AllProvidingPassVellenixlNumber aP = (AllProvidingPassVellenixlNumber)e.Tag;
 
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                        frmEditOldNumber = new EditOldNumberItem(0);
                        frmEditOldNumber.Init(string.Empty, "99", DateTime.MinValue, string.Empty, false,false,euDataType.dtNumOnly);
                        if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                        {
                            AllProvidingPassVellenixlNumber pass = AllProvidingPassVellenixlNumber.Add(curObject.Id, int.MinValue, int.MinValue, frmEditOldNumber.valNumber,ALLICNumberType.Other);
                            pgDostupOther.AddRow(-1, GetDostupVisProp(pass), pass);
                        }
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(aP.Number, "99", DateTime.MinValue, string.Empty, false, false, euDataType.dtNumOnly);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        aP.Update(aP.Id_Contour, aP.Id_Doc, frmEditOldNumber.valNumber,aP.Type_Number);
                        pgDostupOther.UpdateRow(e.Row, GetDostupVisProp(aP));
                    }
             
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + aP.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        aP.Del();
                        pgDostupOther.RemRow(e.Row);
                    }
                    break;
            }
        }
        #endregion

        #region Документы
        /// <summary>
        /// DoEdit для ТБ Доступ к Документы
        /// </summary>
        private void pgDostupDoc_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            AllProvidingPassVellenixlNumber aP = (AllProvidingPassVellenixlNumber)e.Tag;
            // The document picker is created for every action, including Del, where it is never
            // shown.
            _frmLinkDoc frmLinkDoc = new _frmLinkDoc();

            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    frmLinkDoc.Init(curObject, int.MinValue);
                    if (frmLinkDoc.ShowDialog() == DialogResult.OK)
                    {
                        // OK with no document chosen adds nothing; rows of this grid carry the
                        // document id and an empty number.
                        if (frmLinkDoc._Doc != null)
                        {
                            AllProvidingPassVellenixlNumber pass = AllProvidingPassVellenixlNumber.Add(curObject.Id, int.MinValue, frmLinkDoc._Doc.Id, string.Empty,ALLICNumberType.Document);
                            pgDostupDoc.AddRow(-1, GetDostupVisProp(pass), pass);

                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                        frmLinkDoc.Init(curObject, aP.Id_Doc);
                    if (frmLinkDoc.ShowDialog() == DialogResult.OK)
                    {
                        if (frmLinkDoc._Doc != null)
                        {
                            // Edit replaces only the linked document id and keeps the number and
                            // type.
                            aP.Update(aP.Id_Contour, frmLinkDoc._Doc.Id, aP.Number,aP.Type_Number);
                            pgDostupDoc.UpdateRow(e.Row, GetDostupVisProp(aP));
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + aP.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        aP.Del();
                        pgDostupDoc.RemRow(e.Row);
                    
                    }
                    break;
            }

        }
        #endregion


        /// <summary>
        /// Получить данные в строку доступа
        /// </summary>
        /// <returns>Объект</returns>
        public object[] GetDostupVisProp(AllProvidingPassVellenixlNumber eii)
        {
            // Builds a one-cell row: the three number types show their number, documents show
            // their name looked up in the parent file, and any other type shows an empty cell.
            if(eii.Type_Number ==ALLICNumberType.VellenixlNumberZU)
                return new object[] { eii.Number };

            if(eii.Type_Number == ALLICNumberType.DefinitionZU)
                return new object[] { eii.Number };

            if (eii.Type_Number == ALLICNumberType.Other)
                return new object[] { eii.Number };

            if (eii.Type_Number == ALLICNumberType.Document)
            {
                return new object[] { ALLDocInfoItem.GetDocName(curObject.FileParent, eii.Id_Doc)};
            }

            return new object[] { string.Empty };
        }

        /// <summary>
        /// Получить данные в строку доступа
        /// </summary>
        /// <returns>Объект</returns>
        public object[] GetOKSCadVisProp(AllInnerVellenixlNumber eii)
        {
            return new object[] { eii.VellenixlNumber };
        }


        /// <summary>
        /// Получить данные в строку доступа
        /// </summary>
        /// <returns>Объект</returns>
        public object[] GetOKSOtherVisProp(AllOldNumber eii)
        {
            // The second column turns the stored type code into text through dictOldNumber.
            return new object[] { eii.Number, dictOldNumber.GetValueByCode(eii.Type_Number) };
        }



        /// <summary>
        /// Заполнение элементов доступа к земельному участку
        /// </summary>
        private void FillDostupZu()
        {

            // Only appends rows, because FillReqDB has already cleared these grids. Each record
            // type is queried separately and goes to its own grid; a null result adds nothing.
            AllProvidingPassVellenixlNumber[] dostupData = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, int.MinValue, ALLICNumberType.VellenixlNumberZU);
           if (dostupData != null)
           {
               foreach (AllProvidingPassVellenixlNumber data in dostupData)
                   pgDostupCad.AddRow(-1, GetDostupVisProp(data), data);
           }
            dostupData = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, int.MinValue, ALLICNumberType.DefinitionZU);
            if (dostupData != null)
            {
                foreach (AllProvidingPassVellenixlNumber data in dostupData)
                    pgDostupDef.AddRow(-1, GetDostupVisProp(data), data);
            }
            dostupData = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, int.MinValue, ALLICNumberType.Other);
            if (dostupData != null)
            {
                foreach (AllProvidingPassVellenixlNumber data in dostupData)
                    pgDostupOther.AddRow(-1, GetDostupVisProp(data), data);
            }

            dostupData = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, int.MinValue,ALLICNumberType.Document);
            if (dostupData != null)
            {
                foreach (AllProvidingPassVellenixlNumber data in dostupData)
                    pgDostupDoc.AddRow(-1, GetDostupVisProp(data), data);
            }
        }


        /// <summary>
        /// Заполнение элементов ОКС к этому участку
        /// </summary>
        private void FillOKSZu()
        {
            // Clears its own two grids, so it can be rerun after a multi-row delete without
            // duplicating rows.
            pgOKSVellenixl.ClearProp();
            pgOKSOther.ClearProp();
            AllInnerVellenixlNumber[] innCadNumber = AllInnerVellenixlNumber.GetInnerVellenixlNumber(curObject.Id, ALLICFileType.VellenixlNumberZU);
            if(innCadNumber != null)
            {
                foreach (AllInnerVellenixlNumber data in innCadNumber)
                    pgOKSVellenixl.AddRow(-1, GetOKSCadVisProp(data), data);
            }

 
            // This grid reads old numbers of file type RigthsZU, the same type
            // pgOKSOther_PropEvent writes.
            AllOldNumber[] oldNumber = AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.RigthsZU);
            if (oldNumber != null)
            {
                foreach (AllOldNumber data in oldNumber)
                    pgOKSOther.AddRow(-1, GetOKSOtherVisProp(data), data);
            }


        }
        
        private void btRI_Click(object sender, EventArgs e)
        {
        }

        private void tbZUNumber_Enter(object sender, EventArgs e)
        {
            // When the number field is entered empty, it is filled with the "Prefix" setting, END
            // moves the caret after it, and the page is marked changed.
            if (ucZUNumber.ucTextValue == string.Empty)
            {
                ucZUNumber.ucTextValue = SetupParams.GetValue("Prefix", true);
                SendKeys.Send("{END}");
                CheckData(true);
            }
        }

        private void btnError_Click(object sender, EventArgs e)
        {
         }

        /// <summary>
        /// Установка режима отображения элементов управления
        /// </summary>
        private void RefreshControlMode()
        {
            // One CanEdit result controls the read-only state of all listed text fields, the radio
            // and check boxes, and the whole button panel.
            curbEdit = curObject.CanEdit();
            ucForest_Kind.ucReadOnly = ucForest_Protective.ucReadOnly = ucForest_Use.ucReadOnly =
                ucAddr.ucReadOnly = ucAxes.ucReadOnly = ucCategory.ucReadOnly = ucCodePermis.ucReadOnly =
                ucDopName.ucReadOnly = ucFormula.ucReadOnly = ucKvartal.ucReadOnly = ucMaxSize.ucReadOnly =
                ucMinSize.ucReadOnly = ucName.ucReadOnly = ucNote.ucReadOnly = ucDopObr.ucReadOnly =
                ucPermisDoc.ucReadOnly = ucPermisUse.ucReadOnly = ucSquareAvowed.ucReadOnly =
                ucSquareCorrected.ucReadOnly = ucSquareError.ucReadOnly = ucZUNumber.ucReadOnly =
                ucNoteZON.ucReadOnly = ucDopPM.ucReadOnly = ucSquarePM.ucReadOnly = !curbEdit;
            rbPMIm.Enabled = rbPMNone.Enabled = rbPMTer.Enabled = curbEdit;
            // ucImageView is on only when the object is editable and has no File.
            ucKvartal.ucImageView = curbEdit && curObject.File == null;
            cbDopPM.Enabled = curbEdit;
            ucFormula.ucEnableEdit = curbEdit;
            ucPermisDoc.ucEnableEdit = curbEdit;
            ucPermisUse.ucEnableEdit = curbEdit;
            rbPrAdres.Enabled = rbPrPlace.Enabled = curbEdit;
            panBtn.Enabled = curbEdit;
            // Grids become editable only for an editable object that is not New; their handlers
            // add rows under curObject.Id.
            pgDostupCad.EnableEditMode(curbEdit & !curObject.New, false);
            pgDostupDoc.EnableEditMode(curbEdit & !curObject.New, false);
            pgDostupDef.EnableEditMode(curbEdit & !curObject.New, false);
            pgDostupOther.EnableEditMode(curbEdit & !curObject.New, false);
            pgOKSVellenixl.EnableEditMode(curbEdit & !curObject.New, false);
            pgOKSOther.EnableEditMode(curbEdit & !curObject.New, false);
            ucReallocation.ucReadOnly = !(curbEdit && !curObject.New);
            // The reallocation field is shown only for target codes "12", "60" and "13", and for
            // "13" the same field gets the explication label.
            ucReallocation.Visible = (curObject.FileParent.flTargetCode == "12") || (curObject.FileParent.flTargetCode == "60") || (curObject.FileParent.flTargetCode == "13");
            if (curObject.FileParent.flTargetCode == "13")
            {
                ucReallocation.ucTextLabel = "Экспликация";
            }
            else
            {
                ucReallocation.ucTextLabel = "Перераспределение";
            }
            // Sets the number format from File alone, overriding an ObjectItemSpo choice that
            // CheckData may have made during FillReqDB.
            if (curObject.File == null)
            {
                ucZUNumber.ucDataType = euDataType.dtNumOnly;

            }
            else
            {
                ucZUNumber.ucDataType = euDataType.ObjectItem;
            }
            // Previous and parent numbers cannot be edited for a New object.
            ucPrevNumber.ucReadOnly = curObject.New;
            ucParentNum.ucReadOnly = curObject.New;
            // Status line: a checked parent file whose project is not in work is tested first,
            // then a checked File that is not in work. Each case returns early; otherwise the
            // stored parcel number is shown.
            if (curObject.Project != null)
                if (curObject.FileParent.dpCheckState == ALLFileCheckState.Check && curObject.Project.prjStatus != ALLProjectStatus.Work)
                {
                    (TopLevelControl as IALLMainForm).SetTopTip("В утвержденном проекте редактирование не допускается");
                    return;
                }
            if (curObject.File != null)
                if (curObject.File.dpCheckState == ALLFileCheckState.Check && curObject.File.flStatus != ALLFileStatus.Work)
                {
                    (TopLevelControl as IALLMainForm).SetTopTip("Редактирование участка допускается только для дела со статусом \"В работе\"");
                    return;
                }
            (TopLevelControl as IALLMainForm).SetTopTip("Земельный участок " + curObject.zuVellenixlNumber);

        }

        private void EnableGroups(bool bEnable)
        {
        }

        /// <summary>
        /// This only switches the number label between the vellenixl-number and plain-number
        /// wording.
        /// </summary>
        public void EnableKV(bool bEnabled)
        {
            if (bEnabled)
            {
                ucZUNumber.ucTextLabel = "КН ЗУ";
            }
            else
            {
                ucZUNumber.ucTextLabel = "Номер ЗУ";
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // On success the mode is reapplied, the host refreshes the parent file's pages and
            // this object's top buttons, and both buttons are disabled. Parent must be a
            // ctrlTabPage, or the cast throws; on failure nothing changes.
            if (((IALLDataChange)this).SaveData())
            {
                RefreshControlMode();
                ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
                (ctrlTP.TopLevelControl as IALLMainForm).ShowPropPages(curObject.FileParent);
                ctrlTP.RefreshControl(curObject, "ObjectTopButtons", false);
                btCancel.Enabled = btSave.Enabled = false;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Reloading from curObject discards edits; the closing CheckData(false) in FillReqDB
            // also clears bDataChanged and disables Cancel.
            FillReqDB();
            RefreshControlMode();
        }

        private void btProject_Click(object sender, EventArgs e)
        {
            // Switches the host tab to another control by name; as in btSave_Click, Parent must be
            // a ctrlTabPage.
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            ctrlTP.ChangeZUDControl("Project");
        }

        private void btObjects_Click(object sender, EventArgs e)
        {
            ctrlTabPage ctrlTP = (ctrlTabPage)Parent;
            ctrlTP.ChangeZUDControl("ProjectObjects");
        }


        /// <summary>
        /// Открытие формы ОКС
        /// </summary>
        private void pgOKSCad_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            #region Cадастровый Номер

            // Add and Edit use the same dialog and ObjectItem format as the access number grid,
            // storing AllInnerVellenixlNumber records of type VellenixlNumberZU.
            AllInnerVellenixlNumber aOK = (AllInnerVellenixlNumber)e.Tag;
            string strOK;
            switch (e.Action)                                    // Добавить объект ОКС
            {
                case ZUDPropActions.Add:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(string.Empty, "03", DateTime.MinValue, string.Empty, false, false, euDataType.ObjectItem);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllInnerVellenixlNumber pass = AllInnerVellenixlNumber.Add(curObject.Id, frmEditOldNumber.valNumber,ALLICFileType.VellenixlNumberZU);
                        pgOKSVellenixl.AddRow(-1, GetOKSCadVisProp(pass), pass);
                    }
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(aOK.VellenixlNumber, "03", DateTime.MinValue, string.Empty, false, false, euDataType.ObjectItem);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        aOK.Update(frmEditOldNumber.valNumber);
                        pgOKSVellenixl.UpdateRow(e.Row, GetOKSCadVisProp(aOK));
                    }
                    break;
                case ZUDPropActions.Del:
                        // The prompt wording depends on how many rows are selected: one gives the
                        // singular noun, more give the plural.
                        strOK = pgOKSVellenixl.SelectedRows.Length == 1 ? "объект" : "объекты";
                        if (MessageBox.Show("Вы действительно хотите удалить " + strOK + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Selected indices are copied, each row's record is deleted from the
                            // last index back, and FillOKSZu then rebuilds both grids instead of
                            // removing rows one by one.
                            List<int> calcRows = new List<int>(pgOKSVellenixl.SelectedRows); 

                            for (int i = calcRows.Count - 1; i >= 0; i--)
                            {
                                AllInnerVellenixlNumber aON = (AllInnerVellenixlNumber)pgOKSVellenixl.GetTag(calcRows[i]);
                                aON.Del();
                            }
                            FillOKSZu();
                        }            
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Открытие формы ОКС
        /// </summary>
        private void pgOKSOther_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // Rows hold a number and a type code chosen in the dialog (its fifth Init argument is
            // true here), and Add also reads a date and an issuing organ back from it.
            AllOldNumber aON = (AllOldNumber)e.Tag;
            switch (e.Action)                                    // Добавить объект ОКС
            {
                case ZUDPropActions.Add:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(string.Empty, string.Empty, DateTime.MinValue, string.Empty, true, false, euDataType.dtNumOnly);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllOldNumber pass = AllOldNumber.Add(curObject.Id, frmEditOldNumber.valCode, frmEditOldNumber.valNumber, ALLICFileType.RigthsZU, frmEditOldNumber.valDate, frmEditOldNumber.valOrgan);
                        pgOKSOther.AddRow(-1, GetOKSOtherVisProp(pass), pass);
                    }      
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(aON.Number, aON.Type_Number, DateTime.MinValue, string.Empty, true, false, euDataType.dtNumOnly);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        // Edit rewrites the code, number, date and organ from the dialog.
                        aON.Update(frmEditOldNumber.valCode, frmEditOldNumber.valNumber, frmEditOldNumber.valDate, frmEditOldNumber.valOrgan);
                        pgOKSOther.UpdateRow(e.Row, GetOKSOtherVisProp(aON));
                    }
             
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить объект с номером " + aON.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        aON.Del();
                        pgOKSOther.RemRow(e.Row);
                    }
                    break;
            }
        }

        private void tbKvartal_ModifiedChanged(object sender, EventArgs e)
        {

        }

        private void btnPermisDocID_Click(object sender, EventArgs e)
        {

        }

        private void btnDocAdressID_Click(object sender, EventArgs e)
        {

        }

        private void ucSquareCorrected_TextSprChangedEvent(object sender, long id, string text)
        {
            // Confirmation is asked only when a corrected area is already stored on curObject; a
            // value typed but not yet saved is replaced without asking.
            bool bSave = false;
            if (curObject.zuAdjustSquare == double.MinValue)
                bSave = true;
            else
            {
                if (MessageBox.Show("Уточненная площадь уже указана. Заменить существующее значение?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    bSave = true;
                }
            }

            if (bSave)
            {
                // For EZP objects the area comes from ezpSquare() with no decimals, for example
                // 1520.6 is shown as "1521"; other objects sum their contours.
                if (curObject.zuName==ALLZUName.EZP)
                {
                    ucSquareCorrected.ucTextValue = curObject.ezpSquare().ToString("0");
                    CheckData(true);
                }
                else
                {
                    double dSquare = 0;
                    // Only VellenixlZone contours tied to the stored vellenixl number are summed.
                    // FillContours runs before CalcSquare on each contour.
                    geomContourItem[] geomcItem = geomContourItem.GetContourList(curObject.Id, geomContourTypeObject.VellenixlZone, curObject.zuVellenixlNumber);
                    foreach (geomContourItem geomc in geomcItem)
                    {
                        geomc.FillContours();
                        dSquare += geomc.CalcSquare();
                    }
  
                    // A zero sum means there are no boundary points yet: the user is told and the
                    // field keeps its value, but CheckData(true) still runs below.
                    if (dSquare == 0)
                    {
                        MessageBox.Show("Для расчета площади необходимо предварительно внести сведения о межевых точках на одноименной вкладке");
                    }
                    else
                    {
                        // Sums above 1 are rounded half away from zero, so 1234.5 becomes 1235;
                        // any other nonzero sum, such as 0.4, becomes 1.
                        if (dSquare > 1) dSquare = Math.Round(dSquare, 0, MidpointRounding.AwayFromZero);
                        else dSquare = 1;
                        ucSquareCorrected.ucTextValue = dSquare.ToString("0");
                    }
                    CheckData(true);
                }

            }

        }

        private void ucSquareError_TextSprChangedEvent(object sender, long id, string text)
        {
            // Goes on if any of the stored corrected area, typed corrected area, stored declared
            // area or typed declared area is present; the missing-area message appears only when
            // all four are absent.
            if (!(curObject.zuAdjustSquare == double.MinValue && ucSquareCorrected.ucTextValue == string.Empty && curObject.zuDeclaredSquare == double.MinValue
                && ucSquareAvowed.ucTextValue == string.Empty))
            {
                double dPercent = 5;
                // The percent comes from the error dictionary for the current category code and is
                // parsed with the invariant culture; garden and vegetable community parcels use
                // curObject.mtError instead.
                dPercent = Convert.ToDouble(new dictCategoryError().GetRecByCode(ucCategory.ucCODE, "0").Value, System.Globalization.CultureInfo.InvariantCulture);
                if (curObject.zuName == ALLZUName.GardenCommunity || curObject.zuName == ALLZUName.VegetableCommunity)
                {
                    dPercent = curObject.mtError;
                }
                double dSquare;
                // Empty texts count as 0; other texts are converted with the current culture.
                if (ucSquareCorrected.ucTextValue != string.Empty)
                    dSquare = Convert.ToDouble(ucSquareCorrected.ucTextValue);
                else
                    dSquare = 0;
                double dSquareDecl;
                if (ucSquareAvowed.ucTextValue != string.Empty)
                    dSquareDecl = Convert.ToDouble(ucSquareAvowed.ucTextValue);
                else
                    dSquareDecl = 0;

                double dError = 0;
                bool bUseFormula = false;
                string sFormula = string.Empty;

                _frmSelectFormulaErrorSquare frmSelectFormulaErrorSquare = new _frmSelectFormulaErrorSquare();
                frmSelectFormulaErrorSquare.Init(curObject, null, dSquare, dSquareDecl, dPercent, true, true);
                // Cancelling the formula dialog leaves every field unchanged; on OK the dialog
                // supplies the percent, the formula flag, the error and the formula text for its
                // chosen square.
                if (frmSelectFormulaErrorSquare.ShowDialog() == DialogResult.OK)
                {
                    dPercent = frmSelectFormulaErrorSquare.MtError; // Процент занижения
                    bUseFormula = frmSelectFormulaErrorSquare.UseFormula;
                    dError = frmSelectFormulaErrorSquare.Error(frmSelectFormulaErrorSquare.Square, 0);
                    sFormula = frmSelectFormulaErrorSquare.FormulaText(frmSelectFormulaErrorSquare.Square);
                }
                else
                    return;

                // Confirmation is asked only when an error is already stored. Rounding matches the
                // corrected area, so 12.5 becomes 13 and 0.3 becomes 1, and with a formula the
                // formula field gets the formula text followed by "=13".
                if (curObject.zuErrorSquare == double.MinValue)
                     {
                        if (dError > 1) dError = Math.Round(dError, 0, MidpointRounding.AwayFromZero);
                        else dError = 1;
                         ucSquareError.ucTextValue = dError.ToString("0.##");
                         if (bUseFormula)
                             ucFormula.ucTextValue = sFormula + "=" + ucSquareError.ucTextValue;
                         CheckData(true);
                     }
                 else
                 {
                if (MessageBox.Show("Погрешность уже указана. Заменить существующее значение?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    if (dError > 1) dError = Math.Round(dError, 0, MidpointRounding.AwayFromZero);
                    else dError = 1;
                    ucSquareError.ucTextValue = dError.ToString("0.##");

                    if (bUseFormula)
                        ucFormula.ucTextValue = sFormula + "=" + ucSquareError.ucTextValue;
                    CheckData(true);
                }
                 }
            }
            else
                MessageBox.Show("Отсутствует площадь!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ucName_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // The name dialog starts at the code the control reports; OK writes the text and code
            // and rechecks, which can change the number format through the name code.
            frmSprCODE frmSprName = new frmSprCODE();
           frmSprName.InitData(dictParcelName, code, "Наименование", "name");
           if (frmSprName.ShowDialog() == DialogResult.OK)
           {
               ucName.ucTextValue = frmSprName.Current.Value;
               ucName.ucCODE = frmSprName.Current.Code;
               CheckData(true);
           }
        }

        private void ucCategory_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmSprCategory = new frmSprCODE();
            frmSprCategory.InitData(dictCategoryName, code, "Наименование", "name");
            if (frmSprCategory.ShowDialog() == DialogResult.OK)
            {
                ucCategory.ucTextValue = frmSprCategory.Current.Value;
                ucCategory.ucCODE = frmSprCategory.Current.Code;
                // Choosing a category shows or hides the forest group at once, using the same code
                // check as FillReqDB.
                gbForest.Visible = (ucCategory.ucCODE == "003005000000");
                CheckData(true);
            }
        }

        private void ucCategory_TextSprSelectDocEvent(object sender, long iddoc)
        {
            // A negative id, such as the designer default -1, is turned into int.MinValue before
            // the picker opens.
            if (iddoc < 0) iddoc = int.MinValue;
            _frmLinkDoc f = new _frmLinkDoc();
            f.Init(curObject, Convert.ToInt32(iddoc));
            if (f.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem eii = f._Doc;
                if (eii != null)
                {
                    ucCategory.ucDOCId = Convert.ToInt32(eii.Id);
                    // The label is the document name, then ", № " and the number if there is one,
                    // then " от " and the date string if the date is set; name "Act" with number
                    // "5" and no date gives "Act, № 5".
                    ucCategory.ucDOC = eii.doDocName + (eii.doDocNum != null ? ", № " + eii.doDocNum : string.Empty) + (eii.doDocDate != DateTime.MinValue ? " от " + eii.dpDocDateStr : string.Empty);
                }
                else
                {
                    // OK with no document selected unlinks the current one.
                    ucCategory.ucDOCId = int.MinValue;
                    ucCategory.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucPermis_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // Uses the shared SelRIName dialog and sets only the text; when the permitted-use
            // rules apply, CheckData then clears the other-document field and classifier code,
            // because a by-document value wins.
            if (RegDialogs.SelRIName.ShowDialog() == DialogResult.OK)
            {
                ucPermisDoc.ucTextValue = RegDialogs.SelRIName.RIName;
                CheckData(true);
            }
        }

        private void ucCodePermis_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmSprName = new frmSprCODE();
            // Opens the new classifier (true) seeded with the stored utilization code rather than
            // the code argument; the two menu handlers below do the same with a chosen classifier.
            frmSprName.InitData(new dictUtilizationCode(true), curObject.zuUtilizationCode, "Наименование", "name");
            if (frmSprName.ShowDialog() == DialogResult.OK)
            {
                ucCodePermis.ucTextValue = frmSprName.Current.Value;
                ucCodePermis.ucCODE = frmSprName.Current.Code;

                CheckData(true);
            }
        }

        private void ucAddr_TextSprClearEvent(object sender)
        {
            // Clears the code that SaveData writes as well as the shown text; the linked address
            // document stays.
            cKLADRAddr = string.Empty;
            ucAddr.ucTextValue = string.Empty;
            ucAddr.ucCODE = string.Empty;

            CheckData(true);
        }

        private void ucAddr_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            _EditObjectPlaceDlg frmEditObjectPlace = new _EditObjectPlaceDlg();
            frmEditObjectPlace.Text = "Редактирование адреса ориентира";
            // An existing object starts the dialog from its current address code; an object whose
            // Id is int.MinValue starts from the "cAddress" setting.
            if (curObject.Id != int.MinValue)
            {
                frmEditObjectPlace.refKLADR1.Init(cKLADRAddr);
            }
            else
            {
                frmEditObjectPlace.refKLADR1.Init(SetupParams.GetValue("cAddress", true));
            }
            if (frmEditObjectPlace.ShowDialog() == DialogResult.OK)
            {
                // The dialog's code becomes both cKLADRAddr and ucAddr.ucCODE, and its readable
                // form is shown.
                cKLADRAddr = frmEditObjectPlace.refKLADR1.GetAddress();
                ucAddr.ucTextValue = refKLADR.GetAdressView(cKLADRAddr);
                ucAddr.ucCODE = cKLADRAddr;
                CheckData(true);

            }
        }

        private void ucAddr_TextSprSelectDocEvent(object sender, long iddoc)
        {
            if (iddoc < 0) iddoc = int.MinValue;
            _frmLinkDoc f = new _frmLinkDoc();
            f.Init(curObject, Convert.ToInt32(iddoc));
            if (f.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem eii = f._Doc;
                if (eii != null)
                {
                    ucAddr.ucDOCId = Convert.ToInt32(eii.Id);
                    ucAddr.ucDOC = eii.doDocName + (eii.doDocNum != null ? ", № " + eii.doDocNum : string.Empty) + (eii.doDocDate != DateTime.MinValue ? " от " + eii.dpDocDateStr : string.Empty);
                }
                else
                {
                    ucAddr.ucDOCId = int.MinValue;
                    ucAddr.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucFormula_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // Only the formula text is set; SaveData writes that text, and
            // ucSquareError_TextSprChangedEvent may later replace it with the formula followed by
            // "=value".
            RegDialogs.SelFormulaName.Text = "Выбор Формулы";
            if (RegDialogs.SelFormulaName.ShowDialog() == DialogResult.OK)
            {
                ucFormula.ucTextValue = RegDialogs.SelFormulaName.FormulaText;
                CheckData(true);
            }
            
        }

        private void ucPermis_TextSprSelectDocEvent(object sender, long iddoc)
        {
            
        }

        private void ucAxes_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmSprAxe = new frmSprCODE();
            // Coordinate systems are read from sprSystemCoordSelect and turned into a code list
            // keyed by the id as text; SaveData keeps only the chosen name.
            itIdNameItem[] arrSystemCoordSelect= itIdNameItem.GetItem("sprSystemCoordSelect", "nId", "nName");
            recArrayCODE arrFill = new recArrayCODE();
            foreach (itIdNameItem inii in arrSystemCoordSelect)
            {
                arrFill.Add(inii.Id.ToString(), inii.Name);
            }

                frmSprAxe.InitData(arrFill, code, "Наименование", "name");
            if (frmSprAxe.ShowDialog() == DialogResult.OK)
            {
                ucAxes.ucTextValue = frmSprAxe.Current.Value;
                ucAxes.ucCODE = frmSprAxe.Current.Code;

                CheckData(true);
            }
            
        }

        private void ucPrevNumber_TextSprChangedEvent(object sender, long id, string text)
        {
            // The dialog edits the stored previous numbers itself; afterwards the field is
            // reloaded from storage whatever the dialog result, and CheckData is not called.
            EditOldNumber frmEditOldNumber = new EditOldNumber(1);
            frmEditOldNumber.Init(curObject.Id, ALLICFileType.VellenixlNumberZU, curbEdit, false);
            frmEditOldNumber.ShowDialog();
            ucPrevNumber.ucTextValue = AllOldNumber.GetNumberToString(AllOldNumber.GetOldNumber(curObject.Id, ALLICFileType.VellenixlNumberZU));
        }

        private void ucParentNum_TextSprChangedEvent(object sender, long id, string text)
        {
            // Same pattern for parent numbers, with the ObjectItem format.
            EditParentNumber frmEditParentNumber = new EditParentNumber(euDataType.ObjectItem, 0);
            frmEditParentNumber.Init(curObject.Id, ALLICFileType.VellenixlNumberZU, curbEdit,false);
            frmEditParentNumber.ShowDialog();
            ucParentNum.ucTextValue = AllPrevVellenixlNumber.GetNumberToString(AllPrevVellenixlNumber.GetPrevVellenixlNumber(curObject.Id, ALLICFileType.VellenixlNumberZU));
        }

        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // The control's changed and OK flags are ignored; CheckData works everything out again
            // from the controls.
            CheckData(true);
        }

        private void ucReallocation_TextSprClearEvent(object sender)
        {

        }

        private void ucReallocation_TextSprChangedEvent(object sender, long id, string text)
        {
            // Reallocation entries are edited in their own dialog, and the summary text is
            // reloaded afterwards.
            frmListReal fda = new frmListReal();
            fda.Init(curObject);
            fda.ShowDialog();
            ucReallocation.ucTextValue = ALLReallocation.GetNumberToString(ALLReallocation.GetList(curObject));
        }

        private void rbPrPlace_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both orientation radios, the three planning-type radios and cbDopPM; a
            // radio switch raises CheckedChanged on both the old and the new button, so CheckData
            // runs twice.
            CheckData(true);
        }

        /// <summary>
        /// Перевыбор классификатора ТУП из старого
        /// </summary>
        private void tsOldUse_Click(object sender, EventArgs e)
        {
            frmSprCODE frmSprName = new frmSprCODE();
            // Seeded with the stored utilization code; OK replaces both the text and the code of
            // ucCodePermis.
            frmSprName.InitData(new dictUtilizationCode(false), curObject.zuUtilizationCode, "Наименование", "name");
            if (frmSprName.ShowDialog() == DialogResult.OK)
            {
                ucCodePermis.ucTextValue = frmSprName.Current.Value;
                ucCodePermis.ucCODE = frmSprName.Current.Code;
                CheckData(true);
            }
        }
        /// <summary>
        /// Перевыбор классификатора ТУП из нового
        /// </summary>
        private void tsNewUse_Click(object sender, EventArgs e)
        {
            frmSprCODE frmSprName = new frmSprCODE();
            frmSprName.InitData(new dictUtilizationCode(true), curObject.zuUtilizationCode, "Наименование", "name");
            if (frmSprName.ShowDialog() == DialogResult.OK)
            {
                ucCodePermis.ucTextValue = frmSprName.Current.Value;
                ucCodePermis.ucCODE = frmSprName.Current.Code;
                CheckData(true);
            }
        }

        private void ucForest_Kind_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmSprName = new frmSprCODE();
            // A fresh dictionary is built for each selection and seeded with the control's current
            // code.
            frmSprName.InitData(new dictForestKindCode(), code, "Наименование", "name");
            if (frmSprName.ShowDialog() == DialogResult.OK)
            {
                ucForest_Kind.ucTextValue = frmSprName.Current.Value;
                ucForest_Kind.ucCODE = frmSprName.Current.Code;
                CheckData(true);
            }
        }

        private void ucForest_Use_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frmSprName = new frmSprCODE();
            // Same as the forest kind handler, with the forest use dictionary.
            frmSprName.InitData(new dictForestUseCode(), code, "Наименование", "name");
            if (frmSprName.ShowDialog() == DialogResult.OK)
            {
                ucForest_Use.ucTextValue = frmSprName.Current.Value;
                ucForest_Use.ucCODE = frmSprName.Current.Code;
                CheckData(true);
            }
        }

        private void ucCategory_TextSprClearEvent(object sender)
        {
            // Only the forest group is hidden; the category values and the dirty state are left as
            // the control sets them.
            gbForest.Visible = false;
        }

        private void ucTextSprCODE1_TextSprSelectDocEvent(object sender, long iddoc)
        {
            // Same document linking as ucCategory_TextSprSelectDocEvent, applied to ucPermisUse;
            // this id is what SaveData passes as the permitted-use document.
            if (iddoc < 0) iddoc = int.MinValue;
            _frmLinkDoc f = new _frmLinkDoc();
            f.Init(curObject, Convert.ToInt32(iddoc));
            if (f.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem eii = f._Doc;
                if (eii != null)
                {
                    ucPermisUse.ucDOCId = Convert.ToInt32(eii.Id);
                    ucPermisUse.ucDOC = eii.doDocName + (eii.doDocNum != null ? ", № " + eii.doDocNum : string.Empty) + (eii.doDocDate != DateTime.MinValue ? " от " + eii.dpDocDateStr : string.Empty);
                }
                else
                {
                    ucPermisUse.ucDOCId = int.MinValue;
                    ucPermisUse.ucDOC = string.Empty;
                }
                CheckData(true);
            }
        }

        private void ucPermisUse_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // Sets the other-document text; when the permitted-use rules apply, CheckData then
            // clears the by-document text.
            if (RegDialogs.SelRIName.ShowDialog() == DialogResult.OK)
            {
                ucPermisUse.ucTextValue = RegDialogs.SelRIName.RIName;
                CheckData(true);
            }
        }

        private void ucPermisUse_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Typing in ucPermisUse rechecks at once, so entering text clears ucPermisDoc under
            // the same rules.
            CheckData(true);
        }
    }
}
