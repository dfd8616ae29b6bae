using System.Reflection;

[assembly: AssemblyProductAttribute("Zallevia.CODESYS.Management.plugin")]
[assembly: AssemblyTitleAttribute("Zallevia.CODESYS.Management.plugin")]
[assembly: AssemblyVersionAttribute("3.5.15.190")]
