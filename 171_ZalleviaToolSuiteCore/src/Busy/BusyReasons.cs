/*
 * Holds a shared busy reason that blocks both app closing and file operations.
 */
using Zallevia.ToolSuite.SDK.Busy;

namespace Zallevia.ToolSuite.Core.Busy
{
    public static class BusyReasons
    {        
        public static BusyReason LockAppCloseAndFileOps { get; } = new AppReason(AppConstraints.AppClose | AppConstraints.FileOperations);
    }
}
