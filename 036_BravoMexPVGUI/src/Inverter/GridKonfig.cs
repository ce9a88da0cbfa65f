/*
 * Wraps a grid event's sender and cell coordinates, resolving the row, column, cell, its text
 * value and whether it has a tag. Typed accessors cast the tags of the cell, grid, column, row and
 * row style.
 */
using System.Windows.Forms;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Inverter
{
    public class GridKonfig
    {
        public bool NotValid { get; private set; } 
        public DataGridView Grid { get; }
        
        public string Value { get; }
        public bool ReadOnly { get; }

        public DataGridViewCell Cell { get; }
        public bool HasTag { get; }

        public GridKonfig(object sender, int colIndex, int rowIndex)
        {
            // An index of -1 marks a header row or header column; Row, Column and Cell then stay
            // null and HasTag stays false.
            NotValid = colIndex == -1 || rowIndex == -1;
            Grid = sender as DataGridView;

            if (NotValid) return;

            Row = Grid.Rows[rowIndex];
            Column = Grid.Columns[colIndex];
            Cell = Grid.Rows[rowIndex].Cells[colIndex];
            // A null cell value becomes an empty string.
            Value = Cell.Value == null ? string.Empty : Cell.Value.ToString();
            ReadOnly = Cell.ReadOnly;
            HasTag = Cell.Tag != null;
        }

        public T CellTag<T>()
        {
            // A tag of another type throws on the cast.
            return (T)Cell.Tag;
        }

        public T GridTag<T>()
        {
            return (T)Grid.Tag;
        }

        public T ColumnTag<T>()
        {
            return (T)Column.Tag;
        }

        public T RowTag<T>()
        {
            return (T)Row.Tag;
        }

        public T RowStyleTag<T>()
        {
            return (T)Row.DefaultCellStyle.Tag;
        }
        public DataGridViewRow Row { get; private set; }
        public DataGridViewColumn Column { get; private set; }
    }
}
