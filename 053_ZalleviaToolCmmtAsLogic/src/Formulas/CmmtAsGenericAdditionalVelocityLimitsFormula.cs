using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="GenericAdditionalVelocityLimitsFormula" />
    [ToolParametersInput("P1.1242.0.0",
        "P1.1243.0.0",
        "P1.1196.0.0",
        "P1.1199.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsGenericAdditionalVelocityLimitsFormula : GenericAdditionalVelocityLimitsFormula
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsGenericAdditionalVelocityLimitsFormula" /> class.
        /// </summary>
        /// <param name="messenger">The Messenger.</param>
        /// <param name="logic">The calling Logic.</param>
        /// <param name="formulaIsDisabled">True, if the formula should be disabled.</param>
        public CmmtAsGenericAdditionalVelocityLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalBlacklistAddresses { get; } = new[]
                                                                                          {
                                                                                              ParameterAddresses.P1_1304_0_0,
                                                                                              ParameterAddresses.P1_526800_0_0
                                                                                          };

        /// <inheritdoc />
        protected override ParameterAddress AxisMaximumTorqueParameterAddress => ParameterAddresses.P1_1199_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioMotorSideParameterAddress => ParameterAddresses.P1_1242_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioDrivingShaftParameterAddress => ParameterAddresses.P1_1243_0_0;

        /// <inheritdoc />
        protected override ParameterAddress AxisWorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        /// <inheritdoc />
        public override IPhysicalQuantity SpeedPhysicalQuantity => PhysicalQuantities.Speed.Definition;

        /// <inheritdoc />
        public override PhysicalUnitDefinition RevolutionPerMinuteMotorUnitDefinition => PhysicalQuantities.Speed.RevolutionPerMIn;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionRevolutionUnitDefinition => PhysicalQuantities.Position.Revolution;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionMeterUnitDefinition => PhysicalQuantities.Position.Meter;
    }
}
