using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Knowledges;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Localisation;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Class for enum entry parameters which will be used for menu tree handling.
    /// </summary>
    public class EnumEntryToolParameterValueContainer : GenericToolParameterValueContainer<EnumEntry>
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the EnumEntryToolParameterValueContainer class.
        /// Constructor for the enum entry class.
        /// </summary>
        /// <param name="parameter">The tool parameters.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        public EnumEntryToolParameterValueContainer(IParameterInfo<EnumEntry> parameter, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition)
        {
        }
        #endregion

        #region protected methods

        /// <summary>
        /// Checks for illeagal signs.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns>true / false</returns>
        protected override bool HasIllegalSign(string text)
        {
            // The EnumEntry overload is chosen by the generic type. The check receives only the
            // unit and not the possible options, so option matching happens in TryParse.
            return Knowledge.HasIllegalSign(text, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Try to parse the passed string into the return value type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="returnValue">The return value.</param>
        /// <returns>true / false</returns>
        protected override bool TryParse(string text, ref EnumEntry returnValue)
        {
            // The allowed options come from the current Value. If Value is null, the
            // null-conditional passes null instead of throwing, and Knowledge must handle the
            // missing list.
            return Knowledge.TryParse(text, ref returnValue, this.SelectedPhysicalUnitDefinition, Value?.Possibilities);
        }

        /// <summary>
        /// Converts a value to string, using the capture type of the T (no conversion) if the physical unit is not set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> [exponential allowed].</param>
        /// <param name="getFullValue">if set to <c>true</c> [get full value].</param>
        /// <returns>The string converted.</returns>
        protected override string ValueToString(EnumEntry value, bool exponentialAllowed, bool getFullValue = false)
        {
            // An entry is formatted with the same unit and flag arguments as numeric types. This
            // keeps one call shape across all containers even where the flags may not apply.
            return Knowledge.ValueToString(value, this.SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        /// <summary>
        /// Checks if given value is empty and returns empty if so.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns> Cleaned string.</returns>
        protected override string ClearText(string value)
        {
            // Cleaning uses only the unit, not the options, matching the argument set that
            // HasIllegalSign receives for this EnumEntry parameter.
            return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition);
        }
        #endregion
    }
}
