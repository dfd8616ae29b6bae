namespace Zallevia.ParameterObserver.Contract
{
    /// <summary>
    /// <see cref="ObservableParameter"/> contains a the name and value of a servable parameter
    /// </summary>
    [System.Serializable]
    public struct ObservableParameter
    {
        /// <summary>
        /// Initializes a new instance of <see cref="ObservableParameter"/>
        /// </summary>
        /// <param name="identifier">The name of the parameter changed</param>
        /// <param name="name">parameter name to parameter name and value has to be typed as <see cref="string"/></param>
        /// <param name="description">A description of the parameter.</param>
        /// <param name="iconKey">An icon related to the parameter.</param>
        /// <param name="value">The new value of the parameter</param>
        /// <param name="valueType"><see cref="System.Type"/> of the parameter</param>
        /// <param name="unit">The unit as a string.</param>
        /// <param name="isValid">Is parameter value is within the allowed value range.</param>
        /// <param name="isDefault">Is parameter value is the default value.</param>
        /// <param name="tags">Tags assigned to parameter.</param>
        public ObservableParameter(string identifier, string name, string description, string iconKey, string value, System.Type valueType, string unit, bool isValid, bool isDefault, params string[] tags)
        {
            // A struct constructor must assign every get-only property before it returns, so each
            // argument is stored here. None is checked, so null strings and a null type are kept
            // as given.
            this.Identifier = identifier;
            this.Name = name;
            this.Description = description;
            this.IconKey = iconKey;
            // The value is always held as a string; the value type tells readers what type it
            // stands for. The constructor does not check that the string fits that type.
            this.Value = value;
            this.ValueType = valueType;
            this.Unit = unit;
            // Validity and the default flag are taken from the caller as given and never worked
            // out from the value.
            this.IsValid = isValid;
            this.IsDefault = isDefault;
            // The tags array is stored as passed, not copied, so a caller that passes its own
            // array shares it with this instance. Omitting tags yields an empty array, while an
            // explicit null is kept as null.
            this.Tags = tags;
        }

        /// <summary>
        /// Gets the name of the parameter changed
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// Gets the name of the parameter changed
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description of the parameter.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets the icon related to the parameter.
        /// </summary>
        public string IconKey { get; }

        /// <summary>
        /// Gets the new value of the parameter
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Gets the value type is <see cref="System.Type"/> instance of <see cref="Value"/>
        /// </summary>
        public System.Type ValueType { get; }

        /// <summary>
        /// Gets the unit as a string.
        /// </summary>
        public string Unit { get; }

        /// <summary>
        /// Gets the validation state of the parameter.
        /// </summary>
        public bool IsValid { get; }

        /// <summary>
        /// Gets the indicator if the parameter value is the default value.
        /// </summary>
        public bool IsDefault { get; }

        /// <summary>
        /// Gets a list of tags assigned to parameter.
        /// </summary>
        public string[] Tags { get; }
    }
}
