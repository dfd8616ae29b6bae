/*
 * Shows the data model's method definitions as a bindable, filterable list. UpdateItems first
 * disposes the previous wrappers. It then wraps each method definition the model returns, stores
 * the wrappers in an observable collection and exposes a ListCollectionView over that collection
 * for binding. Title and HasItems follow these two properties. The filter view models are created
 * once in the constructor and are kept across refreshes. Disposing the view model clears the model
 * reference and runs the same cleanup.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels
{
    public class MethodsViewModel : ViewModelBase, ISubViewModelWithDataModel
    {
        /// <summary>
        /// The view the UI binds to. It is null until an UpdateItems call gets methods, and null
        /// again after CleanUp.
        /// </summary>
        private ListCollectionView _methodWrappers;
        private IDataModel _dataModel;
        private ObservableCollection<MethodWrapper> _methodWrapperCollection;
        public MethodsViewModel(IDataModel dataModel)
        {
            _dataModel = dataModel;
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
            MethodParametersFilterViewModel = new MethodParametersFilterViewModel();
        }
        public MethodParametersFilterViewModel MethodParametersFilterViewModel { get; }
        public NameFilterViewModel NameFilterViewModel { get; }
        public IdFilterViewModel IdFilterViewModel { get; }
        public ListCollectionView MethodWrappers
        {
            get => _methodWrappers;
            private set
            {
                _methodWrappers = value;
                OnPropertyChanged(nameof(MethodWrappers));
            }
        }
        /// <summary>
        /// Reads _dataModel without a null check, so it is only meaningful before DisposeManaged
        /// clears that field.
        /// </summary>
        public bool HasMergedItems => _dataModel.ProductDefinition is IMergedProductDefinition;
        /// <summary>
        /// Count is the view's count, which counts only the items that pass any filter set on the
        /// view. For example, 12 methods with 3 passing gives "Methods (3)".
        /// </summary>
        public string Title => MethodWrappers != null ? $"Methods ({MethodWrappers.Count})" : "Methods";
        public bool HasItems => MethodWrapperCollection?.Any() == true;
        public void UpdateItems()
        {
            CleanUp();
            // If the model or its result is null, methods stays null, both properties stay cleared
            // and Title falls back to "Methods".
            var methods = _dataModel?.GetMethodDefinitions(true)?.Select(x => new MethodWrapper(_dataModel, x, null)).ToList();
            if (methods != null)
            {
                MethodWrapperCollection = new ObservableCollection<MethodWrapper>(methods);
                MethodWrappers = new ListCollectionView(MethodWrapperCollection);
            }
            // This runs even when methods is null, and in that case it passes null to the id
            // filter.
            IdFilterViewModel?.ConfigureFilterSetup(methods);
            OnPropertyChanged($"{nameof(Title)}");
        }
        private ObservableCollection<MethodWrapper> MethodWrapperCollection
        {
            get => _methodWrapperCollection;
            set
            {
                // The reference check skips the notifications when the same instance is assigned
                // again, such as null after null.
                if (_methodWrapperCollection == value) return;
                _methodWrapperCollection = value;
                OnPropertyChanged(nameof(MethodWrapperCollection));
                OnPropertyChanged(nameof(HasItems));
            }
        }
        private void CleanUp()
        {
            if (MethodWrappers != null)
            {
                // OfType skips any view item that is not a MethodWrapper. Each method's parameters
                // are disposed before the method wrapper itself.
                foreach (var methodWrapper in MethodWrappers.OfType<MethodWrapper>())
                {
                    foreach (var parameter in methodWrapper.Parameters) parameter.Dispose();
                    methodWrapper.Dispose();
                }
            }
            // Clearing the collection raises HasItems as false before the view is dropped.
            MethodWrapperCollection = null;
            MethodWrappers = null;
        }
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _dataModel = null;
            CleanUp();
        }
    }
}
