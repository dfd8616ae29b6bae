/*
 * Builds the view model for one diagnosis. It holds five settings parameter wrappers, a grouping
 * header taken from the component address, flags for merge conflicts and definition origin, and
 * the diagnosis's output parameters. The constructor builds the output list once. Outputs whose
 * array length is read from another output are kept aside as bindings, and the Parameters getter
 * expands them again on every read, using the current value of the size output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [DebuggerDisplay("<DiagnosisWrapper> {DiagnosisDefinition.Address}, {Name}")]
    public class DiagnosisWrapper : ViewModelBase, IsHeaderContentMarker, IMergeResult
    {
        private ParameterWrapper _diagnosisLogSetting;
        private ParameterWrapper _errorReaction;
        private bool _isExpanded;
        private IDiagnosisDefinition _diagnosisDefinition;
        private ParameterWrapper _acknowledgementType;
        private ParameterWrapper _restartBehaviour;
        private ParameterWrapper _severity;
        /// <summary>
        /// Transient entries made by the last read of Parameters; the next read copies their values
        /// over by address and then replaces this list.
        /// </summary>
        private List<TransientMethodParameterWrapper> _listParameters;
        /// <summary>
        /// Wrappers built once in the constructor, made up of fixed-size copies and unbound
        /// outputs; Parameters looks among them for array-size values.
        /// </summary>
        private readonly IEnumerable<TransientMethodParameterWrapper> _internalParameters;
        /// <summary>
        /// Pairs of a binding name and the output definition whose array length is read from the
        /// output with that name.
        /// </summary>
        private List<(string, IMethodParameterDefinition)> _arraySizeBindingMapping;

        public DiagnosisWrapper(IDataModel dataModel,
                                IDiagnosisDefinition diagnosisDefinition,
                                ParameterWrapper diagnosisLogSettingsParameterWrapper,
                                ParameterWrapper errorReactionParameterWrapper,
                                ParameterWrapper acknowledgementType,
                                ParameterWrapper restartBehaviour,
                                ParameterWrapper severity)
        {
            IsExpanded = true;
            DataModel = dataModel ?? throw new ArgumentNullException(nameof(dataModel));
            DiagnosisDefinition = diagnosisDefinition ?? throw new ArgumentNullException(nameof(diagnosisDefinition));
            Header = new ComponentAddressListGroupingControlHeader(DiagnosisDefinition?.ComponentAddress);
            DiagnosisLogSetting = diagnosisLogSettingsParameterWrapper;
            ErrorReaction = errorReactionParameterWrapper;
            AcknowledgementType = acknowledgementType;
            RestartBehaviour = restartBehaviour;
            Severity = severity;
            // This runs last because it reads DataModel and DiagnosisDefinition, which are set
            // above, and it fills _arraySizeBindingMapping, which Parameters needs.
            _internalParameters = SetupParametersAndNotifications();
        }

        protected IDataModel DataModel { get; }

        public IDiagnosisDefinition DiagnosisDefinition
        {
            get => _diagnosisDefinition;
            // Moves the PropertyChanged subscription from the old definition to the new one, so
            // setting null in DisposeManaged detaches this wrapper.
            private set
            {
                if (_diagnosisDefinition is not null)
                    _diagnosisDefinition.PropertyChanged -= DiagnosisDefinitionOnPropertyChanged;
                _diagnosisDefinition = value;
                if (value is not null)
                    value.PropertyChanged += DiagnosisDefinitionOnPropertyChanged;
            }
        }

        /// <summary>
        /// Forwards only notifications with a null or empty property name, re-raised with an empty
        /// name so every binding on this wrapper refreshes; named changes on the definition are not
        /// passed on.
        /// </summary>
        private void DiagnosisDefinitionOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName))
                OnPropertyChanged(string.Empty);
        }

        public string Name
        {
            get => DiagnosisDefinition?.Name.Value;
        }

        public ParameterWrapper DiagnosisLogSetting
        {
            get => _diagnosisLogSetting;
            set
            {
                _diagnosisLogSetting = value;
                OnPropertyChanged(nameof(DiagnosisLogSetting));
            }
        }

        public bool IsHeader => false;
        public IListGroupingControlHeader Header { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification => false;

        public ParameterWrapper ErrorReaction
        {
            get => _errorReaction;
            set
            {
                _errorReaction = value;
                OnPropertyChanged(nameof(ErrorReaction));
            }
        }

        public ParameterWrapper AcknowledgementType
        {
            get => _acknowledgementType;
            set
            {
                _acknowledgementType = value;
                OnPropertyChanged(nameof(AcknowledgementType));
            }
        }

        public ParameterWrapper RestartBehaviour
        {
            get => _restartBehaviour;
            set
            {
                _restartBehaviour = value;
                OnPropertyChanged(nameof(RestartBehaviour));
            }
        }

        public ParameterWrapper Severity
        {
            get => _severity;
            set
            {
                _severity = value;
                OnPropertyChanged(nameof(Severity));
            }
        }

        /// <summary>
        /// A definition that is not a merged one gives false.
        /// </summary>
        public bool HasConflict => (DiagnosisDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.HasConflict ?? false;

        public bool IsOnlyInHighestPriorityDefinition
        {
            get
            {
                // Exactly one origin gives false. Otherwise the result is true only when every
                // origin is either the highest-priority definition and contains this diagnosis, or
                // another definition that does not contain it. A non-merged definition gives
                // false, and an empty origin list gives true because All holds on no items.
                var originInfos = (DiagnosisDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
                if (originInfos is not null && originInfos.Count == 1) return false;

                return originInfos?.All(x => x.ProductDefinitionId == DataModel.HighestPriorityDefinitionId && x.IsContained || x.ProductDefinitionId != DataModel.HighestPriorityDefinitionId && !x.IsContained) ?? false;
            }
        }

        public bool IsNotInHighestPriorityDefinition
        {
            get
            {
                // True when no origin is the highest-priority definition containing this
                // diagnosis. An empty list gives true, and a non-merged definition gives false.
                var originInfos = (DiagnosisDefinition as IMergedPropertyDefinition)?.MergeMetaInfo.ProductDefinitionOriginMergeInfos;
                return originInfos?.All(x => x.ProductDefinitionId != DataModel.HighestPriorityDefinitionId || !x.IsContained) ?? false;
            }
        }

        protected override void DisposeManaged()
        {
            // Nulling the definition also removes its PropertyChanged handler, and each setter
            // below raises its own change notification.
            base.DisposeManaged();

            DiagnosisDefinition = null;
            DiagnosisLogSetting = null;
            ErrorReaction = null;
            AcknowledgementType = null;
            RestartBehaviour = null;
            Severity = null;
        }

        /// <summary>
        /// Each read enumerates Parameters, which rebuilds the array entries and replaces
        /// _listParameters.
        /// </summary>
        public int ParametersCount => Parameters.Count();

        public IEnumerable<ParameterValueBaseWrapper> Parameters
        {
            get
            {
                // Snapshot of the previous entries, kept so their values survive the rebuild
                // below.
                var transientMethodParameterWrappers = _listParameters;
                _listParameters = new List<TransientMethodParameterWrapper>();
                var result = new List<ParameterValueBaseWrapper>();
                foreach (var parameter in _internalParameters)
                {
                    result.Add(parameter);
                    // A parameter acts as an array size when its container's default name matches
                    // a binding. With no match, FirstOrDefault returns the default tuple, whose
                    // null Item1 skips the expansion.
                    var boundArraySizeParameter = _arraySizeBindingMapping.FirstOrDefault(x => x.Item1 == parameter.Container?.Name.DefaultValue);
                    if (boundArraySizeParameter.Item1 is null) continue;
                    // The loop runs from 0 up to, but not including, the count and stops before 32.
                    // So a count of 3 gives 3 entries, and any count above 32 gives 32.
                    for (int i = 0; i < parameter.GetAs<int>() && i < 32; i++)
                    {
                        // Each entry's address is the size parameter's method parameter address
                        // with the index as appendix; for example, a size of 3 gives appendices 0,
                        // 1 and 2.
                        var address = new AppendixParameterAddress(parameter.TransientMethodParameter.MethodParameterAddress, i.ToString());
                        // The physical quantity comes from the single link attribute on the bound
                        // definition, if there is one, while the unit converter is taken from the
                        // size parameter's container.
                        var physicalQuantityDefinition = boundArraySizeParameter.Item2.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().SingleOrDefault()?.PhysicalQuantityDefinition;
                        var created = TransientMethodParameterFactory.Create(DataModel.DataModelId, parameter.ComponentAddress, boundArraySizeParameter.Item2, parameter.Container.UnitConverter, DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition));
                        var transientMethodParameterWrapper = new TransientMethodParameterWrapper(created);
                        // Matching on Address carries the value at the same index from the
                        // previous read into the new transient parameter; indexes beyond the old
                        // count get no carried value.
                        var parameterWrapper = transientMethodParameterWrappers?.FirstOrDefault(x => Equals(x.Address, address));
                        if (parameterWrapper != null)
                        {
                            created.ObjectValue = parameterWrapper.ObjectValue;
                        }

                        _listParameters.Add(transientMethodParameterWrapper);
                        result.Add(transientMethodParameterWrapper);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Builds the fixed wrapper list and the binding table in one pass over the output
        /// parameters, then subscribes to the size outputs.
        /// </summary>
        private IReadOnlyCollection<TransientMethodParameterWrapper> SetupParametersAndNotifications()
        {
            // Created first so that Parameters always finds a list, even when there are no output
            // parameters.
            _arraySizeBindingMapping = new List<(string, IMethodParameterDefinition)>();
            var result = new List<TransientMethodParameterWrapper>();
            // One unit converter is shared by all wrappers built here, while Parameters uses each
            // size parameter's own converter.
            var unitConverter = DataModel.CreateUnitConverter();
            var outputParameters = DiagnosisDefinition.GetOutputParameters();
            if (outputParameters != null)
            {
                foreach (var methodParameter in outputParameters)
                {
                    var arraySize = methodParameter.GetArraySize();
                    // A fixed array size adds that many separate copies of the same definition.
                    // The output is added once more below only if it has no binding and no fixed size.
                    if (arraySize.HasValue)
                        for (var _ = 0; _ < arraySize.Value; _++)
                            result.Add(new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(DataModel.DataModelId, DiagnosisDefinition.ComponentAddress, methodParameter, unitConverter, DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(methodParameter.GetPhysicalQuantityDefinition()))));

                    var arrayParameterBindingData = methodParameter.GetArrayBindingDataName();
                    // An output with a binding name is recorded for expansion by Parameters
                    // instead of being added as a single entry.
                    if (arrayParameterBindingData != null)
                        _arraySizeBindingMapping.Add((arrayParameterBindingData, methodParameter));
                    else if (!arraySize.HasValue)
                        result.Add(new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(DataModel.DataModelId, DiagnosisDefinition.ComponentAddress, methodParameter, unitConverter, DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(methodParameter.GetPhysicalQuantityDefinition()))));
                }
            }

            // For each binding, only the first wrapper whose container default name equals the
            // binding name is subscribed, because of the break below.
            foreach (var valueTuple in _arraySizeBindingMapping)
            {
                var bind = valueTuple.Item1;
                foreach (var parameter in result)
                {
                    if (parameter != null && bind.Equals(parameter.Container?.Name.DefaultValue))
                    {
                        // Changes to ObjectValue are ignored here; any other property change makes
                        // the view read Parameters and ParametersCount again.
                        parameter.PropertyChanged += (_, args) =>
                            {
                                if (args.PropertyName == "ObjectValue")
                                {
                                    return;
                                }

                                OnPropertyChanged(nameof(Parameters));
                                OnPropertyChanged(nameof(ParametersCount));
                            };
                        break;
                    }
                }
            }

            return result;
        }
    }
}
