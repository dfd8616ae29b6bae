/*
 * Asks the user before certain configuration changes take effect and resets dependent data once
 * they have. It hooks the changing and changed events of the two axis input type variables and of
 * the CANopen and EtherCAT profile variables. Each changing handler decides whether the pending
 * value matters; if it does, it shows the AskUser dialog and vetoes the change when the user picks
 * Cancel. Each changed handler then resets either all pages or only the affected ones, and
 * optionally the record table, depending on configuration flags. The profileChangeAsked field
 * carries the profile decision from the changing handler to the changed handler.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
	public class EmcaAskUserManager : AskUserManager
	{
		/// <summary>
		/// Set by Profile_Changing and read and cleared by Profile_Changed; the CANopen and
		/// EtherCAT profiles share this single flag.
		/// </summary>
		private bool profileChangeAsked;

		public EmcaAskUserManager( DrivesPlugin plugin )
			: base(plugin)
		{
			// Every handler attached here is detached in Dispose(bool) with the same delegate, so
			// the two lists must be kept in step when handlers are added or removed.
			this.Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanging += AxisInput1Type_Changing;
			this.Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged += AxisInput1Type_Changed;
			
			this.Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanging += AxisInput2Type_Changing;
			this.Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged += AxisInput2Type_Changed;

			this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanging +=Profile_Changing;
			this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged += Profile_Changed;

			this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanging += Profile_Changing;
			this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged += Profile_Changed;
		}

		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime not to run a finalizer, since the event handlers have already been
			// detached.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanging -= AxisInput1Type_Changing;
				this.Params.CmmoBase.Data.Axis.Options.Input1.Type.ValueChanged -= AxisInput1Type_Changed;

				this.Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanging -= AxisInput2Type_Changing;
				this.Params.CmmoBase.Data.Axis.Options.Input2.Type.ValueChanged -= AxisInput2Type_Changed;

				this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanging -= Profile_Changing;
				this.Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Profile.ValueChanged -= Profile_Changed;

				this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanging -= Profile_Changing;
				this.Params.CmmoBase.Data.Controller.Fieldbus.EtherCAT.Profile.ValueChanged -= Profile_Changed;
			}
		}

		#region Axis Inputs Configuration Change Methods

		/// <summary>
		/// Runs before the new value is stored, so the pending Input1 type is taken from the event
		/// args and paired with the current Input2 type; setting e.Cancel vetoes the change.
		/// </summary>
		private void AxisInput1Type_Changing( object sender,
											  VariableChangingEventArgs e )
		{
			bool isAffectingChange = CheckAxisInputsConfigurationChange((CMMOBaseVarsT.AxisOptionsInputTypesEnum)e.NewValue.Value, this.Params.CmmoBase.Data.Axis.Options.Input2.Type.Value);
			if (isAffectingChange)
			{
				AskUserDialogResult result = AskUser(ChangingItems.AxisInput1Type);
				if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
				{
					e.Cancel = true;
				}
			}
		}
		
		private void AxisInput2Type_Changing(object sender,
											  VariableChangingEventArgs e)
		{
			// Mirrors the Input1 check with the roles swapped: the current Input1 type is paired
			// with the pending Input2 type.
			bool isAffectingChange = CheckAxisInputsConfigurationChange(this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, (CMMOBaseVarsT.AxisOptionsInputTypesEnum)e.NewValue.Value);
			if (isAffectingChange)
			{
				AskUserDialogResult result = AskUser(ChangingItems.AxisInput1Type);
				if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		private void AxisInput1Type_Changed( object sender,
											 EventArgs e )
		{
			// Raised for the duration of the reset work below and lowered again at the end of the
			// handler.
			this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value = true;

			// Re-evaluates the check using the values now stored in both variables, rather than
			// reusing the result from the changing handler.
			bool isAffectingChange = CheckAxisInputsConfigurationChange(this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, this.Params.CmmoBase.Data.Axis.Options.Input2.Type.Value);
			if (isAffectingChange)
			{
				// When UserWantsToReset is true, every page is reset through the ResetPages
				// command; otherwise only the data items that Matrix maps to this changing item
				// are reset.
				if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
				{
					ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
				}
				else
				{
					ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.AxisInput1Type));
				}
				
				// The record table reset is decided separately from the page reset, so either,
				// both or neither can happen.
				if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
				{
					ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
				}
			}
			
			this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value = false;
		}

		private void AxisInput2Type_Changed( object sender,
											 EventArgs e )
		{
			// Same flow as the Input1 handler, reading both stored input types after the change.
			this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value = true;

			bool isAffectingChange = CheckAxisInputsConfigurationChange(this.Params.CmmoBase.Data.Axis.Options.Input1.Type.Value, this.Params.CmmoBase.Data.Axis.Options.Input2.Type.Value);
			if (isAffectingChange)
			{
				if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
				{
					ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
				}
				else
				{
					ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.AxisInput1Type));
				}

				if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
				{
					ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
				}
			}

			this.Params.CmmoBase.Runtime.AxisInputsResetRunning.Value = false;
		}

		#endregion


		#region Profile changed - if profile EtherCAT is selected some position teaching params must be deleted

		private void Profile_Changing( object sender,
											  VariableChangingEventArgs e )
		{
			// The user is asked only when the new integer value is 0; for example, a new value of
			// 1 sets the flag to false, which makes Profile_Changed return without resetting
			// anything.
			profileChangeAsked = e.NewValue.IntValue == 0;
			if (profileChangeAsked)
			{
				AskUserDialogResult result = AskUser(ChangingItems.EmCatProfile);
				if (result.ResetAction == AskUserDialogResult.ResetActions.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		private void Profile_Changed(object sender, EventArgs e)
		{
			// The resets run only after a profile change for which the user was asked and that
			// was not cancelled.
			if (!profileChangeAsked)
			{
				return;
			}
			// Cleared before the resets so that a later profile change without a prompt does not
			// repeat them.
			profileChangeAsked = false;

			if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToReset.Value)
			{
				ServiceProvider.SendCommand("ResetPages", CommandEventArgs.Empty);
			}
			else
			{
				// Uses the EmCatProfile entry of Matrix to pick which data items are reset when
				// not all pages are.
				ResetAffectedPages(Matrix.GetAffectedResetDataItems(ChangingItems.EmCatProfile));
			}

			if (this.Params.CmmoBase.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
			{
				ServiceProvider.SendCommand("ResetRecordTable", CommandEventArgs.Empty);
			}
		}

		#endregion
	}
}
