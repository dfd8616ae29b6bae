/*
 * This connection list cannot create empty connections: the parameterless and id-only factory
 * methods throw NotSupportedException. Connections therefore come either from imported data
 * through ConnectionFactory.Current or from the Add and Insert overloads that take ids. Those
 * overloads find the source and target engineering components by id in the parent Component's
 * EngineeringComponents, look up each connector by id in that component's Connectors, and build a
 * connection between the two connectors. They return null when the parent is not a Component, a
 * component or connector is not found, or the base list rejects the item.
 */
namespace Zallevia.ComponentData
{
	using Contract;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public class EngineeringComponentConnectionList : ItemList<Connection, IConnection, ConnectionData>, IEngineeringComponentConnectionList2
	{
		public EngineeringComponentConnectionList(IItemBase parent)
			: base(parent)
		{
		}

		protected override Connection CreateItem()
		{
			throw new NotSupportedException();
		}

		protected override Connection CreateItem(Guid id)
		{
			throw new NotSupportedException();
		}

		protected override Connection CreateItem(ConnectionData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
		{
			return ConnectionFactory.Current.Create(dataItem, importCache, idOverrideFunc);
		}

		public IConnection Add(Guid sourceEngineeringComponentId, Guid sourceConnectorId, Guid targetEngineeringComponentId, Guid targetConnectorId)
		{
			var component = this.Parent as Component;
			EngineeringComponent sourceEngineeringComponent;
			EngineeringComponent targetEngineeringComponent;
			if (component != null &&
				component.EngineeringComponents.FindItem(sourceEngineeringComponentId, out sourceEngineeringComponent) &&
				component.EngineeringComponents.FindItem(targetEngineeringComponentId, out targetEngineeringComponent))
			{
				// Connectors are matched by a linear search over each component's Connectors.
				// Source and target may be the same engineering component.
				var sourceConnector = sourceEngineeringComponent.Connectors.FirstOrDefault(c => c.Id == sourceConnectorId);
				var targetConnector = targetEngineeringComponent.Connectors.FirstOrDefault(c => c.Id == targetConnectorId);
				if (sourceConnector != null && targetConnector != null)
				{
					var item = ConnectionFactory.Current.Create(sourceConnector, targetConnector);
					// The base Add returns false when it does not accept the item, and the new
					// connection is then dropped.
					if (!this.Add(item))
					{
						return null;
					}
					return item;
				}
			}
			return null;
		}

		public IConnection Insert(int index, Guid sourceEngineeringComponentId, Guid sourceConnectorId, Guid targetEngineeringComponentId, Guid targetConnectorId)
		{
			var component = this.Parent as Component;
			EngineeringComponent sourceEngineeringComponent;
			EngineeringComponent targetEngineeringComponent;
			if (component != null &&
				component.EngineeringComponents.FindItem(sourceEngineeringComponentId, out sourceEngineeringComponent) &&
				component.EngineeringComponents.FindItem(targetEngineeringComponentId, out targetEngineeringComponent))
			{
				var sourceConnector = sourceEngineeringComponent.Connectors.FirstOrDefault(c => c.Id == sourceConnectorId);
				var targetConnector = targetEngineeringComponent.Connectors.FirstOrDefault(c => c.Id == targetConnectorId);
				if (sourceConnector != null && targetConnector != null)
				{
					var item = ConnectionFactory.Current.Create(sourceConnector, targetConnector);
					// The index goes unchanged to the base Insert, which decides how out-of-range
					// values are handled.
					if (!this.Insert(index, item))
					{
						return null;
					}
					return item;
				}
			}
			return null;
		}
	}
}
