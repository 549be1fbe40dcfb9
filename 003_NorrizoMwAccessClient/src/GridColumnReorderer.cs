using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// Puts the visible columns of a grid back in the order of their VisibleIndex, numbered
    /// 0, 1, 2... without gaps (a column made visible at run time keeps its place).
    /// </summary>
    public static class GridColumnReorderer
    {
        public static void ForceColumnOrder(GridView gridView)
        {
            GridColumn[] visibleColumns = gridView.Columns.Cast<GridColumn>()
                .Where(c => c.Visible && c.VisibleIndex >= 0)
                .OrderBy(c => c.VisibleIndex)
                .ToArray();
            for (int index = 0; index < visibleColumns.Length; index++)
            {
                if (visibleColumns[index].VisibleIndex != index)
                    visibleColumns[index].VisibleIndex = index;
            }
        }
    }

    /// <summary>
    /// A computed value of one leg item of a trade set's strategy (TradeSetManager keeps one per
    /// leg id).
    /// </summary>
    public class EQ_LegItemValue
    {
    }
}
