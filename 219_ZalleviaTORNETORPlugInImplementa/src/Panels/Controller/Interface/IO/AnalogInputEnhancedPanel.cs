/*
 * Shows and edits the scaling and adjustment parameters of the drive's first analog input.
 * InitializeComponent builds two group boxes of value panels and a calibration button. The Setup
 * overrides then give each panel a parameter variable under AnalogInput0, a unit type, a
 * translation key and a help bookmark. InitSP subscribes to control interface changes and
 * CleanupSP unsubscribes, so the position setpoint panel follows the selected control interface
 * while the page is live. The CommunicationAdapter wraps the panels as synchronisation units for
 * the AnalogInput0 upload and download pages.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Page;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	public class AnalogInputEnhancedPanel : CmmpAsMainPage
	{
        #region Controls
        private Zallevia.EditorSDK.Forms.GroupBox               groupBoxScale;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelSetPointTorque;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelOffset;
        private Zallevia.EditorSDK.Forms.Button                 buttonAutomaticOffsetCalibration;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelConstantFilterTime;
        private Zallevia.EditorSDK.Forms.GroupBox               groupBoxAdjustment;
        private Zallevia.EditorSDK.Forms.Label                  labelDescription;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelSafeZero;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelSetpointVelocity;
        private Zallevia.EditorSDK.Forms.ValuePanel             valuePanelSetpointPosition;
        #endregion Controls

        /// <summary>
        /// Owns the two group boxes, which are constructed with it. Dispose releases it together
        /// with them.
        /// </summary>
        private System.ComponentModel.IContainer components;

		#region Constructor
		public AnalogInputEnhancedPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion Constructor

		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required by the Windows.Forms Designer.
		/// It can be modified using the Windows.Forms Designer.  
		/// Do not modify it using the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxScale = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelSetpointPosition = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelSetPointTorque = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSetpointVelocity = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelConstantFilterTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonAutomaticOffsetCalibration = new Zallevia.EditorSDK.Forms.Button();
            this.groupBoxAdjustment = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelSafeZero = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxScale.SuspendLayout();
            this.groupBoxAdjustment.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxScale
            // 
            this.groupBoxScale.ComponentsEnabled = true;
            this.groupBoxScale.Controls.Add(this.valuePanelSetpointPosition);
            this.groupBoxScale.Controls.Add(this.labelDescription);
            this.groupBoxScale.Controls.Add(this.valuePanelSetPointTorque);
            this.groupBoxScale.Controls.Add(this.valuePanelSetpointVelocity);
            this.groupBoxScale.Location = new System.Drawing.Point(8, 8);
            this.groupBoxScale.Name = "groupBoxScale";
            this.groupBoxScale.Size = new System.Drawing.Size(360, 128);
            this.groupBoxScale.TabIndex = 0;
            this.groupBoxScale.TabStop = false;
            this.groupBoxScale.Text = "groupBoxScale";
            // 
            // valuePanelSetpointPosition
            // 
            this.valuePanelSetpointPosition.Command = null;
            this.valuePanelSetpointPosition.LabelText = "valuePanelSetpointPosition";
            this.valuePanelSetpointPosition.LabelWidth = 164;
            this.valuePanelSetpointPosition.LinkedVar = null;
            this.valuePanelSetpointPosition.Location = new System.Drawing.Point(8, 96);
            this.valuePanelSetpointPosition.MaxValue = 0;
            this.valuePanelSetpointPosition.MinValue = 0;
            this.valuePanelSetpointPosition.Name = "valuePanelSetpointPosition";
            this.valuePanelSetpointPosition.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSetpointPosition.TabIndex = 6;
            this.valuePanelSetpointPosition.UnitWidth = 56;
            this.valuePanelSetpointPosition.ValueMaxLength = 30;
            this.valuePanelSetpointPosition.ValueText = "";
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(8, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(344, 24);
            this.labelDescription.TabIndex = 5;
            this.labelDescription.Text = "labelDescription";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDescription.TextVarLink = null;
            // 
            // valuePanelSetPointTorque
            // 
            this.valuePanelSetPointTorque.Command = null;
            this.valuePanelSetPointTorque.DisplayFormat.FormatString = "CD2";
            this.valuePanelSetPointTorque.LabelText = "valuePanelSetPointTorque";
            this.valuePanelSetPointTorque.LabelWidth = 164;
            this.valuePanelSetPointTorque.LinkedVar = null;
            this.valuePanelSetPointTorque.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSetPointTorque.MaxValue = 0;
            this.valuePanelSetPointTorque.MinValue = 0;
            this.valuePanelSetPointTorque.Name = "valuePanelSetPointTorque";
            this.valuePanelSetPointTorque.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSetPointTorque.TabIndex = 0;
            this.valuePanelSetPointTorque.UnitWidth = 56;
            this.valuePanelSetPointTorque.ValueMaxLength = 30;
            this.valuePanelSetPointTorque.ValueText = "";
            // 
            // valuePanelSetpointVelocity
            // 
            this.valuePanelSetpointVelocity.Command = null;
            this.valuePanelSetpointVelocity.LabelText = "valuePanelSetpointVelocity";
            this.valuePanelSetpointVelocity.LabelWidth = 164;
            this.valuePanelSetpointVelocity.LinkedVar = null;
            this.valuePanelSetpointVelocity.Location = new System.Drawing.Point(8, 72);
            this.valuePanelSetpointVelocity.MaxValue = 0;
            this.valuePanelSetpointVelocity.MinValue = 0;
            this.valuePanelSetpointVelocity.Name = "valuePanelSetpointVelocity";
            this.valuePanelSetpointVelocity.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSetpointVelocity.TabIndex = 1;
            this.valuePanelSetpointVelocity.UnitWidth = 56;
            this.valuePanelSetpointVelocity.ValueMaxLength = 30;
            this.valuePanelSetpointVelocity.ValueText = "";
            // 
            // valuePanelConstantFilterTime
            // 
            this.valuePanelConstantFilterTime.Command = null;
            this.valuePanelConstantFilterTime.DisplayFormat.FormatString = "CD2";
            this.valuePanelConstantFilterTime.LabelText = "valuePanelConstantFilterTime";
            this.valuePanelConstantFilterTime.LabelWidth = 164;
            this.valuePanelConstantFilterTime.LinkedVar = null;
            this.valuePanelConstantFilterTime.Location = new System.Drawing.Point(8, 24);
            this.valuePanelConstantFilterTime.MaxValue = 0;
            this.valuePanelConstantFilterTime.MinValue = 0;
            this.valuePanelConstantFilterTime.Name = "valuePanelConstantFilterTime";
            this.valuePanelConstantFilterTime.Size = new System.Drawing.Size(284, 24);
            this.valuePanelConstantFilterTime.TabIndex = 3;
            this.valuePanelConstantFilterTime.UnitWidth = 56;
            this.valuePanelConstantFilterTime.ValueMaxLength = 30;
            this.valuePanelConstantFilterTime.ValueText = "";
            // 
            // valuePanelOffset
            // 
            this.valuePanelOffset.Command = null;
            this.valuePanelOffset.DisplayFormat.FormatString = "CD3";
            this.valuePanelOffset.LabelText = "valuePanelOffset";
            this.valuePanelOffset.LabelWidth = 164;
            this.valuePanelOffset.LinkedVar = null;
            this.valuePanelOffset.Location = new System.Drawing.Point(8, 72);
            this.valuePanelOffset.MaxValue = 0;
            this.valuePanelOffset.MinValue = 0;
            this.valuePanelOffset.Name = "valuePanelOffset";
            this.valuePanelOffset.Size = new System.Drawing.Size(284, 24);
            this.valuePanelOffset.TabIndex = 1;
            this.valuePanelOffset.UnitWidth = 56;
            this.valuePanelOffset.ValueMaxLength = 30;
            this.valuePanelOffset.ValueText = "";
            // 
            // buttonAutomaticOffsetCalibration
            // 
            this.buttonAutomaticOffsetCalibration.Command = null;
            this.buttonAutomaticOffsetCalibration.Location = new System.Drawing.Point(8, 104);
            this.buttonAutomaticOffsetCalibration.MouseDownCommand = null;
            this.buttonAutomaticOffsetCalibration.MouseUpCommand = null;
            this.buttonAutomaticOffsetCalibration.Name = "buttonAutomaticOffsetCalibration";
            this.buttonAutomaticOffsetCalibration.Size = new System.Drawing.Size(200, 23);
            this.buttonAutomaticOffsetCalibration.TabIndex = 2;
            this.buttonAutomaticOffsetCalibration.Text = "buttonAutomaticOffsetCalibration";
            // 
            // groupBoxAdjustment
            // 
            this.groupBoxAdjustment.ComponentsEnabled = true;
            this.groupBoxAdjustment.Controls.Add(this.valuePanelOffset);
            this.groupBoxAdjustment.Controls.Add(this.buttonAutomaticOffsetCalibration);
            this.groupBoxAdjustment.Controls.Add(this.valuePanelSafeZero);
            this.groupBoxAdjustment.Controls.Add(this.valuePanelConstantFilterTime);
            this.groupBoxAdjustment.Location = new System.Drawing.Point(8, 144);
            this.groupBoxAdjustment.Name = "groupBoxAdjustment";
            this.groupBoxAdjustment.Size = new System.Drawing.Size(360, 136);
            this.groupBoxAdjustment.TabIndex = 1;
            this.groupBoxAdjustment.TabStop = false;
            this.groupBoxAdjustment.Text = "groupBoxAdjustment";
            // 
            // valuePanelSafeZero
            // 
            this.valuePanelSafeZero.Command = null;
            this.valuePanelSafeZero.DisplayFormat.FormatString = "CD2";
            this.valuePanelSafeZero.LabelText = "valuePanelSafeZero";
            this.valuePanelSafeZero.LabelWidth = 164;
            this.valuePanelSafeZero.LinkedVar = null;
            this.valuePanelSafeZero.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSafeZero.MaxValue = 0;
            this.valuePanelSafeZero.MinValue = 0;
            this.valuePanelSafeZero.Name = "valuePanelSafeZero";
            this.valuePanelSafeZero.Size = new System.Drawing.Size(284, 24);
            this.valuePanelSafeZero.TabIndex = 0;
            this.valuePanelSafeZero.UnitWidth = 56;
            this.valuePanelSafeZero.ValueMaxLength = 30;
            this.valuePanelSafeZero.ValueText = "";
            // 
            // AnalogInputEnhancedPanel
            // 
            this.Controls.Add(this.groupBoxAdjustment);
            this.Controls.Add(this.groupBoxScale);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AnalogInputEnhancedPanel";
            this.Size = new System.Drawing.Size(966, 603);
            this.groupBoxScale.ResumeLayout(false);
            this.groupBoxAdjustment.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows Forms Designer generated code

		#region Methods

		protected override void InitSP()
		{    
			base.InitSP();

            // Params is cast to IDrivesVarsT to reach the device status. The button's enabled
            // state is linked by full name to the Online status variable rather than set once
            // here.
            buttonAutomaticOffsetCalibration.EnabledVar = ((IDrivesVarsT)Params).Drives.Device.Status.Online.FullName;

            // The handler is attached before UpdateControls runs. This lets later control
            // interface changes reach the page as well as setting the first state.
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged += new EventHandler(ControlInterface_ValueChanged);
            // Sets the position panel's state at once, instead of leaving it at its designer
            // default until the first change event.
            UpdateControls();
		}

		protected override void CleanupSP()
		{
            // A fresh delegate removes the earlier one because delegates with the same target and
            // method compare equal. Without this the event would keep the page alive and keep
            // updating it after cleanup.
            Params.CmmpAs.ApplicationData.Operation.ControlInterface.ValueChanged -= new EventHandler(ControlInterface_ValueChanged);
            base.CleanupSP();
		}

		protected override void SetupDataBinding()
		{
            // All six panels bind to variables of AnalogInput0 through their full names as
            // strings. Another input would need every path changed here and in the adapter.
            valuePanelSetPointTorque.ValueVar        = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.SetPointTorque.FullName;
            valuePanelOffset.ValueVar                = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.Offset.FullName;
            valuePanelConstantFilterTime.ValueVar    = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.ConstantFilterTime.FullName;
            valuePanelSafeZero.ValueVar              = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.SafeZero.FullName;
            valuePanelSetpointVelocity.ValueVar      = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.SetpointVelocity.FullName;
            valuePanelSetpointPosition.ValueVar      = Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.SetpointPosition.FullName;
		}

		protected override void SetupUnitTypes()
		{
            valuePanelSetPointTorque.UnitType        = "Torque";
            valuePanelOffset.UnitType                = "Voltage";
            valuePanelConstantFilterTime.UnitType    = "TimeMilliSeconds";
            valuePanelSafeZero.UnitType              = "Voltage";
            valuePanelSetpointVelocity.UnitType      = "Velocity";
            valuePanelSetpointPosition.UnitType      = "Position";

            // The calibration command is attached here alongside the unit types. The designer left
            // the button's Command null.
            buttonAutomaticOffsetCalibration.Command = Commands.CalibrateOffsetAnalogInput0;
		}

		protected override void SetupTranslations()
		{
            groupBoxScale.TranslationKey             = Translations.IOConfigurationAnalogInputsScale.ID;
            valuePanelSetPointTorque.LabelTranslationKey = Translations.IOConfigurationAnalogInputsSetpointTorque.ID;
            valuePanelOffset.LabelTranslationKey         = Translations.IOConfigurationAnalogInputsOffset.ID;
            buttonAutomaticOffsetCalibration.TranslationKey = Translations.IOConfigurationAnalogInputsAutomaticOffsetCalibrationButton.ID;
            valuePanelConstantFilterTime.LabelTranslationKey = Translations.IOConfigurationAnalogInputsConstantFilterTime.ID;
            groupBoxAdjustment.TranslationKey        = Translations.IOConfigurationAnalogInputsAdjustment.ID;
            labelDescription.TranslationKey          = Translations.IOConfigurationAnalogInputsDescriptionLabel.ID;
            valuePanelSafeZero.LabelTranslationKey   = Translations.IOConfigurationAnalogInputsSafeZero.ID;
            valuePanelSetpointVelocity.LabelTranslationKey = Translations.IOConfigurationAnalogInputsSetpointVelocity.ID;
            valuePanelSetpointPosition.LabelTranslationKey = Translations.IOConfigurationAnalogInputsSetpointPosition.ID;
		}

		protected override void SetupHelp()
		{
			// The help file name comes from the runtime type's name, so a subclass would point to
			// its own help file.
			HelpInfo.HelpFile = GetType().Name;
			// Bookmarks copy the translation keys, so this must run after SetupTranslations.
			// Otherwise each bookmark would take the key held before that call.
			valuePanelSetPointTorque.HelpInfo.Bookmark      = valuePanelSetPointTorque.LabelTranslationKey;
            valuePanelOffset.HelpInfo.Bookmark              = valuePanelOffset.LabelTranslationKey;
            buttonAutomaticOffsetCalibration.HelpInfo.Bookmark = buttonAutomaticOffsetCalibration.TranslationKey;
            valuePanelConstantFilterTime.HelpInfo.Bookmark  = valuePanelConstantFilterTime.LabelTranslationKey;
            valuePanelSafeZero.HelpInfo.Bookmark            = valuePanelSafeZero.LabelTranslationKey;
            valuePanelSetpointVelocity.HelpInfo.Bookmark    = valuePanelSetpointVelocity.LabelTranslationKey;
            valuePanelSetpointPosition.HelpInfo.Bookmark    = valuePanelSetpointPosition.LabelTranslationKey;
		}

        /// <summary>
        /// Builds a new adapter and a new set of units on every get. Callers that hold one do not
        /// see later calls.
        /// </summary>
        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            get
            {
                ArrayList synchronisationUnits = new ArrayList();
                // Only the torque panel uses SynchronisationUnitReadOnly; the other five use
                // SynchronisationUnit.
                synchronisationUnits.Add(new SynchronisationUnitReadOnly(valuePanelSetPointTorque));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelSetpointVelocity));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelOffset));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelConstantFilterTime));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelSafeZero));
                synchronisationUnits.Add(new SynchronisationUnit(valuePanelSetpointPosition));

                // ToArray(typeof(SynchronisationUnit)) throws InvalidCastException unless every
                // element, the read-only unit included, is assignable to SynchronisationUnit.
                return new CommunicationAdapter(Translations.TreeViewAnalogInputs.ID,
                    new string[] { "UploadPageAnalogInputsAnalogInput0" },
                    new string[] { "DownloadPageAnalogInputsAnalogInput0" },
                    (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        public override bool IsValid()
        {
            // The page counts as valid only when the AnalogInput0 variable group as a whole
            // reports Valid. No single panel value is checked here.
            return Params.CmmpAs.Controller.IOConfiguration.AnalogInputs.AnalogInput0.GetVar().Valid;
        }
        #endregion Methods

        #region Cleanup
        /// <summary>
        /// Frees the designer container only on an explicit dispose, then leaves the rest to the
        /// base page.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        #endregion Cleanup

        #region Methods
        private void ControlInterface_ValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateControls()
        {
            // When the control interface value equals AnalogInput, the comparison is true and the
            // position setpoint panel is deactivated. Any other interface gives false and
            // reactivates it.
            valuePanelSetpointPosition.Deactivated = CMMPASVarsT.ApplicationDataControlInterfaceEnum.AnalogInput == Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;
        }
        #endregion Methods
    }
}
