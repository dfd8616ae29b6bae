using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Defines the Cmmt specific valid range formula which calculates
    /// the range of the position limits. Based on GenericAdditionalPositionLimitsFormula.
    /// </summary>
    [ToolParametersInput(
        "P1.4628.0.0",
        "P1.4629.0.0",
        "P1.4630.0.0")]
    [ToolParametersTarget]

    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsGenericAdditionalPositionLimitsFormula : GenericAdditionalPositionLimitsFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsGenericAdditionalPositionLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalBlacklistAddresses { get; } =
            new List<ParameterAddress>()
            {
                ParameterAddresses.P1_8416_0_0,
                ParameterAddresses.P1_113003_0_0,
                ParameterAddresses.P1_113003_1_0,
                ParameterAddresses.P1_113004_0_0,
                ParameterAddresses.P1_113004_1_0,
                ParameterAddresses.P1_113005_0_0,
                ParameterAddresses.P1_113005_1_0,
                ParameterAddresses.P1_113006_0_0,
                ParameterAddresses.P1_113006_1_0,
                ParameterAddresses.P1_526802_0_0,
                ParameterAddresses.P1_526803_0_0,
                ParameterAddresses.P1_1196_0_0
            };

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalBlacklistArrayAddresses { get; } =
            new List<ParameterAddress>()
            {
                ParameterAddresses.P1_112710_0_0,
                ParameterAddresses.P1_112711_0_0,
                ParameterAddresses.P1_112710_1_0,
                ParameterAddresses.P1_112711_1_0
            };

        /// <inheritdoc />
        protected override ParameterAddress SoftwareLimitsEnabledParameterAddress =>
            ParameterAddresses.P1_4628_0_0;

        /// <inheritdoc />
        protected override ParameterAddress NegativeSoftwareLimitParameterAddress =>
            ParameterAddresses.P1_4629_0_0;

        /// <inheritdoc />
        protected override ParameterAddress PositiveSoftwareLimitParameterAddress =>
            ParameterAddresses.P1_4630_0_0;

        /// <inheritdoc />
        protected override ParameterAddress AxisZeroPointParameterAddress =>
            ParameterAddresses.P1_8416_0_0;

        /// <inheritdoc />
        public override IPhysicalQuantity PositionPhysicalQuantity =>
            Position.Definition;

        /// <inheritdoc />
        protected override ParameterAddress AxisWorkingStrokeParameterAddress =>
            ParameterAddresses.P1_1196_0_0;

        /// <inheritdoc />
        protected override ParameterAddress AxisMaximumTorqueParameterAddress =>
            ParameterAddresses.P1_1199_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioMotorSideParameterAddress =>
            ParameterAddresses.P1_1242_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioDrivingShaftParameterAddress =>
            ParameterAddresses.P1_1243_0_0;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionRevolutionUnitDefinition =>
            Position.Revolution;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionMeterUnitDefinition =>
            Position.Meter;
    }
}
