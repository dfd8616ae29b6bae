namespace Zallevia.Engp.Parser
{
    // This class is to find the configuration file format of the supported parsers
    // The naming convention should be consistent with the file format
    public static class EngpPayloadFormatIdentifier
    {
        /// <summary>
        /// Const values are copied into calling assemblies, so changing one requires rebuilding
        /// them.
        /// </summary>
        public const string JSON = "JSON";
        public const string BIN = "BIN";
        public const string XML = "XML";
    }
}
