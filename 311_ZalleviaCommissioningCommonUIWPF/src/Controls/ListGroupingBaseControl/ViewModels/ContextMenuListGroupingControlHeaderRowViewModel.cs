/*
 * A header row view model that adds a replaceable collection of context menu item view models; the
 * row's grouping, expansion and update behaviour is all inherited. Replacing the whole collection
 * raises PropertyChanged for ContextMenuItems.
 */
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels
{
    public class ContextMenuListGroupingControlHeaderRowViewModel : ListGroupingControlHeaderRowViewModel
    {
        #region Ctor

        public ContextMenuListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content) : base(header, content)
        {
        }

        #endregion

        #region Prop

        private ObservableCollection<ContextMenuItemViewModel> _contextMenuItems;

        public ObservableCollection<ContextMenuItemViewModel> ContextMenuItems
        {
            get => _contextMenuItems;
            set
            {
                // object.Equals treats the same instance as equal, so assigning the current
                // collection again raises no notification; edits made inside the collection are
                // reported only through its own collection events.
                if (Equals(value, _contextMenuItems))
                    return;

                _contextMenuItems = value;
                OnPropertyChanged(nameof(ContextMenuItems));
            }
        }

        #endregion
    }

}
