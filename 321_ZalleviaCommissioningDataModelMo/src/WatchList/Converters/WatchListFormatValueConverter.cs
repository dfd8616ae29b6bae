/*
 * Multi-binding converter that picks the text shown for a watch-list value. It expects exactly
 * three values: the already formatted text, a ValueSignalWrapper and a collection of parameter
 * addresses. It returns null if the count is wrong or the first two values have the wrong type.
 * Unsigned integer signals whose address is in the collection are shown as a bit string. Float and
 * double values whose bindable text is longer than 11 characters are reformatted through the
 * data-type knowledge, enum entries use their own ToString, and everything else passes the
 * formatted text through unchanged. Converting back is not supported.
 */
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Converters
{
    public class WatchListFormatValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 3)
            {
                return null;
            }

            if (!(values[0] is string formattedValueText))
            {
                return null;
            }

            if (!(values[1] is ValueSignalWrapper signalWrapper))
            {
                return null;
            }

            // If the third value is not enumerable the list is null and the bit-string branch is
            // skipped; Cast is lazy, so an element that is not an IParameterAddress throws only
            // when Contains enumerates it.
            var addressWrapperList = (values[2] as IEnumerable)?.Cast<IParameterAddress>();

            if (addressWrapperList is { } parameterAddresses &&
                parameterAddresses.Contains(signalWrapper?.Signal?.Address))
            {
                // Only byte, ushort, uint and ulong qualify; a signed integer at a listed address
                // falls through to the later checks.
                if (signalWrapper.Signal?.ValueType == typeof(byte) ||
                    signalWrapper.Signal?.ValueType == typeof(ushort) ||
                    signalWrapper.Signal?.ValueType == typeof(uint) ||
                    signalWrapper.Signal?.ValueType == typeof(ulong))
                {
                    return signalWrapper.GetObjectValueAsBitString();
                }
            }

            // The float check runs before the double check, and both need the bindable text to be
            // over 11 characters; for example, a 9-character text keeps the formatted value.
            if(signalWrapper.Signal?.ObjectValue is float &&
                signalWrapper.BindableValueText.Length > 11)
            {
                return global::Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<float>().ValueToString(signalWrapper.Signal.GetAs<float>(), signalWrapper.Signal.UnitConverter, signalWrapper.Signal.SelectedPhysicalUnitDefinition, signalWrapper.Signal.DataTypeDefinition, signalWrapper.Signal.AdditionalPropertyDefinitionAttributes, true, false);
            }

            if (signalWrapper.Signal?.ObjectValue is double &&
                signalWrapper.BindableValueText.Length > 11)
            {
                return global::Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge.DataTypeKnowledgeFactory.GetKnowledge<double>().ValueToString(signalWrapper.Signal.GetAs<double>(), signalWrapper.Signal.UnitConverter, signalWrapper.Signal.SelectedPhysicalUnitDefinition, signalWrapper.Signal.DataTypeDefinition, signalWrapper.Signal.AdditionalPropertyDefinitionAttributes, true, false);
            }

            // Enum entries bypass the formatted text and show the entry's own string form.
            if (signalWrapper.Signal?.ObjectValue is EnumEntry)
            {
                return signalWrapper.Signal?.ObjectValue?.ToString();
            }

            return formattedValueText;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
