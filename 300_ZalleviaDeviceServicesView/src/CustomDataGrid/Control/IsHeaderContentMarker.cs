/*
 * Contract for data-grid rows that may be headers; IsHeaderMarker extends it with child content.
 */
using System.ComponentModel;

namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public interface IsHeaderContentMarker : INotifyPropertyChanged
    {
        bool IsHeader { get; }
        string ComponentPathTextual { get; }
        bool IsExpanded { get; set; }
    }
}
