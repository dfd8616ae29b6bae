/*
 * Builds three sets of export services, one parameter, product-definition and module service for
 * each device known to the device manager. The lazy request's Value is read as soon as a Get
 * method is called. Services are created only while the returned sequence is enumerated, so
 * enumerating twice creates new instances.
 */
using System.Linq;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Instance;

namespace Zallevia.Plugin.CPX_AP.Export
{
    public class RockwellExportDataProviderFactory : IInstanceDataServiceFactory
    {
        private ILazyRequest<IDeviceManager> _deviceManager;

        public RockwellExportDataProviderFactory(ILazyRequest<IDeviceManager> deviceManager)
        {
            _deviceManager = deviceManager;
        }

        public void Dispose()
        {
            // Any Get call after this throws, because the request reference is null.
            _deviceManager = null;
        }

        public System.Collections.Generic.IEnumerable<IParameterDataService> GetParameterDataServices()
        {
            return _deviceManager.Value.Devices.Select(device => new ParameterExportService(device));
        }

        public System.Collections.Generic.IEnumerable<IProductDefinitionDataService> GetProductDefinitionDataServices()
        {
            return _deviceManager.Value.Devices.Select(device => new ProductDefinitionDataExportService(device));
        }

        public System.Collections.Generic.IEnumerable<IModuleDataService> GetModuleDataServices()
        {
            return _deviceManager.Value.Devices.Select(device => new ModuleExportDataService(device));
        }
    }
}
