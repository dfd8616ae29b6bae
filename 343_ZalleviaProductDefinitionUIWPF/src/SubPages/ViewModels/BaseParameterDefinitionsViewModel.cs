/*
 * Shows parameter definitions as ParameterDefinitionWrapper items in a ListCollectionView,
 * together with five filter view models built in the constructor. A subclass supplies the
 * definitions, and Update wraps each one with the shared priority id and puts the list behind a
 * new view. Update then passes the same wrappers to the adorner, quantity and id filters, so their
 * setup follows the current items, and raises Title. The name and default value filters are
 * created but not given the items here. A null source keeps the previous view, while the three
 * filters are still reconfigured with null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using System.Windows.Data;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Controls.ParameterDefinitionListControl.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public abstract class BaseParameterDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private ListCollectionView _parameterDefinitions;

        protected BaseParameterDefinitionsViewModel(Guid? highestPriorityId)
        {
            // The filters are created here, before any Update can run, so they exist by the time a
            // subclass first sets its source.
            _highestPriorityId = highestPriorityId;
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
            DefaultValueFilterViewModel = new ParameterDefinitionDefaultValueFilterViewModel();
            QuantityFilterViewModel = new ParameterDefinitionQuantityFilterViewModel();
            AdornerFilterViewModel = new ParameterDefinitionAdornerFilterViewModel();
        }

        public ParameterDefinitionDefaultValueFilterViewModel DefaultValueFilterViewModel { get; }
        public ParameterDefinitionQuantityFilterViewModel QuantityFilterViewModel { get; }
        public NameFilterViewModel NameFilterViewModel { get; }
        public IdFilterViewModel IdFilterViewModel { get; }
        public ParameterDefinitionAdornerFilterViewModel AdornerFilterViewModel { get; }

        public ListCollectionView ParameterDefinitionsListView
        {
            get { return _parameterDefinitions; }
            private set
            {
                _parameterDefinitions = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Counts what the view exposes, so with filtering the number can be lower than the number
        /// of wrappers built; ten unfiltered wrappers read "Parameter definitions (10)".
        /// </summary>
        public string Title => ParameterDefinitionsListView != null
            ? $"Parameter definitions ({ParameterDefinitionsListView?.Count})"
            : "Parameter definitions";

        /// <summary>
        /// A null source yields false, as on the method and channel pages.
        /// </summary>
        public bool HasMergedItems => GetParameterDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        protected void Update()
        {
            var items = GetParameterDefinitions()?.Select(x => new ParameterDefinitionWrapper(_highestPriorityId, x))
                .ToList();

            // The view wraps the wrapper list itself; each update builds a new list and a new view
            // rather than changing the existing ones.
            if (items != null)
                ParameterDefinitionsListView = new ListCollectionView(items);

            // These calls run even when items is null, so in that case each filter is handed null.
            AdornerFilterViewModel?.ConfigureFilterSetup(items);
            QuantityFilterViewModel?.ConfigureFilterSetup(items);
            IdFilterViewModel?.ConfigureFilterSetup(items);
            OnPropertyChanged(nameof(Title));
        }

        protected abstract IEnumerable<IParameterDefinition> GetParameterDefinitions();
    }
}
