namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using Zallevia.EditorSDK.Unit;

    /// <summary>
    /// Indexer to access adapted unit types.
    /// </summary>
    public class UnitTypeIndexer
    {
        private UnitTypeIndexer()
        {
        }

        /// <summary>
        /// Returns teh unit item at the specified text.
        /// </summary>
        /// <param name="unitType">
        /// The unit type.
        /// </param>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <returns>
        /// The <see cref="UnitItem"/>.
        /// </returns>
        public static UnitItem GetUnitItem(UnitType unitType, string text)
        {
            // The first item whose Text matches exactly (ordinal, case-sensitive) is returned. If
            // nothing matches, the result is null.
            foreach (UnitItem item in unitType)
            {
                if (item.Text == text)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the unit item at the specified index.
        /// </summary>
        /// <param name="unitType">
        /// The unit type.
        /// </param>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <returns>
        /// The <see cref="UnitItem"/>.
        /// </returns>
        public static UnitItem GetUnitItem(UnitType unitType, int index)
        {
            // Walks by enumeration order. A negative or too-large index returns null instead of
            // throwing.
            int i = 0;
            foreach (UnitItem item in unitType)
            {
                if (i == index)
                {
                    return item;
                }

                i++;
            }

            return null;
        }
    }
}
