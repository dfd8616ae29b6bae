/*
 * Starts, reconfigures and stops the Windows Mobile Hotspot by running embedded PowerShell scripts
 * that drive the WinRT NetworkOperatorTetheringManager of the current internet connection profile.
 * StartAndConfigureMobileHotspot first parses command-line switches into static fields. Those
 * fields then choose between a script that sets the SSID and passphrase and restarts tethering,
 * and a script that only starts tethering. Success is read from the Status property of the objects
 * the script returns. The fields are process-wide and are only ever set to true, so IsHotspotOn
 * reports what parsing requested. TurnHotSpotOff runs its own script regardless of that state.
 */
using System;
using System.Linq;
using System.Management.Automation;
using static Zallevia.ToolSuite.Core.Utils.CommandLineUtils;

namespace Zallevia.ToolSuite.Rest.Utils
{
    public class MobileHotspotUtil
    {
        /// <summary>
        /// Default SSID, replaced by a /SSID= or -SSID= argument and used only by the configure
        /// script.
        /// </summary>
        private static string _ssid = "FASHotspot";
        /// <summary>
        /// Default passphrase, replaced by a /Key= or -Key= argument; it is passed to the configure
        /// script and printed when that script succeeds.
        /// </summary>
        private static string _key = "<HOTSPOT_PASSPHRASE>";
        /// <summary>
        /// Set by /ChangeConfig or -ChangeConfig, and once true it stays true; it selects the
        /// configure script over the start-only script.
        /// </summary>
        private static bool _changeHotspotConfig = false;
        /// <summary>
        /// Set by /HotspotOn or -HotspotOn; without it nothing is started. IsHotspotOn returns this
        /// value.
        /// </summary>
        private static bool _turnHotSpotOn = false;
        
        //PowerShell Skirpt strings:

        private static string _turnHotspotOn =
            "[Windows.System.UserProfile.LockScreen,Windows.System.UserProfile,ContentType=WindowsRuntime] | Out-Null\r\n"+
            "Add-Type -AssemblyName System.Runtime.WindowsRuntime\r\n"+
            "$asTaskGeneric = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and $_.GetParameters()[0].ParameterType.Name -eq 'IAsyncOperation`1' })[0]\r\n"+
            "Function Await($WinRtTask, $ResultType) {\r\n"+
            "    $asTask = $asTaskGeneric.MakeGenericMethod($ResultType)\r\n"+
            "    $netTask = $asTask.Invoke($null, @($WinRtTask))\r\n"+
            "    $netTask.Wait(-1) | Out-Null\r\n"+
            "    $netTask.Result\r\n"+
            "}\r\n" +
            "Function AwaitAction($WinRtAction) {\r\n" +
            "    $asTask = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and !$_.IsGenericMethod })[0]\r\n"+
            "    $netTask = $asTask.Invoke($null, @($WinRtAction))\r\n"+
            "    $netTask.Wait(-1) | Out-Null\r\n"+
            "}\r\n"+
            "\r\n"+
            "$connectionProfile = [Windows.Networking.Connectivity.NetworkInformation,Windows.Networking.Connectivity,ContentType=WindowsRuntime]::GetInternetConnectionProfile()\r\n"+
            "$tetheringManager = [Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager,Windows.Networking.NetworkOperators,ContentType=WindowsRuntime]::CreateFromConnectionProfile($connectionProfile)\r\n"+
            "\r\n"+
            "# Be sure to include Sam R.'s await for IAsyncOperation:\r\n"+
            "# https://superuser.com/questions/1341997/using-a-uwp-api-namespace-in-powershell\r\n"+
            "\r\n"+
            "# Check whether Mobile Hotspot is enabled\r\n"+
            "$tetheringManager.TetheringOperationalState\r\n"+
            "\r\n"+
            "# If Mobile Hotspot is on - turn it off.\r\n"+
            "if ($tetheringManager.TetheringOperationalState -eq 1){\r\n        \r\n"+
            "}\r\n"+
            "# If Mobile Hotspot is off - turn it on.\r\n"+
            "else{\r\n"+
            "    # Start Mobile Hotspot\r\n"+
            "    Await ($tetheringManager.StartTetheringAsync()) ([Windows.Networking.NetworkOperators.NetworkOperatorTetheringOperationResult])"+
            "\r\n"+
            "}";

        /// <summary>
        /// The helper Await turns a WinRT IAsyncOperation into a .NET Task by reflecting on
        /// WindowsRuntimeSystemExtensions.AsTask, then blocks on Wait(-1) with no timeout and
        /// returns the result. This script stops tethering only when TetheringOperationalState is 1
        /// (On) and otherwise does nothing.
        /// </summary>
        private static string _turnHotspotOff =
            "[Windows.System.UserProfile.LockScreen,Windows.System.UserProfile,ContentType=WindowsRuntime] | Out-Null\r\n" +
            "Add-Type -AssemblyName System.Runtime.WindowsRuntime\r\n" +
            "$asTaskGeneric = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and $_.GetParameters()[0].ParameterType.Name -eq 'IAsyncOperation`1' })[0]\r\n" +
            "Function Await($WinRtTask, $ResultType) {\r\n" +
            "    $asTask = $asTaskGeneric.MakeGenericMethod($ResultType)\r\n" +
            "    $netTask = $asTask.Invoke($null, @($WinRtTask))\r\n" +
            "    $netTask.Wait(-1) | Out-Null\r\n" +
            "    $netTask.Result\r\n" +
            "}\r\n" +
            "Function AwaitAction($WinRtAction) {\r\n" +
            "    $asTask = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and !$_.IsGenericMethod })[0]\r\n" +
            "    $netTask = $asTask.Invoke($null, @($WinRtAction))\r\n" +
            "    $netTask.Wait(-1) | Out-Null\r\n" +
            "}\r\n" +
            "\r\n" +
            "$connectionProfile = [Windows.Networking.Connectivity.NetworkInformation,Windows.Networking.Connectivity,ContentType=WindowsRuntime]::GetInternetConnectionProfile()\r\n" +
            "$tetheringManager = [Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager,Windows.Networking.NetworkOperators,ContentType=WindowsRuntime]::CreateFromConnectionProfile($connectionProfile)\r\n" +
            "\r\n" +
            "# Be sure to include Sam R.'s await for IAsyncOperation:\r\n" +
            "# https://superuser.com/questions/1341997/using-a-uwp-api-namespace-in-powershell\r\n" +
            "\r\n" +
            "# Check whether Mobile Hotspot is enabled\r\n" +
            "$tetheringManager.TetheringOperationalState\r\n" +
            "\r\n" +
            "# If Mobile Hotspot is on - turn it off.\r\n" +
            "if ($tetheringManager.TetheringOperationalState -eq 1){\r\n" +
            "    # Stop Mobile Hotspot\r\n" +
            "    Await ($tetheringManager.StopTetheringAsync()) ([Windows.Networking.NetworkOperators.NetworkOperatorTetheringOperationResult])" +
            "\r\n" +
            "}\r\n";

        /// <summary>
        /// Takes the SSID and passphrase as $args[0] and $args[1], and exits without output unless
        /// exactly two arguments arrive. It edits the current access point configuration, stops
        /// tethering if it is on, applies the configuration and then starts tethering, so the
        /// hotspot comes back up with the new settings.
        /// </summary>
        private static string _ConfigureHotspot =
            "Add-Type -AssemblyName System.Runtime.WindowsRuntime\r\n" +
            "$asTaskGeneric = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and $_.GetParameters()[0].ParameterType.Name -eq 'IAsyncOperation`1' })[0]\r\n" +
            "Function Await($WinRtTask, $ResultType) {\r\n" +
            "    $asTask = $asTaskGeneric.MakeGenericMethod($ResultType)\r\n" +
            "    $netTask = $asTask.Invoke($null, @($WinRtTask))\r\n" +
            "    $netTask.Wait(-1) | Out-Null\r\n" +
            "    $netTask.Result\r\n" +
            "}\r\n" +
            "Function AwaitAction($WinRtAction) {\r\n" +
            "    $asTask = ([System.WindowsRuntimeSystemExtensions].GetMethods() | ? { $_.Name -eq 'AsTask' -and $_.GetParameters().Count -eq 1 -and !$_.IsGenericMethod })[0]\r\n" +
            "    $netTask = $asTask.Invoke($null, @($WinRtAction))\r\n" +
            "    $netTask.Wait(-1) | Out-Null\r\n" +
            "}\r\n"+
            "$connectionProfile = [Windows.Networking.Connectivity.NetworkInformation,Windows.Networking.Connectivity,ContentType=WindowsRuntime]::GetInternetConnectionProfile()\r\n" +
            "$tetheringManager = [Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager,Windows.Networking.NetworkOperators,ContentType=WindowsRuntime]::CreateFromConnectionProfile($connectionProfile)\r\n" +
            "\r\n" +
            "$accessPointConfiguration = $tetheringManager.GetCurrentAccessPointConfiguration()\r\n" +
            "#then update the configuration\r\n" +
            "\r\n"+
            "if($args.Count -ne 2){\r\n" +
            "exit\r\n" +
            "}\r\n"+
            "\r\n" +
            "$accessPointConfiguration.Ssid = $args[0]\r\n" +
            "\r\n" +
            "\r\n" +
            "$accessPointConfiguration.Passphrase = $args[1]\r\n" +
            "\r\n" +
            "$tetherinManager.GetOperationalStatus\r\n" +
            "$tetheringManager.TetheringOperationalState\r\n" +
            "\r\n" +
            "\r\n"+
            "#Stop the hotspot if necessary then set the new configuration using\r\n"+
            "if ($tetheringManager.TetheringOperationalState -eq 1){\r\n" +
            "    # Stop Mobile Hotspot\r\n" +
            "    Await ($tetheringManager.StopTetheringAsync()) ([Windows.Networking.NetworkOperators.NetworkOperatorTetheringOperationResult])\r\n" +
            "}\r\n"+
            "\r\n" +
            "AwaitAction ($tetheringManager.ConfigureAccessPointAsync($accessPointConfiguration)) ([Windows.Networking.NetworkOperators.NetworkOperatorTetheringOperationResult])"+
            "\r\n\r\n" +
            "# Start Mobile Hotspot\r\n" +
            "Await ($tetheringManager.StartTetheringAsync()) ([Windows.Networking.NetworkOperators.NetworkOperatorTetheringOperationResult])\r\n";


        public static void StartAndConfigureMobileHotspot(string[] args)
        {
            // Null or empty arguments return at once, print nothing and leave the static fields as
            // they were.
            if(args == null || args.Length == 0) return;
            // Parsing must come before the checks below, which read only the fields it sets. For
            // example, {"-HotspotOn", "/SSID=Lab"} takes the start-only branch because
            // ChangeConfig is absent, so the parsed SSID goes unused.
            ParserArguments(args);
            if (!_turnHotSpotOn)
            {
                Console.WriteLine("Mobile Hotspot will not be started");
                return;
            }
            if (_changeHotspotConfig)
            {
                using (var ps = PowerShell.Create())
                {
                    // The SSID and key are added as nameless parameters, so the script receives
                    // them by position, SSID first; swapping the two calls would swap name and
                    // passphrase.
                    ps.AddScript(_ConfigureHotspot);
                    ps.AddParameter(null, _ssid);
                    ps.AddParameter(null, _key);
                    // Invoke returns only after the script ends, because the script itself blocks
                    // on each WinRT operation.
                    var result = ps.Invoke();
                    foreach (var po in result)
                    {
                        if (po != null)
                        {
                            // The script also emits plain values such as
                            // TetheringOperationalState, which have no Status property and give
                            // null here. Only an operation result whose Status prints as Success
                            // counts, and the first such result ends the method.
                            var status = po.BaseObject.GetType().GetProperty("Status")?.GetValue(po.BaseObject, null);
                            if (status != null && status.ToString().Equals("Success"))
                            {
                                Console.WriteLine($"The hotspot starts with: \n\tSSID: {_ssid} \n\tkey: {_key}");
                                Console.WriteLine("Hotspot is turned on");
                                return;
                            }
                        }
                    }
                }
                // Reached when no returned object reports Success, which includes the case where
                // the script exited early.
                Console.WriteLine("Hotspot cannot be turned on");
            }
            else
            {
                using (var ps = PowerShell.Create())
                {
                    // The start-only script uses the same Await helper and calls
                    // StartTetheringAsync only when TetheringOperationalState is not 1, so the
                    // access point settings are left unchanged.
                    ps.AddScript(_turnHotspotOn);
                    var result = ps.Invoke();
                    foreach (var po in result)
                    {
                        if (po != null)
                        {
                            var status = po.BaseObject.GetType().GetProperty("Status")?.GetValue(po.BaseObject, null);
                            if (status != null && status.ToString().Equals("Success"))
                            {
                                Console.WriteLine("Hotspot is turned on");
                                return;
                            }
                        }
                    }
                }
                Console.WriteLine("Hotspot cannot be turned on");
            }
        }

        /// <summary>
        /// Returns the parsed /HotspotOn flag, not the live tethering state; it stays false until a
        /// parse sees that switch.
        /// </summary>
        public static bool IsHotspotOn()
        {
            return _turnHotSpotOn;
        }

        /// <summary>
        /// Each switch is looked for on its own, in any position, and a flag becomes true when at
        /// least one argument matches. Flag switches must match exactly and are case-sensitive,
        /// while SSID and Key use Contains, so any argument holding the marker matches. The value
        /// is the text between the first and second '=': "-Key=abc" gives "abc", "-Key=a=b" gives
        /// "a" and "/SSID=" gives an empty string. With several matches, the first one that Filter
        /// returns is used.
        /// </summary>
        private static void ParserArguments(string[] args)
        {
            var filtered = Filter(ref args, a => a.Equals("/HotspotOn") || a.Equals("-HotspotOn"), a => false);
            if (filtered.Any())
            {
                _turnHotSpotOn = true;
            }

            filtered = Filter(ref args, a => a.Equals("/ChangeConfig") || a.Equals("-ChangeConfig"), a => false);
            if (filtered.Any())
            {
                _changeHotspotConfig = true;
            }

            filtered = Filter(ref args, a => a.Contains("/SSID=") || a.Contains("-SSID="), a => false);
            if (filtered.Any())
            {
                _ssid = filtered[0].Split('=')[1];
            }

            filtered = Filter(ref args, a => a.Contains("/Key=") || a.Contains("-Key="), a => false);
            if (filtered.Any())
            {
                _key = filtered[0].Split('=')[1];
            }
            
        }

        /// <summary>
        /// Runs the stop script and prints the message without reading the script's output; the
        /// static flags are not changed.
        /// </summary>
        public static void TurnHotSpotOff()
        {
            using (var ps = PowerShell.Create())
            {
                ps.AddScript(_turnHotspotOff);
                ps.Invoke();
            }
            Console.WriteLine("Hotspot is turned off");
        }
    }
}
