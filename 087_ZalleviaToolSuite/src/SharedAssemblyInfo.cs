using System.Reflection;

[assembly: AssemblyVersion("2.4.0.442")]
