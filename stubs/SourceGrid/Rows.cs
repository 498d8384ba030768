// Replacement for the SourceGrid library, written from the project's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using SourceGrid.Cells;

namespace SourceGrid
{
    public class ColumnInfo
    {
        readonly Grid grid;
        int width = 80;

        internal ColumnInfo(Grid grid) { this.grid = grid; }

        public object Tag { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); grid.LayoutChanged(); }
        }
    }

    public class RowInfo
    {
        internal Cell[] Cells;
        internal int height;

        internal RowInfo(int columns, int height)
        {
            Cells = new Cell[columns];
            this.height = height;
        }

        /// <summary>
        /// Height is read-only here, so only this library's own code sets it; SourceGrid's RowInfo
        /// also lets callers set the height directly.
        /// </summary>
        public int Height { get { return height; } }
    }

    public class ColumnInfoCollection : IEnumerable<ColumnInfo>
    {
        readonly List<ColumnInfo> list;

        internal ColumnInfoCollection(List<ColumnInfo> list) { this.list = list; }

        public ColumnInfo this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public IEnumerator<ColumnInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RowInfoCollection : IEnumerable<RowInfo>
    {
        readonly Grid grid;
        readonly List<RowInfo> list;

        internal RowInfoCollection(Grid grid, List<RowInfo> list)
        {
            this.grid = grid;
            this.list = list;
        }

        public RowInfo this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }
        public IEnumerator<RowInfo> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }

        public void Insert(int index) { grid.InsertRows(index, 1); }
        public void Remove(int index) { grid.RemoveRows(index, 1); }
        public void RemoveRange(int start, int count) { grid.RemoveRows(start, count); }

        /// <summary>Gives the row the height its cells need for their content.</summary>
        public void AutoSizeRow(int row) { grid.AutoSizeRow(row); }

        /// <summary>Gives a row of no height the default height and scrolls it into view.</summary>
        public void ShowRow(int row)
        {
            if (list[row].height == 0) list[row].height = grid.DefaultRowHeight;
            grid.LayoutChanged();
            grid.ScrollToRow(row);
        }

        public void SuspendLayout() { grid.layoutSuspended++; }

        public void ResumeLayout()
        {
            grid.layoutSuspended--;
            grid.LayoutChanged();
        }

        /// <summary>The row under the client y coordinate, null below the last row.</summary>
        public int? RowAtPoint(int y)
        {
            int row = grid.RowAt(y);
            return row < 0 ? (int?)null : row;
        }
    }
}
