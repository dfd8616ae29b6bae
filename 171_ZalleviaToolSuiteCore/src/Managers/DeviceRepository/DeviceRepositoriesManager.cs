/*
 * Finds device repositories by identifier across every IDeviceRepositoryService the service
 * locator returns. The table is filled on the first GeRepository call and is not refreshed
 * afterwards. An unknown identifier yields null.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Core.Managers.DeviceRepository
{
	#region IDeviceRepositoriesManager

	public interface IDeviceRepositoriesManager
	{
		IDeviceRepository GeRepository(string identifier);
	}

	#endregion

	#region DeviceRepositoriesManager

	/// <summary>
	/// Manages the repositories.
	/// </summary>
	public class DeviceRepositoriesManager : IDeviceRepositoriesManager
	{
		private readonly SystemInstancesBase _systemInstancesBase;
		private readonly Dictionary<string, IDeviceRepository> _deviceRepositories;
		private IDeviceRepositoryService[] _deviceRepoServices;

		#region Constructor

		public DeviceRepositoriesManager(SystemInstancesBase systemInstancesBase)
		{
			_deviceRepositories = new Dictionary<string, IDeviceRepository>();
			_systemInstancesBase = systemInstancesBase;
		}

		#endregion

		#region Methods

		private void Initialize()
		{
			// ResultEx waits on the asynchronous locator query, so the first lookup blocks until
			// the services are known.
			_deviceRepoServices = _systemInstancesBase.ServiceLocator.GetServiceTokensAsync<IDeviceRepositoryService>().ResultEx()
				                      .Safe().Select(t => t.Service).ToArray();
			foreach (var DeviceRepositoryService in _deviceRepoServices)
			{
				foreach (var deviceRepository in DeviceRepositoryService.DeviceRepositories)
				{
					// When two services offer a repository with the same identifier, the one
					// enumerated later replaces the earlier entry.
					_deviceRepositories[deviceRepository.Identifier] = deviceRepository;
				}
			}
		}

		#endregion

		#region IDeviceRepositoriesManager

		public IDeviceRepository GeRepository(string identifier)
		{
			// A null array means Initialize has not run. Once it has, the array is set even if
			// empty, so later calls skip initialisation.
			if (_deviceRepoServices == null)
			{
				Initialize();
			}

			return _deviceRepositories.TryGetValue(identifier, out var repository) ? repository : null;
		}

		#endregion
	}

	#endregion
}
