/*
 * Fills a titled group box with a list of device runtime values. The designer part creates the
 * group box, the inner state list, a hidden docking label and an image list. InitSP then runs the
 * base setup, sets the title's translation key and adds thirteen value items to the state list.
 * Each item reads a device data variable, is shown or hidden by its own plugin enable variable,
 * and is deactivated by the device's offline status. The HelpFile property keeps the help file of
 * the inner list and of this control the same.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls
{
    /// <summary>
    /// The DynamicDataControl provides a UserControl that lists the dynamic runtime data of the device.
    /// </summary>    
    public partial class DynamicDataControl : UndockableControl
    {        
        /// <summary>
        /// Gets or sets the helpfile.
        /// </summary>
        public string HelpFile
        {
            // The getter reads only the inner list, so it can differ from HelpInfo.HelpFile until
            // the setter runs. The designer sets HelpInfo.HelpFile to "DynamicDataUserControl" but
            // leaves the list's help file unset.
            get { return this.stateListUserControl.HelpFile; }
            set
            {
                // Both targets are written so that the list's items and the control itself resolve
                // help against the same file. Writing only one would leave the two out of step.
                this.stateListUserControl.HelpFile = value;
                this.HelpInfo.HelpFile = value;
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DynamicDataControl"/> class.
        /// </summary>
        public DynamicDataControl()
        {
            // Builds the group box, the state list and the image list. InitSP uses
            // stateListUserControl and groupBoxTitle, so they must exist before it is called.
            InitializeComponent();
        }

        /// <summary>
        /// Uses the PISP to init the control
        /// </summary>
        protected override void InitSP()
        {
            // The base setup runs before this control sets its title and adds its items.
            base.InitSP();

            #region Control

            // The title is given through a translation key instead of the literal
            // "DynamicDataControl" text set in the designer.
            groupBoxTitle.TranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.Title";
            
            // Every item is built the same way: label key, linked value, unit type, column widths,
            // visibility flag, offline deactivation and help bookmark, then AddStateItem. This
            // first item sets no UnitType, so it is the only one added without a unit.
            var indexPosition = new ValuePanelStateListItem();
            indexPosition.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.Number";
            indexPosition.ValueVarLink = Params.Runtime.Device.Data.PositionIndex;
            // Every item in this method uses the same 116 label width and 40 unit width.
            indexPosition.LabelWidth = 116;
            indexPosition.UnitWidth = 40;
            // Each item has its own enable variable under Runtime.Plugin.DynamicData, so each row
            // can be shown or hidden on its own.
            indexPosition.VisibleVar = Params.Runtime.Plugin.DynamicData.EnablePositionIndex;
            // The value and visibility links take variable references, but the deactivation link
            // takes the offline status variable's FullName string. Every item uses this same
            // offline status.
            indexPosition.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            // The bookmark is a key into the help file given by HelpFile, so help for this row
            // opens at its own section.
            indexPosition.HelpInfo.Bookmark = "PositionSet";
            this.stateListUserControl.AddStateItem(indexPosition);
            
            // Links the TargetPosition variable with a Position unit. The CurrentTargetPosition
            // item added last is bound to a separate variable.
            var targetPosition = new ValuePanelStateListItem();
            targetPosition.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.TargetPosition";
            targetPosition.ValueVarLink = Params.Runtime.Device.Data.TargetPosition;
            targetPosition.UnitType = "Position";
            targetPosition.LabelWidth = 116;
            targetPosition.UnitWidth = 40;
            targetPosition.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableTargetPosition;
            targetPosition.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            targetPosition.HelpInfo.Bookmark = "TargetPosition";
            this.stateListUserControl.AddStateItem(targetPosition);

            // The label key is used exactly as spelled here. It must match the translation entry
            // for the label to resolve.
            var actualPosition = new ValuePanelStateListItem();
            actualPosition.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.ActtualPosition";
            actualPosition.ValueVarLink = Params.Runtime.Device.Data.ActualPosition;
            actualPosition.UnitType = "Position";
            actualPosition.LabelWidth = 116;
            actualPosition.UnitWidth = 40;
            actualPosition.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualPosition;
            actualPosition.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            actualPosition.HelpInfo.Bookmark = "CurrentPosition";
            this.stateListUserControl.AddStateItem(actualPosition);

            // The label key is Velocity, but the value comes from ActualVelocity and uses the
            // Velocity unit type.
            var velocity = new ValuePanelStateListItem();
            velocity.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.Velocity";
            velocity.ValueVarLink = Params.Runtime.Device.Data.ActualVelocity;
            velocity.UnitType = "Velocity";
            velocity.LabelWidth = 116;
            velocity.UnitWidth = 40;
            velocity.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualVelocity;
            velocity.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            velocity.HelpInfo.Bookmark = "Velocity";
            this.stateListUserControl.AddStateItem(velocity);

            // Motor current is shown with the Current unit type and is gated by its own enable
            // flag.
            var motorCurrent = new ValuePanelStateListItem();
            motorCurrent.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.MotorCurrent";
            motorCurrent.ValueVarLink = Params.Runtime.Device.Data.ActualMotorCurrent;
            motorCurrent.UnitType = "Current";
            motorCurrent.LabelWidth = 116;
            motorCurrent.UnitWidth = 40;
            motorCurrent.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMotorCurrent;
            motorCurrent.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            motorCurrent.HelpInfo.Bookmark = "MotorCurrent";
            this.stateListUserControl.AddStateItem(motorCurrent);

            // The label key and the bookmark name the power stage temperature in different word
            // orders. Each must match its own translation or help entry.
            var temperature = new ValuePanelStateListItem();
            temperature.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.TemperaturePowerStage";
            temperature.ValueVarLink = Params.Runtime.Device.Data.ActualTemperature;
            temperature.UnitType = "Temperature";
            temperature.LabelWidth = 116;
            temperature.UnitWidth = 40;
            temperature.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualTemperature;
            temperature.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            temperature.HelpInfo.Bookmark = "PowerStageTemperature";
            this.stateListUserControl.AddStateItem(temperature);

            // Shows the DC bus voltage from ActualBusVoltage with the Voltage unit type.
            var dcBusVoltage = new ValuePanelStateListItem();
            dcBusVoltage.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.DcBusVoltage";            
            dcBusVoltage.ValueVarLink = Params.Runtime.Device.Data.ActualBusVoltage;
            dcBusVoltage.UnitType = "Voltage";
            dcBusVoltage.LabelWidth = 116;
            dcBusVoltage.UnitWidth = 40;
            dcBusVoltage.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualBusVoltage;
            dcBusVoltage.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            dcBusVoltage.HelpInfo.Bookmark = "DCBusVoltage";
            this.stateListUserControl.AddStateItem(dcBusVoltage);

            // The two flying measure items link the rising-edge and falling-edge measured
            // positions. Both use the Position unit, and each has its own visibility flag.
            var flyingMeasureRising = new ValuePanelStateListItem();
            flyingMeasureRising.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.FlyingMeasureRising";
            flyingMeasureRising.ValueVarLink = Params.Runtime.Device.Data.ActualMeasuredPositionRising;
            flyingMeasureRising.UnitType = "Position";
            flyingMeasureRising.LabelWidth = 116;
            flyingMeasureRising.UnitWidth = 40;
            // This enable variable's name is spelled differently from its falling counterpart. It
            // is referenced exactly as declared in Params.
            flyingMeasureRising.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMeasuredPositionRaising;
            flyingMeasureRising.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            flyingMeasureRising.HelpInfo.Bookmark = "FlyingMeasureRising";
            this.stateListUserControl.AddStateItem(flyingMeasureRising);

            var flyingMeasureFalling = new ValuePanelStateListItem();
            flyingMeasureFalling.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.FlyingMeasureFalling";
            flyingMeasureFalling.ValueVarLink = Params.Runtime.Device.Data.ActualMeasuredPositionFalling;
            flyingMeasureFalling.UnitType = "Position";
            flyingMeasureFalling.LabelWidth = 116;
            flyingMeasureFalling.UnitWidth = 40;
            flyingMeasureFalling.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualMeasuredPositionFalling;
            flyingMeasureFalling.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            flyingMeasureFalling.HelpInfo.Bookmark = "FlyingMeasureFalling";
            this.stateListUserControl.AddStateItem(flyingMeasureFalling);

            // Both i2t items, for the power stage and the motor, use the Percent unit type.
            var i2tPowerStage = new ValuePanelStateListItem();
            i2tPowerStage.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.I2tPowerStage";
            i2tPowerStage.ValueVarLink = Params.Runtime.Device.Data.ActualI2tPowerStage;
            i2tPowerStage.UnitType = "Percent";
            i2tPowerStage.LabelWidth = 116;
            i2tPowerStage.UnitWidth = 40;
            i2tPowerStage.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualI2tPowerStage;
            i2tPowerStage.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            i2tPowerStage.HelpInfo.Bookmark = "I2TPowerStage";
            this.stateListUserControl.AddStateItem(i2tPowerStage);

            var i2tMotor = new ValuePanelStateListItem();
            i2tMotor.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.I2tMotor";
            i2tMotor.ValueVarLink = Params.Runtime.Device.Data.ActualI2tMotor;
            i2tMotor.UnitType = "Percent";
            i2tMotor.LabelWidth = 116;
            i2tMotor.UnitWidth = 40;
            i2tMotor.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableActualI2tMotor;
            i2tMotor.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            i2tMotor.HelpInfo.Bookmark = "I2TMotor";
            this.stateListUserControl.AddStateItem(i2tMotor);

            // The X10 input value is given the Position unit type, the same as the position rows
            // above.
            var x10Input = new ValuePanelStateListItem();
            x10Input.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.X10Input";
            x10Input.ValueVarLink = Params.Runtime.Device.Data.X10Input;
            x10Input.UnitType = "Position";
            x10Input.LabelWidth = 116;
            x10Input.UnitWidth = 40;
            x10Input.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableX10Input;
            x10Input.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            x10Input.HelpInfo.Bookmark = "X10Counter";
            this.stateListUserControl.AddStateItem(x10Input);

            // The last item added. It links CurrentTargetPosition, which is separate from the
            // TargetPosition linked by the second item.
            var currentTargetPosition = new ValuePanelStateListItem();
            currentTargetPosition.LabelTranslationKey = "CmmpAs.UI.Controls.DynamicDataControl.CurrentTargetPosition";
            currentTargetPosition.ValueVarLink = Params.Runtime.Device.Data.CurrentTargetPosition;
            currentTargetPosition.UnitType = "Position";
            currentTargetPosition.LabelWidth = 116;
            currentTargetPosition.UnitWidth = 40;
            currentTargetPosition.VisibleVar = Params.Runtime.Plugin.DynamicData.EnableCurrentTargetPosition;
            currentTargetPosition.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            currentTargetPosition.HelpInfo.Bookmark = "CurrentTargetPosition";
            this.stateListUserControl.AddStateItem(currentTargetPosition);
            
            #endregion
        }
    }
}
