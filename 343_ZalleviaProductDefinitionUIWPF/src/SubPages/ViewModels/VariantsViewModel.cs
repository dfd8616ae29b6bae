/*
 * A sub-page view model listing variant definitions. Setting ProductPropertyVariantDefinitions
 * rebuilds a ListCollectionView of wrappers, each created with the highest-priority id passed to
 * the constructor. Replacing Variants also raises Title, whose text includes the count. Changing
 * the selection calls an overridable hook with the selected wrapper, or null when the selection is
 * not one. Subclasses can also replace how the wrappers are created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantsViewModel : ViewModelBase, ISubViewModel
    {
        /// <summary>
        /// Fixed at construction and handed to every wrapper, including wrappers built after later
        /// definition changes.
        /// </summary>
        private readonly Guid? _highestPriorityId;
        private IProductPropertyVariantDefinitions _productPropertyVariantDefinitions;
        private object _selectedVariant;
        private ListCollectionView _variants;

        public VariantsViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ListCollectionView Variants
        {
            get => _variants;
            private set
            {
                _variants = value;
                OnPropertyChanged(nameof(Variants));
                // Title is computed from Variants, so it must be re-raised whenever the view is
                // replaced.
                OnPropertyChanged(nameof(Title));
            }
        }

        public object SelectedVariant
        {
            get => _selectedVariant;
            set
            {
                // On object this is reference equality, so assigning the same instance again skips
                // the hook and the notification.
                if (_selectedVariant == value)
                {
                    return;
                }

                _selectedVariant = value;
                // The hook runs before bindings are notified, so it sees the new value already
                // stored.
                OnSelectedVariantChanged(_selectedVariant as VariantDefinitionWrapper);
                OnPropertyChanged(nameof(SelectedVariant));
            }
        }

        public IProductPropertyVariantDefinitions ProductPropertyVariantDefinitions
        {
            get => _productPropertyVariantDefinitions;
            set
            {
                if (Equals(value, _productPropertyVariantDefinitions))
                {
                    return;
                }

                _productPropertyVariantDefinitions = value;
                // The definitions property raises no change notification of its own; only Variants
                // and Title are announced through SetVariants.
                SetVariants();
            }
        }

        public string Title
        {
            get
            {
                if (Variants != null)
                {
                    // Count is the view's filtered count, so three visible wrappers give "Variants
                    // (3)".
                    return $"Variants ({Variants.Count})";
                }

                return "Variants";
            }
        }

        /// <summary>
        /// Only the first definition is checked; null definitions or an empty list give false.
        /// </summary>
        public bool HasMergedItems =>
            ProductPropertyVariantDefinitions?.GetVariantDefinitions().FirstOrDefault() is
                IMergedPropertyDefinition;

        protected virtual void OnSelectedVariantChanged(VariantDefinitionWrapper variantDefinitionWrapper)
        {
        }

        private void SetVariants()
        {
            var variants = GetVariantDefinitions();

            // When no definitions are available, the previous Variants view stays in place.
            if (variants == null)
            {
                return;
            }

            // ObservableCollection copies the projected wrappers once, so later changes to the
            // source definitions do not appear until the definitions are set again.
            Variants = new ListCollectionView(new ObservableCollection<VariantDefinitionWrapper>(variants.Select(x => CreateVariantDefinitionWrapper(_highestPriorityId, x))));
        }

        /// <summary>
        /// An override can return a derived wrapper, which then reaches OnSelectedVariantChanged
        /// through the selection cast.
        /// </summary>
        protected virtual VariantDefinitionWrapper CreateVariantDefinitionWrapper(Guid? highestPriorityId, IVariantDefinition variantDefinition)
        {
            return new VariantDefinitionWrapper(highestPriorityId, variantDefinition);
        }

        private IEnumerable<IVariantDefinition> GetVariantDefinitions()
        {
            return ProductPropertyVariantDefinitions?.GetVariantDefinitions();
        }
    }
}
