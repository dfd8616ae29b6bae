// Stand-in for WPF's PresentationFramework: its identity (the version the framework's reference assembly carries; its public
// key is the project's key file).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
