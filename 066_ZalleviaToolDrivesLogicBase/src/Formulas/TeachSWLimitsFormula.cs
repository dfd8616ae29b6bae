/*
 * While the logic is online, offers teach actions for the software limits. Each limit parameter
 * gets an action that shows the actual position and copies it into that limit. The actual position
 * parameter gets two labelled actions that copy it into the negative or positive limit. If the
 * limits-enabled parameter reads false, those two ask first via a message box, and the dialog
 * callback enables the limits before copying. The four actions are cached, built once, and the two
 * on the limits are refreshed on later value updates. Data model loads and going offline clear the
 * cache, and an offline update removes this formula's actions from the three parameters.
 */
using System.Collections.Generic;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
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
    /// This formula shows the current actual position as additional action on absolute positions, which can be set as sw limit.
    /// </summary>
    public abstract class TeachSwLimitsFormula : Formula
    {
        /// <summary>
        /// Shown on the negative limit parameter; mirrors the actual position and is refreshed on
        /// every online update.
        /// </summary>
        private AdditionalAction _negativeSwLimitAdditionalAction;
        /// <summary>
        /// Shown on the positive limit parameter; mirrors the actual position the same way.
        /// </summary>
        private AdditionalAction _positiveSwLimitAdditionalAction;
        /// <summary>
        /// Shown on the actual position parameter with a fixed label and no value, so it is never
        /// refreshed after creation.
        /// </summary>
        private AdditionalAction _actualPositionNegativeSwLimitAdditionalAction;
        /// <summary>
        /// Counterpart of the field above for the positive limit.
        /// </summary>
        private AdditionalAction _actualPositionPositiveSwLimitAdditionalAction;
        /// <summary>
        /// Starts false, so no actions are added until a connection-state message reports an online
        /// state.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// The parameter address which stores the value of actual position.
        /// </summary>
        public abstract ParameterAddress ActualPositionParameterAddress { get; }

        /// <summary>
        /// The parameter address which stores the value of negative SW limit.
        /// </summary>
        public abstract ParameterAddress NegativeSwLimitParameterAddress { get; }

        /// <summary>
        /// The parameter address which stores the value of positive SW limit.
        /// </summary>
        public abstract ParameterAddress PositiveSwLimitParameterAddress { get; }

        /// <summary>
        /// The parameter address which stores the value of SW limits enabled.
        /// </summary>
        public abstract ParameterAddress SwLimitsEnabledParameterAddress { get; }

        /// <inheritdoc />
        public TeachSwLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
        {
            // Only value changes or a full recalculation reach UpdateValue; other property changes
            // are ignored.
            if (propertyName != nameof(ICalculatable.ObjectValue) && propertyName != string.Empty)
                return;

            UpdateValue();
        }

        private void UpdateValue()
        {
            IToolParameter actualPosition = GetInputToolParameter(ActualPositionParameterAddress);
            IToolParameter negativeSwLimit = GetTargetToolParameter(NegativeSwLimitParameterAddress);
            IToolParameter positiveSwLimit = GetTargetToolParameter(PositiveSwLimitParameterAddress);
            IToolParameter swLimitsEnabled = GetTargetToolParameter(SwLimitsEnabledParameterAddress);
            // Removal runs before the null check so each parameter that resolves is cleaned.
            // swLimitsEnabled holds no actions, so it is not touched.
            if (!_isOnline)
            {
                /* Remove Additional Actions in Offline Mode */
                actualPosition?.RemoveAdditionalAction(this);
                negativeSwLimit?.RemoveAdditionalAction(this);
                positiveSwLimit?.RemoveAdditionalAction(this);

                return;
            }

            // All four are required, including the enabled flag that the two apply actions read
            // when invoked.
            if (actualPosition == null || negativeSwLimit == null || positiveSwLimit == null || swLimitsEnabled == null)
                return;

            // The lambda captures the current parameter instances, which stay in use until the
            // cache is cleared.
            if (_negativeSwLimitAdditionalAction == null)
            {
                _negativeSwLimitAdditionalAction = new AdditionalAction(actualPosition.Name, actualPosition.BindableValueText, actualPosition.Unit,
                    actualPosition.ObjectValue,
                    string.Empty, () => { negativeSwLimit.SetValueOf(actualPosition); });
                negativeSwLimit.AddAdditionalAction(this, _negativeSwLimitAdditionalAction);
            }
            else
            {
                // Refreshing in place keeps the shown actual position current without adding the
                // action again.
                _negativeSwLimitAdditionalAction.KeyText = actualPosition.Name;
                _negativeSwLimitAdditionalAction.ValueText = actualPosition.BindableValueText;
                _negativeSwLimitAdditionalAction.Unit = actualPosition.Unit;
                _negativeSwLimitAdditionalAction.RawValue = actualPosition.ObjectValue;
            }

            // Same create-or-refresh pattern as the negative limit, writing into the positive
            // limit instead.
            if (_positiveSwLimitAdditionalAction == null)
            {
                _positiveSwLimitAdditionalAction = new AdditionalAction(actualPosition.Name, actualPosition.BindableValueText, actualPosition.Unit,
                    actualPosition.ObjectValue,
                    string.Empty, () => { positiveSwLimit.SetValueOf(actualPosition); });
                positiveSwLimit.AddAdditionalAction(this, _positiveSwLimitAdditionalAction);
            }
            else
            {
                _positiveSwLimitAdditionalAction.KeyText = actualPosition.Name;
                _positiveSwLimitAdditionalAction.ValueText = actualPosition.BindableValueText;
                _positiveSwLimitAdditionalAction.Unit = actualPosition.Unit;
                _positiveSwLimitAdditionalAction.RawValue = actualPosition.ObjectValue;
            }

            if (_actualPositionNegativeSwLimitAdditionalAction == null)
            {
                // Passes null for value text, unit and raw value, so this action shows only its
                // label.
                _actualPositionNegativeSwLimitAdditionalAction = new AdditionalAction(Translation.TeachingApplyToNegativeSwLimitText, null, null,
                    null,
                    string.Empty, () =>
                    {
                        /* If SW limits are disabled, first show a question if the user wants to enable them */
                        if (!swLimitsEnabled.GetAs<bool>())
                        {
                            // The copy does not happen here; it is deferred to ApplyNegativeLimit,
                            // which receives the pressed button once the dialog closes.
                            Messenger?.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.TeachingText,
                                Translation.TeachingNegativeQuestionText, DialogIcon.Question, DialogButtons.OkCancel, ApplyNegativeLimit,
                                LoggingLevel.Info,
                                "Applying actual position to negative SW-Limit"));
                        }
                        else
                        {
                            // With limits already enabled the actual position is copied straight
                            // away, without a dialog.
                            negativeSwLimit.SetValueOf(actualPosition);
                        }
                    }, true);
                // Both apply actions are registered on the actual position parameter with this
                // formula as owner, the same key the offline branch passes to
                // RemoveAdditionalAction.
                actualPosition.AddAdditionalAction(this, _actualPositionNegativeSwLimitAdditionalAction);
            }

            // There is no refresh branch for the apply actions because they display no value.
            if (_actualPositionPositiveSwLimitAdditionalAction == null)
            {
                _actualPositionPositiveSwLimitAdditionalAction = new AdditionalAction(Translation.TeachingApplyToPositiveSwLimitText, null, null,
                    null,
                    string.Empty, () =>
                    {
                        /* If SW limits are disabled, first show a question if the user wants to enable them */
                        if (!swLimitsEnabled.GetAs<bool>())
                        {
                            // As for the negative limit, the copy is deferred to
                            // ApplyPositiveLimit after the dialog.
                            Messenger?.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.TeachingText,
                                Translation.TeachingPositiveQuestionText, DialogIcon.Question, DialogButtons.OkCancel, ApplyPositiveLimit,
                                LoggingLevel.Info,
                                "Applying actual position to positive SW-Limit"));
                        }
                        else
                        {
                            // With limits enabled the actual position is copied directly into the
                            // positive limit.
                            positiveSwLimit.SetValueOf(actualPosition);
                        }
                    }, true);
                actualPosition.AddAdditionalAction(this, _actualPositionPositiveSwLimitAdditionalAction);
            }
        }

        /// <summary>
        /// Dialog callback for the negative limit; the parameters are resolved again because the
        /// answer arrives after the action's lambda has returned.
        /// </summary>
        private void ApplyNegativeLimit(DialogButton obj)
        {
            // Cancel leaves both the enabled flag and the limit unchanged.
            if (obj.IsCancel)
                return;

            IToolParameter actualPosition = GetInputToolParameter(ActualPositionParameterAddress);
            IToolParameter negativeSwLimit = GetTargetToolParameter(NegativeSwLimitParameterAddress);
            IToolParameter swLimitsEnabled = GetTargetToolParameter(SwLimitsEnabledParameterAddress);

            if (actualPosition == null || negativeSwLimit == null || swLimitsEnabled == null)
                return;

            // The limits are enabled before the new limit value is written.
            swLimitsEnabled.SetAs(true);
            negativeSwLimit.SetValueOf(actualPosition);
        }

        /// <summary>
        /// Mirror of ApplyNegativeLimit for the positive limit, with the same cancel handling and
        /// ordering.
        /// </summary>
        private void ApplyPositiveLimit(DialogButton obj)
        {
            if (obj.IsCancel)
                return;

            IToolParameter actualPosition = GetInputToolParameter(ActualPositionParameterAddress);
            IToolParameter positiveSwLimit = GetTargetToolParameter(PositiveSwLimitParameterAddress);
            IToolParameter swLimitsEnabled = GetTargetToolParameter(SwLimitsEnabledParameterAddress);

            if (actualPosition == null || positiveSwLimit == null || swLimitsEnabled == null)
                return;

            // As above, enabling comes before writing the positive limit.
            swLimitsEnabled.SetAs(true);
            positiveSwLimit.SetValueOf(actualPosition);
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
            // All four cached actions are dropped so the following UpdateValue builds them against
            // the reloaded parameters.
            _negativeSwLimitAdditionalAction = null;
            _positiveSwLimitAdditionalAction = null;
            _actualPositionNegativeSwLimitAdditionalAction = null;
            _actualPositionPositiveSwLimitAdditionalAction = null;
            UpdateValue();
        }

        private void LogicConnectionStateChangedMethod(ChangedDataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            // Both Online and DoingLOBalancing count as online; every other state counts as
            // offline.
            _isOnline = dataMessageArgs.Data == LogicOnlineState.Online || dataMessageArgs.Data == LogicOnlineState.DoingLOBalancing;

            if (!_isOnline)
            {
                // Only the cache is cleared here; the removal from the parameters happens in
                // UpdateValue during the triggered recalculation, and reconnecting builds fresh
                // actions.
                _negativeSwLimitAdditionalAction = null;
                _positiveSwLimitAdditionalAction = null;
                _actualPositionNegativeSwLimitAdditionalAction = null;
                _actualPositionPositiveSwLimitAdditionalAction = null;
            }

            // Requests a recalculation through the base class instead of calling UpdateValue
            // directly.
            TriggerCalculation();
        }
    }
}
