namespace Zallevia.ComponentData
{
    using System;
    using System.Collections.Generic;
    using Common.Contract;
    using Contract;

    /// <summary>
    /// Represents a configurable part of an engineering product.
    /// </summary>
    public class EngineeringProductPart :
        Item<IEngineeringProductPart, EngineeringProductPartData>,
        IEngineeringProductPart
    {
        #region Fields

        /// <summary>
        /// Each setter goes through SetProperty, so changes are raised the same way for every
        /// field.
        /// </summary>
        private LocalizedString _name;
        private LocalizedString _description;
        private LocalizedString _vendor;
        private string _orderCode;
        private string _partNumber;
        /// <summary>
        /// The array is stored and exported as the same reference, so changing its elements later
        /// bypasses SetProperty.
        /// </summary>
        private string[] _supportedRoles;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringProductPart"/> class.
        /// </summary>
        public EngineeringProductPart()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngineeringProductPart"/> class.
        /// </summary>
        public EngineeringProductPart(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Imports into a fresh part; the id comes from the data, the override or a new guid, as
        /// ImportDataImpl decides.
        /// </summary>
        public static EngineeringProductPart Create(EngineeringProductPartData data,
            Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            var engineeringProductPart = new EngineeringProductPart();
            engineeringProductPart.ImportData(data, importCache, idOverrideFunc);

            return engineeringProductPart;
        }

        #endregion

        #region Explicit Interface Properties

        /// <summary>
        /// The explicit interface returns null when the owning collection is not an
        /// IEngineeringProductPartList.
        /// </summary>
        IEngineeringProductPartList IEngineeringProductPart.ParentCollection => ParentCollection as IEngineeringProductPartList;

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the part.
        /// </summary>
        public LocalizedString Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        /// <summary>
        /// Gets or sets the description of the part.
        /// </summary>
        public LocalizedString Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        /// <summary>
        /// Gets or sets the vendor of the part.
        /// </summary>
        public LocalizedString Vendor
        {
            get => _vendor;
            set => SetProperty(ref _vendor, value);
        }

        /// <summary>
        /// Gets or sets the order code of the part.
        /// </summary>
        public string OrderCode
        {
            get => _orderCode;
            set => SetProperty(ref _orderCode, value);
        }

        /// <summary>
        /// Gets or sets the part number of the part.
        /// </summary>
        public string PartNumber
        {
            get => _partNumber;
            set => SetProperty(ref _partNumber, value);
        }

        /// <summary>
        /// Gets or sets the roles of the product part
        /// </summary>
        public string[] SupportedRoles
        {
            get => _supportedRoles;
            set => SetProperty(ref _supportedRoles, value);
        }

        #endregion

        #region Methods

        protected override EngineeringProductPartData CreateData()
        {
            // The data object takes the current id so the exported data keeps this part's
            // identity.
            return new EngineeringProductPartData(Id);
        }

        protected override void ExportDataImpl(EngineeringProductPartData data, Dictionary<object, object> exportCache)
        {
            data.Name = Name;
            data.Description = Description;
            data.Vendor = Vendor;
            data.OrderCode = OrderCode;
            data.PartNumber = PartNumber;
            data.SupportedRoles = SupportedRoles;
        }

        /// <summary>
        /// Own fields are set before the base call, which assigns the id and imports the parameter
        /// set.
        /// </summary>
        protected override void ImportDataImpl(EngineeringProductPartData data,
            Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
        {
            Name = data.Name;
            Description = data.Description;
            Vendor = data.Vendor;
            OrderCode = data.OrderCode;
            PartNumber = data.PartNumber;
            // The roles array is taken by reference from the data, not copied.
            SupportedRoles = data.SupportedRoles;
            
            base.ImportDataImpl(data, importCache, idOverrideFunc);
        }

        #endregion
    }
}
