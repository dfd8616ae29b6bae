using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Zallevia.DeviceServices.View.CustomDataGrid.Control
{
    public interface IsHeaderMarker : IsHeaderContentMarker, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when IsExpanded changes, in addition to PropertyChanged.
        /// </summary>
        event EventHandler ExpandedChanged;

        /// <summary>
        /// Content items of the marker.
        /// </summary>
        IEnumerable<IsHeaderContentMarker> ContentList { get; }
        /// <summary>
        /// Getter method for the count of childs of marker.
        /// </summary>
        int ListCount { get; }
    }
}
