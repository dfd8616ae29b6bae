/*
 * Adds GetUpdateCount from IDeviceRepository3 on top of the IDeviceRepository2 wrapper, calling
 * the wrapped repository through SafeInvoke.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceRepository3Wrapper : DeviceRepository2Wrapper, IDeviceRepository3
    {
        public DeviceRepository3Wrapper(IDeviceRepository3 wrappedObject, WrapperContext context) :
            base(wrappedObject, context)
        {
        }

        /// <summary>
        /// The four values are passed on as received, so the defaults written here apply only when
        /// the caller holds this class type; calls through the interface use its declared defaults.
        /// </summary>
        public int GetUpdateCount(Guid rootNodeId, bool notificationNodesOnly = true, bool devices = true, bool deviceDescriptions = false)
        {
            return base.SafeInvoke<IDeviceRepository3, int>(repo => repo.GetUpdateCount(rootNodeId, notificationNodesOnly, devices, deviceDescriptions));
        }
    }
}
