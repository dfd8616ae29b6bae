/*
 * Specialises the generic value container for unsigned 16-bit values, forwarding sign checks,
 * parsing, formatting and text clearing to Knowledge with the currently selected physical unit.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class UShortToolParameterValueContainer : GenericToolParameterValueContainer<ushort>
    {
        public UShortToolParameterValueContainer(IParameterInfo<ushort> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }



        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Both the success flag and the value written through returnValue come straight from
        /// Knowledge; no range check for ushort is added here.
        /// </summary>
        protected override bool TryParse(string text, ref ushort returnValue)
        {
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Callers using a base-typed reference get the default the base declares for getFullValue,
        /// not this false.
        /// </summary>
        protected override string ValueToString(ushort value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }

    }

}
