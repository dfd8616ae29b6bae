using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
	/// <summary>
	/// Long alike handling for dictionary and fields
	/// </summary>
	/// <status>RC2</status>
	public class LongKnowledge : SignedIntegerBaseKnowledge<Int64>
	{

		/// <summary>
		/// Parse the most generic <see cref="Int64"/> value from a given string.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="returnValue"></param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override bool TryParse(string text, ref Int64 returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null)
		{
			// The output is reset first, so every failing path leaves it at zero.
			returnValue = default(Int64);
			//Invalid value
			if (string.IsNullOrWhiteSpace(text))
			{
				return false;
			}

			ci = ci
				 ?? CultureInfo.CurrentCulture;

			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			var attributes = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
			// The raw text is taken from the user text before parsing, so separators, units and
			// point shifting are handled before the number is read.
			text = BindableValueTextToRawValueText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributes, possibilities, ci);

			//Integer type is BigInteger for covering all cases i.e. exponent as well
			if (BigInteger.TryParse(text, NumberStyles.Integer, ci, out var value))
			{
				// The range is checked after conversion to the stored value, because unit scaling
				// can move a typed value outside the Int64 range.
				value = ProcessValueForDataModel(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributes);

				//Validate bounderies
				if (value < GetTypeMinimumValue(null))
				{
					return false;
				}
				if (value > GetTypeMaximumValue(null))
				{
					return false;
				}

				// This cast cannot overflow, since both bounds were checked just above.
				returnValue = (Int64)value;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Create a string from the orginal <see cref="Int64"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override string ValueToString(Int64 value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false,
			CultureInfo ci = null)
		{
			ci = ci
				 ?? CultureInfo.CurrentCulture;

			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			//Integer type is BigInteger for covering all cases i.e. exponent as well
			var attributeList = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;

			// The value is widened to BigInteger so unit scaling for display cannot overflow
			// Int64.
			var bigInteger = ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributeList);
			string rawInteger = bigInteger.ToString(ci);
			return RawValueTextToBindableValueText(rawInteger, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributeList, null, ci);
		}

		/// <summary>
		/// Create a string from the orginal <see cref="Int64"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override string ValueToStringShort(Int64 value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
			CultureInfo ci = null)
		{
			return ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, false, ci);
		}

		/// <summary>
		/// Create the hex string out of an integer value wich could be used to setup a device.
		/// </summary>
		/// <param name="value">System.Int value</param>
		/// <returns>String reporesentation </returns>
		public override string ValueToHexString(Int64 value)
		{
			// Bytes are reversed from machine order, which yields big endian text on little endian
			// machines, for example 1 gives "0000000000000001".
			return ByteArrayToHexString(BitConverter.GetBytes(value).Reverse().ToArray());
		}

		/// <summary>
		/// Are the given values equal ?
		/// </summary>
		/// <param name="value1"></param>
		/// <param name="value2"></param>
		/// <returns></returns>
		public override bool AreValuesEqual(Int64 value1, Int64 value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
		{
			return Equals(value1, value2);
		}

	}
}
