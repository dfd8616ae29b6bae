/*
 * Specialises the generic value container for signed 8-bit values. Sign checks, parsing,
 * formatting and text clearing all go to Knowledge together with the currently selected physical
 * unit, so this class only picks the sbyte overloads and adds no range or sign logic of its own.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class SByteToolParameterValueContainer : GenericToolParameterValueContainer<sbyte>
    {
        public SByteToolParameterValueContainer(IParameterInfo<sbyte> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }



        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// A ref argument must match its parameter type exactly, so the ref sbyte here can bind
        /// only to an sbyte or generic Knowledge overload.
        /// </summary>
        protected override bool TryParse(string text, ref sbyte returnValue)
        {
            // Knowledge sets returnValue on every path, so whatever it held before is replaced even
            // when parsing fails.
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        protected override string ValueToString(sbyte value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }
    }

}
