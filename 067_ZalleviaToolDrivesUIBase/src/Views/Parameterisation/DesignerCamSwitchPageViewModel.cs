using System.Collections.Generic;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Provides a customized cam switch page view model for display in DesignerShell
    /// </summary>
    public class DesignerCamSwitchPageViewModel : CamSwitchPageViewModel
    {
        #region Configured settings

        /// <summary>
        /// Gets the ConfigCamControllerMode tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigCamControllerMode
        /// </value>
        public override ParameterAddress ConfigCamControllerModeToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x05);

        /// <summary>
        /// Gets the ConfigUpperLimitValueModulo tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigUpperLimitValueModulo
        /// </value>
        public override ParameterAddress ConfigUpperLimitValueModuloToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x07);

        /// <summary>
        /// Gets the ConfigLowerLimitValueModulo tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigLowerLimitValueModulo
        /// </value>
        public override ParameterAddress ConfigLowerLimitValueModuloToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x08);

        /// <summary>
        /// Gets the ConfigInactiveTimeOn tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigInactiveTimeOn
        /// </value>
        public override ParameterAddress ConfigInactiveTimeOnToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x0B);

        /// <summary>
        /// Gets the ConfigInactiveTimeOff tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigInactiveTimeOff
        /// </value>
        public override ParameterAddress ConfigInactiveTimeOffToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x0C);

        /// <summary>
        /// Gets the ConfigHysteresis tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigHysteresis
        /// </value>
        public override ParameterAddress ConfigHysteresisToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x0D);

        /// <summary>
        /// Gets the ConfigSwitchingTimeManual tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigSwitchingTimeManual
        /// </value>
        public override ParameterAddress ConfigSwitchingTimeManualToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x0F);

        /// <summary>
        /// Gets the PositionTriggerSource tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.PositionTriggerSource
        /// </value>
        public override ParameterAddress PositionTriggerSourceToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x2B);

        /// <summary>
        /// Gets the SourceActive tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.SourceActive
        /// </value>
        public override ParameterAddress SourceActiveToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x2D);

        /// <summary>
        /// Gets the ConfigOffsetModuloPosition tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ConfigOffsetModuloPosition
        /// </value>
        public override ParameterAddress ConfigOffsetModuloPositionToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x2E);

        #endregion

        #region Operating values

        /// <summary>
        /// Gets the ActualCamControllerMode tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualCamControllerMode
        /// </value>
        public override ParameterAddress ActiveCamControllerModeToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x85);

        /// <summary>
        /// Gets the ActualUpperLimitValueModulo tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualUpperLimitValueModulo
        /// </value>
        public override ParameterAddress ActiveUpperLimitValueModuloToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x87);

        /// <summary>
        /// Gets the ActualLowerLimitValueModulo tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualLowerLimitValueModulo
        /// </value>
        public override ParameterAddress ActiveLowerLimitValueModuloToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x88);

        /// <summary>
        /// Gets the ActualInactiveTimeOn tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualInactiveTimeOn
        /// </value>
        public override ParameterAddress ActiveInactiveTimeOnToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x8B);

        /// <summary>
        /// Gets the ActualInactiveTimeOff tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualInactiveTimeOff
        /// </value>
        public override ParameterAddress ActiveInactiveTimeOffToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x8C);

        /// <summary>
        /// Gets the ActualHysteresis tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualHysteresis
        /// </value>
        public override ParameterAddress ActiveHysteresisToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x8D);

        /// <summary>
        /// Gets the ActualSwitchingTimeManual tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualSwitchingTimeManual
        /// </value>
        public override ParameterAddress ActiveSwitchingTimeManualToolParameterAddress =>
            new ParameterAddress("0x60B7", 0x8F);

        /// <summary>
        /// Gets the ActualOffsetModuloPosition tool parameter address.
        /// </summary>
        /// <value>
        /// Hardware related parameter address of Tools.CamSwitch.ActualOffsetModuloPosition
        /// </value>
        public override ParameterAddress ActiveOffsetModuloPositionToolParameterAddress =>
            new ParameterAddress("0x60B7", 0xAE);

        #endregion

        #region Enums

        /// <summary>
        /// Gets the timing switch cam controller mode enum entries.
        /// </summary>
        /// <value>
        /// The timing switch cam controller mode enum entries.
        /// </value>
        public override IEnumerable<EnumEntry> TimingSwitchManualCamControllerModeEnumEntries =>
            new List<EnumEntry> { new EnumEntry("0", 0x00), new EnumEntry("1", 0x01) };

        /// <summary>
        /// Gets the cam controller model automatic enum entry.
        /// </summary>
        /// <value>
        /// The cam controller model automatic enum entry.
        /// </value>
        public override EnumEntry CamControllerModelAutomaticEnumEntry => new EnumEntry("2", 0x02);

        /// <summary>
        /// Gets the set modulo position enum entry.
        /// </summary>
        /// <value>
        /// The set modulo position enum entry.
        /// </value>
        public override EnumEntry SetModuloPositionEnumEntry => new EnumEntry("1", 0x01);

        #endregion

        #region Configured connector

        /// <summary>
        /// Gets the ConfiguredConnectorDictionaryEntry internal parameter address.
        /// </summary>
        /// <value>
        /// Hardware related internal parameter address of SetupInformation.CamController.ModuloPositionSourceDictionaryEntry
        /// </value>
        public override InternalParameterAddress ConfiguredConnectorDictionaryEntryInternalParameterAddress =>
            new InternalParameterAddress("0x6180", 0x0A, "Configured connector", "Positioning drive.Cam controller.Configuration.Configured connector");

        #endregion
    }
}
