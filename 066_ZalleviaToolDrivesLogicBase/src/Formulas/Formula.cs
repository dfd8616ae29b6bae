/*
 * Base for calculations that watch parameter objects and recompute when they change. At
 * construction, and whenever the messenger reports a loaded data model, it reads the input and
 * target attributes on the concrete type. It resolves their addresses through the logic object and
 * subscribes to PropertyChanged on each resolved parameter. A change on an input runs
 * InternalCalculate. Unless the formula is disabled or already calculating, that raises
 * CalculationStarted, calls the derived Calculate with all four collections, then raises
 * CalculationStopped. Dispose disables the formula and drops every subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Formulas;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>
    ///     Abstract calculation class for reuse of same calculation process. It functions like a listener(observer) object
    ///     for parameter state changes. When a parameter changes it is
    ///     distributed to all listening formulas and they update their calculations (calc is executed).
    /// </summary>
    public abstract class Formula : IFormula, IDisposable
    {
        private readonly ILogic _logic;
        private IMessenger _messenger;
        private IEnumerable<IToolValue> _internalParametersInputs;
        private IEnumerable<IToolValue> _internalParametersTargets;
        private IEnumerable<IToolParameter> _toolParametersInputs;
        private IEnumerable<IToolParameter> _toolParametersTargets;
        /// <summary>
        /// Backing field for FormulaIsDisabled. InternalCalculate returns at once while it is true.
        /// </summary>
        private bool _formulaIsDisabled;

        #region Public events and properties

        public event EventHandler<EventArgs> CalculationStarted;

        public event EventHandler<EventArgs> CalculationStopped;

        public bool FormulaIsDisabled
        {
            get => _formulaIsDisabled;
            set
            {
                // Assigning the current value again returns here and starts no calculation.
                if (_formulaIsDisabled == value)
                {
                    return;
                }
                _formulaIsDisabled = value;

                // Re-enabling runs a calculation at once, so targets catch up with input changes
                // that were skipped while disabled. Disabling also reaches InternalCalculate,
                // which then returns straight away.
                if (!DeactivateAutomaticCalculation)
                {
                    InternalCalculate();
                }
            }
        }

        /// <summary>
        /// When DeactivateAutomaticCalculation is true formula wont start internal calculation and had to be trigered manually with TriggerCalculation
        /// </summary>
        public bool DeactivateAutomaticCalculation { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // First deregister previous messenger if necessary.
                DeregisterMessenger();
                // This runs before the field changes, so the handler is removed from the previous
                // messenger. A null messenger skips the call.
                _messenger?.Deregister<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelHasChangedMethod);

                // Then store new messenger and, if not null, register again.
                _messenger = value;
                _messenger?.Register<MessageArgs>(MessageTypeDefines.DataModelLoaded, DataModelHasChangedMethod);
                // RegisterMessenger runs even when the new messenger is null, so overrides must
                // allow for that. During construction it runs before the derived constructor body.
                RegisterMessenger();
            }
        }

        /// <summary>
        /// Assigning a new collection detaches the handler from every item of the old one and
        /// attaches it to every item of the new one. The private getter leaves derived classes with
        /// the Get methods and the Calculate arguments.
        /// </summary>
        protected IEnumerable<IToolParameter> ToolParametersTargets
        {
            private get => _toolParametersTargets;
            set
            {
                if (_toolParametersTargets != null)
                {
                    foreach (var toolParameter in _toolParametersTargets)
                    {
                        toolParameter.PropertyChanged -= ToolParametersTargetsPropertyChanged;
                    }
                }

                _toolParametersTargets = value;

                if (_toolParametersTargets != null)
                {
                    foreach (var toolParameter in _toolParametersTargets)
                    {
                        toolParameter.PropertyChanged += ToolParametersTargetsPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Same swap as ToolParametersTargets, but here a change on any item starts a calculation
        /// through ToolParametersInputsPropertyChanged.
        /// </summary>
        protected IEnumerable<IToolParameter> ToolParametersInputs
        {
            private get => _toolParametersInputs;
            set
            {
                if (_toolParametersInputs != null)
                {
                    foreach (var toolParameter in _toolParametersInputs)
                    {
                        toolParameter.PropertyChanged -= ToolParametersInputsPropertyChanged;
                    }
                }

                _toolParametersInputs = value;

                if (_toolParametersInputs != null)
                {
                    foreach (var toolParameter in _toolParametersInputs)
                    {
                        toolParameter.PropertyChanged += ToolParametersInputsPropertyChanged;
                    }
                }
            }
        }

        protected IEnumerable<IToolValue> InternalParametersTargets
        {
            private get => _internalParametersTargets;
            set
            {
                if (_internalParametersTargets != null)
                {
                    foreach (var internalParameter in _internalParametersTargets)
                    {
                        internalParameter.PropertyChanged -= InternalParametersTargetsPropertyChanged;
                    }
                }

                _internalParametersTargets = value;

                if (_internalParametersTargets != null)
                {
                    foreach (var internalParameter in _internalParametersTargets)
                    {
                        internalParameter.PropertyChanged += InternalParametersTargetsPropertyChanged;
                    }
                }
            }
        }

        protected IEnumerable<IToolValue> InternalParametersInputs
        {
            private get => _internalParametersInputs;
            set
            {
                if (_internalParametersInputs != null)
                {
                    foreach (var internalParameter in _internalParametersInputs)
                    {
                        internalParameter.PropertyChanged -= InternalParametersInputsPropertyChanged;
                    }
                }

                _internalParametersInputs = value;

                if (_internalParametersInputs != null)
                {
                    foreach (var internalParameter in _internalParametersInputs)
                    {
                        internalParameter.PropertyChanged += InternalParametersInputsPropertyChanged;
                    }
                }
            }
        }

        protected ILogic Logic => _logic;

        /// <summary>
        /// Is the formula currently in the process of calculation
        /// </summary>
        public bool IsCalculating { get; private set; }

        #endregion

        #region Protected Members

        protected Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
        {
            // Set first so the DataModelLoaded handler and RegisterMessenger are in place before
            // any parameter is resolved.
            Messenger = messenger;
            _logic = logic;
            // The field starts false, so passing false changes nothing. Passing true sets it, and
            // the InternalCalculate that follows returns at once, so nothing is calculated before
            // the parameters are resolved.
            FormulaIsDisabled = formulaIsDisabled;
            // Resolves the attribute addresses and calls SetupCustomParameters. Like every virtual
            // or abstract member used from this constructor, overrides run before the derived
            // constructor body, so they cannot rely on fields that body sets.
            SetupParametersFromAddressAttributes();

            // The initial calculation passes a null address and an empty property name. Derived
            // Calculate methods such as the encoder toggles accept that name alongside
            // ObjectValue.
            if (!DeactivateAutomaticCalculation)
            {
                InternalCalculate();
            }
        }

        protected abstract void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString,
            string propertyName);

        /// <summary>
        /// Disposes the instance, that it can be used by garbage collector
        /// </summary>
        public virtual void Dispose()
        {
            // Disabling first means no input change can start a calculation while the
            // subscriptions are being removed.
            FormulaIsDisabled = true;

            // unregister all subscriptions
            Messenger = null;
            // Each null assignment runs the setter, which detaches the handlers from every item of
            // the old collection.
            InternalParametersInputs = null;
            InternalParametersTargets = null;
            ToolParametersInputs = null;
            ToolParametersTargets = null;
        }

        /// <summary>
        /// Linear search that returns the first input whose ParameterIdentifier address equals the
        /// given one. It returns null when the inputs are unset or nothing matches, for example
        /// because the logic could not resolve that address.
        /// </summary>
        public IToolParameter GetInputToolParameter(ParameterAddress address)
        {
            return ToolParametersInputs?.FirstOrDefault(toolParametersInput => Equals(toolParametersInput?.ParameterIdentifier?.ParameterAddress, address));
        }

        public IToolParameter GetTargetToolParameter(ParameterAddress address)
        {
            return ToolParametersTargets?.FirstOrDefault(toolParametersTarget => Equals(toolParametersTarget?.ParameterIdentifier?.ParameterAddress, address));
        }

        /// <summary>
        /// The internal lookups work the same way on their own collections, matched by each value's
        /// InternalParameterAddress.
        /// </summary>
        public IToolValue GetInputToolValue(InternalParameterAddress address)
        {
            return InternalParametersInputs?.FirstOrDefault(internalParametersInput => Equals(internalParametersInput?.InternalParameterAddress, address));
        }

        public IToolValue GetTargetToolValue(InternalParameterAddress address)
        {
            return InternalParametersTargets?.FirstOrDefault(internalParametersTarget => Equals(internalParametersTarget?.InternalParameterAddress, address));
        }


        #endregion

        #region Protected virtual Members

        /// <summary>
        ///     Raises CalculationStarted before the calculation is executed
        /// </summary>
        protected virtual void OnCalculationStartedChanged(object sender, ObjectEventArgs args)
        {
            // The sender argument is ignored and subscribers receive this formula.
            // InternalCalculate passes null args.
            CalculationStarted?.Invoke(this, args);
        }

        /// <summary>
        ///     Raises CalculationStopped after the calculation has been executed
        /// </summary>
        protected virtual void OnCalculationStoppedChanged(object sender, ObjectEventArgs args)
        {
            // Unlike the started event, this forwards the given sender. InternalCalculate passes
            // this, so both events report the formula.
            CalculationStopped?.Invoke(sender, args);
        }

        /// <summary>
        /// Manual entry point for derived classes. It goes through the same disabled and
        /// re-entrancy checks as automatic runs, with a null address and an empty property name.
        /// </summary>
        protected void TriggerCalculation()
        {
            InternalCalculate();
        }

        /// <summary>
        /// Register messages
        /// </summary>
        protected virtual void RegisterMessenger()
        {
        }

        /// <summary>
        /// Deregiser messages
        /// </summary>
        protected virtual void DeregisterMessenger()
        {
        }

        #endregion

        #region Private Members
        /// <summary>
        /// Single path into Calculate for construction, re-enabling, manual triggers and input
        /// changes. addressString names the changed parameter and propertyName the changed
        /// property. The defaults apply when no event caused the run.
        /// </summary>
        private void InternalCalculate(string addressString = null, string propertyName = "")
        {
            // IsCalculating blocks re-entry. If Calculate writes a value that synchronously raises
            // PropertyChanged on an input, the nested call returns here, and that change is
            // dropped rather than queued.
            if (FormulaIsDisabled || IsCalculating)
            {
                return;
            }

            IsCalculating = true;
            try
            {
                OnCalculationStartedChanged(this, null);

                Calculate(ToolParametersInputs, InternalParametersInputs, ToolParametersTargets, InternalParametersTargets, addressString,
                    propertyName);
            }
            finally
            {
                // The stopped event fires and IsCalculating is reset even if Calculate throws.
                OnCalculationStoppedChanged(this, null);
                IsCalculating = false;
            }
                
        }

        /// <summary>
        /// Runs on the DataModelLoaded message. It re-resolves all parameters against the loaded
        /// model and moves the subscriptions to them, but it does not start a calculation.
        /// </summary>
        private void DataModelHasChangedMethod(MessageArgs messageArgs)
        {
            SetupParametersFromAddressAttributes();
        }

        private void SetupParametersFromAddressAttributes()
        {
            ParseInternalParametersInputAttribute();
            ParseInternalParametersTargetAttribute();
            ParseToolParametersInputAttribute();
            ParseToolParametersTargetAttribute();
            // Called last so overrides see the four collections already resolved and subscribed.
            SetupCustomParameters();
        }

        protected virtual void SetupCustomParameters()
        {
        }

        private void ParseToolParametersTargetAttribute()
        {
            // GetType reads the attributes of the runtime class, so each concrete formula declares
            // its own addresses. Several attributes of one kind are merged into one list.
            var interfaceCustomAttributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(ToolParametersTargetAttribute))?.ToList();
            if (interfaceCustomAttributes != null)
            {
                var toolParameterTargets = new List<IToolParameter>();

                foreach (var interfaceCustomAttribute in interfaceCustomAttributes)
                {
                    if (interfaceCustomAttribute is ToolParametersTargetAttribute nameAttribute)
                    {
                        foreach (var toolTargetParameter in nameAttribute.ToolTargetParameters)
                        {
                            // An address the logic cannot resolve is left out, and all of them are
                            // when Logic is null. A missing parameter then never matches in
                            // GetTargetToolParameter.
                            var toolValue = Logic?.GetToolParameter(toolTargetParameter, true);
                            if (toolValue != null)
                            {
                                toolParameterTargets.Add(toolValue);
                            }
                        }
                    }
                }

                // The collection is replaced even when empty, which detaches the handlers from the
                // previous model's parameters.
                ToolParametersTargets = toolParameterTargets;
            }
        }

        private void ParseToolParametersInputAttribute()
        {
            // Same resolution as for the targets. Only parameters resolved here can start a
            // calculation when they change.
            var interfaceCustomAttributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(ToolParametersInputAttribute))?.ToList();
            if (interfaceCustomAttributes != null)
            {
                var toolParameterInputs = new List<IToolParameter>();

                foreach (var interfaceCustomAttribute in interfaceCustomAttributes)
                {
                    if (interfaceCustomAttribute is ToolParametersInputAttribute nameAttribute)
                    {
                        foreach (var toolInputParameter in nameAttribute.ToolInputParameters)
                        {
                            var toolValue = Logic?.GetToolParameter(toolInputParameter, true);
                            if (toolValue != null)
                            {
                                toolParameterInputs.Add(toolValue);
                            }
                        }
                    }
                }

                ToolParametersInputs = toolParameterInputs;
            }
        }

        private void ParseInternalParametersTargetAttribute()
        {
            var interfaceCustomAttributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(InternalParametersTargetAttribute))?.ToList();
            if (interfaceCustomAttributes != null)
            {
                var internalParameterTargets = new List<IToolValue>();

                foreach (var interfaceCustomAttribute in interfaceCustomAttributes)
                {
                    if (interfaceCustomAttribute is InternalParametersTargetAttribute nameAttribute)
                    {
                        foreach (var internalTargetParameter in nameAttribute.InternalTargetParameters)
                        {
                            // Internal values are resolved through GetToolValue, and unresolved
                            // addresses are skipped in the same way.
                            var toolValue = Logic?.GetToolValue(internalTargetParameter);
                            if (toolValue != null)
                            {
                                internalParameterTargets.Add(toolValue);
                            }
                        }
                    }
                }

                InternalParametersTargets = internalParameterTargets;
            }
        }


        private void ParseInternalParametersInputAttribute()
        {
            var interfaceCustomAttributes = GetType().GetTypeInfo().GetCustomAttributes(typeof(InternalParametersInputAttribute))?.ToList();
            if (interfaceCustomAttributes != null)
            {
                var internalParameterInputs = new List<IToolValue>();

                foreach (var interfaceCustomAttribute in interfaceCustomAttributes)
                {
                    if (interfaceCustomAttribute is InternalParametersInputAttribute nameAttribute)
                    {
                        foreach (var internalInputParameter in nameAttribute.InternalInputParameters)
                        {
                            var toolValue = Logic?.GetToolValue(internalInputParameter);
                            if (toolValue != null)
                            {
                                internalParameterInputs.Add(toolValue);
                            }
                        }
                    }
                }

                InternalParametersInputs = internalParameterInputs;
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Targets are subscribed, but their changes start no calculation, so writing a target from
        /// Calculate does not come back through here.
        /// </summary>
        private void ToolParametersTargetsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        private void ToolParametersInputsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The changed parameter's identifier text and the property name are passed through to
            // Calculate. A sender of another type gives a null address.
            InternalCalculate((sender as IToolParameter)?.ParameterIdentifier?.ToString(), propertyChangedEventArgs.PropertyName);
        }

        private void InternalParametersTargetsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
        }

        private void InternalParametersInputsPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Same as ToolParametersInputsPropertyChanged, except the value is identified by its
            // internal address.
            InternalCalculate((sender as IToolValue)?.InternalParameterAddress?.ToString(), propertyChangedEventArgs.PropertyName);
        }

        #endregion
    }
}
