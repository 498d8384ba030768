/*
 * A list box of properties with a side toolbar and a context menu offering add, edit and delete.
 * Each toolbar button and its matching menu item carry the same ZUDPropActions value in Tag, so
 * clicks and the Insert, End and Delete keys all go through OnPropEvent, which raises PropEvent
 * with the selected index and item. Edit and delete are enabled only while an item is selected,
 * and edit also depends on the flag set by EnableFunctions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace kiCommonType
{
    public partial class ZUDPropControlList : UserControl
    {
        /// <summary>
        /// When false, Edit is hidden and the End key raises nothing; the constructor starts it as
        /// true.
        /// </summary>
        bool bEnableEdit;

        public ZUDPropControlList()
        {
            InitializeComponent();
            // Button and menu item share one Tag value, so both ItemClicked handlers map either
            // one to the same action.
            tsbPropAdd.Tag = tsmiPropAdd.Tag = ZUDPropActions.Add;
            tsbPropEdit.Tag = tsmiPropEdit.Tag = ZUDPropActions.Edit;
            tsbPropDel.Tag = tsmiPropDel.Tag = ZUDPropActions.Del;
            bEnableEdit = true;

        }   //	public ZUDPropControlList()

        public void EnableFunctions(bool edit)
        {
            // The chained assignment hides both edit items and clears the flag in one step; their
            // Enabled state is still recomputed on each selection change.
            tsbPropEdit.Visible = tsmiPropEdit.Visible = bEnableEdit = edit;
        }   //	public void EnableFunctions(bool edit)

        private void tsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Unboxing a null Tag to the enum would throw, so untagged items are skipped.
            if (e.ClickedItem.Tag == null) return;
            ZUDPropActions action = (ZUDPropActions)e.ClickedItem.Tag;
            OnPropEvent(action);
        }   //	private void tsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)

        private void cmsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag == null) return;
            ZUDPropActions action = (ZUDPropActions)e.ClickedItem.Tag;
            OnPropEvent(action);
        }   //	private void cmsProp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)

        private void cmsProp_Opening(object sender, CancelEventArgs e)
        {
            // The menu items are refreshed here, just before the menu shows, while the toolbar
            // buttons are refreshed in ChangeSelection.
            bool enable = lxProp.SelectedItems.Count > 0;
            tsmiPropEdit.Enabled = bEnableEdit && enable;
            tsmiPropDel.Enabled = enable;
        }   //	private void cmsProp_Opening(object sender, CancelEventArgs e)

        private void lxProp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeSelection();
        }   //	private void lxProp_SelectedIndexChanged(object sender, EventArgs e)

        private void lxProp_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    OnPropEvent(ZUDPropActions.Add);
                    break;
                // The designer also wires the toolbar's KeyDown to this handler, so these keys
                // work when the toolbar has focus.
                case Keys.End:
                    if (bEnableEdit) OnPropEvent(ZUDPropActions.Edit);
                    break;
                case Keys.Delete:
                    OnPropEvent(ZUDPropActions.Del);
                    break;
            }
        }   //	private void lxProp_KeyDown(object sender, KeyEventArgs e)

        protected virtual void OnPropEvent(ZUDPropActions action)
        {
            int index = lxProp.SelectedIndex;
            // Add may go ahead with no selection, passing index -1 and whatever SelectedItem
            // returns; Edit and Del need a selected item and are dropped otherwise.
            if (index < 0) if (action == ZUDPropActions.Edit || action == ZUDPropActions.Del) return;
            // For example, with the third item selected and Delete pressed, handlers receive index
            // 2, that item and ZUDPropActions.Del.
            if (PropEvent != null) PropEvent(this, new ZUDPropControlEventsArg(index, lxProp.SelectedItem, action));
        }   //	protected virtual void OnPropEvent(ZUDPropActions action)
        public event ZUDPropControlEventHandler PropEvent;

        /// <summary>
        /// Applies the same rule as the menu to the toolbar: with EnableFunctions(false) and one
        /// item selected, Edit stays disabled while Delete is enabled.
        /// </summary>
        public void ChangeSelection()
        {
            bool enable = lxProp.SelectedItems.Count > 0;
            tsbPropEdit.Enabled = bEnableEdit && enable;
            tsbPropDel.Enabled = enable;
        }

        #region	===== Properties =====
        [Browsable(false)]
        public string AddActionText { set { tsbPropAdd.ToolTipText = tsmiPropAdd.Text = value; } }
        [Browsable(false)]
        public string EditActionText { set { tsbPropEdit.ToolTipText = tsmiPropEdit.Text = value; } }
        [Browsable(false)]
        public string DelActionText { set { tsbPropDel.ToolTipText = tsmiPropDel.Text = value; } }
        [Browsable(false)]
        public ListBox PropBox { get { return lxProp; } }
        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Заголовок")]
        public string Title
        {
            get
            {
                return lbTitle.Text;
            }
            set
            {
                lbTitle.Text = value;
                // A hidden top-docked label takes no space, so the list box and toolbar move up
                // when there is no title.
                lbTitle.Visible = value != null && value != string.Empty;
            }
        }
        #endregion	===== Properties =====
    }
    /// <summary>
    /// The control itself raises only Add, Edit and Del; the other names are extra values of the
    /// same type.
    /// </summary>
    public enum ZUDPropActions { Add, Edit, Del,
        Activated,
        ViewMap,
        ImageClicked,
        CheckedChanged,
        SelectChanged,
        ADD,
        ActionAddOne,
        ActionDelOne,
        ActionEditOne,
        ActionMultiEditOne,
        AddAction,
        AddEmpty,
        AddRecord,
        CHANGE,
        Cell,
        Check,
        CheckRow,
        ChooseAction,
        Click,
        CurrentChenge,
        DEL,
        DELETE,
        DblClick,
        DelAction,
        DelObj,
        DelRecord,
        Delete,
        DoubleClick,
        EDIT,
        EDITDATA,
        EditAction,
        EditCheck,
        EditObj,
        EditRecord,
        Focus,
        HotRow,
        Insert,
        MOUSE_DOWN,
        MOVE,
        MultiDel,
        MultiEdit,
        NewObj,
        Other,
        OtherAction,
        RemRow,
        Remove,
        Select,
        SelectCritery,
        SelectObject,
        SelectionChanged,
        Tag,
        View,
        aDeQueueEntity,
        aFindEntity,
        aNewEntity,
        aReCalcEntity,
        acView,
        btnDeleteValueClick,
        btnSearchClick,
        btnValueChanged,
        propView,
        // The pages name the grid's Add, Edit, Del and SelectChanged thus.
        propAdd = Add, AddRow = Add, propEdit = Edit, EditRow = Edit, propDel = Del, DelRow = Del, SelectRow = SelectChanged,
        /// <summary>
        /// Aliases share their target's value, so acAdd equals Add and ToString on such a value may
        /// return any of the names sharing it.
        /// </summary>
        AddClick = Add, AddElement = Add, INSERT = Add, acAdd = Add,
        EditClick = Edit, EditElement = Edit, BUTTON_CLICK = Edit, acEdit = Edit, aEditEntity = Edit, ActionMultiEdit = Edit,
        DelClick = Del, DelElement = Del, REMOVE = Del, acDelete = Del,
        SelectClick = SelectChanged, SELECT_ROW = SelectChanged, aSelectEntity = SelectChanged, ActionClickRow = SelectChanged, ValueChange = SelectChanged, SelChange = SelectChanged, RowChanged = SelectChanged,
        /// <summary>
        /// Every double-click alias here resolves to Activated rather than to Edit.
        /// </summary>
        pcaAdd = Add, pcaEdit = Edit, pcaDel = Del, pcaChecked = SelectChanged, pcaDblClick = Activated, pcaDoubleClick = Activated, ItemDbClicked = Activated }
}
