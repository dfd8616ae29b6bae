/*
 * An editor page for one drive axis where the user picks the speed and torque setpoint sources and
 * sets up an optional speed setpoint ramp with positive and negative acceleration and
 * deceleration. InitSP binds the controls to parameter variables and subscribes to their change
 * events, and CleanupSP must later remove them. The event handlers share one small set of update
 * routines, which decide which controls are active, editable or read-only and copy ramp values
 * that are linked to each other. The CommunicationAdapter property chooses what is uploaded or
 * downloaded from the operation modes in use. IsValid checks only the variables that those modes
 * and the ramp state make relevant.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Trace;
using Tornetor = Zallevia.TORNETOR.PlugInBase.Drives;
using ZalleviaCommon = Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
using UnitTypeManager = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
    public class SetpointPanel : AxisPage
    {
        #region Members
        
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxEnable;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelRampConnections;
        /// <summary>
        /// Enum-bound value panel for the speed setpoint source; UpdateAnalogInputControls
        /// deactivates it whenever profile velocity mode is not used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel comboPanelSpeedSetpointFunction;
        /// <summary>
        /// Enum-bound value panel for the torque setpoint source; it is deactivated whenever
        /// profile torque mode is not used.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel comboPanelTorqueSetpointFunction;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSpeedControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSpeedSetpointRamp;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTorqueControl;
        private Zallevia.EditorSDK.Forms.Label labelAcceleration;
        private Zallevia.EditorSDK.Forms.Label labelDeceleration;
        private Zallevia.EditorSDK.Forms.Label labelMovementNegative;
        private Zallevia.EditorSDK.Forms.Label labelMovementPositive;
        private Zallevia.EditorSDK.Forms.IndexedPictureBox pictureBox;
        /// <summary>
        /// Bound to NegativeAcceleration in InitSP; the "1" controls hold accelerations.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox textBoxMovementNegative1;
        private Zallevia.EditorSDK.Forms.TextBox textBoxMovementPositive1;
        /// <summary>
        /// Bound to NegativeDeceleration in InitSP; the "2" controls hold decelerations.
        /// </summary>
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMovementNegative2;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelMovementPositive2;
	
        #endregion Members
        
        #region Contructors (1)
        
        /// <summary>
        /// Builds the controls only: no base configuration, translation keys, help bookmarks or
        /// ramp image are set up.
        /// </summary>
        public SetpointPanel()
        {
            InitializeComponent();
        }
		
		/// <summary>
		/// InitializeComponent must run first because SetTranslationKeys and SetBookmarks
		/// dereference the control fields. SetBookmarks also reads the LabelTranslationKey and
		/// TranslationKey values that SetTranslationKeys assigns, so swapping those two calls would
		/// leave those bookmarks null.
		/// </summary>
		public SetpointPanel(AxisPageConfiguration configuration)
            : base(configuration)
		{
            // Initialization
            InitializeComponent();
			
			// Set texts
            SetTranslationKeys();

            // Set bookmarks
            SetBookmarks();

			// Load graphics
			pictureBox.Image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.Interface.Ramps.bmp"));
		}

        #endregion Contructors

        #region Properties (1)
        
        /// <summary>
        /// A new adapter is built on every read, so it always reflects the current mode flags.
        /// Units are added in a fixed order: the speed setpoint if velocity mode is used, then the
        /// torque setpoint if torque mode is used, then the ramp. With only torque mode used, the
        /// array holds two units: torque and ramp.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
          get
          {
            bool torqueModeEnabled = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            bool velocityModeEnabled = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;

            // ToArray(typeof(SynchronisationUnit)) at the end throws InvalidCastException for any
            // element not assignable to SynchronisationUnit, so everything added here must derive
            // from it.
            ArrayList syncUnits = new ArrayList();

            if (velocityModeEnabled)
            {
              syncUnits.Add(new SynchronisationUnit(this.comboPanelSpeedSetpointFunction));
            }

            if (torqueModeEnabled)
            {
              syncUnits.Add(new SynchronisationUnit(this.comboPanelTorqueSetpointFunction));
            }

            // The ramp unit is added unconditionally, even when the ramp is disabled or velocity
            // mode is off.
            syncUnits.Add(new SyncUnitSetpointRamp(ServiceProvider));

            // Return communication adapter.
            return new AxisCommunicationAdapter(
              AxisIndex,
              Translations.TreeViewInterface.ID,
              new string[] { CommunicationMethodsManager.GetMethodUploadPageInterfaceSetpointSelection(AxisIndex) },
              new string[] { CommunicationMethodsManager.GetMethodDownloadPageInterfaceSetpointSelection(AxisIndex) },
              (SynchronisationUnit[])syncUnits.ToArray(typeof(SynchronisationUnit)));
          }
        }
        #endregion Properties

        #region Methods (17)

        /// <summary>
        /// Combines the Valid flags of only the variables relevant to the current configuration.
        /// Example: velocity off, torque on, ramp off gives true &amp;&amp; TorqueSetpoint.Valid.
        /// With no mode used and the ramp off, the result is true.
        /// </summary>
        public override bool IsValid()
        {
          //Check valid flag of variables to be correct for this page
          bool velocityModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
          bool torqueModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
          bool rampEnabled = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value;

          bool valuesValid = true;

          if (velocityModeUsed)
          {
            // A plain assignment is enough here because valuesValid is still true at this point.
            valuesValid = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Valid;
          }

          if (torqueModeUsed)
          {
            valuesValid = valuesValid && Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Valid;
          }

          // The ramp checks depend only on RampEnabled and not on velocity mode. UpdateRampEnabled
          // forces RampEnabled to false when velocity mode is off, but it does so only while the
          // page is initialized.
          if (rampEnabled)
          {
            valuesValid = valuesValid && Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.Valid;
            valuesValid = valuesValid && Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.Valid;
            valuesValid = valuesValid && Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.Valid;
            valuesValid = valuesValid && Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.Valid;
          }

          return valuesValid;
        }

        /// <summary>
        /// Order matters: the base implementation first, then the variable links and unit types,
        /// then the subscriptions, then an initial UI refresh. Because the handlers are already
        /// attached when the refresh runs, any variable writes it makes (forcing RampEnabled off,
        /// copying linked ramp values) can re-enter the handlers.
        /// </summary>
        protected override void InitSP()
		{
			//Call base class implementation!
			base.InitSP();

			// Link controls to variables
			comboPanelSpeedSetpointFunction.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint;
			comboPanelTorqueSetpointFunction.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint;
			// The "2" value panels are bound to the decelerations and the "1" text boxes below to
			// the accelerations.
			valuePanelMovementPositive2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration;
			valuePanelMovementNegative2.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration;
			comboPanelRampConnections.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections;
			checkBoxEnable.CheckedVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled;
			textBoxMovementPositive1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration;
			textBoxMovementNegative1.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration;

            // All four ramp controls use the same acceleration unit type for this axis, so
            // deceleration values are shown in acceleration units.
            valuePanelMovementPositive2.UnitType = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
            valuePanelMovementNegative2.UnitType = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
            textBoxMovementPositive1.UnitType = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetAccelerationUnitType(AxisIndex);
            textBoxMovementNegative1.UnitType = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.UnitTypeManager.GetAccelerationUnitType(AxisIndex); 

			// Add event handlers
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += new EventHandler(ProfileTorqueModeUsedValueChanged);
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += new EventHandler(ProfileVelocityModeUsedValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.ValueChanged += new EventHandler(RampEnabledValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections.ValueChanged += new EventHandler(RampConnectionsValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.ValueChanged += new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.ValueChanged += new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.ValueChanged += new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.ValueChanged += new EventHandler(RampValueChanged);
			// Only the speed setpoint source has a handler, because it decides whether the ramp
			// checkbox is usable; torque setpoint changes need no UI reaction.
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.ValueChanged += new EventHandler(SpeedSetpointValueChanged);
			
			// Update user interface
            UpdateAnalogInputControls();
            // UpdateRampConnections also runs UpdateRampValues, so linked negative values are
            // brought in line with the positive ones as soon as the page opens.
            UpdateRampConnections();
            UpdateRampEnabled();
		}

		/// <summary>
		/// Detaches exactly the nine handlers that InitSP attached, then calls the base, mirroring
		/// InitSP in reverse. Removing with a new EventHandler works because delegates compare
		/// equal by target and method. Any handler added to InitSP must also be removed here, or
		/// the variables keep this page alive and keep updating it.
		/// </summary>
		protected override void CleanupSP()
		{
			// Remove event handlers
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= new EventHandler(ProfileTorqueModeUsedValueChanged);
			Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= new EventHandler(ProfileVelocityModeUsedValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.ValueChanged -= new EventHandler(RampEnabledValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections.ValueChanged -= new EventHandler(RampConnectionsValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.ValueChanged -= new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.ValueChanged -= new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.ValueChanged -= new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.ValueChanged -= new EventHandler(RampValueChanged);
			Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.ValueChanged -= new EventHandler(SpeedSetpointValueChanged);

			// Call base class implementation!
			base.CleanupSP();
		}

		// This method maps translation keys to control properties.
		protected void SetTranslationKeys()
		{
            // Control labels and captions
            comboPanelSpeedSetpointFunction.LabelTranslationKey = Translations.InterfaceSetpointSelectionSpeedSetpoint.ID;
            comboPanelTorqueSetpointFunction.LabelTranslationKey = Translations.InterfaceSetpointSelectionTorqueSetpoint.ID;
            comboPanelRampConnections.LabelTranslationKey = Translations.InterfaceSetpointSelectionRampConnections.ID;
            groupBoxSpeedControl.TranslationKey = Translations.InterfaceSetpointSelectionGroupVelocity.ID;
            groupBoxSpeedSetpointRamp.TranslationKey = Translations.InterfaceSetpointSelectionGroupRamps.ID;
            labelAcceleration.TranslationKey = Translations.InterfaceSetpointSelectionMovementAcceleration.ID;
            labelDeceleration.TranslationKey = Translations.InterfaceSetpointSelectionMovementDeceleration.ID;
            checkBoxEnable.TranslationKey = Translations.InterfaceSetpointSelectionEnableRamp.ID;
            labelMovementPositive.TranslationKey = Translations.InterfaceSetpointSelectionMovementPositive.ID;
            labelMovementNegative.TranslationKey = Translations.InterfaceSetpointSelectionMovementNegative.ID;
            // The torque group caption uses the application data key for the torque mode rather
            // than a setpoint selection key.
            groupBoxTorqueControl.TranslationKey = Translations.ApplicationDataProfileForceTorqueMode.ID;
		}

        // This method set the bookmark for each control on the help info.
        // It is possible that the bookmarks are not unique.
        protected void SetBookmarks()
        {
            // Selecting the help file of this user control
            HelpInfo.HelpFile = this.GetType().Name;

            // Selecting a specific help topic 
            comboPanelSpeedSetpointFunction.HelpInfo.Bookmark = comboPanelSpeedSetpointFunction.LabelTranslationKey;
            comboPanelTorqueSetpointFunction.HelpInfo.Bookmark = comboPanelTorqueSetpointFunction.LabelTranslationKey;
            // The ramp value controls have no label translation key, so they receive fixed literal
            // bookmarks instead.
            valuePanelMovementPositive2.HelpInfo.Bookmark = "MovementPositive2";
            valuePanelMovementNegative2.HelpInfo.Bookmark = "MovementNegative2";
            comboPanelRampConnections.HelpInfo.Bookmark = comboPanelRampConnections.LabelTranslationKey;
            // Depends on SetTranslationKeys having already run; otherwise the bookmark would be
            // the null TranslationKey.
            checkBoxEnable.HelpInfo.Bookmark = checkBoxEnable.TranslationKey;
            textBoxMovementPositive1.HelpInfo.Bookmark = "MovementPositive1";
            textBoxMovementNegative1.HelpInfo.Bookmark = "MovementNegative1";
        }
        
		private void RampConnectionsValueChanged(object sender, EventArgs e)
		{
			UpdateRampConnections();
		}

		/// <summary>
		/// Velocity mode affects both the setpoint panel's activation and whether the ramp may be
		/// enabled, so both updates are needed.
		/// </summary>
		private void ProfileVelocityModeUsedValueChanged(object sender, EventArgs e)
		{
            UpdateAnalogInputControls();
            UpdateRampEnabled();
        }

		/// <summary>
		/// Fired by any of the four ramp values; it re-applies the ramp connection links so that
		/// linked values follow their source.
		/// </summary>
		private void RampValueChanged(object sender, EventArgs e)
		{
			UpdateRampValues();
		}

		/// <summary>
		/// Torque mode only changes the torque panel, but UpdateRampEnabled is refreshed as well.
		/// </summary>
		private void ProfileTorqueModeUsedValueChanged(object sender, EventArgs e)
		{
			UpdateAnalogInputControls();
			UpdateRampEnabled();
		}

		/// <summary>
		/// On a local toggle, in either direction, all four ramp values are reset to the axis's
		/// current default acceleration. Example: with a default of 1000, enabling the ramp sets
		/// all four values to 1000, whatever was entered before.
		/// </summary>
		private void RampEnabledValueChanged(object sender, EventArgs e)
		{
            // If changes are coming from the device, we should ignore it
            // since the ramp-values are uploaded anyway
            bool uploading = Params.Runtime.Device.State.Mode.Uploading.Value;
            bool syncing = Params.Runtime.Device.State.Mode.Syncing.Value;

            if (!(uploading || syncing))
            {
                double acceleration = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
                Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.Value = acceleration;
				Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.Value = acceleration;
				Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.Value = acceleration;
				Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.Value = acceleration;
            }
			// The ramp connections combo depends on RampEnabled, and the four value controls are
			// activated or deactivated by it, so both must be refreshed after any toggle.
			UpdateAnalogInputControls();
			UpdateRampConnections();
		}

		private void SpeedSetpointValueChanged(object sender, EventArgs e)
		{
			UpdateRampEnabled();
		}

		/// <summary>
		/// Does nothing while ServiceProvider is null, so the page only toggles controls once a
		/// service provider is available.
		/// </summary>
		private void UpdateAnalogInputControls()
		{
            if (ServiceProvider != null)
            {
                bool torqueMode = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
                bool velocityMode = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
                this.comboPanelSpeedSetpointFunction.Deactivated = !velocityMode;
                this.comboPanelTorqueSetpointFunction.Deactivated = !torqueMode;
                bool rampEnabled = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value;
                // The connections combo is active only when velocity mode is used and the ramp is
                // enabled. Example: velocity on with the ramp off deactivates it.
                this.comboPanelRampConnections.Deactivated = !velocityMode || !rampEnabled;
            }
		}

		/// <summary>
		/// The ramp checkbox is usable only in velocity mode with a CanOpen or AnalogIn speed
		/// setpoint. In every other case the ramp is switched off as well as greyed out.
		/// </summary>
		private void UpdateRampEnabled()
		{
			bool velocityMode = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
			var velocitySetpoint = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value;

            if (velocityMode && (velocitySetpoint == CMMXBaseVarsT.SetpointFunctionEnum.CanOpen || velocitySetpoint == CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn))
			{
				this.checkBoxEnable.Enabled = true;
			}
			else
			{
				// Writing RampEnabled here can raise RampEnabledValueChanged, which resets the
				// ramp values to the default unless the device is uploading or syncing.
				Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value = false;
				this.checkBoxEnable.Enabled = false;
			}
		}

		/// <summary>
		/// When the ramp is on, each connection mode makes read-only exactly the fields that
		/// UpdateRampValues overwrites. The positive acceleration text box is always writable
		/// because it is never a copy target. When the ramp is off, only Deactivated changes, and
		/// the Editable and ReadOnly states keep their last values.
		/// </summary>
		private void UpdateRampConnections()
		{
			// Check if the ramp panel is enabled
			if (Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value == true)
			{
				this.textBoxMovementPositive1.Deactivated = false;
				this.valuePanelMovementPositive2.Deactivated = false;
				this.textBoxMovementNegative1.Deactivated = false;
				this.valuePanelMovementNegative2.Deactivated = false;
				
                switch (Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections.Value)
				{
					case CMMXBaseVarsT.InterfaceRampConnectionsEnum.None:
						this.valuePanelMovementPositive2.Editable = true;
						this.textBoxMovementNegative1.ReadOnly = false;
						this.valuePanelMovementNegative2.Editable = true;
						break;
					
                    // Acceleration mode links negative acceleration to positive acceleration, so
                    // only textBoxMovementNegative1 is locked.
                    case CMMXBaseVarsT.InterfaceRampConnectionsEnum.Acceleration:
                        this.valuePanelMovementPositive2.Editable = true;
                        this.textBoxMovementNegative1.ReadOnly = true;
                        this.valuePanelMovementNegative2.Editable = true;
                        break;
					
                    case CMMXBaseVarsT.InterfaceRampConnectionsEnum.Deceleration:
						this.valuePanelMovementPositive2.Editable = true;
						this.textBoxMovementNegative1.ReadOnly = false;
						this.valuePanelMovementNegative2.Editable = false;
						break;
					
                    case CMMXBaseVarsT.InterfaceRampConnectionsEnum.AccelerationDeceleration:
                        this.valuePanelMovementPositive2.Editable = true;
                        this.textBoxMovementNegative1.ReadOnly = true;
                        this.valuePanelMovementNegative2.Editable = false;
                        break;
					
                    // All mode derives every value from the positive acceleration, so only
                    // textBoxMovementPositive1 remains writable.
                    case CMMXBaseVarsT.InterfaceRampConnectionsEnum.All:
                        this.valuePanelMovementPositive2.Editable = false;
                        this.textBoxMovementNegative1.ReadOnly = true;
                        this.valuePanelMovementNegative2.Editable = false;
                        break;
				}
			}
			else
			{
                this.textBoxMovementPositive1.Deactivated = true;
                this.valuePanelMovementPositive2.Deactivated = true;
                this.textBoxMovementNegative1.Deactivated = true;
                this.valuePanelMovementNegative2.Deactivated = true;
			}

			// Runs whether or not the ramp is enabled, so linked values stay consistent even while
			// the controls are deactivated.
			UpdateRampValues();
		}

		/// <summary>
		/// Copies positive values onto the linked fields according to the connection mode; None,
		/// and any value not listed, copies nothing. Both positive values are read before any
		/// write. Example: All with positive acceleration 500 sets the positive deceleration and
		/// both negative values to 500. Each write can raise RampValueChanged and re-enter this
		/// method, but the second pass writes the same values.
		/// </summary>
		private void UpdateRampValues()
		{
			var positiveAcceleration = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveAcceleration.Value;
			var positiveDeceleration = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.Value;
            var connections = Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampConnections.Value;
			switch (connections)
			{
				case CMMXBaseVarsT.InterfaceRampConnectionsEnum.Acceleration:
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.Value = positiveAcceleration;
					break;
				case CMMXBaseVarsT.InterfaceRampConnectionsEnum.Deceleration:
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.Value = positiveDeceleration;
					break;
				case CMMXBaseVarsT.InterfaceRampConnectionsEnum.AccelerationDeceleration:
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.Value = positiveAcceleration;
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.Value = positiveDeceleration;
					break;
				// In All mode the positive deceleration is itself overwritten, so the
				// positiveDeceleration local read above is not used.
				case CMMXBaseVarsT.InterfaceRampConnectionsEnum.All:
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.PositiveDeceleration.Value = positiveAcceleration;
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeAcceleration.Value = positiveAcceleration;
					Params.Cmmx.Axis.Controller.Interface.SetpointSelection.NegativeDeceleration.Value = positiveAcceleration;
					break;
			}
		}
		#endregion Methods

        #region Dispose Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when disposing is true; the container
            // disposes the components that were created with it.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Methods

        #region Windows Forms Designer generated code
			
		/// <summary>
		/// Only pictureBox and the three group boxes are passed the components container, so only
		/// they are reached by the container dispose in Dispose. Both setpoint panels use Location
		/// (8, 24), which does not clash because each sits in its own group box. Layout is
		/// suspended while the controls are configured and added, then resumed without forcing an
		/// immediate layout.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.comboPanelSpeedSetpointFunction = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.comboPanelTorqueSetpointFunction = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.pictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
			this.comboPanelRampConnections = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.valuePanelMovementPositive2 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelMovementNegative2 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.groupBoxSpeedControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxTorqueControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.groupBoxSpeedSetpointRamp = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.textBoxMovementNegative1 = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelMovementNegative = new Zallevia.EditorSDK.Forms.Label();
			this.labelMovementPositive = new Zallevia.EditorSDK.Forms.Label();
			this.checkBoxEnable = new Zallevia.EditorSDK.Forms.CheckBox();
			this.labelAcceleration = new Zallevia.EditorSDK.Forms.Label();
			this.labelDeceleration = new Zallevia.EditorSDK.Forms.Label();
			this.textBoxMovementPositive1 = new Zallevia.EditorSDK.Forms.TextBox();
			this.groupBoxSpeedControl.SuspendLayout();
			this.groupBoxTorqueControl.SuspendLayout();
			this.groupBoxSpeedSetpointRamp.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPanelSpeedSetpointFunction
			// 
			this.comboPanelSpeedSetpointFunction.Command = null;
			this.comboPanelSpeedSetpointFunction.Editable = false;
			this.comboPanelSpeedSetpointFunction.EnumBinding = true;
			this.comboPanelSpeedSetpointFunction.LabelText = "comboPanelSpeedSetpointFunction";
			this.comboPanelSpeedSetpointFunction.LabelWidth = 144;
			this.comboPanelSpeedSetpointFunction.LinkedVar = null;
			this.comboPanelSpeedSetpointFunction.Location = new System.Drawing.Point(8, 24);
			this.comboPanelSpeedSetpointFunction.MaxValue = 0;
			this.comboPanelSpeedSetpointFunction.MinValue = 0;
			this.comboPanelSpeedSetpointFunction.Name = "comboPanelSpeedSetpointFunction";
			this.comboPanelSpeedSetpointFunction.ShowUnit = false;
			this.comboPanelSpeedSetpointFunction.Size = new System.Drawing.Size(384, 24);
			this.comboPanelSpeedSetpointFunction.TabIndex = 0;
			this.comboPanelSpeedSetpointFunction.TabStop = false;
			this.comboPanelSpeedSetpointFunction.UnitWidth = 40;
			this.comboPanelSpeedSetpointFunction.ValueText = "";
			this.comboPanelSpeedSetpointFunction.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// comboPanelTorqueSetpointFunction
			// 
			this.comboPanelTorqueSetpointFunction.Command = null;
			this.comboPanelTorqueSetpointFunction.Editable = false;
			this.comboPanelTorqueSetpointFunction.EnumBinding = true;
			this.comboPanelTorqueSetpointFunction.LabelText = "comboPanelTorqueSetpointFunction";
			this.comboPanelTorqueSetpointFunction.LabelWidth = 144;
			this.comboPanelTorqueSetpointFunction.LinkedVar = null;
			this.comboPanelTorqueSetpointFunction.Location = new System.Drawing.Point(8, 24);
			this.comboPanelTorqueSetpointFunction.MaxValue = 0;
			this.comboPanelTorqueSetpointFunction.MinValue = 0;
			this.comboPanelTorqueSetpointFunction.Name = "comboPanelTorqueSetpointFunction";
			this.comboPanelTorqueSetpointFunction.ShowUnit = false;
			this.comboPanelTorqueSetpointFunction.Size = new System.Drawing.Size(384, 24);
			this.comboPanelTorqueSetpointFunction.TabIndex = 0;
			this.comboPanelTorqueSetpointFunction.TabStop = false;
			this.comboPanelTorqueSetpointFunction.UnitWidth = 40;
			this.comboPanelTorqueSetpointFunction.ValueText = "";
			this.comboPanelTorqueSetpointFunction.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox.Location = new System.Drawing.Point(432, 144);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(192, 155);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 24;
			this.pictureBox.TabStop = false;
			// 
			// comboPanelRampConnections
			// 
			this.comboPanelRampConnections.ComboBoxFilter = null;
			this.comboPanelRampConnections.Command = null;
			this.comboPanelRampConnections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelRampConnections.LabelText = "comboPanelRampConnections";
			this.comboPanelRampConnections.LabelWidth = 144;
			this.comboPanelRampConnections.LinkedVar = null;
			this.comboPanelRampConnections.Location = new System.Drawing.Point(8, 48);
			this.comboPanelRampConnections.Name = "comboPanelRampConnections";
			this.comboPanelRampConnections.SelectedIndex = -1;
			this.comboPanelRampConnections.SelectedItem = null;
			this.comboPanelRampConnections.SelectedValue = null;
			this.comboPanelRampConnections.Size = new System.Drawing.Size(400, 24);
			this.comboPanelRampConnections.TabIndex = 1;
			// 
			// valuePanelMovementPositive2
			// 
			this.valuePanelMovementPositive2.Command = null;
			this.valuePanelMovementPositive2.LabelText = "valuePanelMovementPositive2";
			this.valuePanelMovementPositive2.LabelWidth = 0;
			this.valuePanelMovementPositive2.LinkedVar = null;
			this.valuePanelMovementPositive2.Location = new System.Drawing.Point(264, 104);
			this.valuePanelMovementPositive2.MaxValue = 0;
			this.valuePanelMovementPositive2.MinValue = 0;
			this.valuePanelMovementPositive2.Name = "valuePanelMovementPositive2";
			this.valuePanelMovementPositive2.Size = new System.Drawing.Size(136, 24);
			this.valuePanelMovementPositive2.TabIndex = 4;
			this.valuePanelMovementPositive2.UnitWidth = 56;
			this.valuePanelMovementPositive2.ValueText = "";
			// 
			// valuePanelMovementNegative2
			// 
			this.valuePanelMovementNegative2.Command = null;
			this.valuePanelMovementNegative2.LabelText = "valuePanelMovementNegative2";
			this.valuePanelMovementNegative2.LabelWidth = 0;
			this.valuePanelMovementNegative2.LinkedVar = null;
			this.valuePanelMovementNegative2.Location = new System.Drawing.Point(264, 128);
			this.valuePanelMovementNegative2.MaxValue = 0;
			this.valuePanelMovementNegative2.MinValue = 0;
			this.valuePanelMovementNegative2.Name = "valuePanelMovementNegative2";
			this.valuePanelMovementNegative2.Size = new System.Drawing.Size(136, 24);
			this.valuePanelMovementNegative2.TabIndex = 5;
			this.valuePanelMovementNegative2.UnitWidth = 56;
			this.valuePanelMovementNegative2.ValueText = "";
			// 
			// groupBoxSpeedControl
			// 
			this.groupBoxSpeedControl.ComponentsEnabled = true;
			this.groupBoxSpeedControl.Controls.Add(this.comboPanelSpeedSetpointFunction);
			this.groupBoxSpeedControl.Location = new System.Drawing.Point(8, 8);
			this.groupBoxSpeedControl.Name = "groupBoxSpeedControl";
			this.groupBoxSpeedControl.Size = new System.Drawing.Size(416, 56);
			this.groupBoxSpeedControl.TabIndex = 0;
			this.groupBoxSpeedControl.TabStop = false;
			this.groupBoxSpeedControl.Text = "groupBoxSpeedControl";
			this.groupBoxSpeedControl.TranslationKey = null;
			// 
			// groupBoxTorqueControl
			// 
			this.groupBoxTorqueControl.ComponentsEnabled = true;
			this.groupBoxTorqueControl.Controls.Add(this.comboPanelTorqueSetpointFunction);
			this.groupBoxTorqueControl.Location = new System.Drawing.Point(8, 72);
			this.groupBoxTorqueControl.Name = "groupBoxTorqueControl";
			this.groupBoxTorqueControl.Size = new System.Drawing.Size(416, 56);
			this.groupBoxTorqueControl.TabIndex = 1;
			this.groupBoxTorqueControl.TabStop = false;
			this.groupBoxTorqueControl.Text = "groupBoxTorqueControl";
			this.groupBoxTorqueControl.TranslationKey = null;
			// 
			// groupBoxSpeedSetpointRamp
			// 
			this.groupBoxSpeedSetpointRamp.ComponentsEnabled = true;
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.textBoxMovementNegative1);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.labelMovementNegative);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.labelMovementPositive);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.checkBoxEnable);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.comboPanelRampConnections);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.valuePanelMovementNegative2);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.valuePanelMovementPositive2);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.labelAcceleration);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.labelDeceleration);
			this.groupBoxSpeedSetpointRamp.Controls.Add(this.textBoxMovementPositive1);
			this.groupBoxSpeedSetpointRamp.Location = new System.Drawing.Point(8, 136);
			this.groupBoxSpeedSetpointRamp.Name = "groupBoxSpeedSetpointRamp";
			this.groupBoxSpeedSetpointRamp.Size = new System.Drawing.Size(416, 160);
			this.groupBoxSpeedSetpointRamp.TabIndex = 2;
			this.groupBoxSpeedSetpointRamp.TabStop = false;
			this.groupBoxSpeedSetpointRamp.Text = "groupBoxSpeedSetpointRamp";
			this.groupBoxSpeedSetpointRamp.TranslationKey = null;
			// 
			// textBoxMovementNegative1
			// 
			this.textBoxMovementNegative1.Location = new System.Drawing.Point(152, 128);
			this.textBoxMovementNegative1.Name = "textBoxMovementNegative1";
			this.textBoxMovementNegative1.Size = new System.Drawing.Size(80, 20);
			this.textBoxMovementNegative1.TabIndex = 3;
			this.textBoxMovementNegative1.Text = "";
			this.textBoxMovementNegative1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMovementNegative1.Translate = true;
			this.textBoxMovementNegative1.ValueVarLink = null;
			// 
			// labelMovementNegative
			// 
			this.labelMovementNegative.Location = new System.Drawing.Point(8, 128);
			this.labelMovementNegative.Name = "labelMovementNegative";
			this.labelMovementNegative.Size = new System.Drawing.Size(136, 24);
			this.labelMovementNegative.TabIndex = 35;
			this.labelMovementNegative.Text = "labelMovementNegative";
			this.labelMovementNegative.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMovementNegative.TextVarLink = null;
			// 
			// labelMovementPositive
			// 
			this.labelMovementPositive.Location = new System.Drawing.Point(8, 104);
			this.labelMovementPositive.Name = "labelMovementPositive";
			this.labelMovementPositive.Size = new System.Drawing.Size(136, 24);
			this.labelMovementPositive.TabIndex = 34;
			this.labelMovementPositive.Text = "labelMovementPositive";
			this.labelMovementPositive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelMovementPositive.TextVarLink = null;
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.CheckedVarLink = null;
			this.checkBoxEnable.Location = new System.Drawing.Point(8, 24);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(224, 24);
			this.checkBoxEnable.TabIndex = 0;
			this.checkBoxEnable.Text = "checkBoxEnable";
			// 
			// labelAcceleration
			// 
			this.labelAcceleration.Location = new System.Drawing.Point(152, 88);
			this.labelAcceleration.Name = "labelAcceleration";
			this.labelAcceleration.Size = new System.Drawing.Size(100, 16);
			this.labelAcceleration.TabIndex = 31;
			this.labelAcceleration.Text = "labelAcceleration";
			this.labelAcceleration.TextVarLink = null;
			// 
			// labelDeceleration
			// 
			this.labelDeceleration.Location = new System.Drawing.Point(264, 88);
			this.labelDeceleration.Name = "labelDeceleration";
			this.labelDeceleration.Size = new System.Drawing.Size(100, 16);
			this.labelDeceleration.TabIndex = 32;
			this.labelDeceleration.Text = "labelDeceleration";
			this.labelDeceleration.TextVarLink = null;
			// 
			// textBoxMovementPositive1
			// 
			this.textBoxMovementPositive1.Location = new System.Drawing.Point(152, 104);
			this.textBoxMovementPositive1.Name = "textBoxMovementPositive1";
			this.textBoxMovementPositive1.Size = new System.Drawing.Size(80, 20);
			this.textBoxMovementPositive1.TabIndex = 2;
			this.textBoxMovementPositive1.Text = "";
			this.textBoxMovementPositive1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxMovementPositive1.Translate = true;
			this.textBoxMovementPositive1.ValueVarLink = null;
			// 
			// SetpointPanel
			// 
			this.Controls.Add(this.groupBoxSpeedControl);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.groupBoxSpeedSetpointRamp);
			this.Controls.Add(this.groupBoxTorqueControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "SetpointPanel";
			this.Size = new System.Drawing.Size(967, 603);
			this.groupBoxSpeedControl.ResumeLayout(false);
			this.groupBoxTorqueControl.ResumeLayout(false);
			this.groupBoxSpeedSetpointRamp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	
        #endregion Windows Forms Designer generated code
    }
}
