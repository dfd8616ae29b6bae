/*
 * Caches device repositories by name for the process lifetime. GetRepositoryAsync runs the lookup
 * through the shared MutexSlim, so the static dictionary is read and filled only inside that call.
 * On a cache miss it asks the host for every IDeviceRepositoryService and keeps the first non-null
 * repository returned for the name.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices
{
    public static class RepositoryHelper
    {
        private static readonly Dictionary<string, IDeviceRepository> Repositories = new Dictionary<string, IDeviceRepository>();

        private static readonly MutexSlim Mutex = new MutexSlim();

        public static Task<IDeviceRepository> GetRepositoryAsync(string repositoryName)
        {
            return Mutex.RunAsync(async () =>
            {
                // Keys use the default string comparer, so names match case-sensitively.
                if (Repositories.TryGetValue(repositoryName, out var repository))
                {
                    return repository;
                }

                var repositoryService = await DeviceServicesFunctionTool.Host.GetServicesAsync<IDeviceRepositoryService>();

                repository = repositoryService
                             .Select(token => token.Service.GetRepository(repositoryName))
                             .FirstOrDefault(r => r != null);
                // A null result is not cached, so an unknown name is searched again on every call.
                if (repository != null)
                {
                    Repositories.Add(repositoryName, repository);
                }

                return repository;
            });
        }
    }
}
