/*
 * One connection between a source and a target, each given as a component, an engineering
 * component and a connector. A connection carries an order number, flag attributes and a tooltip
 * that can be set with or without persisting it.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IConnection : IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>
{
	int OrderId { get; }

	ConnectionAttributes Attributes { get; set; }

	LocalizedString ToolTip { get; }

	void SetToolTip(LocalizedString toolTip, bool persist);

	IComponent SourceComponent { get; }

	IEngineeringComponent SourceEngineeringComponent { get; }

	IConnector SourceConnector { get; }

	IComponent TargetComponent { get; }

	IEngineeringComponent TargetEngineeringComponent { get; }

	IConnector TargetConnector { get; }
}
