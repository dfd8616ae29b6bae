/*
 * Exposes a source of physical quantity definitions to a WPF view as a list of wrappers, plus a
 * second list holding the unit definitions of the selected quantity. Assigning
 * ProductPropertyPhysicalQuantityDefinitions rebuilds PhysicalQuantities through Update, and
 * replacing that list also refreshes Title. Choosing an item through SelectedPhysicalQuantity then
 * rebuilds PhysicalUnitDefinitions from that item's Definition. Every wrapper in both lists is
 * built with the highest priority id given to the constructor.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class PhysicalQuantitiesViewModel : ViewModelBase, ISubViewModel
    {
        /// <summary>
        /// Handed unchanged to every quantity and unit wrapper this view model creates, and fixed
        /// for the lifetime of the instance.
        /// </summary>
        private readonly Guid? _highestPriorityId;
        private ListCollectionView _physicalQuantities;
        private ListCollectionView _physicalUnitDefinitions;
        private IProductPropertyPhysicalQuantityDefinitions _productPropertyPhysicalQuantityDefinitions;
        private object _selectedPhysicalQuantity;

        public PhysicalQuantitiesViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ListCollectionView PhysicalQuantities
        {
            get => _physicalQuantities;
            private set
            {
                _physicalQuantities = value;
                OnPropertyChanged();
                // Title is computed from this list's count, so its change must be raised whenever
                // the list is replaced.
                OnPropertyChanged(nameof(Title));
            }
        }

        public object SelectedPhysicalQuantity
        {
            get => _selectedPhysicalQuantity;
            set
            {
                // This is a reference comparison on object, so selecting the same instance again
                // does nothing and the unit list is not rebuilt.
                if (_selectedPhysicalQuantity == value)
                {
                    return;
                }

                _selectedPhysicalQuantity = value;

                // The null-conditional chain yields null when the selection is null, is not a
                // PhysicalQuantityDefinitionWrapper, or has no Definition or UnitDefinitions.
                var physicalUnitDefinitions = (_selectedPhysicalQuantity as PhysicalQuantityDefinitionWrapper)?.Definition?.UnitDefinitions?
                    .Select(x => new PhysicalUnitDefinitionWrapper(_highestPriorityId, x)).ToList();
                // When the chain yields null, the previous unit list is kept, so clearing the
                // selection leaves PhysicalUnitDefinitions as it was.
                if (physicalUnitDefinitions != null)
                {
                    PhysicalUnitDefinitions = new ListCollectionView(physicalUnitDefinitions);
                }

                OnPropertyChanged();
            }
        }

        public ListCollectionView PhysicalUnitDefinitions
        {
            get => _physicalUnitDefinitions;
            set
            {
                _physicalUnitDefinitions = value;
                OnPropertyChanged();
            }
        }

        public IProductPropertyPhysicalQuantityDefinitions ProductPropertyPhysicalQuantityDefinitions
        {
            get => _productPropertyPhysicalQuantityDefinitions;
            set
            {
                _productPropertyPhysicalQuantityDefinitions = value;
                Update();
            }
        }

        /// <summary>
        /// For example, three quantities in the view give "Physical quantities (3)", and before any
        /// source is set only "Physical quantities" is shown.
        /// </summary>
        public string Title => PhysicalQuantities is null ? "Physical quantities" : $"Physical quantities ({PhysicalQuantities.Count})";

        /// <summary>
        /// Only the first definition is tested, so the result assumes a list is either all merged
        /// or not merged. This is false if the source has not been set.
        /// </summary>
        public bool HasMergedItems => ProductPropertyPhysicalQuantityDefinitions?.GetPhysicalQuantityDefinitions().FirstOrDefault() is Merge.Interfaces.MergedDefinitions.IMergedPropertyDefinition;

        /// <summary>
        /// Does nothing when no source is set or the source returns null, which leaves any earlier
        /// list in place; otherwise it replaces PhysicalQuantities with a new view, and that also
        /// raises Title.
        /// </summary>
        private void Update()
        {
            var physicalQuantities = ProductPropertyPhysicalQuantityDefinitions?.GetPhysicalQuantityDefinitions();
            if (physicalQuantities == null)
            {
                return;
            }

            PhysicalQuantities = new ListCollectionView(new ObservableCollection<PhysicalQuantityDefinitionWrapper>(physicalQuantities.Select(x =>
                new PhysicalQuantityDefinitionWrapper(_highestPriorityId, x))));
        }
    }
}
