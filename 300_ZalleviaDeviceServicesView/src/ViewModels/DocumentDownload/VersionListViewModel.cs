/*
 * Shows the documents of one language: the constructor wraps each DocumentInfo in a download view
 * model, adds them newest first, and puts a view over them that sorts by document date in
 * descending order. Picking an entry passes it to the breadcrumb host, which opens that document's
 * download view. The items are fixed after construction, so NoDocsAvailable only reports whether
 * the list passed in was empty, and the searching and server flags are always false.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Collections;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Class for a list of documents for a selected document language
    /// </summary>
    public class VersionListViewModel : IFunctionViewModel
    {
        private static readonly Log Log = new Log(nameof(LanguageListViewModel));

        private readonly IBreadCrumbViewModel _functionHost;

        private IFunctionViewModel _selectedItem;

        private bool _isVisible;

        /// <summary>
        /// Created with the field but only connected to Items, a comparer and a sort option at the
        /// end of the constructor.
        /// </summary>
        private CollectionView<IFunctionViewModel> _filteredItems = new CollectionView<IFunctionViewModel>();

        public VersionListViewModel(IBreadCrumbViewModel host, IDialogService dialogService, IInfoApiHandler dataApiHandler, IContentHandler contentHandler, List<DocumentInfo> docInfos, string title)
        {
            _functionHost = host;
            Items         = new ObservableCollection<IFunctionViewModel>();
            Title = title;
            CloseCommand = new RelayCommand(o => IsVisible = false);

            var items = new List<DocumentDownloadViewModel>();

            foreach (var docInfo in docInfos)
            {
                items.Add(new DocumentDownloadViewModel(host, docInfo, null, dataApiHandler, contentHandler, dialogService));
            }

            // Adding in descending date order means Items itself lists the newest document first,
            // even where the sorted view is not used.
            foreach (var item in items.OrderByDescending(info => info?.Date))
            {
                Items.Add(item);
            }

            // The source is set only after all items are added, so the view never sees a
            // half-filled list.
            _filteredItems.SourceCollection = Items;
            _filteredItems.Comparer = new DocumentInfoComparer();
            // The view sorts with the date comparer below, reversed by the descending option,
            // which matches the order Items was filled in.
            _filteredItems.SortOption = SortOption.Descending;
        }

        #region Properties

        public IFunctionViewModel SelectedItem
        {
            get => _selectedItem;
            // There is no equality check, so every assignment, null included, is passed straight
            // to the host before the field is cleared back to null.
            set
            {
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                _functionHost.SetFunctionViewModel(value);
                _selectedItem = null;
            }
        }

        public ObservableCollection<IFunctionViewModel> Items { get; }

        public CollectionView<IFunctionViewModel> FilteredItems => _filteredItems;

        public string Title { get; }

        public bool IsVisible
        {
            get => _isVisible;

            set
            {
                if (value == _isVisible) return;

                _isVisible = value;

                OnPropertyChanged();
            }
        }

        public bool IsSearching => false;

        /// <summary>
        /// True only when the constructor received an empty list, because this class never adds or
        /// removes items later.
        /// </summary>
        public bool NoDocsAvailable => !Items.Any();

        public bool IsServerUnAvailable => false;
        public ICommand CloseCommand { get; set; }
        #endregion Properties

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private class DocumentInfoComparer : IComparer<IFunctionViewModel>
        {
            /// <summary>
            /// Any entry that is not a document download ranks below every document, two such
            /// entries count as equal, and two documents are compared by Date, so a document from
            /// March ranks above one from January of the same year.
            /// </summary>
            public int Compare(IFunctionViewModel x, IFunctionViewModel y)
            {
                var xDocument = x as DocumentDownloadViewModel;
                var yDocument = y as DocumentDownloadViewModel;
                if(xDocument == null && yDocument == null)
                {
                    return 0;
                }
                if(xDocument == null)
                {
                    return -1;
                }
                if(yDocument == null)
                {
                    return 1;
                }
                return System.DateTime.Compare(xDocument.Date, yDocument.Date);
            }
        }
    }
}
