using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("FirmwareInterfaces")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Zallevia AG  & Co. KG")]
[assembly: AssemblyProduct("FirmwareInterfaces")]

[assembly: AssemblyTrademark("")]
[assembly: AssemblyCopyright("Copyright 2007")]

[assembly: AssemblyVersion("2.10.7.61")]
[assembly: AssemblyInformationalVersion("2.10.7.61 27.05.2024T15:04:47")]

[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
