/*
 * Forwards each device-factory call to a wrapped IDeviceFactoryService through the base class's
 * SafeInvoke or SafeInvokeAsync, so callers keep the same interface while every call takes the
 * base class's path.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceFactoryServiceWrapper : LoggingWrapper<IDeviceFactoryService>, IDeviceFactoryService
    {
        public DeviceFactoryServiceWrapper(IDeviceFactoryService factoryService, WrapperContext context) : base(factoryService, context)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted: both kinds of call dispose the wrapped service
        /// through SafeInvoke.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            base.SafeInvoke(factoryService => factoryService.Dispose());
        }

        public Task<IDevice> CreateDeviceAsync(Guid componentId, ConnectionString connectionString)
        {
            return base.SafeInvokeAsync(factoryService => factoryService.CreateDeviceAsync(componentId, connectionString));
        }
    }
}
