/*
 * While the logic is online, keeps an additional action on the torque offset parameter that
 * mirrors the current torque setpoint's name, value text, unit and raw value, and copies the
 * setpoint into the offset when invoked. The constructor registers the setpoint address with the
 * live mode manager as an urgent update set. Calculate first has UpdateValue add or remove the
 * action, then refreshes either all four mirrored fields or only the one matching the changed
 * property. UpdateValue looks at the parameter's own action list rather than the cached field, so
 * an action that was removed is recreated on the next online calculation.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    /// <summary>
    /// This formula updates the value of the torque offset by adding an additional action with the value of the current torque setpoint.
    /// </summary>
    public abstract class TeachOffsetTorqueFormula : Formula
    {
        /// <summary>
        /// Cached action; it is replaced whenever the offset parameter no longer holds an action
        /// owned by this formula.
        /// </summary>
        private AdditionalAction _additionalAction;
        private bool _isOnline;

        /// <summary>
        /// The parameter address which stores the value of the torque setpoint.
        /// </summary>
        public abstract ParameterAddress CurrentTorqueSetpointParameterAddress { get; }

        /// <summary>
        /// The parameter address which stores the value of the torque offset.
        /// </summary>
        public abstract ParameterAddress OffsetTorqueParameterAddress { get; }

        /// <summary>
        /// Class constructor.
        /// </summary>
        protected TeachOffsetTorqueFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
            // The abstract property is read inside the base constructor, so a derived override
            // runs before the derived constructor body and must not depend on values assigned
            // there.
            Logic?.LiveModeManager?.RegisterUrgentUpdateSet(this, new List<ParameterAddress> {CurrentTorqueSetpointParameterAddress});
        }

        /// <inheritdoc />
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            IToolParameter currentTorque = GetInputToolParameter(CurrentTorqueSetpointParameterAddress);
            IToolParameter offsetTorque = GetTargetToolParameter(OffsetTorqueParameterAddress);

            // If either parameter is missing nothing happens at all, including the offline removal
            // in UpdateValue.
            if (currentTorque == null || offsetTorque == null)
                return;

            // An empty property name means a full recalculation, so all four mirrored fields are
            // refreshed.
            if (propertyName == string.Empty)
            {
                UpdateValue(offsetTorque, currentTorque);
                // The field stays null until UpdateValue has created an action while online.
                if (_additionalAction != null)
                {
                    _additionalAction.RawValue = currentTorque.ObjectValue;
                    _additionalAction.ValueText = currentTorque.BindableValueText;
                    _additionalAction.KeyText = currentTorque.Name;
                    _additionalAction.Unit = currentTorque.Unit;
                }
            }
            else
            {
                // Property names not listed below are ignored.
                switch (propertyName)
                {
                    // Each case refreshes only its matching field; for example a value change
                    // updates RawValue but leaves ValueText, KeyText and Unit as they were.
                    case nameof(ICalculatable.ObjectValue):
                        UpdateValue(offsetTorque, currentTorque);
                        if (_additionalAction != null)
                        {
                            _additionalAction.RawValue = currentTorque.ObjectValue;
                        }

                        break;
                    case nameof(IToolParameter.BindableValueText):
                        UpdateValue(offsetTorque, currentTorque);
                        if (_additionalAction != null)
                        {
                            _additionalAction.ValueText = currentTorque.BindableValueText;
                        }

                        break;
                    case nameof(IToolParameter.Name):
                        UpdateValue(offsetTorque, currentTorque);
                        if (_additionalAction != null)
                        {
                            _additionalAction.KeyText = currentTorque.Name;
                        }

                        break;
                    case nameof(IToolParameter.Unit):
                        UpdateValue(offsetTorque, currentTorque);
                        if (_additionalAction != null)
                        {
                            _additionalAction.Unit = currentTorque.Unit;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Ensures the action is present while online and removed while offline; it does not
        /// refresh the mirrored fields itself.
        /// </summary>
        private void UpdateValue(IToolParameter offsetTorque, IToolParameter currentTorque)
        {
            if (!_isOnline)
            {
                /* Remove Additional Actions in Offline Mode */
                offsetTorque?.RemoveAdditionalAction(this);

                return;
            }

            // Item1 is compared with this to find an action owned by this formula; All is also
            // true for an empty list, so a parameter without actions gets one.
            if (offsetTorque.AdditionalActions.All(x => x.Item1 != this))
            {
                // The previous instance is disposed before a new one replaces it.
                _additionalAction?.Dispose();
                _additionalAction = null;
                // The lambda resolves both parameters again at invocation time, so it acts on
                // whatever the addresses resolve to when the action is used rather than on the
                // instances captured now.
                _additionalAction = new AdditionalAction(currentTorque.Name, currentTorque.BindableValueText, currentTorque.Unit,
                    currentTorque.ObjectValue, string.Empty,
                    () => { GetTargetToolParameter(OffsetTorqueParameterAddress).SetValueOf(GetInputToolParameter(CurrentTorqueSetpointParameterAddress)); });
                offsetTorque.AddAdditionalAction(this, _additionalAction);
            }
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();

            Messenger?.Deregister(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
        }

        private void LogicConnectionStateChangedMethod(ChangedDataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            // Both Online and DoingLOBalancing count as online; the cached action is kept here,
            // and the triggered recalculation decides whether it is removed or recreated.
            _isOnline = dataMessageArgs.Data == LogicOnlineState.Online || dataMessageArgs.Data == LogicOnlineState.DoingLOBalancing;
            TriggerCalculation();
        }
    }
}
