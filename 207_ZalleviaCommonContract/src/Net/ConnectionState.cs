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
        Connected,
        // The authentication step the CPX-AP master connection (036) reports as connecting; its value is chosen because
        // no file names it.
        Authenticating
    }
}
