using Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor.Utilities
{
    /// <summary>
    /// Class that encapsulates a not yet know FTL-Type that was mapped at the entity line
    /// </summary>
    public class UnknownFTLTypeEntry
    {
        // Reference to the corresponding entity
        public IFTLRedefinable Reference;

        // Line at editor parser start-time 
        public int Line;

        // Start/EndColumn of the mapped type name
        public int startColumn;

        public int endColumn;
    }
}
