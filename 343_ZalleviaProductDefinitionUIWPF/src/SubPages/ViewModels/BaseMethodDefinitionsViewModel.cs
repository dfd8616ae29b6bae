/*
 * Lists method definitions as MethodDefinitionWrapper items, alongside id and name filter view
 * models created once in the constructor. A subclass calls Update whenever its source changes.
 * Update rebuilds the observable collection and hands the same wrapper list to the id filter, so
 * the filter's setup matches the current items. It then raises Title. Unlike the other definition
 * pages, a null source clears the list instead of keeping the old one, and replaced wrappers are
 * not disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public abstract class BaseMethodDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private System.Collections.ObjectModel.ObservableCollection<MethodDefinitionWrapper> _deviceMethodWrappers;

        protected BaseMethodDefinitionsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
            // Both filters are created once and live as long as the page; only the id filter is
            // reconfigured on each update.
            IdFilterViewModel = new IdFilterViewModel();
            NameFilterViewModel = new NameFilterViewModel();
        }

        public NameFilterViewModel NameFilterViewModel { get; }
        public IdFilterViewModel IdFilterViewModel { get; }

        public System.Collections.ObjectModel.ObservableCollection<MethodDefinitionWrapper> DeviceMethodWrappers
        {
            get { return _deviceMethodWrappers; }
            set
            {
                _deviceMethodWrappers = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A null list reads "Method definitions"; two wrappers read "Method definitions (2)".
        /// </summary>
        public string Title => DeviceMethodWrappers != null ? $"Method definitions ({DeviceMethodWrappers.Count})" : "Method definitions";
        public bool HasMergedItems => GetMethodDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        protected void Update()
        {
            var items = GetMethodDefinitions()?.Select(x => new MethodDefinitionWrapper(_highestPriorityId, x))
                .ToList();

            // Null clears the list, so the page shows nothing while there is no source.
            if (items != null)
                DeviceMethodWrappers = new System.Collections.ObjectModel.ObservableCollection<MethodDefinitionWrapper>(items);
            else
                DeviceMethodWrappers = null;

            // The id filter receives null when there is no source, and otherwise the same wrapper
            // instances that fill the list.
            IdFilterViewModel.ConfigureFilterSetup(items);
            OnPropertyChanged(nameof(Title));
        }

        protected abstract IEnumerable<IMethodDefinition> GetMethodDefinitions();
    }
}
