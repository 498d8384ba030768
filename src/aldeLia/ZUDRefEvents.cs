using System;
using System.Windows.Forms;

namespace aldeLia
{
    /// <summary>
    /// Операции справочника (кнопки и меню ZUDRefEdit, ZUDRefListView)
    /// </summary>
    public enum ZUDRefActions { Add, Edit, Del, Refresh, Import, Export, BtnOk, BtnCancel }

    /// <summary>
    /// Аргумент события ZUDRefEdit: элемент, операция и новое имя. Операция отменена (Cancel),
    /// пока обработчик ее не выполнит
    /// </summary>
    public class ZUDRefEditEventsArg : EventArgs
    {
        public ZUDRefEditEventsArg(object tag, ZUDRefActions action, string newName)
        {
            Tag = tag;
            Action = action;
            NewName = newName;
            Cancel = true;
        }
        public object Tag { get; set; }
        public ZUDRefActions Action { get; private set; }
        public string NewName { get; set; }
        public bool Cancel { get; set; }
    }
    public delegate void ZUDRefEditEventHandler(object sender, ZUDRefEditEventsArg arg);

    /// <summary>
    /// Аргумент события ZUDRefListView: строка списка и операция
    /// </summary>
    public class ZUDRefControlEventsArg : EventArgs
    {
        public ZUDRefControlEventsArg(ListViewItem item, ZUDRefActions action)
        {
            Item = item;
            Action = action;
        }
        public ListViewItem Item { get; private set; }
        public ZUDRefActions Action { get; private set; }
        public object Tag { get { return Item == null ? null : Item.Tag; } }
    }
    public delegate void ZUDRefControlEventHandler(object sender, ZUDRefControlEventsArg e);
}
