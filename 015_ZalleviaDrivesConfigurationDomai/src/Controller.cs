/*
 * Holds the catalog data of a drive controller and derives its operating currents from
 * characteristic formulas. RatedCurrent and MaximumCurrent are shared state.
 * ResetCurrentsToDefaults copies the default values into them, and the two Calculate methods
 * overwrite them with a formula evaluated at a PWM frequency, with an I²t value added for the
 * maximum current. A Calculate call that finds no formula leaves the current as it was, so
 * resetting first decides what remains in that case.
 */
using Zallevia.Drives.Configuration.Contract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Controller : IController
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IdentCode returns Name and TypeCode returns IdentCode, so all three read the same
        /// string.
        /// </summary>
        public string IdentCode { get { return Name; } }
        public string PartNumber { get; set; }
        public int? SapCacosId { get; set; }
        public string Family { get; set; }
        public int CacosId { get; set; }
        public string CacosTypeCode { get; set; }
        public double? AmplificationIncrement { get; set; }
        public double? AmplificationMaximum { get; set; }
        public double? AmplificationMinimum { get; set; }
        public double? DeadTimeControlLoop { get; set; }
        public double? EfficiencyLoadVoltage { get; set; }
        public double? InternalResistance { get; set; }
        public double? LoadVoltage { get; set; }
        public double? MaximumCurrent { get; set; }
        public double? RatedCurrent { get; set; }
        public double? MaximumCurrentDefault { get; set; }
        public double? RatedCurrentDefault { get; set; }
        public int? SalesStatus { get; set; }
        public double? SamplingTimeCurrent { get; set; }
        public double? SamplingTimePosition { get; set; }
        public double? SamplingTimeVelocity { get; set; }
        public double? ScalingFactorCurrent { get; set; }
        public double? ScalingFactorPosition { get; set; }
        public double? ScalingFactorRotation { get; set; }
        public double? TimeConstantIncrement { get; set; }
        public double? TimeConstantMaximum { get; set; }
        public double? TimeConstantMinimum { get; set; }
        public bool SupportsSingleTurnEncoder { get; set; }
        public bool SupportsMultiTurnEncoder { get; set; }
        public bool SupportsResolverEncoder { get; set; }
        public bool SupportsEnDatEncoder { get; set; }
        public bool SupportsHiperfaceEncoder { get; set; }
        public double? TimeLimitMaximumPower { get; set; }
        public double? ConversionFactorPositionController { get; set; }
        public double? ConversionFactorSpeedController { get; set; }
        public double? ScalingFactorPositionController { get; set; }
        public double? ScalingFactorSpeedController { get; set; }
        public MotorType? MotorType { get; set; }

        public bool Released { get; set; }
        public int IdentificationId { get { return Id; } }
        public string TypeCode { get { return IdentCode; } }
        public int? Commutation { get; set; }
        public int? CurrentControlStructure { get; set; }
        public int? SpeedControlStructure { get; set; }
        public int? OutputSpeedControl { get; set; }
        public int? ControllerImageId { get; set; }

        public ICharacteristic RatedCurrentCharacteristic { get; set; }

        public List<IMaximumCurrentCharacteristic> MaximumCurrentCharacteristics { get; set; }
    
        public IController Clone()
        {
            var clone = (Controller)MemberwiseClone();
            // MemberwiseClone would share the list, so it is copied. Adding to or removing from
            // the clone's list leaves the original alone, but the characteristic objects and
            // RatedCurrentCharacteristic stay shared.
            clone.MaximumCurrentCharacteristics = MaximumCurrentCharacteristics == null ? null : new List<IMaximumCurrentCharacteristic>(MaximumCurrentCharacteristics);
            return clone;
        }

        public void ResetCurrentsToDefaults()
        {
            // A null default also clears the current.
            MaximumCurrent = MaximumCurrentDefault;
            RatedCurrent = RatedCurrentDefault;
        }

        /// <summary>Sets RatedCurrent from the rated current characteristic at the PWM frequency.</summary>
        public void CalculateRatedCurrent(double pwmFrequency)
        {
            // Without a characteristic or formula, RatedCurrent is left unchanged. Any
            // CurrentSquaredTimesTime term in this formula evaluates with 0.
            if (RatedCurrentCharacteristic?.Formula != null)
                RatedCurrent = EvaluateCharacteristic(RatedCurrentCharacteristic.Formula, pwmFrequency, 0);
        }

        /// <summary>Sets MaximumCurrent from the maximum current characteristic of the I²t time at the PWM frequency.</summary>
        public void CalculateMaximumCurrent(double pwmFrequency, double currentSquaredTimesTime)
        {
            // Takes the first entry whose I²t value equals the argument exactly, with no
            // tolerance, so 1.0 does not select an entry stored as 0.9999999. No match or a null
            // list leaves MaximumCurrent unchanged.
            var characteristic = MaximumCurrentCharacteristics?.FirstOrDefault(c => c.CurrentSquaredTimesTime.Equals(currentSquaredTimesTime));
            if (characteristic?.Formula != null)
                MaximumCurrent = EvaluateCharacteristic(characteristic.Formula, pwmFrequency, currentSquaredTimesTime);
        }

        /// <summary>
        /// A characteristic's formula is an arithmetic expression of PwmFrequency (and CurrentSquaredTimesTime).
        /// </summary>
        private static double EvaluateCharacteristic(string formula, double pwmFrequency, double currentSquaredTimesTime)
        {
            // Names are matched case-insensitively and replaced by the value in round-trip "R"
            // format with invariant culture, which keeps a dot as decimal separator and full
            // precision. Example: "PwmFrequency * 0.001" at 8000 becomes "8000 * 0.001".
            var expression = Regex.Replace(formula, "PwmFrequency", pwmFrequency.ToString("R", CultureInfo.InvariantCulture), RegexOptions.IgnoreCase);
            expression = Regex.Replace(expression, "CurrentSquaredTimesTime", currentSquaredTimesTime.ToString("R", CultureInfo.InvariantCulture), RegexOptions.IgnoreCase);
            // DataTable.Compute evaluates the text as a column expression, so "8000 * 0.001" gives
            // 8, which becomes 8.0. An unknown name or bad syntax makes Compute throw before any
            // current is assigned.
            return Convert.ToDouble(new DataTable().Compute(expression, null), CultureInfo.InvariantCulture);
        }
}
}
