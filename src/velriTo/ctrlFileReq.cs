/*
 * Edits the header details of one case record (`ALLFileInfoItem`) and acts as a property page for
 * its host. The host calls RefreshPage, and FillReqDB then lays out the fields for the record's
 * `flType` and loads values and grid rows. Every edit goes through CheckData, which sets the
 * enabled state of Save and Cancel and the changed flag. Grid additions and removals wait in
 * per-grid lists until SaveData. SaveData writes the record first, then flushes the lists and the
 * map-transfer info, then calls RefreshControlMode. RefreshControlMode turns the check-out state
 * from `GetControlsAccessibility` into read-only and enabled flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using kiCommonType;
using alvaVel;
using xmlControl;
using System.IO;

namespace velriTo
{
    public partial class ctrlFileReq : UserControl, IALLPropPage<ALLFileInfoItem>, IALLDataChange
    {
        #region  Приватные переменные
        /// <summary>
        /// One dialog instance is created in SetupFileSredIzm and reused for every add and edit in
        /// the measuring-instruments grid. Its Executor property carries the item in and out.
        /// </summary>
        _dlgSredIzmSelect dlgEditSredIzm;
        /// <summary>
        /// Set from CheckData and cleared by SaveData and CancelDataChange. IsDataChanged reports
        /// it to the host.
        /// </summary>
        bool bDataChanged;
        /// <summary>
        /// Stays null until the first RefreshPage. CheckData and most handlers dereference it, so
        /// they must not run before a page refresh.
        /// </summary>
        ALLFileInfoItem curZUDFile;

        /// <summary>
        /// Pending grid changes are kept in these lists until SaveData writes them or the page is
        /// reloaded.
        /// </summary>
        List<ALLSredIzmInfoItem> listSredIzmDel;
        List<ALLSredIzmInfoItem> listSredIzmAddEdit;

        /// <summary>
        /// Pending link changes for the extra-customers grid (`pgDostupZu`). They are created in
        /// SetupZakazchik and flushed by UpdateZakazchik.
        /// </summary>
        List<ALLLinkFileSubject> listSubjectDel;
        List<ALLLinkFileSubject> listSubjectAdd;
        /// <summary>
        /// Pending approver links for the approval grid (`pgSoglasovanie`). They are created in
        /// SetupSoglasovanie and flushed by UpdateSoglasovanie.
        /// </summary>
        List<ALLLinkKartaSubject> listSubjectKartaDel;
        List<ALLLinkKartaSubject> listSubjectKartaAdd;

        /// <summary>
        /// Both lookups are rebuilt on every FillReqDB. `dictTarget` depends on the record's
        /// `flType`, so the work-type picker always lists codes for the current type.
        /// </summary>
        xmlType.dictVidObject dictVid;
        dictTargetZUCode dictTarget;
        #endregion

        #region Конструктор
        public ctrlFileReq()
        {
            // Designer setup must come first, because the Setup methods below read grid heights
            // and configure grids created there.
            InitializeComponent();
            Dock = DockStyle.Fill;
            AutoScroll=false;
            

            bDataChanged = false;
            curZUDFile = null;

            // Создание объекта PropGrid для Документов ZUD
            SetupFileSredIzm();
            // The Setup calls create the pending-change lists that FillReqDB clears. RefreshPage
            // would throw if any of them were skipped.
            SetupZakazchik();
            SetupSoglasovanie();

        }
        #endregion

        #region приватные процедуры
        /// <summary>
        /// Combines the `GetOK` checks of the fields that matter for the current type. `&amp;` is
        /// used rather than `&amp;&amp;`, so every `GetOK` and `CheckNum` call runs even after one
        /// fails. For a Karta record the common fields, the inspector, power-of-attorney, directory
        /// and work-type fields and the three registration fields are all checked. For a Project
        /// record the cadastral number, object kind, conclusion and end-of-existence fields replace
        /// the four fields of the other branch.
        /// </summary>
        private void CheckData(bool bChanged)
        {
            bool test = ucNum.GetOK() & ucName.GetOK();
            // The case number is also checked through the record's own `CheckNum`, which is given
            // the text and the label of `ucNum`.
            test = test & curZUDFile.CheckNum(ucNum.ucTextValue, ucNum.lbText);
            test = test & ucCustomer.GetOK();
            test = test & ucContractor.GetOK() & ucEndDate.GetOK()&ucDateDog.GetOK()&ucNumDog.GetOK();
            if (curZUDFile.flType != ALLFileType.Project)
            {
                // These four fields are checked for every non-Project type, including types where
                // FillReqDB hides the inspector and power of attorney.
                test = test & ucInspector.GetOK() & ucDov.GetOK() & ucDir.GetOK() & ucTarget.GetOK();
            }
            else
                test = test & ucActKN.GetOK() &ucActVidObject.GetOK()&ucActZak.GetOK()&ucDeadObject.GetOK();

            if (curZUDFile.flType == ALLFileType.Karta)
            {
                test = test & ucNumberReg.GetOK() & ucNameArchive.GetOK() & ucDateReg.GetOK();
            }
            // Save is enabled only when every check passes. Cancel and the changed flag follow the
            // argument instead: CheckData(false) after a load clears them, and CheckData(true)
            // after an edit sets them.
            btnFileSave.Enabled = test;
            bDataChanged = btnFileCancel.Enabled = bChanged;
        }
        #endregion

        #region Обработчики событий

        #region Реализация интерфейса IALLPropPage
        /// <summary>
        /// Lets the host read which record the page shows. It returns null before the first
        /// RefreshPage.
        /// </summary>
        ALLFileInfoItem IALLPropPage<ALLFileInfoItem>.CurZUDObject
        {
            get
            {
                return curZUDFile;
            }
        }

        /// <summary>
        /// The `tag` argument is not used. The record is stored first, because FillReqDB and
        /// RefreshControlMode both read `curZUDFile`.
        /// </summary>
        void IALLPropPage<ALLFileInfoItem>.RefreshPage(ALLFileInfoItem fii, object tag)
        {
            curZUDFile = fii;
            FillReqDB();
            RefreshControlMode();
        }
        #endregion

        #region Реализация интерфейса IALLDataChange
        bool IALLDataChange.IsDataChanged()
        {
            return bDataChanged;
        }

        bool IALLDataChange.IsDataComplete()
        {
            // After a load FillReqDB forces Save off, so the page reports itself incomplete until
            // some edit calls CheckData(true) with all checks passing.
            return btnFileSave.Enabled;
        }

        bool IALLDataChange.SaveData()
        {
            bool bNew;
            // `bNew` is read before Save and is not used afterwards.
            bNew = curZUDFile.New;

            string target = ucTarget.ucCODE;
            // Project records store the EGRN-rights checkbox in the work-type slot as "check" or
            // "nocheck". FillReqDB reads it back by comparing `flTargetCode` with "check".
            if (curZUDFile.flType == ALLFileType.Project) target = cbCheckPravo.Checked ? "check" : "nocheck";

            string directory = ucDir.ucTextValue;
            // For Project records the directory slot of Save carries the end-of-existence text
            // instead of the map directory.
            if (curZUDFile.flType == ALLFileType.Project) directory = ucDeadObject.ucTextValue;
            // The child lists are flushed only if the record itself saves. On failure nothing else
            // is written, the flags keep their values and the pending queues stay for the next
            // attempt.
            if (curZUDFile.Save(ucNum.ucTextValue,
                                           ucName.ucTextValue,
                                           ucCustomer.ucValue,
                                           ucInspector.ucValue,
                                           ucContractor.ucValue,
                                           directory,
                                           ucDov.ucValue,
                                           ucEndDate.ucDateValue,
                                           target,
                                           ucActZak.ucTextValue,
                                           ucActKN.ucTextValue,
                                           ucActVidObject.ucCODE,
                                           ucDateDog.ucDateValue,
                                           ucNumDog.ucTextValue))
            {
                // Each Update method returns nothing, so SaveData returns true even if some queued
                // link fails to save. Items that fail stay in their lists.
                UpdateSredIzms();
                UpdateZakazchik();
                UpdateSoglasovanie();

                // Runs for every record type, not only Karta. It updates or creates the
                // registration-info link from the three registration fields.
                UpdateInformation();
                // Runs after saving because access depends on `curZUDFile.New` and the check-out
                // state. For example, the power-of-attorney field becomes editable only once the
                // record is no longer new.
                RefreshControlMode();

                // This clears both buttons and the flag directly rather than through CheckData, so
                // Save stays off until the next edit.
                bDataChanged = btnFileCancel.Enabled = btnFileSave.Enabled = false;
                return true;
            }
            else
                return false;
        }

        void IALLDataChange.CancelDataChange()
        {
            // Only the flag is cleared. Controls and pending lists keep their edits until the next
            // FillReqDB.
            bDataChanged = false;
        }

        string IALLDataChange.GetDataPageName()
        {
            // Gives the host a caption for prompts. For example, a record named "План" numbered
            // "12" gives `реквизитов дела "План" №12`.
            return "реквизитов дела \"" + curZUDFile.flName + "\" №" + curZUDFile.flNum;
        }
        #endregion

        /// <summary>
        /// Reloads the whole page from `curZUDFile`. It empties the grids and queues, so any
        /// unsaved grid edits are dropped. The Cancel button relies on this.
        /// </summary>
        void FillReqDB()
        {
            pgFileSredIzm.ClearProp();
            pgDostupZu.ClearProp();
            pgSoglasovanie.ClearProp();
            // The queues are cleared together with the grids so that no pending item can refer to
            // a row that is no longer shown.
            listSubjectAdd.Clear(); listSubjectDel.Clear(); listSubjectKartaAdd.Clear(); listSubjectKartaDel.Clear(); listSredIzmAddEdit.Clear(); listSredIzmDel.Clear();

            ucName.ucTextValue = curZUDFile.flName;
            dictTarget = new dictTargetZUCode(curZUDFile.flType);
            dictVid = new xmlType.dictVidObject();
            // These `ucActKN` settings are reset on every load because the Schet branch relabels
            // the field as a territory, makes it nullable and narrows the label. Without the reset
            // those settings would carry over to the next record.
            ucActKN.ucDataType = euDataType.dtText;
            ucActKN.ucNullable = false;
            ucActKN.ucWidthLabel = 110;
            // Which block gets `DockStyle.Fill` and takes the remaining height depends on the
            // type. Project gives it to the conclusion memo, Karta to the map-transfer panel, and
            // Schet and all other types to the measuring-instruments grid. The other blocks are
            // hidden and undocked.
            if (curZUDFile.flType == ALLFileType.Project)
            {
                panReq6.Visible = false;
                panReq6.Dock = DockStyle.None;

                ucDir.Visible = false;
                ucTarget.Visible = false;
                ucInspector.Visible = false;
                ucDov.Visible = false;

                plKarta.Visible = false;
                plKarta.Dock = DockStyle.None;

                ucActKN.ucTextLabel = "Кадастровый номер";
                ucActKN.Visible = true;
                ucActKN.ToolTipActive(true);

                plCheckPravo.Visible = true;

                ucActVidObject.Visible = true;
                ucActZak.Visible = true;
                ucActZak.Dock = DockStyle.Fill;

            }else if (curZUDFile.flType == ALLFileType.Karta)
            {
                ucActKN.Visible = false;
                plCheckPravo.Visible = false;

                ucActVidObject.Visible = false;
                ucActZak.Visible = false;
                ucActZak.Dock = DockStyle.None;

                panReq6.Visible = false;
                panReq6.Dock = DockStyle.None;

                ucDir.Visible = true;
                ucTarget.Visible = true;
                ucInspector.Visible = true;
                ucDov.Visible = true;

                plKarta.Visible = true;
                plKarta.Dock = DockStyle.Fill;
            }else if (curZUDFile.flType == ALLFileType.Schet)
            {
                ucActKN.ucTextLabel = "Территория";
                ucActKN.ucDataType = euDataType.dtText;
                ucActKN.ucNullable = true;
                ucActKN.ucWidthLabel = 90;
                ucActKN.Visible = true;
                ucActKN.ToolTipActive(false);

                plCheckPravo.Visible = false;

                ucActVidObject.Visible = false;
                ucActZak.Visible = false;
                ucActZak.Dock = DockStyle.None;

                plKarta.Visible = false;
                plKarta.Dock = DockStyle.None;

                panReq6.Visible = true;
                panReq6.Dock = DockStyle.Fill;

                ucDir.Visible = true;
                ucTarget.Visible = true;
                ucInspector.Visible = true;
                ucDov.Visible = true;
            }
            else {
                ucActKN.Visible = false;
                plCheckPravo.Visible = false;

                ucActVidObject.Visible = false;
                ucActZak.Visible = false;
                ucActZak.Dock = DockStyle.None;

                plKarta.Visible = false;
                plKarta.Dock = DockStyle.None;

                panReq6.Visible = true;
                panReq6.Dock = DockStyle.Fill;

                ucDir.Visible = true;
                ucTarget.Visible = true;
                ucInspector.Visible = true;
                ucDov.Visible = true;

            }
            // For these five types the representative and power-of-attorney fields are hidden
            // after the type branch has shown them. CheckData still validates them, because these
            // types are not Project.
            if (curZUDFile.flType == ALLFileType.Electro || curZUDFile.flType == ALLFileType.Raster
                || curZUDFile.flType == ALLFileType.Atribut || curZUDFile.flType == ALLFileType.Shape ||
                curZUDFile.flType == ALLFileType.Agent)
            {
                ucInspector.Visible = false;
                ucDov.Visible = false;
            }


            // A new record starts empty. The map directory gets the default from
            // `GetMapDirDefault`, and the contractor text shows the logged-in user's name while
            // its `ucValue` stays -1.
            if (curZUDFile.New)
            { // новый объект
                ucNum.ucTextValue = ucName.ucTextValue = ucCustomer.ucTextValue = ucInspector.ucTextValue = ucDov.ucTextValue = ucContractor.ucTextValue = string.Empty;

                ucTarget.ucTextValue = string.Empty;
                ucTarget.ucCODE = string.Empty;
                ucDir.ucTextValue = ALLFileInfoItem.GetMapDirDefault();
                ucDeadObject.ucTextValue = string.Empty;

                // -1 marks "no subject selected" in all four lookup fields. The same value is used
                // in the designer defaults.
                ucCustomer.ucValue = ucInspector.ucValue = ucDov.ucValue = ucContractor.ucValue = -1;
                // `DateTime.MinValue` is the empty date here. `ucDov_TextSprChangedEvent` also
                // treats `MinValue` as "no date" when it builds the document caption.
                ucEndDate.ucDateValue = DateTime.MinValue;

                ucActZak.ucTextValue = string.Empty;
                ucActKN.ucTextValue = string.Empty;
                 cbCheckPravo.Checked=false;
                ucActVidObject.ucTextValue = string.Empty;
                ucActVidObject.ucCODE = string.Empty;
                ucDateDog.ucDateValue = DateTime.MinValue;
                ucNumDog.ucTextValue = string.Empty;
                ucContractor.ucTextValue = MSSQLConnections.LoggedUser.FullName ;
            }
            else
            {
                ucNum.ucTextValue = curZUDFile.flNum;
                ucName.ucTextValue = curZUDFile.flName;
                ucDir.ucTextValue = curZUDFile.flDir;
                ucDeadObject.ucTextValue = curZUDFile.flDead;
                ucDateDog.ucDateValue = curZUDFile.flDateDog;
                ucNumDog.ucTextValue = curZUDFile.flNumDog;
                ucCustomer.ucTextValue = itSubjectItem.GetSubjectName(curZUDFile.flCustomerId);
                ucInspector.ucTextValue = itSubjectItem.GetSubjectName(curZUDFile.flAgentCustomerId); 
                // The loop leaves `contid` at the `SubjectId` of the last contractor link. For
                // example, links with subjects 5 and then 9 show subject 9. With no links the
                // logged-in user's name is shown.
                long contid = -1;
                ALLLinkKartaIsp[] lst = ALLLinkKartaIsp.GetList(curZUDFile);
                bool bNull = lst.Length == 0;
                foreach (ALLLinkKartaIsp li in lst)
                {
                    contid = li.SubjectId;
                }
                if (bNull)
                {
                    ucContractor.ucTextValue = MSSQLConnections.LoggedUser.FullName;
                }
                else
                {
                    ucContractor.ucTextValue = itSubjectItem.GetSubjectName(contid);
                }
                ucDov.ucTextValue = ALLDocInfoItem.GetDocName(curZUDFile, curZUDFile.flDovId);
                ucTarget.ucTextValue = dictTarget.GetValueByCode(curZUDFile.flTargetCode);
                ucTarget.ucCODE = curZUDFile.flTargetCode;

                // The numeric contractor id comes from the record's own field, independent of the
                // display text chosen from the links above.
                ucContractor.ucValue = curZUDFile.flContractorId;
                ucCustomer.ucValue = curZUDFile.flCustomerId;
                ucInspector.ucValue = curZUDFile.flAgentCustomerId;
                ucDov.ucValue = curZUDFile.flDovId;
                ucEndDate.ucDateValue = curZUDFile.flDateEnd;

                ucActZak.ucTextValue = curZUDFile.flActZak;
                ucActKN.ucTextValue = curZUDFile.flActKn;
                ucActVidObject.ucTextValue = dictVid.GetValueByCode(curZUDFile.flActVid);
                ucActVidObject.ucCODE = curZUDFile.flActVid;
                // This is the reverse of the mapping in SaveData. Any stored code other than
                // "check" leaves the box unchecked.
                cbCheckPravo.Checked = curZUDFile.flTargetCode == "check";
                // The three grids are loaded only for saved records. A new record keeps the empty
                // grids from the top of this method.
                FillSoglasovanie();

                FillZakazchik();
                FillSredIzms();

                
            }
            // Registration info is loaded for every type and for new records too. CheckData(false)
            // then resets the changed state. Save is forced off afterwards, because CheckData may
            // have enabled it.
            FillInformation();
            CheckData(false);
            btnFileSave.Enabled = false;
        }

        #region Информация о кате
        /// <summary>
        /// Every existing registration-info link gets the same three values. A new link is created
        /// only when none exist or `GetList` returned null, so repeated saves keep reusing the
        /// first link once it exists.
        /// </summary>
        private void UpdateInformation()
        {
            ALLLinkInformationKarta[] lst = ALLLinkInformationKarta.GetList(curZUDFile);
            bool bUpdate = false;
            if (lst != null)
            {
                foreach (ALLLinkInformationKarta LLI in lst)
                {
                    LLI.SetValue(ucNumberReg.ucTextValue, ucDateReg.ucDateValue, ucNameArchive.ucTextValue);
                    LLI.Save();
                    bUpdate = true;
                }
            }

            if (!bUpdate)
            {
                ALLLinkInformationKarta LL1 = new ALLLinkInformationKarta(curZUDFile, ucNumberReg.ucTextValue, ucDateReg.ucDateValue, ucNameArchive.ucTextValue);
                LL1.Save();
            }
        }

        /// <summary>
        /// The fields are blanked first so a record without info does not show the previous
        /// record's values. With several links, the last one wins.
        /// </summary>
        private void FillInformation()
        {
            
            ucNumberReg.ucTextValue = string.Empty;
            ucDateReg.ucDateValue = DateTime.MinValue;
            ucNameArchive.ucTextValue = string.Empty;

            ALLLinkInformationKarta[] lstinfo = ALLLinkInformationKarta.GetList(curZUDFile);
            if (lstinfo != null)
            {
                foreach (ALLLinkInformationKarta kas in lstinfo)
                {
                    ucNumberReg.ucTextValue = kas.NumberReg;
                    ucDateReg.ucDateValue = kas.DateReg;
                    ucNameArchive.ucTextValue = kas.NameArchive;
                    
                }
            }
        }
        #endregion

        #region Согласование

        #region PropGrid
        /// <summary>
        /// The minimum height is fixed at the designer height, so docking cannot collapse the grid
        /// below its initial rows.
        /// </summary>
        void SetupSoglasovanie()
        {
            listSubjectKartaAdd = new List<ALLLinkKartaSubject>();
            listSubjectKartaDel = new List<ALLLinkKartaSubject>();
            pgSoglasovanie.MinimumSize = new System.Drawing.Size(0, pgSoglasovanie.Height);

            pgSoglasovanie.SetupHeader(new string[] { "Наименование организации", "Дата согл." }, new int[] { -100, 120 }, -1, true);
            pgSoglasovanie.EnableFunctions(true, false);
            pgSoglasovanie.MultiSelect = false;
        }

        /// <summary>
        /// `e.Tag` is the row's link object. For AddRow it is not used, and new rows get a freshly
        /// built link as their tag.
        /// </summary>
        private void pgSoglasovanie_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLLinkKartaSubject edii = (ALLLinkKartaSubject)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.AddRow:
                    {
                        _frmEditSubjectSoglas dlg = new _frmEditSubjectSoglas();

                        
                        // -1 and `MinValue` open the dialog with no subject and no date selected.
                        dlg.InitData(-1, DateTime.MinValue,null);
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            // The new link is only queued and shown. It reaches the database in
                            // UpdateSoglasovanie during SaveData.
                            ALLLinkKartaSubject new_edii = new ALLLinkKartaSubject(curZUDFile,  dlg.SubjectId, dlg.DateCoord);
                            listSubjectKartaAdd.Add(new_edii);
                            pgSoglasovanie.AddRow(-1, GetSoglasovanieVisProp(new_edii), new_edii);
                            CheckData(true);
                        }
                        
                    } break;
                case ZUDPropActions.EditRow:
                    {
                        if (edii != null)
                        {
                            _frmEditSubjectSoglas dlg = new _frmEditSubjectSoglas();

                            
                            dlg.InitData(edii.SubjectId, edii.DateCoord,edii);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // A new object keeps the old Id and file. A queued entry with the
                                // same Id is replaced, otherwise the edit is appended. For
                                // example, a stored link edited twice is appended on the first
                                // edit and replaced in place on the second, so it is saved once.
                                edii = new ALLLinkKartaSubject(edii.Id,edii.File, dlg.SubjectId, dlg.DateCoord);
                                bool bChanged = false;
                                for (int i = 0; i < listSubjectKartaAdd.Count; i++)
                                {
                                    if (listSubjectKartaAdd[i].Id == edii.Id)
                                    {
                                        bChanged = true;
                                        listSubjectKartaAdd[i] = edii;
                                    }
                                }
                                if (!bChanged)
                                    listSubjectKartaAdd.Add(edii);
                                // SetRowOLD stores the new object as the row tag. A later delete
                                // then finds it in listSubjectKartaAdd by reference, drops it
                                // from the queue and queues the stored link for Del.
                                pgSoglasovanie.SetRowOLD(e.Row, GetSoglasovanieVisProp(edii), edii);
                                CheckData(true);
                            }
                        }
                    } break;
                case ZUDPropActions.DelRow:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить согласователя " + edii.Subject.ToString() + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A link that is still only pending addition is just removed from the
                            // queue. A link already in the database, edited or not, is queued for
                            // Del at save time.
                            listSubjectKartaAdd.Remove(edii);
                            if (!edii.New)
                                listSubjectKartaDel.Add(edii);

                            pgSoglasovanie.RemRow(e.Row);
                            CheckData(true);
                        }
                    } break;
            }
        }

        /// <summary>
        /// Builds the two visible cells: the subject's text and the approval date formatted by
        /// `NullConvertorMS.DTtoSTR`.
        /// </summary>
        public object[] GetSoglasovanieVisProp(ALLLinkKartaSubject eii)
        {
            return new object[] {
                            eii.Subject.ToString(),
                            NullConvertorMS.DTtoSTR(eii.DateCoord)
                        };
        }
        #endregion

        #region Управление данными

        /// <summary>
        /// Deletions run before additions. Each successful item is removed from the front of its
        /// queue. A failed delete stops the deletions but still lets the additions run. A failed
        /// save stops the additions and leaves that item and the rest queued.
        /// </summary>
        private void UpdateSoglasovanie()
        {

            while (listSubjectKartaDel.Count > 0)
            {
                if (listSubjectKartaDel[0].Del())
                    listSubjectKartaDel.RemoveAt(0);
                else
                    break;
            }
            while (listSubjectKartaAdd.Count > 0)
            {
                if (listSubjectKartaAdd[0].Save())
                    listSubjectKartaAdd.RemoveAt(0);
                else return;
            }
        }

        /// <summary>
        /// Stored approvals become rows whose tag is the stored link. Their New flag is then false,
        /// so deleting one queues a database delete.
        /// </summary>
        private void FillSoglasovanie()
        {
            ALLLinkKartaSubject[] ExecList = ALLLinkKartaSubject.GetList(curZUDFile);
            if (ExecList != null)
            {
                foreach (ALLLinkKartaSubject ei in ExecList)
                    pgSoglasovanie.AddRow(-1, GetSoglasovanieVisProp(ei), ei);
            }
        }
        #endregion

        #endregion

        #region Заказчик
        #region PropGrid

        /// <summary>
        /// Unlike the other two grids, this one gets `EnableFunctions(false, false)`. Its event
        /// handler has no EditRow case, so rows can only be added or removed.
        /// </summary>
        void SetupZakazchik()
        {
            listSubjectAdd = new List<ALLLinkFileSubject>();
            listSubjectDel = new List<ALLLinkFileSubject>();
            
            pgDostupZu.MinimumSize = new System.Drawing.Size(0, pgDostupZu.Height);

            pgDostupZu.SetupHeader(new string[] { "Дополнительный список заказчиков" }, new int[] { -100 }, -1, true);
            pgDostupZu.EnableFunctions(false, false);
            pgDostupZu.MultiSelect = false;
        }

        private void pgDostupZu_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLLinkFileSubject edii = (ALLLinkFileSubject)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.AddRow:
                    {
                        // `int.MinValue` clears the previous selection of the shared subject
                        // dialog. Type 7 is the same subject type the customer field uses.
                        RegDialogs.SelSubj.SubjId = int.MinValue;
                        RegDialogs.SelSubj.SubjType = 7;
                        if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
                        {
                            ALLLinkFileSubject new_edii = new ALLLinkFileSubject(curZUDFile, RegDialogs.SelSubj.SubjId);
                            listSubjectAdd.Add(new_edii);
                            pgDostupZu.AddRow(-1, GetZakazchikVisProp(new_edii), new_edii);
                            CheckData(true);
                        }

                    } break;
                case ZUDPropActions.DelRow:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить заказчика " + edii.Subject.ToString() + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A row added in this session is only dropped from the add queue. Any
                            // other row is queued for deletion at save time.
                            if (listSubjectAdd.Contains(edii))
                                listSubjectAdd.Remove(edii);
                            else
                                listSubjectDel.Add(edii);

                            pgDostupZu.RemRow(e.Row);
                            CheckData(true);
                        }
                    } break;
            }
        }

        public object[] GetZakazchikVisProp(ALLLinkFileSubject eii)
        {
            return new object[] { eii.Subject.ToString() };
        }
        #endregion

        #region Управление данными

        /// <summary>
        /// Follows the same delete-then-add order and the same stop rules as UpdateSoglasovanie.
        /// </summary>
        private void UpdateZakazchik()
        {

            while (listSubjectDel.Count > 0)
            {
                if (listSubjectDel[0].Del())
                    listSubjectDel.RemoveAt(0);
                else
                    break;
            }
            while (listSubjectAdd.Count > 0)
            {
                if (listSubjectAdd[0].Save())
                    listSubjectAdd.RemoveAt(0);
                else return;
            }
        }

        /// <summary>
        /// Rows are tagged with the stored links, so the delete handler's `Contains` check
        /// separates them from links queued in this session.
        /// </summary>
        private void FillZakazchik()
        {
            ALLLinkFileSubject[] ExecList = ALLLinkFileSubject.GetList(curZUDFile);
            if (ExecList != null)
            {
                foreach (ALLLinkFileSubject ei in ExecList)
                    pgDostupZu.AddRow(-1, GetZakazchikVisProp(ei), ei);
            }
        }
        #endregion
        #endregion

        #region СредстваИзм
        #region PropGrid
        /// <summary>
        /// The column headers name the instrument, its approval details and its verification
        /// certificate. The shared edit dialog is created once here.
        /// </summary>
        void SetupFileSredIzm()
        {
            listSredIzmAddEdit = new List<ALLSredIzmInfoItem>();
            listSredIzmDel = new List<ALLSredIzmInfoItem>();

            dlgEditSredIzm = new _dlgSredIzmSelect();
            pgFileSredIzm.MinimumSize = new System.Drawing.Size(0, pgFileSredIzm.Height);

            pgFileSredIzm.SetupHeader(new string[] { "Наименование", "Сведения об утверждении", "Свидетельство о поверке" }, new int[] { -50, -25, -25 }, -1, true);
            pgFileSredIzm.EnableFunctions(true, false);
            pgFileSredIzm.MultiSelect = false;
        }

        private void pgFileSredIzm_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLSredIzmInfoItem edii = (ALLSredIzmInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.AddRow:
                    {
                        // A null Executor opens the dialog for a new item. After OK the dialog's
                        // Executor holds the created item, which is queued and used as the row
                        // tag.
                        dlgEditSredIzm.File = curZUDFile;
                        dlgEditSredIzm.Executor = null;
                        if (dlgEditSredIzm.ShowDialog() == DialogResult.OK)
                        {
                            listSredIzmAddEdit.Add(dlgEditSredIzm.Executor);
                            pgFileSredIzm.AddRow(-1, GetSredIzmVisProp(dlgEditSredIzm.Executor), dlgEditSredIzm.Executor);
                            CheckData(true);
                        }
                    } break;
                case ZUDPropActions.EditRow:
                    {
                        dlgEditSredIzm.File = curZUDFile;
                        dlgEditSredIzm.Executor = edii;
                        if (dlgEditSredIzm.ShowDialog() == DialogResult.OK)
                        {
                            // An item already queued is not queued again. Otherwise the dialog's
                            // returned Executor is queued, which makes an edited stored item saved
                            // at save time.
                            if (!listSredIzmAddEdit.Contains(edii))
                                listSredIzmAddEdit.Add(dlgEditSredIzm.Executor);
                            pgFileSredIzm.UpdateRow(e.Row, GetSredIzmVisProp(dlgEditSredIzm.Executor));
                            CheckData(true);
                        }
                    } break;
                case ZUDPropActions.DelRow:
                    {
                        if (MessageBox.Show("Вы действительно хотите удалить средство " + edii.SredIzmName + "?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A pending item is only dropped from the queue. A stored one, edited
                            // or not, is queued for Del at save time.
                            listSredIzmAddEdit.Remove(edii);
                            if (!edii.New)
                                listSredIzmDel.Add(edii);

                            pgFileSredIzm.RemRow(e.Row);
                            CheckData(true);
                        }
                    } break;
            }
        }

        /// <summary>
        /// Returns the three cells in header order: name, approval details and certificate.
        /// </summary>
        public object[] GetSredIzmVisProp(ALLSredIzmInfoItem eii)
        {
            return new object[] { eii.SredIzmName, eii.SredIzmSertificateText, eii.SredIzmSvidetelstvo };
        }
        #endregion

        #region Управление данными

        /// <summary>
        /// Uses the same order and stop rules as the other Update methods. Added and edited items
        /// share one queue and are both written by `Save`.
        /// </summary>
        private void UpdateSredIzms()
        {

            while (listSredIzmDel.Count > 0)
            {
                if (listSredIzmDel[0].Del())
                    listSredIzmDel.RemoveAt(0);
                else
                    break;
            }
            while (listSredIzmAddEdit.Count > 0)
            {
                if (listSredIzmAddEdit[0].Save())
                    listSredIzmAddEdit.RemoveAt(0);
                else return;
            }
        }

        /// <summary>
        /// Loaded only for saved records, and only shown when the type makes the instruments panel
        /// visible.
        /// </summary>
        private void FillSredIzms()
        {
            ALLSredIzmInfoItem[] ExecList = ALLSredIzmInfoItem.GetList(curZUDFile);
            if (ExecList != null)
            {
                foreach (ALLSredIzmInfoItem ei in ExecList)
                    pgFileSredIzm.AddRow(-1, GetSredIzmVisProp(ei), ei);
            }
        }
        #endregion
        #endregion

        #region Активные события
        /// <summary>
        /// Takes four outputs from the record. The mode box is usable only when the record is in a
        /// task, the radio buttons mirror the edit state, and `bEnableAcquire` sets editability for
        /// nearly every field, the grids, the checkbox and the button panel.
        /// </summary>
        private void RefreshControlMode()
        {
            bool bInTask, bEdit, bEnableAcquire;
            string strCheck;

            curZUDFile.GetControlsAccessibility(out bInTask, out bEdit, out bEnableAcquire, out strCheck);

            gbMode.Enabled = bInTask;
            rbModeEdit.Checked = bEdit;
            rbModeView.Checked = !bEdit;

            pgDostupZu.EnableEditMode(bEnableAcquire, false);
            pgSoglasovanie.EnableEditMode(bEnableAcquire, false);
            pgFileSredIzm.EnableEditMode(bEnableAcquire, false);

            // Доступность кнопки удаления файла конфигурации zud-файла
            if (!curZUDFile.New)
            {
                // The configuration file sits in the document directory and is named after the
                // record Id. For example, Id 42 gives `<dir>\42.xml`. For new records the button
                // keeps its previous enabled state.
                string fileName = curZUDFile.GetDocDir(true) + @"\" + curZUDFile.Id.ToString() + ".xml";
                btnDelConfig.Enabled = bEnableAcquire && File.Exists(fileName);
            }

            ucDir.ucReadOnly = ucInspector.ucReadOnly = ucCustomer.ucReadOnly = !bEnableAcquire;
            ucContractor.ucReadOnly = !bEnableAcquire;
            ucTarget.ucReadOnly = !bEnableAcquire;


            // The power of attorney is editable only for saved records.
            // `ucDov_TextSprChangedEvent` passes the record to the document picker.
            ucDov.ucReadOnly = !(bEnableAcquire && !curZUDFile.New);
            ucName.ucReadOnly = ucNum.ucReadOnly = ucEndDate.ucReadOnly = ucDateDog.ucReadOnly
                = ucNumDog.ucReadOnly = !bEnableAcquire; 

            ucActKN.ucReadOnly = ucActVidObject.ucReadOnly = ucActZak.ucReadOnly = ucDeadObject.ucReadOnly = !bEnableAcquire; 

            ucNumberReg.ucReadOnly = ucNameArchive.ucReadOnly = ucDateReg.ucReadOnly = !bEnableAcquire;

            cbCheckPravo.Enabled = bEnableAcquire;
            // Disabling the panel disables Save, Cancel and the delete-config button together.
            panBtn.Enabled = bEnableAcquire;
            ((IALLMainForm)TopLevelControl).SetTopTip(strCheck);
        }

        #region перевод в режимы просмотра и редактирования
        /// <summary>
        /// Checks the record in only while it is being edited. In any other state nothing is called
        /// and no refresh happens.
        /// </summary>
        private void rbModeView_Click(object sender, EventArgs e)
        {
            // Освобождение объекта при простом запросе архива
            if (curZUDFile.dpCheckState == ALLFileCheckState.Editing)
            {
                curZUDFile.CheckIn();
                RefreshControlMode();
            }
        }

        /// <summary>
        /// Check-out is tried only from the None or CheckIn states. The refresh then resyncs the
        /// radio buttons and field access with the new state.
        /// </summary>
        private void rbModeEdit_Click(object sender, EventArgs e)
        {
            if (curZUDFile.dpCheckState == ALLFileCheckState.None || curZUDFile.dpCheckState == ALLFileCheckState.CheckIn)
            {
                curZUDFile.CheckOut();
                RefreshControlMode();
            }
        }
        #endregion

        #region Управление данными, относящихся к документу "ЗУ/ЗД"
        /// <summary>
        /// Goes through the interface method so the button and the host share one save path.
        /// </summary>
        private void btnFileSave_Click(object sender, EventArgs e)
        {
            ((IALLDataChange)this).SaveData();
        }

        /// <summary>
        /// Discards all pending edits by reloading from `curZUDFile`, which also resets the flags
        /// through CheckData(false).
        /// </summary>
        private void btnFileCancel_Click(object sender, EventArgs e)
        {
            // Обновление страницы "Реквизиты дела"
            FillReqDB();
        }
        #endregion

        #region Подключение выбора справочников
        #region Заказчик
        /// <summary>
        /// Clearing only triggers revalidation. The customer field is not nullable, so Save is
        /// disabled until a customer is picked.
        /// </summary>
        private void ucCustomer_TextSprClearEvent(object sender)
        {
            CheckData(true);
        }

        /// <summary>
        /// `Convert.ToInt32` throws for ids outside the int range. The -1 "none" value passes
        /// through as -1.
        /// </summary>
        private void ucCustomer_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelSubj.SubjId = Convert.ToInt32(id);
            RegDialogs.SelSubj.SubjType = 7;

            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucCustomer.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                ucCustomer.ucValue = RegDialogs.SelSubj.SubjId;
                CheckData(true);
            }
        }
        #endregion

        #region Инспектор
        /// <summary>
        /// Clearing the representative also empties the power of attorney and resets its id to -1.
        /// </summary>
        private void ucInspector_TextSprClearEvent(object sender)
        {
            ucDov.ucTextValue = string.Empty;
            ucDov.ucValue = -1;
            CheckData(true);
        }

        private void ucInspector_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelSubj.SubjId = Convert.ToInt32(id);
            // Type 1 limits the shared subject dialog to representatives, while the customer
            // fields use type 7.
            RegDialogs.SelSubj.SubjType = 1;

            if (RegDialogs.SelSubj.ShowDialog() == DialogResult.OK)
            {
                ucInspector.ucTextValue = RegDialogs.SelSubj.SubjDesc;
                ucInspector.ucValue = RegDialogs.SelSubj.SubjId;
                CheckData(true);
            }
        }
        #endregion

        #region Доверенность
        private void ucDov_TextSprClearEvent(object sender)
        {
            CheckData(true);
        }

        private void ucDov_TextSprChangedEvent(object sender, long id, string text)
        {
            RegDialogs.SelDocument.Text = "Выбор документа";
            RegDialogs.SelDocument.Project = null;
            RegDialogs.SelDocument.File = curZUDFile;

            if (RegDialogs.SelDocument.ShowDialog() == DialogResult.OK)
            {
                ALLDocInfoItem di = RegDialogs.SelDocument.Document;
                // The caption adds the number and date only when present. For example, name
                // "Доверенность", number "15" and a set date give "Доверенность, № 15 от "
                // followed by `dpDocDateStr`.
                ucDov.ucTextValue = di.doDocName + (di.doDocNum != null ? ", № " + di.doDocNum : string.Empty) + (di.doDocDate != DateTime.MinValue ? " от " + di.dpDocDateStr : string.Empty);
                ucDov.ucValue = di.Id;
                CheckData(true);
            }
            CheckData(true);
        }
        #endregion

        #region Каталог карт
        private void ucDir_TextSprChangedEvent(object sender, long id, string text)
        {
            // The folder dialog opens at the current directory text, and only OK replaces it.
            Dirdlg.SelectedPath = ucDir.ucTextValue;
            if (Dirdlg.ShowDialog() == DialogResult.OK)
            {
                string name = Dirdlg.SelectedPath;
                ucDir.ucTextValue = name;
                CheckData(true);
            }
        }
        #endregion

        #region Вид работ
        private void ucTarget_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            // `dictTarget` was built for this record's type in FillReqDB, so the list of work
            // types depends on the type.
            frmSprCODE frm = new frmSprCODE();
            frm.InitData(dictTarget, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucTarget.ucTextValue = frm.Current.Value;
                ucTarget.ucCODE = frm.Current.Code;

                CheckData(true);
            }
        }
        #endregion

        #region Исполнитель
        /// <summary>
        /// Shared by every text field in the designer. The change and validity flags are ignored,
        /// and every change simply revalidates and marks the page as changed.
        /// </summary>
        private void ucNum_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            CheckData(true);
        }
        #endregion

        #region Выбор объекта для проекта
        private void ucActZak_TextSprChangedEvent(object sender, long id, string text)
        {
            // Only the chosen dialog's `EndText` is copied into the conclusion memo. Its numeric
            // value is left unchanged.
            SelVellenixlEndDlg dlg = new SelVellenixlEndDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ucActZak.ucTextValue = dlg.EndText;
                CheckData(true);
            }
        }

        /// <summary>
        /// Karta records edit the contractor through contractor links. Other types choose from a
        /// one-entry list that holds only the logged-in user.
        /// </summary>
        private void ucContractor_TextSprChangedEvent(object sender, long id, string text)
        {
            if (curZUDFile.flType == ALLFileType.Karta)
            {

                
                _frmEditPlanSubject dlg = new _frmEditPlanSubject();
                bool bNull = true;
                long subj = -1;
                long predid = -1;
                long dovid = -1;
                // As in FillReqDB, the last link supplies the subject, power of attorney and agent
                // passed to the dialog. `bNull` tells the dialog when there are none.
                ALLLinkKartaIsp[] lst = ALLLinkKartaIsp.GetList(curZUDFile);
                bNull = lst.Length == 0;
                foreach (ALLLinkKartaIsp li in lst)
                {
                    subj = li.SubjectId;
                    dovid = li.DovId;
                    predid = li.AgentId;
                }
                dlg.InitData(bNull, subj, predid, dovid,curZUDFile);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // These link writes happen right away when the dialog is confirmed, not at
                    // SaveData. Cancelling the page afterwards does not undo them.
                    foreach (ALLLinkKartaIsp li in lst)
                        li.Del();
                    ucContractor.ucTextValue = dlg.SubjectName;
                    ucContractor.ucValue = dlg.SubjectId;
                    if (!dlg.useKI)
                    {
                        ALLLinkKartaIsp LKI = new ALLLinkKartaIsp(curZUDFile, dlg.SubjectId, dlg.PredId, dlg.DovId);
                        LKI.Save();
                    }
                    CheckData(true);

                }
            }
            else
            {
                frmSprCODE frm = new frmSprCODE();
                recArrayCODE arr = new recArrayCODE();
                itUserItem u = MSSQLConnections.LoggedUser;
                arr.Add(u.Id.ToString(), u.FullName);
                // The user's Id string is the code, so `Convert.ToInt32` turns it back into the
                // numeric contractor value.
                frm.InitData(arr, ucContractor.ucValue.ToString(), "Наименование", "name");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ucContractor.ucTextValue = frm.Current.Value;
                    ucContractor.ucValue = Convert.ToInt32(frm.Current.Code);
                    CheckData(true);
                }
            }
        }

        private void ucActVidObject_TextSprCODEChangedEvent(object sender, string code, string text)
        {
            frmSprCODE frm = new frmSprCODE();
            // `dictVid` is rebuilt on each load, and the picker opens at the current object-kind
            // code.
            frm.InitData(dictVid, code, "Наименование", "name");
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ucActVidObject.ucTextValue = frm.Current.Value;
                ucActVidObject.ucCODE = frm.Current.Code;

                CheckData(true);
            }
        }
        #endregion

        #endregion

        #endregion

        #region открытие каталога с файлами
        private void btnProject_Click(object sender, EventArgs e)
        {
            // Запуск проводника
            if (!curZUDFile.New)
            {
                // Отбор каталога 
                string testdir = curZUDFile.GetDocDir(true);

                // The document directory is passed through `CheckDirectoryAuto` before the shell
                // opens it. New records have no directory, so the click does nothing for them.
                ALLDocInfoItem.CheckDirectoryAuto(testdir);
                System.Diagnostics.Process.Start(testdir, "");
            }
        }
        #endregion

        private void cbCheckPravo_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox value is written only at save time, as "check" or "nocheck" in the
            // work-type slot.
            CheckData(true);
        }

        private void btnDelConfig_Click(object sender, EventArgs e)
        {
            if (!curZUDFile.New)
            {
                // Uses the same path as RefreshControlMode. The refresh that follows disables the
                // button, because the file no longer exists.
                string fileName = curZUDFile.GetDocDir(true) + @"\" + curZUDFile.Id.ToString() + ".xml";
                if (File.Exists(fileName)) File.Delete(fileName);

                RefreshControlMode();
            }

        }
        #endregion
    }
}
