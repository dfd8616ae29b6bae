// Stand-in for System.Management.Automation's identity: the version of the Windows PowerShell assembly (its public key is
// the project's key file).
using System.Reflection;

[assembly: AssemblyVersion("3.0.0.0")]
[assembly: AssemblyFileVersion("3.0.0.0")]
