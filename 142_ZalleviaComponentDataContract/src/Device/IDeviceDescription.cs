/*
 * Read-only view of one device description: how it is identified and localized, its release date,
 * whether it is local and where it is stored. Details are fetched asynchronously for a chosen
 * culture, and it can expose catalog items and a progress-reporting asynchronous action.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract.Device;

public interface IDeviceDescription : IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<DeviceDescriptionData>
{
	DeviceIdentification DeviceIdentification { get; }

	DateTime ReleaseDate { get; }

	LocalizedIdentifier Name { get; }

	LocalizedIdentifier Vendor { get; }

	LocalizedIdentifier Family { get; }

	Task<string> GetDetailsAsync(CultureInfo lang);

	bool IsLocal { get; }

	string Path { get; }

	IAsyncAction<DeviceProgress> Action { get; }

	CatalogItemData2[] CatalogItems { get; }
}
