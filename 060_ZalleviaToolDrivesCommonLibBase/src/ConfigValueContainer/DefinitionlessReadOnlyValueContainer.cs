using System;
using System.Collections;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ConfigValueContainer
{
    /// <summary>
    /// <para>Represents a read-only value that is not based on a parameter definition, e.g. for simple list items (enum indexes) or temporary values.</para>
    /// </summary>
    /// <typeparam name="TType">The type of the value</typeparam>
    public class DefinitionlessReadOnlyValueContainer<TType> : ParameterValueBase<TType>, IDefinitionlessReadOnlyValueContainer
    {
        #region Fields

        private object _objectValue;
        private TType _value;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Instantiates a new <see cref="DefinitionlessReadOnlyValueContainer{TType}"/> for read-only purpose.
        /// </summary>
        /// <param name="name"> Represents the Name of the Value/Setting this <see cref="DefinitionlessReadOnlyValueContainer{TType}"/> contains. </param>
        /// <param name="description"> Represents the description of the Value/Setting this <see cref="DefinitionlessReadOnlyValueContainer{TType}"/> contains. </param>
        /// <param name="parameterAddress"> Represents the address of the Value/Setting this <see cref="DefinitionlessReadOnlyValueContainer{TType}"/> contains. </param>
        /// <param name="dataTypeDefinition"> Defines the type of the Value/Setting this <see cref="DefinitionlessReadOnlyValueContainer{TType}"/> contains. </param>
        /// <param name="physicalQuantity"> Represents the physicalquantity in which the value is defined. </param>
        /// <param name="selectedPhysicalUnitDefinition"> Represents the physical unit in which the value will be expressed. </param>
        public DefinitionlessReadOnlyValueContainer(string name, string description, ParameterAddress parameterAddress, IDataTypeDefinition dataTypeDefinition, IPhysicalQuantity physicalQuantity, PhysicalUnitDefinition selectedPhysicalUnitDefinition)
        {
            // The text is built only after all inputs are set; Value is still default(TType) at
            // this point.
            Name = name;
            Description = description;
            PhysicalQuantity = physicalQuantity;
            SelectedPhysicalUnitDefinition = selectedPhysicalUnitDefinition;
            DataTypeDefinition = dataTypeDefinition;
            ParameterAddress = parameterAddress;
            ApplyValueToBindableValueText();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The runtime type comes from the data type definition rather than TType and is null when
        /// no definition was given.
        /// </summary>
        public override Type ValueType => DataTypeDefinition?.Type;

        public override object ObjectDefault { get; }

        public override object ObjectMinimum { get; }

        public override uint? MaxStringLength { get; }

        /// <summary>
        /// Only enum definitions supply possibilities, which are also passed to TryParse; other
        /// types get null.
        /// </summary>
        public override IEnumerable LegalPossibilities => (DataTypeDefinition as EnumDefinition)?.EnumPossibilities;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Name and Description are fixed in the constructor, so override requests have no effect.
        /// </summary>
        public override void SetNameOverride(string nameOverride)
        {
        }

        public override void SetDescriptionOverride(string descriptionOverride)
        {
        }

        public override void ResetNameOverride()
        {
        }

        public override void ResetDescriptionOverride()
        {
        }

        protected override void UserUnitConverterInitialised()
        {
        }

        protected override bool HasIllegalSign(string text)
        {
            return Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition, null);
        }

        protected override bool TryParse(string text, ref TType returnValue)
        {
            return Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition, LegalPossibilities);
        }

        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false)
        {
            return Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);
        }

        protected override string ClearText(string value)
        {
            return Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);
        }

        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            return new Tuple<bool, bool>(false, false);
        }

        public override object ObjectValue
        {
            get => Value;
            set
            {
                // The type must match TType exactly, so a subtype, a null or a boxed value of
                // another type is ignored without any error.
                if (value != null && value.GetType() == typeof(TType))
                    Value = (TType)value;
            }
        }

        #region NotUsedInDefinitionlessReadOnlyValueContainer

        public override string Name { get; }
        public override string ShortName => Name;
        public override bool IsReadable => true;
        public override bool IsWriteable => false;
        public override bool IsUserReadable => true;
        public override bool IsUserWriteable => false;
        public override string Description { get; }
        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition => SelectedPhysicalUnitDefinition;
        public override IPhysicalQuantity PhysicalQuantity { get; }
        /// <summary>
        /// Unlike ConfigValueContainer, no ValueToString call comes before the text refresh.
        /// </summary>
        public override TType Value
        {
            get => _value;
            set
            {
                if (Equals(_value, value))
                    return;

                _value = value;
                ApplyValueToBindableValueText();
                IsEditedByUser = false;
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(ObjectValue));
            }
        }
        public override TType Default { get; }
        public override TType Maximum { get; }
        public override TType Minimum { get; }
        public override string AddressString { get; }
        public override object ObjectMaximum { get; }
        public override IDataTypeDefinition DataTypeDefinition { get; }
        public ParameterAddress ParameterAddress { get; }

        public void Dispose()
        { }
        #endregion NotUsedInDefinitionlessReadOnlyValueContainer
        #endregion Methods
    }
}
