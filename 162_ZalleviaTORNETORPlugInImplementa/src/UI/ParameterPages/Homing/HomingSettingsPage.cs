/*
 * Binds the homing settings page's two check boxes and timeout panel to the homing extra
 * parameters and publishes them for upload and download through a communication adapter. InitSP
 * subscribes to changes of control profile, homing target and motor operation mode, and CleanupSP
 * removes those same handlers. Each change, each selection and InitSP itself run
 * UpdateEditability, which recomputes which controls are enabled or shown from the current
 * parameter values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Homing
{
	/// <summary>
	/// Parameter page for homing mode settings.
	/// </summary>
	public partial class HomingSettingsPage : CmmoBaseMainPage
	{
		#region Constructors

		/// <summary>
		/// Creates a new instance of this class and initializes all UI components of this page.
		/// </summary>
		public HomingSettingsPage()
		{
			InitializeComponent();
		}

		#endregion


		#region Published data getter

		///<inheritdoc/>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				// The timeout panel uses the CmmoBase-specific synchronisation unit while both
				// check boxes use the plain one.
				var synchronisationUnits = new List<SynchronisationUnit>
				{
					new SynchronisationUnit(checkBoxGoToAxisZeroPoint),
					new SynchronisationUnit(checkBoxAutomaticHoming),
					new SynchronisationUnitCmmoBase(valuePanelTimeout),
				};

				// A new adapter is built on every get, pairing the page's translation ID with one
				// upload and one download command name.
				return new CommunicationAdapter(Translations.ParameterPageHoming.ID,
												new [] { "UploadHomingSettings" },
												new [] { "DownloadHomingSettings" },
												synchronisationUnits.ToArray());
			}
		}
		#endregion Published data getter


		#region Events and Overrides

		///<inheritdoc/>
		public override void OnSelection()
		{
			base.OnSelection();
			// Recomputed here so the page reflects parameter values that may have changed while it
			// was not selected.
			UpdateEditability();
		}


		///<inheritdoc/>
		public override bool IsValid()
		{
			// Validity depends only on the homing variable group, not on any individual control.
			return Params.CmmoBase.Data.Axis.Homing.GetVar().Valid;
		}
		#endregion Events and Overrides


		#region Protected Methods

		/// <summary>
		/// See method header of base.
		/// </summary>
		protected override void SetupDataBinding()
		{
			// The timeout panel binds to a limited value link, so its range comes from the linked
			// variable rather than from the panel.
			checkBoxGoToAxisZeroPoint.CheckedVarLink = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint;
			checkBoxAutomaticHoming.CheckedVarLink = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming;
			valuePanelTimeout.LimitedValueVarLink = Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout;
		}


		/// <summary>
		/// Automatically used for setting up the translations.
		/// </summary>
		protected override void SetupTranslations()
		{
			groupBoxOptions.TranslationKey = Translations.ParameterPageHomingOptions.ID;
			checkBoxGoToAxisZeroPoint.TranslationKey = Translations.ParameterPageHomingGoToAxisZeroPoint.ID;
			checkBoxAutomaticHoming.TranslationKey = Translations.ParameterPageHomingAutomaticHoming.ID;
			groupBoxTimeoutMonitoring.TranslationKey = Translations.ParameterPageHomingTimeoutMonitoring.ID;
			valuePanelTimeout.LabelTranslationKey = Translations.ParameterPageHomingTimeout.ID;
		}


		/// <summary>
		/// See method header of base.
		/// </summary>
		protected override void SetupUnitTypes()
		{
			valuePanelTimeout.UnitType = "Time";
		}


		/// <summary>
		/// See summary of base.
		/// </summary>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = "HomingSettings";
			checkBoxGoToAxisZeroPoint.HelpInfo.Bookmark = "GoToAxisZeroPoint";
			checkBoxAutomaticHoming.HelpInfo.Bookmark = "AutomaticHoming";
			valuePanelTimeout.HelpInfo.Bookmark = "Timeout";
		}

		#endregion

		#region Lifecycle

		///<inheritdoc/>
		protected override void InitSP()
		{
			base.InitSP();

			// Each subscription here must have a matching removal in CleanupSP, or the handlers
			// keep firing after the page is cleaned up.
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += ControlProfile_ValueChanged;
			Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged += Target_ValueChanged;
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += MotorOperationMode_ValueChanged;

			// Called after subscribing so the initial enabled and visible states match the values
			// already loaded.
			UpdateEditability();
		}


		///<inheritdoc/>
		protected override void CleanupSP()
		{
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= ControlProfile_ValueChanged;
			Params.CmmoBase.Data.Axis.Homing.Method.Target.ValueChanged -= Target_ValueChanged;
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= MotorOperationMode_ValueChanged;

			base.CleanupSP();
		}
		#endregion

		#region Event Handlers

		private void ControlProfile_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateEditability();
		}


		private void Target_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateEditability();
		}
		

		private void MotorOperationMode_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateEditability();
		}
		#endregion

		#region Private Methods

		private void UpdateEditability()
		{
			// Automatic homing can be toggled only under the standard control profile.
			checkBoxAutomaticHoming.Enabled = Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum._Standard;
			// Disabled for the two targets NoTarget and LimitSwitchOrMechanicalAbutment; for
			// example, MechanicalAbutment leaves it enabled.
			checkBoxGoToAxisZeroPoint.Enabled = Params.CmmoBase.Data.Axis.Homing.Method.Target.Value != CMMOBaseVarsT.HomingMethodTargetsEnum.NoTarget &&
												Params.CmmoBase.Data.Axis.Homing.Method.Target.Value != CMMOBaseVarsT.HomingMethodTargetsEnum.LimitSwitchOrMechanicalAbutment;

			// Hidden rather than disabled; for example, closed loop with a limit-switch target
			// hides the whole group.
			groupBoxTimeoutMonitoring.Visible = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.ClosedLoop &&
					Params.CmmoBase.Data.Axis.Homing.Method.Target.Value == CMMOBaseVarsT.HomingMethodTargetsEnum.MechanicalAbutment;
		}
		#endregion
	}
}
