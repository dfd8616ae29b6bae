/*
 * Project component built from a catalog path, with a localized name that SetName changes. It
 * holds native and imported engineering components and product catalogs, together with connections
 * that join engineering components. One engineering component can be marked main by id.
 */
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

public interface IComponent : IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<ComponentData>, INotify<IComponent>
{
	LocalizedString Name { get; }

	bool SetName(LocalizedString name);

	string CatalogPath { get; }

	/// <summary>
	/// The id is nullable, so callers can pass either a concrete id or null.
	/// </summary>
	void AssignMainEngineeringComponent(Guid? id);

	IEngineeringComponentConnectionList Connections { get; }

	/// <summary>
	/// Both filters default to null, so callers can pass role, connection type, both or neither.
	/// </summary>
	IEnumerable<IConnector> GetConnectors(ConnectorRole? role = null, Guid? connectionType = null);

	IEngineeringComponent GetEngineeringComponent(Guid id);

	IEngineeringProduct GetEngineeringProduct(Guid id);

	IEngineeringComponent MainEngineeringComponent { get; }

	IEngineeringComponentList ImportComponents { get; }

	IEngineeringProductList ImportProductCatalog { get; }

	IEngineeringComponentList EngineeringComponents { get; }

	IEngineeringProductList EngineeringProductCatalog { get; }
}
