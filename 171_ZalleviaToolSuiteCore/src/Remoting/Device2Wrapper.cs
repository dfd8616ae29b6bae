/*
 * Extends the device wrapper with the two device-function change events of IDevice2. Each
 * subscribe and unsubscribe is passed straight to the wrapped device through SafeInvoke, so no
 * handler list is kept here.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Device2Wrapper : DeviceWrapper, IDevice2
    {
        public Device2Wrapper(IDevice device, WrapperContext context) 
            : base(device, context)
        {
        }

        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionAdded
        {
            // Adding the same handler twice subscribes it twice on the device, and removing it
            // needs the same delegate instance.
            add { SafeInvoke<IDevice2>(device => device.DeviceFunctionAdded += value); }
            remove { SafeInvoke<IDevice2>(device => device.DeviceFunctionAdded -= value); }
        }

        public event EventHandler<DeviceFunctionEventArgs> DeviceFunctionRemoved
        {
            add { SafeInvoke<IDevice2>(device => device.DeviceFunctionRemoved += value); }
            remove { SafeInvoke<IDevice2>(device => device.DeviceFunctionRemoved -= value); }
        }
    }
}
