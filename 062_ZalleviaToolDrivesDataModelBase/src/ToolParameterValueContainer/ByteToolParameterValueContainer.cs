using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Knowledges;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Class for byte parameters which will be used for menu tree handling.
    /// </summary>
    public class ByteToolParameterValueContainer : GenericToolParameterValueContainer<byte>
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the ByteToolParameterValueContainer class.
        /// Constructor for the byte class.
        /// </summary>
        /// <param name="parameter">The tool parameters.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        public ByteToolParameterValueContainer(IParameterInfo<byte> parameter, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition)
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
            // The byte overload is selected by the argument type. Checking against the selected
            // unit keeps the accepted characters tied to the unit shown in the menu.
            return Knowledge.HasIllegalSign(text, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Try to parse the passed string into the return value type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="returnValue">The return value.</param>
        /// <returns>true / false</returns>
        protected override bool TryParse(string text, ref byte returnValue)
        {
            // Parsing uses the byte overload of Knowledge.TryParse with the current unit. Whether
            // out-of-range input fails or is adjusted is decided inside Knowledge, not here.
            return Knowledge.TryParse(text, ref returnValue, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Converts a value to string, using the capture type of the T (no conversion) if the physical unit is not set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> [exponential allowed].</param>
        /// <param name="getFullValue">if set to <c>true</c> [get full value].</param>
        /// <returns>The string converted.</returns>
        protected override string ValueToString(byte value, bool exponentialAllowed, bool getFullValue = false)
        {
            // The byte value is formatted with the selected unit. The two flags are forwarded so
            // callers control exponential notation and full-length output.
            return Knowledge.ValueToString(value, this.SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }


        /// <summary>
        /// Checks if given value is empty and returns empty if so.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns> Cleaned string.</returns>
        protected override string ClearText(string value)
        {
            // Cleaning uses the selected unit, matching the unit context that HasIllegalSign and
            // TryParse receive for this byte parameter.
            return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition);
        }
        #endregion
    }
}
