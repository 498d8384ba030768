/*
 * Edits the statement header of a request: recipient name, location codes (region, KLADR, OKATO),
 * statement type, accounting type, object summary, delivery method and main statement number, plus
 * nested lists of declarants and documents. InitData loads the statement from storage, fills every
 * field, calls SetNewStatement to show and require only the fields that fit the statement type,
 * initialises both lists and validates. Each edit, whether typed or picked in a lookup dialog,
 * ends in CheckData, which enables Save and raises CheckedEvent. Save writes the title and
 * statement back, but the delivery and object handlers persist their changes at once. Handlers
 * that touch _request need InitData to have run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;
using alvaVel;
using xmlType;
using kiCommonType;


//
//  Форма заголовка XML-запроса
//
namespace XMLRequest
{
    public partial class ucStatement : UserControl
    {
        /// <summary>
        /// Only builds the child controls; the control has no request until InitData is called.
        /// </summary>
        public ucStatement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Request being edited, assigned in InitData; the delivery, object and save handlers
        /// dereference it, so they fail if InitData was never called.
        /// </summary>
        private reqRequest _request = null;
        //
        // События
        //
        public event gkoCheckedEvent CheckedEvent;
        /// <summary>
        /// Passes the validation result and the current Save state to subscribers; with no
        /// subscriber the call does nothing.
        /// </summary>
        protected virtual void OnCheckedEvent(bool ok, bool  button)
        {
            if (CheckedEvent != null)
                CheckedEvent(ok, button);
        }

        //
        // Код местоположения строкой
        //
        public string GetCodeLocation()
        {
            // Builds "region|KLADR|OKATO"; with region code R, KLADR K and OKATO O the result is
            // "R|K|O".
            string code = string.Empty;
            // An empty region code falls back to the code of a default strLocationItem(true), so
            // the first segment is never taken from an empty picker.
            code = (ucRegion.ucCODE != string.Empty ? ucRegion.ucCODE : new xmlControl.strLocationItem(true).GetCode()) + "|" + ucCode_KLADR.ucTextValue + "|" + ucCode_OKATO.ucTextValue;
            return code;
        }

        //
        // Проверка значений
        //
        public bool CheckData()
        {
            // All eight fields must pass, and evaluation stops at the first failure; hidden fields
            // still take part, which is why ChangeStatementType sets their ucNullable along with
            // their visibility.
            bool bl = ucStatementType.GetOK() && ucDelivery.GetOK() && ucNumberRegFolder.GetOK()
                && ucRecipientName.GetOK() && ucRecipientType.GetOK() && ucStatementGKU.GetOK() && ucStatementGKUObject.GetOK()
                && ucRegion.GetOK();

            // Save is enabled exactly when every field is valid, and the same value is reported
            // through CheckedEvent.
            btnSave.Enabled = bl;
            OnCheckedEvent(bl, btnSave.Enabled);
            return bl;
        }

        public void InitData(reqRequest request)
        {
            // Stored before anything else so the later handlers and Save work against this
            // request.
            _request = request;
            // Replaces the request's statement with the one loaded by request id; all statement
            // fields below read from this loaded copy.
            request.Statement = reqStatementItem.StatementGet(request.Title.Id_Request);


            //
            // Код местоположения
            //
            reqLocationItem loc = new reqLocationItem(request.Title.RecipientKLADR);
            if (loc != null)
            {
                // A region code of zero or less leaves ucCODE empty, so GetCodeLocation later
                // substitutes the default location code.
                ucRegion.ucCODE = loc.Region.Code > 0 ? loc.Region.GetCode() : string.Empty; ucRegion.ucTextValue = loc.Region.Name;

                ucCode_KLADR.ucTextValue = loc.Code_KLADR;
                ucCode_OKATO.ucTextValue = loc.Code_OKATO;
            }
            else
            {
                ucRegion.ucCODE = string.Empty; ucRegion.ucTextValue = string.Empty;

                ucCode_KLADR.ucTextValue = String.Empty;
                ucCode_OKATO.ucTextValue = String.Empty;
            }


            ucRecipientName.ucTextValue = _request.Title.RecipientName;

            // Looks up the statement type in its dictionary by id; Value[0] is the display text,
            // Id the stored value, and the whole record is kept in Tag.
            recRecord rrSt = (new dictStatementType() as recArray).GetRecById((int)request.Statement.StatementType);

            ucStatementType.ucTextValue = rrSt.Value[0];
            ucStatementType.ucValue = rrSt.Id;
            ucStatementType.Tag = rrSt;




            // Same lookup for the accounting type; a record with the matching id is expected to
            // exist, since its fields are read directly.
            recRecord rrStGKU = (new dictStatementGKUType() as recArray).GetRecById((int)request.Statement.StatementGKUType);

            ucStatementGKU.ucTextValue = rrStGKU.Value[0];
            ucStatementGKU.ucValue = rrStGKU.Id;
            ucStatementGKU.Tag = rrStGKU;



            // The object field shows a summary computed from the objects stored for this request,
            // not a value held in the statement.
            TResultType obj = reqObjectItem.GetOut(_request.Title.Id_Request);
            ucStatementGKUObject.ucTextValue = obj.TextResult;
            ucStatementGKUObject.ucValue = obj.IdResult;


            // The delivery field displays the DeliveryItem's string form; the item itself stays in
            // _request and is edited by the delivery handlers.
            ucDelivery.ucTextValue = _request.Statement.DeliveryItem.ToString();
            ucNumberRegFolder.ucTextValue = _request.Statement.NumberRegFolder;



            // Видимые поля для вида заявления
            SetNewStatement((int)request.Statement.StatementType);

            // Заявители
            ucListDeclarant1.InitData(request.Title.Id_Request, -1, false);
            // Документы
            ucListAppliedDocument1.InitData(request.Title.Id_Request, -1, false);

            // Проверка данных
            bool bl = CheckData();
            // After loading, Save is turned off even when the data is valid, and subscribers get
            // the real validation result with a disabled button; a later edit that calls CheckData
            // turns it back on.
            btnSave.Enabled = false;
            OnCheckedEvent(bl, btnSave.Enabled);
        }

        //
        // Изменение типа документа
        //
        #region Doc
        public void SetNewStatement(long st_type)
        {
            // Delegates to ChangeStatementType, so loading and interactive changes apply the same
            // visibility rules.
            ChangeStatementType(st_type);
        }

        /// <summary>
        /// Each known statement type sets visibility and required state for the folder number,
        /// accounting type, object and delivery fields; an unknown type changes nothing but is
        /// still revalidated.
        /// </summary>
        public void ChangeStatementType(long st_type)
        {
            if (st_type == (int)reqStatementType.CreateObject) // Создание объекта недвижимости
            {
                ucNumberRegFolder.Visible = false;
                ucNumberRegFolder.ucNullable = true;

                ucStatementGKU.Visible = true;
                ucStatementGKU.ucNullable = false;
                // The fields are Top-docked, so each BringToFront moves that field to the bottom
                // of the docked stack; calling it for accounting type, object and delivery in that
                // order stacks them in that order.
                ucStatementGKU.BringToFront();

                ucStatementGKUObject.Visible = true;
                ucStatementGKUObject.ucNullable = false;
                ucStatementGKUObject.BringToFront();

                ucDelivery.Visible = true;
                ucDelivery.ucNullable = true;
                ucDelivery.BringToFront();
            }
            if (st_type == (int)reqStatementType.ChangeObject) // Изменение объекта недвижимости
            {
                ucNumberRegFolder.Visible = false;
                ucNumberRegFolder.ucNullable = true;

                ucStatementGKU.Visible = false;
                ucStatementGKU.ucNullable = true;
                // The hidden accounting type is reset to -1 and empty text, so a later
                // StatementUpdate stores -1 for it instead of a stale choice.
                ucStatementGKU.ucValue = -1;
                ucStatementGKU.ucTextValue = string.Empty;

                ucStatementGKUObject.Visible = true;
                ucStatementGKUObject.ucNullable = false;

                ucDelivery.Visible = true;
                ucDelivery.ucNullable = true;
                ucDelivery.BringToFront();
            }
            // Duplicate and Report get the same layout: only the main statement number is shown
            // and required.
            if (st_type == (int)reqStatementType.Duplicate) // Дубликат ранее поставленного запроса
            {
                ucNumberRegFolder.Visible = true;
                ucNumberRegFolder.ucNullable = false;
                ucNumberRegFolder.BringToFront();

                ucStatementGKU.Visible = false;
                ucStatementGKU.ucNullable = true;
                ucStatementGKU.ucValue = -1;
                ucStatementGKU.ucTextValue = string.Empty;

                ucStatementGKUObject.Visible = false;
                ucStatementGKUObject.ucNullable = true;

                ucDelivery.Visible = false;
                ucDelivery.ucNullable = true;
            }
            if (st_type == (int)reqStatementType.Report) // Справка по объекту
            {
                ucNumberRegFolder.Visible = true;
                ucNumberRegFolder.ucNullable = false;
                ucNumberRegFolder.BringToFront();

                ucStatementGKU.Visible = false;
                ucStatementGKU.ucNullable = true;
                ucStatementGKU.ucValue = -1;
                ucStatementGKU.ucTextValue = string.Empty;

                ucStatementGKUObject.Visible = false;
                ucStatementGKUObject.ucNullable = true;

                ucDelivery.Visible = false;
                ucDelivery.ucNullable = true;
            }
            // Required flags have just changed, so validation must be recomputed.
            CheckData();
        }

        /// <summary>
        /// Runs after a new accounting type is chosen; the code here ends by revalidating the form.
        /// </summary>
        public void ChangeStatementGKUType(long st_type)
        {
            if (st_type == (int)reqStatementGKUType.ObjectRealty) // Объект незавершенного строительства
            {
            }
            if (st_type == (int)reqStatementGKUType.ObjectRealtyBuilding) // Единый недвижимый комплекс
            {
            }
            if (st_type == (int)reqStatementGKUType.Ounc) // улучшение, не являющееся объектом недвижимости
            {
            }
            if (st_type == (int)reqStatementGKUType.Gel_Num) // земельный участок, условный номер
            {
            }
            if (st_type == (int)reqStatementGKUType.Gel_Cadnum) // земельный участок, кадастровый номер
            {
            }
            if (st_type == (int)reqStatementGKUType.BreathEstate) // воздушное пространство над земельным участком
            {
            }
            CheckData();
        }
        #endregion

        //
        // Тип заявления
        //
        #region StatementType
        private void ucStatementType_TextSprChangedEvent(object sender, long id, string text)
        {
            // Opens the dictionary picker with the current id preselected and one column, headed
            // "Тип заявления", bound to "docname".
            frmSprGrid frm = new frmSprGrid();
            frm.InitData(new dictStatementType() as recArray, id, new string[] { "Тип заявления" }, new string[] { "docname" });

            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucStatementType.ucTextValue = frm.Current.Value[0];
                ucStatementType.ucValue = frm.Current.Id;
                // ChangeStatementType already revalidates, so the CheckData call below runs
                // validation a second time.
                ChangeStatementType(ucStatementType.ucValue);

                CheckData();
            }
        }
        #endregion

        //
        // Способ получения сведений
        //
        #region Delivery
        private void ucDelivery_TextSprChangedEvent(object sender, long id, string text)
        {
            // The delivery form is created for the current statement type and edits a copy given
            // by InitData; on OK the result replaces the request's DeliveryItem.
            frmEditDelivery frm = new frmEditDelivery((reqStatementType)ucStatementType.ucValue);
            frm.InitData(_request.Statement.DeliveryItem);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _request.Statement.DeliveryItem = frm.Delivery;
                // The change is written immediately, using the stored NumberRegFolder rather than
                // the unsaved text in ucNumberRegFolder.
                _request.Statement.StatementUpdate((reqStatementType)ucStatementType.ucValue, (reqStatementGKUType)ucStatementGKU.ucValue,
                                _request.Statement.NumberRegFolder, _request.Statement.DeliveryItem);
                ucDelivery.ucTextValue = _request.Statement.DeliveryItem.ToString();
            }
        }

        /// <summary>
        /// Shared by several fields; a text change only triggers revalidation.
        /// </summary>
        private void ucText3_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData();
        }
        #endregion

        //
        // Save
        //
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writes the recipient name and the "region|KLADR|OKATO" string built by
            // GetCodeLocation.
            _request.Title.TitleUpdate(ucRecipientName.ucTextValue, GetCodeLocation());

            // The folder number comes from the text box here, while the delivery comes from
            // _request because its handlers have already stored it.
            _request.Statement.StatementUpdate((reqStatementType)ucStatementType.ucValue, (reqStatementGKUType)ucStatementGKU.ucValue,
                            ucNumberRegFolder.ucTextValue, _request.Statement.DeliveryItem);
            bool bl = CheckData();
            // After saving, Save is disabled until the next edit, as at load time.
            btnSave.Enabled = false;
            OnCheckedEvent(bl, btnSave.Enabled);
        }

        //
        // Код местонахождения
        //
        #region Codes Location
        private void ucDelivery_TextSprClearEvent(object sender)
        {
            // Clearing the delivery does not leave it empty: it resets both directions to the
            // public values and persists them at once.
            _request.Statement.DeliveryItem.DeliveryIn = reqDeliveryTypeIn.IN_PUBLIC;
            _request.Statement.DeliveryItem.DeliveryOut = reqDeliveryTypeOut.OUT_PUBLIC;
            _request.Statement.StatementUpdate((reqStatementType)ucStatementType.ucValue, (reqStatementGKUType)ucStatementGKU.ucValue,
                                _request.Statement.NumberRegFolder, _request.Statement.DeliveryItem);
            ucDelivery.ucTextValue = _request.Statement.DeliveryItem.ToString();
        }

        //
        // Код учетного действия заявления
        //
        private void ucStatementGKU_TextSprChangedEvent(object sender, long id, string text)
        {
            // Same picker pattern as the statement type, over the accounting type dictionary.
            frmSprGrid frm = new frmSprGrid();
            frm.InitData(new dictStatementGKUType() as recArray, id, new string[] { "Тип учета" }, new string[] { "docname" });

            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucStatementGKU.ucTextValue = frm.Current.Value[0];
                ucStatementGKU.ucValue = frm.Current.Id;
                ChangeStatementGKUType(ucStatementGKU.ucValue);

                CheckData();
            }
        }
        private void ucStatementGKUObject_TextSprChangedEvent(object sender, long id, string text)
        {
            // Which object editor opens depends on the statement type and, for object creation, on
            // the accounting type; for any other statement type no editor opens and only
            // revalidation runs.
            if (ucStatementType.ucValue == (int)reqStatementType.CreateObject)  // 1 - 'Создание объекта недвижимости';
            {
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.ObjectRealty)  // 1 - Объект незавершенного строительства
                {
                    // Unfinished construction is the one branch that opens the object list, where
                    // several objects can be kept for the request.
                    frmListObj frm = new frmListObj();
                    frm.InitData(_request.Title.Id_Request, id, true);
                    frm.ShowDialog();

                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.ObjectRealtyBuilding)  // 2 - Единый недвижимый комплекс
                {
                    reqObjectItem obj = null;
                    // Keeps at most one object: every item from index 1 on is deleted, for example
                    // three stored objects become one, then the list is reread.
                    reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i].ObjectDelete();
                    }
                    row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    // With exactly one object left it is passed to the editor; with none, obj
                    // stays null and the editor receives no existing object.
                    if (row.Length == 1)
                        obj = row[0];


                    frmEditObj frm = new frmEditObj();
                    frm.InitData(obj, _request.Title.Id_Request);
                    frm.ShowDialog();

                    // The summary is reread from storage whatever the dialog returned, since the
                    // editor may have saved or deleted objects.
                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
                // This accounting type and the following land and airspace ones use the same
                // editor, told which type it is handling.
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.Ounc)  // 3 - улучшение, не являющееся объектом недвижимости
                {
                    reqObjectItem obj = null;
                    reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i].ObjectDelete();
                    }
                    row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    if (row.Length == 1)
                        obj = row[0];


                    frmEditObj1 frm = new frmEditObj1();
                    frm.InitData(obj, _request.Title.Id_Request, (reqStatementGKUType)reqStatementGKUType.Ounc);
                    frm.ShowDialog();

                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.Gel_Num)  // 4 - земельный участок, условный номер
                {
                    reqObjectItem obj = null;
                    reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i].ObjectDelete();
                    }
                    row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    if (row.Length == 1)
                        obj = row[0];


                    frmEditObj1 frm = new frmEditObj1();
                    frm.InitData(obj, _request.Title.Id_Request, (reqStatementGKUType)reqStatementGKUType.Gel_Num);
                    frm.ShowDialog();

                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.Gel_Cadnum)  // 5 - земельный участок, кадастровый номер
                {
                    reqObjectItem obj = null;
                    reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i].ObjectDelete();
                    }
                    row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    if (row.Length == 1)
                        obj = row[0];


                    frmEditObj1 frm = new frmEditObj1();
                    frm.InitData(obj, _request.Title.Id_Request, (reqStatementGKUType)reqStatementGKUType.Gel_Cadnum);
                    frm.ShowDialog();

                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
                if (ucStatementGKU.ucValue == (int)reqStatementGKUType.BreathEstate)  // 6 - воздушное пространство над земельным участком
                {
                    reqObjectItem obj = null;
                    reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    for (int i = 1; i < row.Length; i++)
                    {
                        row[i].ObjectDelete();
                    }
                    row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                    if (row.Length == 1)
                        obj = row[0];


                    frmEditObj1 frm = new frmEditObj1();
                    frm.InitData(obj, _request.Title.Id_Request, (reqStatementGKUType)reqStatementGKUType.BreathEstate);
                    frm.ShowDialog();

                    TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                    ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                    ucStatementGKUObject.ucValue = objectResult.IdResult;
                }
            }
            // For a change statement the accounting type is ignored: objects are trimmed to one
            // and edited with frmEditObj2.
            if (ucStatementType.ucValue == (int)reqStatementType.ChangeObject) // 2 - 'Изменение объекта недвижимости';
            {
                reqObjectItem obj = null;
                reqObjectItem[] row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                for (int i = 1; i < row.Length; i++)
                {
                    row[i].ObjectDelete();
                }
                row = reqObjectItem.ObjectGetItems(_request.Title.Id_Request);
                if (row.Length == 1)
                    obj = row[0];


                frmEditObj2 frm = new frmEditObj2();
                frm.InitData(obj, _request.Title.Id_Request);
                frm.ShowDialog();

                TResultType objectResult = reqObjectItem.GetOut(_request.Title.Id_Request);
                ucStatementGKUObject.ucTextValue = objectResult.TextResult;
                ucStatementGKUObject.ucValue = objectResult.IdResult;
            }

            CheckData();
        }

        /// <summary>
        /// Clearing the region also empties the KLADR and OKATO codes, since they were filled from
        /// the chosen region.
        /// </summary>
        private void ucRegion_TextSprClearEvent(object sender)
        {
            ucCode_OKATO.ucTextValue = string.Empty;
            ucCode_KLADR.ucTextValue = string.Empty;

            CheckData();
        }

        private void ucRegion_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            // Region records come from the KLADR connection; only the first '|'-separated segment
            // of the incoming code is used to preselect.
            frm.InitData(MSSQLConnections.KLADR.FillRegionRec(), code.Split('|')[0], "Субъект", "docname");

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only a different region updates the fields; reselecting the same one keeps any
                // KLADR and OKATO values already present.
                string k = ucRegion.ucCODE.Split('|')[0];
                if (k != frm.Current.Code)
                {
                    itKLADRItem item = frm.Current.Object as itKLADRItem;
                    // The stored code is rebuilt from the chosen item's code, KLADR, name and
                    // short name, and its OKATO and KLADR fill the two read-only fields.
                    ucRegion.ucCODE = new strLocationItem(item.Code, item.KLADR, item.Name, item.Short).GetCode(); ucRegion.ucTextValue = item.Name;
                    ucCode_OKATO.ucTextValue = item.OKATO;
                    ucCode_KLADR.ucTextValue = item.KLADR;

                    CheckData();
                }
            }
        }
        #endregion
    }
}
