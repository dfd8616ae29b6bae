/*
 * Mirror of the Encoder1 toggle that moves the second encoder source off the value held by the
 * first. When a calculation runs and both values are equal, the second source target is switched
 * to another legal choice. Here the first address is looked up among the inputs and the second
 * among the targets, so the roles are reversed.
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
    public abstract class Encoder2SourceToggleFormula : Formula
    {
        public Encoder2SourceToggleFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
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

            var encoder1SourceInput = GetInputToolParameter(Encoder1SourceParameterAddress);
            var encoder2SourceTarget = GetTargetToolParameter(Encoder2SourceParameterAddress);

            if (encoder1SourceInput != null && encoder2SourceTarget != null && Equals(encoder1SourceInput.ObjectValue, encoder2SourceTarget.ObjectValue))
            {
                // Takes the first legal possibility that does not equal the first source's value.
                // With legal A, B, C and both sources at A, the second becomes B. A null list, or
                // no entry that differs, sets null.
                encoder2SourceTarget.ObjectValue =  encoder2SourceTarget.LegalPossibilities?.Cast<object>().FirstOrDefault(x =>
                    !Equals(x as EnumEntry, encoder1SourceInput.ObjectValue));
            }
        }
    }
}
