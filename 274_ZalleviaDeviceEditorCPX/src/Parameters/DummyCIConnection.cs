/*
 * Implements ICIConnection by recording each command passed to Send in Commands and reporting
 * success with the result OK, without transmitting anything, so callers can collect the command
 * strings that helpers generate.
 */
using Zallevia.CPX.CI;
using System.Collections.Generic;

namespace Zallevia.DeviceEditorCPX.Parameters
{
    internal class DummyCIConnection : ICIConnection
    {
        public List<string> Commands { get; set; }

        public DummyCIConnection()
        {
            Commands = new List<string>();
        }

        public bool Send(string command, out string result)
        {
            result = "OK";
            Commands.Add(command);
            return true;
        }

        public event CommandSentEventHandler CommandSent;
    }
}
