namespace Zallevia.Scan
{
    /// <summary>
    /// Interface for an OEM specific language translator.
    /// A OEM service provider should implement this interface.
    /// </summary>
    public interface ITranslator
    {
        /// <summary>
        /// The first overload fills parameters into the text; the second picks the text for a
        /// language.
        /// </summary>
        string Translate(string id, params object[] parameters);
        string Translate(string id, string language);
    }
}
