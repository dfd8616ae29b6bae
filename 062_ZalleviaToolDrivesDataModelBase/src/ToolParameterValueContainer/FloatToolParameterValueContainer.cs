using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Knowledges;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Class for float parameters which will be used for menu tree handling.
    /// </summary>
    public class FloatToolParameterValueContainer : GenericToolParameterValueContainer<float>
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the FloatToolParameterValueContainer class.
        /// Constructor for the Float class.
        /// </summary>
        /// <param name="parameter">The tool parameters.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        public FloatToolParameterValueContainer(IParameterInfo<float> parameter, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition)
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
            // The float overload is chosen by the argument type. If the generic type changes to
            // double, a different overload with possibly different rules would run.
            return Knowledge.HasIllegalSign(text, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Try to parse the passed string into the return value type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="returnValue">The return value.</param>
        /// <returns>true / false</returns>
        protected override bool TryParse(string text, ref float returnValue)
        {
            // Parsing uses the float overload with the current unit. Range and precision handling
            // for float input is left to Knowledge.
            return Knowledge.TryParse(text, ref returnValue, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Converts a value to string, using the capture type of the T (no conversion) if the physical unit is not set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> [exponential allowed].</param>
        /// <param name="getFullValue">if set to <c>true</c> [get full value].</param>
        /// <returns>The string converted.</returns>
        protected override string ValueToString(float value, bool exponentialAllowed, bool getFullValue = false)
        {
            // The float value is formatted with the selected unit. The two flags are forwarded so
            // callers control exponential notation and full-length output.
            return Knowledge.ValueToString(value, this.SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue); ;
        }


        /// <summary>
        /// Checks if given value is empty and returns empty if so.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns> Cleaned string.</returns>
        protected override string ClearText(string value)
        {
            // The text is cleaned with the selected unit, keeping it consistent with the float
            // check, parse and format calls.
            return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition);
        }
        #endregion
    }
}
