// Stand-in for the .NET Framework's System.Windows.Presentation: its identity (the version the framework's reference
// assembly carries).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
