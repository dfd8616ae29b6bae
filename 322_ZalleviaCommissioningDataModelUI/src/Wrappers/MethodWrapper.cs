/*
 * Turns a method definition into a list row whose argument inputs are transient method parameter
 * wrappers, with expand state, merge conflict flags and an execute command. The constructor stores
 * the data model and definition, then builds the fixed argument list once and computes the visible
 * Parameters list from it. Arguments with a fixed array size become that many entries. Arguments
 * whose array length is bound to another argument are not listed directly. Instead, whenever the
 * named size argument's ObjectValue changes, UpdateParameters rebuilds the list and inserts up to
 * 32 generated entries after it, copying earlier values by position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [DebuggerDisplay("<MethodWrapper> {Address}, {Name}")]
    public class MethodWrapper : ViewModelBase, IsHeaderContentMarker, IMergeResult, IValueFilteredItem, IMethodParametersFilteredItem, IParameterArrayGrouping
    {
        /// <summary>
        /// Caps how many entries one size-bound array argument generates; a size value of 40 yields
        /// 32 entries.
        /// </summary>
        private const int VisualizedArrayParameterLimit = 32;
        /// <summary>
        /// Built once in the constructor and never rebuilt; UpdateParameters derives the visible
        /// list from it.
        /// </summary>
        private readonly IEnumerable<TransientMethodParameterWrapper> _internalParameters;
        /// <summary>
        /// Pairs each binding data name, the name of the size argument, with the definition of the
        /// argument whose array length it controls.
        /// </summary>
        private List<(string, IMethodParameterDefinition)> _arraySizeBindingMapping;
        private bool _isExpanded;
        private bool _isArrayExpanded;
        private bool _isArgumentsExpanded;
        /// <summary>
        /// Holds only the generated array entries from the last rebuild, so their values can be
        /// carried over into the next rebuild.
        /// </summary>
        private List<TransientMethodParameterWrapper> _listParameters;
        private IMethodDefinition _methodDefinition;
        private List<TransientMethodParameterWrapper> _parameters;

        public MethodWrapper(
            IDataModel dataModel,
            IMethodDefinition methodDefinition,
            RelayCommand executeRelayCommand)
        {
            DataModel = dataModel;

            IsExpanded = true;
            IsArgumentsExpanded = true;

            // Must be set before SetupParametersAndNotifications, which reads
            // MethodDefinition.Arguments and ComponentAddress; the setter also subscribes to its
            // change notifications.
            MethodDefinition = methodDefinition;

            Header = new ComponentAddressListGroupingControlHeader(MethodDefinition?.ComponentAddress);

            ExecuteRelayCommand = executeRelayCommand;

            // This call also fills _arraySizeBindingMapping, which UpdateParameters needs, so it
            // must come first.
            _internalParameters = SetupParametersAndNotifications();
            UpdateParameters();
        }

        public IDataModel DataModel { get; }
        
        public IAddress Address => _methodDefinition?.Address;

        /// <summary>
        /// Counts by enumerating Parameters.
        /// </summary>
        public int ParametersCount => Parameters.Count();

        public IEnumerable<TransientMethodParameterWrapper> Parameters => _parameters;

        /// <summary>
        /// Rebuilds Parameters as every fixed parameter in order, with each size argument followed
        /// by its generated entries. For example, if the size argument goes from 2 to 3, entries 0
        /// and 1 take the ObjectValue of the old entries at those positions with the same address,
        /// and entry 2 keeps the factory's value.
        /// </summary>
        private void UpdateParameters()
        {
            var oldList = _listParameters;

            var newListParameters = new List<TransientMethodParameterWrapper>();
            var newParameters = new List<TransientMethodParameterWrapper>();

            foreach (var parameter in _internalParameters)
            {
                newParameters.Add(parameter);

                // A size argument is found by matching its name's default value against the
                // binding names; when nothing matches, the default tuple has a null name, and the
                // parameter stays a plain entry.
                var mappingTuple = _arraySizeBindingMapping
                    .FirstOrDefault(x => x.Item1 == parameter.Container?.Name.DefaultValue);

                if (mappingTuple.Item1 == null)
                    continue;

                // The current size is read as an int on each iteration, so a size of zero or below
                // adds no entries.
                for (var i = 0; i < parameter.GetAs<int>() && i < VisualizedArrayParameterLimit; i++)
                {
                    var physicalQuantityDefinition = mappingTuple.Item2.GetPhysicalQuantityDefinition();

                    // Generated entries take their component address and unit converter from the
                    // size parameter, not from MethodDefinition.
                    var transientMethodParameter = TransientMethodParameterFactory.Create(
                        DataModel.DataModelId, parameter.ComponentAddress, mappingTuple.Item2,
                        parameter.Container.UnitConverter,
                        DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition));

                    var newParameter = new TransientMethodParameterWrapper(transientMethodParameter);

                    // Position i among the old entries with this argument's address picks the
                    // value to restore; the first rebuild has no old list, so nothing is copied.
                    var previousValue = oldList?
                        .Where(x => Equals(x.Address, mappingTuple.Item2.Address))
                        .ElementAtOrDefault(i);
                    
                    if (previousValue != null)
                    {
                        transientMethodParameter.ObjectValue = previousValue.ObjectValue;
                    }
                    
                    newListParameters.Add(newParameter);
                    newParameters.Add(newParameter);
                }
            }

            // Both lists are replaced as a whole, so a caller iterating the old Parameters
            // sequence still sees the old list.
            _listParameters = newListParameters;
            _parameters = newParameters;
        }

        public IMethodDefinition MethodDefinition
        {
            get => _methodDefinition;
            // Moves the PropertyChanged subscription from the old definition to the new one;
            // setting null, as DisposeManaged does, only unsubscribes.
            private set
            {
                if (_methodDefinition != null)
                    _methodDefinition.PropertyChanged -= MethodDefinitionOnPropertyChanged;

                _methodDefinition = value;

                if (_methodDefinition != null)
                    _methodDefinition.PropertyChanged += MethodDefinitionOnPropertyChanged;
            }
        }

        public string Name => MethodDefinition?.Name.Value;

        public RelayCommand ExecuteRelayCommand { get; }

        public IComponentAddress ComponentAddress => MethodDefinition.ComponentAddress;

        /// <summary>
        /// Reports a conflict only for merged definitions; a definition that is not merged yields
        /// false.
        /// </summary>
        public bool HasConflict => (MethodDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.HasConflict ?? false;

        /// <summary>
        /// With one origin this is false. Otherwise it is true only when each origin is contained
        /// exactly if it is the highest priority definition: with A highest and contained and B not
        /// contained, it is true, but if B is also contained, it is false.
        /// </summary>
        public bool IsOnlyInHighestPriorityDefinition
        {
            get
            {
                var origins = (MethodDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
                if (origins is { Count: 1 })
                    return false;

                return origins?.All(x => (x.ProductDefinitionId == DataModel.HighestPriorityDefinitionId && x.IsContained)
                         || (x.ProductDefinitionId != DataModel.HighestPriorityDefinitionId && !x.IsContained)) ?? false;
            }
        }

        /// <summary>
        /// True when no origin is both the highest priority definition and contained; false for a
        /// definition that is not merged or has no origin list.
        /// </summary>
        public bool IsNotInHighestPriorityDefinition => (MethodDefinition as IMergedPropertyDefinition)?.MergeMetaInfo
                                                        .ProductDefinitionOriginMergeInfos?
                                                        .All(x => x.ProductDefinitionId != DataModel.HighestPriorityDefinitionId || !x.IsContained) ?? false;

        public bool IsHeader => false;

        public IListGroupingControlHeader Header { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                    return;

                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsArgumentsExpanded
        {
            get => _isArgumentsExpanded;
            set
            {
                if (_isArgumentsExpanded == value)
                    return;

                _isArgumentsExpanded = value;
                OnPropertyChanged(nameof(IsArgumentsExpanded));
            }
        }

        public bool ShowNotification { get { return false; } }

        /// <summary>
        /// Creates the fixed parameter wrappers with one shared unit converter. A fixed-size
        /// argument adds one wrapper per element, each built from the same argument definition. A
        /// size-bound argument adds no wrapper of its own unless it also has a fixed size. Any
        /// other argument adds one wrapper.
        /// </summary>
        private IReadOnlyCollection<TransientMethodParameterWrapper> SetupParametersAndNotifications()
        {
            _arraySizeBindingMapping = new List<(string, IMethodParameterDefinition)>();

            var list = new List<TransientMethodParameterWrapper>();

            var converter = DataModel.CreateUnitConverter();
            foreach (var argument in MethodDefinition.Arguments)
            {
                var arraySize = argument.GetArraySize();

                if (arraySize != null)
                {
                    // The array size is cast to long for the bound, so a size of zero adds
                    // nothing.
                    for (var i = 0; i < (long)arraySize; i++)
                    {
                        var physicalQuantityDefinition = argument.GetPhysicalQuantityDefinition();

                        list.Add(new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(DataModel.DataModelId,
                            MethodDefinition.ComponentAddress, argument, converter,
                            DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition))));
                    }
                }

                var arrayBindingDataName = argument.GetArrayBindingDataName();

                if (arrayBindingDataName != null)
                    _arraySizeBindingMapping.Add((arrayBindingDataName, argument));
                else if (arraySize == null)
                {
                    var physicalQuantityDefinition = argument.GetPhysicalQuantityDefinition();

                    list.Add(new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(DataModel.DataModelId,
                        MethodDefinition.ComponentAddress, argument, converter,
                        DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition))));
                }
            }

            // For each binding, only the first parameter whose name default matches is hooked up,
            // because of the break below; a binding name with no matching parameter never triggers
            // a rebuild.
            foreach (var mapping in _arraySizeBindingMapping)
            {
                var bindingDataName = mapping.Item1;

                foreach (var parameter in list)
                {
                    if (parameter != null && bindingDataName.Equals(parameter.Container?.Name.DefaultValue))
                    {
                        parameter.PropertyChanged += (_, args) =>
                        {
                            // Only value changes trigger a rebuild; other notifications from the
                            // size parameter are ignored.
                            if (args.PropertyName != nameof(ITransientMethodParameter.ObjectValue))
                                return;

                            UpdateParameters();

                            // Both notifications follow the rebuild so that bindings read the new
                            // list and count.
                            OnPropertyChanged(nameof(Parameters));
                            OnPropertyChanged(nameof(ParametersCount));
                        };

                        break;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Forwards only refresh-all notifications, where the name is null or empty; changes to
        /// named properties of the definition are not passed on.
        /// </summary>
        private void MethodDefinitionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (string.IsNullOrEmpty(propertyChangedEventArgs?.PropertyName))
                OnPropertyChanged(string.Empty);
        }

        protected override void DisposeManaged()
        {
            MethodDefinition = null;
        }

        /// <summary>
        /// Writability follows whether the execute command can run with this row as its parameter;
        /// without a command, it is false.
        /// </summary>
        public bool IsUserWritable => ExecuteRelayCommand?.CanExecute(this) ?? false;

        public IDataTypeDefinition DataTypeDefinition => null;

        /// <summary>
        /// Reading or writing throws NotSupportedException; this row is marked by
        /// ValueContainerType.Method and has no single text value.
        /// </summary>
        public string BindableValueText
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public bool ValueIsCurrentDefaultValue => throw new NotSupportedException();
        public ValueContainerType ValueContainerType => ValueContainerType.Method;
        public IParameterArrayAddress ParameterArrayAddress => null;
        public bool IsArrayHeader => false;

        public bool IsArrayExpanded
        {
            // ParameterArrayAddress is always null here, so this getter always returns true,
            // whatever value was stored.
            get => _isArrayExpanded || ParameterArrayAddress == null;
            set
            {
                _isArrayExpanded = value;
                OnPropertyChanged(nameof(IsArrayExpanded));
            }
        }
    }
}
