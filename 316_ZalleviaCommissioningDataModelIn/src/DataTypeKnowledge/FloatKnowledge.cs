using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
  /// <summary>
  /// Kenntnis über Float Datentype (FloatDataTypeDefinition)
  /// </summary>
  public class FloatKnowledge : FloatingBaseKnowledge<float>
  {
    /// <summary>
    /// The double knowledge is a fallback for text float cannot parse and for values that overflow
    /// float once shifted.
    /// </summary>
    private readonly IDataTypeKnowledge<double> _doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();

    /// <summary>
    /// Trys the parse.
    /// </summary>
    /// <param name="text">The text.</param>
    /// <param name="returnValue">The return value.</param>
    /// <param name="unitConverter"></param>
    /// <param name="selectedPhysicalUnitDefinition"></param>
    /// <param name="dataTypeDefinition"></param>
    /// <param name="propertyDefinitionAttributes"></param>
    /// <param name="possibilities"></param>
    /// <param name="ci"></param>
    /// <returns></returns>
    public override bool TryParse(string text, ref float returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null)
    {
      // Null, empty or whitespace text yields the type default and false rather than throwing.
      if (String.IsNullOrWhiteSpace(text))
      {
        returnValue = GetTypeDefaultValue(null);
        return false;
      }
      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      float tmpreturnValue;
      // NumberStyles.Any accepts signs, currency symbols, thousands separators and exponents in
      // the culture's format.
      if (float.TryParse(text, NumberStyles.Any, ci, out tmpreturnValue))
      {
        returnValue = ProcessValueForDataModel(tmpreturnValue, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
        return true;
      }

      double returnValueAsDouble = 0.0d;
      // Parsing is retried as double, which already applies the data model processing. The result
      // is narrowed, so magnitudes beyond float range become infinity.
      if (_doubleKnowledge.TryParse(text, ref returnValueAsDouble, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, possibilities, ci))
      {
        returnValue = (float)returnValueAsDouble;
        return true;
      }

      returnValue = GetTypeDefaultValue();
      return false;
    }

    /// <summary>
    /// Converts a value to the string representation for the UserInterface considering the given DataTypeDefinition and its rules.
    /// </summary>
    /// <returns>String representation.</returns>
    /// <param name="value">The value.</param>
    /// <param name="unitConverter"></param>
    /// <param name="selectedPhysicalUnitDefinition"></param>
    /// <param name="dataTypeDefinition">DataTypeDefinition with all its rules.</param>
    /// <param name="propertyDefinitionAttributes"></param>
    /// <param name="allowExponent"></param>
    /// <param name="getFullValue"></param>
    /// <param name="ci"></param>
    /// <returns></returns>
    public override string ValueToString(float value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null)
    {
      // The original value is kept so the double fallback below can start again from the unshifted
      // input.
      var valueNotProcessed = value;

      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      // Values "Infinity" and "-Infinity" are not allowed in the DataModel with SALT 2.1.0,
      // because they throw an OverflowException in NI.Store.DataCore during a call to DataValueWriter.Add(value).
      // Issues:
      // - Infinity values may come from user input, deserialisation etc.,
      //   and "Infinity" or "-Infinity" can currently not be properly handled in all cases.
      // - Floating type values, which are processed before being added to the DataModel,
      //   may still lead to Infinity or -Infinity.
      // Temporary Fix for 1.11.0:
      // - Convert values "Infinity" and "-Infinity" to float.MaxValue and float.MinValue before adding them to the DataModel.
      if (float.IsPositiveInfinity(value))
      {
        value = float.MaxValue;
      }
      if (float.IsNegativeInfinity(value))
      {
        value = float.MinValue;
      }

      value = ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);

      // Even for the maximum possible values of floating types,
      // Infinity values can appear after multiplication with a multiplier (point position)
      // in the method ProcessValueForUserInterface.
      // Temporary Fix for 1.11.0: Values "Infinity" and "-Infinity" are not allowed > in any case.
      if (float.IsPositiveInfinity(value))
      {
        // After the shift, the value overflowed float. The original value is formatted through
        // double instead, since double's wider range holds the shifted result.
        return _doubleKnowledge.ValueToString((double)valueNotProcessed, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, 
          propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }
      if (float.IsNegativeInfinity(value))
      {
        return _doubleKnowledge.ValueToString((double)valueNotProcessed, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, 
          propertyDefinitionAttributes, allowExponent, getFullValue, ci);
      }

      if (allowExponent)
      {
        var exponentText = value.ToString(ci);

        // The general format uses exponent notation for very large or small magnitudes. It is
        // returned only then; otherwise the fixed formats below are used.
        if (exponentText.ToUpper(ci).Contains("E"))
          return exponentText;
      }

      // N99 prints up to 99 decimals. Group separators are stripped so the text can be parsed
      // back.
      return getFullValue
        ? value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, "").ClearFloatingPointNumberInFragment(ci)
        : RawValueToSimpleString(value, ci);
    }

    /// <summary>
    /// Raws the value to simple string.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="ci"></param>
    /// <returns></returns>
    protected override string RawValueToSimpleString(float value, CultureInfo ci)
    {
      // The text is split on the decimal separator into integer and fraction parts so leading
      // fractional zeros can be counted.
      var fragmentList = value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, "").ClearFloatingPointNumberInFragment(ci).Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

      // If there is no decimal point
      if (fragmentList.Length < 2)
        return value.ToString("#0.00#####", ci);

      // If the decimal fragment contains only zeros
      if (fragmentList[1].All(x => x.Equals('0')))
        return value.ToString("#0.00#####", ci);

      // If the fragment before the decimal point is larger then 0, then display normal without fractal.
      if (fragmentList[0].Any(x => char.IsDigit(x) && x.Equals('0') == false))
        return value.ToString("#0.00#####", ci);

      // This is the position of the first nonzero fractional digit; the cases above guarantee one
      // exists.
      var firstDigit = fragmentList[1].IndexOfAny(new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9' });

      var formatString = "0.00#####";
      // For every position of the first significant digit beyond index 6, one more optional digit
      // is appended. Example: 0.000000012 has firstDigit 7, so the format becomes 0.00###### and
      // the significant digits stay visible.
      for (var i = -7; i < firstDigit - 7; i++)
      {
        formatString += "#";
      }

      return value.ToString(formatString, ci);
    }
    /// <summary>
    /// Converts a value to the string representation for the UserInterface considering the given DataTypeDefinition and its rules, returns shortened value (rounds etc...).
    /// </summary>
    /// <remarks>Will be similar to ValueToString(UInt64 value, IDataTypeDefinition dataTypeDefinition)</remarks>
    /// <returns>String representation.</returns>
    /// <param name="value">The value.</param>
    /// <param name="unitConverter">UnitConverter.</param>
    /// <param name="selectedPhysicalUnitDefinition">Selected Physical UnitDefinition</param>
    /// <param name="dataTypeDefinition">DataTypeDefinition with all its rules.</param>
    /// <param name="propertyDefinitionAttributes"></param>
    /// <param name="allowExponent"></param>
    /// <param name="ci"></param>
    /// <returns></returns>
    public override string ValueToStringShort(float value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null)
    {
      var valueNotProcessed = value;

      ci = ci ?? CultureInfo.CurrentCulture;
      ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

      // Values "Infinity" and "-Infinity" are not allowed in the DataModel with SALT 2.1.0,
      // because they throw an OverflowException in NI.Store.DataCore during a call to DataValueWriter.Add(value).
      // Issues:
      // - Infinity values may come from user input, deserialisation etc.,
      //   and "Infinity" or "-Infinity" can currently not be properly handled in all cases.
      // - Floating type values, which are processed before being added to the DataModel,
      //   may still lead to Infinity or -Infinity.
      // Temporary Fix for 1.11.0:
      // - Convert values "Infinity" and "-Infinity" to float.MaxValue and float.MinValue before adding them to the DataModel.
      if (float.IsPositiveInfinity(value))
      {
        value = float.MaxValue;
      }
      if (float.IsNegativeInfinity(value))
      {
        value = float.MinValue;
      }

      value = ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);

      // Even for the maximum possible values of floating types,
      // Infinity values can appear after multiplication with a multiplier (point position)
      // in the method ProcessValueForUserInterface.
      // Temporary Fix for 1.11.0: Values "Infinity" and "-Infinity" are not allowed > in any case.
      if (float.IsPositiveInfinity(value))
      {
        return _doubleKnowledge.ValueToStringShort((double)valueNotProcessed, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, 
          propertyDefinitionAttributes, allowExponent, ci);
      }
      if (float.IsNegativeInfinity(value))
      {
        return _doubleKnowledge.ValueToStringShort((double)valueNotProcessed, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, 
          propertyDefinitionAttributes, allowExponent, ci);
      }

      if (allowExponent)
      {
        var exponentText = value.ToString(ci);

        if (exponentText.ToUpper(ci).Contains("E"))
          return exponentText;
      }

      // Unlike ValueToString, very small values are rounded to at most seven decimals here; for
      // example, 0.00000001 shows as 0.00.
      return value.ToString("#0.00#####", ci);
    }

    /// <summary>
    /// Converts a value to the string representation for the ValueToHexString considering the given DataTypeDefinition and its rules.
    /// </summary>
    /// <remarks>Will be similar to ValueToHexString(UInt64 value, IDataTypeDefinition dataTypeDefinition)</remarks>
    /// <returns>String representation.</returns>
    /// <param name="value">The value.</param>
    public override string ValueToHexString(float value)
    {
      // The bytes are reversed so that, on little-endian machines, the hex reads most significant
      // byte first.
      return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
    }

    /// <summary>
    /// Returns the minimum value after applying the specified range limits from the DataTypeDefinition for this Type.
    /// </summary>
    /// <returns>The type minimum value.</returns>
    /// <param name="lowerLimit">The lower limit attribute.</param>
    public override float GetTypeMinimumValue(IEnumerable lowerLimit = null)
    {
      return float.MinValue;
    }

    /// <summary>
    /// Returns the maximum value after applying the specified range limits from the DataTypeDefinition for this Type.
    /// </summary>
    /// <returns>The type maximum value.</returns>
    /// <param name="upperLimit">The upper limit attribute.</param>
    public override float GetTypeMaximumValue(IEnumerable upperLimit = null)
    {
      return float.MaxValue;
    }

    /// <summary>
    /// Returns the default value after applying the specified range limits from the DataTypeDefinition for this Type.
    /// </summary>
    /// <returns>The type default value.</returns>
    /// <param name="lowerLimit">The lower limit attribute.</param>
    /// <param name="defaultValueAttribute"></param>
    public override float GetTypeDefaultValue(IEnumerable lowerLimit = null, IDataTypeDefinition defaultValueAttribute = null)
    {
      return 0;
    }

    public override bool AreValuesEqual(float value1, float value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
    {
      // The invariant culture makes equality independent of the user's separators.
      var cultureInfo = CultureInfo.InvariantCulture;
      var pda = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
      var string1 = ValueToString(value1, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pda, false, false, cultureInfo);
      var string2 = ValueToString(value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, pda, false, false, cultureInfo);
      // Values count as equal when their display text matches, so values differing only beyond the
      // displayed precision compare equal.
      return string1.Equals(string2);
    }

    #region Helper Functions

    /// <summary>
    /// Raws the try parse.
    /// </summary>
    /// <param name="bindableValueText">The bindable value raw text.</param>
    /// <param name="ci"></param>
    /// <param name="result">The result.</param>
    /// <returns></returns>
    protected override bool RawTryParse(string bindableValueText, CultureInfo ci, out float result)
    {
      return float.TryParse(bindableValueText, NumberStyles.Any, ci, out result);
    }

    protected override float ApplyPointShifting(float floatingValue, uint pointShifting)
    {
      // Dividing by 10^shift moves the decimal point left for display; for example, 1234 with
      // shift 2 gives 12.34.
      return floatingValue / (float) Math.Pow(10, pointShifting);
    }

    protected override float RemovePointShifting(float floatingValue, uint pointShifting)
    {
      // Multiplying by 10^shift restores the stored magnitude; large values times a large power
      // can overflow to infinity.
      return floatingValue * (float) Math.Pow(10, pointShifting);
    }

    #endregion
  }
}
