/*
 * Shows a product's error type definitions as a sortable list with a count in its title. Setting
 * ProductPropertyErrorTypeDefinitions rebuilds the list: each definition is wrapped through the
 * overridable CreateErrorTypeDefinitionWrapper, and the wrappers go into an ObservableCollection.
 * A ListCollectionView over that collection is exposed as ErrorTypes. Replacing ErrorTypes also
 * raises a change for Title, whose text depends on the item count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.ViewModels
{
    public class ErrorTypeDefinitionsViewModel : ViewModelBase, ISubViewModel
    {
        /// <summary>
        /// Handed unchanged to every wrapper created for this page.
        /// </summary>
        private readonly Guid? _highestPriorityId;
        private IProductPropertyErrorTypeDefinitions _productPropertyErrorTypeDefinitions;
        private System.Windows.Data.ListCollectionView _errorTypes;

        public ErrorTypeDefinitionsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public System.Windows.Data.ListCollectionView ErrorTypes
        {
            get { return _errorTypes; }
            // Private so the list is only replaced by SetErrorTypes.
            private set
            {
                _errorTypes = value;
                OnPropertyChanged();
                OnPropertyChanged("Title");
            }
        }

        public IProductPropertyErrorTypeDefinitions ProductPropertyErrorTypeDefinitions
        {
            get { return _productPropertyErrorTypeDefinitions; }
            set
            {
                // Assigning the same instance again skips the rebuild, so the existing wrappers
                // and view state are kept.
                if (Equals(value, _productPropertyErrorTypeDefinitions))
                    return;
                _productPropertyErrorTypeDefinitions = value;
                SetErrorTypes();
            }
        }

        public string Title
        {
            get
            {
                // Example: three definitions give "Error types (3)"; before any list exists the
                // title has no count.
                return ErrorTypes == null
                    ? "Error types"
                    : $"Error types ({ErrorTypes.Count})";
            }
        }

        public bool HasMergedItems
        {
            get
            {
                // Returns false when no property is set. Only the first definition is inspected, on the
                // basis that all items are merged or none are.
                var errorTypeDefinitions = GetErrorTypeDefinitions();
                var firstErrorType = errorTypeDefinitions?.FirstOrDefault();
                return firstErrorType is IMergedPropertyDefinition;
            }
        }

        private void SetErrorTypes()
        {
            // create ErrorTypeDefinitionWrapper
            var errorTypeDefinitions = GetErrorTypeDefinitions();
            // When the definitions are null, ErrorTypes keeps whatever list it held before.
            if (errorTypeDefinitions == null)
                return;

            // The Select runs once here, so the wrappers are created eagerly and a later change to
            // the source sequence is not reflected.
            var hierarchyOfErrorTypeDefinitionWrappers = new ObservableCollection<ErrorTypeDefinitionWrapper>(
                errorTypeDefinitions.Select(x => { return CreateErrorTypeDefinitionWrapper(_highestPriorityId, x); }));
            ErrorTypes = new System.Windows.Data.ListCollectionView(hierarchyOfErrorTypeDefinitionWrappers);
        }

        /// <summary>
        /// Subclasses can override this to supply a derived wrapper type.
        /// </summary>
        protected virtual ErrorTypeDefinitionWrapper CreateErrorTypeDefinitionWrapper(Guid? highestPriorityId,
            IErrorTypeDefinition errorTypeDefinition)
        {
            return new ErrorTypeDefinitionWrapper(highestPriorityId, errorTypeDefinition);
        }

        private IEnumerable<IErrorTypeDefinition> GetErrorTypeDefinitions()
        {
            // Null when no property object is set.
            return ProductPropertyErrorTypeDefinitions?.GetErrorTypeDefinitions();
        }
    }
}
