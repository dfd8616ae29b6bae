using System;

namespace Zallevia.Common.Contract.Net
{
    /// <summary>
    /// Backed by ushort; the numeric order of members is part of the serialized form.
    /// </summary>
    [Serializable]
    public enum ConnectionState : ushort
    {
        Disconnected,
        Disconnecting,
        Connecting,
        Connected
    }
}
