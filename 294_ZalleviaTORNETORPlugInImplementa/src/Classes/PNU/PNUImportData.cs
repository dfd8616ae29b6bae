namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Imported PNU data
    /// </summary>
    public class PNUImportData
    {
        /// <summary>
        /// The raw text of the CSV value column, kept unparsed. Its conversion depends on the
        /// target variable when it is saved.
        /// </summary>
        private string importValue;

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get
            {
                return this.importValue;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PNUImportData"/> class.
        /// </summary>
        /// <param name="importValue">The import value.</param>
        public PNUImportData(string importValue)
        {
            this.importValue = importValue;
        }
    }
}
