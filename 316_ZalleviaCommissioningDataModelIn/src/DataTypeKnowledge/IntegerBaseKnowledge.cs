using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
	/// <summary>
	/// Int alike handling for dictionary and fields
	/// </summary>
	/// <status>RC2</status>
	public abstract class IntegerBaseKnowledge<TType> : IDataTypeKnowledge<TType>
	{
		#region AreValuesEqual

		/// <summary>
		/// Are the given values equal ?
		/// </summary>
		/// <param name="value1"></param>
		/// <param name="value2"></param>
		/// <param name="propertyDefinition"></param>
		/// <returns></returns>
		public abstract bool AreValuesEqual(
			TType value1,
			TType value2,
			IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes);
		#endregion

		#region HasIllegalSign

		/// <summary>
		/// Has the string illegal signs conserning the cujlture info falues
		/// </summary>
		/// <param name="text">String value dwecimal separator/decimal point as well as group siguaration point is allowed, positive or negative signed only: "+" and "-" chars</param>
		/// <param name="ci">See above</param>
		/// <returns></returns>
		public abstract bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null);

		#endregion

		#region TryParse

		/// <summary>
		/// Parses the most generic <see cref="TType"/> (Int, UInt, Double etc.) value from a given string.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="returnValue"></param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public abstract bool TryParse(string text, ref TType returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
			IEnumerable possibilities = null, CultureInfo ci = null);

		#endregion

		#region ValueToString

		/// <summary>
		/// Create a string from the orginal <see cref="TType"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public abstract string ValueToString(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition,
			IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false,
			CultureInfo ci = null);

		/// <summary>
		/// Create a string from the orginal <see cref="TType"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public abstract string ValueToStringShort(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
			CultureInfo ci = null);

		#endregion

		/// <summary>
		/// Create the hex string out of an integer value wich could be used to setup a device.
		/// </summary>
		/// <param name="value">System.Int value</param>
		/// <returns>String reporesentation </returns>
		public abstract string ValueToHexString(TType value);

		#region Additional

		/// <summary>
		/// Process the value coming from/going to the application.
		/// </summary>
		/// <param name="value">value for processing</param>
		/// <param name="propertyDefinition">property definition for processing the value </param>
		/// <returns>return a <see cref="BigInteger"/> representation of the processed value </returns>
		protected BigInteger ProcessValueForDataModel(BigInteger value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
		{
			// Without a unit converter the value passes through unchanged, so a null converter
			// means stored and typed values are the same number.
			if (unitConverter != null)
			{
				value = unitConverter.ProcessValueForDataModel(value, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
			}

			return value;
		}

		/// <summary>
		/// Mirror of ProcessValueForDataModel for the way out to the user interface; with a null
		/// converter the value is returned as given.
		/// </summary>
		protected BigInteger ProcessValueForUserInterface(BigInteger value, IUnitConverter unitConverter,
			IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
			IDataTypeDefinition dataTypeDefinition,
			IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
		{
			if (unitConverter != null)
			{
				value = unitConverter.ProcessValueForUserInterface(value, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
			}

			return value;
		}

		/// <summary>
		/// Convert a bindable value into a raw value text
		/// </summary>
		/// <remarks>This conversion does not change the point shifting of the value</remarks>
		/// <param name="bindableValueText"></param>
		/// <param name="separator">Separator string between the integer value part and the floating value part</param>
		/// <param name="ci"></param>
		/// <returns>Cleared for data model integer value text</returns>
		public virtual string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
		{
			ci = ci
				 ?? CultureInfo.CurrentCulture;

			// The culture is swapped for one whose number format has no clashing symbols, so the
			// text clean-up below cannot mistake a group separator for a decimal separator.
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			// The bindable text is first turned into raw integer text, and only then cleared, so
			// the clean-up sees the text after any point shifting has been undone.
			var query = CommonValueKnowledge.ClearIntegerNumberText(
				DataModelCommonValueKnowledge.CovertBindableValueTextToRawIntegerValueText(bindableValueText, unitConverter,
					selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci), ci);

			return query;
		}

		/// <summary>
		/// Convert a raw vlaue text into a bindable value text
		/// </summary>
		/// <param name="rawValueText"></param>
		/// <param name="separator">Separator string between the integer value part and the floating value part</param>
		/// <param name="ci"></param>
		/// <returns>Cleared for data model integer value text</returns>
		public virtual string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
		{
			ci = ci
				 ?? CultureInfo.CurrentCulture;

			// Same culture adjustment as on the way in, so text produced here parses back with the
			// same separators.
			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			return DataModelCommonValueKnowledge.ConvertRawIntegerValueTextBindableValueText(rawValueText, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);
		}

		public virtual string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
		{
			ci = ci
				 ?? CultureInfo.CurrentCulture;

			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			// The attributes are copied to a list once, because they are handed on to two calls
			// and a lazy sequence would otherwise be enumerated twice.
			var attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
			var pointShifting = DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributes);

			// A positive point shift means the user sees a decimal fraction, so floating text
			// rules apply and any digits beyond the allowed places are cut first; with no shift
			// only integer text is kept.
			if (pointShifting > 0)
			{
				return CommonValueKnowledge.ClearFloatingNumberText(DataModelCommonValueKnowledge.RemoveOversizeText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributes, ci?.NumberFormat), ci);
			}

			return CommonValueKnowledge.ClearIntegerNumberText(text, ci);

		}

		/// <summary>
		/// BitConverter joins bytes with dashes, so removing them gives plain pairs, for example
		/// bytes 0x01 and 0xAB give "01AB".
		/// </summary>
		protected static string ByteArrayToHexString(byte[] bytes)
		{
			return BitConverter.ToString(bytes).Replace("-", string.Empty);
		}

		/// <summary>
		/// Get the minimum value for <see cref="TType" /> datatype
		/// </summary>
		/// <param name="possibilities">List of possibilities whch preverise that this value has to be conisdered</param>
		/// <returns></returns>
		public TType GetTypeMinimumValue(IEnumerable possibilities = null)
		{
			// A null list means no limits from allowed values, so the full range of the type
			// applies.
			if (possibilities != null)
			{
				// Every entry must be of the type; Cast throws on any other element type.
				var possibilitiesList = possibilities.Cast<TType>().ToList();

				// An empty list also falls back to the type minimum, since Min would throw on an
				// empty sequence.
				if (!possibilitiesList.Any())
				{
					return MinimumValueHelper.GetMinimumValueOf<TType>();
				}

				return possibilitiesList.Min();

			}

			return MinimumValueHelper.GetMinimumValueOf<TType>();
		}

		/// <summary>
		/// Get the maxumum value for <see cref="TType" /> datatype
		/// </summary>
		/// <param name="possibilities">List of possibilities whch preverise that this value has to be conisdered</param>
		/// <returns></returns>
		public TType GetTypeMaximumValue(IEnumerable possibilities = null)
		{
			if (possibilities != null)
			{
				// Every entry must be of the type; Cast throws on any other element type.
				var possibilitiesList = possibilities.Cast<TType>().ToList();

				// An empty list falls back to the type maximum, since Max would throw on an empty
				// sequence.
				if (!possibilitiesList.Any())
				{
					return MaximumValueHelper.GetMaximumValueOf<TType>();
				}

				return possibilitiesList.Max();

			}

			return MaximumValueHelper.GetMaximumValueOf<TType>();
		}

		/// <summary>
		/// Get the default value of an <see cref="TType"/> type
		/// </summary>
		/// <param name="possibilities">Possibilities which con be considered to retrive a default value</param>
		/// <returns></returns>
		public TType GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition _ = null)
		{
			// The type default is used when no allowed values are given or the list is empty.
			var defaultValue = DefaultValueHelper.GetDefaultValueOf<TType>();

			if (possibilities == null)
			{
				return defaultValue;
			}

			var possibilitiesList = possibilities.Cast<TType>().ToList();

			if (possibilitiesList.Any())
			{
				// With allowed values the first one in list order is the default, not the
				// smallest.
				return possibilitiesList.FirstOrDefault();
			}

			return defaultValue;
		}

		#endregion
	}

	/// <summary>
	/// Sets the current thread culture for the lifetime of a using block and restores the earlier
	/// one on Dispose.
	/// </summary>
	public sealed class InterimThreadCultureChanger : IDisposable
	{
		private readonly CultureInfo _originalCulture;

		public InterimThreadCultureChanger(CultureInfo interimCultureInfo)
		{
			// The culture is captured before it is replaced, so Dispose puts back exactly the
			// culture in effect at construction.
			_originalCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = interimCultureInfo;
		}

		public void Dispose()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = _originalCulture;
		}
	}
}
