// The converter between the units of the drive's physical quantities: EngpXmlDrivesDataModel creates it from the gearbox
// and feed constant parameters; the data model and its parameters convert values through IUnitConverter.
// The drive's units are numbered 10 * quantity + user unit (quantity 1 position, 2 speed, 3 acceleration, 4 jerk; user unit
// as in UserUnit, e.g. 16 = metre, 25 = degree per second). ROUND, RAD and DEGREE count driving shaft revolutions (1, 2 pi,
// 360 per revolution), METER and INCH the distance through the feed constant (metres per driving shaft revolution); the
// increment units need the encoder resolution, which the converter is not given, so they convert only to themselves.
// PS_PS2_PS3 units take seconds as time base, ROUND_PM_PMS_PMS2 a minute for speed, acceleration and jerk.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.EngpXml.Helpers;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.Commissioning.DataModel.EngpXml
{
    /// <summary>
    /// Converts positions, speeds, accelerations and jerks of a drive between its user units, made from the gearbox
    /// (motor side revolutions : driving shaft revolutions) and the feed constant.
    /// </summary>
    public class EngpXmlUnitConverter : IEngpXmlUnitConverter
    {
        private const double MetrePerInch = 0.0254;

        public EngpXmlUnitConverter(long gearboxMotorSide, long gearboxDrivingShaft, long feedConstantNumerator, long feedConstantDenominator)
        {
            Gearbox = new Fraction(gearboxMotorSide, gearboxDrivingShaft);
            FeedConstant = new Fraction(feedConstantNumerator, feedConstantDenominator);
            GearboxAndFeedConstant = new Fraction(feedConstantNumerator * gearboxDrivingShaft, feedConstantDenominator * gearboxMotorSide);
            GearboxFactor = ToFloat(Gearbox);
            FeedConstantFactor = ToFloat(FeedConstant);
            GearboxAndFeedConstantFactor = ToFloat(GearboxAndFeedConstant);
        }

        public float GearboxFactor { get; set; }

        public Fraction Gearbox { get; set; }

        public Fraction FeedConstant { get; set; }

        public Fraction GearboxAndFeedConstant { get; set; }

        public float FeedConstantFactor { get; set; }

        public float GearboxAndFeedConstantFactor { get; set; }

        private static float ToFloat(Fraction fraction) => fraction.Denominator == 0 ? float.NaN : (float)fraction.Numerator / fraction.Denominator;

        #region IUnitConverter

        public uint GetPointShiftingFor(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
            => propertyDefinitionAttribute?.OfType<DecimalPointShiftAttribute>().FirstOrDefault()?.DecimalPointShift ?? 0;

        public bool CanHaveNegativeValue(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
            => dataTypeDefinition?.IsSigned ?? false;

        public bool VisualInvertedNumber(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
            => false;

        /// <summary>
        /// The value in the new unit; unchanged when the units are of different quantities or can't be converted.
        /// </summary>
        public TValue ConvertValueToOtherUnit<TValue>(IPhysicalUnitDefinition oldPhysicalUnitDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute, TValue oldValue)
        {
            if (oldPhysicalUnitDefinition == null || newPhysicalUnitDefinition == null || oldValue == null)
            {
                return oldValue;
            }

            var quantity = oldPhysicalUnitDefinition.Id / 10;
            if (quantity != newPhysicalUnitDefinition.Id / 10 || quantity < 1 || quantity > 4)
            {
                return oldValue;
            }

            var sourceUnit = (UserUnit)(oldPhysicalUnitDefinition.Id % 10);
            var targetUnit = (UserUnit)(newPhysicalUnitDefinition.Id % 10);
            float factor = 0;
            var known = quantity == 1 ? GetFactorForUnitX(sourceUnit, targetUnit, ref factor) : GetFactorForUnitV(sourceUnit, targetUnit, ref factor);
            if (!known)
            {
                return oldValue;
            }

            switch ((object)oldValue)
            {
                case double value:
                    return (TValue)(object)(value * factor);
                case float value:
                    return (TValue)(object)(value * factor);
                case decimal value:
                    return (TValue)(object)(value * (decimal)factor);
                case BigInteger value:
                    return (TValue)(object)new BigInteger(Math.Round((double)value * factor));
                case IConvertible value when value.GetTypeCode() >= TypeCode.SByte && value.GetTypeCode() <= TypeCode.UInt64:
                    return (TValue)Convert.ChangeType(Math.Round(value.ToDouble(null) * factor), value.GetType());
                default:
                    return oldValue;
            }
        }

        public TValue ProcessValueForDataModel<TValue>(TValue uiValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
            => uiValue;

        public TValue ProcessValueForUserInterface<TValue>(TValue dataModelValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute)
            => dataModelValue;

        #endregion

        /// <summary>Position units per driving shaft revolution; false for the increment units.</summary>
        private bool TryGetPerRevolution(UserUnit unit, out double perRevolution)
        {
            perRevolution = 0;
            switch (unit)
            {
                case UserUnit.USER_UNIT_ROUND_PS_PS2_PS3:
                case UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2:
                    perRevolution = 1;
                    return true;
                case UserUnit.USER_UNIT_RAD_PS_PS2_PS3:
                    perRevolution = 2 * Math.PI;
                    return true;
                case UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3:
                    perRevolution = 360;
                    return true;
                case UserUnit.USER_UNIT_METER_PS_PS2_PS3:
                    perRevolution = FeedConstantFactor;
                    return !float.IsNaN(FeedConstantFactor) && FeedConstantFactor != 0;
                case UserUnit.USER_UNIT_INCH_PS_PS2_PS3:
                    perRevolution = FeedConstantFactor / MetrePerInch;
                    return !float.IsNaN(FeedConstantFactor) && FeedConstantFactor != 0;
                default:
                    return false;
            }
        }

        private static float TimeBase(UserUnit unit) => unit == UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2 ? 60f : 1f;

        private static bool UsesFeedConstant(UserUnit unit) => unit == UserUnit.USER_UNIT_METER_PS_PS2_PS3 || unit == UserUnit.USER_UNIT_INCH_PS_PS2_PS3;

        public bool GetFactorForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor)
        {
            if (sourceUnit == targetUnit)
            {
                conversionFactor = 1;
                return true;
            }

            if (!TryGetPerRevolution(sourceUnit, out var source) || !TryGetPerRevolution(targetUnit, out var target))
            {
                return false;
            }

            conversionFactor = (float)(target / source);
            return true;
        }

        /// <summary>
        /// The position factor split into a static part (unit scale) and a dynamic part (the feed constant, when one unit is a
        /// distance and the other an angle), both as fractions; the static part in millionths.
        /// </summary>
        public bool GetFractionsForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref int numeratorStatic, ref int denominatorStatic, ref int numeratorDynamic, ref int denominatorDynamic)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
            {
                return false;
            }

            numeratorDynamic = 1;
            denominatorDynamic = 1;
            if (UsesFeedConstant(targetUnit) && !UsesFeedConstant(sourceUnit))
            {
                numeratorDynamic = (int)FeedConstant.Numerator;
                denominatorDynamic = (int)FeedConstant.Denominator;
            }
            else if (UsesFeedConstant(sourceUnit) && !UsesFeedConstant(targetUnit))
            {
                numeratorDynamic = (int)FeedConstant.Denominator;
                denominatorDynamic = (int)FeedConstant.Numerator;
            }

            numeratorStatic = (int)Math.Round((double)factor * denominatorDynamic / numeratorDynamic * 1000000);
            denominatorStatic = 1000000;
            return true;
        }

        public bool GetFactorForUnitV(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
            {
                return false;
            }

            conversionFactor = factor * GetDynamicFactorForConvertingSpeedAccelerationJerk(sourceUnit, targetUnit);
            return true;
        }

        public bool GetFactorForUnitA(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor) => GetFactorForUnitV(sourceUnit, targetUnit, ref conversionFactor);

        public bool GetFactorForUnitJ(UserUnit sourceUnit, UserUnit targetUnit, ref float conversionFactor) => GetFactorForUnitV(sourceUnit, targetUnit, ref conversionFactor);

        public bool GetNumberOfDecimalPlacesForUnitX(UserUnit selectedUnit, ref uint noDecimalPlaces)
        {
            if (selectedUnit == UserUnit.USER_UNIT_INVALID_ENTRY)
            {
                return false;
            }

            noDecimalPlaces = selectedUnit == UserUnit.USER_UNIT_INC_PS_PS2_PS3 || selectedUnit == UserUnit.USER_UNIT_INCI_PS_PS2_PS3 ? 0u : 4u;
            return true;
        }

        public bool GetConversionFactorPositionToSpeed(UserUnit selectedUnit, ref float factor) => GetTimeBaseForUnitV(selectedUnit, ref factor);

        public bool GetTimeBaseForUnitV(UserUnit selectedUnit, ref float timeBaseInS)
        {
            if (selectedUnit == UserUnit.USER_UNIT_INVALID_ENTRY)
            {
                return false;
            }

            timeBaseInS = TimeBase(selectedUnit);
            return true;
        }

        public bool GetTimeBaseForUnitA(UserUnit selectedUnit, ref float timeBaseInS) => GetTimeBaseForUnitV(selectedUnit, ref timeBaseInS);

        public bool GetTimeBaseForUnitJ(UserUnit selectedUnit, ref float timeBaseInS) => GetTimeBaseForUnitV(selectedUnit, ref timeBaseInS);

        public bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, long sourceValue, ref long targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
            {
                return false;
            }

            targetValue = (long)Math.Round(sourceValue * (double)factor);
            return true;
        }

        public bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
            {
                return false;
            }

            targetValue = sourceValue * factor;
            return true;
        }

        public bool ConvertUnitV(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitV(sourceUnit, targetUnit, ref factor))
            {
                return false;
            }

            targetValue = sourceValue * factor;
            return true;
        }

        public bool ConvertUnitA(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue) => ConvertUnitV(sourceUnit, targetUnit, sourceValue, ref targetValue);

        public bool ConvertUnitJ(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue) => ConvertUnitV(sourceUnit, targetUnit, sourceValue, ref targetValue);

        public float GetDynamicFactorForConvertingSpeedAccelerationJerk(UserUnit sourceUnit, UserUnit targetUnit)
            => TimeBase(targetUnit) / TimeBase(sourceUnit);
    }
}
