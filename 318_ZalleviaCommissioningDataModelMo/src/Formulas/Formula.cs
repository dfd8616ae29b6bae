/*
 * Binds a formula to parameters spread over a changing set of data models and reruns its
 * calculation when those parameters change. Parameters are found by address strings taken from
 * ParametersInput and ParametersTarget attributes on the concrete type, plus addresses that
 * overrides return. SetupParameters is the central path: custom setup, then input lookup, then
 * target lookup, then the ParametersChanged event, then a calculation. The constructor, the
 * data-model add, remove and load handlers, and input PropertyChanged events all lead into
 * InternalCalculate. InternalCalculate skips the run while the formula is disabled or already
 * calculating, and wraps each run in started and stopped events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Formulas;
using Zallevia.Commissioning.DataModel.Modules.Formulas.Attributes;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Formulas
{
    /// <summary>
    /// Subclasses implement Calculate and may override the setup, messenger and address hooks;
    /// everything else here decides when Calculate runs and with which parameter pairs.
    /// </summary>
    public abstract class Formula : Common.ObservableBase, IFormula, IRequireDataModelUpdates
    {
        /// <summary>
        /// Every parameter held here has ParametersInputsPropertyChanged attached to its
        /// PropertyChanged; replace it only through SetParameterInputs so that attaching and
        /// detaching stay balanced.
        /// </summary>
        private IEnumerable<(IDataModel dataModel, IParameter parameter)> _parameterInputs;

        /// <summary>
        /// Targets get no event subscription; they are only handed to Calculate and exposed through
        /// the getters.
        /// </summary>
        private IEnumerable<(IDataModel dataModel, IParameter parameter)> _parameterTargets;

        private bool _formulaIsDisabled;

        private IMessenger _messenger;

        /// <summary>
        /// Both lists are filled once, on first use, by reflection over the runtime type and are
        /// never reset, so attribute addresses are fixed for the instance's lifetime.
        /// </summary>
        private IReadOnlyList<string> _inputParameterAddressStrings;
        private IReadOnlyList<string> _targetParameterAddressStrings;
        /// <summary>
        /// Reentrancy guard: a Calculate that writes a parameter which is also an input raises
        /// PropertyChanged, and this flag makes that nested InternalCalculate return at once.
        /// </summary>
        private bool _isCalculating;
        private FormulaCouple _parent;
        /// <summary>
        /// Only the FormulaIsDisabled setter checks this flag; input changes, setup and
        /// TriggerCalculation still calculate when it is true.
        /// </summary>
        private bool _deactivateAutomaticCalculation;

        public event EventHandler ParametersChanged;

        public event EventHandler CalculationStarted;

        public event EventHandler CalculationStopped;

        /// <summary>
        /// SetupParameters runs inside the base constructor, so any overridden hooks run before the
        /// derived constructor body and can see uninitialised derived fields. Messenger is assigned
        /// first so that setup errors can be logged. With a null dataModels, SetupParameters gets
        /// null: no inputs or targets are set, but ParametersChanged still fires and Calculate can
        /// run with null collections.
        /// </summary>
        protected Formula(Func<IEnumerable<IDataModel>> dataModels, IMessenger messenger, bool formulaIsDisabled)
        {
            DataModels = dataModels;
            Messenger = messenger;
            FormulaIsDisabled = formulaIsDisabled;
            SetupParameters(dataModels?.Invoke());
        }

        /// <summary>
        /// Invoked anew on every lookup, so each result reflects the data models present at that
        /// moment rather than those present at construction.
        /// </summary>
        protected Func<IEnumerable<IDataModel>> DataModels { get; }

        protected IMessenger Messenger
        {
            get => _messenger;
            // The old messenger is deregistered before the new one is registered. Assigning the
            // same instance returns early, so a messenger is never registered twice. Assigning
            // null still calls RegisterMessenger with null.
            private set
            {
                if (_messenger == value)
                {
                    return;
                }

                DeregisterMessenger(_messenger);
                _messenger = value;
                RegisterMessenger(value);
                OnPropertyChanged();
            }
        }

        public bool IsCalculating
        {
            get => _isCalculating;
            private set
            {
                if (value == _isCalculating)
                {
                    return;
                }

                _isCalculating = value;
                OnPropertyChanged();
            }
        }

        public FormulaCouple Parent
        {
            get => _parent;
            internal set
            {
                if (Equals(value, _parent))
                {
                    return;
                }

                _parent = value;
                OnPropertyChanged();
            }
        }

        public bool FormulaIsDisabled
        {
            get => _formulaIsDisabled;
            // The setter calls InternalCalculate on both transitions. When the value turns to
            // true, that call returns at once because the field is already set, so in practice
            // only re-enabling triggers a run. PropertyChanged is raised after the calculation.
            set
            {
                if (_formulaIsDisabled == value)
                {
                    return;
                }

                _formulaIsDisabled = value;
                if (!DeactivateAutomaticCalculation)
                {
                    InternalCalculate();
                }

                OnPropertyChanged();
            }
        }

        public bool DeactivateAutomaticCalculation
        {
            get => _deactivateAutomaticCalculation;
            set
            {
                if (value == _deactivateAutomaticCalculation)
                {
                    return;
                }

                _deactivateAutomaticCalculation = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Stores the given reference without enumerating it; GetTargetParameters and Calculate
        /// enumerate it later.
        /// </summary>
        public void SetParameterTargets(IEnumerable<(IDataModel dataModel, IParameter parameterOut)> parameterTargets)
        {
            _parameterTargets = parameterTargets;
        }

        /// <summary>
        /// The old set is detached before the new one is attached. Passing null only detaches,
        /// which is how disposal stops input-driven calculations.
        /// </summary>
        public void SetParameterInputs(
            IEnumerable<(IDataModel dataModel, IParameter parameterIn)> parameterInputs)
        {
            if (_parameterInputs != null)
            {
                foreach ((IDataModel dataModel, IParameter parameter) in _parameterInputs)
                {
                    parameter.PropertyChanged -= ParametersInputsPropertyChanged;
                }
            }

            _parameterInputs = parameterInputs;

            if (_parameterInputs == null)
            {
                return;
            }

            foreach ((IDataModel dataModel, IParameter parameter) in _parameterInputs)
            {
                parameter.PropertyChanged += ParametersInputsPropertyChanged;
            }
        }

        /// <summary>
        /// Gets the data models parameter.
        /// </summary>
        /// <param name="address">The address.</param>
        protected IEnumerable<(IDataModel dataModel, IParameter parameter)> GetDataModelsParameter(
            IParameterAddress address)
        {
            // Queries the live data models instead of the cached input and target pairs, so
            // subclasses can reach parameters they never declared. Models without the parameter
            // are filtered out, and the result is null when DataModels or its result is null.
            return DataModels?.Invoke()?.Select(x => (dataModel: x, parameter: x.GetParameter(address, true))).Where(x => x.parameter != null);
        }

        /// <summary>
        /// Gets the data models parameter.
        /// </summary>
        /// <param name="addressString">The address string.</param>
        protected IEnumerable<(IDataModel dataModel, IParameter parameter)> GetDataModelsParameter(
            string addressString)
        {
            // Same lookup as the overload above, keyed by an address string.
            return DataModels?.Invoke()?.Select(x => (dataModel: x, parameter: x.GetParameter(addressString, true))).Where(x => x.parameter != null);
        }

        /// <summary>
        /// Gets the data models dynamic parameter creator.
        /// </summary>
        /// <param name="baseAddress">Base address of the dynamic parameter creator, referring to the first parameter within the dynamic parameter creator range.</param>
        protected IEnumerable<(IDataModel dataModel,
                IDynamicParameterCreator dynamicParameterCreator)> GetDataModelsDynamicParameterCreator(
            IParameterAddress baseAddress)
        {
            // Same live query, returning each model's dynamic parameter creator for the base
            // address and skipping models that have none.
            return DataModels?.Invoke()?.Select(x => (dataModel: x, dynamicParameterCreator: x.GetDynamicParameterCreator(baseAddress, true))).Where(x => x.dynamicParameterCreator != null);
        }

        /// <summary>
        /// Gets the input parameter.
        /// </summary>
        /// <param name="address">The address.</param>
        public IEnumerable<(IDataModel dataModel, IParameter parameter)> GetInputParameter(IParameterAddress address)
        {
            // Filters the cached inputs lazily by Equals on ParameterAddress; the result is null,
            // not empty, before any inputs have been set.
            return _parameterInputs?.Where(parameterInput => Equals(parameterInput.parameter?.ParameterAddress, address));
        }

        /// <summary>
        /// Gets the target parameter.
        /// </summary>
        /// <param name="address">The address.</param>
        public IEnumerable<(IDataModel dataModel, IParameter parameter)> GetTargetParameter(IParameterAddress address)
        {
            // Filters the cached targets the same way and returns null before any targets have
            // been set.
            return _parameterTargets?.Where(parameterTarget => Equals(parameterTarget.parameter?.ParameterAddress, address));
        }

        /// <summary>
        /// Gets the input parameters.
        /// </summary>
        public IEnumerable<(IDataModel dataModel, IParameter parameter)> GetInputParameters()
        {
            // ToList returns a snapshot, so later calls to SetParameterInputs do not change a list
            // that a caller already holds.
            return _parameterInputs?.ToList();
        }

        /// <summary>
        /// Gets the target parameters.
        /// </summary>
        public IEnumerable<(IDataModel dataModel, IParameter parameter)> GetTargetParameters()
        {
            // Returns a snapshot of the targets in the same way.
            return _parameterTargets?.ToList();
        }

        /// <summary>
        /// Calculates this instance.
        /// </summary>
        protected abstract void Calculate(IEnumerable<(IDataModel dataModel, IParameter parameterIn)> parametersInputs,
            IEnumerable<(IDataModel dataModel, IParameter parameterOut)> parametersTargets,
            string addressString, string propertyName);

        protected virtual void OnCalculationStartedChanged()
        {
            CalculationStarted?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnCalculationStoppedChanged()
        {
            CalculationStopped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Lets subclasses force a recalculation outside change events; the disabled and
        /// IsCalculating checks still apply.
        /// </summary>
        protected void TriggerCalculation()
        {
            InternalCalculate();
        }

        /// <summary>
        /// Triggers the calculation on the formula in front (if any) and restores the FormulaIsDisabled property afterwards
        /// </summary>
        protected void TriggerCalculationOnFrontFormula()
        {
            // The front formula is enabled, triggered, then given its previous flag back. If it
            // was disabled and its DeactivateAutomaticCalculation is false, the setter already
            // runs one calculation, and TriggerCalculation runs a second one after it. Restoring
            // true makes the setter's call return at once, so no extra run happens on restore.
            Formula frontFormula = Parent?.FrontFormula;

            if (frontFormula != null)
            {
                var isDisabled = frontFormula.FormulaIsDisabled;
                frontFormula.FormulaIsDisabled = false;
                frontFormula.TriggerCalculation();
                frontFormula.FormulaIsDisabled = isDisabled;
            }
        }

        /// <summary>
        /// Registers the messenger.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Deregisters the messenger.
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// internal Calculate method
        /// </summary>
        private void InternalCalculate(string addressString = null, string propertyName = "")
        {
            // A disabled formula never calculates, and a call made while a run is in progress is
            // dropped, not queued.
            if (FormulaIsDisabled || IsCalculating)
            {
                return;
            }

            IsCalculating = true;
            // The finally block raises CalculationStopped and clears IsCalculating even when
            // Calculate throws, so a failed run does not block later runs; the exception still
            // reaches the caller.
            try
            {
                OnCalculationStartedChanged();
                Calculate(_parameterInputs, _parameterTargets, addressString, propertyName);
            }
            finally
            {
                OnCalculationStoppedChanged();
                IsCalculating = false;
            }
        }

        #region DataModelsChanges

        /// <summary>
        /// Handles the data model added.
        /// </summary>
        public void HandleDataModelAdded(IDataModel dataModel)
        {
            // Models that are not in the current DataModels result are ignored. A new
            // FullDataModelLoadedMessageArgs is passed so that PreSetupParameters treats the added
            // model like a full load before the rescan.
            List<IDataModel> dataModels = DataModels?.Invoke()?.ToList();

            if (dataModels?.Contains(dataModel) != true)
            {
                return;
            }

            PreSetupParameters(dataModel, new FullDataModelLoadedMessageArgs());

            SetupParameters(dataModels);
        }

        /// <summary>
        /// Handles the data model removed.
        /// </summary>
        public void HandleDataModelRemoved(IDataModel dataModel)
        {
            // No membership check is made, because the removed model is already gone. Rescanning
            // the remaining models drops its pairs, and SetParameterInputs detaches their
            // handlers.
            List<IDataModel> dataModels = DataModels?.Invoke()?.ToList();

            SetupParameters(dataModels);
        }

        /// <summary>
        /// Handles the data model loaded.
        /// </summary>
        public void HandleDataModelLoaded(IDataModel dataModel, DataModelLoadedMessageArgs messageArgs)
        {
            List<IDataModel> dataModels = DataModels?.Invoke()?.ToList();

            if (dataModels?.Contains(dataModel) != true)
            {
                return;
            }

            // For added or removed parameters, a rescan happens only if at least one reported
            // address matches a declared input or target. Matching is by ToString against
            // attribute strings or by Contains against dynamic addresses. For example, an added
            // address whose string appears in the ParametersTarget list fails the input test and
            // passes the target test, which leads to one rescan. A null address list skips the
            // rescan, and any other message type always triggers one.
            switch (messageArgs)
            {
                case ParametersAddedDataModelLoadedMessageArgs parametersAddedMessageArgs:
                {
                    IReadOnlyList<string> attributeInputParameterAddressStrings =
                        GetParameterInputAttributeAddressStrings();

                    List<IParameterAddress> inputParameterAddresses = GetParameterInputAddresses()?.ToList();

                    IReadOnlyList<string> attributeTargetParameterAddressStrings =
                        GetParameterTargetAttributeAddressStrings();

                    List<IParameterAddress> targetParameterAddresses = GetParameterTargetAddresses()?.ToList();

                    // The attribute lists are never null here, because the getters always build a
                    // list, so the Contains calls are safe; only the dynamic lists need the
                    // null-conditional.
                    if (parametersAddedMessageArgs.ParameterAddresses?.Any(x =>
                            attributeInputParameterAddressStrings.Contains(x?.ToString()) ||
                            inputParameterAddresses?.Contains(x) == true) == true)
                    {
                        PreSetupParameters(dataModel, messageArgs);
                        SetupParameters(dataModels);

                        break;
                    }

                    if (parametersAddedMessageArgs.ParameterAddresses?.Any(x =>
                            attributeTargetParameterAddressStrings.Contains(x?.ToString()) ||
                            targetParameterAddresses?.Contains(x) == true) == true)
                    {
                        PreSetupParameters(dataModel, messageArgs);
                        SetupParameters(dataModels);

                        break;
                    }

                    break;
                }
                case ParametersRemovedDataModelLoadedMessageArgs parametersRemovedMessageArgs:
                {
                    IReadOnlyList<string> attributeInputParameterAddressStrings =
                        GetParameterInputAttributeAddressStrings();

                    List<IParameterAddress> inputParameterAddresses = GetParameterInputAddresses()?.ToList();

                    IReadOnlyList<string> attributeTargetParameterAddressStrings =
                        GetParameterTargetAttributeAddressStrings();

                    List<IParameterAddress> targetParameterAddresses = GetParameterTargetAddresses()?.ToList();

                    if (parametersRemovedMessageArgs.ParameterAddresses?.Any(x =>
                            attributeInputParameterAddressStrings.Contains(x?.ToString()) ||
                            inputParameterAddresses?.Contains(x) == true) == true)
                    {
                        PreSetupParameters(dataModel, messageArgs);
                        SetupParameters(dataModels);

                        break;
                    }

                    if (parametersRemovedMessageArgs.ParameterAddresses?.Any(x =>
                            attributeTargetParameterAddressStrings.Contains(x?.ToString()) ||
                            targetParameterAddresses?.Contains(x) == true) == true)
                    {
                        PreSetupParameters(dataModel, messageArgs);
                        SetupParameters(dataModels);

                        break;
                    }

                    break;
                }

                default:
                {
                    // Message types other than the two parameter-change kinds, including full
                    // loads, always trigger the pre-setup and a full rescan.
                    PreSetupParameters(dataModel, messageArgs);
                    SetupParameters(dataModels);

                    break;
                }
            }
        }

        /// <summary>
        /// Is called before looking for the defined parameters in order to start with a pre-setup of the parameter containers.
        /// </summary>
        /// <param name="dataModel">The loaded <see cref="IDataModel"/>.</param>
        /// <param name="messageArgs">The <see cref="DataModelLoadedMessageArgs"/> sent after the completed load.</param>
        protected virtual void PreSetupParameters(IDataModel dataModel, DataModelLoadedMessageArgs messageArgs)
        {
        }

        /// <summary>
        /// sets up the parameters.
        /// </summary>
        private void SetupParameters(IEnumerable<IDataModel> dataModels)
        {
            // The list is built once, so the DataModels result is enumerated only once for both
            // setup steps.
            var dataModelList = dataModels?.ToList();
            try
            {
                // Errors from custom setup are logged, or dropped when there is no messenger or
                // logger, so that inputs and targets are still rebuilt and the calculation still
                // runs.
                SetupCustomParameters();
            }
            catch (Exception exception)
            {
                Messenger?.Logger?.Error(exception.GetExceptionPlot());
            }

            SetupInputParameters(dataModelList);
            SetupTargetParameters(dataModelList);

            ParametersChanged?.Invoke(this, EventArgs.Empty);
            InternalCalculate();
        }

        /// <summary>
        /// Sets up formula specific custom parameters.
        /// </summary>
        protected virtual void SetupCustomParameters()
        {
        }

        /// <summary>
        /// Sets up the target parameters.
        /// </summary>
        private void SetupTargetParameters(IEnumerable<IDataModel> dataModels)
        {
            // A null model list returns early and leaves the previous targets in place; it does
            // not clear them.
            var dataModelList = dataModels?.ToList();

            if (dataModelList == null)
            {
                return;
            }

            // Pairs are ordered by address first, then by model. For example, two attribute
            // strings and three models give up to six lookups, and models lacking a parameter are
            // skipped.
            var parameters = new List<(IDataModel dataModels, IParameter parameter)>();

            IReadOnlyList<string> attributeParameterDefinit = GetParameterTargetAttributeAddressStrings();

            if (attributeParameterDefinit != null)
            {
                foreach (string parameterDefinit in attributeParameterDefinit)
                {
                    foreach (IDataModel inadExist in dataModelList)
                    {
                        IParameter parameterExist = inadExist?.GetParameter(parameterDefinit, true);

                        AddToParameterList(parameters, inadExist, parameterExist);
                    }
                }
            }

            // Dynamic addresses are resolved after attribute strings, so a parameter that both
            // find keeps the position of its attribute entry.
            IEnumerable<IParameterAddress> parameterAddresses = GetParameterTargetAddresses();

            if (parameterAddresses != null)
            {
                foreach (IParameterAddress parameterDynamic in parameterAddresses)
                {
                    foreach (IDataModel inadExist in dataModelList)
                    {
                        IParameter parameterExist = inadExist?.GetParameter(parameterDynamic, true);

                        AddToParameterList(parameters, inadExist, parameterExist);
                    }
                }
            }

            SetParameterTargets(parameters);
        }

        /// <summary>
        /// Sets up the input parameters.
        /// </summary>
        private void SetupInputParameters(IEnumerable<IDataModel> dataModels)
        {
            // A null model list returns early and leaves the existing inputs and their
            // subscriptions untouched.
            var dataModelList = dataModels?.ToList();

            if (dataModelList == null)
            {
                return;
            }

            var parameters = new List<(IDataModel dataModels, IParameter parameter)>();

            IReadOnlyList<string> attributeParameterDefinit = GetParameterInputAttributeAddressStrings();

            if (attributeParameterDefinit != null)
            {
                foreach (string parameterDefinit in attributeParameterDefinit)
                {
                    foreach (IDataModel inadExist in dataModelList)
                    {
                        IParameter parameterExist = inadExist?.GetParameter(parameterDefinit, true);

                        AddToParameterList(parameters, inadExist, parameterExist);
                    }
                }
            }

            IEnumerable<IParameterAddress> parameterAddresses = GetParameterInputAddresses();

            if (parameterAddresses != null)
            {
                foreach (IParameterAddress parameterDynamic in parameterAddresses)
                {
                    foreach (IDataModel inadExist in dataModelList)
                    {
                        IParameter parameterExist = inadExist?.GetParameter(parameterDynamic, true);

                        AddToParameterList(parameters, inadExist, parameterExist);
                    }
                }
            }

            // Replacing the inputs re-subscribes them, so parameters that are new after a load
            // start triggering calculations.
            SetParameterInputs(parameters);
        }

        /// <summary>
        /// The == checks compare references, so a pair found by both an attribute string and a
        /// dynamic address is stored once. The same parameter paired with two different models is
        /// stored twice.
        /// </summary>
        private static void AddToParameterList(List<(IDataModel dataModel, IParameter parameter)> parameters,
            IDataModel dataModel, IParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            if (parameters.Any(x => x.dataModel == dataModel && x.parameter == parameter))
            {
                return;
            }

            parameters.Add((dataModel, parameter));
        }
        #endregion DataModelsChanges

        #region Input / Output

        #region Get

        /// <summary>
        /// Gets the parameter input address strings.
        /// </summary>
        public IEnumerable<string> GetInputParameterAddressStrings()
        {
            // Attribute strings come first, then dynamic addresses as strings. Null dynamic
            // addresses are dropped, but duplicates and null attribute entries are kept.
            var addressStrings = new List<string>();

            IReadOnlyList<string> attributeParameterDefinit = GetParameterInputAttributeAddressStrings();
            if (attributeParameterDefinit != null)
            {
                addressStrings.AddRange(attributeParameterDefinit);
            }

            IEnumerable<IParameterAddress> parameterAddresses = GetParameterInputAddresses();
            IEnumerable<string> addresses = parameterAddresses?.Where(x => x != null).Select(x => x.ToString());
            if (addresses != null)
            {
                addressStrings.AddRange(addresses);
            }

            return addressStrings;
        }

        /// <summary>
        /// Gets the parameter target address strings.
        /// </summary>
        public IEnumerable<string> GetTargetParameterAddressStrings()
        {
            // Builds the target list in the same order and by the same rules as the input list.
            var addressStrings = new List<string>();

            IReadOnlyList<string> attributeParameterDefinit = GetParameterTargetAttributeAddressStrings();
            if (attributeParameterDefinit != null)
            {
                addressStrings.AddRange(attributeParameterDefinit);
            }

            IEnumerable<IParameterAddress> parameterAddresses = GetParameterTargetAddresses();
            IEnumerable<string> addresses = parameterAddresses?.Where(x => x != null).Select(x => x.ToString());
            if (addresses != null)
            {
                addressStrings.AddRange(addresses);
            }

            return addressStrings;
        }

        /// <summary>
        /// Gets the parameter address collection.
        /// Dynamically used addresses.
        /// </summary>
        protected virtual IEnumerable<IParameterAddress> GetParameterInputAddresses()
        {
            // This is called on every rescan and every parameter-change message, so an override
            // may return different addresses over time; the default adds none.
            return Array.Empty<IParameterAddress>();
        }

        /// <summary>
        /// Gets the parameter address collection.
        /// Dynamically used addresses.
        /// </summary>
        protected virtual IEnumerable<IParameterAddress> GetParameterTargetAddresses()
        {
            // Called as often as the input hook, so overrides may also vary; the default adds no
            // target addresses.
            return Array.Empty<IParameterAddress>();
        }

        /// <summary>
        /// Gets the parameter attribute address strings.
        /// Defined constant addresses by attributes.
        /// </summary>
        protected IReadOnlyList<string> GetParameterInputAttributeAddressStrings()
        {
            if (_inputParameterAddressStrings == null)
            {
                var addressStrings = new List<string>();

                // All ParametersInput attributes found on the type are concatenated in the order
                // reflection returns them.
                List<Attribute> attributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(ParametersInputAttribute)).ToList();
                foreach (Attribute attribute in attributes)
                {
                    if (attribute is ParametersInputAttribute definedAttribute)
                    {
                        foreach (string inputParameter in definedAttribute.InputParameters)
                        {
                            addressStrings.Add(inputParameter);
                        }
                    }
                }

                _inputParameterAddressStrings = addressStrings;
            }

            return _inputParameterAddressStrings;
        }

        /// <summary>
        /// Gets the parameter attribute address strings.
        /// Defined constant addresses by attributes.
        /// </summary>
        protected IReadOnlyList<string> GetParameterTargetAttributeAddressStrings()
        {
            if (_targetParameterAddressStrings == null)
            {
                var addressStrings = new List<string>();

                // The target list is built the same way from ParametersTarget attributes and
                // cached separately.
                List<Attribute> attributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(ParametersTargetAttribute)).ToList();
                foreach (Attribute attribute in attributes)
                {
                    if (attribute is ParametersTargetAttribute definedAttribute)
                    {
                        foreach (string inputParameter in definedAttribute.TargetParameters)
                        {
                            addressStrings.Add(inputParameter);
                        }
                    }
                }

                _targetParameterAddressStrings = addressStrings;
            }

            return _targetParameterAddressStrings;
        }

        #endregion Get

        #region Event handlers

        /// <summary>
        /// Handles the PropertyChanged event of the ParametersInputs control.
        /// </summary>
        private void ParametersInputsPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A sender that is not an IParameter yields a null address string. Any property change
            // on an input, not only a value change, starts a calculation.
            var parameter = sender as IParameter;
            InternalCalculate(parameter?.ParameterAddress?.ToString(), propertyChangedEventArgs.PropertyName);
        }

        #endregion Event handlers

        #endregion Input / Output

        #region Disposable

        protected override void DisposeManaged()
        {
            // Disabling comes first so that the remaining steps cannot start a calculation; the
            // setter's own InternalCalculate call returns at once.
            FormulaIsDisabled = true;

            // Setting null runs DeregisterMessenger on the current messenger.
            Messenger = null;

            // Detaches the handler from every input, so later parameter changes no longer reach
            // this disposed formula.
            SetParameterInputs(null);
            SetParameterTargets(null);
        }

        #endregion Disposable
    }
}
