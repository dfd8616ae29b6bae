using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// A header groups the content entries in ContentList.
    /// </summary>
    public interface IsHeaderMarker : IsHeaderContentMarker, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised when the expanded state changes.
        /// </summary>
        event System.EventHandler ExpandedChanged;

        /// <summary>
        /// Gets the count value.
        /// </summary>
        int ListCount { get; }

        /// <summary>
        /// ListCount gives the number of entries in this list.
        /// </summary>
        IEnumerable<IsHeaderContentMarker> ContentList { get; }
    }
}
