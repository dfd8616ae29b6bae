/*
 * Forwards a device tool factory's queries, instance creation and Refresh event to a wrapped
 * factory through the base class's SafeInvoke. Unlike the scan service wrapper it keeps no handler
 * chain or lock: event handlers are attached to and removed from the wrapped factory directly.
 */
using System;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    internal class DeviceToolFactoryWrapper : LoggingWrapper<IDeviceToolFactory>, IDeviceToolFactory
    {
        public DeviceToolFactoryWrapper(IDeviceToolFactory wrappedObject, WrapperContext context) : base(wrappedObject, context)
        {
        }

        public Guid[] GetToolGuids()
        {
            return SafeInvoke(dtFactory => dtFactory.GetToolGuids());
        }

        public EmbeddedDeviceToolManifest GetManifest(Guid toolGuid)
        {
            return SafeInvoke(dtFactory => dtFactory.GetManifest(toolGuid));
        }

        public EmbeddedDeviceToolManifest[] GetManifests()
        {
            return SafeInvoke(dtFactory => dtFactory.GetManifests());
        }

        public ITool CreateInstance(Guid toolGuid)
        {
            return SafeInvoke(dtFactory => dtFactory.CreateInstance(toolGuid));
        }

        public event EventHandler<EmbeddedDeviceToolManifest> Refresh
        {
            add
            {
                // The caller's own delegate is subscribed on the wrapped factory, so removal must
                // pass that same delegate for the wrapped factory to find it.
                SafeInvoke(dtFactory => dtFactory.Refresh += value);
            }
            remove
            {
                SafeInvoke(page => page.Refresh -= value);
            }
        }
    }
}
