/*
 * List view of formulas with name and formula columns. OnRefCreate builds the columns and creates
 * one EditFormula dialog that is reused for every add and edit. OnRefEvent opens that dialog for
 * Add and Edit, calls the item's Del for Del, and reloads everything for Refresh. It then always
 * passes the action to base.OnRefEvent.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class refFormula : ZUDRefListView
    {
        private EditFormula dlgFormula;

        public refFormula()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RefFormula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RefFormula";
            this.Size = new System.Drawing.Size(1253, 218);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            CreateColumns(new string[] { "Наименование", "Формула" }, new int[] { 250, 190 });
            AddActionText = "Добавить формулу";
            EditActionText = "Изменить формулу";
            DelActionText = "Удалить формулу";
            RefreshActionText = "Обновить список формул";
            // Created once here, so the dialog keeps its state between uses and the Add and Edit
            // paths reset its Formula and caption each time.
            dlgFormula = new EditFormula();
            EnableFunctions(true, true, true, false,false,true,false);
        }

        protected override void OnRefEvent(ListViewItem lvi, ZUDRefActions action)
        {
            itFormulaItem formulaitem = null;

            switch (action)
            {
                case ZUDRefActions.Add:
                    // Clearing Formula starts a blank entry; after OK the code reads
                    // dlgFormula.Formula.VisualProp, so the dialog must have set a new item by
                    // then.
                    dlgFormula.Formula = null;
                    dlgFormula.Text = "Добавление формулы";
                    if (dlgFormula.ShowDialog() == DialogResult.OK)
                        SetRow(-1, dlgFormula.Formula.VisualProp, dlgFormula.Formula);
                    break;
                case ZUDRefActions.Edit:
                    formulaitem = (itFormulaItem)lvi.Tag;
                    // The dialog receives the row's own item, so a confirmed edit only needs to
                    // rewrite the row from it.
                    dlgFormula.Formula = formulaitem;
                    dlgFormula.Text = "Изменение формулы";
                    if (dlgFormula.ShowDialog() == DialogResult.OK)
                        formulaitem.SetToListView(lvi);
                    break;
                case ZUDRefActions.Del:
                    formulaitem = (itFormulaItem)lvi.Tag;
                    this.Cursor = Cursors.WaitCursor;
                    // The row is removed only when Del reports success; otherwise it stays as it
                    // was.
                    if (formulaitem.Del())
                        RemItem(lvi);
                    this.Cursor = Cursors.Default;
                    break;
                case ZUDRefActions.Refresh:
                    RefreshFormula();
                    break;
            }
            base.OnRefEvent(lvi, action);
        }


        private void RefreshFormula()
        {
            itFormulaItem[] formulalist = itFormulaItem.GetFormulaList();
            // A null list leaves the current rows in place; otherwise all rows are cleared and
            // rebuilt between BeginUpdate and EndUpdate so the view repaints once.
            if (formulalist != null)
            {
                ClearAll();
                ChangeSelection();
                RefView.BeginUpdate();
                foreach (itFormulaItem item in formulalist)
                {
                    SetRow(-1, item.VisualProp, item);
                }
                RefView.EndUpdate();
            }
        }




    }
}
