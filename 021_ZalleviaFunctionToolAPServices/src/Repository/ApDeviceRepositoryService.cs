using System.Collections.Generic;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.FunctionTool.APServices.Repository
{
    /// <summary>
    /// Serves the AP device repository to the suite and its plug-ins, which ask for it by its identifier "AP".
    /// </summary>
    public class ApDeviceRepositoryService : IDeviceRepositoryService
    {
        private readonly ApDeviceRepository _repository;

        public ApDeviceRepositoryService(ApDeviceRepository repository)
        {
            _repository = repository;
        }

        public IEnumerable<IDeviceRepository> DeviceRepositories => new IDeviceRepository[] { _repository };

        public IDeviceRepository GetRepository(string identifier)
        {
            return identifier == _repository.Identifier ? _repository : null;
        }
    }
}
