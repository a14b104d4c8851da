// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// what lies under a point of a grid.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Result of GridView.CalcHitInfo.</summary>
    public class GridHitInfo
    {
        /// <summary>True when the point is over a data row of the view.</summary>
        public bool InDataRow { get; internal set; }

        /// <summary>Handle (index) of that row; -1 when none.</summary>
        public int RowHandle { get; internal set; } = -1;
    }
}
