using System.Reflection;

[assembly: AssemblyProduct("Zallevia.Plugin.UI.Controls")]
[assembly: AssemblyVersion("0.0.0.0")]
