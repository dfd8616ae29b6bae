/*
 * Contract for a disposable app repository. It lists app models, optionally filtered by type code
 * and with a local-only variant, downloads apps with progress and cancellation, adds, reads and
 * removes local copies, and raises events when app info changes or the cache is cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.App.Adapter.Reader;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
	public interface IAppRepositoryManager : IDisposable
	{
		string RepositoryRootFolderName { get; }
		
		event EventHandler<AppInfoChangedEventArgs> AppInfoUpdated;
		
		event EventHandler AppInfoCacheCleared;

		Task<List<AppModel>> GetAppInfosAsync(string typeCode = null);

		Task<List<AppModel>> GetAppInfosLocallyAsync(string typeCode = null);
		
		Task RemoveAppLocallyAsync(AppModel appInfo);

		Task<ServiceResult<IBuffer>> DownloadAppAsync(AppModel appInfo, Action<double> progressHandler, CancellationToken cancellationToken = default);
		
		/// <summary>
		/// The second tuple item tells whether the add succeeded, the app was already present or
		/// the file could not be added.
		/// </summary>
		Task<(AppModel appModel, AppRepositoryActionResult spaceCreateResult)> AddAppLocallyAsync(AdapterAppInfo info, Stream stream, CancellationToken cancellationToken);
		
		Task<IBuffer> GetAppLocallyAsync(AppModel appInfo, CancellationToken cancellationToken = default);

		Task ClearCacheAsync();
		
		Task<bool> CheckCloudAvailabilityAppAsync();
	}
}
