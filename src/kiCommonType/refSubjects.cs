/*
 * Reference list of subjects of law built on ZUDRefEdit. OnRefCreate sets the captions and the
 * enabled actions. OnRefEvent turns each list action into an itSubjectItem call on the row's Tag,
 * then hands the argument to the base class. A handled action clears arg.Cancel before that
 * hand-off.
 */
using System;
using System.Windows.Forms;
using aldeLia;

namespace kiCommonType
{
    /// <summary>
    /// Справочник субъектов права (sprSubject*). Теги строк - itSubjectItem. Наименование
    /// физического лица - "Фамилия Имя Отчество", новый субъект - организация.
    /// </summary>
    public class refSubjects : ZUDRefEdit
    {
        public refSubjects()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "refSubjects";
            this.Size = new System.Drawing.Size(968, 415);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void OnRefCreate()
        {
            base.OnRefCreate();
            ColumnName = "Субъект права";
            AddActionText = "Добавить субъект права";
            EditActionText = "Изменить субъект права";
            DelActionText = "Удалить субъект права";
            RefreshActionText = "Обновить список субъектов права";
            EnableFunctions(true, true, true, false, false, true, false);
            EditDblClick = false;
        }

        protected override void OnRefEvent(ZUDRefEditEventsArg arg)
        {
            // A null Tag casts without error, which is harmless for Refresh and Add because they
            // never use si. Edit and Del would then throw NullReferenceException.
            itSubjectItem si = (itSubjectItem)arg.Tag;
            switch (arg.Action)
            {
                case ZUDRefActions.Refresh:
                    RefreshList(itSubjectItem.GetSubjectList());
                    break;
                case ZUDRefActions.Add:
                    // Creates a subject of type 4 with the typed name as both full and short name
                    // and empty strings or MinValue elsewhere. The new item becomes the row's Tag.
                    arg.Tag = itSubjectItem.Add(4, "", "", "", "", "", "", DateTime.MinValue, Int32.MinValue, "", "", "", "", "", "",
                        arg.NewName, arg.NewName, "", "", "", "", DateTime.MinValue, "", DateTime.MinValue, "", "", "", "", "", "", "", "");
                    arg.Cancel = false;
                    break;
                case ZUDRefActions.Edit:
                    string last = si.fizLastName, first = si.fizFirstName, pat = si.fizPatronymic, full = si.urFullName;
                    if (si.nTypeSubject == itSubjectItem.cns_TYPESUBJECT_FIZPERSON)
                    {
                        // Splits on spaces into at most three parts, so "A B C D" gives last "A",
                        // first "B", patronymic "C D". Missing parts become empty strings, and the
                        // full name keeps its value.
                        string[] fio = arg.NewName.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                        last = fio.Length > 0 ? fio[0] : "";
                        first = fio.Length > 1 ? fio[1] : "";
                        pat = fio.Length > 2 ? fio[2] : "";
                    }
                    else full = arg.NewName;
                    si.Alter(si.nTypeSubject, last, first, pat, si.fizDocType, si.fizDocSeries, si.fizDocNum, si.fizDocDate,
                        si.fizDocIssueID, si.fizDocIssueName, si.fizSNILS, si.fizINN, si.fizEmail, si.fizTelefon, si.fizDolgnost,
                        full, si.urShortName, si.urINN, si.urOKOGU, si.urOKPO, si.urOGRN, si.urOGRNDate, si.urEGRUL, si.urEGRULDate,
                        si.urEmail, si.urTelefon, si.urContact, si.urFIO, si.urDolgnost, si.urCountry, si.urTypeOrg, si.Adres);
                    // The row text is rebuilt from the item, so the list shows the item's own
                    // formatting rather than the raw input.
                    arg.NewName = si.ToString();
                    arg.Cancel = false;
                    break;
                case ZUDRefActions.Del:
                    // Answering No leaves arg.Cancel as it arrived, and nothing is deleted.
                    if (MessageBox.Show("Вы действительно хотите удалить субъект права \"" + si + "\"?", "Выбор", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        si.Del();
                        arg.Cancel = false;
                    }
                    break;
            }
            base.OnRefEvent(arg);
        }
    }
}
