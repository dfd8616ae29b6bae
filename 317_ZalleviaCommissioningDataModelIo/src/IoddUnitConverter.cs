/*
 * Implements a unit converter for IO-Link device description data that never converts between
 * physical units. Instead it maps values between the data model and the user interface. Numeric
 * values pass through the single ValueScalingDefinitionAttribute: they are shown as value *
 * Multiplier + Offset and stored with the inverse. A UtcDateTimeStamp is turned from a packed
 * seconds-and-fraction value into DateTime ticks for display, and packed again on the way back.
 * Every attribute lookup uses SingleOrDefault, so a list holding two attributes of the same kind
 * throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel.Iodd
{
    /// <summary>
    /// Converter class that can convert iodd units from one to another.
    /// </summary>
    public class IoddUnitConverter : IUnitConverter
    {
        /// <summary>
        /// Whole-second counts below this value are read relative to the 2036 epoch in
        /// ConvertTimestamp, all others relative to 1900.
        /// </summary>
        private const uint Epoch1984Threshold = 2650752000;

        private static readonly DateTime Old1900Epoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// This instant lies exactly 2^32 seconds after the 1900 epoch, where a 32-bit second count
        /// wraps around.
        /// </summary>
        private static readonly DateTime New2036Epoch = new DateTime(2036, 2, 7, 6, 28, 16, DateTimeKind.Utc);
        
        public uint GetPointShiftingFor(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
        {
            // A null attribute list, or one without a DecimalPointShiftAttribute, yields a shift
            // of 0.
            return propertyDefinitionAttribute?.OfType<DecimalPointShiftAttribute>().SingleOrDefault()?.DecimalPointShift ?? 0;
        }

        public bool CanHaveNegativeValue(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
        {
            // A signed type alone is enough, and a null data type falls through to the scaling
            // check. An unsigned raw value can still be shown negative: raw 0 with Offset -40 is
            // shown as -40.
            if (dataTypeDefinition != null && dataTypeDefinition.IsSigned)
            {
                return true;
            }

            ValueScalingDefinitionAttribute valueScalingDefinitionAttribute = propertyDefinitionAttribute?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault();
            if (valueScalingDefinitionAttribute != null)
            {
                if (valueScalingDefinitionAttribute.Multiplier < 0)
                {
                    return true;
                }

                if (valueScalingDefinitionAttribute.Offset < 0)
                {
                    return true;
                }
            }

            return false;
        }

        public bool VisualInvertedNumber(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
        {
            ValueScalingDefinitionAttribute valueScalingDefinitionAttribute = propertyDefinitionAttribute?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault();
            if (valueScalingDefinitionAttribute == null)
            {
                return false;
            }

            // Special case, offset not relevant really. IODD can only support one type of visual inverted.
            if (valueScalingDefinitionAttribute.Multiplier < 0)
            {
                return true;
            }

            return false;
        }

        public TValue ConvertValueToOtherUnit<TValue>(IPhysicalUnitDefinition oldPhysicalUnitDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute, TValue oldValue)
        {
            // Units are ignored, so the value comes back unchanged whatever the old and new units
            // are.
            return oldValue;
        }

        // ProcessValueForDataModel and ProcessValueForUserInterface are declared by IUnitConverter and were not in the
        // checkout; written from the data type knowledges that call them (integers as BigInteger, floating point
        // numbers, time stamps) and the helpers beside them: an IO-Link time stamp is turned into DateTime ticks for the
        // user interface and back, a scaled value (gradient and offset of the description, see
        // ValueScalingDefinitionAttribute) is shown as value * Multiplier + Offset.

        public TValue ProcessValueForDataModel<TValue>(TValue uiValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
        {
            if (uiValue is UtcDateTimeStamp timestamp)
            {
                return (TValue)(object)ReConvertTimestamp(timestamp);
            }

            var scaling = propertyDefinitionAttribute?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault();
            // This inverts the user-interface scaling: with Multiplier 0.5 and Offset 10, a shown
            // 15 is stored as (15 - 10) / 0.5 = 10. A zero multiplier leaves the value untouched,
            // since it cannot be divided by.
            return scaling == null || scaling.Multiplier == 0 ? uiValue : Scale(uiValue, x => (x - scaling.Offset) / scaling.Multiplier);
        }

        public TValue ProcessValueForUserInterface<TValue>(TValue dataModelValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
        {
            if (dataModelValue is UtcDateTimeStamp timestamp)
            {
                return (TValue)(object)ConvertTimestamp(timestamp);
            }

            var scaling = propertyDefinitionAttribute?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault();
            // With the same attribute, a stored 10 is shown as 10 * 0.5 + 10 = 15. Here a zero
            // multiplier is applied as it is and gives Offset for every value.
            return scaling == null ? dataModelValue : Scale(dataModelValue, x => x * scaling.Multiplier + scaling.Offset);
        }

        /// <summary>
        /// Only double, float and BigInteger are scaled; any other TValue, such as int, passes
        /// through unchanged.
        /// </summary>
        private static TValue Scale<TValue>(TValue value, Func<double, double> scale)
        {
            switch (value)
            {
                case double doubleValue:
                    return (TValue)(object)scale(doubleValue);
                case float floatValue:
                    // A float is widened to double for the computation and narrowed back
                    // afterwards.
                    return (TValue)(object)(float)scale(floatValue);
                case BigInteger integerValue:
                    // Integers go through double and Math.Round, which by default rounds halves to
                    // even. For example, 7 scaled by 0.5 gives 3.5 and becomes 4, while 5 gives
                    // 2.5 and becomes 2.
                    return (TValue)(object)new BigInteger(Math.Round(scale((double)integerValue)));
                default:
                    return value;
            }
        }

        private static UtcDateTimeStamp ConvertTimestamp(UtcDateTimeStamp timestamp)
        {
            // A zero stamp is kept as the default value instead of being read as the epoch itself.
            if (timestamp == 0)
            {
                return default;
            }

            // BitConverter uses machine byte order. On little-endian systems the first four bytes
            // are the low 32 bits, holding the binary fraction of a second, and the next four are
            // the high 32 bits, holding whole seconds.
            byte[] timestampBytes = BitConverter.GetBytes(timestamp.Value);
            uint fraction = BitConverter.ToUInt32(timestampBytes, 0);
            uint seconds = BitConverter.ToUInt32(timestampBytes, 4);

            DateTime referenceTime = seconds < Epoch1984Threshold ? New2036Epoch : Old1900Epoch;
            
            // The fraction counts units of 2^-32 second, so 2^31 is half a second and becomes
            // 5,000,000 ticks; the cast truncates any remainder.
            long ticksFromSeconds = (long)(fraction / Math.Pow(2, 32) * TimeSpan.TicksPerSecond);
            referenceTime = referenceTime.AddSeconds(seconds).AddTicks(ticksFromSeconds);

            // The result holds DateTime ticks, not the packed seconds-and-fraction format.
            return (UtcDateTimeStamp)(ulong)referenceTime.Ticks;
        }
        
        private static UtcDateTimeStamp ReConvertTimestamp(UtcDateTimeStamp timestamp)
        {
            if (timestamp == 0)
            {
                return default;
            }

            // The incoming value is read as DateTime ticks, the form that ConvertTimestamp
            // returns.
            DateTime time = new DateTime((long)timestamp.Value, DateTimeKind.Utc);

            DateTime referenceTime;
            uint fullSeconds;
            // Times before the 2036 epoch are counted from 1900 and later ones from 2036, so the
            // second count fits in 32 bits; the uint cast drops the fractional part.
            if (time < New2036Epoch)
            {
                referenceTime = Old1900Epoch;
                TimeSpan timePassedSinceEpoch = time - Old1900Epoch;
                fullSeconds = (uint)timePassedSinceEpoch.TotalSeconds;
            }
            else
            {
                referenceTime = New2036Epoch;
                fullSeconds = (uint)(time - New2036Epoch).TotalSeconds;
            }
            
            TimeSpan timeSpan = time - referenceTime;
            // The fractional second is scaled back to units of 2^-32: 0.25 s gives 2^30.
            uint fraction = (uint)((timeSpan.TotalSeconds - Math.Floor(timeSpan.TotalSeconds)) * Math.Pow(2, 32));
            
            // The shift binds tighter than the OR, so the seconds fill the high 32 bits and the
            // fraction fills the low ones. For example, 1.5 s after 1900 packs to
            // 0x0000000180000000.
            ulong combined = (ulong)fullSeconds << 32 | fraction;
            return (UtcDateTimeStamp)combined;
        }
    }
}
