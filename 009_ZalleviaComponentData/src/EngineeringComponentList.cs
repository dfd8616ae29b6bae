/*
 * EngineeringComponentList holds engineering components, creates them with its shared product
 * lookup, and turns component-level list changes into connector-level notices. When components are
 * added, replaced, removed or moved, it gathers the connectors of the affected components. It
 * raises ConnectorsChanging before the base OnChanging and ConnectorsChanged before the base
 * OnChanged. Each notice, including those forwarded from a child EngineeringComponent, first
 * raises this list's event. It is then passed to the parent, which is either a Component or, for a
 * nested list, an EngineeringComponent that forwards it to its own parent list.
 */
namespace Zallevia.ComponentData
{
	using Contract;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public class EngineeringComponentList :
		ItemList<EngineeringComponent, IEngineeringComponent, EngineeringComponentData>, IEngineeringComponentList
	{
		/// <summary>
		/// May be null. Components created by this list then get no lookup either.
		/// </summary>
		private readonly EngineeringProductList _productLookup;

		#region Constructors
		public EngineeringComponentList(EngineeringProductList productLookup = null, IItemBase parent = null)
			: base(parent)
		{
			_productLookup = productLookup;
		}

		public EngineeringComponentList(IEnumerable<EngineeringComponentData> importData, Dictionary<object, object> importCache, EngineeringProductList productLookup, IItemBase parent = null)
			: base(parent)
		{
			// The lookup is set before ImportData so that components created during the import
			// receive it.
			_productLookup = productLookup;
			ImportData(importData, importCache);
		}
		#endregion //Constructors

		protected override EngineeringComponent CreateItem()
		{
			return new EngineeringComponent(_productLookup);
		}

		protected override EngineeringComponent CreateItem(Guid id)
		{
			return new EngineeringComponent(id, _productLookup);
		}

		protected override EngineeringComponent CreateItem(EngineeringComponentData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
		{
			return EngineeringComponent.Create(dataItem, importCache, idOverrideFunc, _productLookup);
		}

		internal void OnConnectorsChanged(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
		{
			this.ConnectorsChanged?.Invoke(this, new ItemListEventArgs<Connector>(action, oldItems, newItems));

			// If the parent is neither a Component nor an EngineeringComponent, only this list's
			// event is raised.
			var component = Parent as Component;
			if (component != null)
			{
				component.OnConnectorsChanged(action, oldItems, newItems);
			}
			else
			{
				var engineeringComponent = Parent as EngineeringComponent;
				if (engineeringComponent != null)
				{
					engineeringComponent.OnConnectorsChanged(action, oldItems, newItems);
				}
			}
		}

		internal void OnConnectorsChanging(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
		{
			this.ConnectorsChanging?.Invoke(this, new ItemListEventArgs<Connector>(action, oldItems, newItems));

			// When the parent is an EngineeringComponent, a Remove, Replace or Move passed here
			// makes it drop its own connections that refer to the old connectors.
			var component = Parent as Component;
			if (component != null)
			{
				component.OnConnectorsChanging(action, oldItems, newItems);
			}
			else
			{
				var engineeringComponent = Parent as EngineeringComponent;
				if (engineeringComponent != null)
				{
					engineeringComponent.OnConnectorsChanging(action, oldItems, newItems);
				}
			}
		}

		public event EventHandler<ItemListEventArgs<Connector>> ConnectorsChanged;

		public event EventHandler<ItemListEventArgs<Connector>> ConnectorsChanging;

		protected override void OnChanging(ItemListChangeAction action, EngineeringComponent[] oldItems, EngineeringComponent[] newItems)
		{
			// Either array is null when the matching item array is null.
			var nullableOldConnectors = oldItems?.SelectMany(ec => ec.Connectors)?.ToArray();
			var nullableNewConnectors = newItems?.SelectMany(ec => ec.Connectors)?.ToArray();

			switch (action)
			{
				case ItemListChangeAction.Add:
				case ItemListChangeAction.Replace:
				case ItemListChangeAction.Remove:
					// The notice is sent only when at least one side has connectors. For example,
					// adding a component with no connectors raises nothing.
					if ((nullableOldConnectors != null && nullableOldConnectors.Length > 0) ||
						(nullableNewConnectors != null && nullableNewConnectors.Length > 0))
					{
						OnConnectorsChanging(action, nullableOldConnectors, nullableNewConnectors);
					}
					break;
				case ItemListChangeAction.Move:
					// A Move is reported as two notices: an Add for the new items' connectors,
					// then a Remove for the old ones. The Remove lets a parent
					// EngineeringComponent drop connections to the moved connectors.
					if (nullableNewConnectors != null && nullableNewConnectors.Length > 0)
					{
						OnConnectorsChanging(ItemListChangeAction.Add, null, newItems?.SelectMany(ec => ec.Connectors).ToArray());
					}

					if (nullableOldConnectors != null && nullableOldConnectors.Length > 0)
					{
						OnConnectorsChanging(ItemListChangeAction.Remove, oldItems?.SelectMany(ec => ec.Connectors).ToArray(), null);
					}
					break;

				default:
					//No special handling for other actions
					break;
			}


			// Connector handlers run before the base change handling for the components
			// themselves.
			base.OnChanging(action, oldItems, newItems);
		}

		protected override void OnChanged(ItemListChangeAction action, EngineeringComponent[] oldItems, EngineeringComponent[] newItems)
		{
			var nullableOldConnectors = oldItems?.SelectMany(ec => ec.Connectors)?.ToArray();
			var nullableNewConnectors = newItems?.SelectMany(ec => ec.Connectors)?.ToArray();

			switch (action)
			{
				case ItemListChangeAction.Add:
				case ItemListChangeAction.Replace:
				case ItemListChangeAction.Remove:
					if ((nullableOldConnectors != null && nullableOldConnectors.Length > 0) ||
						(nullableNewConnectors != null && nullableNewConnectors.Length > 0))
					{
						OnConnectorsChanged(action, nullableOldConnectors, nullableNewConnectors);
					}
					break;
				case ItemListChangeAction.Move:
					// The Move case is split the same way as in OnChanging, so Changed notices
					// pair up with the earlier Changing notices.
					if (nullableNewConnectors != null && nullableNewConnectors.Length > 0)
					{
						OnConnectorsChanged(ItemListChangeAction.Add, null, newItems?.SelectMany(ec => ec.Connectors).ToArray());
					}

					if (nullableOldConnectors != null && nullableOldConnectors.Length > 0)
					{
						OnConnectorsChanged(ItemListChangeAction.Remove, oldItems?.SelectMany(ec => ec.Connectors).ToArray(), null);
					}
					break;

				default:
					//No special handling for other actions
					break;
			}

			// Connector-changed notices are raised before the base list reports its own change.
			base.OnChanged(action, oldItems, newItems);
		}
	}
}
