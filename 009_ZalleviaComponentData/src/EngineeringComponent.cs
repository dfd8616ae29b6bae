/*
 * An engineering component is a tree node with a name, a description, an optional icon override
 * and an optional product, plus its own connector and connection lists. The product lookup given
 * at construction is shared with child lists and nested components, and products are registered in
 * it when assigned. Assignment happens by id through AssignProduct, by instance through the
 * Product setter, or during import. Connector change notices enter through OnConnectorsChanging
 * and OnConnectorsChanged and are passed on to the parent EngineeringComponentList. Import and
 * export copy state to and from EngineeringComponentData, and the import cache lets product
 * instances already built in the same import be reused.
 */
namespace Zallevia.ComponentData
{
	using Common.Contract;
	using Contract;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Represents an IO-Component/Module of an <see cref="Component"/>.
	/// <para>
	/// Default indexer key is <see cref="IEngineeringComponentList2.FindItem(string, out IEngineeringComponent)"/> (Name)
	/// </para>
	/// <para>
	/// Secondary indexer key is <see cref="IEngineeringComponentList2.FindItem(Guid, out IEngineeringComponent)"/> (<see cref="IItemBase.Id"/>)
	/// </para>
	/// </summary>
	public class EngineeringComponent :
		HierarchicalItem<EngineeringComponent, IEngineeringComponent, EngineeringComponentData>,
		IEngineeringComponent
	{

		#region Fields

		/// <summary>
		/// May be null. Then AssignProduct leaves Product unchanged for a non-null id, the Product
		/// setter skips registration, and import creates unshared products.
		/// </summary>
		private EngineeringProductList _productLookup;

		private LocalizedString _name;
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public LocalizedString Name { get { return _name; } set { SetProperty(ref _name, value); } }

		private LocalizedString _description;
		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public LocalizedString Description { get { return _description; } set { SetProperty(ref _description, value); } }

		/// <summary>
		/// Holds only this component's own override. The IconMarkup getter falls back to the
		/// product's icon when this is null, but export writes this field, so an icon inherited
		/// from the product is not copied into the data.
		/// </summary>
		private string _iconMarkup;
		/// <summary>
		/// Gets the icon markup. (overrides product icon markup)
		/// </summary>
		/// <value>The icon markup.</value>
		public string IconMarkup { get { return _iconMarkup ?? Product?.IconMarkup; } set { SetProperty(ref _iconMarkup, value); } }

		IEngineeringComponentList IEngineeringComponent.ParentCollection => ParentCollection as IEngineeringComponentList;

		/// <summary>
		/// Gets the parent component.
		/// </summary>
		/// <value>The component.</value>
		public Component Component
		{
			get
			{
				// Climbs the hierarchy one parent collection at a time. It returns the first owner
				// that is a Component, keeps going while the owner is an EngineeringComponent, and
				// returns null otherwise. For example, a component nested in another component
				// that sits in a Component returns that Component on the second step.
				var parent = this;
				do
				{
					var p = parent.ParentCollection?.Parent;
					var component = p as Component;
					if (component != null)
					{
						return component;
					}
					parent = p as EngineeringComponent;
				} while (parent != null);
				return null;
			}
		}

		IComponent IEngineeringComponent.Component
		{
			get { return Component; }
		}

		public bool HasConnectors => Connectors.Count > 0;

		public bool HasConnections => Connections.Count > 0;

		IEngineeringComponentList IEngineeringComponent.Children => (IEngineeringComponentList)Children;

		/// <summary>
		/// Returns at once when the id equals the current product's id, including when both are
		/// null. Otherwise it resolves the id through the shared lookup. The effective icon is
		/// captured first, so an IconMarkup notice is raised only when the own override or the
		/// product fallback actually gives a different result afterward.
		/// </summary>
		public void AssignProduct(Guid? id)
		{
			if (id == Product?.Id)
			{
				return;
			}

			//Store current icon
			var iconMarkup = IconMarkup;

			if (id.HasValue)
			{
				if (_productLookup != null)
				{
					EngineeringProduct newProduct;
					_productLookup.FindItem(id.Value, out newProduct);
					Product = newProduct;
				}
			}
			else
			{
				Product = null;
			}

			//Notify about new Product
			RaisePropertyChanged(nameof(Product));

			//Notify icon changed
			if (IconMarkup != iconMarkup)
			{
				RaisePropertyChanged(nameof(IconMarkup));
			}
		}

		private EngineeringProduct _product;
		public EngineeringProduct Product
		{
			get { return _product; }
			set
			{
				// The find-then-add runs inside the lookup's upgradeable read, so the check and
				// the registration happen as one step. A product not yet known is added, the same
				// instance passes unchanged, and a null value or missing lookup skips
				// registration.
				if (value != null && _productLookup != null)
				{
					_productLookup.DoUpgradeableRead(() =>
					{
						EngineeringProduct found;
						if (!_productLookup.FindItem(value.Id, out found))
						{
							_productLookup.Add(value);
						}
						else if (!ReferenceEquals(found, value))
						{
							// Another instance with the same id is already registered; this throws
							// before the field is set, so Product keeps its previous instance.
							throw new InvalidOperationException("Product ID already exists");
						}
					});
				}

				SetProperty(ref _product, value);
			}
		}

		IEngineeringProduct IEngineeringComponent.Product => Product;

		public ConnectorList Connectors
		{
			get;
			private set;
		}

		IConnectorList IEngineeringComponent.Connectors => Connectors;

		public ConnectionList Connections
		{
			get;
			private set;
		}

		IConnectionList IEngineeringComponent.Connections => Connections;

		/// <summary>
		/// If this component is not held in an EngineeringComponentList, the notice goes no
		/// further.
		/// </summary>
		internal void OnConnectorsChanged(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
		{
			var ecList = ParentCollection as EngineeringComponentList;
			ecList?.OnConnectorsChanged(action, oldItems, newItems);
		}

		internal void OnConnectorsChanging(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
		{
			//If a collection item is removed or overwritten, remove any connections where an old item is referenced
			if (action == ItemListChangeAction.Remove || action == ItemListChangeAction.Replace || action == ItemListChangeAction.Move)
			{
				// Connections are copied to an array before removal, so removing them does not
				// change the sequence being looped over. A Move also counts as a removal here, so
				// connections that point at moved connectors are dropped.
				var removed = new HashSet<Connector>(oldItems);
				foreach (var c in Connections.ToArray())
				{
					if (removed.Contains(c.SourceConnector) || removed.Contains(c.TargetConnector))
					{
						Connections.Remove(c);
					}
				}
			}

			var ecList = ParentCollection as EngineeringComponentList;
			ecList?.OnConnectorsChanging(action, oldItems, newItems);
		}

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Builds a component without a product lookup.
		/// </summary>
		public EngineeringComponent()
			: this(null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Zallevia.ComponentData.EngineeringComponent"/> class.
		/// </summary>
		public EngineeringComponent(EngineeringProductList productLookup)
		{
			Init(productLookup);
		}

		public EngineeringComponent(Guid id, EngineeringProductList productLookup)
			: base(id)
		{
			Init(productLookup);
		}

		/// <summary>
		/// The lookup is set by the constructor before ImportData runs, so product resolution
		/// during import can use it.
		/// </summary>
		public static EngineeringComponent Create(EngineeringComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc, EngineeringProductList productLookup)
		{
			var item = new EngineeringComponent(productLookup);
			item.ImportData(data, importCache, idOverrideFunc);
			return item;
		}

		#endregion //Constructors

		#region Events

		public event EventHandler<NotifyEventArgs> Notify;

		private readonly EventSource<IEngineeringComponent, INotifyEventArgs> _notifyEventSource = new EventSource<IEngineeringComponent, INotifyEventArgs>();
		/// <summary>
		/// The .NET event and the event source subscribers get the same args object. The returned
		/// Results are whatever that shared object holds after both have run.
		/// </summary>
		public string[] RaiseNotify(params string[] args)
		{
			var args2 = new NotifyEventArgs(args);
			Notify?.Invoke(this, args2);
			_notifyEventSource.Invoke(this, args2);
			return args2.Results;
		}

		IEventSource<IEngineeringComponent, INotifyEventArgs> INotify<IEngineeringComponent>.Notify => _notifyEventSource;
		#endregion //Events

		protected override ItemList<EngineeringComponent, IEngineeringComponent, EngineeringComponentData> CreateChildren(IItemBase item)
		{
			// Child lists get the same lookup, so nested components register their products in the
			// same registry.
			return new EngineeringComponentList(_productLookup, item);
		}

		protected override EngineeringComponentData CreateData()
		{
			return new EngineeringComponentData(this.Id);
		}

		/// <summary>
		/// Every constructor goes through here, so Connectors and Connections are never null after
		/// construction, and both are owned by this component.
		/// </summary>
		private void Init(EngineeringProductList productLookup)
		{
			_productLookup = productLookup;
			Connectors = new ConnectorList(this);
			Connections = new ConnectionList(this);
		}

		protected override void ExportDataImpl(EngineeringComponentData data, Dictionary<object, object> exportCache)
		{
			base.ExportDataImpl(data, exportCache);

			data.Name = Name;
			data.Description = Description;
			data.IconMarkup = _iconMarkup;
			// The product and the two lists are exported through the shared export cache.
			data.Product = Product?.ExportData(exportCache);
			data.Connectors = Connectors.ExportData(exportCache);
			data.Connections = Connections.ExportData(exportCache);
		}

		protected override void ImportDataImpl(EngineeringComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
		{
			Name = data.Name;
			// The icon field is assigned directly, not through the property. Its change notice is
			// held back until after the product is resolved, because the effective icon depends on
			// both.
			Description = data.Description;

			//Store current icon
			var iconMarkup = IconMarkup;

			//Apply new Icon (can be null if a product is set)
			_iconMarkup = data.IconMarkup;

			Connectors.ImportData(data.Connectors, importCache, idOverrideFunc);
			Connections.ImportData(data.Connections, importCache, idOverrideFunc);

			if (data.Product != null)
			{
				if (_productLookup != null)
				{
					//Read-Upgrade-Write
					_productLookup.DoUpgradeableRead(() =>
					{
						// Product resolution tries three sources in order. First it uses an
						// instance already created for this data object earlier in the import.
						// Next, when no id override is given, it updates a matching product in the
						// lookup in place and reuses it. Otherwise it creates a new product.
						// Assigning it through the Product setter then registers it in the lookup.
						object lookup;
						if (importCache != null && importCache.TryGetValue(data.Product, out lookup))
						{
							Product = (EngineeringProduct)lookup;
						}
						else
						{
							EngineeringProduct lookupProduct;
							if (idOverrideFunc == null && _productLookup.FindItem(data.Product, out lookupProduct))
							{
								lookupProduct.ImportData(data.Product, importCache);
								Product = lookupProduct;
							}
							else
							{
								Product = EngineeringProduct.Create(data.Product, importCache, idOverrideFunc);
							}
						}
					});
				}
				else
				{
					// Without a lookup, each import builds its own product instance and nothing is
					// shared.
					Product = EngineeringProduct.Create(data.Product, importCache, idOverrideFunc);
				}
			}
			else
			{
				// Import data without a product clears any product assigned before.
				Product = null;
			}

			//Check if icon changed
			if (IconMarkup != iconMarkup)
			{
				// => image changed
				RaisePropertyChanged(nameof(IconMarkup));
			}

			base.ImportDataImpl(data, importCache, idOverrideFunc);
		}
	}
}
