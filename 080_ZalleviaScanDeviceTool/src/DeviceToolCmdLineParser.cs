using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Scan.DeviceTool
{
    /// <summary>
    /// Turns the raw command line into the actions and options of the tool. The line is split by
    /// CommandLineParser (grammar CmdParserGrammar.cgt): "/Name" starts an option, the values after it
    /// belong to it. Option names are matched without regard to case.
    /// </summary>
    public static class DeviceToolCmdLineParser
    {
        public enum Args
        {
            Help,
            Version,
            ConsoleScan,
            DeviceInfo,
            SetIPAddress,
            FirmwareDownload,
            FirmwareCompatibilityCheck,
            Recovery,
            FileUpload,
            FileDownload,
            Backup,
            Restore,
            Reboot,
            TestMode,
            Identify,
            Diagnose,
            GetProductInformations,
            DisableFirmwareCheck,
            DisableWAY,
            SearchTime,
            StartupStateCheck
        }

        public interface IParam
        {
        }

        public class FlagParam : IParam
        {
        }

        public class ConsoleScanParam : IParam
        {
            public string DeviceType { get; set; }
        }

        public class DeviceInfoParam : IParam
        {
            public string Address { get; set; }
        }

        public class SetIPAddressParam : DeviceInfoParam
        {
            public string IPAddress { get; set; }
            public string Subnetmask { get; set; }
            public string Gateway { get; set; }
            public string DNS { get; set; }
            public bool DHCP { get; set; }
            public bool Reboot { get; set; }
            public string Pwd { get; set; }
        }

        public class FirmwareCompatibilityCheckParam : DeviceInfoParam
        {
            public string FirmwareFiles { get; set; }
            public bool RebootAllowed { get; set; }
        }

        public class FirmwareDownloadParam : IParam
        {
            public List<string> Addresses { get; set; }
            public string DeviceTypeName { get; set; }
            public string FirmwareFile { get; set; }
            public bool Silent { get; set; }
        }

        public class RecoveryParam : IParam
        {
            public string DeviceType { get; set; }
            public string FirmwareFile { get; set; }
            public bool Silent { get; set; }
        }

        public class FileUploadParam : DeviceInfoParam
        {
            public string User { get; set; }
            public string Password { get; set; }
            public string FileList { get; set; }
            public string DeviceType { get; set; }
        }

        public class FileDownloadParam : FileUploadParam
        {
            public bool Reboot { get; set; }
        }

        public class BackupParam : FileUploadParam
        {
            public string BackupFilePath { get; set; }
            public string BackupOptions { get; set; }
            public bool Reboot { get; set; }
        }

        public class TestModeParam : DeviceInfoParam
        {
            public int Mode { get; set; }
            public string Parameter { get; set; }
        }

        public class IdentifyParam : DeviceInfoParam
        {
            public int Mode { get; set; }
        }

        public class DiagnoseParam : DeviceInfoParam
        {
            public string MessageType { get; set; }
            public int UpTime { get; set; }
        }

        public class SearchTimeParam : IParam
        {
            public int SearchTime { get; set; }
        }

        public class StartupStateCheckParam : IParam
        {
            public string State { get; set; }
        }

        // Options that only qualify an action; "/Reboot" without an address is the flag, with one the action.
        private static readonly string[] modifiers = { "DHCP", "Reboot", "Silent", "Password", "User", "DeviceType", "FileList" };

        /// <summary>
        /// Parses the arguments; returns 0 and the actions/options found, or CommandLineError.ParameterError
        /// after printing what is wrong. An empty line gives no arguments (the window starts).
        /// </summary>
        public static int Parse(string args, out Dictionary<Args, IParam> result)
        {
            result = new Dictionary<Args, IParam>();
            if (string.IsNullOrWhiteSpace(args))
                return 0;

            List<string> unbound;
            Dictionary<string, List<string>> options;
            try
            {
                options = CommandLineParser.Parse(args, out unbound);
            }
            catch (ArgumentException)
            {
                Console.WriteLine("An option is given more than once: '{0}'.", args);
                return (int)CommandLineError.ParameterError;
            }
            if (options == null)
                return (int)CommandLineError.ParameterError;
            if (unbound.Count > 0)
            {
                Console.WriteLine("Value '{0}' belongs to no option.", unbound[0]);
                return (int)CommandLineError.ParameterError;
            }

            var named = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var option in options)
            {
                if (named.ContainsKey(option.Key))
                {
                    Console.WriteLine("Option '/{0}' is given more than once.", option.Key);
                    return (int)CommandLineError.ParameterError;
                }
                named.Add(option.Key, option.Value);
            }

            try
            {
                foreach (var option in named)
                {
                    Args arg;
                    if (option.Key == "?")
                        arg = Args.Help;
                    else if (!Enum.TryParse(option.Key, true, out arg) || !char.IsLetter(option.Key[0]))
                    {
                        if (Array.FindIndex(modifiers, m => string.Equals(m, option.Key, StringComparison.OrdinalIgnoreCase)) >= 0)
                            continue;
                        Console.WriteLine("Unknown option '/{0}'. Use /Help for the usage.", option.Key);
                        return (int)CommandLineError.ParameterError;
                    }
                    if (arg == Args.Reboot && option.Value.Count == 0)
                        continue;
                    result.Add(arg, CreateParam(arg, option.Value, named));
                }
            }
            catch (FormatException ex)
            {
                Console.WriteLine(ex.Message);
                return (int)CommandLineError.ParameterError;
            }
            return 0;
        }

        private static IParam CreateParam(Args arg, List<string> values, Dictionary<string, List<string>> named)
        {
            switch (arg)
            {
                case Args.ConsoleScan:
                    return new ConsoleScanParam { DeviceType = Value(arg, values, 0, "ALL") };
                case Args.DeviceInfo:
                case Args.Reboot:
                    return new DeviceInfoParam { Address = Value(arg, values, 0, null) };
                case Args.SetIPAddress:
                    bool dhcp = named.ContainsKey("DHCP");
                    return new SetIPAddressParam
                    {
                        Address = Value(arg, values, 0, null),
                        IPAddress = Value(arg, values, 1, dhcp ? string.Empty : null),
                        Subnetmask = Value(arg, values, 2, dhcp ? string.Empty : null),
                        Gateway = Value(arg, values, 3, string.Empty),
                        DNS = Value(arg, values, 4, string.Empty),
                        DHCP = dhcp,
                        Reboot = named.ContainsKey("Reboot"),
                        Pwd = Modifier(named, "Password")
                    };
                case Args.FirmwareCompatibilityCheck:
                    return new FirmwareCompatibilityCheckParam
                    {
                        Address = Value(arg, values, 0, null),
                        FirmwareFiles = Value(arg, values, 1, null),
                        RebootAllowed = named.ContainsKey("Reboot")
                    };
                case Args.FirmwareDownload:
                    Value(arg, values, 1, null);
                    return new FirmwareDownloadParam
                    {
                        FirmwareFile = values[0],
                        Addresses = values.GetRange(1, values.Count - 1),
                        DeviceTypeName = Modifier(named, "DeviceType"),
                        Silent = named.ContainsKey("Silent")
                    };
                case Args.Recovery:
                    return new RecoveryParam
                    {
                        DeviceType = Value(arg, values, 0, null),
                        FirmwareFile = Value(arg, values, 1, null),
                        Silent = named.ContainsKey("Silent")
                    };
                case Args.FileUpload:
                case Args.FileDownload:
                    FileUploadParam files = arg == Args.FileUpload ? new FileUploadParam() : new FileDownloadParam { Reboot = named.ContainsKey("Reboot") };
                    files.Address = Value(arg, values, 0, null);
                    files.FileList = Value(arg, values, 1, null);
                    files.User = Modifier(named, "User");
                    files.Password = Modifier(named, "Password");
                    files.DeviceType = Modifier(named, "DeviceType");
                    return files;
                case Args.Backup:
                case Args.Restore:
                    return new BackupParam
                    {
                        Address = Value(arg, values, 0, null),
                        BackupFilePath = Value(arg, values, 1, null),
                        BackupOptions = Value(arg, values, 2, string.Empty),
                        FileList = Modifier(named, "FileList"),
                        User = Modifier(named, "User"),
                        Password = Modifier(named, "Password"),
                        DeviceType = Modifier(named, "DeviceType"),
                        Reboot = named.ContainsKey("Reboot")
                    };
                case Args.TestMode:
                    return new TestModeParam
                    {
                        Address = Value(arg, values, 0, null),
                        Mode = Number(arg, Value(arg, values, 1, null)),
                        Parameter = Value(arg, values, 2, string.Empty)
                    };
                case Args.Identify:
                    return new IdentifyParam { Address = Value(arg, values, 0, null), Mode = Number(arg, Value(arg, values, 1, "1")) };
                case Args.Diagnose:
                    return new DiagnoseParam
                    {
                        Address = Value(arg, values, 0, null),
                        MessageType = Value(arg, values, 1, "Info+Warning+Error"),
                        UpTime = Number(arg, Value(arg, values, 2, "0"))
                    };
                case Args.SearchTime:
                    return new SearchTimeParam { SearchTime = Number(arg, Value(arg, values, 0, null)) };
                case Args.StartupStateCheck:
                    return new StartupStateCheckParam { State = Value(arg, values, 0, null) };
                default:
                    if (values.Count > 0)
                        throw new FormatException(string.Format("Option '/{0}' takes no value.", arg));
                    return new FlagParam();
            }
        }

        // The value at index, or the default; a missing value without default is an error.
        private static string Value(Args arg, List<string> values, int index, string defaultValue)
        {
            if (index < values.Count)
                return values[index];
            if (defaultValue == null)
                throw new FormatException(string.Format("Option '/{0}' misses a value. Use /Help for the usage.", arg));
            return defaultValue;
        }

        private static string Modifier(Dictionary<string, List<string>> named, string name)
        {
            List<string> values;
            return named.TryGetValue(name, out values) && values.Count > 0 ? values[0] : string.Empty;
        }

        private static int Number(Args arg, string text)
        {
            int number;
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                throw new FormatException(string.Format("Option '/{0}' expects a number, not '{1}'.", arg, text));
            return number;
        }

        public static void Usage()
        {
            Console.WriteLine("Usage: Zallevia.Scan.DeviceTool.exe [/Option value ...]   (no option: the scan window starts)");
            Console.WriteLine("  /Help | /?                                   this text");
            Console.WriteLine("  /Version                                     program version");
            Console.WriteLine("  /ConsoleScan [<device type>|ALL]             scan and list the devices");
            Console.WriteLine("  /GetProductInformations                      product informations of all scanable device types");
            Console.WriteLine("  /DeviceInfo <address>                        device information");
            Console.WriteLine("  /Identify <address> [<mode>]                 identify (blink) the device");
            Console.WriteLine("  /Diagnose <address> [Info+Warning+Error] [<uptime>]");
            Console.WriteLine("  /Reboot <address>                            reboot the device");
            Console.WriteLine("  /TestMode <address> <mode> [<parameter>]");
            Console.WriteLine("  /SetIPAddress <address> <ip> <subnetmask> [<gateway> [<dns>]] [/DHCP] [/Reboot] [/Password <pwd>]");
            Console.WriteLine("  /FirmwareCompatibilityCheck <address> <file[;file...]> [/Reboot]");
            Console.WriteLine("  /FirmwareDownload <firmware file> <address> [<address> ...] [/DeviceType <type>] [/Silent]");
            Console.WriteLine("  /Recovery <device type> <firmware file> [/Silent]");
            Console.WriteLine("  /FileUpload <address> <file list> [/User <user>] [/Password <pwd>] [/DeviceType <type>]");
            Console.WriteLine("  /FileDownload <address> <file list> [/User <user>] [/Password <pwd>] [/DeviceType <type>] [/Reboot]");
            Console.WriteLine("  /Backup <address> <backup file> [RemData+BootApp+CfgFile+Files+WebVisu] [/FileList <file>] [/User <user>] [/Password <pwd>] [/DeviceType <type>]");
            Console.WriteLine("  /Restore <address> <backup file> [RemData+BootApp+CfgFile+Files+WebVisu] [/User <user>] [/Password <pwd>] [/DeviceType <type>] [/Reboot]");
            Console.WriteLine("Options: /SearchTime <s>  /DisableWAY  /DisableFirmwareCheck  /StartupStateCheck <state>");
        }
    }
}
