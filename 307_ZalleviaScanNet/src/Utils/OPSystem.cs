/*
 * Identifies the host Windows platform from static Environment data: the service pack string, a 32
 * or 64 bit guess from the PROCESSOR_ARCHITECTURE variable, and a named release mapped from the
 * platform ID and version numbers. The methods are independent and keep no state.
 */
using System;

namespace Zallevia.Scan.Net.Utils
{
    public class OPSystem
    {
        public enum OperatingSystems
        {
            Windows95,
            Windows98,
            Windows98SecondEdition,
            WindowsMe,
            WindowsNT3_51,
            WindowsNT4_0,
            Windows2000,
            WindowsXP,
            WindowsVista,
            Windows7,
            /// <summary>
            /// GetOperatingSystem returns this for any platform or version that its switches do not
            /// match.
            /// </summary>
            Unknown
        }

        public static string GetServicePack()
        {
            return Environment.OSVersion.ServicePack;
        }

        public static int GetOperatingSystemArchitecture()
		{
			string value = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
			// Any value not starting with x86, ignoring case, counts as 64-bit: AMD64 gives 64,
			// while x86 or an unset variable gives 32.
			return String.IsNullOrEmpty(value) || String.Compare(value, 0, "x86", 0, 3, true) == 0 ? 32 : 64;
		}

        public static OperatingSystems GetOperatingSystem()
        {
            OperatingSystem osInfo = Environment.OSVersion;
            Version osVersion = osInfo.Version;
            OperatingSystems os = OperatingSystems.Unknown;
            // Win32Windows releases are told apart by minor version, and NT releases by major
            // version; 6.1 gives Windows7, and major 10 falls through to Unknown.
            if (osInfo.Platform == PlatformID.Win32Windows)
            {
                switch (osVersion.Minor)
                {
                    case 0:
                        os = OperatingSystems.Windows95;
                        break;
                    case 10:
                        os = osVersion.Revision.ToString() == "2222A" ? OperatingSystems.Windows98SecondEdition : OperatingSystems.Windows98;
                        break;
                    case 90:
                        os = OperatingSystems.WindowsMe;
                        break;
                }
            }
            else if (osInfo.Platform == PlatformID.Win32NT)
            {
                switch (osVersion.Major)
                {
                    case 3:
                        os = OperatingSystems.WindowsNT3_51;
                        break;
                    case 4:
                        os = OperatingSystems.WindowsNT4_0;
                        break;
                    case 5:
                        // Any minor version other than 0 maps to XP, so 5.1 and 5.2 both give
                        // WindowsXP.
                        os = osVersion.Minor == 0 ? OperatingSystems.Windows2000: OperatingSystems.WindowsXP;
                        break;
                    case 6:
                        os = osVersion.Minor == 0 ? OperatingSystems.WindowsVista : OperatingSystems.Windows7;
                        break;
                }
            }
            return os;
        }
    }
}
