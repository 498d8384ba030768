/*
 * Edits one boundary segment, or several at once, in a dialog covering agreement state,
 * description text and a grid of adjacent parcels. Changes to parcels in the grid are not written
 * at once: pgSmegZU_PropEvent queues added or edited parcels in listSmegZUAddEdit and removed
 * stored ones in listSmegZUDel. FillSmegZU must run after Object and Segment are set, because it
 * loads the rows from them and resets both queues. After the dialog closes, the caller passes the
 * saved segment id to UpdateSmegZUList, which drains the queues, or to UpdateSmegZUListAll, which
 * keeps them for further segments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using aldeLia;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Edits a part of a boundary: its agreement, its description and the parcels adjacent to it.
    /// The adjacent parcels are queued here and written by UpdateSmegZUList / UpdateSmegZUListAll
    /// once the caller has saved the segment.
    /// </summary>
    public class _frmEditSegments : Form
    {
        private ALLObjectInfoItem curObject;
        private geomSegmentItem curSegment;
        private bool multiPoint;
        private _frmEditSmegZu dlgEditSmegZu;
        /// <summary>
        /// Stored parcels the user removed; they are deleted only when an update method runs, after
        /// the parent id is set on each.
        /// </summary>
        private List<ALLSmegZUInfoItem> listSmegZUDel = new List<ALLSmegZUInfoItem>();
        /// <summary>
        /// Parcels waiting to be saved: new ones from the Add dialog, edited ones, and every loaded
        /// parcel after FillSmegZU(true).
        /// </summary>
        private List<ALLSmegZUInfoItem> listSmegZUAddEdit = new List<ALLSmegZUInfoItem>();

        protected Panel panAgree;
        private Label lbAgree;
        private ComboBox cbAgree;
        private Label lbDescr;
        private TextBox tbDescr;
        protected ZUDPropGrid pgSmegZU;
        private Panel panBot;
        private Button btnOk;
        private Button btnCancel;

        public _frmEditSegments()
        {
            InitializeComponent();
            // The item order makes the combo index equal the Agree value: index 0 is not agreed
            // and index 1 is agreed.
            cbAgree.Items.AddRange(new object[] { "Не согласована", "Согласована" });
            dlgEditSmegZu = new _frmEditSmegZu();
            pgSmegZU.SetupHeader(new[] { "Кадастровый номер", "Правообладатель", "Возражение", "Возражение снято" },
                new[] { 120, -100, 100, 120 }, -1, true);
            pgSmegZU.EnableFunctions(true, false);
            pgSmegZU.MultiSelect = false;
        }

        public ALLObjectInfoItem Object { get { return curObject; } set { curObject = value; } }

        public geomSegmentItem Segment { get { return curSegment; } set { curSegment = value; } }

        /// <summary>
        /// Several segments are edited at once: the values shown are those of the last one and
        /// go to all of them.
        /// </summary>
        public bool MultiPoint { get { return multiPoint; } set { multiPoint = value; } }

        /// <summary>
        /// geomSegmentAgreeInfo as int: 0 not agreed, 1 agreed.
        /// </summary>
        public int Agree
        {
            get { return cbAgree.SelectedIndex; }
            // Any value other than saAgreed selects the not-agreed item.
            set { cbAgree.SelectedIndex = value == (int)geomSegmentAgreeInfo.saAgreed ? 1 : 0; }
        }

        public string Descr { get { return tbDescr.Text; } set { tbDescr.Text = value; } }

        private object[] GetSmegZUVisProp(ALLSmegZUInfoItem eii)
        {
            // Dates not after the 1901 cutoff count as unset and leave the fourth cell empty; the
            // time part is dropped.
            return new object[] { eii.smegKn, eii.dopOwner, eii.Vozr, (eii.Date > Convert.ToDateTime("01.01.1901") ? eii.Date.Date.ToShortDateString() : String.Empty) };
        }

        private void AddSmegRow(ALLSmegZUInfoItem eii)
        {
            // The parcel itself is stored as the row's tag, which pgSmegZU_PropEvent reads back as
            // e.Tag.
            int row = pgSmegZU.AddRow(-1, GetSmegZUVisProp(eii), eii);
            pgSmegZU.SetToolTip(row, "Вид права: " + eii.smegRigth + Environment.NewLine + "Документ: " + eii.dopDocument);
        }

        /// <summary>
        /// Loads the adjacent parcels of Segment; with addAll they are also queued for saving.
        /// </summary>
        public void FillSmegZU(bool addAll)
        {
            // Clearing first means a reload also discards any queued, unsaved changes.
            ClearSmegZU();
            if (curSegment == null || curObject == null) return;
            ALLSmegZUInfoItem[] list = ALLSmegZUInfoItem.GetList(curObject.FileParent, curSegment.segId, ALLSmegZUParentType.ctSegment);
            if (list == null) return;
            foreach (ALLSmegZUInfoItem eii in list)
            {
                // With addAll every existing parcel is queued, so UpdateSmegZUListAll can write
                // the whole set to other segments.
                if (addAll) listSmegZUAddEdit.Add(eii);
                AddSmegRow(eii);
            }
        }

        public void ClearSmegZU()
        {
            pgSmegZU.ClearProp();
            listSmegZUAddEdit = new List<ALLSmegZUInfoItem>();
            listSmegZUDel = new List<ALLSmegZUInfoItem>();
        }

        /// <summary>
        /// Counts the queued additions and edits.
        /// </summary>
        public int CountSmegZU()
        {
            // Deletions are not counted, so after only removing parcels this returns 0.
            return listSmegZUAddEdit.Count;
        }

        public void UpdateSmegZUList(int id, bool isNew)
        {
            // Deletions run first, and each item leaves the queue only once Del succeeds; the
            // first failure stops this loop, but the saves below still run.
            while (listSmegZUDel.Count > 0)
            {
                listSmegZUDel[0].smegIdParent = id;
                if (listSmegZUDel[0].Del()) listSmegZUDel.RemoveAt(0);
                else break;
            }
            // A failed Save ends the method with that parcel and the rest still queued, so a
            // second call with the same id retries them.
            while (listSmegZUAddEdit.Count > 0)
            {
                listSmegZUAddEdit[0].smegIdParent = id;
                if (listSmegZUAddEdit[0].Save(isNew)) listSmegZUAddEdit.RemoveAt(0);
                else return;
            }
        }

        /// <summary>
        /// Writes the queued parcels to segment id, keeping the queue for the next segment; with
        /// delOld the segment's earlier parcels go first.
        /// </summary>
        public void UpdateSmegZUListAll(int id, bool isNew, bool delOld)
        {
            // Clearing everything stored under the segment first makes the result exactly the
            // queued set.
            if (delOld) ALLSmegZUInfoItem.DelAllSmegZU(id, ALLSmegZUParentType.ctSegment);
            // ToArray iterates a copy and nothing is removed, so the queues stay intact for the
            // next segment id; the results of Del and Save are ignored.
            foreach (ALLSmegZUInfoItem x in listSmegZUDel.ToArray())
            {
                x.smegIdParent = id;
                x.Del();
            }
            foreach (ALLSmegZUInfoItem x in listSmegZUAddEdit.ToArray())
            {
                x.smegIdParent = id;
                x.Save(isNew);
            }
        }

        private void pgSmegZU_PropEvent(object sender, ZUDPropControlEventsArg e)
        {
            ALLSmegZUInfoItem smeg = (ALLSmegZUInfoItem)e.Tag;
            switch (e.Action)
            {
                case ZUDPropActions.Add:
                    dlgEditSmegZu.typeObject = ALLSmegZUParentType.ctSegment;
                    dlgEditSmegZu.Object = curObject;
                    dlgEditSmegZu.CurrentID = curSegment != null ? (int)curSegment.segId : int.MinValue;
                    // A null smeg makes the dialog create a new parcel, which it exposes through
                    // smeg on OK.
                    dlgEditSmegZu.smeg = null;
                    if (dlgEditSmegZu.ShowDialog() == DialogResult.OK)
                    {
                        listSmegZUAddEdit.Add(dlgEditSmegZu.smeg);
                        AddSmegRow(dlgEditSmegZu.smeg);
                    }
                    break;
                case ZUDPropActions.Edit:
                    dlgEditSmegZu.typeObject = ALLSmegZUParentType.ctSegment;
                    dlgEditSmegZu.Object = curObject;
                    dlgEditSmegZu.smeg = smeg;
                    if (dlgEditSmegZu.ShowDialog() == DialogResult.OK)
                    {
                        // A parcel that is already queued is not added twice; its row is refreshed
                        // either way.
                        if (!listSmegZUAddEdit.Contains(smeg)) listSmegZUAddEdit.Add(dlgEditSmegZu.smeg);
                        pgSmegZU.UpdateRow(e.Row, GetSmegZUVisProp(dlgEditSmegZu.smeg));
                    }
                    break;
                case ZUDPropActions.Del:
                    if (MessageBox.Show("Вы действительно хотите удалить смежный участок " + smeg.smegKn + "?", "Выбор",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A parcel still in the save queue is just dropped from it, with no
                        // delete; any other parcel goes to the delete queue.
                        if (listSmegZUAddEdit.Contains(smeg)) listSmegZUAddEdit.Remove(smeg);
                        else listSmegZUDel.Add(smeg);
                        pgSmegZU.RemRow(e.Row);
                    }
                    break;
            }
        }

        private void _frmEditSegments_Load(object sender, EventArgs e)
        {
            // With no object set the form stays editable; otherwise CanEdit decides whether the
            // fields, OK and the grid functions are enabled.
            bool bEdit = curObject == null || curObject.CanEdit();
            cbAgree.Enabled = tbDescr.Enabled = btnOk.Enabled = bEdit;
            pgSmegZU.EnableFunctions(bEdit, false);
        }

        private void InitializeComponent()
        {
            this.panAgree = new System.Windows.Forms.Panel();
            this.lbAgree = new System.Windows.Forms.Label();
            this.cbAgree = new System.Windows.Forms.ComboBox();
            this.lbDescr = new System.Windows.Forms.Label();
            this.tbDescr = new System.Windows.Forms.TextBox();
            this.pgSmegZU = new aldeLia.ZUDPropGrid();
            this.panBot = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panAgree.SuspendLayout();
            this.panBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // panAgree
            // 
            this.panAgree.Controls.Add(this.lbAgree);
            this.panAgree.Controls.Add(this.cbAgree);
            this.panAgree.Dock = System.Windows.Forms.DockStyle.Top;
            this.panAgree.Name = "panAgree";
            this.panAgree.Size = new System.Drawing.Size(570, 30);
            this.lbAgree.Location = new System.Drawing.Point(8, 8);
            this.lbAgree.Name = "lbAgree";
            this.lbAgree.Size = new System.Drawing.Size(120, 18);
            this.lbAgree.Text = "Согласование";
            this.cbAgree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAgree.Location = new System.Drawing.Point(130, 5);
            this.cbAgree.Name = "cbAgree";
            this.cbAgree.Size = new System.Drawing.Size(200, 21);
            this.cbAgree.TabIndex = 0;
            // 
            // lbDescr
            // 
            this.lbDescr.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDescr.Name = "lbDescr";
            this.lbDescr.Padding = new System.Windows.Forms.Padding(6, 4, 0, 0);
            this.lbDescr.Size = new System.Drawing.Size(570, 20);
            this.lbDescr.Text = "Описание прохождения границы";
            // 
            // tbDescr
            // 
            this.tbDescr.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbDescr.Multiline = true;
            this.tbDescr.Name = "tbDescr";
            this.tbDescr.Size = new System.Drawing.Size(570, 60);
            this.tbDescr.TabIndex = 1;
            // 
            // pgSmegZU
            // 
            this.pgSmegZU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgSmegZU.MinimumSize = new System.Drawing.Size(0, 85);
            this.pgSmegZU.Name = "pgSmegZU";
            this.pgSmegZU.TabIndex = 2;
            this.pgSmegZU.TitleText = "Данные о смежных участках";
            this.pgSmegZU.PropEvent += new kiCommonType.ZUDPropControlEventHandler(this.pgSmegZU_PropEvent);
            // 
            // panBot
            // 
            this.panBot.Controls.Add(this.btnOk);
            this.panBot.Controls.Add(this.btnCancel);
            this.panBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBot.Name = "panBot";
            this.panBot.Size = new System.Drawing.Size(570, 38);
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(392, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Сохранить";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(480, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            // 
            // _frmEditSegments
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(570, 340);
            this.Controls.Add(this.pgSmegZU);
            this.Controls.Add(this.tbDescr);
            this.Controls.Add(this.lbDescr);
            this.Controls.Add(this.panAgree);
            this.Controls.Add(this.panBot);
            this.MinimizeBox = false;
            this.Name = "_frmEditSegments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Изменение границы";
            this.Load += new System.EventHandler(this._frmEditSegments_Load);
            this.panAgree.ResumeLayout(false);
            this.panBot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
