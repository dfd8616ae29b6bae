using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels
{
    /// <summary>
    /// View model of the module catalog sidebar: the catalog's categories, the modules of the selected category and the
    /// module the user picks, which is handed to the selection action.
    /// </summary>
    public class CatalogViewModel : SidebarViewModelBase, ICatalogListViewModel
    {
        private Catalog _catalog;
        private Action<CatalogModuleProductViewModel> _moduleSelectedAction;
        private bool _maintainCatalogPosition;
        private string _selectedCategory;
        private IReadOnlyList<CatalogModuleProductViewModel> _modules = new List<CatalogModuleProductViewModel>();
        private CatalogModuleProductViewModel _selectedModule;

        public IEnumerable<string> Categories => _catalog?.CategorizedModuleLists.Keys ?? Enumerable.Empty<string>();

        public string SelectedCategory
        {
            get => _selectedCategory;
            set
            {
                if (_selectedCategory == value)
                {
                    return;
                }

                _selectedCategory = value;
                OnPropertyChanged(nameof(SelectedCategory));
                UpdateModules();
            }
        }

        public IReadOnlyList<CatalogModuleProductViewModel> Modules
        {
            get => _modules;
            private set
            {
                _modules = value;
                OnPropertyChanged(nameof(Modules));
            }
        }

        /// <summary>
        /// A module picked in the list is handed to the selection action (the terminal adds it).
        /// </summary>
        public CatalogModuleProductViewModel SelectedModule
        {
            get => _selectedModule;
            set
            {
                if (ReferenceEquals(_selectedModule, value))
                {
                    return;
                }

                _selectedModule = value;
                OnPropertyChanged(nameof(SelectedModule));

                if (value != null)
                {
                    _moduleSelectedAction?.Invoke(value);
                }
            }
        }

        public void SetCatalogData(Catalog catalog, Action<CatalogModuleProductViewModel> moduleSelectedAction)
        {
            _catalog = catalog;
            _moduleSelectedAction = moduleSelectedAction;

            // A refresh keeps the category the user is in when asked to; otherwise the catalog opens at its first category.
            var category = _maintainCatalogPosition && _selectedCategory != null && catalog?.CategorizedModuleLists.ContainsKey(_selectedCategory) == true
                ? _selectedCategory
                : Categories.FirstOrDefault();
            _maintainCatalogPosition = false;

            OnPropertyChanged(nameof(Categories));
            _selectedCategory = category;
            OnPropertyChanged(nameof(SelectedCategory));
            UpdateModules();
        }

        public void SetMaintainCatalogPosition(bool maintainCatalogPosition)
        {
            _maintainCatalogPosition = maintainCatalogPosition;
        }

        public void ClearSelection()
        {
            _selectedModule = null;
            OnPropertyChanged(nameof(SelectedModule));
        }

        private void UpdateModules()
        {
            ClearSelection();

            if (_catalog == null || _selectedCategory == null || !_catalog.CategorizedModuleLists.TryGetValue(_selectedCategory, out var products))
            {
                Modules = new List<CatalogModuleProductViewModel>();
                return;
            }

            Modules = products.Select(product => new CatalogModuleProductViewModel(product)).ToList();
        }
    }
}
