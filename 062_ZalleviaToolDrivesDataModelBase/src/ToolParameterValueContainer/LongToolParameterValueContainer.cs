/*
 * Specialises the generic value container for 64-bit signed values: each of the four overridden
 * hooks passes its input straight to the matching Knowledge overload along with
 * SelectedPhysicalUnitDefinition, read at call time, so a change of unit applies to the next parse
 * or format. The class keeps no state of its own.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    public class LongToolParameterValueContainer : GenericToolParameterValueContainer<long>
    {
        public LongToolParameterValueContainer(IParameterInfo<long> parameter, PhysicalUnitDefinition selectedPhysicalUnitDefinition) :
            base(parameter, selectedPhysicalUnitDefinition)
        {
        }



        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);
        }

        protected override bool TryParse(string text, ref long returnValue)
        {
            // Knowledge sets the ref value on every path, so the old content
            // of returnValue is always overwritten.
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Calls through a base-typed reference take getFullValue's default from the base
        /// declaration, not from this one.
        /// </summary>
        protected override string ValueToString(long value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }
    }
}
