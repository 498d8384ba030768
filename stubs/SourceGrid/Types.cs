// Replacement for the SourceGrid library, written from the project's calls.
using System;
using SourceGrid.Cells;

namespace SourceGrid
{
    /// <summary>
    /// Column is missing here; SourceGrid's GridSelectionMode can also select whole columns.
    /// </summary>
    public enum GridSelectionMode { Cell, Row }

    [Flags]
    public enum FocusStyle
    {
        Default = 0,
        FocusFirstCellOnEnter = 1,
        RemoveFocusCellOnLeave = 2,
        RemoveSelectionOnLeave = 4,
        RemoveFocusCellOnLostFocus = 8,
        RemoveSelectionOnLostFocus = 16
    }

    /// <summary>Without SingleClick an editor opens on a double click.</summary>
    public enum EditableMode { SingleClick = 1 }

    public enum CellOptimizeMode { ForRows }

    public enum AutoSizeMode { None }

    public struct Position
    {
        public static readonly Position Empty = new Position(-1, -1);

        /// <summary>
        /// The constructor is internal here, while SourceGrid lets callers build a Position
        /// themselves.
        /// </summary>
        internal Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }
        public int Column { get; }

        public static bool operator ==(Position a, Position b) { return a.Row == b.Row && a.Column == b.Column; }
        public static bool operator !=(Position a, Position b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Position && (Position)obj == this; }
        public override int GetHashCode() { return Row * 397 ^ Column; }
    }

    public struct Range
    {
        internal readonly Position Start, End;

        public Range(int startRow, int startCol, int endRow, int endCol)
        {
            Start = new Position(Math.Min(startRow, endRow), Math.Min(startCol, endCol));
            End = new Position(Math.Max(startRow, endRow), Math.Max(startCol, endCol));
        }
    }

    public class RangeRegion
    {
        readonly int[] rows;

        internal RangeRegion(int[] rows) { this.rows = rows; }

        /// <summary>Rows that hold a selected cell, in ascending order.</summary>
        public int[] GetRowsIndex() { return (int[])rows.Clone(); }
    }

    /// <summary>
    /// Carries no data here; SourceGrid's version reports the added and removed ranges, so a
    /// handler must read the selection itself.
    /// </summary>
    public class RangeRegionChangedEventArgs : EventArgs { }

    public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);

    public class RowEventArgs : EventArgs
    {
        internal RowEventArgs(int row) { Row = row; }
        public int Row { get; }
    }

    public class RowCancelEventArgs : RowEventArgs
    {
        internal RowCancelEventArgs(int row) : base(row) { }
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public delegate void RowCancelEventHandler(object sender, RowCancelEventArgs e);

    /// <summary>The sender of the cell controllers' events: the cell and where it stands.</summary>
    public class CellContext
    {
        internal readonly Grid Grid;
        internal readonly Cell Cell;

        internal CellContext(Grid grid, Position position, Cell cell)
        {
            Grid = grid;
            Position = position;
            Cell = cell;
        }

        public Position Position { get; }
        public object Value { get { return Cell.Value; } }
    }
}
