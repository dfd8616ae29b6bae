/*
 * Presents dynamic parameter creator definitions through a ListCollectionView, so the bound view
 * can sort, filter or group the wrappers. A subclass supplies the definitions. Each Update wraps
 * them in DynamicParameterCreatorDefinitionWrapper objects tagged with the shared priority id,
 * puts them in a fresh observable collection behind a new view, and raises Title. The old view is
 * simply replaced: unlike the channel and diagnosis pages, its wrappers are not disposed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public abstract class BaseDynamicParameterCreatorDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private ListCollectionView _dynamicParameterCreatorDefinitionsListView;

        protected BaseDynamicParameterCreatorDefinitionsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ListCollectionView DynamicParameterCreatorDefinitionsListView
        {
            get { return _dynamicParameterCreatorDefinitionsListView; }
            private set
            {
                _dynamicParameterCreatorDefinitionsListView = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The count comes from the view, so it reflects the items the view currently exposes; with
        /// no filter applied, five wrappers give "Dynamic parameter creator definitions (5)".
        /// </summary>
        public string Title => DynamicParameterCreatorDefinitionsListView != null
            ? $"Dynamic parameter creator definitions ({DynamicParameterCreatorDefinitionsListView?.Count})"
            : "Dynamic parameter creator definitions";

        /// <summary>
        /// A null source yields false.
        /// </summary>
        public bool HasMergedItems => GetDynamicParameterCreatorDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        protected void Update()
        {
            var items = GetDynamicParameterCreatorDefinitions()?.Select(x => new DynamicParameterCreatorDefinitionWrapper(_highestPriorityId, x))
                .ToList();

            // A null source keeps the previous view.
            if (items != null)
                DynamicParameterCreatorDefinitionsListView = new ListCollectionView(new System.Collections.ObjectModel.ObservableCollection<DynamicParameterCreatorDefinitionWrapper>(items));

            // Raised here because the setter notifies only the view property.
            OnPropertyChanged(nameof(Title));
        }

        protected abstract IEnumerable<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions();
    }
}
