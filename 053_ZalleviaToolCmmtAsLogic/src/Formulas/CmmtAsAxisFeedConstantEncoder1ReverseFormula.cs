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
    /// Computes internal AxisFeedConstantEncoder1 parameter
    /// </summary>
    [ToolParametersTarget("P1.1194.0.0",
        "P1.1195.0.0")]
    [ToolParametersInput]

    [InternalParametersInput("I27")]
    [InternalParametersTarget]
    public class CmmtAsAxisFeedConstantEncoder1ReverseFormula : AxisFeedConstantEncoder1ReverseFormula
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messenger">messenger detected by plugin manager</param>
        /// <param name="logic">logic detected by plugin manager</param>
        /// <param name="formulaIsDisabled">provide if formula is deactivated/activated in config data</param>
        public CmmtAsAxisFeedConstantEncoder1ReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {}

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder1NumeratorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder1NumeratorValueParameterAddress => ParameterAddresses.P1_1194_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder1DenominatorValue parameter
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder1DenominatorValueParameterAddress => ParameterAddresses.P1_1195_0_0;

        /// <summary>
        /// Defines an parameter address of the AxisFeedConstantEncoder1 parameter
        /// </summary>
        protected override InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress => InternalParameterAddresses.I27;
    }
}
