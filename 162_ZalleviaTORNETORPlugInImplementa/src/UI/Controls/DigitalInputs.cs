/*
 * Shows twelve digital-input LEDs whose labels and bound device variables depend on the
 * application's control profile and, for the set-selection profile, also on the Mode input. InitSP
 * subscribes to change events on both values and CleanupSP removes those subscriptions. InitSP,
 * SetupTranslations, SetupDataBinding and both event handlers all call UpdateLedBinding.
 * UpdateLedBinding picks one pair of methods: one assigns label translation keys and the other
 * assigns the variable names the LEDs read their on/off state from. Every branch it takes leaves
 * ledDIN12 unbound and hidden.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
	public partial class DigitalInputs : UndockableUserControl
	{
		public DigitalInputs()
		{
			InitializeComponent();
		}

		protected override void InitSP()
		{
			base.InitSP();

			// Event sources keep a reference to their handlers, so each subscription here needs a
			// matching removal in CleanupSP; otherwise the device variables would keep calling
			// into a cleaned-up control.
			Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged += Mode_ValueChanged;
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += ControlProfile_ValueChanged;

			// The events fire only on later changes, so the current profile and Mode are applied
			// right away.
			UpdateLedBinding();
		}

		protected override void CleanupSP()
		{
			// These must remove exactly the two handlers added in InitSP.
			Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged -= Mode_ValueChanged;
			Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= ControlProfile_ValueChanged;

			base.CleanupSP();
		}

		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			groupBoxInputs.TranslationKey = Translations.OnlinePageDigitalIOInputs.ID;

			// Reapplies the per-LED label keys for the current profile and Mode after the group
			// box key is set.
			UpdateLedBinding();
		}

		protected override void SetupDataBinding()
		{
			base.SetupDataBinding();

			// set translation and linked variables
			UpdateLedBinding();
		}

		protected override void SetupHelp()
		{
			// Each bookmark is the name of its LED control, so renaming a control means renaming
			// its help entry too.
			HelpInfo.HelpFile = "DigitalInputs";
			ledDIN1.HelpInfo.Bookmark = "ledDIN1";
			ledDIN2.HelpInfo.Bookmark = "ledDIN2";
			ledDIN3.HelpInfo.Bookmark = "ledDIN3";
			ledDIN4.HelpInfo.Bookmark = "ledDIN4";
			ledDIN5.HelpInfo.Bookmark = "ledDIN5";
			ledDIN6.HelpInfo.Bookmark = "ledDIN6";
			ledDIN7.HelpInfo.Bookmark = "ledDIN7";
			ledDIN8.HelpInfo.Bookmark = "ledDIN8";
			ledDIN9.HelpInfo.Bookmark = "ledDIN9";
			ledDIN10.HelpInfo.Bookmark = "ledDIN10";
			ledDIN11.HelpInfo.Bookmark = "ledDIN11";
			ledDIN12.HelpInfo.Bookmark = "ledDIN12";
		}

		/// <summary>
		/// Handles the value change event for the Mode input.
		/// Updates the LED bindings accordingly.
		/// </summary>
		private void Mode_ValueChanged(object sender, EventArgs e)
		{
			UpdateLedBinding();
		}

		/// <summary>
		/// Handles the value change event for the ControlProfile.
		/// Updates the LED bindings accordingly.
		/// </summary>
		private void ControlProfile_ValueChanged(object sender, EventArgs e)
		{
			UpdateLedBinding();
		}

		/// <summary>
		/// Updates the LED binding based on the ControlProfile and input Mode settings.
		/// Sets translations and data bindings for LED labels and LEDs.
		/// </summary>
		private void UpdateLedBinding()
		{
			// Only two profiles are handled. For any other ControlProfile value, the LEDs keep the
			// labels and bindings they already had, including the designer defaults.
			if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.SetSelection)
			{
				// Labels are set before bindings, and both methods test Mode on their own, so the
				// two calls always need to be made as a pair.
				SetBcdLedBinding_Translations();
				SetBcdLedBinding_DataBinding();
			}
			else if (Params.CmmoBase.Data.ApplicationData.ControlProfile.Value == CMMOBaseVarsT.ControlProfilesEnum.PositioningRecord)
			{
				SetValveLedBinding_Translations();
				SetValveLedBinding_DataBinding();
			}
		}

		/// <summary>
		/// Sets the translations for the LED bindings based on conditional logic.
		/// </summary>
		private void SetBcdLedBinding_Translations()
		{
			// Label keys use binary weights (1, 2, 4 here, then 8 and 16 below), while the bound
			// variables are PositionNumber1 to PositionNumber5. For example, ledDIN3 is labelled
			// with weight 4 but reads PositionNumber3.
			ledDIN1.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection1.ID;
			ledDIN2.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection2.ID;
			ledDIN3.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection4.ID;

			// ledDIN8 shows the Mode input itself, which is the bit that chooses between the two
			// layouts below.
			ledDIN8.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsMode.ID; 
			ledDIN9.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsBrakeControl.ID;
			ledDIN10.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsControlEnable.ID;
			ledDIN11.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsFailureReset.ID;

			// With Mode false, DIN4 and DIN5 are the higher selection weights and DIN6 and DIN7
			// are start and stopover. With Mode true, the same four LEDs become jog positive, jog
			// negative, teach and stop.
			if (Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value == false)
			{
				ledDIN4.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection8.ID;
				ledDIN5.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection16.ID;
				ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartSetExecution.ID;
				ledDIN7.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStopover.ID;
				// Both branches hide ledDIN12 in the same way, so it never appears under this
				// profile.
				ledDIN12.LabelTranslationKey = null;
				ledDIN12.Visible = false;
			}
			else
			{
				ledDIN4.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsJogPositive.ID;
				ledDIN5.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsJogNegative.ID;
				ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsTeachPosition.ID;
				ledDIN7.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStop.ID;
				ledDIN12.LabelTranslationKey = null;
				ledDIN12.Visible = false;
			}
		}

		/// <summary>
		/// This uses the same Mode test as SetBcdLedBinding_Translations, so each LED's variable
		/// matches the label chosen in that branch.
		/// </summary>
		private void SetBcdLedBinding_DataBinding()
		{
			ledDIN1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber1.FullName;
			ledDIN2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber2.FullName;
			ledDIN3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber3.FullName;

			// This binding is what lets the LED track the Mode value that drives
			// Mode_ValueChanged.
			ledDIN8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.FullName; 
			ledDIN9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.BrakeControl.FullName;
			ledDIN10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.FullName;
			ledDIN11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Reset.FullName;

			if (Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value == false)
			{
				ledDIN4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber4.FullName;
				ledDIN5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber5.FullName;
				ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Start.FullName;
				ledDIN7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Stopover.FullName;
				ledDIN12.LEDOnOffVarName = null;
				ledDIN12.Visible = false;
			}
			else
			{
				ledDIN4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.JogPositive.FullName;
				ledDIN5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.JogNegative.FullName;
				ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Teach.FullName;
				ledDIN7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Stop.FullName;
				ledDIN12.LEDOnOffVarName = null;
				ledDIN12.Visible = false;
			}
		}

		/// <summary>
		/// Sets the translations for the LED bindings based on conditional logic.
		/// </summary>
		private void SetValveLedBinding_Translations()
		{
			// Under the positioning-record profile, DIN1 to DIN7 each label one record start, and
			// Mode does not change the layout.
			ledDIN1.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord1.ID;
			ledDIN2.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord2.ID;
			ledDIN3.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord3.ID;
			ledDIN4.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord4.ID;
			ledDIN5.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord5.ID;
			ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord6.ID;
			ledDIN7.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStartRecord7.ID;

			// Here DIN8 is homing instead of the Mode input, so a Mode change under this profile
			// still rebinds but gives the same result.
			ledDIN8.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsHoming.ID;
			ledDIN9.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsBrakeControl.ID;
			ledDIN10.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsControlEnable.ID;
			ledDIN11.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsFailureReset.ID;

			ledDIN12.LabelTranslationKey = null;
			ledDIN12.Visible = false;
		}

		private void SetValveLedBinding_DataBinding()
		{
			// This is a one-to-one mapping: ledDINn reads PositionNumbern for n from 1 to 7,
			// unlike the weighted labels of the set-selection layout.
			ledDIN1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber1.FullName;
			ledDIN2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber2.FullName;
			ledDIN3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber3.FullName;
			ledDIN4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber4.FullName;
			ledDIN5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber5.FullName;
			ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber6.FullName;
			ledDIN7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber7.FullName;

			ledDIN8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Homing.FullName;
			ledDIN9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.BrakeControl.FullName;
			ledDIN10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.FullName;
			ledDIN11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Reset.FullName;

			// Clearing the variable name and hiding the LED keeps ledDIN12 out of view and unbound
			// under this profile as well.
			ledDIN12.LEDOnOffVarName = null;
			ledDIN12.Visible = false;
		}
	}
}
