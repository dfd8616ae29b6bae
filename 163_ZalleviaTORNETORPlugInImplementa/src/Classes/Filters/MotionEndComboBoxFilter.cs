namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Classes.Filters
{
    using Zallevia.Common.Parameter;

    /// <summary>
    /// Only shows motion end entries, that are configurable on the interface, linked in error groups
    /// </summary>
    public class MotionEndComboBoxFilter : UI.Filters.CmmoBaseComboBoxFilter
    {
        /// <summary>
        /// This is the current error group index.
        /// </summary>
        private int currentIndex;

        /// <summary>
        /// Constructor that also refers to the current error group index
        /// </summary>
        /// <param name="cIndex">The current error group index number</param>
        public MotionEndComboBoxFilter(int cIndex)
        {
            // The index is 1-based; EnumEntryVisible subtracts 1 to reach the error group array,
            // so 0 would give index -1.
            currentIndex = cIndex;
        }

        /// <summary>
        /// Additional variables for the filter can be set here
        /// for example the limit for a variable
        /// </summary>
        /// <param name="enumEntry">The ParameterEnumEntry to be checked for visibility</param>
        /// <returns>True iff the given enum entry should appear</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // get the error group number by subtracting 1 from current index
            int errorGroupNum = (currentIndex - 1);
            // get the global reactions
            int reactions = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[errorGroupNum].ErrorReactionSum.Value;
            // get the entry value of the combobox
            int entryValue = 0;
            // Value 1 is checked as it is; other values are also tested shifted left by 3 bits.
            // For example 2 becomes 2 | 16 = 18, so either bit in the reaction sum makes the entry
            // visible.
            if (enumEntry.Value == 1)
            {
                entryValue = enumEntry.Value;
            }
            else
            {
                // masking
                entryValue = enumEntry.Value | (enumEntry.Value << 3);
            }
            // check for match
            return (reactions & entryValue) != 0;
        }
    }
}
