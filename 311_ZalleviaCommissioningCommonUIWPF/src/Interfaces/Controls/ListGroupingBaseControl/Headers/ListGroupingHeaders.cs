using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers
{
    // The headers of ListGroupingBaseControl and its header row view models (ListGroupingControlHeaderBase): a header key
    // that sorts and compares with its outer headers, a row that belongs to a header, and the header row itself.

    /// <summary>The key of a group in a grouped list.</summary>
    public interface IListGroupingControlHeader : IComparable, IComparable<IListGroupingControlHeader>
    {
        IReadOnlyCollection<IListGroupingControlHeader> OuterHeaders { get; }

        string Text { get; }
    }

    /// <summary>A row of a grouped list, shown while its header is expanded.</summary>
    public interface IsHeaderContentMarker : INotifyPropertyChanged
    {
        IListGroupingControlHeader Header { get; }

        bool IsExpanded { get; set; }
    }

    /// <summary>The header row of a group.</summary>
    public interface IsHeaderMarker : IsHeaderContentMarker
    {
        event EventHandler ExpandedChanged;

        IEnumerable<IsHeaderContentMarker> ContentList { get; }

        /// <summary>Sets the expanded state without asking for fresh items.</summary>
        void SetIsExpandedWithoutUpdate(bool isExpanded);
    }
}
