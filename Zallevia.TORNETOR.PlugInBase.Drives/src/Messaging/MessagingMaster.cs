// A drive plug-in's comm manager holds one and disposes it when it closes.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Messaging
{
    /// <summary>The message channel between a drive plug-in and the host; disposing it ends the channel.</summary>
    public class MessagingMaster : IDisposable
    {
        public bool Disposed { get; private set; }

        public void Dispose()
        {
            Disposed = true;
        }
    }
}
