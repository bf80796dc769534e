using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Protest
{
    /// <summary>
    /// A grid whose column sort always goes through its SortCompare handlers (ids as numbers,
    /// difficulties by rank, dates, scores). Mono's DataGridView sorts a column by its own
    /// comparison and never raises SortCompare, so the rows are put in that order here.
    /// </summary>
    public class SortCompareDataGridView : DataGridView
    {
        public override void Sort(DataGridViewColumn column, ListSortDirection direction)
        {
            // The order is worked out before the base sort, while each row's Tag still holds its
            // place from the previous sort for the handlers' tie-break.
            DataGridViewRow[] rows = Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToArray();
            int sign = direction == ListSortDirection.Ascending ? 1 : -1;
            DataGridViewRow[] sorted = rows.OrderBy(r => r, Comparer<DataGridViewRow>.Create((a, b) =>
            {
                DataGridViewSortCompareEventArgs e = new DataGridViewSortCompareEventArgs(column,
                    a.Cells[column.Index].Value, b.Cells[column.Index].Value, a.Index, b.Index);
                OnSortCompare(e);
                return sign * (e.Handled ? e.SortResult : System.Collections.Comparer.Default.Compare(e.CellValue1, e.CellValue2));
            })).ToArray();
            // The base sort keeps the sorted column and its glyph, so the next header click turns
            // the direction.
            base.Sort(column, direction);
            Rows.Clear();
            Rows.AddRange(sorted);
            OnSorted(System.EventArgs.Empty);
        }
    }
}
