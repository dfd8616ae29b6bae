/*
 * Holds one parameter value whose name, description, address, data type, writability and units all
 * come from constructor arguments, the base receiving null and the data model id being Guid.Empty.
 * Default, Minimum and Maximum come from override fields when their exists flag is set, and
 * otherwise from Knowledge using the type or enum possibilities. The Set...As methods convert
 * incoming values through base helpers into the selected unit, store them as overrides and raise
 * change notifications; the WithOffset variants run an extra helper first and then delegate to
 * them. Changing the selected unit converts the stored override values into the new unit.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter;
using Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.Commissioning.DataModel.Parameters.TransientDefinitionFreeParameter
{
    /// <summary>
    /// The debugger shows each instance's address, the Value of its name and its ObjectValue.
    /// </summary>
    [DebuggerDisplay("{ParameterAddress}, {Name.Value}: ObjectValue = {ObjectValue}")]
    public sealed class TransientDefinitionFreeParameter<TType> : ParameterValueBase<TType>,
                                                                ITransientDefinitionFreeParameter
    {
        /// <summary>
        /// These three overrides use null to mean unset; an empty string is not null and so still
        /// replaces the stored value.
        /// </summary>
        private string _nameOverride;
        private string _descriptionOverride;
        private string _addressStringOverride;

        private readonly LocalizedString _name;
        private readonly LocalizedString _description;
        private readonly bool _isWritable;

        /// <summary>
        /// Each override value is paired with an exists flag, and the getters read the value only
        /// while its flag is true, so a stored value with a false flag is ignored.
        /// </summary>
        private TType _defaultOverride;
        private bool _defaultOverrideExists;
        private TType _minimumOverride;
        private bool _minimumOverrideExists;
        private TType _maximumOverride;
        private bool _maximumOverrideExists;

        #region + Construction +

        /// <summary>
        /// The base receives null, so the name, description, address, type, quantity and unit
        /// definitions all come from these arguments.
        /// </summary>
        public TransientDefinitionFreeParameter(LocalizedString name,
                                                LocalizedString description,
                                                IParameterAddress parameterAddress,
                                                IDataTypeDefinition dataTypeDefinition,
                                                bool isWritable,
                                                IPhysicalQuantityDefinition physicalQuantityDefinition,
                                                IPhysicalUnitDefinition selectedPhysicalUnitDefinition)
            : base(null)
        {
            _name = name;
            _description = description;
            PhysicalQuantityDefinition = physicalQuantityDefinition;
            SelectedPhysicalUnitDefinition = selectedPhysicalUnitDefinition;
            DataTypeDefinition = dataTypeDefinition;
            ParameterAddress = parameterAddress;
            _isWritable = isWritable;

            // Runs only after every definition, address and writability field has been assigned.
            ApplyValueToBindableValueText();
        }

        #endregion

        #region ParameterValueBase Override

        /// <summary>
        /// A parameter built this way has no data model identity, so it reports Guid.Empty.
        /// </summary>
        public override Guid DataModelId => Guid.Empty;
        /// <summary>
        /// Null when no data type definition was given.
        /// </summary>
        public override Type ValueType => DataTypeDefinition?.Type;
        public override TType Default
        {
            get
            {
                if (_defaultOverrideExists)
                    return _defaultOverride;

                // Without an override the default is derived from LegalPossibilities and the data
                // type definition.
                return Knowledge.GetTypeDefaultValue(LegalPossibilities, DataTypeDefinition);
            }
        }

        public override TType Maximum
        {
            get
            {
                // When the converter reports a visually inverted number for the selected unit, the
                // bounds swap. For example, with a minimum override of 10 and a maximum override
                // of 50, an inverted unit makes Maximum 10 and Minimum 50. A null converter makes
                // this test false, so the bounds are not swapped.
                if (UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) == true)
                {
                    if (_minimumOverrideExists)
                        return _minimumOverride;

                    return Knowledge.GetTypeMinimumValue(AllPossibilities);
                }

                if (_maximumOverrideExists)
                    return _maximumOverride;

                return Knowledge.GetTypeMaximumValue(AllPossibilities);
            }
        }

        public override TType Minimum
        {
            get
            {
                // Mirror of Maximum: under inversion Minimum reports the maximum override, or the
                // type maximum when no maximum override exists.
                if (UnitConverter?.VisualInvertedNumber(SelectedPhysicalUnitDefinition, DataTypeDefinition, AdditionalPropertyDefinitionAttributes) == true)
                {
                    if (_maximumOverrideExists)
                        return _maximumOverride;

                    return Knowledge.GetTypeMaximumValue(AllPossibilities);
                }

                if (_minimumOverrideExists)
                    return _minimumOverride;

                return Knowledge.GetTypeMinimumValue(AllPossibilities);
            }
        }

        public override string AddressString
        {
            get
            {
                // A non-null override, even an empty one, hides the address text; with no override
                // and no address the result is null.
                if (_addressStringOverride != null)
                    return _addressStringOverride;
                return ParameterAddress?.ToString();
            }
        }

        /// <summary>
        /// Only string-typed parameters report a length limit, the largest uint; every other type,
        /// and a missing definition, yields null.
        /// </summary>
        public override uint? MaxStringLength => ValueType == typeof(String) ? UInt32.MaxValue : (uint?)null;

        /// <summary>
        /// Legal and all possibilities are the same enum entries, so an enum parameter has no
        /// narrower legal set; non-enum definitions yield null for both.
        /// </summary>
        protected override IEnumerable GetContainerLegalPossibilities() => (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;
        protected override IEnumerable GetContainerAllPossibilities() => (DataTypeDefinition as IEnumDataTypeDefinition)?.EnumEntries;

        /// <summary>
        /// Always false, so text searches never match this parameter.
        /// </summary>
        protected override bool SearchText(String searchText, System.Text.RegularExpressions.Regex regex) => false;

        #region + Overrides +

        /// <summary>
        /// ShortName is derived from Name, so both notifications are raised.
        /// </summary>
        public void SetNameOverride(string nameOverride)
        {
            _nameOverride = nameOverride;

            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void SetDescriptionOverride(string descriptionOverride)
        {
            _descriptionOverride = descriptionOverride;

            OnPropertyChanged(nameof(Description));
        }

        public void SetAddressStringOverride(string addressStringOverride)
        {
            _addressStringOverride = addressStringOverride;

            OnPropertyChanged(nameof(AddressString));
        }

        /// <summary>
        /// Clearing to null makes Name fall back to the constructor's localized name.
        /// </summary>
        public void ResetNameOverride()
        {
            _nameOverride = null;

            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(ShortName));
        }

        public void ResetDescriptionOverride()
        {
            _descriptionOverride = null;

            OnPropertyChanged(nameof(Description));
        }

        public void ResetAddressStringOverride()
        {
            _addressStringOverride = null;

            OnPropertyChanged(nameof(AddressString));
        }

        #endregion

        #region IParameterValueBase

        /// <summary>
        /// A non-null string override is turned into a LocalizedString on read; otherwise the
        /// constructor value is returned.
        /// </summary>
        public override LocalizedString Name => _nameOverride != null ? _nameOverride : _name;
        public override LocalizedString ShortName => Name;
        public override bool IsReadable => true;
        public override bool IsWritable => _isWritable;
        public override bool IsUserReadable => true;
        /// <summary>
        /// User writability follows the constructor flag, while readability for both levels is
        /// fixed at true.
        /// </summary>
        public override bool IsUserWritable => _isWritable;
        
        public override LocalizedString Description => _descriptionOverride != null ? _descriptionOverride : _description;           
        /// <summary>
        /// The default unit is whichever unit is currently selected, so it moves with the
        /// selection.
        /// </summary>
        public override IPhysicalUnitDefinition DefaultPhysicalUnitDefinition => SelectedPhysicalUnitDefinition;
        public override IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        public override IDataTypeDefinition DataTypeDefinition { get; }

        public override IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        #endregion

        #region +TransientDefinitionFreeParameter Methods+

        public IParameterAddress ParameterAddress { get; }

        #region + SetDefaultAs +

        /// <summary>
        /// The single-argument setters treat the value as already expressed in the currently
        /// selected unit.
        /// </summary>
        public bool SetDefaultAs<TValue>(TValue value) => SetDefaultAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetMinimumAs +

        public bool SetMinimumAs<TValue>(TValue value) => SetMinimumAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetMaximumAs +

        public bool SetMaximumAs<TValue>(TValue value) => SetMaximumAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetDefaultWithOffsetAs +

        public bool SetDefaultWithOffsetAs<TValue>(TValue value) => SetDefaultWithOffsetAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetMinimumWithOffsetAs +

        public bool SetMinimumWithOffsetAs<TValue>(TValue value) => SetMinimumWithOffsetAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetMaximumWithOffsetAs +

        public bool SetMaximumWithOffsetAs<TValue>(TValue value) => SetMaximumWithOffsetAs(value, SelectedPhysicalUnitDefinition);

        #endregion

        #region + SetDefaultAs +

        /// <summary>
        /// SetAsHelper converts toward SelectedPhysicalUnitDefinition and sets changed by
        /// reference; that flag becomes both the exists flag and the return value. If the result
        /// equals the current override while an override exists, true is returned without any
        /// notification. When changed is false the converted value is still stored but its flag is
        /// cleared, so Default falls back to the type default.
        /// </summary>
        public bool SetDefaultAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var changed = false;
            var valueAsType = SetAsHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref changed);

            if (Equals(_defaultOverride, valueAsType) && _defaultOverrideExists)
                return true;

            _defaultOverride = valueAsType;
            _defaultOverrideExists = changed;

            OnPropertyChanged(nameof(Default));
            OnPropertyChanged(nameof(ObjectDefault));
            OnPropertyChanged(nameof(DefaultText));

            return changed;
        }

        #endregion

        #region + SetMinimumAs +

        /// <summary>
        /// Maximum is notified as well because under an inverted unit Maximum reads the minimum
        /// override; Validate runs only after the new bound is stored and announced.
        /// </summary>
        public bool SetMinimumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var changed = false;
            var valueAsType = SetAsHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref changed);

            if (Equals(_minimumOverride, valueAsType) && _minimumOverrideExists)
                return true;

            _minimumOverride = valueAsType;
            _minimumOverrideExists = changed;

            OnPropertyChanged(nameof(Minimum));
            OnPropertyChanged(nameof(ObjectMinimum));
            OnPropertyChanged(nameof(MinimumText));
            OnPropertyChanged(nameof(Maximum));
            OnPropertyChanged(nameof(ObjectMaximum));
            OnPropertyChanged(nameof(MaximumText));

            Validate();

            return changed;
        }

        #endregion

        #region + SetMaximumAs +

        /// <summary>
        /// Same flow as SetMinimumAs with the roles swapped, also notifying Minimum because an
        /// inverted unit reports this override as Minimum.
        /// </summary>
        public bool SetMaximumAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var changed = false;
            var valueAsType = SetAsHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref changed);

            if (Equals(_maximumOverride, valueAsType) && _maximumOverrideExists)
                return true;

            _maximumOverride = valueAsType;
            _maximumOverrideExists = changed;

            OnPropertyChanged(nameof(Maximum));
            OnPropertyChanged(nameof(ObjectMaximum));
            OnPropertyChanged(nameof(MaximumText));
            OnPropertyChanged(nameof(Minimum));
            OnPropertyChanged(nameof(ObjectMinimum));
            OnPropertyChanged(nameof(MinimumText));

            Validate();

            return changed;
        }

        #endregion

        #region + SetDefaultWithOffsetAs +

        /// <summary>
        /// valueWithOffset starts true and the helper may clear it by reference; if it is cleared
        /// nothing is stored and false is returned. Otherwise the result goes to the
        /// single-argument SetDefaultAs, which takes it as being in the selected unit, the same
        /// unit handed to the helper last.
        /// </summary>
        public bool SetDefaultWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var valueWithOffset = true;
            var valueAsTypeWithOffset = SetAsWithOffsetHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref valueWithOffset);

            if (!valueWithOffset)
                return false;

            return SetDefaultAs(valueAsTypeWithOffset);
        }

        #endregion

        #region + SetMinimumWithOffsetAs +

        /// <summary>
        /// Same offset flow ending in SetMinimumAs, so Validate runs only when the helper leaves
        /// valueWithOffset true.
        /// </summary>
        public bool SetMinimumWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var valueWithOffset = true;
            var valueAsTypeWithOffset = SetAsWithOffsetHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref valueWithOffset);

            if (!valueWithOffset)
                return false;

            return SetMinimumAs(valueAsTypeWithOffset);
        }

        #endregion

        #region + SetMaximumWithOffsetAs +

        /// <summary>
        /// Same offset flow ending in SetMaximumAs.
        /// </summary>
        public bool SetMaximumWithOffsetAs<TValue>(TValue value, IPhysicalUnitDefinition valueUnitDefinition)
        {
            var valueWithOffset = true;
            var valueAsTypeWithOffset = SetAsWithOffsetHelper(value, valueUnitDefinition, SelectedPhysicalUnitDefinition, ref valueWithOffset);
            if (!valueWithOffset)
                return false;

            return SetMaximumAs(valueAsTypeWithOffset);
        }

        #endregion

        #region + ApplySelectedPhysicalUnitDefinitionWithCalculation +

        private protected override void ApplySelectedPhysicalUnitDefinitionWithCalculation(IPhysicalUnitDefinition oldSelectedPhysicalUnitDefinition, IPhysicalUnitDefinition newSelectedPhysicalUnitDefinition)
        {
            // The base conversion runs first; the overrides are converted only when both the old
            // and the new unit are present.
            base.ApplySelectedPhysicalUnitDefinitionWithCalculation(oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition);

            if (oldSelectedPhysicalUnitDefinition == null || newSelectedPhysicalUnitDefinition == null)
                return;

            // Each override is rebuilt from the value returned by the matching GetAdditional...As
            // call and converted from the old unit to the new one; the exists flags are not
            // touched, so a converted value whose flag is false stays ignored.
            _defaultOverride = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition, GetAdditionalDefaultAs<TType>());
            _minimumOverride = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition, GetAdditionalMinimumAs<TType>());
            _maximumOverride = ConvertToOtherUnit(UnitConverter, PhysicalQuantityDefinition, oldSelectedPhysicalUnitDefinition, newSelectedPhysicalUnitDefinition, GetAdditionalMaximumAs<TType>());

            // All nine bound properties are notified because any of the three bounds may now hold
            // a new value.
            OnPropertyChanged(nameof(Default));
            OnPropertyChanged(nameof(ObjectDefault));
            OnPropertyChanged(nameof(DefaultText));
            OnPropertyChanged(nameof(Minimum));
            OnPropertyChanged(nameof(ObjectMinimum));
            OnPropertyChanged(nameof(MinimumText));
            OnPropertyChanged(nameof(Maximum));
            OnPropertyChanged(nameof(ObjectMaximum));
            OnPropertyChanged(nameof(MaximumText));
        }

        #endregion

        #endregion

        #endregion
    }
}
