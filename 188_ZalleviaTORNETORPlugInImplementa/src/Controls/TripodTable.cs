/*
 * Shows a fixed table of ten labeled rows and three columns, whose headers and widths are
 * constants and which passes all-zero arguments to the TwistedTable base.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    /// <summary>
    /// Displays 3D-coordinates
    /// </summary>
    public class TripodTable : TwistedTable
    {
        public TripodTable() : base(0, 0, 0, 0)
        {
        }

        protected override string[] GetRowHeaders()
        {
            return new string[]
            {
                "F1x",
                "F2x",
                "F3x",
                "D1x",
                "D2x",
                "D3x",
                "P1x",
                "P2x",
                "P3x",
                "LLx"
             };
        }

        protected override string[] GetColumnHeaders()
        {
            return new string[]
            {
                "x = 0",
                "x = 1",
                "x = 2"
            };
        }

        /// <summary>
        /// Returns null rather than a unit string for each row.
        /// </summary>
        protected override string[] GetUnitTranslations()
        {
            return null;
        }

        /// <summary>
        /// One width of 80 for each of the three column headers, so this array and the column
        /// headers must stay the same length.
        /// </summary>
        protected override int[] GetColumnsWidth()
        {
            return new int[]{ 80, 80, 80 };
        }
    }
}
