/*
 * Specialises the generic value container for unsigned 32-bit values, sending sign checks,
 * parsing, formatting and text clearing to Knowledge with the selected physical unit read fresh on
 * each call; no value, range or unit is cached here.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class UIntToolParameterValueContainer : GenericToolParameterValueContainer<uint>
    {
        public UIntToolParameterValueContainer(IParameterInfo<uint> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }



        /// <summary>
        /// Whether a sign is illegal is decided entirely by Knowledge; this override only supplies
        /// the unit.
        /// </summary>
        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        protected override bool TryParse(string text, ref uint returnValue)
        {
            // Knowledge sets returnValue on every path, so whatever it held before is replaced even
            // when parsing fails.
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Calls through a base-typed reference use the default the base declares for getFullValue,
        /// not this one.
        /// </summary>
        protected override string ValueToString(uint value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }
    }
}
