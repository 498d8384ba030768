/*
 * Supplies the shared layout for small modal input forms. Derived constructors call the Add
 * helpers, which stack fields downward in call order and grow the window to fit. The OK and Cancel
 * buttons end the dialog with their DialogResult, and Enter and Escape trigger them. Dictionary
 * combo boxes hold DictItem entries, and the static helpers select and read them by record id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using xmlControl;

namespace soltaRix
{
    /// <summary>
    /// Основа простых диалогов ввода: поля сверху вниз, кнопки "Сохранить" и "Отмена"
    /// </summary>
    public class frmEditBase : Form
    {
        protected Panel plFields;
        protected Button btnOK;
        protected Button btnCancel;

        public frmEditBase()
        {
            plFields = new Panel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(4) };
            Panel plButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnOK = new Button { Text = "Сохранить", DialogResult = DialogResult.OK, Width = 90, Location = new Point(4, 6) };
            btnCancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Width = 90, Location = new Point(100, 6) };
            plButtons.Controls.Add(btnOK);
            plButtons.Controls.Add(btnCancel);
            // plFields is added before the bottom panel, so it sits in front in z-order and is
            // docked last, filling what remains above the buttons.
            Controls.Add(plFields);
            Controls.Add(plButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 80);
        }

        /// <summary>
        /// BringToFront makes the newest control dock after the earlier ones, so with Dock Top it
        /// lands below them and fields appear in the order they were added. The window grows by
        /// each height, capped at 640, and beyond that the panel scrolls. Example: the 80-pixel
        /// start plus two 24-pixel fields gives 128.
        /// </summary>
        private T Add<T>(T c, int height) where T : Control
        {
            c.Dock = DockStyle.Top;
            c.Height = height;
            plFields.Controls.Add(c);
            c.BringToFront();
            ClientSize = new Size(ClientSize.Width, Math.Min(ClientSize.Height + height, 640));
            return c;
        }

        /// <summary>Поле ввода заданного типа</summary>
        protected alvaVel.ucText AddText(string caption, euDataType type)
        {
            alvaVel.ucText t = Add(new alvaVel.ucText(), 24);
            t.ucTextLabel = caption;
            t.ucWidthLabel = 160;
            t.ucDataType = type;
            return t;
        }

        protected alvaVel.ucText AddText(string caption)
        {
            return AddText(caption, euDataType.dtText);
        }

        protected alvaVel.ucText AddDate(string caption)
        {
            return AddText(caption, euDataType.dtDate);
        }

        /// <summary>Многострочный текст</summary>
        protected TextBox AddMemo(string caption)
        {
            Add(new Label { Text = caption, TextAlign = ContentAlignment.BottomLeft }, 18);
            return Add(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 90);
        }

        protected CheckBox AddCheck(string caption)
        {
            return Add(new CheckBox { Text = caption }, 24);
        }

        /// <summary>Выбор из словаря; значение - Id записи</summary>
        protected ComboBox AddDictionary(string caption, recArray dictionary)
        {
            Add(new Label { Text = caption, TextAlign = ContentAlignment.BottomLeft }, 18);
            // Items are added directly rather than bound, and DictItem.ToString supplies the shown
            // text: the record's values joined by spaces.
            ComboBox cb = Add(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Text", ValueMember = "Id" }, 24);
            foreach (alvaVel.recRecord r in dictionary.Records)
                cb.Items.Add(new DictItem(r.Id, string.Join(" ", r.Value)));
            return cb;
        }

        protected static void SetDictionary(ComboBox cb, long id)
        {
            // Leaves the selection unchanged when no item has the id; with duplicate ids the last
            // match is selected.
            foreach (DictItem i in cb.Items)
                if (i.Id == id) cb.SelectedItem = i;
        }

        protected static long GetDictionary(ComboBox cb)
        {
            // Returns -1 when nothing is selected; the cast assumes the list holds only DictItem
            // entries.
            return cb.SelectedItem == null ? -1 : ((DictItem)cb.SelectedItem).Id;
        }

        protected static string GetDictionaryText(ComboBox cb)
        {
            return cb.SelectedItem == null ? string.Empty : ((DictItem)cb.SelectedItem).Text;
        }

        protected class DictItem
        {
            public long Id { get; }
            public string Text { get; }
            public DictItem(long id, string text) { Id = id; Text = text; }
            public override string ToString() { return Text; }
        }
    }
}
