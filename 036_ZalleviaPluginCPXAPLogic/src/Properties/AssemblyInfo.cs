using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Zallevia.Plugin.CPX_AP.Bootstrapper")]
