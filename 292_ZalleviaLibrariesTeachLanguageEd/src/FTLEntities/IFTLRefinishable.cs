namespace Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities
{
    /// <summary>
    /// Interface for objects which need a refinishing of the parsing
    /// </summary>
    public interface IFTLRefinishable
    {
        /// <summary>
        /// Refinishes the parsing.
        /// </summary>
        void RefinishParsing();
    }
}
