/*
 * Shows the process data definitions of a source as a collection of ProcessDataDefinitionWrapper
 * items and tracks one selected item. Setting ProductPropertyProcessDataDefinitions runs Update,
 * which rebuilds the collection, selects its first entry and raises a Title change. Each wrapper
 * receives the highest priority id given to the constructor, and HasMergedItems reads the source
 * directly rather than the wrapped collection.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Controls.ProcessDataControl.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class ProcessDataViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private ObservableCollection<ProcessDataDefinitionWrapper> _processDataDefinitionWrappers;
        private IProductPropertyProcessDataDefinitions _productPropertyProcessDataDefinitions;
        private ProcessDataDefinitionWrapper _selectedProcessDataDefinitionWrapper;

        public ProcessDataViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ObservableCollection<ProcessDataDefinitionWrapper> ProcessDataDefinitionWrappers
        {
            get => _processDataDefinitionWrappers;
            // Only Update replaces the collection, and this setter does not raise Title, so Update
            // raises it itself.
            private set
            {
                _processDataDefinitionWrappers = value;
                OnPropertyChanged();
            }
        }

        public IProductPropertyProcessDataDefinitions ProductPropertyProcessDataDefinitions
        {
            get => _productPropertyProcessDataDefinitions;
            // There is no equality check, so assigning the same source again still rebuilds the
            // wrappers and resets the selection to the first item.
            set
            {
                _productPropertyProcessDataDefinitions = value;
                Update();
            }
        }

        public ProcessDataDefinitionWrapper SelectedProcessDataDefinitionWrapper
        {
            get => _selectedProcessDataDefinitionWrapper;
            set
            {
                // The Equals guard avoids raising PropertyChanged when the view writes back the
                // value the property already holds.
                if (Equals(value, _selectedProcessDataDefinitionWrapper))
                {
                    return;
                }

                _selectedProcessDataDefinitionWrapper = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// For example, four definitions give "Process data (4)".
        /// </summary>
        public string Title => ProcessDataDefinitionWrappers is null ? "Process data" : $"Process data ({ProcessDataDefinitionWrappers?.Count})";

        /// <summary>
        /// Tests only the first definition and is false when no source has been set.
        /// </summary>
        public bool HasMergedItems => ProductPropertyProcessDataDefinitions?.GetProcessDataDefinitions().FirstOrDefault() is IMergedPropertyDefinition;

        private void Update()
        {
            var processDataDefinitions = ProductPropertyProcessDataDefinitions?.GetProcessDataDefinitions();

            if (processDataDefinitions != null)
            {
                // ToList runs the projection once, so each wrapper is created a single time and
                // the collection holds fixed instances.
                ProcessDataDefinitionWrappers = new ObservableCollection<ProcessDataDefinitionWrapper>(processDataDefinitions
                    .Select(x => new ProcessDataDefinitionWrapper(_highestPriorityId, x)).ToList());
                // The selection is reset to the first wrapper on each rebuild, or to null when the
                // source yields no definitions.
                SelectedProcessDataDefinitionWrapper = ProcessDataDefinitionWrappers.FirstOrDefault();
            }

            // This is raised even when the source returned null; in that case the old collection
            // and selection are kept, and Title repeats its previous value.
            OnPropertyChanged(nameof(Title));
        }
    }
}
