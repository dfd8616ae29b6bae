using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolManagement;

namespace Zallevia.ToolSuite.Core
{
    /// <summary>
    /// What the suite was started with (the suite's App.OnStartup, BootstrapperBase and the REST server's Startup read it).
    /// </summary>
    public class CommandLineArguments
    {
        /// <summary>How plug-ins are hosted; each in its own 64-bit process unless "-isolation" names another way.</summary>
        public IsolationType IsolationType { get; set; } = IsolationType.Process64;

        /// <summary>"-devdeploy": development deployment (unsigned packages, alternative CODESYS installations).</summary>
        public bool DevDeploy { get; set; }

        /// <summary>"-opencodesys": the CODESYS main form is shown instead of the suite window.</summary>
        public bool OpenCodesys { get; set; }

        /// <summary>"-open file", or a project file given without a switch.</summary>
        public string FileToOpen { get; set; }

        /// <summary>"-import type!file[!project]", as the update manager hands an import over a restart.</summary>
        public string FileToImport { get; set; }

        /// <summary>"-startglobaldebugtimer".</summary>
        public bool StartGlobalDebugTimer { get; set; }
    }

    /// <summary>
    /// Reads the suite's command line. Switches start with "-" or "/" and are not
    /// case sensitive; a value follows its switch as the next argument or after "=" or ":" (a switch there is a missing
    /// value). Switches it does not know are kept, in order, for the optional debug parser.
    /// </summary>
    public class CommandLineParser
    {
        public CommandLineArguments CommandLineArguments { get; } = new CommandLineArguments();

        public string[] UnknownCommandLineArguments { get; private set; } = new string[0];

        /// <summary>False when a switch lacks its value or names an unknown isolation type.</summary>
        public bool Parse(string[] args)
        {
            var unknown = new List<string>();
            var ok = true;
            args = args ?? new string[0];
            for (var i = 0; i < args.Length; i++)
            {
                var arg = args[i];
                if (!IsSwitch(arg))
                {
                    if (CommandLineArguments.FileToOpen == null && !string.IsNullOrWhiteSpace(arg))
                        CommandLineArguments.FileToOpen = arg;
                    else
                        unknown.Add(arg);
                    continue;
                }

                var name = arg.Substring(1);
                string value = null;
                var separator = name.IndexOfAny(new[] { '=', ':' });
                if (separator > 0)
                {
                    value = name.Substring(separator + 1);
                    name = name.Substring(0, separator);
                }

                string TakeValue()
                {
                    if (value != null)
                        return value;
                    if (i + 1 < args.Length && !IsSwitch(args[i + 1]))
                        return args[++i];
                    ok = false;
                    return null;
                }

                switch (name.ToLowerInvariant())
                {
                    case "devdeploy":
                        CommandLineArguments.DevDeploy = true;
                        break;
                    case "opencodesys":
                        CommandLineArguments.OpenCodesys = true;
                        break;
                    case "startglobaldebugtimer":
                        CommandLineArguments.StartGlobalDebugTimer = true;
                        break;
                    case "open":
                        CommandLineArguments.FileToOpen = TakeValue()?.Trim('"');
                        break;
                    case "import":
                        CommandLineArguments.FileToImport = TakeValue()?.Trim('"');
                        break;
                    case "isolation":
                        var type = TakeValue();
                        if (type != null && Enum.TryParse(type, true, out IsolationType isolationType)
                            && Enum.IsDefined(typeof(IsolationType), isolationType))
                            CommandLineArguments.IsolationType = isolationType;
                        else
                            ok = false;
                        break;
                    default:
                        unknown.Add(arg);
                        break;
                }
            }

            UnknownCommandLineArguments = unknown.ToArray();
            return ok;
        }

        private static bool IsSwitch(string arg) => arg.Length >= 2 && (arg[0] == '-' || arg[0] == '/');
    }
}
