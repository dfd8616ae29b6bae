/*
 * Contract for converting between user units, built on gearbox and feed-constant settings kept
 * both as fractions and as float factors. It offers factor, fraction, time-base and decimal-place
 * lookups, and value conversions, named per X, V, A or J family. Most methods return a bool and
 * write their result into a ref parameter, so callers should check the bool before using the
 * value.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    public interface IUserUnitConverter
    {
        float GearboxFactor { get; set; }

        Ufraction Gearbox { get; set; }

        Ufraction FeedConstant { get; set; }

        Ufraction GearboxAndFeedConstant { get; set; }

        float FeedConstantFactor { get; set; }

        float GearboxAndFeedConstantFactor { get; set; }

        bool GetFactorForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor);

        /// <summary>
        /// Yields two fractions at once, a static pair and a dynamic pair, each as separate
        /// numerator and denominator.
        /// </summary>
        bool GetFractionsForUnitX(
            UserUnit sourceUnit,
            UserUnit targetUnit,
            ref int numeratorStatic,
            ref int denominatorStatic,
            ref int numeratorDynamic,
            ref int denominatorDynamic);

        bool GetFactorForUnitV(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor);

        bool GetFactorForUnitA(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor);

        bool GetFactorForUnitJ(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor);

        bool GetNumberOfDecimalPlacesForUnitX(UserUnit selectedUnit, ref uint noDecimalPlaces);

        bool GetConversionFactorPositionToSpeed(UserUnit selectedUnit, ref float factor);

        bool GetTimeBaseForUnitV(UserUnit selectedUnit, ref float timeBaseInS);

        bool GetTimeBaseForUnitA(UserUnit selectedUnit, ref float timeBaseInS);

        bool GetTimeBaseForUnitJ(UserUnit selectedUnit, ref float timeBaseInS);

        /// <summary>
        /// The long and float overloads let integer values be converted without going through
        /// float.
        /// </summary>
        bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, long sourceValue, ref long targetValue);

        bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        bool ConvertUnitV(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        bool ConvertUnitA(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        bool ConvertUnitJ(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue);

        bool GetUserUnitFromPhysicalUnit(int physicalUnitId, ref int userUnit);

        /// <summary>
        /// Unlike the reverse lookup, this needs the physical quantity id as well as the user unit.
        /// </summary>
        bool GetPhysicalUnitFromUserUnit(int physicalQuantityId, int userUnit, ref int physicalUnitId);

        bool GetGearBoxUserPara(ref uint numerator, ref uint denominator, ref uint offset);

        /// <summary>
        /// Returns the factor directly, so it gives no success flag.
        /// </summary>
        float GetDynamicFactorForConvertingSpeedAccelerationJerk(UserUnit sourceUnit, UserUnit targetUnit);
    }
}
