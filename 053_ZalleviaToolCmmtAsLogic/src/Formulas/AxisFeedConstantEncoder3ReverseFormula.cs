/*
 * Splits the internal value I64 back into the numerator and denominator tool parameters, which is
 * the inverse of AxisFeedConstantEncoder3Formula. Calculate removes the factor 1000, builds a
 * continued fraction and takes a bounded best approximation. When that approximation differs from
 * the exact fraction, it reports the change through the messenger and overwrites I64 with the
 * approximated value. The numerator and denominator are written afterwards, so the stored pair
 * always matches the value left in I64.
 */
using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Drives.LogicBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    [InternalParametersInput(InternalParameterAddresses.I64_AddressString)]
    [ToolParametersTarget("P1.11593.0.1", "P1.11594.0.1")]
    [ToolParametersInput]
    [InternalParametersTarget]
    public class AxisFeedConstantEncoder3ReverseFormula : Formula
    {

        public AxisFeedConstantEncoder3ReverseFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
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
            // The same filter as the forward formula applies: only object-value changes, or an
            // empty property name, trigger the split.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }
            
            IToolValue internalParamInput = GetInputToolValue(AxisFeedConstantEncoder3ValueParameterAddress);

            if (internalParamInput != null)
            {
                // A value with errors is not split, so neither target parameter is written.
                if (internalParamInput.HasErrors)
                {
                    return;
                }

                IToolParameter numeratorParam = GetTargetToolParameter(AxisFeedConstantEncoder3NumeratorValueParameterAddress);
                IToolParameter denominatorParam = GetTargetToolParameter(AxisFeedConstantEncoder3DenominatorValueParameterAddress);
                // Dividing by 1000 undoes the forward scaling. For example, an internal value of
                // 1500 becomes a ratio of 1.5 before the fraction is built.
                ContinuedFraction cf = new ContinuedFraction(internalParamInput.GetAs<double>() / 1000d);
                // The limited fraction is the pair that gets written, so the two 131072u arguments
                // decide what the device receives.
                Ufraction limitedFraction = cf.GetBestApproximation(131072u, 131072u);
                Ufraction originalFraction = cf.GetOriginalFraction();
                // Here the reinit group is set on the input value and not on a target, the reverse
                // of what the forward formula does.
                internalParamInput.ReinitGroup = ReInitGroupHelper.GetStrongestReInitGroup(numeratorParam, denominatorParam);

                // A difference in either term means the exact ratio could not be kept, so the
                // displayed value must change to match what is written.
                if (limitedFraction.Numerator != originalFraction.Numerator ||
                    limitedFraction.Denominator != originalFraction.Denominator)
                {
                    // The approximated ratio is scaled back by 1000, so newValue is in the same
                    // units as the original internal value.
                    double newValue = (double)limitedFraction.Numerator / (double)limitedFraction.Denominator * 1000;
                    // The message carries the internal address, the exact value and the
                    // approximated value, each rebuilt from its fraction times 1000.
                    Messenger?.Send(MessageTypeDefines.ToolValueApproximated, new DataMessageArgs<Tuple<object, object, object>>(
                        new Tuple<object, object, object>(internalParamInput.InternalParameterAddress, (double)originalFraction.Numerator / (double)originalFraction.Denominator * 1000, newValue), LoggingLevel.Information, "Feedconstant approximated"));
                    // Overwriting the input keeps I64 consistent with the pair written below,
                    // instead of leaving it at a value the parameters cannot represent.
                    internalParamInput.SetAs(newValue);
                }

                // The null-conditional calls skip a missing target without error, so one parameter
                // can be written while the other is not.
                numeratorParam?.SetAs(limitedFraction.Numerator);
                denominatorParam?.SetAs(limitedFraction.Denominator);
            }
        }
    }
}
