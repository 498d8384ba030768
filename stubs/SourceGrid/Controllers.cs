// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    /// <summary>Something a cell hands its mouse and key events to (AddController).</summary>
    public interface IController { }

    internal enum CellEvent { Click, DoubleClick, KeyDown, KeyUp, MouseEnter, MouseLeave }

    internal interface ICellEvents
    {
        void Handle(CellEvent kind, CellContext context, EventArgs e);
    }

    /// <summary>Raises the cell's events with the CellContext as sender.</summary>
    public class CustomEvents : IController, ICellEvents
    {
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        void ICellEvents.Handle(CellEvent kind, CellContext context, EventArgs e)
        {
            switch (kind)
            {
                case CellEvent.Click: Click?.Invoke(context, e); break;
                case CellEvent.DoubleClick: DoubleClick?.Invoke(context, e); break;
                case CellEvent.KeyDown: KeyDown?.Invoke(context, (KeyEventArgs)e); break;
                case CellEvent.KeyUp: KeyUp?.Invoke(context, (KeyEventArgs)e); break;
            }
        }
    }

    /// <summary>Shows the cell's ToolTipText while the mouse is over the cell.</summary>
    public class ToolTipText : IController, ICellEvents
    {
        void ICellEvents.Handle(CellEvent kind, CellContext context, EventArgs e)
        {
            if (kind == CellEvent.MouseEnter) context.Grid.ShowCellToolTip(context.Cell.ToolTipText);
            else if (kind == CellEvent.MouseLeave) context.Grid.ShowCellToolTip(null);
        }
    }

    /// <summary>Raises Executed, with the CellContext as sender, when the cell is clicked.</summary>
    public class Button : IController, ICellEvents
    {
        public event EventHandler Executed;

        void ICellEvents.Handle(CellEvent kind, CellContext context, EventArgs e)
        {
            if (kind == CellEvent.Click) Executed?.Invoke(context, EventArgs.Empty);
        }
    }

    /// <summary>Sorts the grid's rows by the header's column, turning the order on each click.</summary>
    public class SortableHeader : IController, ICellEvents
    {
        bool ascending;

        void ICellEvents.Handle(CellEvent kind, CellContext context, EventArgs e)
        {
            if (kind != CellEvent.Click) return;
            ascending = !ascending;
            context.Grid.SortRows(context.Position.Column, ascending);
        }
    }
}
