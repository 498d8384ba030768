/*
 * List view of itSredIzmItem records with six columns. OnRefCreate builds the columns and a single
 * EditSredIzm dialog reused for add and edit. OnRefEvent opens the dialog for Add and Edit, calls
 * the item's Del for Del, and reloads from itSredIzmItem.GetSredIzmList for Refresh. It always
 * calls base.OnRefEvent afterwards.
 */
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    public class refSredIzm : ZUDRefListView
    {
        private EditSredIzm dlgSredIzm;

        public refSredIzm()
            : base()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // refSredIzm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "refSredIzm";
            this.Size = new System.Drawing.Size(1031, 477);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            CreateColumns(new string[] { "Наименование", "Серийный номер", "Номер в реестре", "Срок действия", "Свидетельство о поверке", "Архивный" }, new int[] { 250, 150, 150, 150, 150, 150 });
            AddActionText = "Добавить средство измерения";
            EditActionText = "Изменить средство измерения";
            DelActionText = "Удалить средство измерения";
            RefreshActionText = "Обновить список средств измерения";
            // Created once, so Add and Edit must reset the dialog's SredIzm and caption before
            // every ShowDialog.
            dlgSredIzm = new EditSredIzm();
            EnableFunctions(true, true, true, false, false, true, false);
        }

        protected override void OnRefEvent(ListViewItem lvi, ZUDRefActions action)
        {
            itSredIzmItem sredizm = null;

            switch (action)
            {
                case ZUDRefActions.Add:
                    // A null SredIzm opens the dialog for a new record; on OK the dialog's SredIzm
                    // must be set, since its VisualProp fills the new row.
                    dlgSredIzm.SredIzm  = null;
                    dlgSredIzm.Text = "Добавление средства измерения";
                    if (dlgSredIzm.ShowDialog() == DialogResult.OK)
                        SetRow(-1, dlgSredIzm.SredIzm.VisualProp, dlgSredIzm.SredIzm);
                    break;
                case ZUDRefActions.Edit:
                    sredizm= (itSredIzmItem)lvi.Tag;
                    // The row's own item is edited, so after OK the row is just rewritten from it.
                    dlgSredIzm.SredIzm = sredizm;
                    dlgSredIzm.Text = "Изменение средства измерения";
                    if (dlgSredIzm.ShowDialog() == DialogResult.OK)
                        sredizm.SetToListView(lvi);
                    break;
                case ZUDRefActions.Del:
                    sredizm = (itSredIzmItem)lvi.Tag;
                    this.Cursor = Cursors.WaitCursor;
                    // On success the row is removed; on failure the row is rewritten from the
                    // item, so it shows whatever state the item holds after Del.
                    if (sredizm.Del())
                        RemItem(lvi);
                    else
                      sredizm.SetToListView(lvi);

                    this.Cursor = Cursors.Default;
                    break;
                case ZUDRefActions.Refresh:
                    RefreshSredIzm();
                    break; 
            }
            base.OnRefEvent(lvi, action);
        }


        private void RefreshSredIzm()
        {
            itSredIzmItem[] sredizmlist = itSredIzmItem.GetSredIzmList();
            // A null list keeps the existing rows; otherwise they are cleared and rebuilt inside
            // BeginUpdate and EndUpdate so the view repaints once.
            if (sredizmlist != null)
            {
                ClearAll();
                ChangeSelection();
                RefView.BeginUpdate();
                foreach (itSredIzmItem item in sredizmlist)
                {
                    SetRow(-1, item.VisualProp, item);
                }
                RefView.EndUpdate();
            }
        }
    }
}
