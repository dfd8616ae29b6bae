/*
 * Shows a fixed set of live drive values inside a titled group box, on top of the undock behaviour
 * inherited from UndockableControl. The constructor only builds the designer layout. The value
 * rows are created later in InitSP, after the base class has given its tooltip provider the
 * ServiceProvider. Each of the thirteen rows is a ValuePanelStateListItem bound to one runtime
 * device data variable. A row is shown or hidden by its own enable variable and deactivated by the
 * drive's offline status. All rows go into a single StateListUserControl, which resizes with the
 * group box that fills this control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    /// <summary>
    /// Implements dynamic value display used on many output pages (like online monitoring page)
    /// </summary>
	public class DynamicDataControl : UndockableControl
	{
		#region Designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Receives every value row built in InitSP. It is anchored on all four sides, so it grows
        /// and shrinks with the group box.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl stateListUserControl;
        /// <summary>
        /// Titled frame around the list; InitSP gives it a translation key alongside its
        /// design-time Text of DynamicDataControl.
        /// </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxTitle;
        /// <summary>
        /// Separate from the base class's private docking label of the same name. This one sits
        /// inside the group box at (233, 3) and starts hidden.
        /// </summary>
        private Label labelDocking;
        /// <summary>
        /// Holds the undock and dock icons at indexes 0 and 1, under the same keys the base class
        /// loads into its own image list.
        /// </summary>
        private ImageList imageList;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DynamicDataControl()
		{
			// Only lays out the designer controls; no value rows exist until InitSP runs.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; with false, only the
			// base class cleanup runs.
			if( disposing )
			{
				// The container is created in InitializeComponent, so it is null only if that call
				// did not complete.
				if(components != null)
				{
					// Disposes everything registered with the container, which here includes the
					// group box and the image list.
					components.Dispose();
				}
			}
			// Always called, so the base class can free its own components and docking label
			// resources as well.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicDataControl));
            this.stateListUserControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.StateListUserControl();
            this.groupBoxTitle = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelDocking = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // stateListUserControl
            // 
            this.stateListUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stateListUserControl.Command = null;
            this.stateListUserControl.LinkedVar = null;
            this.stateListUserControl.Location = new System.Drawing.Point(8, 20);
            this.stateListUserControl.Name = "stateListUserControl";
            this.stateListUserControl.Size = new System.Drawing.Size(232, 196);
            this.stateListUserControl.TabIndex = 0;
            // 
            // groupBoxTitle
            // 
            this.groupBoxTitle.ComponentsEnabled = true;
            this.groupBoxTitle.Controls.Add(this.labelDocking);
            this.groupBoxTitle.Controls.Add(this.stateListUserControl);
            this.groupBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxTitle.Location = new System.Drawing.Point(0, 0);
            this.groupBoxTitle.Name = "groupBoxTitle";
            this.groupBoxTitle.Size = new System.Drawing.Size(248, 224);
            this.groupBoxTitle.TabIndex = 1;
            this.groupBoxTitle.TabStop = false;
            this.groupBoxTitle.Text = "DynamicDataControl";
            // 
            // labelDocking
            // 
            this.labelDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelDocking.ImageIndex = 0;
            this.labelDocking.ImageList = this.imageList;
            this.labelDocking.Location = new System.Drawing.Point(233, 3);
            this.labelDocking.Name = "labelDocking";
            this.labelDocking.Size = new System.Drawing.Size(12, 12);
            this.labelDocking.TabIndex = 2;
            this.labelDocking.Visible = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Icon.Undock.png");
            this.imageList.Images.SetKeyName(1, "Icon.Dock.png");
            // 
            // DynamicDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBoxTitle);
            this.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.Name = "DynamicDataControl";
            this.Size = new System.Drawing.Size(248, 224);
            this.groupBoxTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

		#region Initialization Override
				
        /// <summary>
        /// Loads data from ServiceProvider
        /// </summary>
        protected override void InitSP()
        {
            // Runs first so the base tooltip provider is attached to the ServiceProvider before
            // any rows are configured.
            base.InitSP();

            // Gives the group box its translated caption key.
            groupBoxTitle.TranslationKey = Translations.DynamicDataGroupBox.ID;

            // setpoint value (position setpoint)
            ValuePanelStateListItem setpointItem = new ValuePanelStateListItem();
            // Label text is given as a translation key rather than as literal text.
            setpointItem.LabelTranslationKey = Translations.SetLabel.ID;
            // The position index is shown as the setpoint row. Unlike every other row, it sets no
            // UnitType.
            setpointItem.ValueVarLink = Params.Runtime.Device.Data.PositionIndex;
            // All rows share a 116 label width and a 40 unit width, so changing one row alone
            // gives it columns that differ from the rest.
            setpointItem.LabelWidth = 116;
            setpointItem.UnitWidth = 40;
            // Visibility follows this plugin-level enable variable, so each row can be switched on
            // or off independently of the others.
            setpointItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnablePositionIndex;
            // Every row is deactivated through the FullName of the drive's offline status. The
            // value and visibility, by contrast, are set straight from their Params entries.
            setpointItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            // Bookmark inside this control's help file, DynamicDataUserControl, as set in
            // InitializeComponent.
            setpointItem.HelpInfo.Bookmark = "PositionSet";
            // Rows are added in the sequence built here, from the setpoint first to the current
            // target position last.
            stateListUserControl.AddStateItem(setpointItem);

            // target position
            ValuePanelStateListItem targetPosItem = new ValuePanelStateListItem();
            targetPosItem.LabelTranslationKey = Translations.TargetPosValueLabel.ID;
            targetPosItem.ValueVarLink = Params.Runtime.Device.Data.TargetPosition;
            // Six rows use the Position unit type: target and actual position, both flying measure
            // edges, the X10 input and the current target position.
            targetPosItem.UnitType = "Position";
            targetPosItem.LabelWidth = 116;
            targetPosItem.UnitWidth = 40;
            targetPosItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableTargetPosition;
            targetPosItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            targetPosItem.HelpInfo.Bookmark = "TargetPosition";
            stateListUserControl.AddStateItem(targetPosItem);

            // actual position value (Istposition)
            ValuePanelStateListItem positionItem = new ValuePanelStateListItem();
            positionItem.LabelTranslationKey = Translations.ActPosValueLabel.ID;
            positionItem.ValueVarLink = Params.Runtime.Device.Data.ActualPosition;
            positionItem.UnitType = "Position";
            positionItem.LabelWidth = 116;
            positionItem.UnitWidth = 40;
            positionItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualPosition;
            positionItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            positionItem.HelpInfo.Bookmark = "CurrentPosition";
            stateListUserControl.AddStateItem(positionItem);

            // actual velocity value
            ValuePanelStateListItem velocityItem = new ValuePanelStateListItem();
            velocityItem.LabelTranslationKey = Translations.VelocityValueLabel.ID;
            velocityItem.ValueVarLink = Params.Runtime.Device.Data.ActualVelocity;
            velocityItem.UnitType = "Velocity";
            velocityItem.LabelWidth = 116;
            velocityItem.UnitWidth = 40;
            velocityItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualVelocity;
            velocityItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            velocityItem.HelpInfo.Bookmark = "Velocity";
            stateListUserControl.AddStateItem(velocityItem);

            // actual motor current value
            ValuePanelStateListItem motorCurrentItem = new ValuePanelStateListItem();
            motorCurrentItem.LabelTranslationKey = Translations.OutputPageOperateDynamicDataMotorCurrent.ID;
            motorCurrentItem.ValueVarLink = Params.Runtime.Device.Data.ActualMotorCurrent;
            // The remaining physical values each get their own unit type: Current here, then
            // Temperature and Voltage in the next two rows.
            motorCurrentItem.UnitType = "Current";
            motorCurrentItem.LabelWidth = 116;
            motorCurrentItem.UnitWidth = 40;
            motorCurrentItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMotorCurrent;
            motorCurrentItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            motorCurrentItem.HelpInfo.Bookmark = "MotorCurrent";
            stateListUserControl.AddStateItem(motorCurrentItem);

            // actual temperature of power stage
            ValuePanelStateListItem powerStageItem = new ValuePanelStateListItem();
            powerStageItem.LabelTranslationKey = Translations.OutputPageOperateDynamicDataTemperaturePowerStage.ID;
            // The power stage temperature is read from the ActualTemperature variable.
            powerStageItem.ValueVarLink = Params.Runtime.Device.Data.ActualTemperature;
            powerStageItem.UnitType = "Temperature";
            powerStageItem.LabelWidth = 116;
            powerStageItem.UnitWidth = 40;
            powerStageItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualTemperature;
            powerStageItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            powerStageItem.HelpInfo.Bookmark = "PowerStageTemperature";
            stateListUserControl.AddStateItem(powerStageItem);

            // actual bus voltage
            ValuePanelStateListItem dcBusVoltageItem = new ValuePanelStateListItem();
            dcBusVoltageItem.LabelTranslationKey = Translations.OutputPageOperateDynamicDataDcBusVoltage.ID;
            dcBusVoltageItem.ValueVarLink = Params.Runtime.Device.Data.ActualBusVoltage;
            dcBusVoltageItem.UnitType = "Voltage";
            dcBusVoltageItem.LabelWidth = 116;
            dcBusVoltageItem.UnitWidth = 40;
            dcBusVoltageItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualBusVoltage;
            dcBusVoltageItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            dcBusVoltageItem.HelpInfo.Bookmark = "DCBusVoltage";
            stateListUserControl.AddStateItem(dcBusVoltageItem);

            // actual position measured by flying measure (rising edge)
            ValuePanelStateListItem flyingMeasureRisingItem = new ValuePanelStateListItem();
            // The rising and falling edge rows are bound to two separate measured position
            // variables.
            flyingMeasureRisingItem.LabelTranslationKey = Translations.OnlinePagesFlyingMeasureRising.ID;
            flyingMeasureRisingItem.ValueVarLink = Params.Runtime.Device.Data.ActualMeasuredPositionRising;
            flyingMeasureRisingItem.UnitType = "Position";
            flyingMeasureRisingItem.LabelWidth = 116;
            flyingMeasureRisingItem.UnitWidth = 40;
            flyingMeasureRisingItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMeasuredPositionRaising;
            flyingMeasureRisingItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            flyingMeasureRisingItem.HelpInfo.Bookmark = "FlyingMeasureRising";
            stateListUserControl.AddStateItem(flyingMeasureRisingItem);

            // actual position measured by flying measure (falling edge)
            ValuePanelStateListItem flyingMeasureFallingItem = new ValuePanelStateListItem();
            flyingMeasureFallingItem.LabelTranslationKey = Translations.OnlinePagesFlyingMeasureFalling.ID;
            flyingMeasureFallingItem.ValueVarLink = Params.Runtime.Device.Data.ActualMeasuredPositionFalling;
            flyingMeasureFallingItem.UnitType = "Position";
            flyingMeasureFallingItem.LabelWidth = 116;
            flyingMeasureFallingItem.UnitWidth = 40;
            flyingMeasureFallingItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMeasuredPositionFalling;
            flyingMeasureFallingItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            flyingMeasureFallingItem.HelpInfo.Bookmark = "FlyingMeasureFalling";
            stateListUserControl.AddStateItem(flyingMeasureFallingItem);

            // actual I2t for power stage
            ValuePanelStateListItem i2tPowerStateItem = new ValuePanelStateListItem();
            i2tPowerStateItem.LabelTranslationKey = Translations.OnlinePagesI2tPowerStage.ID;
            i2tPowerStateItem.ValueVarLink = Params.Runtime.Device.Data.ActualI2tPowerStage;
            // Both I2t rows, for the power stage and for the motor, use the Percent unit type.
            i2tPowerStateItem.UnitType = "Percent";
            i2tPowerStateItem.LabelWidth = 116;
            i2tPowerStateItem.UnitWidth = 40;
            i2tPowerStateItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualI2tPowerStage;
            i2tPowerStateItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            i2tPowerStateItem.HelpInfo.Bookmark = "I2TPowerStage";
            stateListUserControl.AddStateItem(i2tPowerStateItem);

            // actual I2t for motor
            ValuePanelStateListItem i2tMotorItem = new ValuePanelStateListItem();
            i2tMotorItem.LabelTranslationKey = Translations.OnlinePagesI2tMotor.ID;
            i2tMotorItem.ValueVarLink = Params.Runtime.Device.Data.ActualI2tMotor;
            i2tMotorItem.UnitType = "Percent";
            i2tMotorItem.LabelWidth = 116;
            i2tMotorItem.UnitWidth = 40;
            i2tMotorItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualI2tMotor;
            i2tMotorItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            i2tMotorItem.HelpInfo.Bookmark = "I2TMotor";
            stateListUserControl.AddStateItem(i2tMotorItem);

            // X10 input position
            ValuePanelStateListItem x10InputItem = new ValuePanelStateListItem();
            x10InputItem.LabelTranslationKey = Translations.OutputPageOperateDynamicDataX10Input.ID;
            // The X10 input is bound like a position value and uses the Position unit type.
            x10InputItem.ValueVarLink = Params.Runtime.Device.Data.X10Input;
            x10InputItem.UnitType = "Position";
            x10InputItem.LabelWidth = 116;
            x10InputItem.UnitWidth = 40;
            x10InputItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableX10Input;
            x10InputItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            x10InputItem.HelpInfo.Bookmark = "X10Counter";
            stateListUserControl.AddStateItem(x10InputItem);

            // current target position
            ValuePanelStateListItem currentTargetPosItem = new ValuePanelStateListItem();
            currentTargetPosItem.LabelTranslationKey = Translations.OnlinePagesCurrentTargetPosition.ID;
            // Bound to CurrentTargetPosition, which is a different variable from the
            // TargetPosition shown in the second row.
            currentTargetPosItem.ValueVarLink = Params.Runtime.Device.Data.CurrentTargetPosition;
            currentTargetPosItem.UnitType = "Position";
            currentTargetPosItem.LabelWidth = 116;
            currentTargetPosItem.UnitWidth = 40;
            currentTargetPosItem.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableCurrentTargetPosition;
            currentTargetPosItem.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            currentTargetPosItem.HelpInfo.Bookmark = "CurrentTargetPosition";
            // Thirteenth and last row; a row added after this call comes last in the sequence.
            stateListUserControl.AddStateItem(currentTargetPosItem);
        }

		#endregion
	}
}
