/*
 * Lists the dynamic parameter creators of a data model as wrapper objects behind a filterable WPF
 * ListCollectionView. UpdateItems disposes the previous wrappers and builds a fresh
 * ObservableCollection from the data model. It wraps that collection in a new view and hands the
 * same collection to five filter view models (id, name, value, unit, adorner) so they can
 * configure themselves against it. The collection drives HasItems, the view drives Title, and
 * CleanUp drops both on every rebuild and on dispose.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Merge.Interfaces;
using FilterControlsViewModels = Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.SubPages.ViewModels
{
    public class DynamicParameterCreatorsViewModel : ViewModelBase, ISubViewModelWithDataModel
    {
        #region private fields

        /// <summary>
        /// Source of the creators; set by the constructor and cleared on dispose.
        /// </summary>
        private IDataModel _dataModel;

        /// <summary>
        /// View over _dynamicParameterCreatorWrapperCollection; it is replaced whenever UpdateItems
        /// loads a new collection.
        /// </summary>
        private ListCollectionView _dynamicParameterCreatorWrappers;
        private ObservableCollection<DynamicParameterCreatorWrapper> _dynamicParameterCreatorWrapperCollection;

        #endregion

        #region ctor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicParameterCreatorsViewModel"/> class.
        /// </summary>
        public DynamicParameterCreatorsViewModel(IDataModel dataModel)
        {
            _dataModel = dataModel;

            // The filter view models are created once and reused; UpdateItems reconfigures them
            // against each new collection.
            this.IdFilterViewModel = new FilterControlsViewModels.IdFilterViewModel();
            this.NameFilterViewModel = new FilterControlsViewModels.NameFilterViewModel();
            this.ValueFilterViewModel = new ValueFilterViewModel();
            this.ParameterUnitFilterViewModel = new ParameterUnitFilterViewModel();
            this.AdornerFilterViewModel = new ParameterAdornerFilterViewModel();
        }

        #endregion

        #region public properties

        public ValueFilterViewModel ValueFilterViewModel { get; }
        public ParameterUnitFilterViewModel ParameterUnitFilterViewModel { get; }
        public FilterControlsViewModels.NameFilterViewModel NameFilterViewModel { get; }
        public FilterControlsViewModels.IdFilterViewModel IdFilterViewModel { get; }
        public ParameterAdornerFilterViewModel AdornerFilterViewModel { get; }
        public ListCollectionView DynamicParameterCreatorWrappers
        {
            get { return _dynamicParameterCreatorWrappers; }
            private set 
            { 
                if (_dynamicParameterCreatorWrappers == value) 
                    return;
                
                _dynamicParameterCreatorWrappers = value;
                OnPropertyChanged(nameof(DynamicParameterCreatorWrappers));
                // Title reads the view's count, so replacing the view must refresh it.
                OnPropertyChanged(nameof(Title));
            }
        }
        public bool HasMergedItems => _dataModel.ProductDefinition is IMergedProductDefinition;
        public string Title
        {
            get
            {
                // Uses the view's Count, which in WPF counts only the items the view currently
                // shows after filtering, e.g. "DynamicParameterCreators (4)"; HasItems instead
                // checks the underlying collection.
                if (DynamicParameterCreatorWrappers != null)
                    return $"DynamicParameterCreators ({DynamicParameterCreatorWrappers?.Count})";

                return "DynamicParameterCreators";
            }
        }

        public bool HasItems => this.DynamicParameterCreatorWrapperCollection?.Any() == true;
        
        public void UpdateItems()
        {
            this.CleanUp();

            // Null when there is no data model or it returns no creators; the old state has
            // already been cleared, so the view and collection then stay null.
            var wrapperCollection = GetUpdateDynamicParameterCreatorWrappers();
            if (wrapperCollection != null)
            {
                DynamicParameterCreatorWrapperCollection = wrapperCollection;
                // The view is built over the collection just assigned, so both refer to the same
                // wrapper instances.
                DynamicParameterCreatorWrappers = new ListCollectionView(DynamicParameterCreatorWrapperCollection);
            }

            // Filters are configured on every update, including with a null collection when
            // nothing was loaded.
            IdFilterViewModel.ConfigureFilterSetup(DynamicParameterCreatorWrapperCollection);
            NameFilterViewModel.ConfigureFilterSetup(DynamicParameterCreatorWrapperCollection);
            ValueFilterViewModel.ConfigureFilterSetup(DynamicParameterCreatorWrapperCollection);
            ParameterUnitFilterViewModel.ConfigureFilterSetup(DynamicParameterCreatorWrapperCollection);
            AdornerFilterViewModel.ConfigureFilterSetup(DynamicParameterCreatorWrapperCollection);

            // Raised again because the view setter raises Title only when the view actually
            // changes, e.g. not when it stays null across two updates.
            this.OnPropertyChanged(nameof(Title));
        }
        public ObservableCollection<DynamicParameterCreatorWrapper> DynamicParameterCreatorWrapperCollection
        {
            get { return _dynamicParameterCreatorWrapperCollection; }
            set
            {
                // Uses object.Equals, so reassigning the same instance raises nothing.
                if (Equals(value, this._dynamicParameterCreatorWrapperCollection))
                    return;

                this._dynamicParameterCreatorWrapperCollection = value;
                this.OnPropertyChanged();
                // HasItems depends on this collection, so its binding is refreshed too.
                this.OnPropertyChanged(nameof(this.HasItems));
            }
        }
        #endregion
        #region private methods

        private ObservableCollection<DynamicParameterCreatorWrapper> GetUpdateDynamicParameterCreatorWrappers()
        {
            // The true flag is passed through to the data model unchanged.
            var availableDynamicParameterCreator = _dataModel?.GetDynamicParameterCreators(true);
            if (availableDynamicParameterCreator is null)
                return null;

            var wrappedDynamicParameterCreator = new ObservableCollection<DynamicParameterCreatorWrapper>();
            // One wrapper per creator, in the order the data model returns them.
            foreach (var dynamicParameterCreator in availableDynamicParameterCreator)
            {
                wrappedDynamicParameterCreator.Add(new DynamicParameterCreatorWrapper(dynamicParameterCreator));
            }

            return wrappedDynamicParameterCreator;
        }

        private void CleanUp()
        {
            if (DynamicParameterCreatorWrappers != null)
            {
                // Items are disposed only if they implement IDisposable; all other items are
                // skipped.
                foreach (var parameter in DynamicParameterCreatorWrappers)
                {
                    (parameter as IDisposable)?.Dispose();
                }
            }

            // The view is cleared before the collection it wraps.
            DynamicParameterCreatorWrappers = null;
            DynamicParameterCreatorWrapperCollection = null;
        }

        #endregion

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Released before CleanUp, which only needs the wrappers.
            _dataModel = null;
            CleanUp();
        }
    }
}
