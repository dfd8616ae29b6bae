/*
 * Integer form of the generic container, which hands sign checking, parsing, formatting and text
 * cleanup to the type knowledge. Each call passes the selected physical unit, so text is read and
 * written in that unit rather than in the raw unit.
 */
using Zallevia.Tool.Drives.CommonLibBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class IntToolParameterValueContainer : GenericToolParameterValueContainer<int>
    {
        public IntToolParameterValueContainer(IParameterInfo<int> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition) { }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Writes the parsed number into returnValue by reference and returns whether parsing
        /// succeeded, reading the text in the selected unit.
        /// </summary>
        protected override bool TryParse(string text, ref int returnValue)
        {
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Passes the exponent and full-value flags on unchanged; getFullValue is false unless the
        /// caller sets it.
        /// </summary>
        protected override string ValueToString(int value, bool exponentialAllowed,  bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value) { return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition); }
    }
}
