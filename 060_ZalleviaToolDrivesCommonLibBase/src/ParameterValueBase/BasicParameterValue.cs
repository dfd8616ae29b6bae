/*
 * Holds one typed parameter value whose name, description, legal possibilities, default and flags
 * are fixed by the constructor, so only the value itself can change. Writing Value raises a change
 * notification and refreshes the bindable text. Text checks, parsing, formatting, minimum and
 * maximum are handed to Knowledge, together with the selected physical unit and the legal
 * possibilities. The override methods for name and description do nothing here.
 */
using System;
using System.Collections;
using System.Reflection;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase
{
    public class BasicParameterValue<TType> : ParameterValueBase<TType>
    {
        private TType _value;

        /// <summary>
        /// Name is set before Value so that it is in place when the Value setter raises its change
        /// notification.
        /// </summary>
        public BasicParameterValue(IEnumerable legalPossibilities, IDataTypeDefinition dataTypeDefinition, TType value, TType @default,
            string name, string description, IPhysicalQuantity physicalQuantity = null, string addressString = null, bool isUserWritable = true)
        {
            LegalPossibilities = legalPossibilities;
            DataTypeDefinition = dataTypeDefinition;
            Name = name;
            Value = value;
            Default = @default;
            Description = description;
            PhysicalQuantity = physicalQuantity;
            AddressString = addressString;
            IsUserWriteable = isUserWritable;

            // The Value setter skips equal values, so a constructor value equal to default(TType),
            // such as 0 for int, would leave the bindable text unset without this call.
            ApplyValueToBindableValueText();
        }

        public override Type ValueType => typeof(TType);

        public override object ObjectDefault => Default;

        public override object ObjectMinimum => Minimum;

        /// <summary>
        /// A string parameter reports uint.MaxValue as its character limit, and every other TType
        /// reports no limit at all.
        /// </summary>
        public override uint? MaxStringLength
        {
            get
            {
                if (ValueType == typeof(string))
                {
                    return uint.MaxValue;
                }
                return null;
            }
        }

        public override IEnumerable LegalPossibilities { get; }

        /// <summary>
        /// These four overrides ignore their input, so Name and Description keep their constructor
        /// values.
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

        protected override bool HasIllegalSign(string text) => Knowledge.HasIllegalSign(text, SelectedPhysicalUnitDefinition);

        protected override bool TryParse(string text, ref TType returnValue) => Knowledge.TryParse(text, ref returnValue, SelectedPhysicalUnitDefinition, LegalPossibilities);

        protected override string ValueToString(TType value, bool exponentialAllowed, bool getFullValue = false) => Knowledge.ValueToString(value, SelectedPhysicalUnitDefinition, exponentialAllowed, getFullValue);

        protected override string ClearText(string value) => Knowledge.ClearText(value, SelectedPhysicalUnitDefinition);

        /// <summary>
        /// Returns false for both items whatever the text, so this class adds no checks of its own.
        /// </summary>
        protected override Tuple<bool, bool> CheckBindableValueForImplementationSpecifics(string bindableValueText)
        {
            return new Tuple<bool, bool>(false, false);
        }

        public override object ObjectValue
        {
            get => Value;
            set
            {
                // Null is accepted only for a Nullable<T> TType, where it stores default(TType),
                // which is null.
                if (value == null && Nullable.GetUnderlyingType(typeof(TType)) != null)
                {
                    Value = default(TType);
                    return;
                }
                // For a non-nullable TType, a null input makes the type test false, so it is
                // ignored. A value of another type is also dropped without an error, for example a
                // boxed int 5 written to a BasicParameterValue<long>, because Int32 is not
                // assignable to Int64.
                if (typeof(TType).GetTypeInfo().IsAssignableFrom(value?.GetType().GetTypeInfo()))
                {
                    Value = (TType)value;
                }
            }
        }

        public override string Name { get; }

        public override string ShortName => Name;

        public override bool IsReadable => true;

        public override bool IsWriteable => true;

        public override bool IsUserReadable => true;

        public override bool IsUserWriteable { get; }

        public override string Description { get; }

        public override PhysicalUnitDefinition ExtremaPhysicalUnitDefinition { get; }

        public override IPhysicalQuantity PhysicalQuantity { get; }

        public override TType Value
        {
            get => _value;
            set
            {
                // The static object.Equals compares the values, and also handles nulls. An equal
                // value raises no notification and leaves the bindable text as it is.
                if (Equals(_value, value))
                    return;

                _value = value;

                OnPropertyChanged(nameof(Value));
                ApplyValueToBindableValueText();
            }
        }

        public override TType Default { get; }

        /// <summary>
        /// Maximum and Minimum are worked out again by Knowledge from LegalPossibilities each time
        /// they are read, so they are not cached.
        /// </summary>
        public override TType Maximum => Knowledge.GetTypeMaximumValue(LegalPossibilities);

        public override TType Minimum => Knowledge.GetTypeMinimumValue(LegalPossibilities);

        public override string AddressString { get; }

        public override object ObjectMaximum => Maximum;

        public override IDataTypeDefinition DataTypeDefinition { get; }
    }
}
