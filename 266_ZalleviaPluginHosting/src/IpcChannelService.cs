/*
 * Registers a single IPC remoting channel per process under a lock; later calls, even with another
 * port name, return without change.
 */
namespace Zallevia.Plugin.Hosting
{
    using System.Collections;
    using System.Runtime.Remoting.Channels;
    using System.Runtime.Remoting.Channels.Ipc;
    using System.Runtime.Serialization.Formatters;

    internal static class IpcChannelService
    {
        private static readonly object _lockObject = new object();

        internal static void RegisterChannel(string portName)
        {
            lock (_lockObject)
            {
                if (IsRegistered)
                {
                    return;
                }

                // A Full type filter lets the server deserialize any serializable type, including
                // object references such as MarshalByRefObject callbacks passed as arguments.
                var channelSinkProvider = new BinaryServerFormatterSinkProvider() { TypeFilterLevel = TypeFilterLevel.Full };
                var clientSinkProvider = new BinaryClientFormatterSinkProvider();
                var ipcChannel = new IpcChannel(new Hashtable { { "portName", portName } }, clientSinkProvider, channelSinkProvider);

                ChannelServices.RegisterChannel(ipcChannel, ensureSecurity: false);

                IsRegistered = true;
            }
        }

        private static bool IsRegistered { get; set; }
    }
}
