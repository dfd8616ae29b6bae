// Stand-in for PresentationFramework's identity: the framework assembly's version (its public key is the project's key file).
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
