/*
 * Passes repository lookups to a wrapped IDeviceRepositoryService through SafeInvoke.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceRepositoryServiceWrapper : LoggingWrapper<IDeviceRepositoryService>, IDeviceRepositoryService
    {
        public DeviceRepositoryServiceWrapper(IDeviceRepositoryService wrappedObject, WrapperContext context) :
            base(wrappedObject, context)
        {
        }

        public IDeviceRepository GetRepository(string name)
        {
            // The repository comes back as the service returned it; no DeviceRepositoryWrapper is
            // put around it here.
            return base.SafeInvoke(repoService => repoService.GetRepository(name));
        }

        public IEnumerable<IDeviceRepository> DeviceRepositories
        {
            // Only fetching the sequence goes through SafeInvoke; the caller enumerates it later,
            // outside that call.
            get { return base.SafeInvoke(repoService => repoService.DeviceRepositories); }
        }
    }
}
