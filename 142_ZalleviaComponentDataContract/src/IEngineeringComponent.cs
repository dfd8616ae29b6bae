/*
 * Engineering component inside a component, forming a tree through Children and ParentCollection.
 * A product can be assigned to it by a nullable id. It holds its own connectors and connections,
 * and each list, like Children, has a Has flag beside it.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IEngineeringComponent : IItem<EngineeringComponentData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<EngineeringComponentData>, IImportData<EngineeringComponentData>, INotificationControl<IItemBase>, INotify<IEngineeringComponent>
{
	IEngineeringComponentList ParentCollection { get; }

	LocalizedString Name { get; set; }

	LocalizedString Description { get; set; }

	string IconMarkup { get; set; }

	IComponent Component { get; }

	void AssignProduct(Guid? id);

	IEngineeringProduct Product { get; }

	bool HasConnectors { get; }

	bool HasConnections { get; }

	IConnectorList Connectors { get; }

	IConnectionList Connections { get; }

	bool HasChildren { get; }

	IEngineeringComponentList Children { get; }
}
