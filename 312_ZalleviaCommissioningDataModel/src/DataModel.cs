/*
 * Holds the state of an abstract commissioning data model: product definition sources, parameters,
 * method and diagnosis definitions, role-filtered lookups and the units chosen for physical
 * quantities. Both constructors fill ProductDescriptionInitInfo and subscribe to one shared event
 * disabler. The Messenger setter moves message registration from the old messenger to the new one,
 * and the saved and dirty flags report their changes through whichever messenger is current.
 * ResetDataModel drops the dynamically created parameters and every cached lookup before it calls
 * RefreshProductDefinition(false). CopyProjectToOnlineParameters first copies selected parameters
 * and then every user-writable parameter from project to online value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel
{
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        private IRoleDefinition _activeRoleDefinition;

        private IDataModel _baseDataModel;
        private bool _creatingDynamicParameterCreatorList;
        private bool _creatingParameterList;
        private bool _dataModelIsSaved;

        /// <summary>
        /// Cached lookups keyed by address; ResetDataModel sets each one and its role-filtered twin
        /// to null so that they can be rebuilt after the refresh.
        /// </summary>
        private ILookup<IDiagnosisAddress, IDiagnosisDefinition> _diagnosisDefinitions;

        /// <summary>
        /// Built once per instance in the constructor with this model as its argument; its Enabled
        /// and Disabled events are wired to handlers of this class.
        /// </summary>
        private readonly DictionaryParameterMessengerEventDisabler _dictionaryParameterMessengerEventDisabler;
        /// <summary>
        /// Parameters held here are unsubscribed from DeregisterValueChanged and PropertyChanged
        /// and then removed, both in ResetParameters and in ResetDataModel.
        /// </summary>
        private readonly List<IParameter> _dynamicCreatedParametersList = new List<IParameter>();
        private List<IDynamicParameterCreator> _dynamicParameterCreators;
        private List<IDynamicParameterCreator> _dynamicParameterCreatorsFilteredByRole;
        private bool _isDataModelChanging;
        private bool _isDataModelDirty;

        private bool _isInResetParametersMethod;
        private IMessenger _messenger;

        private ILookup<IMethodAddress, IMethodDefinition> _methodDefinitions;

        private ILookup<IMethodAddress, IMethodDefinition> _methodDefinitionsFilteredByRole;
        private List<IDynamicParameterCreator> _oldDynamicParameterCreators;
        private ILookup<IParameterAddress, IParameter> _oldParameters;

        private ILookup<IParameterAddress, IParameterDefinition> _parameterDefinitions;

        private ILookup<IParameterAddress, IParameterDefinition> _parameterDefinitionsFilteredByRole;
        private ILookup<IParameterAddress, IParameter> _parameters;
        private ILookup<string, IParameter> _parametersByAddressString;

        private ILookup<string, IParameter> _parametersByAddressStringFilteredByRole;
        private ILookup<IParameterAddress, IParameter> _parametersFilteredByRole;
        private IProductDefinition _productDefinition;
        private IProductDefinitionFactory _productDefinitionFactory;
        private IProductDefinitionMerger _productDefinitionMerger;
        private IProductDefinitionMergerFactory _productDefinitionMergerFactory;
        /// <summary>
        /// Keyed by physical quantity; ResetDataModel does not clear it.
        /// </summary>
        private readonly Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition> _selectedUnitDefinitions = new Dictionary<IPhysicalQuantityDefinition, IPhysicalUnitDefinition>();
        protected readonly object DeviceDataLock = new object();

        private IVariantDefinition _variantDefinition;
        public const string DefaultProductDefinitionKey = "Default";
        public const string FirmwareProductDefinitionKey = "Firmware";
        public const string OptionalProductDefinitionKey = "Optional";

        /// <summary>
        /// Derived classes supply the factory; it receives a logger and a callback that takes
        /// TimeMeasureInformation.
        /// </summary>
        protected abstract IProductDefinitionFactory CreateProductDefinitionFactory(IProductDefinitionHandlingLogger productDefinitionHandlingLogger, Action<TimeMeasureInformation> reportProductDefinitionTimeMeasureInformation);

        /// <summary>
        /// Maps a key to a data container and its product definition; ResetDataModel clears it.
        /// </summary>
        protected Dictionary<string, (DataContainer dataContainer, IProductDefinition productDefinition)> ProductDescriptionMapping { get; } = new Dictionary<string, (DataContainer dataContainer, IProductDefinition productDefinition)>();

        /// <summary>
        /// A new Guid is created for each instance and stays fixed for that instance's lifetime.
        /// </summary>
        public Guid DataModelId { get; } = Guid.NewGuid();

        protected DataModel(IEnumerable<(string ProductDescriptionUri, uint ProductDescriptionLevel)> productDefinitionInitInfo, IDataModel baseDataModel = null)
        {
            // A null sequence leaves ProductDescriptionInitInfo null; ToDictionary throws
            // ArgumentException if two entries share the same URI.
            ProductDescriptionInitInfo = productDefinitionInitInfo?.ToDictionary(x => x.ProductDescriptionUri, x => x.ProductDescriptionLevel);
            BaseDataModel = baseDataModel;

            _dictionaryParameterMessengerEventDisabler = new DictionaryParameterMessengerEventDisabler(this);
            _dictionaryParameterMessengerEventDisabler.Enabled += OnDictionaryParameterMessengerEventDisablerEnabled;
            _dictionaryParameterMessengerEventDisabler.Disabled += OnDictionaryParameterMessengerEventDisablerDisabled;
        }

        protected DataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null)
        {
            switch (dataModelType)
            {
                case PredefinedDataModelType.Legacy:
                    // Only Legacy is handled: Item1 becomes the key and Item2 the level. Any other
                    // value throws ArgumentOutOfRangeException before BaseDataModel is set.
                    ProductDescriptionInitInfo = LegacyProductDefinitionInitInfo.ToDictionary(x => x.Item1, x => x.Item2);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataModelType), dataModelType, null);
            }

            BaseDataModel = baseDataModel;

            _dictionaryParameterMessengerEventDisabler = new DictionaryParameterMessengerEventDisabler(this);
            _dictionaryParameterMessengerEventDisabler.Enabled += OnDictionaryParameterMessengerEventDisablerEnabled;
            _dictionaryParameterMessengerEventDisabler.Disabled += OnDictionaryParameterMessengerEventDisablerDisabled;
        }
        /// <summary>
        /// Null means no addresses; CopyProjectToOnlineParameters then skips its first pass.
        /// </summary>
        public virtual IEnumerable<IParameterAddress> InitialCopyParameterAddresses => null;
        protected virtual IParametersUIWritableBlackList ParametersUiWritableBlackList => null;
        public string InitialOrderCode { get; private set; }
        public bool IsInitialized { get; private set; }
        public event EventHandler<(IPhysicalQuantityDefinition, IPhysicalUnitDefinition)> CurrentPhysicalUnitChanged;
        public bool IsDataModelSaved
        {
            // The setter sends DataModelSavedChanged on every assignment, even when the value is
            // the same, unlike IsDataModelDirty.
            get => _dataModelIsSaved;
            private set
            {
                _dataModelIsSaved = value;

                Messenger?.Send(DataModelMessageTypeDefines.DataModelSavedChanged, this,
                    new DataMessageArgs<bool>(_dataModelIsSaved,
                        loggingMessage: $@"{GetType().Name}: Data model saved changed. Value: {_dataModelIsSaved}"));
            }
        }
        public bool IsDataModelDirty
        {
            get => _isDataModelDirty;
            private set
            {
                // Do not send any message if the value doen not change.
                if (_isDataModelDirty == value)
                {
                    return;
                }

                _isDataModelDirty = value;

                // The message carries the new value, because _isDataModelDirty was assigned just
                // before.
                Messenger?.Send(DataModelMessageTypeDefines.DataModelDirtyChanged, this, new DataMessageArgs<bool>(IsDataModelDirty, loggingMessage: $@"DataModel is dirty"));
            }
        }
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistration from the old messenger comes first, so this instance stops
                // receiving DataModelLoaded from it before the new messenger is stored.
                DeregisterMessenger(_messenger);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);

                _messenger = value;

                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);
                RegisterMessenger(_messenger);

                // Sends the current dirty state at once, so listeners on the new messenger learn
                // it without waiting for a change.
                _messenger?.Send(DataModelMessageTypeDefines.DataModelDirtyChanged, this,
                    new DataMessageArgs<bool>(IsDataModelDirty, loggingMessage: $@"is DataModel dirty?"));
            }
        }
        public DataState DataState { get; private set; }
        public virtual IEnumerable<IParameterAddress> ReadOnlyParameterAddressesNeededInProjectDataModel => null;
        /// <summary>
        /// Calls the virtual ResetDataModel, so any override in a derived class runs as well.
        /// </summary>
        public void CleanUp()
        {
            ResetDataModel();
        }
        /// <summary>
        /// The setter ignores unchanged values, so DataModelDirtyChanged is sent only if the model
        /// was dirty before.
        /// </summary>
        public void ResetDataModelDirty()
        {
            // reset the flag only.
            IsDataModelDirty = false;
        }

        /// <summary>
        /// Gets the selected unit for a physical quantity
        /// </summary>
        /// <returns>If there is a selected unit, the selected unit is returned, else the default unit is returned.</returns>
        public IPhysicalUnitDefinition GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IPhysicalQuantityDefinition physicalQuantityDefinition)
        {
            // The lookup order is: the selected unit, then the first
            // QuantityDefaultPhysicalUnitDefinitionAttribute, then the first valid unit from
            // ValidPhysicalUnitDefinitionsAttribute, then the quantity's first unit definition.
            // For example, with no selection, no default attribute and valid units {B, C}, the
            // method returns B. If no step yields a unit, it returns null.
            if (physicalQuantityDefinition == null)
            {
                return null;
            }

            // The property is read once into a local, and a null result skips the selection step.
            var tmp = SelectedUnitDefinitions;
            if (tmp != null)
            {
                if (tmp.TryGetValue(physicalQuantityDefinition, out var physicalUnitDefinition))
                {
                    return physicalUnitDefinition;
                }
            }

            // The attributes are materialised once so that both OfType searches run over the same
            // list; null attributes make both searches yield null.
            var attributes = propertyDefinitionAttributes?.ToList();
            var defaultPhysicalUnit = attributes?.OfType<Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes.QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
            if (defaultPhysicalUnit != null)
            {
                return defaultPhysicalUnit;
            }

            var validPhysicalUnits = attributes?.OfType<ValidPhysicalUnitDefinitionsAttribute>().FirstOrDefault()?.ValidPhysicalUnitDefinitions;

            return validPhysicalUnits?.FirstOrDefault() ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
        }

        /// <summary>
        /// Unlike the overload above, this one ignores attributes and falls back straight to the
        /// quantity's first unit definition.
        /// </summary>
        [Obsolete("Has to be made private on next braking change.")]
        public IPhysicalUnitDefinition GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(IPhysicalQuantityDefinition physicalQuantityDefinition)
        {
            if (physicalQuantityDefinition == null)
            {
                return null;
            }

            var tmp = SelectedUnitDefinitions;
            if (tmp != null)
            {
                if (tmp.TryGetValue(physicalQuantityDefinition, out var physicalUnitDefinition))
                {
                    return physicalUnitDefinition;
                }
            }

            return physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();
        }
        public void ResetParameters()
        {
            // The flag stays true only while this method runs and is cleared at its end.
            _isInResetParametersMethod = true;

            var dataModelParameters = GetParameters(false);
            if (dataModelParameters != null)
            {
                foreach (var parameter in dataModelParameters)
                {
                    // Both the project and the online value of each parameter are reset; null
                    // entries are skipped.
                    parameter?.ResetProjectValueToDefaultValue(false);
                    parameter?.ResetOnlineValueToDefaultValue(false);
                }

                // The loop runs over a copy, because removing entries from
                // _dynamicCreatedParametersList while enumerating it would throw
                // InvalidOperationException.
                var tmp = _dynamicCreatedParametersList.ToList();
                foreach (var parameter in tmp)
                {
                    if (parameter != null)
                    {
                        DeregisterValueChanged(parameter);
                        parameter.PropertyChanged -= OnDictionaryEntryPropertyChanged;
                    }

                    _dynamicCreatedParametersList.Remove(parameter);
                }

                // The message lists the addresses of the removed dynamic parameters. The dynamic
                // list is cleared and this message is sent only when GetParameters(false) returned
                // a non-null sequence.
                Messenger?.Send(DataModelMessageTypeDefines.DataModelLoaded, this,
                    new ParametersRemovedDataModelLoadedMessageArgs(tmp.Select(x => x.ParameterAddress),
                        LoggingLevel.Info, "DataModel: Dictionary parameters cleared"));
            }

            _isInResetParametersMethod = false;
        }
        public virtual void ResetDataModel()
        {
            // As in ResetParameters, the loop iterates over a snapshot so that Remove does not
            // invalidate the enumeration.
            var dataModelParameters = _dynamicCreatedParametersList.ToList();
            foreach (var parameter in dataModelParameters)
            {
                if (parameter != null)
                {
                    DeregisterValueChanged(parameter);
                    parameter.PropertyChanged -= OnDictionaryEntryPropertyChanged;
                }

                _dynamicCreatedParametersList.Remove(parameter);
            }
            // Clearing the saved flag always sends a message, while clearing the dirty flag sends
            // one only if the model was dirty.
            IsDataModelSaved = false;
            IsDataModelDirty = false;

            ProductDescriptionMapping.Clear();

            // The product definition is cleared through its property, and the cached lookups below
            // are nulled so that nothing built from the old definition survives the refresh.
            ProductDefinition = null;
            _dynamicParameterCreators = null;
            _dynamicParameterCreatorsFilteredByRole = null;
            _parameters = null;
            _parametersFilteredByRole = null;
            _parametersByAddressString = null;
            _parametersByAddressStringFilteredByRole = null;
            _parameterDefinitions = null;
            _parameterDefinitionsFilteredByRole = null;
            _methodDefinitions = null;
            _methodDefinitionsFilteredByRole = null;
            _diagnosisDefinitions = null;


            // The refresh runs last, after every cache has been cleared.
            RefreshProductDefinition(false);
        }
        public void CopyProjectToOnlineParameters()
        {
            if (InitialCopyParameterAddresses != null)
            {
                foreach (var initialCopyParameterAddress in InitialCopyParameterAddresses)
                {
                    // The address is first looked up in the parameter lookup; only if that returns
                    // null is the dynamic list searched for a parameter with an equal address.
                    var initialCopyParameter = GetParameter(GetParametersLookup(false), initialCopyParameterAddress) ??
                        _dynamicCreatedParametersList?.FirstOrDefault(x =>
                            Equals(x.ParameterAddress, initialCopyParameterAddress));

                    // A copy happens only for user-writable parameters whose online value differs
                    // from the project value, so matching values are left untouched in this pass.
                    if (initialCopyParameter != null && initialCopyParameter.IsUserWritable && !Equals(initialCopyParameter.OnlineValue, initialCopyParameter.ProjectValue))
                    {
                        initialCopyParameter.CopyProjectToOnlineValue();
                    }
                }
            }


            // The second pass takes every user-writable parameter from GetParameters(false) and
            // copies without comparing values. Dynamic parameters reached only through the
            // fallback above are not included here.
            var userWritableParameters =
                GetParameters(false)?.Where(x => x.IsUserWritable).ToList();
            if (userWritableParameters != null)
            {
                foreach (var userWritableParameter in userWritableParameters)
                {
                    userWritableParameter.CopyProjectToOnlineValue();
                }
            }
        }
    }
}
