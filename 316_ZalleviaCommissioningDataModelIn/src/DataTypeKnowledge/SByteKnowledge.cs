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
	/// SByte alike handling for dictionary and fields
	/// </summary>
	/// <status>RC2</status>
	public class SByteKnowledge : SignedIntegerBaseKnowledge<SByte>
	{

		/// <summary>
		/// Parse the most generic <see cref="SByte"/> value from a given string.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="returnValue"></param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override bool TryParse(string text, ref SByte returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null)
		{
			// The output is reset first, so every failing path leaves it at zero.
			returnValue = default(SByte);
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
				// can easily leave the small range of -128 to 127.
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
				returnValue = (SByte)value;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Create a string from the orginal <see cref="SByte"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override string ValueToString(SByte value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false,
			CultureInfo ci = null)
		{
			ci = ci
				 ?? CultureInfo.CurrentCulture;

			ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

			//Integer type is BigInteger for covering all cases i.e. exponent as well
			var attributeList = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;

			// The value is widened to BigInteger so unit scaling for display cannot overflow the
			// byte range.
			var bigInteger = ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributeList);
			string rawInteger = bigInteger.ToString(ci);
			return RawValueTextToBindableValueText(rawInteger, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, attributeList, null, ci);

		}

		/// <summary>
		/// Create a string from the orginal <see cref="SByte"/> value
		/// </summary>
		/// <param name="value">Value for which the strin reprasenatuion should be identified</param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override string ValueToStringShort(SByte value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
			CultureInfo ci = null)
		{
			return ValueToString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, false, ci);
		}

		/// <summary>
		/// Create the hex string out of an integer value wich could be used to setup a device.
		/// </summary>
		/// <param name="value">System.Int value</param>
		/// <returns>String reporesentation </returns>
		public override string ValueToHexString(SByte value)
		{
			// The cast keeps the two's complement bits, so -1 gives "FF" and -128 gives "80"; one
			// byte needs no reordering.
			return ByteArrayToHexString(new byte[] { (byte)value});
		}

		/// <summary>
		/// Are the given values equal ?
		/// </summary>
		/// <param name="value1"></param>
		/// <param name="value2"></param>
		/// <returns></returns>
		public override bool AreValuesEqual(sbyte value1, sbyte value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
		{
			return Equals(value1, value2);
		}
	}
}
