// Stand-in for the .NET Framework's System.AddIn.Pipeline.FrameworkElementAdapters (System.Windows.Presentation): the
// conversion of a WPF view to the window handle contract it crosses an add-in boundary as, and back. Without WPF (Mono)
// there is no window to hand across: both refuse.
using System.AddIn.Contract;
using System.Windows;

namespace System.AddIn.Pipeline
{
    public static class FrameworkElementAdapters
    {
        public static FrameworkElement ContractToViewAdapter(INativeHandleContract nativeHandleContract)
        {
            throw new NotSupportedException("A WPF view cannot be shown here: WPF is not available.");
        }

        public static INativeHandleContract ViewToContractAdapter(FrameworkElement root)
        {
            throw new NotSupportedException("A WPF view cannot be handed across here: WPF is not available.");
        }
    }
}
