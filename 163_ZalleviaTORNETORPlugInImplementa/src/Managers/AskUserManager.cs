/*
 * Confirms with the user, before a change, any change that switches off one of six application
 * functions or alters the homing method, and afterwards carries out the resets that the user
 * chose. For each watched variable the constructor attaches a ValueChanging handler and a
 * ValueChanged handler. The Changing handler calls AskUser, which records the decision in the
 * UserWantsToReset and UserWantsToDeletePositionTable configuration variables and can cancel the
 * change. The Changed handler then reads those two flags and sends "ResetPages", or one command
 * per affected item, plus "ResetRecordTable" when needed. The flags therefore must be written by
 * the Changing handler before its Changed handler runs.
 */
#region Using

using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.InterfaceObjects;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using JetBrains.Annotations;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>
    /// Dispose must be called to detach the sixteen handlers from the global variables, because
    /// those event subscriptions keep this instance referenced for as long as the variables live.
    /// </summary>
    public class AskUserManager : IDisposable
    {
        /// <summary>
        /// The single source for the data manager, defaults manager and GUI manager; every property
        /// below reads through it on each access rather than caching.
        /// </summary>
        private readonly DrivesPlugin _plugin;

        public AskUserManager([NotNull] DrivesPlugin plugin)
        {
            _plugin = plugin;
            // The matrix maps a ChangingItems value to the reset data items it affects and to
            // their translation keys; the Changing handlers use the keys and the Changed handlers
            // use the items.
            Matrix = new AskUserMatrix(_plugin.DataManager);

            // Every watched variable gets a Changing/Changed pair. The lines in Dispose remove
            // exactly these subscriptions, so a variable added here must also be removed there.
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanging += AsymmetricRampGenerator_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged += AsymmetricRampGenerator_Changed;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanging += ForceComparator_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged += ForceComparator_Changed;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanging += PositionComparator_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged += PositionComparator_Changed;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.ValueChanging += RecordSequence_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.ValueChanged += RecordSequence_Changed;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanging += TimeComparator_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged += TimeComparator_Changed;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanging += VelocityComparator_Changing;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged += VelocityComparator_Changed;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanging += HomingMethodDirection_Changing;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged += HomingMethodDirection_Changed;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanging += HomingMethodTarget_Changing;
            Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged += HomingMethodTarget_Changed;
        }

        /// <summary>
        /// The GlobalVariables object is cast on every access, so an InvalidCastException surfaces
        /// here if the data manager holds another variables type.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get { return ((ICMMOBaseVarsT)_plugin.DataManager.GlobalVariables); }
        }

        protected CMMOBaseTranslationTable Translations
        {
            get { return ((CMMOBaseTranslationTable)_plugin.DataManager.TransTable); }
        }

        /// <summary>
        /// The data manager itself acts as the service provider: it receives the reset commands and
        /// is passed to the dialog.
        /// </summary>
        protected IEditorServiceProvider ServiceProvider
        {
            get { return _plugin.DataManager; }
        }

        protected AskUserMatrix Matrix { get; }

        /// <summary>
        /// Sends one command per item, named "Reset" plus the item's string form, in list order; an
        /// item whose string form is X becomes "ResetX". An empty list sends nothing. The method is
        /// static so that callers can reset pages without an instance.
        /// </summary>
        public static void ResetAffectedPages(IEditorServiceProvider serviceProvider, List<ResetDataItems> resetDataItems)
        {
            foreach (ResetDataItems item in resetDataItems)
            {
                serviceProvider.SendCommand("Reset" + item, CommandEventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implements standard IDisposable pattern.
        /// Always call base implementation.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Handlers are detached only when disposing is true. Params is read through the plugin
            // here, so the plugin's data manager must still be usable at disposal.
            if (disposing)
            {
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanging -= AsymmetricRampGenerator_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged -= AsymmetricRampGenerator_Changed;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanging -= ForceComparator_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged -= ForceComparator_Changed;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanging -= PositionComparator_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged -= PositionComparator_Changed;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.ValueChanging -= RecordSequence_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.ValueChanged -= RecordSequence_Changed;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanging -= TimeComparator_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged -= TimeComparator_Changed;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanging -= VelocityComparator_Changing;
                Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged -= VelocityComparator_Changed;
                Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanging -= HomingMethodDirection_Changing;
                Params.CmmoBase.Data.Axis.Homing.Method.Direction.ValueChanged -= HomingMethodDirection_Changed;
                Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanging -= HomingMethodTarget_Changing;
                Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged -= HomingMethodTarget_Changed;
            }
        }

        /// <summary>
        /// Picks the decision in priority order. While uploading, syncing or changing the
        /// measurement system, no dialog is shown and only affected pages are reset. During a
        /// defaults trigger run, the stored delete choice is reused. Otherwise the dialog is shown
        /// only if askUserTemp is true. The result is always written back to the configuration
        /// flags, which the Changed handlers read afterwards.
        /// </summary>
        protected AskUserDialogResult AskUser(bool askUserTemp, List<string> resetDataTranslationKeys)
        {
            // Default decision: reset only affected pages and keep the position table. It stays in
            // force when askUserTemp is false, and during a trigger run when UserWantsToReset is
            // already true.
            var result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, false);
            if (Params.CmmoBase.Plugin.Configuration.Uploading.Value || Params.CmmoBase.Plugin.Configuration.Syncing.Value || Params.CmmoBase.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
                // No executing of defaults triggers if uploading, syncing or changing the measurement system.
                result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, false);
            }
            else if (_plugin.DefaultsManager.TriggerRunning)
            {
                // No dialog if in defaults trigger evaluation
                if (!Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    // Carries the earlier delete-position-table choice through repeated trigger
                    // evaluations, so the user is not asked again while defaults are being
                    // applied.
                    result = new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages,
                        Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value);
                }
            }
            else if (askUserTemp)
            {
                // The dialog can return Cancel, a reset of affected pages, or a reset of all
                // pages, together with the delete flag; the translation keys tell the user what
                // will be reset.
                result = AskUserDialog.ShowDialog(_plugin.DrivesGuiManager.FrameworkForm, ServiceProvider, resetDataTranslationKeys);
            }
            // Remember decision
            Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value = result.ResetAction == AskUserDialogResult.ResetActions.ResetAllPages;
            Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value = result.DeletePositionTable;
            return result;
        }

        /// <summary>
        /// Takes the configured AskUser flag as askUserTemp and the matrix's translation keys for
        /// this item, so the dialog lists exactly what the Changed handler will later reset.
        /// </summary>
        protected AskUserDialogResult AskUser(ChangingItems item)
        {
            return AskUser(Params.CmmoBase.Plugin.Configuration.AskUser.Value, Matrix.GetAffectedResetDataTranslationKeys(item));
        }

        /// <summary>
        /// Asks only when the function is being switched off (new value false); switching it on
        /// passes without a dialog or any flag update. A Cancel answer marks the change as
        /// cancelled.
        /// </summary>
        void AsymmetricRampGenerator_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.AsymmetricRampGenerator);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Instance shortcut that supplies this manager's service provider to the static overload.
        /// </summary>
        protected void ResetAffectedPages(List<ResetDataItems> resetDataItems)
        {
            ResetAffectedPages(ServiceProvider, resetDataItems);
        }

        /// <summary>
        /// Returns true when a new pair of axis input types no longer offers a switch that the
        /// homing target or the trace still uses. For example, with input1 = LimitSwitchNegative,
        /// input2 = HomingSwitch and homing target LimitSwitchIndex, both blocks are skipped,
        /// because a homing switch and a limit switch are still present, so the result is false.
        /// </summary>
        protected bool CheckAxisInputsConfigurationChange(CMMOBaseVarsT.AxisOptionsInputTypesEnum input1, CMMOBaseVarsT.AxisOptionsInputTypesEnum input2)
        {
            var resetNecessary = false;

            // Check if hsw might be in recordtable but the input is no more available 
            // ReSharper disable once PossibleInvalidOperationException
            var homingMethod = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value;
            // Neither input is a homing switch. A reset is then needed if homing targets the
            // switch, or if the trace trigger or any trace channel records it.
            if (input1 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch && input2 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.HomingSwitch)
            {
                if (homingMethod == CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchIndex || homingMethod == CMMOBaseVarsT.HomingMethodTargetsEnum.HomingSwitchWithoutIndex)
                {
                    resetNecessary = true;
                }
                else
                {
                    Boolean hasHsInTrace = Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.HomingSwitch;
                    // Channels 0 to 3 are checked together with the trigger; the OR accumulation
                    // means a single match is enough.
                    for (var channel = 0; channel < 4; channel++)
                    {
                        hasHsInTrace |= Params.CmmoBase.Data.Trace.Configuration.Channel[channel].DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.HomingSwitch;
                    }
                    if (hasHsInTrace)
                    {
                        resetNecessary = true;
                    }
                }
            }
            // Neither input is any limit switch. Homing on a limit switch forces a reset;
            // otherwise the negative and positive switches are each looked for in the trace.
            if ((input1 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative && input1 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive) && (input2 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative && input2 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive))
            {
                if (homingMethod == CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchIndex || homingMethod == CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchWithoutIndex)
                {
                    resetNecessary = true;
                }
                else
                {

                    if (input1 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative && input2 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchNegative)
                    {
                        // Same scan as for the homing switch: the trigger plus four channels,
                        // looking for the negative limit switch.
                        Boolean hasLNinTrace = Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.LimitSwitchNegative;
                        for (var channel = 0; channel < 4; channel++)
                        {
                            hasLNinTrace |= Params.CmmoBase.Data.Trace.Configuration.Channel[channel].DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.LimitSwitchNegative;
                        }
                        if (hasLNinTrace)
                        {
                            resetNecessary = true;
                        }
                    }
                    if (input1 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive && input2 != CMMOBaseVarsT.AxisOptionsInputTypesEnum.LimitSwitchPositive)
                    {
                        // The same scan for the positive limit switch; either match alone sets the
                        // result.
                        Boolean hasLPinTrace = Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.LimitSwitchPositive;
                        for (var channel = 0; channel < 4; channel++)
                        {
                            hasLPinTrace |= Params.CmmoBase.Data.Trace.Configuration.Channel[channel].DigitalData.Value == CMMOBaseVarsT.TraceDigitalDataEnum.LimitSwitchPositive;
                        }
                        if (hasLPinTrace)
                        {
                            resetNecessary = true;
                        }
                    }
                }
            }
            return resetNecessary;
        }

        /// <summary>
        /// Asks on every target change, whatever the new value. A full reset chosen here also
        /// triggers the record table reset in HomingMethodTarget_Changed.
        /// </summary>
        private void HomingMethodTarget_Changing(object sender, VariableChangingEventArgs e)
        {
            // if target changes Reset and Resetrecordtable too
            AskUserDialogResult result =
                AskUser(ChangingItems.HomingMethodTarget);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                e.Cancel = true;
        }

        /// <summary>
        /// With SupressReset set, no question is asked and the stored flags stay as they were;
        /// HomingMethodDirection_Changed returns early under the same flag, so the pair stays
        /// consistent.
        /// </summary>
        private void HomingMethodDirection_Changing(object sender, VariableChangingEventArgs e)
        {
            // UserInterface of Trace calls this function too

            if (Params.CmmoBase.Plugin.Configuration.SupressReset.Value)
                return;

            AskUserDialogResult result = AskUser(ChangingItems.HomingMethodDirection);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                e.Cancel = true;
        }

        /// <summary>
        /// Same pattern as the ramp generator: ask only when switching off, and cancel on a Cancel
        /// answer.
        /// </summary>
        private void ForceComparator_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.ForceComparator);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks only when the position comparator is being switched off.
        /// </summary>
        private void PositionComparator_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.PositionComparator);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks only when the record sequence is being switched off.
        /// </summary>
        private void RecordSequence_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.RecordSequence);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks only when the time comparator is being switched off.
        /// </summary>
        private void TimeComparator_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.TimeComparator);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Asks only when the velocity comparator is being switched off.
        /// </summary>
        private void VelocityComparator_Changing(object sender, VariableChangingEventArgs e)
        {
            if (!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.VelocityComparator);
                if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Acts only if the function is now off, which matches the case in which the Changing
        /// handler asked. A full reset replaces the per-item resets, and the record table reset is
        /// decided separately from the same stored decision.
        /// </summary>
        private void AsymmetricRampGenerator_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.AsymmetricRampGenerator));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Acts on every target change, in step with the Changing handler, which always asks.
        /// </summary>
        private void HomingMethodTarget_Changed(object sender, EventArgs e)
        {
            if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
            {
                // The runtime flag is raised only around the ResetPages command, so anything
                // reacting to that command can tell it comes from a homing target change; it is
                // cleared as soon as the command returns.
                Params.CmmoBase.Runtime.Configuration.HomingMethodTargetChanging.Value = true;
                ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                // Reset the internal chenge state here
                Params.CmmoBase.Runtime.Configuration.HomingMethodTargetChanging.Value = false;
            }
            else
            {
                ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.HomingMethodTarget));
            }
            if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
            {
                ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
            }
        }

        /// <summary>
        /// Skipped under SupressReset, like its Changing handler, so no reset follows a change that
        /// was never confirmed.
        /// </summary>
        private void HomingMethodDirection_Changed(object sender, EventArgs e)
        {
            // UserInterface of Trace calls this function too

            if (Params.CmmoBase.Plugin.Configuration.SupressReset.Value)
                return;

            if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
            {
                // As for the target, the runtime flag marks that ResetPages is being sent because
                // of a direction change, and it is cleared right after.
                Params.CmmoBase.Runtime.Configuration.HomingMethodDirectionChanging.Value = true;
                ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                // Reset the internal chenge state here
                Params.CmmoBase.Runtime.Configuration.HomingMethodDirectionChanging.Value = false;
            }
            else
            {
                ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.HomingMethodDirection));
            }
            if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
            {
                ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
            }
        }

        /// <summary>
        /// Resets only when the force comparator is now off, using the flags stored by
        /// ForceComparator_Changing.
        /// </summary>
        private void ForceComparator_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.ForceComparator));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Resets only when the position comparator is now off, using the stored flags.
        /// </summary>
        private void PositionComparator_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.PositionComparator));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Resets only when the record sequence is now off, using the stored flags.
        /// </summary>
        private void RecordSequence_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.RecordSequence));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Resets only when the time comparator is now off, using the stored flags.
        /// </summary>
        private void TimeComparator_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.TimeComparator));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Resets only when the velocity comparator is now off, using the stored flags.
        /// </summary>
        private void VelocityComparator_Changed(object sender, EventArgs e)
        {
            if (!Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value)
            {
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
                {
                    ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
                }
                else
                {
                    ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.VelocityComparator));
                }
                if (Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
                {
                    ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
                }
            }
        }
    }
}
