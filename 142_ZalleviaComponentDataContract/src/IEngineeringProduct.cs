/*
 * Product catalog entry with a localized name, description and vendor, an order code and a part
 * number. It nests child products and parts and holds its own connectors and connections, and each
 * list has a Has flag beside it.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringProduct : IItem<EngineeringProductData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<EngineeringProductData>, IImportData<EngineeringProductData>, INotificationControl<IItemBase>
{
	IEngineeringProductList ParentCollection { get; }

	LocalizedString Name { get; set; }

	LocalizedString Description { get; set; }

	string IconMarkup { get; set; }

	LocalizedString Vendor { get; set; }

	string OrderCode { get; set; }

	string PartNumber { get; set; }

	/// <summary>
	/// Roles are plain strings here, not ConnectorRole values.
	/// </summary>
	string[] SupportedRoles { get; set; }

	bool HasParts { get; }

	IEngineeringProductPartList Parts { get; }

	bool HasConnectors { get; }

	bool HasConnections { get; }

	IConnectorList Connectors { get; }

	IConnectionList Connections { get; }

	bool HasChildren { get; }

	IEngineeringProductList Children { get; }
}
