/*
 * Resolves a DataGridView event's sender and column and row indices into the row, column, cell,
 * text value, read-only flag and tag presence, once per event. Handlers then read these and cast
 * tags through the generic accessors. If either index is -1, NotValid is true and only Grid is
 * set, so the other members keep their defaults.
 */
using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle;

/// <summary>
/// Dient für den Zugriff auf dafür vorgesehene Aktionen im Grid
/// </summary>
public class GridKonfig
{
    public GridKonfig(object sender, int colIndex, int rowIndex)
    {
        NotValid = colIndex == -1 || rowIndex == -1;
        Grid = sender as DataGridView;
        if (NotValid)
        {
            return;
        }

        Row = Grid.Rows[rowIndex];
        Column = Grid.Columns[colIndex];
        Cell = Grid.Rows[rowIndex].Cells[colIndex];
        // A null cell value becomes an empty string, so Value is never null.
        Value = Cell.Value == null ? string.Empty : Cell.Value.ToString();
        ReadOnly = Cell.ReadOnly;
        HasTag = Cell.Tag != null;
    }

    #region Properties

    public bool NotValid { get; private set; }

    public DataGridView? Grid { get; private set; }

    public string Value { get; private set; } = string.Empty;

    public bool ReadOnly { get; private set; }

    public DataGridViewCell Cell { get; private set; }

    public bool HasTag { get; private set; } = false;
    #endregion

    #region Methoden

    /// <summary>
    /// Direct casts: the tag must be of type T, and each accessor needs the member it reads to be
    /// set.
    /// </summary>
    public T CellTag<T>() => (T)Cell.Tag;

    public T GridTag<T>() => (T)Grid.Tag;

    public T ColumnTag<T>() => (T)Column.Tag;

    public T RowTag<T>() => (T)Row.Tag;

    public T RowStyleTag<T>() => (T)Row.DefaultCellStyle.Tag;

    #endregion

    public DataGridViewRow Row { get; private set; }
    public DataGridViewColumn Column { get; private set; }
}
