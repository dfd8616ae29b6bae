/*
 * Shows and edits a drive's motor operation settings: an operation mode picked by two radio
 * buttons, and value panels for maximum current, hold force and undervoltage control. InitSP
 * restores the editability state, hooks variable change handlers and registers a command handler;
 * CleanupSP saves the state and removes the same hooks, so the two must always run as a pair.
 * Changes of motor type, operation mode or offline status go through UpdateEditability, which ends
 * by calling UpdateWarnings. Changes of maximum current or language, and the registered command,
 * go straight to UpdateWarnings, which checks the page value against the connected motor's limit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MotorData;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using DoubleVar = Zallevia.EditorSDK.Data.DoubleVar;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.MotorData
{
	public class MotorOperationPage : CmmoBaseMainPage
	{
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotorCurrent;

		private CmmoBaseValuePanel valuePanelMaximumCurrent;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMessages;

		private CmmoBaseValuePanel valuePanelUnderVoltage;

		private CmmoBaseEditabilityUserControl editabilityUserControl;

		private CmmoBaseValuePanel valuePanelHoldForce;

		private Zallevia.EditorSDK.Forms.GroupBox groupBoxMotorOperation;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonOperated;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonControlled;
        private Zallevia.EditorSDK.Forms.Label lbMaximumMotorCurrent;

		private System.ComponentModel.IContainer components = null;

		public MotorOperationPage()
		{
			InitializeComponent();

            // Clears the label's placeholder text so no warning shows until UpdateWarnings has
            // run.
            lbMaximumMotorCurrent.Text = string.Empty;
			HelpInfo.HelpFile = "MotorOperation";
			// The editability control shares the page's help file, so its help opens the same
			// topic.
			editabilityUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
		}

		/// <summary>
		/// A new adapter and new sync units are built on every read of this property.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				var synchUnits = new List<SynchronisationUnit>();

			    synchUnits.Add(new SynchronisationUnitCmmoBase(valuePanelMaximumCurrent));
			    synchUnits.Add(new SynchronisationUnitCmmoBase(valuePanelHoldForce));
			    synchUnits.Add(new SynchronisationUnitCmmoBase(valuePanelUnderVoltage));

			    // The page ID comes from the translation table, with one upload and one download
			    // command name.
			    return new CommunicationAdapter(Translations.ParameterPageMotorData.ID, new [] {"UploadMotorOperation"}, new []{"DownloadMotorOperation"}, synchUnits.ToArray());
			}
		}

		/// <summary>
		/// Validity is taken only from the Valid flag of the operation group variable, not from
		/// each panel.
		/// </summary>
		public override bool IsValid()
		{
			return Params.CmmoBase.Data.Motor.Operation.GetVar().Valid;
		}

		public override void OnSelection()
		{
			base.OnSelection();

			UpdateEditability();
		}

		protected override void SetupDataBinding()
		{
			// Both buttons link to the same OperationMode variable below, and the group index
			// tells them apart within that shared link.
			radioButtonControlled.GroupIndex = 0;
			radioButtonOperated.GroupIndex = 1;

			//Radio Buttons
			radioButtonControlled.GroupVarLink = Params.CmmoBase.Data.Motor.Operation.OperationMode;
			radioButtonOperated.GroupVarLink = Params.CmmoBase.Data.Motor.Operation.OperationMode;

			//Value Panels
			valuePanelMaximumCurrent.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent;
			valuePanelHoldForce.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce;
			valuePanelUnderVoltage.LimitedValueVarLink = Params.CmmoBase.Data.Motor.Operation.Messages.UndervoltageControl;
		}

		protected override void SetupUnitTypes()
		{
			valuePanelMaximumCurrent.UnitType = "Current";
			valuePanelHoldForce.UnitType = "Force";
			valuePanelUnderVoltage.UnitType = "Voltage";
		}

		protected override void SetupTranslations()
		{
			// Group motor operation
			groupBoxMotorOperation.TranslationKey = Translations.ParameterPageMotorDataMotorOperationOperationMode.ID;
			radioButtonControlled.TranslationKey = Translations.ParameterPageMotorDataMotorOperationModeControlled.ID;
			radioButtonOperated.TranslationKey = Translations.ParameterPageMotorDataMotorOperationModeOperated.ID;

			// Group Motor Current
			groupBoxMotorCurrent.TranslationKey = Translations.ParameterPageMotorDataMotorOperationMotorCurrent.ID;
			valuePanelMaximumCurrent.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationMaximumCurrent.ID;
			valuePanelHoldForce.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationHoldForce.ID;

			// Group Messages
			groupBoxMessages.TranslationKey = Translations.ParameterPageMotorDataMotorOperationMessages.ID;
			valuePanelUnderVoltage.LabelTranslationKey = Translations.ParameterPageMotorDataMotorOperationUnderVoltage.ID;

			// Editability Group
			editabilityUserControl.WarningMessageTranslationKey = Translations.ParameterPageMotorDataMotorOperationWarning.ID;
		}

		protected override void SetupHelp()
		{
			radioButtonControlled.HelpInfo.Bookmark = "Controlled";
			radioButtonOperated.HelpInfo.Bookmark = "Operated";

			valuePanelMaximumCurrent.Bookmark = "MaximumCurrent";
			valuePanelHoldForce.Bookmark = "HoldForce";
			valuePanelUnderVoltage.Bookmark = "UndervoltageControl";
		}

		protected override void InitSP()
		{
			base.InitSP();

			editabilityUserControl.AutoResize();
			// Restores the editability state saved by CleanupSP the last time the page was left.
			editabilityUserControl.Editable = Params.CmmoBase.Data.Motor.MotorValuesEditable.Value;

			// Subscribe the Variable change Handler
			Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += TypeID_ValueChanged;
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += MotorOperationMode_ValueChanged;
			Params.Drives.Device.Status.Offline.ValueChanged += Offline_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged += MaximumCurrent_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;

            // Lets other parts of the program force a warning refresh by sending this command
            // name, which reaches the two-argument UpdateWarnings.
            ServiceProvider.RegCommandHandler(
                "UpdateMotorCurrentWarning", UpdateWarnings);
		}

		protected override void CleanupSP()
		{
			// Persist the editability state and unsubscribe the Variable change Handler
			Params.CmmoBase.Data.Motor.MotorValuesEditable.Value =
				editabilityUserControl.Editable;
			// Each removal mirrors a subscription in InitSP; a missed one would keep calling this
			// page after cleanup.
			Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= TypeID_ValueChanged;
			Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= MotorOperationMode_ValueChanged;
			Params.Drives.Device.Status.Offline.ValueChanged -= Offline_ValueChanged;
            Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.ValueChanged -= MaximumCurrent_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;

            ServiceProvider.UnregCommandHandler(
                "UpdateMotorCurrentWarning", UpdateWarnings);

			base.CleanupSP();
		}

		private void EditabilityUserControl_EditableChanged()
		{
			UpdateEditability();
		}

		private void EditabilityUserControl_ResetToDefaults()
		{
			ResetToDefaultValues();
		}

		/// <summary>
		/// These handlers ignore their arguments and just recompute the page state from the current
		/// variable values.
		/// </summary>
		private void TypeID_ValueChanged(object sender, EventArgs e)
		{
			UpdateEditability();
		}

		private void MotorOperationMode_ValueChanged(object sender, EventArgs e)
		{
			UpdateEditability();
		}

		private void Offline_ValueChanged(object sender, EventArgs e)
		{
			UpdateEditability();
		}

        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateWarnings();
        }

        private void MaximumCurrent_ValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateWarnings();
        }

		// Implements GUI based on editability, Device status and operation mode.
		private void UpdateEditability()
		{
		    var encoder = false;
            // The provider is cast without a check, so this throws InvalidCastException if the
            // provider is another type.
            var guiManager = (CmmoBaseDataManager)ServiceProvider;

            // With no motor, encoder stays false, so the controlled mode button ends up disabled.
            if (guiManager.Motor != null)
                encoder = guiManager.Motor.HasEncoder;

            // The value is the negation of the control's Editable flag, so it is true while
            // editing is switched off, and the panels below become read-only.
            var isEditable = !editabilityUserControl.Editable;
			var isOffline = Params.Drives.Device.Status.Offline.Value;
			var operationMode = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value;

			// Motor Operation Group box
			groupBoxMotorOperation.Enabled = isOffline;

            // Controlled mode can be picked only while editing is on and the motor reports an
            // encoder; operated mode needs only editing.
            radioButtonControlled.Enabled = !isEditable && encoder;
            radioButtonOperated.Enabled = !isEditable; 

            // Maximum Motor Current
            valuePanelMaximumCurrent.ReadOnly = isEditable;

            // Hold Force - Deactivated Also
            valuePanelHoldForce.Deactivated = operationMode == CMMOBaseVarsT.MotorOperationModesEnum.controlled;
            valuePanelHoldForce.ReadOnly = isEditable;

            // Under Voltage Control
            valuePanelUnderVoltage.ReadOnly = isEditable;

            // Refreshes the warning because the background colour it sets depends on the
            // editability state.
            UpdateWarnings();
		}

		// Calls TORNETOR's Common implementation to send reset to default command to Controller
		private void ResetToDefaultValues()
		{
            // Sends the reset command with empty arguments; the reset itself is done by whatever
            // handles "ResetMotorData".
            ServiceProvider.SendCommand("ResetMotorData", CommandEventArgs.Empty);
		}

        /// <summary>
        /// Matches the command handler signature and drops the command name and arguments.
        /// </summary>
        private void UpdateWarnings(string command, CommandEventArgs e)
        {
            UpdateWarnings();
        }

        private void UpdateWarnings()
        {
            // With no provider or no motor it returns early, leaving the colour and label as they
            // were.
            if (ServiceProvider == null)
                return;

            var guiManager = (CmmoBaseDataManager)ServiceProvider;

            if (guiManager?.Motor == null)
                return;

            var isEditable = editabilityUserControl.Editable;

            var currentMotorMaxCurrent = Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value;
            var maxCurrent = guiManager.Motor.MaximumCurrent.Value;
            
            // Example: a page value of 5.0 against a motor limit of 4.0 turns the field orange and
            // puts 4.0 into the translated message; a value of exactly 4.0 takes the else branch.
            if (currentMotorMaxCurrent > maxCurrent)
            {
                CmmoBaseGuiManager.ChangeTextBoxColorForControl(valuePanelMaximumCurrent, System.Drawing.Color.Orange);
                var messageText = Translations.ParameterPageMotorDataMaximumCurrentExceeded.TranslatedMsg;
                // The translated text must hold a {0} placeholder, or the limit does not appear in
                // the message.
                messageText = string.Format(messageText, maxCurrent);
                lbMaximumMotorCurrent.Text = messageText;
            }
            else
            {
                // Without a warning, the background shows editability: ControlLightLight while
                // editable, Control otherwise.
                CmmoBaseGuiManager.ChangeTextBoxColorForControl(valuePanelMaximumCurrent,  isEditable ? System.Drawing.SystemColors.ControlLightLight : System.Drawing.SystemColors.Control);
                lbMaximumMotorCurrent.Text = string.Empty;
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Only the designer's component container is disposed here; the child controls are
			// handled by the base Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the German default texts are replaced at run time by the translation
		/// keys set in SetupTranslations.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			groupBoxMotorCurrent = new Zallevia.EditorSDK.Forms.GroupBox(components);
			valuePanelHoldForce = new CmmoBaseValuePanel();
			valuePanelMaximumCurrent = new CmmoBaseValuePanel();
			lbMaximumMotorCurrent = new Zallevia.EditorSDK.Forms.Label();
			groupBoxMessages = new Zallevia.EditorSDK.Forms.GroupBox(components);
			valuePanelUnderVoltage = new CmmoBaseValuePanel();
			editabilityUserControl = new CmmoBaseEditabilityUserControl();
			groupBoxMotorOperation = new Zallevia.EditorSDK.Forms.GroupBox(components);
			radioButtonOperated = new Zallevia.EditorSDK.Forms.RadioButton(components);
			radioButtonControlled = new Zallevia.EditorSDK.Forms.RadioButton(components);
			groupBoxMotorCurrent.SuspendLayout();
			groupBoxMessages.SuspendLayout();
			groupBoxMotorOperation.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxMotorCurrent
			// 
			groupBoxMotorCurrent.ComponentsEnabled = true;
			groupBoxMotorCurrent.Controls.Add(valuePanelHoldForce);
			groupBoxMotorCurrent.Controls.Add(valuePanelMaximumCurrent);
			groupBoxMotorCurrent.Controls.Add(lbMaximumMotorCurrent);
			groupBoxMotorCurrent.Location = new Point(10, 117);
			groupBoxMotorCurrent.Name = "groupBoxMotorCurrent";
			groupBoxMotorCurrent.Size = new Size(554, 79);
			groupBoxMotorCurrent.TabIndex = 3;
			groupBoxMotorCurrent.TabStop = false;
			groupBoxMotorCurrent.Text = "Motorstrom";
			groupBoxMotorCurrent.TranslationKey = null;
			// 
			// valuePanelHoldForce
			// 
			valuePanelHoldForce.Command = null;
			valuePanelHoldForce.LabelText = "Haltestrom:";
			valuePanelHoldForce.LabelWidth = 144f;
			valuePanelHoldForce.LinkedVar = null;
			valuePanelHoldForce.Location = new Point(6, 49);
			valuePanelHoldForce.Margin = new Padding(4);
			valuePanelHoldForce.Name = "valuePanelHoldForce";
			valuePanelHoldForce.Size = new Size(264, 24);
			valuePanelHoldForce.TabIndex = 5;
			valuePanelHoldForce.UnitText = "";
			valuePanelHoldForce.UnitWidth = 56f;
			valuePanelHoldForce.ValueText = "";
			// 
			// valuePanelMaximumCurrent
			// 
			valuePanelMaximumCurrent.Command = null;
			valuePanelMaximumCurrent.LabelText = "Maximal Strom:";
			valuePanelMaximumCurrent.LabelWidth = 144f;
			valuePanelMaximumCurrent.LinkedVar = null;
			valuePanelMaximumCurrent.Location = new Point(6, 19);
			valuePanelMaximumCurrent.Margin = new Padding(4);
			valuePanelMaximumCurrent.Name = "valuePanelMaximumCurrent";
			valuePanelMaximumCurrent.Size = new Size(264, 24);
			valuePanelMaximumCurrent.TabIndex = 4;
			valuePanelMaximumCurrent.UnitText = "";
			valuePanelMaximumCurrent.UnitWidth = 56f;
			valuePanelMaximumCurrent.ValueText = "";
			// 
			// lbMaximumMotorCurrent
			// 
			lbMaximumMotorCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lbMaximumMotorCurrent.DisplayFormat.ReadOnly = false;
			lbMaximumMotorCurrent.Location = new Point(268, 19);
			lbMaximumMotorCurrent.Name = "lbMaximumMotorCurrent";
			lbMaximumMotorCurrent.Size = new Size(265, 24);
			lbMaximumMotorCurrent.TabIndex = 25;
			lbMaximumMotorCurrent.Text = "lbMaximumMotorCurrent";
			lbMaximumMotorCurrent.TextAlign = ContentAlignment.MiddleLeft;
			lbMaximumMotorCurrent.TextVarLink = null;
			// 
			// groupBoxMessages
			// 
			groupBoxMessages.ComponentsEnabled = true;
			groupBoxMessages.Controls.Add(valuePanelUnderVoltage);
			groupBoxMessages.Location = new Point(10, 202);
			groupBoxMessages.Name = "groupBoxMessages";
			groupBoxMessages.Size = new Size(554, 50);
			groupBoxMessages.TabIndex = 4;
			groupBoxMessages.TabStop = false;
			groupBoxMessages.Text = "Nachrichten";
			groupBoxMessages.TranslationKey = null;
			// 
			// valuePanelUnderVoltage
			// 
			valuePanelUnderVoltage.Command = null;
			valuePanelUnderVoltage.LabelText = "Unterspannungsüberw.:";
			valuePanelUnderVoltage.LabelWidth = 144f;
			valuePanelUnderVoltage.LinkedVar = null;
			valuePanelUnderVoltage.Location = new Point(6, 19);
			valuePanelUnderVoltage.Margin = new Padding(4);
			valuePanelUnderVoltage.Name = "valuePanelUnderVoltage";
			valuePanelUnderVoltage.Size = new Size(264, 24);
			valuePanelUnderVoltage.TabIndex = 8;
			valuePanelUnderVoltage.UnitText = "";
			valuePanelUnderVoltage.UnitWidth = 56f;
			valuePanelUnderVoltage.ValueText = "";
			// 
			// editabilityUserControl
			// 
			editabilityUserControl.Command = null;
			editabilityUserControl.LinkedVar = null;
			editabilityUserControl.Location = new Point(10, 258);
			editabilityUserControl.Margin = new Padding(5);
			editabilityUserControl.MinimumSize = new Size(300, 79);
			editabilityUserControl.Name = "editabilityUserControl";
			editabilityUserControl.Size = new Size(554, 79);
			editabilityUserControl.TabIndex = 1;
			editabilityUserControl.EditableChanged += EditabilityUserControl_EditableChanged;
			editabilityUserControl.ResetToDefaults += EditabilityUserControl_ResetToDefaults;
			// 
			// groupBoxMotorOperation
			// 
			groupBoxMotorOperation.ComponentsEnabled = true;
			groupBoxMotorOperation.Controls.Add(radioButtonOperated);
			groupBoxMotorOperation.Controls.Add(radioButtonControlled);
			groupBoxMotorOperation.Location = new Point(10, 63);
			groupBoxMotorOperation.Name = "groupBoxMotorOperation";
			groupBoxMotorOperation.Size = new Size(554, 48);
			groupBoxMotorOperation.TabIndex = 2;
			groupBoxMotorOperation.TabStop = false;
			groupBoxMotorOperation.Text = "Motorstrom";
			groupBoxMotorOperation.TranslationKey = null;
			// 
			// radioButtonOperated
			// 
			radioButtonOperated.AutoCheck = false;
			radioButtonOperated.AutoSize = true;
			radioButtonOperated.Location = new Point(149, 19);
			radioButtonOperated.Name = "radioButtonOperated";
			radioButtonOperated.Size = new Size(69, 17);
			radioButtonOperated.TabIndex = 3;
			radioButtonOperated.TabStop = true;
			radioButtonOperated.Text = "gesteuert";
			radioButtonOperated.TranslationKey = null;
			radioButtonOperated.UseVisualStyleBackColor = true;
			// 
			// radioButtonControlled
			// 
			radioButtonControlled.AutoCheck = false;
			radioButtonControlled.AutoSize = true;
			radioButtonControlled.Location = new Point(6, 19);
			radioButtonControlled.Name = "radioButtonControlled";
			radioButtonControlled.Size = new Size(63, 17);
			radioButtonControlled.TabIndex = 2;
			radioButtonControlled.TabStop = true;
			radioButtonControlled.Text = "geregelt";
			radioButtonControlled.TranslationKey = null;
			radioButtonControlled.UseVisualStyleBackColor = true;
			// 
			// MotorOperationPage
			// 
			Controls.Add(groupBoxMotorOperation);
			Controls.Add(groupBoxMotorCurrent);
			Controls.Add(editabilityUserControl);
			Controls.Add(groupBoxMessages);
			HelpInfo.Bookmark = "";
			HelpInfo.HelpFile = null;
			Name = "MotorOperationPage";
			Size = new Size(1500, 599);
			Controls.SetChildIndex(groupBoxMessages, 0);
			Controls.SetChildIndex(editabilityUserControl, 0);
			Controls.SetChildIndex(groupBoxMotorCurrent, 0);
			Controls.SetChildIndex(groupBoxMotorOperation, 0);
			groupBoxMotorCurrent.ResumeLayout(false);
			groupBoxMessages.ResumeLayout(false);
			groupBoxMotorOperation.ResumeLayout(false);
			groupBoxMotorOperation.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
