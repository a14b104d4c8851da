// Stand-in for the DevExpress WinForms grid, built on plain Windows Forms for this program:
// the kinds of footer summary a grid column can show.
namespace DevExpress.Data
{
    /// <summary>Footer summary of a grid column. Only Sum and Count are computed by this program's grid.</summary>
    public enum SummaryItemType
    {
        Sum = 0,
        Min = 1,
        Max = 2,
        Count = 3,
        Average = 4,
        Custom = 5,
        None = 6
    }
}
