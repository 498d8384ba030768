using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace kiCommonType
{
    /// <summary>
    /// Tab page of the case register. It holds its pages under names ("Default", "Object",
    /// "ObjectTopButtons" …) and shows the ones named last in ChangeZUDControl; the first of them
    /// fills the page, the button bars dock above it.
    /// </summary>
    public class ctrlTabPage : TabPage
    {
        private Dictionary<string, UserControl> zudControls = new Dictionary<string, UserControl>();
        private List<string> current = new List<string>();

        public ctrlTabPage(string text) : base(text)
        {
        }

        public void AddZUDControl(string name, UserControl control)
        {
            if (control.Dock == DockStyle.None)
                control.Dock = DockStyle.Fill;
            zudControls[name] = control;
        }

        /// <summary>
        /// Shows the named pages, the first one filling the page; the others are taken off.
        /// </summary>
        public void ChangeZUDControl(params string[] names)
        {
            SuspendLayout();
            Controls.Clear();
            current.Clear();
            foreach (string name in names)
            {
                UserControl uc;
                if (!zudControls.TryGetValue(name, out uc)) continue;
                current.Add(name);
                Controls.Add(uc);
            }
            // A filling page docks last, so it stands at the front of the z-order.
            foreach (Control c in Controls)
                if (c.Dock == DockStyle.Fill) { c.BringToFront(); break; }
            ResumeLayout();
        }

        public bool HasZUDControl(string name)
        {
            return zudControls.ContainsKey(name);
        }

        public bool IsZUDControlCurrent(string name)
        {
            return current.Contains(name);
        }

        public UserControl[] GetCurrentControls()
        {
            List<UserControl> res = new List<UserControl>();
            foreach (string name in current)
                res.Add(zudControls[name]);
            return res.ToArray();
        }

        /// <summary>
        /// Hands the item to the shown pages that show items of its kind, or only to the page
        /// named by controlName; tag goes to RefreshPage as it is.
        /// </summary>
        public void RefreshControl<T>(T item, string controlName = null, object tag = null)
        {
            UserControl only = null;
            if (controlName != null && !zudControls.TryGetValue(controlName, out only)) return;
            foreach (UserControl uc in GetCurrentControls())
            {
                if (only != null && only != uc) continue;
                IALLPropPage<T> page = uc as IALLPropPage<T>;
                if (page != null) page.RefreshPage(item, tag);
            }
        }

        /// <summary>
        /// Asks about unsaved changes of the shown pages: Yes saves, No drops them. Returns true
        /// when the user cancels or the data can't be saved, so the caller stays where it is.
        /// </summary>
        public bool CheckDataChanged()
        {
            foreach (UserControl uc in GetCurrentControls())
            {
                IALLDataChange dc = uc as IALLDataChange;
                if (dc == null || !dc.IsDataChanged()) continue;
                DialogResult dr = MessageBox.Show("Данные на странице \"" + dc.GetDataPageName() + "\" изменены. Сохранить изменения?",
                    "Внимание!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel) return true;
                if (dr == DialogResult.No) { dc.CancelDataChange(); continue; }
                if (!dc.IsDataComplete() || !dc.SaveData()) return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the pages off and disposes them.
        /// </summary>
        public void DeleteAll()
        {
            Controls.Clear();
            current.Clear();
            foreach (UserControl uc in zudControls.Values)
                uc.Dispose();
            zudControls.Clear();
        }
    }
}
