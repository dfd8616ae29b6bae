using System;

namespace Zallevia.ToolSuite.Core.Services
{
    /// <summary>
    /// What a licence entry of a ticket allows (the licence service gives it as a number, read as these flags). The bit
    /// values are chosen because no file names them.
    /// </summary>
    [Flags]
    public enum ActionMask
    {
        None = 0,
        Activate = 1,
        Deactivate = 2,
        Confirm = 4,
        Execute = 8,
        Write = 16,
        doAuth = 32
    }
}
