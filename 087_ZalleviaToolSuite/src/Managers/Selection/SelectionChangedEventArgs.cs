using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Managers.Selection
{
    /// <summary>
    /// The payload of SelectionChanged. Origin is whatever object the caller passed in to identify
    /// the source of the change.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object origin, IEnumerable<SelectableTopologyItemViewModelBase> selectedItems, IEnumerable<SelectableTopologyItemViewModelBase> deselectedItems)
        {
            Origin = origin;
            DeselectedItems = deselectedItems;
            SelectedItems = selectedItems;
        }

        public object Origin { get; }

        public IEnumerable<SelectableTopologyItemViewModelBase> SelectedItems { get; }

        public IEnumerable<SelectableTopologyItemViewModelBase> DeselectedItems { get; }
    }
}
