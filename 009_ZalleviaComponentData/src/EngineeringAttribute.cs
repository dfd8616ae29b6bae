using Zallevia.ComponentData.Contract;

namespace Zallevia.ComponentData
{
    /// <summary>
    /// Defines a property of a <see cref="Zallevia.ComponentData.Contract.IEngineeringComponent" /> for engineering support.
    /// </summary>
    public class EngineeringAttribute : Parameter<string>, IEngineeringAttribute
    {
        #region Private members

        /// <summary>
        /// Separate fields from the Parameter base; only ImportData and the setters fill them.
        /// </summary>
        private System.Guid _id;
        private string _description;
        private string _unit;
        private string _defaultValue;
        private string _dataType;
        private string[] _semanticReferences;
        #endregion

        /// <summary>
        /// Initializes a new <see cref="EngineeringAttribute" /> instance with the specified <paramref name="name" />.
        /// </summary>
        /// <param name="name">The attribute name.</param>
        public EngineeringAttribute(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="EngineeringAttribute"/> and initializes it with the <paramref name="data"/>.
        /// </summary>
        public EngineeringAttribute(EngineeringAttributeData data)
            : base(data)
        {
        }

        #region IEngineeringAttribute Members

        /// <summary>
        /// Gets the unique identifier of the attribute.
        /// </summary>
        public System.Guid Id
        {
            get { return _id; }
            // Set through SetProperty like every other attribute property, so changing the id
            // raises the same change notification.
            set { SetProperty(ref _id, value, "Id"); }
        }

        /// <summary>
        /// Gets or sets the description of the attribute.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { SetProperty(ref _description, value, "Description"); }
        }

        /// <summary>
        /// Gets or sets the unit of the attribute.
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { SetProperty(ref _unit, value, "Unit"); }
        }

        /// <summary>
        /// Gets or sets the default value of the attribute. 
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { SetProperty(ref _defaultValue, value, "DefaultValue"); }
        }

        /// <summary>
        /// Gets or sets the data type of the attribute. 
        /// </summary>
        public string DataType
        {
            get { return _dataType; }
            set { SetProperty(ref _dataType, value, "DataType"); }
        }

        /// <summary>
        /// Gets or sets the semanticrefences of the attribute.
        /// </summary>
        public string[] SemanticReferences
        {
            get { return _semanticReferences; }
            // The array is stored as given, so changes made to it later by the caller are seen
            // here and do not raise a change notification.
            set { SetProperty(ref _semanticReferences, value, "SemanticReferences"); }
        }

        #endregion

        #region Overrides of Parameter<string>

        /// <inheritdoc/>
        public override ParameterData ExportData()
        {
            // The snapshot is built from this instance's current values, including the fields of
            // the base parameter.
            return new EngineeringAttributeData(this);
        }

        /// <inheritdoc/>
        public override void ImportData(ParameterData data)
        {
            // Base values are imported first; the attribute-specific fields follow only for
            // EngineeringAttributeData, and other data types leave them untouched.
            base.ImportData(data);
            var engineeringAttributeData = data as EngineeringAttributeData;
            if (engineeringAttributeData != null)
            {
                // Each setter raises its own change notification, so an import raises several
                // notifications in this order.
                Id = engineeringAttributeData.Id;
                Description = engineeringAttributeData.Description;
                Unit = engineeringAttributeData.Unit;
                DefaultValue = engineeringAttributeData.DefaultValue;
                DataType = engineeringAttributeData.DataType;
                SemanticReferences = engineeringAttributeData.SemanticReferences;                
            }
        }

        #endregion

    }
}
