namespace Zallevia.Engp.Contract
{
    /// <summary>
    /// Provides ENGP payload formats identifier strings.
    /// </summary>
    public static class EngpPayloadFormatIdentifier
    {
        /// <summary>
        /// Defines the binary format identifier.
        /// </summary>
        public const string BIN = "BIN";

        /// <summary>
        /// Defines the json format identifier.
        /// </summary>
        public const string JSON = "JSON";

        /// <summary>
        /// Defines the xml format identifier.
        /// </summary>
        public const string XML = "XML";
    }
}
