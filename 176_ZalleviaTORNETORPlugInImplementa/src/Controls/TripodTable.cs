namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Class TripodTable
    /// </summary>
    public class TripodTable : TwistedTable
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TripodTable()
            : base(0, 0, 0, 0)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a string[] with the row header.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetRowHeaders()
        {
            return new[]{"F1x", "F2x", "F3x",
                            "D1x", "D2x", "D3x",
                            "P1x", "P2x", "P3x",
                            "LLx"};
        }

        /// <summary>
        /// Returns a string[] with the column header.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetColumnHeaders()
        {
            return new[] { "x = 0", "x = 1", "x = 2" };
        }

        /// <summary>
        /// Returns an unit-translations string.
        /// </summary>
        /// <returns></returns>
        protected override string[] GetUnitTranslations()
        {
            return null;
        }

        /// <summary>
        /// Returns an int[] with the width-information of each column.
        /// </summary>
        /// <returns></returns>
        protected override int[] GetColumnsWidth()
        {
            return new[] { 80, 80, 80 };
        }

        #endregion
    }
}
