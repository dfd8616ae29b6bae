using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Knowledges;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Class for double parameters which will be used for menu tree handling.
    /// </summary>
    public class DoubleToolParameterValueContainer : GenericToolParameterValueContainer<double>
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the DoubleToolParameterValueContainer class.
        /// Constructor for the double class.
        /// </summary>
        /// <param name="parameter">The tool parameters.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        public DoubleToolParameterValueContainer(IParameterInfo<double> parameter, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition)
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
            // The double overload is picked by the static argument type. The selected unit is
            // passed so the character check follows the unit shown to the user.
            return Knowledge.HasIllegalSign(text, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Try to parse the passed string into the return value type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="returnValue">The return value.</param>
        /// <returns>true / false</returns>
        protected override bool TryParse(string text, ref double returnValue)
        {
            // Parsing uses the double overload with the current unit, so unit-dependent
            // interpretation of typed text happens inside Knowledge for every entry.
            return Knowledge.TryParse(text, ref returnValue, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Converts a value to string, using the capture type of the T (no conversion) if the physical unit is not set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> [exponential allowed].</param>
        /// <param name="getFullValue">if set to <c>true</c> [get full value].</param>
        /// <returns>The string converted.</returns>
        protected override string ValueToString(double value, bool exponentialAllowed, bool getFullValue = false)
        {
            // exponentialAllowed and getFullValue are forwarded unchanged. For doubles they decide
            // whether large or small values may appear in exponential form and at full length.
            return Knowledge.ValueToString(value, this.SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue); ;
        }


        /// <summary>
        /// Checks if given value is empty and returns empty if so.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns> Cleaned string.</returns>
        protected override string ClearText(string value)
        {
            // The text is cleaned with the selected unit, keeping it in step with the parse and
            // format calls of this double parameter.
            return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition);
        }
        #endregion
    }
}
