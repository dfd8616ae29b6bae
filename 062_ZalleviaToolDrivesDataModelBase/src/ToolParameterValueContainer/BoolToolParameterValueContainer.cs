using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Knowledges;

namespace Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer
{
    /// <summary>
    /// Class for bool parameters which will be used for menu tree handling.
    /// </summary>
    public class BoolToolParameterValueContainer : GenericToolParameterValueContainer<bool>
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the BoolToolParameterValueContainer class.
        /// Constructor for the bool class.
        /// </summary>
        /// <param name="parameter">The tool parameters.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        public BoolToolParameterValueContainer(IParameterInfo<bool> parameter, Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.PhysicalUnitDefinition selectedPhysicalUnitDefinition) : base(parameter, selectedPhysicalUnitDefinition)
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
            // The overload of Knowledge.HasIllegalSign is chosen by the bool argument type, so the
            // allowed characters follow the bool rules together with the unit currently selected
            // on this container.
            return Knowledge.HasIllegalSign(text, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Try to parse the passed string into the return value type.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="returnValue">The return value.</param>
        /// <returns>true / false</returns>
        protected override bool TryParse(string text, ref bool returnValue)
        {
            // Parsing goes through the bool overload of Knowledge.TryParse. The selected unit is
            // passed on every call, so the same text can parse differently after the unit changes.
            return Knowledge.TryParse(text, ref returnValue, this.SelectedPhysicalUnitDefinition);
        }

        /// <summary>
        /// Converts a value to string, using the capture type of the T (no conversion) if the physical unit is not set.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="exponentialAllowed">if set to <c>true</c> [exponential allowed].</param>
        /// <param name="getFullValue">if set to <c>true</c> [get full value].</param>
        /// <returns>The string converted.</returns>
        protected override string ValueToString(bool value, bool exponentialAllowed, bool getFullValue = false)
        {
            // Both flags are forwarded unchanged. exponentialAllowed and getFullValue only take
            // effect if the shared bool formatting in Knowledge uses them.
            return Knowledge.ValueToString(value, this.SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }


        /// <summary>
        /// Checks if given value is empty and returns empty if so.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns> Cleaned string.</returns>
        protected override string ClearText(string value)
        {
            // The text is cleaned against the selected unit, so the display and input paths see
            // the same unit context for this bool parameter.
            return Knowledge.ClearText(value, this.SelectedPhysicalUnitDefinition);
        }
        #endregion
    }
}
