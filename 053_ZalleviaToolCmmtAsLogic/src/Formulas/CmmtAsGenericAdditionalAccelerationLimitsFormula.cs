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
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Defines the Cmmt specific valid range formula which calculates
    /// the range of the acceleration limits. Based on GenericAdditionalAccelerationLimitsFormula.
    /// </summary>
    [ToolParametersInput]
    [ToolParametersTarget]

    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsGenericAdditionalAccelerationLimitsFormula : GenericAdditionalAccelerationLimitsFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsGenericAdditionalAccelerationLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress>  GetAdditionalBlacklistAddresses { get; } = new ParameterAddress[]{};

        /// <inheritdoc />
        public override IPhysicalQuantity AccelerationPhysicalQuantity =>
            Acceleration.Definition;

        /// <inheritdoc />
        public override PhysicalUnitDefinition RevolutionPerMInSUnitDefinition =>
            Acceleration.RevolutionPerMInS;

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
