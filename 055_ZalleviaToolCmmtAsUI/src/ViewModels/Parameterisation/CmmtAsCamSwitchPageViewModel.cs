#region Using Directives

using System.Collections.Generic;

using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

#endregion

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     ViewModel for Cam Switch page
    /// </summary>
    public class CmmtAsCamSwitchPageViewModel : CamSwitchPageViewModel
    {

        #region  Properties

        /// <see cref="CamSwitchPageViewModel.ConfigCamControllerModeToolParameterAddress"/> />
        public override ParameterAddress ConfigCamControllerModeToolParameterAddress =>
            ParameterAddresses.P1_112700_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ?? DrivesProtocol
                                                                          .APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfiguredConnectorDictionaryEntryInternalParameterAddress"/>
        public override InternalParameterAddress ConfiguredConnectorDictionaryEntryInternalParameterAddress =>
            CommonLib.InternalParameterAddresses.I56.GetInternalParameterAddressWithAppendix(FilterComponentIndexer
                                                                                             .ToString());

        /// <see cref="CamSwitchPageViewModel.ConfigUpperLimitValueModuloToolParameterAddress"/>
        public override ParameterAddress ConfigUpperLimitValueModuloToolParameterAddress =>
            ParameterAddresses.P1_112702_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigLowerLimitValueModuloToolParameterAddress"/>
        public override ParameterAddress ConfigLowerLimitValueModuloToolParameterAddress =>
            ParameterAddresses.P1_112703_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigInactiveTimeOnToolParameterAddress"/>
        public override ParameterAddress ConfigInactiveTimeOnToolParameterAddress =>
            ParameterAddresses.P1_112704_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigInactiveTimeOffToolParameterAddress"/>
        public override ParameterAddress ConfigInactiveTimeOffToolParameterAddress =>
            ParameterAddresses.P1_112705_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigHysteresisToolParameterAddress"/>
        public override ParameterAddress ConfigHysteresisToolParameterAddress =>
            ParameterAddresses.P1_112706_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigSwitchingTimeManualToolParameterAddress"/>
        public override ParameterAddress ConfigSwitchingTimeManualToolParameterAddress =>
            ParameterAddresses.P1_112707_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.PositionTriggerSourceToolParameterAddress"/>
        public override ParameterAddress PositionTriggerSourceToolParameterAddress =>
            ParameterAddresses.P1_112701_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.SourceActiveToolParameterAddress"/>
        public override ParameterAddress SourceActiveToolParameterAddress =>
            ParameterAddresses.P1_112714_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ConfigOffsetModuloPositionToolParameterAddress"/>
        public override ParameterAddress ConfigOffsetModuloPositionToolParameterAddress =>
            ParameterAddresses.P1_112732_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveCamControllerModeToolParameterAddress"/>
        public override ParameterAddress ActiveCamControllerModeToolParameterAddress =>
            ParameterAddresses.P1_112713_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveUpperLimitValueModuloToolParameterAddress"/>
        public override ParameterAddress ActiveUpperLimitValueModuloToolParameterAddress =>
            ParameterAddresses.P1_112715_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveLowerLimitValueModuloToolParameterAddress"/>
        public override ParameterAddress ActiveLowerLimitValueModuloToolParameterAddress =>
            ParameterAddresses.P1_112716_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveInactiveTimeOnToolParameterAddress"/>
        public override ParameterAddress ActiveInactiveTimeOnToolParameterAddress =>
            ParameterAddresses.P1_112717_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveInactiveTimeOffToolParameterAddress"/>
        public override ParameterAddress ActiveInactiveTimeOffToolParameterAddress =>
            ParameterAddresses.P1_112718_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveHysteresisToolParameterAddress"/>
        public override ParameterAddress ActiveHysteresisToolParameterAddress =>
            ParameterAddresses.P1_112719_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveSwitchingTimeManualToolParameterAddress"/>
        public override ParameterAddress ActiveSwitchingTimeManualToolParameterAddress =>
            ParameterAddresses.P1_112720_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.ActiveOffsetModuloPositionToolParameterAddress"/>
        public override ParameterAddress ActiveOffsetModuloPositionToolParameterAddress =>
            ParameterAddresses.P1_112734_0_0.GetAddressWithNewIndexer(FilterComponentIndexer ??
                                                                      DrivesProtocol.APPLICATION_GATEWAY.INDEXER);

        /// <see cref="CamSwitchPageViewModel.TimingSwitchManualCamControllerModeEnumEntries"/>
        public override IEnumerable<EnumEntry> TimingSwitchManualCamControllerModeEnumEntries => new[]
        {
          Enumerations.PositionTriggerTrackOpMode.POSITION_TRIGGER_MANUAL_TIME_SET,
          Enumerations.PositionTriggerTrackOpMode.POSITION_TRIGGER_MANUAL_TIME_CLR
        };

        /// <see cref="CamSwitchPageViewModel.CamControllerModelAutomaticEnumEntry"/>
        public override EnumEntry CamControllerModelAutomaticEnumEntry =>
            Enumerations.PositionTriggerTrackOpMode.POSITION_TRIGGER_AUTO;

        /// <see cref="CamSwitchPageViewModel.SetModuloPositionEnumEntry"/>
        public override EnumEntry SetModuloPositionEnumEntry =>
            Enumerations.PositionTriggerTrackOpMode.POSITION_TRIGGER_PRESET_MOD_POS;

        #endregion
    }
}
