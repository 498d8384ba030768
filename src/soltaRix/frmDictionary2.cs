/*
 * Shows a dictionary as a grid in a resizable tool window, lets the user pick a record, and edits
 * or adds entries for dictionaries of one or two fields. InitData must be called after
 * construction to bind the dictionary, which is kept in curDictionary and read by both the filter
 * and the edit handlers. Each edit or add goes to AllDictionary first, then curDictionary is
 * reloaded from it, and only then is the single grid row changed in place, so the grid is never
 * refilled after an edit.
 */
using System;
using System.Windows.Forms;
using alvaVel;
using xmlControl;

namespace soltaRix
{
    public partial class frmDictionary2 : Form
    {
        /// <summary>
        /// Dictionary bound by InitData; it stays null until then, and the filter and action
        /// handlers below read it, so InitData must run before the user can filter, edit or add.
        /// </summary>
        private xmlControl.recArray curDictionary;
        private alvaVel.ucTextGrid ucSpr;
        public alvaVel.ucText ucFilter;

        /// <summary>
        /// Record selected in the grid, which callers can read after the dialog closes to get the
        /// user's choice.
        /// </summary>
        public alvaVel.recRecord Current
        {
            get { return ucSpr.Current; }
        }
        /// <summary>
        /// edit shows or hides the grid menu; of the toolbar buttons set here only Edit and Add
        /// stay visible.
        /// </summary>
        public frmDictionary2(bool edit)
        {
            InitializeComponent();           
            this.ucSpr.ucViewMenu = edit;
            this.ucSpr.btnSave.Visible = false;
            this.ucSpr.btnSave.Text = "Сформировать";
            this.ucSpr.btnUndo.Visible = false;
            this.ucSpr.btnEdit.Visible = true;
            this.ucSpr.btnView.Visible = false;
            this.ucSpr.btnSort.Visible = false;
            this.ucSpr.btnRefresh.Visible = false;
            this.ucSpr.btnDel.Visible = false;
            this.ucSpr.btnAdd.Visible = true;

        }
        /// <summary>
        /// id, caption and name are passed straight to the grid's FillData, and the window is
        /// titled with the dictionary's name; select turns on both double-click selection and the
        /// view button together.
        /// </summary>
        public void InitData(xmlControl.recArray dictionary, long id, string[] caption, string[] name,bool select)
        {
            this.curDictionary = dictionary;
            this.ucSpr.FillData(dictionary, id, caption, name);
            this.Text = dictionary.NameDictionary;
            this.ucSpr.ucDblClickSelect = select;
            this.ucSpr.ucViewButton = select;
        }
        
        /// <summary>
        /// Selection is applied on Load, after InitData has filled the grid and just before the
        /// form is shown.
        /// </summary>
        private void frmSprGrid_Load(object sender, EventArgs e)
        {
            ucSpr.SetSelection();
        }

        /// <summary>
        /// Refills the grid from the whole stored dictionary on every text change, passing the
        /// current record along; the filter control starts hidden, so this runs only once something
        /// makes it visible.
        /// </summary>
        private void ucFilter_TextChangedEvent(object sender, bool chahged, bool ok)
        {
            ucSpr.FillDataFilter(curDictionary, ucSpr.Current, ucFilter.ucTextValue);
        }

        private void ucSpr_SprActionEvent(xmlControl.euActionType action)
        {
           
            // Edit needs a selected row; with none the action is ignored.
            if (action == xmlControl.euActionType.atEdit)
            {
                if (this.ucSpr.Current != null)
                {
                    //Справочник одно знчение
                    if (curDictionary.Countfield == 1)
                    {
                        // Single-field dictionary: the row's first value is edited as text, and on
                        // OK the store is updated by row id, curDictionary is reloaded with Load,
                        // and the grid row is replaced with the new value under the same id.
                        string name = ucSpr.Current.Value[0];
                        frmEditAttribut edt = new frmEditAttribut();
                        edt.InitData(euDataType.dtText, name, "Значение");
                        if (edt.ShowDialog() == DialogResult.OK)
                        {
                            // Update receives the row id narrowed to int.
                            AllDictionary.Update(edt.ucData.ucTextValue, Convert.ToInt32(ucSpr.Current.Id), curDictionary);
                            AllDictionary.Load(ref curDictionary);
                            ucSpr.EditData(new recRecord(ucSpr.Current.Id, new string[] { edt.ucData.ucTextValue },ucSpr.Current.Id));
                        }
                    }
                    //Справочник два значения
                    if (curDictionary.Countfield == 2)
                    {
                        string name = ucSpr.Current.Value[0];
                        string name2 = ucSpr.Current.Value[1];
                        frmEditAttribut2 edt2 = new frmEditAttribut2();
                        edt2.InitData(euDataType.dtText, name, "Описание", name2, "Печать");
                        if (edt2.ShowDialog() == DialogResult.OK)
                        {
                            // Two fields are stored as one string joined by "$", so "Box" and
                            // "Yes" become "Box$Yes", while the grid gets them as separate
                            // columns; this branch reloads with Load2 instead of Load.
                            AllDictionary.Update(edt2.ucData1.ucTextValue + "$" + edt2.ucData2.ucTextValue, Convert.ToInt32(ucSpr.Current.Id), curDictionary);
                            AllDictionary.Load2(ref curDictionary);
                            ucSpr.EditData(new recRecord(ucSpr.Current.Id, new string[] { edt2.ucData1.ucTextValue, edt2.ucData2.ucTextValue }, ucSpr.Current.Id));
                        }
                    }
                }
            }
            // Adding works like editing but starts with empty fields; a Countfield other than 1 or
            // 2 does nothing here or in edit.
            if (action == xmlControl.euActionType.atAdd)
            {
                //Справочник одно знчение
                if (curDictionary.Countfield == 1)
                {
                    frmEditAttribut edt = new frmEditAttribut();
                    edt.InitData(euDataType.dtText, "", "Значение");
                    if (edt.ShowDialog() == DialogResult.OK)
                    {
                        long id = AllDictionary.Add(edt.ucData.ucTextValue, curDictionary);
                        AllDictionary.Load(ref curDictionary);
                        // The id returned by AllDictionary.Add fills both id places of the new
                        // row, as the row id does in the edit branches.
                        ucSpr.AddData(new recRecord(id, new string[] { edt.ucData.ucTextValue }, id));
                    }
                }
                //Справочник два знчение
                if (curDictionary.Countfield == 2)
                {
                    frmEditAttribut2 edt2 = new frmEditAttribut2();
                    edt2.InitData(euDataType.dtText,"","Описание", "", "Печать");
                    if (edt2.ShowDialog() == DialogResult.OK)
                    {
                        long id = AllDictionary.Add(edt2.ucData1.ucTextValue + "$" + edt2.ucData2.ucTextValue, curDictionary);
                        AllDictionary.Load2(ref curDictionary);
                        ucSpr.AddData(new recRecord(id, new string[] { edt2.ucData1.ucTextValue, edt2.ucData2.ucTextValue }, id));
                    }
                }
            }
            if (action == xmlControl.euActionType.atSave)
            {
                
            }      
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even when a child control has focus.
        /// </summary>
        private void frmDictionary_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Escape) Close();
        }
        
    }
}
