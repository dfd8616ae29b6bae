using System.Runtime.CompilerServices;

// The native services (assembly loading, activators, startup info) are implemented by the
// Windows hosting assembly.
[assembly: InternalsVisibleTo("Zallevia.Plugin.Hosting")]
