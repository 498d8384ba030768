// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;

namespace SourceGrid.Cells
{
    public interface ICellVirtual
    {
        Views.Cell View { get; set; }
    }

    public interface ICell : ICellVirtual
    {
        object Value { get; set; }
        object Tag { get; set; }
        EditorBase Editor { get; }
        string ToolTipText { get; set; }
        void AddController(IController controller);
    }

    /// <summary>A cell with a value, drawn by its view (a shared default one unless set).</summary>
    public class Cell : ICell
    {
        static readonly Views.Cell plainView = new Views.Cell();
        internal static readonly Views.Cell HeaderView = new Views.Cell { BackColor = SystemColors.Control, WordWrap = true };
        internal Grid grid;
        List<IController> controllers = new List<IController>();
        object value;
        Views.Cell view;
        int rowSpan = 1, columnSpan = 1;

        public Cell() { }

        public Cell(object value) { this.value = value; }

        public Cell(object value, EditorBase editor) : this(value) { Editor = editor; }

        public object Value
        {
            get { return value; }
            set { this.value = value; grid?.Invalidate(); }
        }

        public object Tag { get; set; }
        public EditorBase Editor { get; internal set; }
        public string ToolTipText { get; set; }

        public Views.Cell View
        {
            get { return view ?? DefaultView; }
            set { view = value; grid?.Invalidate(); }
        }

        internal virtual Views.Cell DefaultView { get { return plainView; } }

        public int RowSpan
        {
            get { return rowSpan; }
            set { rowSpan = Math.Max(1, value); grid?.Invalidate(); }
        }

        public int ColumnSpan
        {
            get { return columnSpan; }
            set { columnSpan = Math.Max(1, value); grid?.Invalidate(); }
        }

        internal IEnumerable<IController> Controllers { get { return controllers; } }

        public void AddController(IController controller)
        {
            if (!controllers.Contains(controller)) controllers.Add(controller);
        }

        public void RemoveController(IController controller) { controllers.Remove(controller); }

        public IController FindController(Type type) { return controllers.Find(type.IsInstanceOfType); }

        /// <summary>A new cell of the same kind, value, view and controllers, in no grid yet.</summary>
        public Cell Copy()
        {
            Cell copy = (Cell)MemberwiseClone();
            copy.controllers = new List<IController>(controllers);
            copy.grid = null;
            return copy;
        }

        internal virtual void OnClick(CellContext context) { }
    }

    /// <summary>A push button; its Controllers.Button reports the click.</summary>
    public class Button : Cell
    {
        static readonly Views.Button buttonView = new Views.Button();

        public Button(object value) : base(value) { }

        internal override Views.Cell DefaultView { get { return buttonView; } }
    }

    /// <summary>A check box over a bool value; a click turns it while its editor allows editing.</summary>
    public class CheckBox : Cell
    {
        static readonly Views.CheckBox checkView = new Views.CheckBox();

        public CheckBox() : this(null, false) { }

        public CheckBox(string caption, bool checkValue) : base(checkValue) { Editor = new EditorBase(); }

        internal override Views.Cell DefaultView { get { return checkView; } }

        internal override void OnClick(CellContext context)
        {
            if (Editor.EnableEdit && Value is bool) Value = !(bool)Value;
        }
    }

    /// <summary>A column title; a click on it sorts the rows below the fixed ones.</summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader() { AddController(new SortableHeader()); }

        internal override Views.Cell DefaultView { get { return HeaderView; } }
    }

    /// <summary>A title cell that does not sort.</summary>
    public class Header : Cell
    {
        public Header(object value) : base(value) { }

        internal override Views.Cell DefaultView { get { return HeaderView; } }
    }

    /// <summary>A cell that shows a picture, with a view of its own.</summary>
    public class Image : Cell
    {
        public Image(object value) : base(value)
        {
            Editor = new EditorBase();
            View = new Views.Cell();
        }
    }
}
