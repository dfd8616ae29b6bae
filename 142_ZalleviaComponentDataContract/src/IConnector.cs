/*
 * Connector on an engineering component, defined by a role and a connection type Guid. It carries
 * flag attributes and actions, a constraint list, and visibility and enabled state. SetVisible,
 * SetEnabled and SetToolTip take a persist flag. SetEnabled also takes a localized reason, and
 * EnabledReason exposes one.
 */
using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract;

public interface IConnector : IItem<ConnectorData>, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<ConnectorData>, IImportData<ConnectorData>, INotificationControl<IItemBase>, INotify<IConnector>
{
	IComponent Component { get; }

	IConnectorList ParentCollection { get; }

	IEngineeringComponent EngineeringComponent { get; }

	LocalizedString Name { get; }

	ConnectorAttributes Attributes { get; set; }

	LocalizedString ToolTip { get; }

	void SetToolTip(LocalizedString toolTip, bool persist);

	ConnectorRole Role { get; }

	Guid ConnectionType { get; }

	[PassThrough]
	ConnectorConstraintList Constraints { get; set; }

	ConnectorActions Actions { get; set; }

	bool Visible { get; }

	void SetVisible(bool value, bool persist);

	/// <summary>
	/// Enabled can also be set directly, without the persist flag or reason that SetEnabled takes.
	/// </summary>
	bool Enabled { get; set; }

	void SetEnabled(bool value, bool persist, LocalizedString enabledReason);

	LocalizedString EnabledReason { get; }
}
