/*
 * Lists objects supplied by the caller, marking the ones chosen earlier, and keeps the rows
 * selected when OK is pressed. Objects accumulate across AddObjects calls until ClearObjects.
 * FillList rebuilds the rows from that list each time the filter changes.
 */
using System;
using System.Collections.Generic;
using kiCommonType;

namespace velriTo
{
    /// <summary>
    /// Picks one or (MultiSelect) several of the objects handed in with AddObjects.
    /// </summary>
    public class SelObjectDlg : SelListDlg
    {
        private List<ALLObjectInfoItem> objects = new List<ALLObjectInfoItem>();
        private List<ALLObjectInfoItem> selected = new List<ALLObjectInfoItem>();

        public SelObjectDlg()
        {
            Text = "Выбор объекта";
            SetColumns(new string[] { "Кадастровый номер", "Площадь" }, new int[] { 300, 120 });
            btnOk.Click += new EventHandler(btnOk_Click);
        }

        public bool MultiSelect { get { return lvList.MultiSelect; } set { lvList.MultiSelect = value; } }

        public void ClearObjects()
        {
            objects.Clear();
            selected = new List<ALLObjectInfoItem>();
        }

        public void AddObjects(List<ALLObjectInfoItem> list)
        {
            if (list != null) objects.AddRange(list);
        }

        public ALLObjectInfoItem ObjectSelected { get { return selected.Count > 0 ? selected[0] : null; } }

        public List<ALLObjectInfoItem> ObjectsSelectedList { get { return new List<ALLObjectInfoItem>(selected); } }

        protected override void FillList()
        {
            // An area equal to double.MinValue, the no-value marker, is shown as an empty cell.
            foreach (ALLObjectInfoItem oii in objects)
                AddRow(oii, selected.Contains(oii), oii.zuVellenixlNumber,
                    oii.zuSquare != double.MinValue ? oii.zuSquare.ToString() : string.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Runs on the OK click, before the dialog returns, and replaces the earlier choice
            // with the tags of the selected rows. ObjectSelected then gives the first of them.
            selected = SelectedTags<ALLObjectInfoItem>();
        }
    }
}
