// The converter of positions, velocities, accelerations and jerks between the user units, made from the gearbox (motor
// side revolutions : driving shaft revolutions) and the feed constant (numerator / denominator, metres per driving shaft
// revolution); the drives data model 062, the drives logic 066 and the data type knowledge of 060 use it.
// Units: ROUND, RAD and DEGREE count driving shaft revolutions (1, 2 pi, 360 per revolution), METER and INCH the distance
// through the feed constant; the increment units need the encoder resolution, which the converter is not given, so they
// convert only to themselves. PS_PS2_PS3 units take seconds as time base, ROUND_PM_PMS_PMS2 a minute for velocity, acceleration
// and jerk (r/min, r/(min s), r/(min s^2)).
using System;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public class UserUnitConverter : IUserUnitConverter
    {
        /// <summary>Decimal places of a position unit, by the last digit of its unit id (x0 .. x7).</summary>
        public static readonly uint[] UserUnitPositioNumberOfDecimalPlaces = { 0, 1, 2, 3, 4, 5, 6, 7 };

        private const float MetrePerInch = 0.0254f;

        public UserUnitConverter(uint gearboxMotorSide, uint gearboxDrivingShaft, uint feedConstantNumerator, uint feedConstantDenominator)
        {
            Gearbox = new Ufraction(gearboxMotorSide, gearboxDrivingShaft);
            FeedConstant = new Ufraction(feedConstantNumerator, feedConstantDenominator);
            GearboxAndFeedConstant = new Ufraction(feedConstantNumerator * gearboxDrivingShaft, feedConstantDenominator * gearboxMotorSide);
            GearboxFactor = Gearbox.ToFloat();
            FeedConstantFactor = FeedConstant.ToFloat();
            GearboxAndFeedConstantFactor = GearboxAndFeedConstant.ToFloat();
        }

        public float GearboxFactor { get; set; }

        public Ufraction Gearbox { get; set; }

        public Ufraction FeedConstant { get; set; }

        public Ufraction GearboxAndFeedConstant { get; set; }

        public float FeedConstantFactor { get; set; }

        public float GearboxAndFeedConstantFactor { get; set; }

        /// <summary>The user unit a physical unit stands for, told by its symbol (m, mm, in, r, rpm, deg, rad, inc ...).</summary>
        public static bool TryGetUserUnitFromSymbol(string symbol, out UserUnit userUnit)
        {
            userUnit = UserUnit.USER_UNIT_INVALID_ENTRY;
            if (string.IsNullOrWhiteSpace(symbol))
                return false;
            var s = symbol.Trim().ToLowerInvariant();
            var head = s.Split('/', '*', '^', ' ')[0];
            if (head == "inci")
                userUnit = UserUnit.USER_UNIT_INCI_PS_PS2_PS3;
            else if (head == "inc")
                userUnit = UserUnit.USER_UNIT_INC_PS_PS2_PS3;
            else if (head == "rpm" || (head == "r" || head == "rev" || head == "u") && s.Contains("min"))
                userUnit = UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2;
            else if (head == "r" || head == "rev" || head == "u" || head == "rps")
                userUnit = UserUnit.USER_UNIT_ROUND_PS_PS2_PS3;
            else if (head == "rad")
                userUnit = UserUnit.USER_UNIT_RAD_PS_PS2_PS3;
            else if (head == "deg" || head == "°")
                userUnit = UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3;
            else if (head == "m" || head == "mm" || head == "µm" || head == "um")
                userUnit = UserUnit.USER_UNIT_METER_PS_PS2_PS3;
            else if (head == "in" || head == "inch")
                userUnit = UserUnit.USER_UNIT_INCH_PS_PS2_PS3;
            return userUnit != UserUnit.USER_UNIT_INVALID_ENTRY;
        }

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
                    return !float.IsNaN(FeedConstantFactor);
                case UserUnit.USER_UNIT_INCH_PS_PS2_PS3:
                    perRevolution = FeedConstantFactor / MetrePerInch;
                    return !float.IsNaN(FeedConstantFactor);
                default:
                    return false;
            }
        }

        private static float TimeBase(UserUnit unit) => unit == UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2 ? 60f : 1f;

        public bool GetFactorForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor)
        {
            if (sourceUnit == targetUnit)
            {
                convertionFactor = 1;
                return true;
            }
            if (!TryGetPerRevolution(sourceUnit, out var source) || !TryGetPerRevolution(targetUnit, out var target) || source == 0)
                return false;
            convertionFactor = (float)(target / source);
            return true;
        }

        public bool GetFractionsForUnitX(UserUnit sourceUnit, UserUnit targetUnit, ref int numeratorStatic, ref int denominatorStatic,
            ref int numeratorDynamic, ref int denominatorDynamic)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
                return false;
            var uses = new Func<UserUnit, bool>(u => u == UserUnit.USER_UNIT_METER_PS_PS2_PS3 || u == UserUnit.USER_UNIT_INCH_PS_PS2_PS3);
            numeratorDynamic = 1;
            denominatorDynamic = 1;
            if (uses(targetUnit) && !uses(sourceUnit))
            {
                numeratorDynamic = (int)FeedConstant.Numerator;
                denominatorDynamic = (int)FeedConstant.Denominator;
            }
            else if (uses(sourceUnit) && !uses(targetUnit))
            {
                numeratorDynamic = (int)FeedConstant.Denominator;
                denominatorDynamic = (int)FeedConstant.Numerator;
            }
            var staticFactor = factor * denominatorDynamic / numeratorDynamic;
            numeratorStatic = (int)Math.Round(staticFactor * 1000000);
            denominatorStatic = 1000000;
            return true;
        }

        public bool GetFactorForUnitV(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
                return false;
            convertionFactor = factor * TimeBase(targetUnit) / TimeBase(sourceUnit);
            return true;
        }

        public bool GetFactorForUnitA(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor) => GetFactorForUnitV(sourceUnit, targetUnit, ref convertionFactor);

        public bool GetFactorForUnitJ(UserUnit sourceUnit, UserUnit targetUnit, ref float convertionFactor) => GetFactorForUnitV(sourceUnit, targetUnit, ref convertionFactor);

        public bool GetNumberOfDecimalPlacesForUnitX(UserUnit selectedUnit, ref uint noDecimalPlaces)
        {
            if (selectedUnit == UserUnit.USER_UNIT_INVALID_ENTRY)
                return false;
            noDecimalPlaces = selectedUnit == UserUnit.USER_UNIT_INC_PS_PS2_PS3 || selectedUnit == UserUnit.USER_UNIT_INCI_PS_PS2_PS3 ? 0u : UserUnitPositioNumberOfDecimalPlaces[4];
            return true;
        }

        public bool GetConversionFactorPositionToSpeed(UserUnit selectedUnit, ref float factor)
        {
            if (selectedUnit == UserUnit.USER_UNIT_INVALID_ENTRY)
                return false;
            factor = TimeBase(selectedUnit);
            return true;
        }

        public bool GetTimeBaseForUnitV(UserUnit selectedUnit, ref float timeBaseInS)
        {
            if (selectedUnit == UserUnit.USER_UNIT_INVALID_ENTRY)
                return false;
            timeBaseInS = TimeBase(selectedUnit);
            return true;
        }

        public bool GetTimeBaseForUnitA(UserUnit selectedUnit, ref float timeBaseInS) => GetTimeBaseForUnitV(selectedUnit, ref timeBaseInS);

        public bool GetTimeBaseForUnitJ(UserUnit selectedUnit, ref float timeBaseInS) => GetTimeBaseForUnitV(selectedUnit, ref timeBaseInS);

        public bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, long sourceValue, ref long targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
                return false;
            targetValue = (long)Math.Round(sourceValue * (double)factor);
            return true;
        }

        public bool ConvertUnitX(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitX(sourceUnit, targetUnit, ref factor))
                return false;
            targetValue = sourceValue * factor;
            return true;
        }

        public bool ConvertUnitV(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue)
        {
            float factor = 0;
            if (!GetFactorForUnitV(sourceUnit, targetUnit, ref factor))
                return false;
            targetValue = sourceValue * factor;
            return true;
        }

        public bool ConvertUnitA(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue) => ConvertUnitV(sourceUnit, targetUnit, sourceValue, ref targetValue);

        public bool ConvertUnitJ(UserUnit sourceUnit, UserUnit targetUnit, float sourceValue, ref float targetValue) => ConvertUnitV(sourceUnit, targetUnit, sourceValue, ref targetValue);

        /// <summary>The user unit of a unit id: the tens give the unit (1 m, 2 in, 3 r, 4 deg), the last digit the decimal places.</summary>
        public bool GetUserUnitFromPhysicalUnit(int physicalUnitId, ref int userUnit)
        {
            switch (physicalUnitId / 10)
            {
                case 1:
                    userUnit = (int)UserUnit.USER_UNIT_METER_PS_PS2_PS3;
                    return true;
                case 2:
                    userUnit = (int)UserUnit.USER_UNIT_INCH_PS_PS2_PS3;
                    return true;
                case 3:
                    userUnit = (int)UserUnit.USER_UNIT_ROUND_PS_PS2_PS3;
                    return true;
                case 4:
                    userUnit = (int)UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3;
                    return true;
                default:
                    return false;
            }
        }

        public bool GetPhysicalUnitFromUserUnit(int physicalQuantityId, int userUnit, ref int physicalUnitId)
        {
            switch ((UserUnit)userUnit)
            {
                case UserUnit.USER_UNIT_METER_PS_PS2_PS3:
                    physicalUnitId = 10;
                    return true;
                case UserUnit.USER_UNIT_INCH_PS_PS2_PS3:
                    physicalUnitId = 20;
                    return true;
                case UserUnit.USER_UNIT_ROUND_PS_PS2_PS3:
                case UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2:
                    physicalUnitId = 30;
                    return true;
                case UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3:
                    physicalUnitId = 40;
                    return true;
                default:
                    return false;
            }
        }

        public bool GetGearBoxUserPara(ref uint numerator, ref uint denominator, ref uint offset)
        {
            numerator = Gearbox.Numerator;
            denominator = Gearbox.Denominator;
            offset = 0;
            return true;
        }

        public float GetDynamicFactorForConvertingSpeedAccelerationJerk(UserUnit sourceUnit, UserUnit targetUnit)
            => TimeBase(targetUnit) / TimeBase(sourceUnit);
    }
}
