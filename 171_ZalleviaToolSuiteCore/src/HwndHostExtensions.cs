/*
 * Checks whether an HwndHost still has a usable native window by reading its private contract
 * handle through reflection, inside RemotingHelper.SafeInvoke.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Reflection;
using System.Windows.Interop;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core
{
    public static class HwndHostExtensions
    {
        public static bool Validate(this HwndHost hwndHost)
        {
            return RemotingHelper.SafeInvoke(() =>
            {
                // Currently as temporal workaround it's just comparing the window handle, here
                var contractHandle = (ContractHandle) hwndHost.GetType().GetField("_contractHandle", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(hwndHost);
                // A missing field, a missing contract or a zero handle each yield false.
                var handle =         (INativeHandleContract) contractHandle?.Contract;
                return handle != null && handle.GetHandle() != default(System.IntPtr);
            });
        }
    }
}
