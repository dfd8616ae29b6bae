/*
 * Keeps the first encoder source off the value held by the second. When a calculation runs and
 * both values are equal, the first source target is switched to another legal choice. The first
 * address is looked up among the targets and the second among the inputs, so both must be resolved
 * before anything can change.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class Encoder1SourceToggleFormula : Formula
    {
        public Encoder1SourceToggleFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress Encoder1SourceParameterAddress { get;}

        protected abstract ParameterAddress Encoder2SourceParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString,
            string propertyName)
        {
            // Only value changes get through, plus the empty property name used by construction,
            // re-enabling and manual runs.
            if (propertyName != "ObjectValue" && propertyName != string.Empty)
            {
                return;
            }

            var encoder1SourceTarget = GetTargetToolParameter(Encoder1SourceParameterAddress);
            var encoder2SourceInput = GetInputToolParameter(Encoder2SourceParameterAddress);

            if (encoder1SourceTarget != null && encoder2SourceInput != null && Equals(encoder1SourceTarget.ObjectValue, encoder2SourceInput.ObjectValue))
            {
                // Takes the first legal possibility that does not equal the second source's value.
                // With legal A, B, C and both sources at A, the first becomes B. A null list, or
                // no entry that differs, sets null.
                encoder1SourceTarget.ObjectValue =  encoder1SourceTarget.LegalPossibilities?.Cast<object>().FirstOrDefault(x =>
                    !Equals(x as EnumEntry, encoder2SourceInput.ObjectValue));
            }
        }
    }
}
