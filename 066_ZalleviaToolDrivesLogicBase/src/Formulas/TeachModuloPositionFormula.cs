/*
 * While the logic is online, attaches an additional action to the offset modulo position parameter
 * that shows the current modulo position and, when invoked, copies it into the offset. Calculate
 * lets only value changes or a full recalculation through and hands them to UpdateValue.
 * UpdateValue builds the action once and afterwards only refreshes its texts, unit and raw value.
 * Connection-state messages maintain _isOnline and drop the cached action when going offline, and
 * a data model load also drops it so a new one is built.
 */
using System.Collections.Generic;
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
    /// This formula shows the current modulo Position as additional action on offsetModuloPosition.
    /// </summary>
    public abstract class TeachModuloPositionFormula : Formula
    {
        /// <summary>
        /// Cached action for the offset parameter; null means the next online UpdateValue creates
        /// and adds a new one, otherwise it is only refreshed in place.
        /// </summary>
        private AdditionalAction _offsetModuloPositionAdditionalAction;
        /// <summary>
        /// Starts false, so until a connection-state message reports an online state UpdateValue
        /// removes this formula's action instead of adding one.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// The parameter address which stores the value of currentModuloPosition.
        /// </summary>
        public abstract ParameterAddress CurrentModuloPositionParameterAddress { get; }

        /// <summary>
        /// The parameter address which stores the value of offsetModuloPosition.
        /// </summary>
        public abstract ParameterAddress OffsetModuloPositionParameterAddress { get; }

        /// <inheritdoc />
        public TeachModuloPositionFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // A change of any other property, for example Unit, returns early and leaves the
            // displayed action untouched.
            if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
                return;

            UpdateValue();
        }

        private void UpdateValue()
        {
            IToolParameter currentModuloPostion = GetInputToolParameter(CurrentModuloPositionParameterAddress);
            IToolParameter offsetModuloPosition = GetTargetToolParameter(OffsetModuloPositionParameterAddress);

            // The offline check comes before the null check, so removal still happens when only
            // the offset parameter resolves.
            if (!_isOnline)
            {
                /* Remove Additional Actions in Offline Mode */
                offsetModuloPosition?.RemoveAdditionalAction(this);

                return;
            }

            // Both are required: the action reads from the current position and writes into the
            // offset.
            if (currentModuloPostion == null || offsetModuloPosition == null)
                return;

            if (_offsetModuloPositionAdditionalAction == null)
            {
                // The lambda captures these two parameter instances, so the action keeps acting on
                // them until the cache is cleared and a new action is built.
                _offsetModuloPositionAdditionalAction = new AdditionalAction(Translation.CamSwitchCurrentModuloPositionAdornerName,
                    currentModuloPostion.BindableValueText, currentModuloPostion.Unit, currentModuloPostion.ObjectValue, string.Empty,
                    () => { offsetModuloPosition.SetValueOf(currentModuloPostion); });
                offsetModuloPosition.AddAdditionalAction(this, _offsetModuloPositionAdditionalAction);
            }
            else
            {
                // Refreshing the existing instance updates what is shown without adding a second
                // action to the parameter.
                _offsetModuloPositionAdditionalAction.KeyText = Translation.CamSwitchCurrentModuloPositionAdornerName;
                _offsetModuloPositionAdditionalAction.ValueText = currentModuloPostion.BindableValueText;
                _offsetModuloPositionAdditionalAction.Unit = currentModuloPostion.Unit;
                _offsetModuloPositionAdditionalAction.RawValue = currentModuloPostion.ObjectValue;
            }
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            Messenger?.Register(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            Messenger?.Register(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();

            Messenger?.Deregister(MessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
            Messenger?.Deregister(MessageTypeDefines.LogicConnectionStateChanged, LogicConnectionStateChangedMethod);
        }

        private void DataModelLoadedMethod(MessageArgs dataMessageArgs)
        {
            // The old action's lambda points at the previously loaded parameters, so clearing the
            // cache forces UpdateValue to build one against the reloaded data model.
            _offsetModuloPositionAdditionalAction = null;
            UpdateValue();
        }

        private void LogicConnectionStateChangedMethod(ChangedDataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            // Both Online and DoingLOBalancing count as online; every other state counts as
            // offline.
            _isOnline = dataMessageArgs.Data == LogicOnlineState.Online || dataMessageArgs.Data == LogicOnlineState.DoingLOBalancing;

            if (!_isOnline)
            {
                // The action is only dropped here; its removal from the parameter happens in
                // UpdateValue, and reconnecting later creates a fresh one.
                _offsetModuloPositionAdditionalAction = null;
            }

            // Requests a recalculation through the base class instead of calling UpdateValue
            // directly.
            TriggerCalculation();
        }
    }
}
