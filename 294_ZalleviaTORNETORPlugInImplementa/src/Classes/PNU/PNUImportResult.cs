namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Result of a PNU import.
    /// </summary>
    public class PNUImportResult
    {
        /// <summary>
        /// The number of items whose data was saved. It is 0 for every result except Success.
        /// </summary>
        private int importCount;
        private ImportResult result;

        /// <summary>
        ///Result of a PNU import.
        /// </summary>
        public enum ImportResult
        {
            /// <summary>
            /// The import has no 1192:6 item, or that item has no value.
            /// </summary>
            SystemOfUnitsMissing,
            /// <summary>
            /// The unit system in the file differs from the current one, and no cylinder item was
            /// available to switch it.
            /// </summary>
            SystemOfUnitsDiffers,
            Success
        }
        
        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public ImportResult Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Gets the number of imported PNUs.
        /// </summary>
        /// <value>The import count.</value>
        public int ImportCount
        {
            get
            {
                return importCount;
            }
        }       

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUImportResult"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="importCount">The import count.</param>
        public PNUImportResult(ImportResult result, int importCount)
        {
            this.result = result;
            this.importCount = importCount;          
        }
    }
}
