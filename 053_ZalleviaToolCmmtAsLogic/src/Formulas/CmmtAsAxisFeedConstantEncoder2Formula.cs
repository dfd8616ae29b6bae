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
    /// provide tool parameters values for internal AxisFeedConstantEncoder2 parameter
    /// </summary>
    [ToolParametersInput("P1.11593.0.0",
        "P1.11594.0.0")]
    [ToolParametersTarget]

    [InternalParametersInput]
    [InternalParametersTarget("I31")]
    public class CmmtAsAxisFeedConstantEncoder2Formula : AxisFeedConstantEncoder2Formula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsAxisFeedConstantEncoder2Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {}

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder2NumeratorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder2NumeratorValueParameterAddress =>
            ParameterAddresses.P1_11593_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder2DenominatorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder2DenominatorValueParameterAddress =>
            ParameterAddresses.P1_11594_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder2 parameter
        /// </summary>
        protected override InternalParameterAddress AxisFeedConstantEncoder2ValueParameterAddress =>
            InternalParameterAddresses.I31;
    }
}
