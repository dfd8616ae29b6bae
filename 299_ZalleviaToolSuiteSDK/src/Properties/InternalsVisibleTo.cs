using System.Runtime.CompilerServices;

// The suite graph's serializers create the metadata proxies through their internal constructor.
[assembly: InternalsVisibleTo("Zallevia.ToolSuite.Graph")]
