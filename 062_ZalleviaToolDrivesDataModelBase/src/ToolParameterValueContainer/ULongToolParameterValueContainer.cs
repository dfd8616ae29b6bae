/*
 * Specialises the generic value container for unsigned 64-bit values. Every overridden hook is a
 * one-line forward to Knowledge carrying SelectedPhysicalUnitDefinition, so changing how ulong
 * text is checked, parsed, shown or cleared means changing Knowledge, not this class.
 */
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class ULongToolParameterValueContainer : GenericToolParameterValueContainer<ulong>
    {
        /// <summary>
        /// Arguments pass unchanged to the base constructor.
        /// </summary>
        public ULongToolParameterValueContainer(IParameterInfo<ulong> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }



        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// The ref ulong argument must match exactly, which restricts binding to a ulong or generic
        /// Knowledge TryParse overload.
        /// </summary>
        protected override bool TryParse(string text, ref ulong returnValue)
        {
            // Knowledge sets returnValue on every path, so whatever it held before is replaced even
            // when parsing fails.
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        protected override string ValueToString(ulong value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }
    }
}
