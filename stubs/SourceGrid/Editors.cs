// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Editors
{
    /// <summary>Whether and how a cell's value is edited. The plain editor (check boxes,
    /// images) has no control of its own.</summary>
    public class EditorBase
    {
        internal EditorBase() { EnableEdit = true; }

        public bool EnableEdit { get; set; }
        public EditableMode EditableMode { get; set; }

        internal virtual Control CreateControl(object value, Font font) { return null; }
        internal virtual object GetValue(Control control) { return null; }
    }

    /// <summary>Edits the value as text, turned into the value type on commit.</summary>
    public class TextBox : EditorBase
    {
        readonly Type valueType;

        public TextBox(Type valueType) { this.valueType = valueType; }

        internal override Control CreateControl(object value, Font font)
        {
            return new System.Windows.Forms.TextBox { Text = Convert.ToString(value), Font = font };
        }

        internal override object GetValue(Control control)
        {
            return TypeDescriptor.GetConverter(valueType).ConvertFromString(control.Text);
        }
    }

    /// <summary>Picks the value from a list; with limitToList nothing else can be typed.</summary>
    public class ComboBox : EditorBase
    {
        readonly Type valueType;
        readonly ICollection values;
        readonly bool limitToList;

        public ComboBox(Type valueType, ICollection standardValues, bool limitToList)
        {
            this.valueType = valueType;
            values = standardValues;
            this.limitToList = limitToList;
        }

        internal override Control CreateControl(object value, Font font)
        {
            System.Windows.Forms.ComboBox box = new System.Windows.Forms.ComboBox
            {
                DropDownStyle = limitToList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown,
                Font = font
            };
            foreach (object v in values) box.Items.Add(v);
            if (value != null && box.Items.Contains(value)) box.SelectedItem = value;
            else if (!limitToList) box.Text = Convert.ToString(value);
            // a choice from the list ends the edit: the grid takes the focus back
            box.SelectionChangeCommitted += delegate { box.Parent?.Select(); };
            return box;
        }

        internal override object GetValue(Control control)
        {
            System.Windows.Forms.ComboBox box = (System.Windows.Forms.ComboBox)control;
            if (box.SelectedItem != null || limitToList) return box.SelectedItem;
            return TypeDescriptor.GetConverter(valueType).ConvertFromString(box.Text);
        }
    }
}
