/*
 * Edits one contour's attributes (number, area, inaccuracy, formula, type, vid, zone, coordinate
 * system) and four lists of access records attached to it. The caller sets curObject and
 * curContour, then calls FillBD, which copies the contour into the controls, loads the four grids
 * and disables the save button. Every field change runs CheckData, which enables saving once the
 * six text and calc fields report OK. The save click writes the controls back through
 * curContour.Alter, and the designer's DialogResult.OK on that button closes the dialog. Grid add,
 * edit and delete actions call Add, Update or Del on the record as soon as they are confirmed,
 * independently of the save button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;
using garveRo;
using ellaLix;

namespace velriTo
{
    public partial class _frmEditContur : Form
    {
        /// <summary>
        /// Backing field for curObject. It must be set before FillBD or any grid action, because
        /// those read curObject.Id without a null check. Only the groupBox2 visibility test in
        /// FillBD checks it for null.
        /// </summary>
        ALLObjectInfoItem _object;
        geomContourItem _contour;
        /// <summary>
        /// Reused holder for the number dialog; each Add or Edit in the three text grids assigns a
        /// new instance.
        /// </summary>
        EditOldNumberItem frmEditOldNumber;
        /// <summary>
        /// Stays 0 until FillBD stores the file type. The contour-type picker passes it to
        /// dictContourType, so that list depends on FillBD having run first.
        /// </summary>
        ALLFileType FileType = 0;

        public _frmEditContur()
        {
            // SetupDostupZU must run after InitializeComponent, because it overrides designer
            // values such as MultiSelect, which the designer sets to true.
            InitializeComponent();
            SetupDostupZU();
        }

        /// <summary>
        /// Keeps cnIsNew, cnObjectId and cnTypeObject from the current contour and takes every
        /// other argument from the controls. The two dictionary pickers' ucValue longs are cast
        /// straight to the contour enums, so they must hold ids that exist in those enums.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            curContour.Alter(curContour.cnIsNew, curContour.cnObjectId, ucNum.ucTextValue, ucSquare.ucDoubleValue, ucError.ucDoubleValue, curContour.cnTypeObject, (geomContourType)ucContourType.ucValue, (geomContourVid)ucContourVid.ucValue, ucNumZone.ucTextValue, ucSystemCoordinat.ucTextValue, ucFormula.ucTextValue);
        }

        public ALLObjectInfoItem curObject
        {
            set { _object = value; }
            get
            {
                return _object;
            }
        }

        /// <summary>
        /// Must be assigned before FillBD, which reads its fields, and before any grid Add, which
        /// stores curContour.Id in the new record.
        /// </summary>
        public geomContourItem curContour
        {
            set
            {
                _contour = value;
            }
            get
            {
                return _contour;
            }
        }

        //ЗУ обеспечены доступом-----------------------------
        private void SetupDostupZU()
        {
            // Fixes the minimum height at the grid's current height (161 from the designer), so
            // docking cannot shrink it. The next two grids also take pgDostupCad.Height, which has
            // the same designed value.
            pgDostupCad.MinimumSize = new Size(0, pgDostupCad.Height);
            // Each grid gets a single column; the header text is what the user sees above the
            // list.
            pgDostupCad.SetupHeader(new string[] { "Кадастровый номер" }, new int[] { -100 }, -1, true);
            pgDostupCad.EnableFunctions(true, false);
            // Single selection, so each Edit or Del event refers to one row, whose tag is read in
            // the handlers.
            pgDostupCad.MultiSelect = false;

            pgDostupDef.MinimumSize = new Size(0, pgDostupCad.Height);
            pgDostupDef.SetupHeader(new string[] { "Обозначение" }, new int[] { -100 }, -1, true);
            pgDostupDef.EnableFunctions(true, false);
            pgDostupDef.MultiSelect = false;

            pgDostupOther.MinimumSize = new Size(0, pgDostupCad.Height);
            pgDostupOther.SetupHeader(new string[] { "Иное" }, new int[] { -100 }, -1, true);
            pgDostupOther.EnableFunctions(true, false);
            pgDostupOther.MultiSelect = false;

            pgDostupDoc.MinimumSize = new Size(0, pgDostupDoc.Height);
            pgDostupDoc.SetupHeader(new string[] { "Наименование" }, new int[] { -100 }, -1, true);
            pgDostupDoc.EnableFunctions(true, false);
            pgDostupDoc.MultiSelect = false;
        }

        private void pgDostupCad_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            // The row's tag is cast before the action is known. Rows carry their
            // AllProvidingPassVellenixlNumber as tag because AddRow passes it as the third
            // argument, and Edit and Del rely on this.
            AllProvidingPassVellenixlNumber curNumber = (AllProvidingPassVellenixlNumber)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    // Add opens the number dialog empty with code "03" and the dtVellenixlNumber
                    // data type. On OK it creates a Vellenixl record for this object and contour
                    // with doc id int.MinValue, then shows it as a new row tagged with the record.
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(string.Empty, "03", DateTime.MinValue, string.Empty, false, false, euDataType.dtVellenixlNumber);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllProvidingPassVellenixlNumber apRow = AllProvidingPassVellenixlNumber.Add(curObject.Id, curContour.Id, -2147483648, frmEditOldNumber.valNumber, ALLICNumberType.Vellenixl);
                        pgDostupCad.AddRow(-1, GetDostupVisProp(apRow), apRow);
                    }
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    // Edit pre-fills the current number and changes only Number; contour, document
                    // and type are passed back unchanged before the row is redrawn.
                    frmEditOldNumber.Init(curNumber.Number, "03", DateTime.MinValue, string.Empty, false, false, euDataType.dtVellenixlNumber);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        curNumber.Update(curNumber.Id_Contour, curNumber.Id_Doc, frmEditOldNumber.valNumber, curNumber.Type_Number);
                        pgDostupCad.UpdateRow(e.Row, GetDostupVisProp(curNumber));
                    }
                    break;
                case ZUDPropActions.Del:
                    // Delete asks for confirmation first; only Yes removes both the record and the
                    // grid row.
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + curNumber.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        curNumber.Del();
                        pgDostupCad.RemRow(e.Row);
                    }
                    break;
            }
        }

        private void pgDostupDef_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            AllProvidingPassVellenixlNumber curNumber = (AllProvidingPassVellenixlNumber)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    // Same flow as the cadastral grid, but with code "02", plain text entry and
                    // records of type Desc.
                    frmEditOldNumber.Init(string.Empty, "02", DateTime.MinValue, string.Empty, false, false, euDataType.dtText);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllProvidingPassVellenixlNumber apRow = AllProvidingPassVellenixlNumber.Add(curObject.Id, curContour.Id, -2147483648, frmEditOldNumber.valNumber, ALLICNumberType.Desc);
                        pgDostupDef.AddRow(-1, GetDostupVisProp(apRow), apRow);
                    }
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(curNumber.Number, "02", DateTime.MinValue, string.Empty, false, false, euDataType.dtText);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        curNumber.Update(curNumber.Id_Contour, curNumber.Id_Doc, frmEditOldNumber.valNumber, curNumber.Type_Number);
                        pgDostupDef.UpdateRow(e.Row, GetDostupVisProp(curNumber));
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + curNumber.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        curNumber.Del();
                        pgDostupDef.RemRow(e.Row);
                    }
                    break;
            }
        }

        private void pgDostupOther_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            AllProvidingPassVellenixlNumber curNumber = (AllProvidingPassVellenixlNumber)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    // Same flow again, with code "99", plain text entry and records of type Other.
                    frmEditOldNumber.Init(string.Empty, "99", DateTime.MinValue, string.Empty, false, false, euDataType.dtText);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        AllProvidingPassVellenixlNumber apRow = AllProvidingPassVellenixlNumber.Add(curObject.Id, curContour.Id, -2147483648, frmEditOldNumber.valNumber, ALLICNumberType.Other);
                        pgDostupOther.AddRow(-1, GetDostupVisProp(apRow), apRow);
                    }
                    break;
                case ZUDPropActions.Edit:
                    frmEditOldNumber = new EditOldNumberItem(0);
                    frmEditOldNumber.Init(curNumber.Number, "99", DateTime.MinValue, string.Empty, false, false, euDataType.dtText);
                    if (frmEditOldNumber.ShowDialog() == DialogResult.OK)
                    {
                        curNumber.Update(curNumber.Id_Contour, curNumber.Id_Doc, frmEditOldNumber.valNumber, curNumber.Type_Number);
                        pgDostupOther.UpdateRow(e.Row, GetDostupVisProp(curNumber));
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + curNumber.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        curNumber.Del();
                        pgDostupOther.RemRow(e.Row);
                    }
                    break;
            }
        }

        private void pgDostupDoc_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            AllProvidingPassVellenixlNumber curNumber = (AllProvidingPassVellenixlNumber)e.Tag;
            // Document rows store a document id instead of a number. The link dialog is built for
            // every action and is opened with curObject and either int.MinValue (Add) or the row's
            // current Id_Doc (Edit).
            _frmLinkDoc frm = new _frmLinkDoc();
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    frm.Init(curObject, -2147483648);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // An OK with no document chosen leaves both the record and the grid
                        // unchanged.
                        if (frm._Doc != null)
                        {
                            // The Number is saved as empty, so the delete prompt below shows an
                            // empty name for document rows.
                            AllProvidingPassVellenixlNumber apRow = AllProvidingPassVellenixlNumber.Add(curObject.Id, curContour.Id, frm._Doc.Id, string.Empty, ALLICNumberType.Doc);
                            pgDostupDoc.AddRow(-1, GetDostupVisProp(apRow), apRow);
                        }
                    }
                    break;
                case ZUDPropActions.Edit:
                    frm.Init(curObject, curNumber.Id_Doc);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (frm._Doc != null)
                        {
                            // Only the document id changes; Number and type are kept.
                            curNumber.Update(curNumber.Id_Contour, frm._Doc.Id, curNumber.Number, curNumber.Type_Number);
                            pgDostupDoc.UpdateRow(e.Row, GetDostupVisProp(curNumber));
                        }
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить участок " + curNumber.Number + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        curNumber.Del();
                        pgDostupDoc.RemRow(e.Row);
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the single cell shown for a record. The three text types show Number; Doc rows
        /// resolve the document name from curObject.FileParent and Id_Doc, so curObject must be
        /// set. Any other type shows an empty string. Example: a Desc record with Number "ЗУ1"
        /// gives { "ЗУ1" }.
        /// </summary>
        public object[] GetDostupVisProp(AllProvidingPassVellenixlNumber eii)
        {
            if (eii.Type_Number == ALLICNumberType.Vellenixl)
                return new object[] { eii.Number };
            else if (eii.Type_Number == ALLICNumberType.Desc)
                return new object[] { eii.Number };
            else if (eii.Type_Number == ALLICNumberType.Other)
                return new object[] { eii.Number };
            else if (eii.Type_Number == ALLICNumberType.Doc)
            {
                return new object[] { ALLDocInfoItem.GetDocName(curObject.FileParent, eii.Id_Doc) };
            }
            return new object[] { string.Empty };
        }
        //ЗУ обеспечены доступом-----------------------------

        public void FillBD(ALLFileType filetype)
        {
            FileType = filetype;
            // Text fields are copied as stored; the two double fields go through ucDoubleValue.
            ucNum.ucTextValue = curContour.cnNumberRecord;
            ucNumZone.ucTextValue = curContour.cnNumZone;
            ucSystemCoordinat.ucTextValue = curContour.cnSystemCoordinat;
            ucFormula.ucTextValue = curContour.cnFormula; 
            ucSquare.ucDoubleValue = curContour.cnArea;
            ucError.ucDoubleValue = curContour.cnInaccuracy;
            // The display text is the first Value of the dictionary record with the contour's vid
            // id. The vid dictionary takes no file type, while the type dictionary below is built
            // for the given filetype.
            ucContourVid.ucTextValue = ((dictContourVid)new dictContourVid()).GetRecById((long)curContour.cnVidContour).Value[0];
            ucContourVid.ucValue = (long)curContour.cnVidContour;
            // For REFPP4XX files the vid and type pickers are shown but disabled.
            ucContourVid.Enabled = !(filetype == ALLFileType.REFPP4XX);
            
            ucContourType.ucTextValue = ((dictContourType)new dictContourType(filetype)).GetRecById((long)curContour.cnTypeContour).Value[0];
            ucContourType.ucValue = (long)curContour.cnTypeContour;
            ucContourType.Enabled = !(filetype == ALLFileType.REFPP4XX);

            //доступ
            AllProvidingPassVellenixlNumber[] apcn;
            // Each grid is filled with a separate query for one number type; a null result adds no
            // rows. These queries use _contour, the same field curContour returns.
            apcn = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, _contour.Id, ALLICNumberType.Vellenixl);
            if (apcn != null)
            {
                foreach (AllProvidingPassVellenixlNumber eii in apcn)
                    pgDostupCad.AddRow(-1, GetDostupVisProp(eii), eii);
            }

            apcn = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, _contour.Id, ALLICNumberType.Desc);
            if (apcn != null)
            {
                foreach (AllProvidingPassVellenixlNumber eii in apcn)
                    pgDostupDef.AddRow(-1, GetDostupVisProp(eii), eii);
            }

            apcn = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, _contour.Id, ALLICNumberType.Other);
            if (apcn != null)
            {
                foreach (AllProvidingPassVellenixlNumber eii in apcn)
                    pgDostupOther.AddRow(-1, GetDostupVisProp(eii), eii);
            }

            apcn = AllProvidingPassVellenixlNumber.GetAllProvidingPassVellenixlNumber(curObject.Id, _contour.Id, ALLICNumberType.Doc);
            if (apcn != null)
            {
                foreach (AllProvidingPassVellenixlNumber eii in apcn)
                    pgDostupDoc.AddRow(-1, GetDostupVisProp(eii), eii);
            }

            // && binds tighter than ||, so the access group shows for any REFPP4XX file, or for a
            // non-null object of type ALLOBJECT_CADPASSPOINT.
            groupBox2.Visible = filetype == ALLFileType.REFPP4XX || _object != null && _object.objType == aldeLia.ALLObjectType.ALLOBJECT_CADPASSPOINT;
            // Setting the controls above does not leave the save button enabled; it stays off
            // until a field change runs CheckData.
            button1.Enabled = false;
        }  

        /// <summary>
        /// The area calc button. It recalculates without asking when the current area is 0 or
        /// negative, and otherwise only if the user confirms the replacement.
        /// </summary>
        private void ucSquare_TextSprChangedEvent(object sender, long id, string text)
        {
            bool bEdit = false;
            if (ucSquare.ucDoubleValue <= 0)
                bEdit = true;
            else if (MessageBox.Show("Площадь уже указана. Заменить существующее значение?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                bEdit = true;

            if (bEdit)
            {
                // FillContours runs before CalcSquare so the area is computed from the contour's
                // points. A result of exactly 0 is treated as "no points" and leaves the field
                // unchanged.
                curContour.FillContours();
                double dVal = curContour.CalcSquare(); //функция расчета площади-----------------
                if (dVal == 0)
                {
                    MessageBox.Show("Для расчета площади необходимо предварительно внести сведения о межевых точках на одноименной вкладке");
                }
                else
                {
                    // Areas above 1 are rounded to two decimals with Math.Round's default to-even
                    // midpoint rule, for example 1234.567 becomes 1234.57; any result of 1 or
                    // less, negatives included, becomes 1.
                    if (dVal > 1) dVal = Math.Round(dVal, 2);
                    else dVal = 1;
                    ucSquare.ucDoubleValue = dVal;
                }
                CheckData(true);
            }
        }



        private void CheckData(bool bChanged)
        {
            // The single & evaluates every GetOK call even after one fails. The two dictionary
            // pickers are not part of this check.
            bool bFlag = ucNum.GetOK() &
                        ucError.GetOK() &
                        ucSquare.GetOK() &
                        ucNumZone.GetOK() &
                        ucSystemCoordinat.GetOK() &
                        ucFormula.GetOK();


            button1.Enabled = bFlag;
        }

        private void uc_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            // Every field's change re-runs validation, whatever the chahged and ok flags say.
            CheckData(true);
        }



        private void ucError_TextSprChangedEvent(object sender, long id, string text)
        {
            // Inaccuracy needs an area first; an empty area text stops here with a notice.
            if (ucSquare.ucTextValue == string.Empty)
            {
                MessageBox.Show("Отсутствует уточненная площадь!", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double mt = 5;
            // The dialog starts from the object's mtError. A negative area is passed to it as 0.
            mt = curObject.mtError;

            double area;
            if (ucSquare.ucDoubleValue >= 0)
                area = ucSquare.ucDoubleValue;
            else area = 0;

            double dVal = 0;
            bool useFormula = false;
            string strF = string.Empty;
            _frmSelectFormulaErrorSquare frm = new _frmSelectFormulaErrorSquare();
            frm.Init(curObject, null, area, area, mt, false, false);
            // Cancel returns with nothing changed. On OK the dialog supplies the chosen mt,
            // whether a formula is used, the error for this area at two decimals, and the formula
            // text.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                mt = frm.MtError;
                useFormula = frm.UseFormula;
                dVal = frm.Error(area, 2);
                strF = frm.FormulaText(area);
            }
            else return;

            // With no positive inaccuracy set, the value is applied directly; otherwise it is
            // applied only after the user confirms. Both branches round values above 1 to two
            // decimals away from zero (3.14159 gives 3.14) and turn anything of 1 or less into 1.
            if (ucError.ucDoubleValue <= 0)
            {
                if (dVal > 1) dVal = Math.Round(dVal, 2, MidpointRounding.AwayFromZero);
                else dVal = 1;
                ucError.ucDoubleValue = dVal;
                // The formula field becomes the formula text, "=" and the error as the control
                // displays it, so the two fields stay in step.
                if (useFormula) ucFormula.ucTextValue = strF + "=" + ucError.ucTextValue;
                CheckData(true);
            }
            else if (MessageBox.Show("Погрешность уже указана. Заменить существующее значение?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                if (dVal > 1) dVal = Math.Round(dVal, 2, MidpointRounding.AwayFromZero);
                else dVal = 1;
                ucError.ucDoubleValue = dVal;
                if (useFormula) ucFormula.ucTextValue = strF + "=" + ucError.ucTextValue;
                CheckData(true);
            }
        }

        private void ucContourType_TextSprChangedEvent(object sender, long id, string text)
        {
            // Opens the type list for the current FileType with the current id preselected. On OK
            // the control takes the chosen record's first Value as text and its Id as value.
            frmSprGrid frm = new frmSprGrid();
            frm.InitData(new dictContourType(FileType), id, new string[] { "Наименование" }, new string[] { "name" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucContourType.ucTextValue = frm.Current.Value[0];
                ucContourType.ucValue = frm.Current.Id;
                CheckData(true);
            }
        }

        private void ucContourVid_TextSprChangedEvent(object sender, long id, string text)
        {
            // Same picker for the vid, over a dictionary that does not depend on the file type.
            frmSprGrid frm = new frmSprGrid();
            frm.InitData(new dictContourVid(), id, new string[] { "Наименование" }, new string[] { "name" });
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucContourVid.ucTextValue = frm.Current.Value[0];
                ucContourVid.ucValue = frm.Current.Id;
                CheckData(true);
            }
        }
    }
}
