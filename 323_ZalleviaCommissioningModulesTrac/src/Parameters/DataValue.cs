/*
 * Holds one raw channel value together with its type, channel name, unit and a decimal-point
 * shift, and turns it into text. DisplayText takes the raw ToString text and inserts the decimal
 * separator DecimalPointShift digits from the right. It pads with leading zeros when needed and
 * keeps a leading negative sign in front. CompareTo orders values of the same type through their
 * own IComparable and falls back to ordinal text comparison when the types differ. Clone copies
 * all five constructor values into a new instance.
 */
using System;
using System.Globalization;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.Parameters
{
    public class DataValue : IDataValue, IComparable, ICloneable
    {
        public DataValue(object value, Type valueType, int decimalPointShift, string channelName, string unit)
        {
            Value = value;
            ValueType = valueType;
            DecimalPointShift = decimalPointShift;
            ChannelName = channelName;
            Unit = unit;
        }


        public string ChannelName { get; }

        public object Value { get; }

        public Type ValueType { get; }

        /// <inheritdoc />
        public string Unit { get; }


        public int DecimalPointShift { get; }

        /// <inheritdoc />
        public string DisplayText => GetDisplayText();

        public string RawValueText => Value.ToString();

        public int CompareTo(object obj)
        {
            var other = (obj as DataValue);
            if (other == null)
                return 1;

            // Different value types are compared as raw text, character by character, so "10"
            // sorts before "9".
            if (ValueType != other.ValueType)
                return string.CompareOrdinal(RawValueText, other.RawValueText);

            if ((Value is IComparable thisComparable) && (other.Value is IComparable otherComparable))
                return thisComparable.CompareTo(otherComparable);
            // Values of the same type that are not IComparable count as equal.
            return 0;
        }

        public object Clone()
        {
            return new DataValue(Value, ValueType, DecimalPointShift, ChannelName, Unit);
        }

        private string GetDisplayText()
        {
            var isNegative = false;
            var rawValueText = RawValueText;
            var numberFormatInfo = CultureInfo.CurrentCulture.GetNonConflictingCultureInfoInNumberFormatInfo();

            // A zero or negative shift leaves the raw text untouched, for example raw "1234" stays
            // "1234".
            if (DecimalPointShift <= 0)
                return rawValueText;

            // The sign is removed first so that the padding and the separator position count only
            // digits, and it is put back at the end.
            if (rawValueText.StartsWith(numberFormatInfo.NumberFormat.NegativeSign))
            {
                isNegative = true;
                rawValueText = rawValueText.Substring(numberFormatInfo.NumberFormat.NegativeSign.Length);
            }

            // Padding continues until there is at least one digit before the separator. For
            // example, raw "-5" with shift 2 becomes "5", then "005", then "0.05", and finally
            // "-0.05".
            while (rawValueText.Length <= DecimalPointShift)
                rawValueText = 0 + rawValueText;

            rawValueText = rawValueText.Insert(rawValueText.Length - DecimalPointShift,
                                               numberFormatInfo.NumberFormat.NumberDecimalSeparator);
            if (isNegative)
                rawValueText = numberFormatInfo.NumberFormat.NegativeSign + rawValueText;

            return rawValueText;
        }
    }
}
