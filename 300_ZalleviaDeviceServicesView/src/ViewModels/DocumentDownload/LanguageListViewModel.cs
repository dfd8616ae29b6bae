/*
 * Turns a set of documents grouped by culture into one version list per language, each titled with
 * the culture's display name, and exposes them unfiltered for a breadcrumb view. Picking an entry
 * hands it to the breadcrumb host, which then shows that language's document versions. Searching
 * and server-availability states are always false here because everything is built from documents
 * already loaded.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;

namespace Zallevia.DeviceServices.View.ViewModels.DocumentDownload
{
    /// <summary>
    /// Class for a list of all available document languages
    /// </summary>
    public class LanguageListViewModel : IFunctionViewModel
    {
        private static readonly Log Log = new Log(nameof(LanguageListViewModel));

        private readonly IBreadCrumbViewModel _functionHost;
        private IFunctionViewModel            _selectedItem;

        private bool _isVisible;

        public LanguageListViewModel(IBreadCrumbViewModel host, IDialogService dialogService,
            IDictionary<CultureInfo, List<DocumentInfo>> groupedDocs, IInfoApiHandler dataApiHandler,
            IContentHandler contentHandler)
        {
            _functionHost = host;
            CloseCommand  = new RelayCommand(o => IsVisible = false);
            Items         = new ObservableCollection<IFunctionViewModel>();
            // Entries follow the dictionary's enumeration order; an empty dictionary leaves Items
            // empty, so NoDocsAvailable reports true.
            foreach (var doc in groupedDocs)
            {
                Items.Add(new VersionListViewModel(host, dialogService, dataApiHandler, contentHandler, doc.Value, doc.Key.DisplayName));
            }
        }

        #region Properties

        public bool IsSearching => false;

        public bool NoDocsAvailable => !Items.Any();

        public bool IsServerUnAvailable => false;

        public ObservableCollection<IFunctionViewModel> Items { get; }

        public ObservableCollection<IFunctionViewModel> FilteredItems => Items;

        public IFunctionViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                // The notification is raised while the field still holds the chosen entry, then
                // the host navigates to it, and the field is cleared without a second notification
                // so the getter returns null afterwards and the same entry can be chosen again.
                _selectedItem = value;
                OnPropertyChanged(nameof(SelectedItem));
                _functionHost.SetFunctionViewModel(value);
                _selectedItem = null;
            }
        }

        public string Title => Resources.Suite_DeviceServicesView_Languages;

        public bool IsVisible
        {
            get => _isVisible;
            set
            {
                // Setting the current value again returns early, so no redundant PropertyChanged
                // is raised.
                if (_isVisible == value)
                {
                    return;
                }

                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        public ICommand CloseCommand { get; set; }
        #endregion Properties


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name, the default, is the standard way to signal that every property may have
        /// changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
