using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;
using NodeMapping = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// Expression formula sets the homing method depending on the reference switch, PL, NL and stop.
    /// </summary>
    [ToolParametersInput(
        "P1.101100.0.0",
        "P1.101101.0.0",
        "P1.101200.0.0",
        "P0.11306.0.0",
        "P0.11307.0.0",
        "P1.8417.0.0")]
    [ToolParametersTarget]
    [InternalParametersInput]
    [InternalParametersTarget]
    public class CmmtAsHomingMethodFormula : HomingMethodFormula
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsHomingMethodFormula"/> class.
        /// </summary>
        /// <param name="messenger">The Messenger.</param>
        /// <param name="logic">The calling Logic.</param>
        /// <param name="formulaIsDisabled">True, if the formula should be disabled.</param>
        public CmmtAsHomingMethodFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <inheritdoc />
        protected override List<InternalParameterAddress> DigitalIoInternalParameterAddresses =>
            new List<InternalParameterAddress> { NodeMapping.I32, NodeMapping.I33 };

        /// <inheritdoc />
        protected override List<ParameterAddress> DigitalIoParameterAddresses =>
            new List<ParameterAddress> { P0_11306_0_0, P0_11307_0_0 };

        /// <inheritdoc />
        protected override ParameterAddress NegativeLimitParameterAddress => P1_101100_0_0;

        /// <inheritdoc />
        protected override ParameterAddress PositiveLimitParameterAddress => P1_101101_0_0;

        /// <inheritdoc />
        protected override ParameterAddress ReferenceSwitchParameterAddress => P1_101200_0_0;

        /// <inheritdoc />
        protected override InternalParameterAddress ReferenceSwitchInternalParameterAddress =>
            NodeMapping.I36;

        /// <inheritdoc />
        protected override InternalParameterAddress LimitSwitchConfigurationInternalParameterAddress =>
            NodeMapping.I38;

        /// <inheritdoc />
        protected override InternalParameterAddress HomingSwitchConfigurationInternalParameterAddress =>
            null;

        /// <inheritdoc />
        protected override ParameterAddress HomingMethodParameterAddress => P1_8417_0_0;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod1EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_1;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod2EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_2;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod17EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_17;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod18EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_18;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod7EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_7;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod11EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_11;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod23EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_23;

        /// <inheritdoc />
        protected override EnumEntry HomingMethod27EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_27;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus27EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_MINUS_27;

        /// <inheritdoc />
        protected override EnumEntry HomingMethodMinus23EnumEntry =>
            DeviceDescription.Enumerations.MMHomingMethod.MM_HOMINGMETHOD_MINUS_23;

        /// <inheritdoc />
        protected override EnumEntry InLimitNegativeEnumEntry =>
            DeviceDescription.Enumerations.InputFunctionId.IN_LIMIT_NEGATIVE;

        /// <inheritdoc />
        protected override EnumEntry InLimitPositiveEnumEntry =>
            DeviceDescription.Enumerations.InputFunctionId.IN_LIMIT_POSITIVE;

        /// <inheritdoc />
        protected override EnumEntry InNoFunctionEnumEntry =>
            DeviceDescription.Enumerations.InputFunctionId.IN_NO_FUNCTION;

        /// <inheritdoc />
        protected override EnumEntry HlSwitchDisabledEnumEntry =>
            DeviceDescription.Enumerations.HLSwitchConfiguration.HL_SWITCH_DISABLED;

        /// <inheritdoc />
        protected override EnumEntry LimitSwitchInvalidConfiguration =>
            CommonLib.InternalEnumerations.LimitSwitchesConfiguration.Invalid;

        /// <inheritdoc />
        protected override string ParameterisationNavigationKey => "PARAMETERISATION";

        /// <inheritdoc />
        protected override string DigitalIoNavigationKey => "DigitalIo";

        /// <inheritdoc />
        protected override string AxisNavigationKey => "Axis";
    }
}
