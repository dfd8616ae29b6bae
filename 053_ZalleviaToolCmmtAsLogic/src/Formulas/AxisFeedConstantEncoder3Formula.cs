/*
 * Converts a numerator and denominator pair of device parameters into one internal floating-point
 * value scaled by 1000. The attributes name the two tool parameters as inputs and internal value
 * I64 as the target, which are the same addresses Calculate reads and writes. Calculate acts only
 * on object-value changes. It passes the strongest reinit group of the inputs to the target, then
 * writes the quotient once both inputs and the target are found.
 * AxisFeedConstantEncoder3ReverseFormula converts back between the same addresses.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersTarget(InternalParameterAddresses.I64_AddressString)]
    [ToolParametersInput("P1.11593.0.1", "P1.11594.0.1")]
    [InternalParametersInput]
    [ToolParametersTarget]
    public class AxisFeedConstantEncoder3Formula : Formula
    {

        public AxisFeedConstantEncoder3Formula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        #region Parameters

        protected ParameterAddress AxisFeedConstantEncoder3NumeratorValueParameterAddress =>
            ParameterAddresses.P1_11593_0_1;

        protected ParameterAddress AxisFeedConstantEncoder3DenominatorValueParameterAddress =>
            ParameterAddresses.P1_11594_0_1;

        protected InternalParameterAddress AxisFeedConstantEncoder3ValueParameterAddress =>
            InternalParameterAddresses.I64;

        #endregion
        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString, string propertyName)
        {
            // Changes to any other property of an input are ignored. An empty property name is
            // accepted too, so a call that names no property still recalculates.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            IToolParameter numeratorParam = GetInputToolParameter(AxisFeedConstantEncoder3NumeratorValueParameterAddress);
            IToolParameter denominatorParam = GetInputToolParameter(AxisFeedConstantEncoder3DenominatorValueParameterAddress);
            IToolValue inernalParamTarget = GetTargetToolValue(AxisFeedConstantEncoder3ValueParameterAddress);

            if (inernalParamTarget != null)
            {
                // The reinit group is copied even when one input is missing, because this step
                // runs before the all-present check below.
                inernalParamTarget.ReinitGroup = ReInitGroupHelper.GetStrongestReInitGroup(numeratorParam, denominatorParam);
            }

            // If either input or the target is missing, nothing is written and the target keeps
            // its previous value.
            if (numeratorParam != null &&
                denominatorParam != null &&
                inernalParamTarget != null)
            {
                // The leading 1000d makes the arithmetic double, so the unsigned division is not
                // truncated: numerator 3 and denominator 2 give 3000.0 / 2 = 1500.0. A zero
                // denominator gives infinity, or NaN when the numerator is also zero, and throws
                // no exception.
                inernalParamTarget.SetAs(1000d * numeratorParam.GetAs<uint>() / denominatorParam.GetAs<uint>());
            }
        }
    }
}
