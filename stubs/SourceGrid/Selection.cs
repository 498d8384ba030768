// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SourceGrid.Selection
{
    /// <summary>The selected cells of a grid and its focus cell (ActivePosition). In row
    /// selection mode a cell selects its whole row.</summary>
    public class GridSelection
    {
        readonly Grid grid;
        HashSet<Position> cells = new HashSet<Position>();

        internal GridSelection(Grid grid)
        {
            this.grid = grid;
            ActivePosition = Position.Empty;
            EnableMultiSelection = true;
            BackColor = Color.FromArgb(90, SystemColors.Highlight);
            FocusBackColor = Color.FromArgb(60, SystemColors.Highlight);
        }

        public event RangeRegionChangedEventHandler SelectionChanged;
        public event RowEventHandler FocusRowEntered;
        public event RowCancelEventHandler FocusRowLeaving;

        public FocusStyle FocusStyle { get; set; }
        public Color BackColor { get; set; }
        public Color FocusBackColor { get; set; }
        /// <summary>
        /// Nothing in this class reads it; in SourceGrid, setting it false keeps the selection to a
        /// single range.
        /// </summary>
        public bool EnableMultiSelection { get; set; }
        public Position ActivePosition { get; private set; }

        public bool IsEmpty() { return cells.Count == 0; }

        public RangeRegion GetSelectionRegion()
        {
            // Only row numbers are kept here; SourceGrid's RangeRegion holds cell ranges and can
            // also give columns and cell positions.
            return new RangeRegion(cells.Select(p => p.Row).Distinct().OrderBy(r => r).ToArray());
        }

        public bool IsSelectedRow(int row) { return cells.Any(p => p.Row == row); }

        /// <summary>Clears the selection; without keepFocus the focus cell goes too.</summary>
        public void ResetSelection(bool keepFocus)
        {
            if (!keepFocus) MoveFocus(Position.Empty);
            Change(() => cells.Clear());
        }

        public void SelectRow(int row, bool select)
        {
            SelectRange(new Range(row, 0, row, grid.ColumnsCount - 1), select);
        }

        public void SelectRange(Range range, bool select)
        {
            Change(() =>
            {
                for (int r = range.Start.Row; r <= range.End.Row; r++)
                    for (int c = range.Start.Column; c <= range.End.Column; c++)
                        Set(new Position(r, c), select);
            });
        }

        internal bool IsSelected(Position p) { return cells.Contains(p); }

        internal void Select(Position p, bool select) { Change(() => Set(p, select)); }

        /// <summary>Moves the focus cell to p and selects it, after clearing the selection if reset.</summary>
        internal void Focus(Position p, bool reset)
        {
            MoveFocus(p, () =>
            {
                if (reset) cells.Clear();
                Set(p, true);
            });
        }

        internal void FocusLost(FocusStyle removeFocus, FocusStyle removeSelection)
        {
            if ((FocusStyle & removeSelection) != 0) ResetSelection(false);
            else if ((FocusStyle & removeFocus) != 0) MoveFocus(Position.Empty);
        }

        internal void Clear()
        {
            ActivePosition = Position.Empty;
            Change(() => cells.Clear());
        }

        /// <summary>Rows from index on moved by delta (negative: -delta rows removed at index).</summary>
        internal void RowsMoved(int index, int delta)
        {
            Func<Position, Position> move = p => p.Row < index ? p : new Position(p.Row + delta, p.Column);
            Func<Position, bool> gone = p => delta < 0 && p.Row >= index && p.Row < index - delta;
            if (ActivePosition != Position.Empty)
                ActivePosition = gone(ActivePosition) ? Position.Empty : move(ActivePosition);
            if (cells.Count == 0) return;
            Change(() => cells = new HashSet<Position>(cells.Where(p => !gone(p)).Select(move)));
        }

        void Set(Position p, bool select)
        {
            if (p.Row < 0 || p.Row >= grid.RowsCount || p.Column < 0 || p.Column >= grid.ColumnsCount) return;
            for (int c = 0; c < grid.ColumnsCount; c++)
                if (grid.SelectionMode == GridSelectionMode.Row || c == p.Column)
                {
                    if (select) cells.Add(new Position(p.Row, c));
                    else cells.Remove(new Position(p.Row, c));
                }
        }

        void Change(Action action)
        {
            HashSet<Position> before = new HashSet<Position>(cells);
            action();
            grid.Invalidate();
            if (!before.SetEquals(cells) && SelectionChanged != null)
                SelectionChanged(this, new RangeRegionChangedEventArgs());
        }

        void MoveFocus(Position p, Action select = null)
        {
            Position old = ActivePosition;
            if (old != Position.Empty && old.Row != p.Row && FocusRowLeaving != null)
                FocusRowLeaving(this, new RowCancelEventArgs(old.Row));
            ActivePosition = p;
            if (select != null) Change(select);
            else grid.Invalidate();
            if (p != Position.Empty && old.Row != p.Row && FocusRowEntered != null)
                FocusRowEntered(this, new RowEventArgs(p.Row));
        }
    }
}
