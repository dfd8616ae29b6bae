/*
 * Groups link items under a title, raising change notification whenever the item collection or the
 * title is replaced.
 */
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl
{
    public class LinkCategory : ObservableBase
    {
        private ObservableCollection<ILinkItem> _items;

        private string _title;

        public LinkCategory(ObservableCollection<ILinkItem> items, string title)
        {
            Items = items;
            Title = title;
        }

        public ObservableCollection<ILinkItem> Items
        {
            get => _items;
            set
            {
                // Assignments always notify, even when the same reference is set again; additions
                // and removals inside the collection are reported by ObservableCollection itself,
                // not by this property.
                _items = value;
                OnPropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }
    }
}
