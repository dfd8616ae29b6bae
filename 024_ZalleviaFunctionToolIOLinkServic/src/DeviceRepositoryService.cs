/*
 * Owns a list of device repositories, which the constructor fills with a single
 * IOLinkDeviceRepository built from the host services. Callers look a repository up by identifier,
 * save the dirty ones together, and dispose all of them with the service.
 */
namespace Zallevia.FunctionTool.IOLinkServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Zallevia.ComponentData.Contract.Device;

    public class DeviceRepositoryService : IDeviceRepositoryService, IDisposable
    {
        private readonly List<IIOLinkDeviceRepository> _repositories = new List<IIOLinkDeviceRepository>();

        public DeviceRepositoryService(IHostServices hostServices)
        {
            this._repositories.Add(new IOLinkDeviceRepository(hostServices));
        }

        public IDeviceRepository GetRepository(string identifier)
        {
            // Uses exact string equality and returns null when no repository has that identifier.
            return this._repositories.FirstOrDefault(r => r.Identifier == identifier);
        }

        public IEnumerable<IDeviceRepository> DeviceRepositories => this._repositories;

        public void Dispose()
        {
            foreach (var repository in this._repositories)
            {
                repository.Dispose();
            }
        }

        public Task SaveChangesAsync()
        {
            // Only dirty repositories are saved, and their saves run concurrently; with none dirty
            // the returned task is already complete, and it faults if any save faults.
            return Task.WhenAll(this._repositories
                .Where(repo => repo.Dirty)
                .Select(r => r.SaveAsync()));
        }
    }
}
