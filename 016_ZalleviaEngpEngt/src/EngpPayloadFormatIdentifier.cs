/*
 * Holds three string constants naming payload formats; each value matches its own field name.
 */
namespace Zallevia.Engp.Engt
{
    /// <summary>
    /// Callers compile const values into their own code, so changing one means recompiling them.
    /// </summary>
    public static class EngpPayloadFormatIdentifier
    {
        public const string XML = "XML";

        public const string JSON = "JSON";

        public const string BIN = "BIN";
    }
}
