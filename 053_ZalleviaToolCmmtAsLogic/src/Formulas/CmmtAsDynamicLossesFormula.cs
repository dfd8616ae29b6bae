using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.PhysicalQuantities;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// This formula calculates and writes back the
    /// dynamic losses
    /// </summary>
    [ToolParametersInput("P1.1196.0.0",
        "P1.1199.0.0",
        "P1.1242.0.0",
        "P1.1243.0.0")]
    [ToolParametersTarget("P1.124323.0.0",
        "P1.124321.0.0")]

    [InternalParametersInput("I27")]
    [InternalParametersTarget]
    public class CmmtAsDynamicLossesFormula : DynamicLossesFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsDynamicLossesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        /// <summary>
        /// Defines an parameter address of the AxisWorkingStroke parameter
        /// </summary>
        protected override ParameterAddress AxisWorkingStrokeParameterAddress => ParameterAddresses.P1_1196_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisMaximumTorque parameter
        /// </summary>
        protected override ParameterAddress AxisMaximumTorqueParameterAddress => ParameterAddresses.P1_1199_0_0;

        /// <summary>
        /// Defines an parameter address of the GearRatioMotorSide parameter
        /// </summary>
        protected override ParameterAddress GearRatioMotorSideParameterAddress =>
            ParameterAddresses.P1_1242_0_0;

        /// <summary>
        /// Defines an parameter address of the GearRatioDrivingShaft parameter
        /// </summary>
        protected override ParameterAddress GearRatioDrivingShaftParameterAddress =>
            ParameterAddresses.P1_1243_0_0;

        /// <summary>
        /// Defines the Revolution unit
        /// </summary>
        protected override PhysicalUnitDefinition PositionRevolutionUnitDefinition => Position.Revolution;

        /// <summary>
        /// Defines the Meter unit
        /// </summary>
        protected override PhysicalUnitDefinition PositionMeterUnitDefinition => Position.Meter;

        /// <summary>
        /// Defines an parameter address of the DynamicLosses parameter
        /// </summary>
        protected override ParameterAddress DynamicLossesParameterAddress => ParameterAddresses.P1_124323_0_0;

        /// <summary>
        /// Defines an parameter address of the GearInertia parameter
        /// </summary>
        protected override ParameterAddress GearInertiaParameterAddress => ParameterAddresses.P1_124321_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder1 parameter
        /// </summary>
        protected override InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress =>
            InternalParameterAddresses.I27;
    }
}
