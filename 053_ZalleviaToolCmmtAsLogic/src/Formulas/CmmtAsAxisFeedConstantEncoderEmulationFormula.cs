using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using InternalParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.InternalParameterAddresses;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// provide tool parameters values for internal AxisFeedConstantEncoderEmulation parameter
    /// </summary>
    [ToolParametersInput("P1.11593.0.1",
        "P1.11594.0.1")]
    [ToolParametersTarget]

    [InternalParametersInput]
    [InternalParametersTarget("I37")]
    public class CmmtAsAxisFeedConstantEncoderEmulationFormula : AxisFeedConstantEncoderEmulationFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsAxisFeedConstantEncoderEmulationFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {}

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoderEmulationNumeratorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoderEmulationNumeratorValueParameterAddress =>
            ParameterAddresses.P1_11593_0_1;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoderEmulationDenominatorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoderEmulationDenominatorValueParameterAddress =>
            ParameterAddresses.P1_11594_0_1;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoderEmulation parameter
        /// </summary>
        protected override InternalParameterAddress AxisFeedConstantEncoderEmulationValueParameterAddress =>
            InternalParameterAddresses.I37;
    }
}
