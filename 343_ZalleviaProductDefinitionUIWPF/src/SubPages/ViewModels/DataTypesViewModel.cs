/*
 * Shows data type definitions as DataTypeDefinitionWrapper items in a ListCollectionView, without
 * a shared base class. Setting a new IProductPropertyDataTypeDefinitions source runs Update, which
 * reads the definitions, wraps each with the priority id and assigns a new view. The DataTypes
 * setter raises both its own name and Title, so Update needs no separate Title notification.
 * HasMergedItems reads the source afresh each time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using System.Windows.Data;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class DataTypesViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private ListCollectionView _dataTypes;
        private IProductPropertyDataTypeDefinitions _productPropertyDataTypeDefinitions;

        public DataTypesViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ListCollectionView DataTypes
        {
            get { return _dataTypes; }
            private set
            {
                _dataTypes = value;
                OnPropertyChanged();
                // Title is raised here because it is computed from DataTypes.
                OnPropertyChanged(nameof(Title));
            }
        }

        public IProductPropertyDataTypeDefinitions ProductPropertyDataTypeDefinitions
        {
            get { return _productPropertyDataTypeDefinitions; }
            set
            {
                // Assigning the same source again does not rebuild the view.
                if (Equals(value, _productPropertyDataTypeDefinitions)) return;
                _productPropertyDataTypeDefinitions = value;
                Update();
            }
        }

        public string Title => DataTypes != null ? $"Data types ({DataTypes.Count})" : "Data types";
        /// <summary>
        /// Reading this before a source is set reports false.
        /// </summary>
        public bool HasMergedItems => ProductPropertyDataTypeDefinitions?.GetDataTypeDefinitions()?.FirstOrDefault() is IMergedPropertyDefinition;

        private void Update()
        {
            var definitions = ProductPropertyDataTypeDefinitions?.GetDataTypeDefinitions();
            // With no source, or when the source returns no definitions, the method returns before
            // touching DataTypes, so the old view and Title stay unchanged.
            if (definitions == null)
                return;

            // ToList fixes the wrappers from one pass over the definitions, before they are copied
            // into the observable collection behind the view.
            DataTypes = new ListCollectionView((new ObservableCollection<DataTypeDefinitionWrapper>(definitions
                .Select(x => new DataTypeDefinitionWrapper(_highestPriorityId, x)).ToList())));
        }
    }
}
