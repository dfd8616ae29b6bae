/*
 * Wraps a lower-level communication channel that it picks from the binding string in the settings.
 * The constructor accepts only bindings that start with "DLL " or "SIM " in any case. A socomm.dll
 * binding becomes a TCP channel whose host and port are parsed from the argument text, and any
 * other DLL name goes to a DLL channel together with its arguments. Connect, Disconnect,
 * GetCommunicationStream and BufferStream all forward to that inner channel. The constructor
 * throws for every other binding, so an existing instance always has an inner channel.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Syritia.CommonRemoting.Internal;

namespace Syritia.CommonRemoting.Internal
{
    internal class BindingCommunicationChannel : RemotingCommunicationChannel
    {
        private readonly BindingCommunicationSettings settings;

        /// <summary>
        /// Set only in the constructor; every other member of the class forwards to it.
        /// </summary>
        private readonly RemotingCommunicationChannel innerCommunicationChannel;

        public BindingCommunicationChannel(BindingCommunicationSettings settings)
        {
            this.settings = settings;
            var binding = this.settings.Binding;

            // The prefix match ignores case and includes the trailing space, so "DLL" alone or
            // "DLLfoo" falls through to the unknown-binding error.
            if (binding.StartsWith("DLL ", StringComparison.OrdinalIgnoreCase) ||
                binding.StartsWith("SIM ", StringComparison.OrdinalIgnoreCase))
            {
                int dllEnd = binding.IndexOf(".dll", StringComparison.OrdinalIgnoreCase);
                // A binding with no ".dll" anywhere in it cannot be split into a file name and
                // arguments, so it is refused here.
                if (dllEnd == -1)
                {
                    throw new ArgumentOutOfRangeException("binding", "Invalid DLL file name.");
                }

                string dllPath = binding.Substring(4, dllEnd).Trim();
                // The arguments are everything after the ".dll" extension, trimmed; dllEnd + 4
                // skips the four characters of the extension.
                string arguments = binding.Substring(dllEnd + 4).Trim();

                if (string.Equals(dllPath, "socomm.dll", StringComparison.OrdinalIgnoreCase))
                {
                    // The pattern is unanchored and ignores case: an optional "-ip", a host with
                    // no whitespace, then "-p" with digits and "-to" with digits, each after one
                    // whitespace character. For "-iphost1 -p41100 -to30" the server group is host1
                    // and the port group is 41100.
                    var match = Regex.Match(arguments, @"(\-ip)?(?<server>\S+)\s\-p(?<port>\d+)\s\-to(?<timeout>\d+)", RegexOptions.IgnoreCase);

                    if (!match.Success)
                    {
                        throw new ArgumentOutOfRangeException("binding", string.Format(CultureInfo.InvariantCulture, 
                                                              "Invalid binding information: '{0}'.", binding));  
                    }

                    var tcpSettings = new TcpCommunicationSettings();
                    tcpSettings.Host = match.Groups["server"].Value;
                    // The port digits are parsed with the invariant culture; a digit string too
                    // long for an int makes int.Parse throw OverflowException.
                    tcpSettings.Port = int.Parse(match.Groups["port"].Value, CultureInfo.InvariantCulture);
                    // All three timeouts come from the binding settings, not from the parsed
                    // argument text.
                    tcpSettings.ConnectTimeout = this.settings.ConnectTimeout;
                    tcpSettings.SendTimeout = this.settings.SendTimeout;
                    tcpSettings.ReceiveTimeout = this.settings.ReceiveTimeout;

                    innerCommunicationChannel = new TcpCommunicationChannel(tcpSettings);
                }
                else
                {
                    innerCommunicationChannel = new DllCommunicationChannel(dllPath, arguments);
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException("binding", "Unknown binding Information.");
            }
        }

        public override bool Connect(bool throwException)
        {
            return this.innerCommunicationChannel.Connect(throwException);
        }

        public override void Disconnect()
        {
            this.innerCommunicationChannel.Disconnect();
        }

        public override Stream GetCommunicationStream()
        {
            return this.innerCommunicationChannel.GetCommunicationStream();
        }

        public override bool BufferStream
        {
            get { return this.innerCommunicationChannel.BufferStream; }
        }
    }
}
