using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The AxisAskUserManager class contains the events responsible for opening AskUserDialogs to inform the user about the changes that will be made
    /// when the ChangingItem value is changed.
    /// </summary>
    public class AxisAskUserManager : AskUserBaseManager,IDisposable
    {
        /// <summary>
        /// The AxisAskUserManager Constructor registers ValueChanging eventhandlers for the following variables:
        /// X1 : LoadVoltage
        /// X5 : ControlInterface
        /// X8 : Homing destination
        /// X8 : Homing direction
        /// X7 : EncoderSyncMode Used
        /// X7 : encoder sync variants
        /// X8 : Profile Velocity Mode Used
        /// X8 : Profile Torque Mode Used
        /// X8 : Homing Mode Used
        /// X8 : Flying Mesure Used
        /// X5 : Analog Output Function
        /// X7 : Defaults Acceleration
        /// X7 : Defaults Jerk
        /// X7 : Defaults Velocity
        /// </summary>
        public AxisAskUserManager(CmmxBasePlugIn plugin) : base(plugin)
        {
            // Every subscription here must have a matching unsubscribe in Dispose. Otherwise the
            // variables keep this manager alive and its dialogs keep firing after disposal.
            Params.Cmmx.Configuration.Controller.LoadVoltage               .ValueChanging += LoadVoltageChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface     .ValueChanging += ControlInterfaceChanging;
            Params.Cmmx.Axis.Homing.Destination                             .ValueChanging += HomingDestinationChanging;
            Params.Cmmx.Axis.Homing.Direction                               .ValueChanging += HomingDirectionChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode   .Used.ValueChanging += EncoderSyncModeUsedChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanging += EncoderSyncVariantChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode .Used.ValueChanging += ProfileVelocityModeChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode   .Used.ValueChanging += ProfileTorqueModeChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode         .Used.ValueChanging += HomingModeUsedChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure      .Used.ValueChanging += FlyingMessureUsedChanging;
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function                 .ValueChanging += AnalogOutputChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration             .ValueChanging += DefaultsAccelerationChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage          .ValueChanging += DefaultsJerkChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity                 .ValueChanging += DefaultsVelocityChanging;
        }

        /// <summary>
        /// Mirrors the constructor one for one. A handler added there without a removal here stays
        /// attached.
        /// </summary>
        public void Dispose()
        {
            Params.Cmmx.Configuration.Controller.LoadVoltage               .ValueChanging -= LoadVoltageChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface              .ValueChanging -= ControlInterfaceChanging;
            Params.Cmmx.Axis.Homing.Destination                             .ValueChanging -= HomingDestinationChanging;
            Params.Cmmx.Axis.Homing.Direction                               .ValueChanging -= HomingDirectionChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode   .Used.ValueChanging -= EncoderSyncModeUsedChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanging -= EncoderSyncVariantChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode .Used.ValueChanging -= ProfileVelocityModeChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode   .Used.ValueChanging -= ProfileTorqueModeChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode         .Used.ValueChanging -= HomingModeUsedChanging;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure      .Used.ValueChanging -= FlyingMessureUsedChanging;
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function                 .ValueChanging -= AnalogOutputChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration             .ValueChanging -= DefaultsAccelerationChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage          .ValueChanging -= DefaultsJerkChanging;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity                 .ValueChanging -= DefaultsVelocityChanging;
        }

        /// <summary>
        /// Checks what reset data should be reset if a certain changing item is changed and asks the user to confirm the new variable. 
        /// </summary>
        /// <param name="item">The changing item that has changed.</param>
        private AskUserDialogResult AskUser(ChangingItems item)
        {
            // Do not ask user when the configuration is being changed
            if(Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value == true)
                return new AskUserDialogResult(AskUserDialogResult.ResetActions.ResetAffectedPages, false);

            // Only the two homing items trigger the extra reset and position table handling below.
            bool showBremsenhinweis = item == ChangingItems.HomingDestination || item == ChangingItems.HomingDirection ? true : false;
            // The matrix lookup is reached only when the configuration is not being changed.
            // During a configuration change the method has already returned ResetAffectedPages
            // without showing the dialog.
            AskUserDialogResult result = AskUser(Matrix.GetAffectedResetDataTranslationKeys(item));

            // JIRA TORNETOR-1179
            // Info: Front panel settings or MyDrive settings must be set again after recording the position table due to the 
            // new homing method setting.
            if (showBremsenhinweis && !Params.Cmmx.Axis.Configuration.AskUser.Value)
            {
                // When asking is turned off, the homing items clear both reset flags. As a result,
                // neither affected pages nor the position table are reset silently.
                Params.Runtime.Plugin.Configuration.UserWantsToReset                 .Value = false;
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable   .Value = false;
            }
            return result;
        }

        /// <summary>
        /// Opens the ask user dialog.
        /// </summary>
        /// <param name="resetDataTranslationKeys">The upcoming lost settings that need to be shown.</param>
        private AskUserDialogResult AskUser(List<String> resetDataTranslationKeys)
        {
            // The AskUser setting decides whether the base class actually shows the dialog or
            // applies its default answer.
            return AskUser(Params.Cmmx.Axis.Configuration.AskUser.Value, resetDataTranslationKeys);
        }

        #region Event Handlers

        /// <summary>
        /// Cancelling sets e.Cancel, so the variable keeps its old value and nothing is reset.
        /// </summary>
        private void LoadVoltageChanging(object sender, VariableChangingEventArgs e)
        {
            AskUserDialogResult result = AskUser(ChangingItems.LoadVoltage);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;                
            }
        }

        /// <summary>
        /// An eventhandler and responsible for asking the user what he wants to do if the control interface has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void ControlInterfaceChanging(object sender, VariableChangingEventArgs e)
        {
            AskUserDialogResult result = AskUser(ChangingItems.ControlInterface);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;                
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the homing destination has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void HomingDestinationChanging(object sender, VariableChangingEventArgs e)
        {
            AskUserDialogResult result = AskUser(ChangingItems.HomingDestination);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;                
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the homing direction has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void HomingDirectionChanging(object sender, VariableChangingEventArgs e)
        {
            AskUserDialogResult result = AskUser(ChangingItems.HomingDirection);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                // After cancelling, the radio buttons must be refreshed, because the UI has
                // already moved to the rejected choice.
                e.Cancel = true;     

                ServiceProvider.SendCommand("UpdateHomingDirectionRadioButtons");
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the profile torque mode has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void ProfileTorqueModeChanging(object sender, VariableChangingEventArgs e)
        {
            // This uses the list overload, because the matrix list is extended here with a key it
            // does not hold.
            List<string> resetData = Matrix.GetAffectedResetDataTranslationKeys(ChangingItems.ProfileTorqueMode);
            var controlInterface = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;

            // Enabling torque mode on analog input or digital I/O also resets velocity mode.
            // Disabling it, or using another interface, resets only the matrix entries.
            if (e.NewValue.BoolValue && (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput ||
                                         controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO))
            {
                resetData.Add(Translations.ResetDataProfileVelocityMode.ID);
            }

            AskUserDialogResult result = AskUser(resetData);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;                
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the profile velocity mode has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void ProfileVelocityModeChanging(object sender, VariableChangingEventArgs e)
        {
            List<string> resetData = Matrix.GetAffectedResetDataTranslationKeys(ChangingItems.ProfileVelocityMode);
            var controlInterface = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
            
            if (e.NewValue.BoolValue && (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput ||
                                         controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO))
            {
                // This mirrors the torque handler: enabling velocity mode on analog input or
                // digital I/O also resets torque mode.
                resetData.Add(Translations.ResetDataProfileForceTorqueMode.ID);
            }

            AskUserDialogResult result = AskUser(resetData);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the synchronisation/emulation mode has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void EncoderSyncModeUsedChanging(object sender, VariableChangingEventArgs e)
        {
            // Switching the mode on asks nothing and only refreshes the radio buttons. Only
            // switching it off can lose settings.
            if(e.NewValue.BoolValue)
            {
                ServiceProvider.SendCommand("UpdateEncoderSyncModeRadioButtons");
            }
            else
            {
                var newValue = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.Value;
                // The current variant decides which data would be lost: Synchronization, or
                // otherwise EncoderEmulation.
                ChangingItems item = newValue == CMMXBaseVarsT.EncoderSyncVariantsEnum.Synchronization ? ChangingItems.X10Synchronication : ChangingItems.X10EncoderEmulation;
                AskUserDialogResult result = AskUser(item);
                if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                {
                    e.Cancel = true;

                    ServiceProvider.SendCommand("UpdateEncoderSyncModeRadioButtons");
                }
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the synchronisation/emulation mode has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void EncoderSyncVariantChanging(object sender, VariableChangingEventArgs e)
        {
            // The old value decides which data is lost, because the variant being left behind is
            // the one whose settings reset.
            ChangingItems item = e.OldValue.IntValue == (int) CMMXBaseVarsT.EncoderSyncVariantsEnum.Synchronization ? ChangingItems.X10Synchronication : ChangingItems.X10EncoderEmulation;
            AskUserDialogResult result = AskUser(item);
            if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
                
                ServiceProvider.SendCommand("UpdateEncoderSyncModeRadioButtons");
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the homingmode  has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void HomingModeUsedChanging(object sender, VariableChangingEventArgs e)
        {
            // Only turning homing mode off asks the user. Turning it on never cancels.
            if(!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.HomingModeUsed);
                if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the flying mesure option used has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void FlyingMessureUsedChanging(object sender, VariableChangingEventArgs e)
        {
            // Only turning flying measure off asks the user. Turning it on never cancels.
            if(!e.NewValue.BoolValue)
            {
                AskUserDialogResult result = AskUser(ChangingItems.FlyingMeasureUsed);
                if(result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the analog output function  has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void AnalogOutputChanging(object sender, VariableChangingEventArgs e)
        {
            AskUserDialogResult result = AskUser(ChangingItems.AnalogOutputFunction);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the defaultsacceleration  has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void DefaultsAccelerationChanging(object sender, VariableChangingEventArgs e)
        {
            bool doAsk = Params.Cmmx.Axis.Configuration.AskUser.Value;
            // AskUser is forced off so this change never opens the dialog. The saved value must be
            // restored afterwards, or asking would stay disabled.
            Params.Cmmx.Axis.Configuration.AskUser.Value = false;

            AskUserDialogResult result = AskUser(ChangingItems.DefaultsAcceleration);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
            }
            
            // The restore runs on both the cancel and accept paths. If AskUser throws, it is
            // skipped and asking stays off.
            Params.Cmmx.Axis.Configuration.AskUser.Value = doAsk;
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the defaultsjerk  has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void DefaultsJerkChanging(object sender, VariableChangingEventArgs e)
        {
            bool doAsk = Params.Cmmx.Axis.Configuration.AskUser.Value;
            // Same suppression as for acceleration. The flag is saved first so it can be restored
            // below.
            Params.Cmmx.Axis.Configuration.AskUser.Value = false;

            AskUserDialogResult result = AskUser(ChangingItems.DefaultsJerk);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
            }
            
            // Restores the saved flag so the suppression stays limited to this one change.
            Params.Cmmx.Axis.Configuration.AskUser.Value = doAsk;
        }

        /// <summary>
        /// An eventhandler responsible for asking the user what he wants to do if the defaultsvelocity  has changed.
        /// </summary>
        /// <param name="sender">The Variable where the eventhandler belongs to.</param>
        /// <param name="e">The new value that should be set.</param>
        private void DefaultsVelocityChanging(object sender, VariableChangingEventArgs e)
        {
            bool doAsk = Params.Cmmx.Axis.Configuration.AskUser.Value;
            // Same suppression as for acceleration. The flag is saved first so it can be restored
            // below.
            Params.Cmmx.Axis.Configuration.AskUser.Value = false;

            AskUserDialogResult result = AskUser(ChangingItems.DefaultsVelocity);
            if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
            {
                e.Cancel = true;
            }
            
            // Restores the saved flag so the suppression stays limited to this one change.
            Params.Cmmx.Axis.Configuration.AskUser.Value = doAsk;
        }
        #endregion
    }
}
