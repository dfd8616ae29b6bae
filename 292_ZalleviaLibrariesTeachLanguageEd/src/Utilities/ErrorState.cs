namespace Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities
{
    /// <summary>
    /// Describes the error in a format evaluation
    /// </summary>
    public enum ErrorState
    {
        /// <summary>
        /// In passing object type detected
        /// </summary>
        WrongType,
        /// <summary>
        /// Can't detect the type of the passed value string.
        /// </summary>
        UnknownType,

        /// <summary>
        /// Syntaxerror in passed format string.
        /// </summary>
        SyntaxError,
        /// <summary>
        /// Unexpected Token in passed format string.
        /// </summary>
        UnexpectedToken
    }
}
