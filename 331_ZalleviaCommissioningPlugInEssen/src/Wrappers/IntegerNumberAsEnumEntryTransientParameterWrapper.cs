/*
 * Presents a transient parameter that holds an integer as a choice among the entries of an enum
 * definition. The wrapped Container keeps the integer. Every read looks up the entry whose Index
 * equals the container's number, or whose Index text equals its text. Every write maps an entry
 * back to a number of the container's own ValueType, or a name back to index text. Defaults,
 * limits and their additional variants use the same lookup. LegalPossibilities lists the
 * definition's entries. With no Container, object reads give null and the ObjectValue and
 * BindableValueText setters ignore the write.
 */
using System;
using System.Collections;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers
{
    public class IntegerNumberAsEnumEntryTransientParameterWrapper : LockableTransientParameterWrapper
    {
        /// <summary>
        /// Supplies the entries for every lookup in both directions.
        /// </summary>
        private readonly IEnumDataTypeDefinition _enumDefinition;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegerNumberAsEnumEntryTransientParameterWrapper"/> class.
        /// </summary>
        /// <param name="enumDefinition">Enum definition</param>
        /// <param name="parameter">The parameter to wrap</param>
        /// <param name="externalSourcesResolver">A method that, for a parameter, finds other parameters at other locations in the DataModel.</param>
        public IntegerNumberAsEnumEntryTransientParameterWrapper(IEnumDataTypeDefinition enumDefinition, ITransientParameter parameter, IExternalSourcesResolver externalSourcesResolver) : base(parameter, externalSourcesResolver)
        {
            // A null definition fails here, so no later member needs to check it.
            _enumDefinition = enumDefinition ?? throw new ArgumentNullException(nameof(enumDefinition));
        }

        /// <inheritdoc />
        public override Type ValueType => typeof(EnumEntry);

        /// <inheritdoc />
        public override IDataTypeDefinition DataTypeDefinition => _enumDefinition;

        /// <inheritdoc />
        public override IEnumerable LegalPossibilities => _enumDefinition.EnumEntries;        
        
        /// <inheritdoc />
        public override string DefaultText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.DefaultText);

        /// <inheritdoc />
        public override string MinimumText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.MinimumText);

        /// <inheritdoc />
        public override string MaximumText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.MaximumText);

        /// <inheritdoc />
        public override string AdditionalDefaultText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.AdditionalDefaultText);

        /// <inheritdoc />
        public override string AdditionalMinimumText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.AdditionalMinimumText);

        /// <inheritdoc />
        public override string AdditionalMaximumText => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.AdditionalMaximumText);

        /// <inheritdoc />
        public override string BindableValueText
        {
            // For example, a container text of "2" reads as the name of the entry with Index 2; a
            // text with no matching entry reads as null.
            get => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Container?.BindableValueText);
            set
            {
                if (Container == null) { return; }
                // An entry name is turned back into index text, for example the name of the entry
                // with Index 2 becomes "2". An unknown name writes null to the container's text.
                Container.BindableValueText = GetIntegerNumberValueTextFromEnumEntryValueTextParameter(value);
            }
        }

        /// <inheritdoc />
        public override object ObjectValue
        {
            // A number with no matching entry, or a value that is not one of the eight integer
            // types, reads as null.
            get => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue);
            set
            {
                if (Container == null) { return; }
                // The number is built in the container's own ValueType so the container receives a
                // correctly typed value. Anything that is not an EnumEntry, null included, writes
                // zero of that type.
                Container.ObjectValue = GetIntegerNumberValueFromEnumEntryParameter(value, Container.ValueType);
            }
        }

        /// <inheritdoc />
        protected override void SetObjectValueFromCallMethodAction(object objectValue)
        {
            // Uses the same entry-to-number conversion as the ObjectValue setter.
            Container.ObjectValue = GetIntegerNumberValueFromEnumEntryParameter(objectValue, Container.ValueType);
        }

        /// <inheritdoc />
        public override object ObjectLastSavedValue => null;      

        /// <inheritdoc />
        public override object ObjectDefault => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectDefault);
                
        /// <inheritdoc />
        public override object ObjectMaximum => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectMaximum);

        /// <inheritdoc />
        public override object ObjectMinimum => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectMinimum);

        /// <inheritdoc />
        public override object ObjectAdditionalDefault => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectAdditionalDefault);

        /// <inheritdoc />
        public override object ObjectAdditionalMaximum => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectAdditionalMaximum);

        /// <inheritdoc />
        public override object ObjectAdditionalMinimum => GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectAdditionalMinimum);

        /// <inheritdoc />
        public override TTarget GetAs<TTarget>()
        {
            if (typeof(TTarget) == typeof(EnumEntry))
            {
                // Enum and string targets are answered from the container's current number rather
                // than from the base conversion.
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue);
            }

            if (typeof(TTarget) == typeof(string))
            {
                // Reads as null when the current number has no matching entry.
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue)?.ToString();
            }

            // Any other target type is handled by the base implementation.
            return base.GetAs<TTarget>();
        }

        /// <inheritdoc />
        public override TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            // For enum and string targets the unit definition plays no part, because an entry has
            // no unit.
            if (typeof(TTarget) == typeof(EnumEntry))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue);
            }

            if (typeof(TTarget) == typeof(string))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue)?.ToString();
            }

            return base.GetAs<TTarget>(targetDefinition);
        }

        /// <inheritdoc />
        public override TTarget GetAsWithOffset<TTarget>()
        {
            // No offset is applied for enum and string targets; the entry is looked up from the
            // plain current number.
            if (typeof(TTarget) == typeof(EnumEntry))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue);
            }

            if (typeof(TTarget) == typeof(string))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue)?.ToString();
            }

            return base.GetAsWithOffset<TTarget>();
        }

        /// <inheritdoc />
        public override TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetDefinition)
        {
            if (typeof(TTarget) == typeof(EnumEntry))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue);
            }

            if (typeof(TTarget) == typeof(string))
            {
                return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Container?.ObjectValue)?.ToString();
            }

            return base.GetAsWithOffset<TTarget>(targetDefinition);
        }

        private EnumEntry GetEnumEntryFromIntegerNumberValueParameter(object integerValue)
        {
            // Pattern matching on a boxed value needs its exact type, so each of the eight integer
            // types is tested in turn. For example, a boxed ushort 3 matches only the ushort
            // branch and returns the first entry with Index 3. If several entries share an index,
            // the first in EnumEntries order wins.
            if (integerValue is byte byteValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == byteValue);
            }

            if (integerValue is sbyte sbyteValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == sbyteValue);
            }

            if (integerValue is short shortValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == shortValue);
            }

            if (integerValue is ushort ushortValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == ushortValue);
            }

            if (integerValue is int intValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == intValue);
            }

            if (integerValue is uint uintValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == uintValue);
            }

            if (integerValue is long longValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == longValue);
            }

            if (integerValue is ulong ulongValue)
            {
                return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == ulongValue);
            }

            // Null, decimals, strings and any other type have no entry.
            return null;
        }

        /// <summary>
        /// The branch is chosen by the container's value type, not by the value passed in, and
        /// Index is cast to that type with no range check.
        /// </summary>
        private static object GetIntegerNumberValueFromEnumEntryParameter(object enumEntryValue, Type parameterValueType)
        {
            if (parameterValueType == typeof(byte))
            {
                // The literal zero is cast to the branch's type, so even the fallback is boxed as
                // the type the container expects.
                return enumEntryValue is EnumEntry enumEntry ? (byte)enumEntry.Index : (byte)0;
            }

            if (parameterValueType == typeof(sbyte))
            {
                return enumEntryValue is EnumEntry enumEntry ? (sbyte)enumEntry.Index : (sbyte)0;
            }

            if (parameterValueType == typeof(short))
            {
                return enumEntryValue is EnumEntry enumEntry ? (short)enumEntry.Index : (short)0;
            }

            if (parameterValueType == typeof(ushort))
            {
                return enumEntryValue is EnumEntry enumEntry ? (ushort)enumEntry.Index : (ushort)0;
            }

            if (parameterValueType == typeof(int))
            {
                return enumEntryValue is EnumEntry enumEntry ? (int)enumEntry.Index : 0;
            }

            if (parameterValueType == typeof(uint))
            {
                // The int literal converts to uint here, so this branch still returns a boxed
                // uint.
                return enumEntryValue is EnumEntry enumEntry ? (uint)enumEntry.Index : 0;
            }

            if (parameterValueType == typeof(long))
            {
                return enumEntryValue is EnumEntry enumEntry ? (long)enumEntry.Index : 0L;
            }

            if (parameterValueType == typeof(ulong))
            {
                return enumEntryValue is EnumEntry enumEntry ? (ulong)enumEntry.Index : 0;
            }

            // A container whose value type is not one of the eight integer types receives null.
            return null;
        }

        private string GetEnumEntryValueTextFromIntegerNumberValueTextParameter(string integerValueText)
        {
            // The text comparison is exact, so "02" or " 2" does not match the entry with Index 2.
            // The entry's Name.DefaultValue is returned, and a failed match returns null.
            return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index.ToString() == integerValueText)?.Name.DefaultValue;
        }

        private string GetIntegerNumberValueTextFromEnumEntryValueTextParameter(string enumEntryValueText)
        {
            // Names must match Name.DefaultValue exactly. When names repeat, the first entry's
            // index is used, and an unknown name gives null.
            return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Name.DefaultValue == enumEntryValueText)?.Index.ToString();
        }
    }
}
