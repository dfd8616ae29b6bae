// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Highlighting): the syntax highlighting definitions by name or file
// extension. Here a definition carries only its name.
using System;
using System.Collections.Generic;

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    public class HighlightingManager
    {
        private static readonly Dictionary<string, string> Names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "XML", "XML" }, { ".xml", "XML" }, { ".iodd", "XML" }, { ".xsd", "XML" },
            { "JavaScript", "JavaScript" }, { "Json", "Json" }, { ".json", "Json" }, { ".apdd", "Json" },
        };

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        /// <summary>The definition of that name (XML, Json, ...) or null for a name it does not know.</summary>
        public IHighlightingDefinition GetDefinition(string name) =>
            name != null && Names.TryGetValue(name, out var definition) ? new HighlightingDefinition(definition) : null;

        private sealed class HighlightingDefinition : IHighlightingDefinition
        {
            public HighlightingDefinition(string name)
            {
                Name = name;
            }

            public string Name { get; }
        }
    }
}
