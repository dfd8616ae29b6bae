/*
 * Shows an integer-typed parameter in the UI as a choice among the entries of an enum definition,
 * and translates values both ways. Reads of the value, limits and defaults find the entry whose
 * Index equals the stored integer, or whose Index text equals the stored text. Writes take the
 * chosen entry's Index and cast it back to the parameter's own integer type, or map an entry name
 * back to its Index text. The wrapped Parameter comes from the base class and may be null: getters
 * then yield null and the setters return without writing.
 */
using System;
using System.Collections;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
// ReSharper disable RedundantNameQualifier

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers
{
	public class IntegerNumberAsEnumEntryParameterWrapper : LockableParameterWrapper
	{
		/// <summary>
		/// Supplies both the legal choices and the Index-to-name lookup used by every conversion
		/// below; the constructor rejects null.
		/// </summary>
		private readonly IEnumDataTypeDefinition _enumDefinition;

		public IntegerNumberAsEnumEntryParameterWrapper(IEnumDataTypeDefinition enumDefinition, IParameter parameter,
			IExternalSourcesResolver externalSourcesResolver) : base(parameter, externalSourcesResolver)
		{
			_enumDefinition = enumDefinition ?? throw new ArgumentNullException(nameof(enumDefinition));
		}

		/// <summary>
		/// Reports EnumEntry instead of the parameter's integer type, so consumers handle entries,
		/// while Parameter.ValueType still decides the integer type used on writes.
		/// </summary>
		public override Type ValueType => typeof(EnumEntry);
		public override IDataTypeDefinition DataTypeDefinition => _enumDefinition;

		/// <summary>
		/// Lists the enum entries themselves, so a selection made from this list is an EnumEntry
		/// that the ObjectValue setter can read the Index from.
		/// </summary>
		public override IEnumerable LegalPossibilities => _enumDefinition.EnumEntries;

		/// <summary>
		/// The text limits and defaults go through the same Index-text lookup: text that matches no
		/// Index, or null text, gives null.
		/// </summary>
		public override string DefaultText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.DefaultText);

		public override string MinimumText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.MinimumText);

		public override string MaximumText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.MaximumText);

		public override string AdditionalDefaultText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.AdditionalDefaultText);

		public override string AdditionalMinimumText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.AdditionalMinimumText);

		public override string AdditionalMaximumText =>
			GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.AdditionalMaximumText);

		public override string BindableValueText
		{
			get => GetEnumEntryValueTextFromIntegerNumberValueTextParameter(Parameter?.BindableValueText);

			set
			{
				if (Parameter is null)
				{
					return;
				}

				// The name is turned into its Index text before it is stored; a name that matches
				// no entry passes null to the parameter.
				Parameter.BindableValueText = GetIntegerNumberValueTextFromEnumEntryValueTextParameter(value);
			}
		}

		public override object ObjectValue
		{
			// A stored value whose integer matches no entry, or that is not an integer at all,
			// reads back as null.
			get => GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue);

			set
			{
				if (Parameter is null)
				{
					return;
				}

				// Parameter.ValueType is passed so the stored value keeps the parameter's integer
				// width, e.g. an entry with Index 3 on a ushort parameter is stored as (ushort)3.
				Parameter.ObjectValue = GetIntegerNumberValueFromEnumEntryParameter(value, Parameter.ValueType);
			}
		}

		/// <summary>
		/// Applies the same entry-to-integer conversion as the ObjectValue setter when the value is
		/// written by a call-method action.
		/// </summary>
		protected override void SetObjectValueFromCallMethodAction(object objectValue)
			=> Parameter.ObjectValue = GetIntegerNumberValueFromEnumEntryParameter(objectValue, Parameter.ValueType);

		/// <summary>
		/// The saved value, limits and defaults are all mapped from integers to entries the same
		/// way as ObjectValue.
		/// </summary>
		public override object ObjectLastSavedValue => GetEnumEntryFromIntegerNumberValueParameter(Parameter?.SavedValue);

		public override object ObjectDefault => GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectDefault);

		public override object ObjectMaximum => GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectMaximum);

		public override object ObjectMinimum => GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectMinimum);

		public override object ObjectAdditionalDefault =>
			GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectAdditionalDefault);

		public override object ObjectAdditionalMaximum =>
			GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectAdditionalMaximum);

		public override object ObjectAdditionalMinimum =>
			GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectAdditionalMinimum);

		/// <summary>
		/// EnumEntry and string targets are both resolved from the current value's entry; the
		/// string form is that entry's ToString, or null when no entry matches. Other targets go to
		/// the base conversion.
		/// </summary>
		public override TTarget GetAs<TTarget>()
		{
			if (typeof(TTarget) == typeof(EnumEntry))
			{
				return (TTarget)(object)(GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue));
			}

			if (typeof(TTarget) == typeof(string))
			{
				return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue)
					?.ToString();
			}

			return base.GetAs<TTarget>();
		}

		/// <summary>
		/// Same interception as the parameterless GetAs; the unit definition only reaches the base
		/// call.
		/// </summary>
		public override TTarget GetAs<TTarget>(IPhysicalUnitDefinition targetDefinition)
		{
			if (typeof(TTarget) == typeof(EnumEntry))
			{
				return (TTarget)(object)(GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue));
			}

			if (typeof(TTarget) == typeof(string))
			{
				return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue)
					?.ToString();
			}

			return base.GetAs<TTarget>(targetDefinition);
		}

		/// <summary>
		/// The offset variants return the entry unchanged for EnumEntry and string targets; only
		/// other target types go through the base offset conversion.
		/// </summary>
		public override TTarget GetAsWithOffset<TTarget>()
		{
			if (typeof(TTarget) == typeof(EnumEntry))
			{
				return (TTarget)(object)(GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue));
			}

			if (typeof(TTarget) == typeof(string))
			{
				return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue)
					?.ToString();
			}

			return base.GetAsWithOffset<TTarget>();
		}

		public override TTarget GetAsWithOffset<TTarget>(IPhysicalUnitDefinition targetDefinition)
		{
			if (typeof(TTarget) == typeof(EnumEntry))
			{
				return (TTarget)(object)(GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue));
			}

			if (typeof(TTarget) == typeof(string))
			{
				return (TTarget)(object)GetEnumEntryFromIntegerNumberValueParameter(Parameter?.ObjectValue)
					?.ToString();
			}

			return base.GetAsWithOffset<TTarget>(targetDefinition);
		}

		/// <summary>
		/// Each boxed integer type needs its own pattern so the value can be unboxed and compared
		/// with Index, e.g. a boxed (byte)2 selects the entry with Index 2. Null and non-integer
		/// values give null, and if two entries share an Index the first one wins.
		/// </summary>
		private EnumEntry GetEnumEntryFromIntegerNumberValueParameter(object integerValue)
		{
			switch (integerValue)
			{
				case byte byteValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == byteValue);
				case sbyte sbyteValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == sbyteValue);
				case short shortValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == shortValue);
				case ushort ushortValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == ushortValue);
				case int intValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == intValue);
				case uint uintValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == uintValue);
				case long longValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == longValue);
				case ulong ulongValue:
					return _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index == ulongValue);
				default:
					return null;
			}
		}

		/// <summary>
		/// An absent or non-EnumEntry value becomes 0 of the parameter's type, and a parameter type
		/// outside the eight integer types returns null.
		/// </summary>
		private static object GetIntegerNumberValueFromEnumEntryParameter(object enumEntryValue,
			Type parameterValueType)
		{
			if (parameterValueType == typeof(byte))
			{
				return (byte)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(sbyte))
			{
				return (sbyte)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(short))
			{
				return (short)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(ushort))
			{
				return (ushort)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(int))
			{
				return (int)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(uint))
			{
				return (uint)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(long))
			{
				return (long)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			if (parameterValueType == typeof(ulong))
			{
				return (ulong)((enumEntryValue as EnumEntry)?.Index ?? 0);
			}

			return null;
		}

		private string GetEnumEntryValueTextFromIntegerNumberValueTextParameter(string integerValueText)
		{
			// Compares the default ToString of Index with the text, so only an exact match counts:
			// "5" finds Index 5, but "05" or " 5" does not.
			var enumEntry = _enumDefinition.EnumEntries.FirstOrDefault(x => x.Index.ToString() == integerValueText);

			return enumEntry?.Name.DefaultValue;
		}

		private string GetIntegerNumberValueTextFromEnumEntryValueTextParameter(string enumEntryValueText)
		{
			// Matches on the entry's default name only, the inverse of the Index-text lookup
			// above; the first entry with that name is used.
			var enumEntry =
				_enumDefinition.EnumEntries.FirstOrDefault(x => x.Name.DefaultValue == enumEntryValueText);

			return enumEntry?.Index.ToString();
		}
	}
}
