using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The formula writes only the internal parameter I27 and reads the tool parameters P1_1194_0_0
    /// and P1_1195_0_0. These attributes must list the same addresses returned by the three
    /// overrides below.
    /// </summary>
    [InternalParametersTarget(
        InternalParameterAddresses.I27_AddressString)]
    [InternalParametersInput()]

    [ToolParametersTarget()]
    [ToolParametersInput(
        "P1.1194.0.0",
        "P1.1195.0.0")]

    public class CmmtAsAxisFeedConstantEncoder1Formula : AxisFeedConstantEncoder1Formula
    {
        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsAxisFeedConstantEncoder1Formula"/> class.
        /// </summary>
        /// <param name="messenger">The Messenger Interface.</param>
        /// <param name="logic">The Logic instance</param>
        /// <param name="formulaIsDisabled">Flag to define if formula is disabled</param>
        public CmmtAsAxisFeedConstantEncoder1Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) :
            base(messenger, logic, formulaIsDisabled)
        {
        }

        #endregion // c'tor


        #region Parameters

        /// <summary>
        /// The parameter address of P1 numerator, e.g.<br/>
        /// Cmmt: P1.1194.0.0
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder1NumeratorValueParameterAddress
        {
            // This is the numerator input. It must be one of the addresses declared in
            // ToolParametersInput.
            get { return ParameterAddresses.P1_1194_0_0; }
        }

        /// <summary>
        /// The parameter address of P1 denominator, e.g.<br/>
        /// Cmmt: P1.1195.0.0
        /// </summary>
        protected override ParameterAddress AxisFeedConstantEncoder1DenominatorValueParameterAddress
        {
            // This is the denominator input, and it must also be declared in ToolParametersInput.
            // How a zero denominator is handled is decided by the base formula, not here.
            get { return ParameterAddresses.P1_1195_0_0; }
        }

        /// <summary>
        /// The internal parameter address of I27, e.g.<br/>
        /// Cmmt: I27
        /// </summary>
        protected override InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress
        {
            // The derived feed constant is stored in I27, which is why I27 is the only entry in
            // InternalParametersTarget.
            get { return InternalParameterAddresses.I27; }
        }

        #endregion Parameters
    }
}
