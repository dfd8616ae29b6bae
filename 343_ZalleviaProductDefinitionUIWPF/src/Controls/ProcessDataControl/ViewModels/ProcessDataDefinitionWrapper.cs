/*
 * Wraps a process data definition for WPF binding by turning its input and output item definitions
 * into observable collections of item wrappers. The outer wrapper builds both collections when the
 * constructor assigns its definition, and raises change notifications for every flag property that
 * derives from them. Each item wrapper exposes its item's address, a channel label made from that
 * address, and a data type that looks through enum definitions to their entry base type.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.ProductDefinition.UI.WPF.Controls.ProcessDataControl.ViewModels
{
    /// <summary>
    /// Adds process-data-specific views on top of PropertyDefinitionWrapper, which also receives
    /// the definition and the highest priority id.
    /// </summary>
    public class ProcessDataDefinitionWrapper : PropertyDefinitionWrapper
    {
        #region Fields

        private ObservableCollection<ProcessDataItemDefinitionWrapper> _inputItems;
        private ObservableCollection<ProcessDataItemDefinitionWrapper> _outputItems;
        private IProcessDataDefinition _processDataDefinition;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The definition goes both to the base wrapper and to the private setter below, which
        /// builds the item collections.
        /// </summary>
        public ProcessDataDefinitionWrapper(Guid? highestPriorityId, IProcessDataDefinition processDataDefinition)
            : base(highestPriorityId, processDataDefinition)
        {
            ProcessDataDefinition = processDataDefinition;
        }

        #endregion Constructors

        #region Properties

        public IProcessDataDefinition ProcessDataDefinition
        {
            get
            {
                return _processDataDefinition;
            }

            private set
            {
                // Assigning the same definition again returns early, so existing item wrappers are
                // not rebuilt and no notification is raised.
                if (Equals(value, _processDataDefinition))
                {
                    return;
                }

                _processDataDefinition = value;

                // A collection is only created when the source holds at least one entry; for a
                // null or empty source the property stays null, and the matching Has flag reads
                // false.
                if (ProcessDataDefinition.ProcessDataInDefinitions?.Any() == true)
                {
                    InputItems = new ObservableCollection<ProcessDataItemDefinitionWrapper>(ProcessDataDefinition.ProcessDataInDefinitions.Select(x => new ProcessDataItemDefinitionWrapper(x)));
                }

                if (ProcessDataDefinition.ProcessDataOutDefinitions?.Any() == true)
                {
                    OutputItems = new ObservableCollection<ProcessDataItemDefinitionWrapper>(ProcessDataDefinition.ProcessDataOutDefinitions.Select(x => new ProcessDataItemDefinitionWrapper(x)));
                }

                OnPropertyChanged(nameof(ProcessDataDefinition));
            }
        }

        public string AddressString => Address?.ToString();

        public IProcessDataAddress Address => ProcessDataDefinition.Address;

        public ObservableCollection<ProcessDataItemDefinitionWrapper> InputItems
        {
            get
            {
                return _inputItems;
            }

            private set
            {
                if (Equals(value, _inputItems))
                {
                    return;
                }

                // Besides the collection itself, the three flags computed from it are announced,
                // because they have no setters of their own that would notify bindings.
                _inputItems = value;
                OnPropertyChanged(nameof(InputItems));
                OnPropertyChanged(nameof(HasInputItems));
                OnPropertyChanged(nameof(HasItems));
                OnPropertyChanged(nameof(HasInputAndOutputItems));
            }
        }

        public bool HasInputItems => InputItems?.Any() == true;

        public ObservableCollection<ProcessDataItemDefinitionWrapper> OutputItems
        {
            get
            {
                return _outputItems;
            }

            private set
            {
                if (Equals(value, _outputItems))
                {
                    return;
                }

                _outputItems = value;
                OnPropertyChanged(nameof(OutputItems));
                OnPropertyChanged(nameof(HasOutputItems));
                OnPropertyChanged(nameof(HasItems));
                OnPropertyChanged(nameof(HasInputAndOutputItems));
            }
        }

        public bool HasOutputItems => OutputItems?.Any() == true;

        /// <summary>
        /// True when either side has an entry, for example two inputs and no outputs gives true,
        /// while HasInputAndOutputItems for the same case gives false.
        /// </summary>
        public bool HasItems => OutputItems?.Any() == true || InputItems?.Any() == true;

        public bool HasInputAndOutputItems => OutputItems?.Any() == true && InputItems?.Any() == true;

        /// <summary>
        /// Each attribute is turned into its ToString text; the result is null when the definition
        /// or its attribute list is null.
        /// </summary>
        public IEnumerable<string> AdditionalAttributes => ProcessDataDefinition?.AdditionalPropertyDefinitionAttributes?.Select(x => x.ToString());

        #endregion Properties
    }

    /// <summary>
    /// Binding wrapper around a single process data item definition, used for each entry in the
    /// input and output collections.
    /// </summary>
    public class ProcessDataItemDefinitionWrapper : ViewModelBase
    {
        #region Fields

        private IProcessDataItemDefinition _processDataItemDefinition;

        #endregion Fields

        #region Constructors

        public ProcessDataItemDefinitionWrapper(IProcessDataItemDefinition processDataItemDefinition)
        {
            ProcessDataItemDefinition = processDataItemDefinition;
        }

        #endregion Constructors

        #region Properties

        public IProcessDataItemDefinition ProcessDataItemDefinition
        {
            get
            {
                return _processDataItemDefinition;
            }

            private set
            {
                if (Equals(value, _processDataItemDefinition))
                {
                    return;
                }

                _processDataItemDefinition = value;
                OnPropertyChanged(nameof(ProcessDataItemDefinition));
            }
        }

        public IProcessDataItemAddress Address => ProcessDataItemDefinition?.Address;

        /// <summary>
        /// Label of the form "address (type)", built from the address text followed by the address
        /// Type in parentheses.
        /// </summary>
        public string ChannelId => $"{Address} ({Address.Type})";

        public IDataTypeDefinition DataTypeDefinition
        {
            get
            {
                // For enum types the base data type of the enum entries is returned instead of the
                // enum definition; every other data type is returned unchanged.
                return ProcessDataItemDefinition.DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition
                           ? enumDataTypeDefinition.EnumEntryBaseDataTypeDefinition
                           : ProcessDataItemDefinition.DataTypeDefinition;
            }
        }

        #endregion Properties
    }
}
