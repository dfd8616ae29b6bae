using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle ("Zallevia.Scan.Firmware")]
[assembly: AssemblyDescription ("")]
[assembly: AssemblyCompany ("Example Automation")]
[assembly: AssemblyProduct ("")]
[assembly: AssemblyCopyright ("Copyright  Example Automation 2010")]
[assembly: AssemblyTrademark ("")]
[assembly: AssemblyCulture ("")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

[assembly: AssemblyVersion("2.2.*")]
[assembly: AssemblyFileVersion("2.2.0.0")]
