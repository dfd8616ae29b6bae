namespace Zallevia.ComponentData
{
	using Common.Contract;
	using Contract;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Catalogue entry that components point to, carrying parts, connectors and connections of its
	/// own.
	/// </summary>
	public class EngineeringProduct :
		HierarchicalItem<EngineeringProduct, IEngineeringProduct, EngineeringProductData>, IEngineeringProduct
	{
		#region Fields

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

		private LocalizedString _vendor;
		/// <summary>
		/// Gets or sets the vendor.
		/// </summary>
		/// <value>The vendor.</value>
		public LocalizedString Vendor { get { return _vendor; } set { SetProperty(ref _vendor, value); } }

		private String _orderCode;
		/// <summary>
		/// Gets or sets the order code.
		/// </summary>
		/// <value>The order code.</value>
		public String OrderCode { get { return _orderCode; } set { SetProperty(ref _orderCode, value); } }

		private String _partNumber;
		/// <summary>
		/// Gets or sets the part number.
		/// </summary>
		/// <value>The part number.</value>
		public String PartNumber { get { return _partNumber; } set { SetProperty(ref _partNumber, value); } }

		private String[] _supportedRoles;
		/// <summary>
		/// Gets or sets the supported roles.
		/// </summary>
		/// <value>The supported roles.</value>
		public String[] SupportedRoles { get { return _supportedRoles; } set { SetProperty(ref _supportedRoles, value); } }

		private String _iconMarkup;
		/// <summary>
		/// Gets or sets the icon markup.
		/// </summary>
		/// <value>The icon markup.</value>
		public String IconMarkup { get { return _iconMarkup; } set { SetProperty(ref _iconMarkup, value); } }
		#endregion //Fields

		#region Constructors

		public EngineeringProduct()
		{
			Init();
		}

		public EngineeringProduct(Guid id)
			: base(id)
		{
			Init();
		}

		/// <summary>
		/// Always makes a new product whose id comes from the data or from idOverrideFunc; it is
		/// not registered in any lookup.
		/// </summary>
		public static EngineeringProduct Create(EngineeringProductData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
		{
			var item = new EngineeringProduct();
			item.ImportData(data, importCache, idOverrideFunc);
			return item;
		}

		/// <summary>
		/// Lists are created in the constructor so they are never null, even before an import.
		/// </summary>
		private void Init()
		{
			this.Parts = new EngineeringProductPartList(this);
			this.Connectors = new ConnectorList(this);
			this.Connections = new ConnectionList(this);
		}

		#endregion //Constructors


		protected override ItemList<EngineeringProduct, IEngineeringProduct, EngineeringProductData> CreateChildren(IItemBase item)
		{
			return new EngineeringProductList(item);
		}

		IEngineeringProductList IEngineeringProduct.ParentCollection => this.ParentCollection as IEngineeringProductList;

		public Component Component
		{
			get
			{
				// Goes up through parent products until a list owned by a Component is reached;
				// null when the chain stops first.
				var parent = this;
				do
				{
					var p = parent.ParentCollection?.Parent;
					var component = p as Component;
					if (component != null)
					{
						return component;
					}
					parent = p as EngineeringProduct;
				} while (parent != null);
				return null;
			}
		}

		protected override EngineeringProductData CreateData()
		{
			return new EngineeringProductData(this.Id);
		}

		protected override void ExportDataImpl(EngineeringProductData data, Dictionary<object, object> exportCache)
		{
			base.ExportDataImpl(data, exportCache);

			data.Name = this.Name;
			data.Description = this.Description;
			// Unlike a component, the product exports its icon as stored, since it has no
			// fallback.
			data.IconMarkup = this.IconMarkup;
			data.Vendor = this.Vendor;
			data.OrderCode = this.OrderCode;
			data.PartNumber = this.PartNumber;
			data.SupportedRoles = this.SupportedRoles;

			data.Parts = this.Parts.ExportData(exportCache);
			data.Connectors = this.Connectors.ExportData(exportCache);
			data.Connections = this.Connections.ExportData(exportCache);
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="Zallevia.ComponentData.EngineeringProduct"/> has connectors.
		/// </summary>
		/// <value><c>true</c> if this instance has connectors; otherwise, <c>false</c>.</value>
		public bool HasConnectors => this.Connectors.Count > 0;

		/// <summary>
		/// Gets the connectors.
		/// </summary>
		/// <value>The connectors.</value>
		public ConnectorList Connectors { get; private set; }

		IConnectorList IEngineeringProduct.Connectors => this.Connectors;

		/// <summary>
		/// Gets a value indicating whether this <see cref="Zallevia.ComponentData.EngineeringProduct"/> has connections.
		/// </summary>
		/// <value><c>true</c> if this instance has connections; otherwise, <c>false</c>.</value>
		public bool HasConnections => this.Connections.Count > 0;

		/// <summary>
		/// Gets the connections.
		/// </summary>
		/// <value>The connections.</value>
		public ConnectionList Connections { get; private set; }

		IConnectionList IEngineeringProduct.Connections => this.Connections;

		/// <summary>
		/// Gets a value indicating whether this <see cref="Zallevia.ComponentData.EngineeringProduct"/> has parts.
		/// </summary>
		/// <value><c>true</c> if this instance has parts; otherwise, <c>false</c>.</value>
		public bool HasParts => this.Parts.Count > 0;

		/// <summary>
		/// Gets the products parts.
		/// </summary>
		/// <value>The parts.</value>
		public EngineeringProductPartList Parts { get; private set; }

		IEngineeringProductPartList IEngineeringProduct.Parts => this.Parts;

		IEngineeringProductList IEngineeringProduct.Children => (IEngineeringProductList)this.Children;

		protected override void ImportDataImpl(EngineeringProductData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
		{
			this.Name = data.Name;
			this.Description = data.Description;
			this.IconMarkup = data.IconMarkup;
			this.Vendor = data.Vendor;
			this.OrderCode = data.OrderCode;
			this.PartNumber = data.PartNumber;
			this.SupportedRoles = data.SupportedRoles;
			// Parts are imported without the import cache, so shared references inside parts are
			// not resolved through it.
			this.Parts.ImportData(data.Parts, idOverrideFunc);
			this.Connectors.ImportData(data.Connectors, importCache, idOverrideFunc);
			this.Connections.ImportData(data.Connections, importCache, idOverrideFunc);

			// Base import comes last so children are imported after the product's own lists are
			// filled.
			base.ImportDataImpl(data, importCache, idOverrideFunc);
		}
	}
}
