/*
 * Combinable bit flags: OpenToolOnConnect | OpenToolOnDisconnect gives 3, and None gives 0.
 */
using System;

namespace Zallevia.ProjectConverter.Import.Xml
{
    [Flags]
    public enum ConnectorActions
    {
        None = 0,
        OpenToolOnConnect = 1,
        OpenToolOnDisconnect = 2
    }
}
