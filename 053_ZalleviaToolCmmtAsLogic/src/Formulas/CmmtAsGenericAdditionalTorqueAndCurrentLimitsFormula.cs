using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <inheritdoc cref="GenericAdditionalTorqueAndCurrentLimitsFormula" />
    [ToolParametersInput("P1.1242.0.0",
        "P1.1243.0.0",
        "P1.1196.0.0",
        "P1.1199.0.0",
        "P1.8414.0.0",
        "P1.4626.0.0",
        "P1.7120.0.0",
        "P1.7117.0.0",
        "P1.8417.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsGenericAdditionalTorqueAndCurrentLimitsFormula : GenericAdditionalTorqueAndCurrentLimitsFormula
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsGenericAdditionalTorqueAndCurrentLimitsFormula" /> class.
        /// </summary>
        /// <param name="messenger">The Messenger.</param>
        /// <param name="logic">The calling Logic.</param>
        /// <param name="formulaIsDisabled">True, if the formula should be disabled.</param>
        public CmmtAsGenericAdditionalTorqueAndCurrentLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalCurrentBlacklistAddresses { get; } = new[]
                                                                                           {
                                                                                               ParameterAddresses.P1_270_0_0
                                                                                           };

        /// <inheritdoc />
        protected override IEnumerable<ParameterAddress> GetAdditionalMomentBlacklistAddresses { get; } = new[]
                                                                                           {
                                                                                               ParameterAddresses.P1_1307_0_0,
                                                                                               ParameterAddresses.P1_1308_0_0,
                                                                                               ParameterAddresses.P1_526796_0_0,
                                                                                               ParameterAddresses.P1_526801_0_0,
                                                                                               ParameterAddresses.P1_11280410_0_0,
                                                                                           };

        /// <inheritdoc />
        protected override ParameterAddress AxisMaximumTorqueParameterAddress => ParameterAddresses.P1_1199_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioMotorSideParameterAddress => ParameterAddresses.P1_1242_0_0;

        /// <inheritdoc />
        protected override ParameterAddress GearRatioDrivingShaftParameterAddress => ParameterAddresses.P1_1243_0_0;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionRevolutionUnitDefinition => PhysicalQuantities.Position.Revolution;

        /// <inheritdoc />
        protected override PhysicalUnitDefinition PositionMeterUnitDefinition => PhysicalQuantities.Position.Meter;

        /// <inheritdoc />
        protected override ParameterAddress AxisWorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        /// <inheritdoc />
        protected override ParameterAddress TorqueLimitParameterAddress => ParameterAddresses.P1_8414_0_0;

        /// <inheritdoc />
        protected override ParameterAddress IsIGainRelParameterAddress => ParameterAddresses.P1_4626_0_0;

        /// <inheritdoc />
        protected override IPhysicalQuantity MomentPhysicalQuantity => PhysicalQuantities.Moment.Definition;

        /// <inheritdoc />
        protected override IPhysicalQuantity RMSCurrentPhysicalQuantity => PhysicalQuantities.RMSCurrent.Definition;

        /// <inheritdoc />
        protected override ParameterAddress MotorMaxCurrentParameterAddress => ParameterAddresses.P1_7120_0_0;

        /// <inheritdoc />
        protected override ParameterAddress MotorRatedCurrentToolParameterAddress => ParameterAddresses.P1_7117_0_0;

        /// <inheritdoc />
        protected override ParameterAddress MotorTorqueConstantToolParameterAddress => ParameterAddresses.P1_7135_0_0;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus1EnumEntry => DeviceDescription.Enumerations.MMHomingMethod
                                                                                     .MM_HOMINGMETHOD_MINUS_1;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus2EnumEntry => DeviceDescription.Enumerations.MMHomingMethod
                                                                                     .MM_HOMINGMETHOD_MINUS_2;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus17EnumEntry => DeviceDescription.Enumerations.MMHomingMethod
                                                                                      .MM_HOMINGMETHOD_MINUS_17;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus18EnumEntry => DeviceDescription.Enumerations.MMHomingMethod
                                                                                      .MM_HOMINGMETHOD_MINUS_18;

        /// <inheritdoc />
        protected override ParameterAddress HomingMethodParameterAddress => ParameterAddresses.P1_8417_0_0;
    }
}
