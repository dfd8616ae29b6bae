/*
 * Shows the data model's parameters as a bindable, filterable list and keeps a parameter wrapper
 * manager up to date with the current wrappers. UpdateItems disposes the old wrappers and wraps
 * each parameter the model returns in a ParameterWrapper. It then assigns the collection, whose
 * setter deregisters the previous set and registers the new one under the "List" key. Next it
 * builds a ListCollectionView over the collection and hands the collection to all five filter view
 * models. Disposing clears the model reference and runs the same cleanup, which deregisters the
 * wrappers.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels
{
    public class ParametersViewModel : ViewModelBase, ISubViewModelWithDataModel
    {
        private IDataModel _dataModel;
        private ListCollectionView _parameterWrappers;
        private ObservableCollection<ParameterWrapper> _parameterWrapperCollection;
        /// <summary>
        /// May be null, since every call on it is null-conditional; a null manager simply skips
        /// registration.
        /// </summary>
        private readonly IParameterWrapperManager _parameterWrapperManager;
        public ParametersViewModel(IDataModel dataModel, IParameterWrapperManager parameterWrapperManager)
        {
            _dataModel = dataModel;
            _parameterWrapperManager = parameterWrapperManager;
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
            ValueFilterViewModel = new ValueFilterViewModel();
            UnitFilterViewModel = new ParameterUnitFilterViewModel();
            AdornerFilterViewModel = new ParameterAdornerFilterViewModel();
        }
        public ValueFilterViewModel ValueFilterViewModel { get; }
        public ParameterUnitFilterViewModel UnitFilterViewModel { get; }
        public NameFilterViewModel NameFilterViewModel { get; }
        public IdFilterViewModel IdFilterViewModel { get; }
        public ParameterAdornerFilterViewModel AdornerFilterViewModel { get; }
        public ListCollectionView ParameterWrappers
        {
            get => _parameterWrappers;
            private set
            {
                _parameterWrappers = value;
                OnPropertyChanged(nameof(ParameterWrappers));
            }
        }
        /// <summary>
        /// Uses the view's Count, so only items passing any filter on the view are counted. For
        /// example, 40 parameters with 5 passing gives "Parameters (5)".
        /// </summary>
        public string Title => ParameterWrappers != null ? $"Parameters ({ParameterWrappers?.Count})" : "Parameters";
        public bool HasMergedItems => _dataModel.ProductDefinition is IMergedProductDefinition;
        public bool HasItems => ParameterWrapperCollection?.Any() == true;
        public void UpdateItems()
        {
            CleanUp();
            var parameterWrappers = GetParameterWrappers();
            // When the model yields nothing, both properties stay null after CleanUp, and the
            // filters below are configured with null.
            if (parameterWrappers != null)
            {
                ParameterWrapperCollection = parameterWrappers;
                ParameterWrappers = new ListCollectionView(parameterWrappers);
            }
            // The filters receive the underlying collection rather than the view, so they are set
            // up from every wrapper.
            IdFilterViewModel.ConfigureFilterSetup(ParameterWrapperCollection);
            NameFilterViewModel.ConfigureFilterSetup(ParameterWrapperCollection);
            ValueFilterViewModel.ConfigureFilterSetup(ParameterWrapperCollection);
            UnitFilterViewModel.ConfigureFilterSetup(ParameterWrapperCollection);
            AdornerFilterViewModel.ConfigureFilterSetup(ParameterWrapperCollection);
            OnPropertyChanged($"{nameof(Title)}");
        }
        private ObservableCollection<ParameterWrapper> ParameterWrapperCollection
        {
            get => _parameterWrapperCollection;
            set
            {
                // For collections, Equals compares references, so assigning the same instance
                // neither re-registers nor notifies. Otherwise the old set is deregistered before
                // the new value, even null, is registered under the same key.
                if (Equals(value, _parameterWrapperCollection)) return;
                _parameterWrapperManager?.DeregisterParameterWrappers(this, "List");
                _parameterWrapperCollection = value;
                _parameterWrapperManager?.RegisterParameterWrappers(this, "List", _parameterWrapperCollection);
                OnPropertyChanged(nameof(ParameterWrapperCollection));
                OnPropertyChanged(nameof(HasItems));
            }
        }
        private ObservableCollection<ParameterWrapper> GetParameterWrappers()
        {
            // Returns null only when the model or its result is null. An empty result gives an
            // empty collection, so HasItems is false while Title shows "Parameters (0)".
            var parameters = _dataModel?.GetParameters(true);
            if (parameters == null) return null;
            var parameterWrappers = new ObservableCollection<ParameterWrapper>();
            foreach (var parameter in parameters)
                parameterWrappers.Add(new ParameterWrapper(parameter, null));
            return parameterWrappers;
        }
        /// <summary>
        /// Public, so callers can release the wrappers without disposing the view model. A second
        /// call disposes nothing, because the view is already null.
        /// </summary>
        public void CleanUp()
        {
            if (ParameterWrappers != null)
                foreach (var item in ParameterWrappers)
                    (item as IDisposable)?.Dispose();
            ParameterWrappers = null;
            // Setting the collection to null deregisters the wrappers that were just disposed from
            // the manager.
            ParameterWrapperCollection = null;
        }
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _dataModel = null;
            CleanUp();
        }
    }
}
