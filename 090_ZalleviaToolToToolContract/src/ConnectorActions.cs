/*
 * Bit flags for what a connector does when connected or disconnected; values combine with bitwise
 * OR.
 */
using System;

namespace Zallevia.ToolToTool.Contract
{
    [Flags]
    public enum ConnectorActions
    {
        None = 0x0000,
        OpenToolOnConnect = 0x0001,
        OpenToolOnDisconnect = 0x0002
    }
}
