/*
 * Connection lifecycle states; the default value, zero, is Disconnected.
 */
using System;

namespace Zallevia.Smi.Net
{
    [Serializable]
    public enum ConnectionState
    {
        Disconnected,

        Disconnecting,

        Connecting,

        Connected
    }
}
