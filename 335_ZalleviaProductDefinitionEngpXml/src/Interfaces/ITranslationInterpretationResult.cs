namespace Zallevia.ProductDefinition.EngpXmlHandling.Interfaces
{
    /// <summary>
    /// Represents the result of an interpretation from an <see cref="IInterpretable&lt;TResult&gt;"/>
    /// </summary>
    public interface ITranslationInterpretationResult
    {
        /// <summary>
        /// Gets the language.
        /// </summary>
        /// <value>
        /// The language.
        /// </value>
        string Language { get; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        string Version { get; }

        /// <summary>
        /// Gets a value indicating whether the file is parseable.
        /// </summary>
        /// <value>
        /// <c>true</c> if [file not parseable]; otherwise, <c>false</c>.
        /// </value>
        bool FileNotParseable { get; }

    }
}
