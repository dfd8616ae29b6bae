/*
 * Column sort state; the icon converter draws arrows only for Ascending or Descending.
 */
namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public enum SortMode
    {
        Unsorted,
        Ascending,
        Descending
    }
}
