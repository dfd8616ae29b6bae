/*
 * Fits the shared cam table logic to the CmmtAs device by supplying its parameter addresses and
 * enumeration values. Ten properties give the first array element address of each cam table
 * column, five for the configured set and five for the active set: switching function, cam
 * characteristics, lower limit, upper limit and switch-on time. Each one passes a fixed address
 * from ParameterAddresses together with ComponentIndexer to
 * AddressHelpers.GetAddressWithNewIndexer, and this runs again on every read. The indexer given to
 * the constructor is handed to the base class. The remaining overrides return the internal address
 * I56 for the configured connector dictionary, and the PositionTriggerMode and
 * PositionTriggerDirection entries the base compares cam characteristics and switching directions
 * against.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.CamTable;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.CamTable
{
    /// <summary>
    /// These eleven strings match the ten base addresses used by the address properties plus I56,
    /// written in dotted form, so ParameterAddresses.P1_112708_0_0 appears as "P1.112708.0.0". When
    /// a property's base address changes, this list has to change with it. Only the addresses with
    /// indexer 0 are listed here, even though the properties rebase them through
    /// GetAddressWithNewIndexer. CmmtAsCamTableManager, by contrast, also lists P1.112709.1.0. The
    /// enumeration properties add no addresses, so they need no entry here.
    /// </summary>
    [EssentialForLogicModuleAddressStrings("P1.112708.0.0", "P1.112709.0.0", "P1.112710.0.0", "P1.112711.0.0", "P1.112712.0.0", "P1.112721.0.0", "P1.112722.0.0", "P1.112723.0.0", "P1.112724.0.0", "P1.112725.0.0", "I56")]
    public class CmmtAsCamTable : Tool.Drives.LogicBase.CamTable.CamTable
    {
        #region Constructors

        /// <inheritdoc />
        public CmmtAsCamTable(
            ILogic logic,
            ushort indexer)
            : base(logic, indexer)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public override ParameterAddress ConfigSwitchingFunctionFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112708_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress ConfigCamCharacteristicsFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112709_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress ConfigLowerCamOperatingLimitFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112710_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress ConfigUpperCamOperatingLimitFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112711_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress ConfigSwitchOnTimeFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112712_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress
            ActiveSwitchingFunctionFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112721_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress
            ActiveCamCharacteristicsFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112722_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress
            ActiveLowerCamOperatingLimitFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112723_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress
            ActiveUpperCamOperatingLimitFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112724_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override ParameterAddress ActiveSwitchOnTimeFirstArrayElementParameterAddress =>
            AddressHelpers.GetAddressWithNewIndexer(
                ParameterAddresses.P1_112725_0_0,
                ComponentIndexer);

        /// <inheritdoc />
        public override InternalParameterAddress
            ConfiguredConnectorDictionaryInternalParameterAddress => InternalParameterAddresses.I56;

        /// <inheritdoc />
        public override EnumEntry CamCharacteristicsCamDisabledEnumEntry
            => PositionTriggerMode.POSITION_TRIGGER_CAM_DISABLED;

        /// <inheritdoc />
        public override EnumEntry CamCharacteristicsOffOnEnumEntry
            => PositionTriggerMode.POSITION_TRIGGER_OFF_ON;

        /// <inheritdoc />
        public override EnumEntry CamCharacteristicsOnTimeEnumEntry
            => PositionTriggerMode.POSITION_TRIGGER_ON_TIME;

        /// <inheritdoc />
        public override EnumEntry CamCharacteristicsOffTimeEnumEntry
            => PositionTriggerMode.POSITION_TRIGGER_OFF_TIME;

        /// <inheritdoc />
        public override EnumEntry SwitchingFunctionBothDirectionsEnumEntry
            => PositionTriggerDirection.POSITION_TRIGGER_BOTH;

        /// <inheritdoc />
        public override EnumEntry SwitchingFunctionPositiveDirectionEnumEntry
            => PositionTriggerDirection.POSITION_TRIGGER_POSITIVE;

        /// <inheritdoc />
        public override EnumEntry SwitchingFunctionNegativeDirectionEnumEntry
            => PositionTriggerDirection.POSITION_TRIGGER_NEGATIVE;

        #endregion
    }
}
