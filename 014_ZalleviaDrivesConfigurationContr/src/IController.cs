/*
 * Contract for a controller record, exposed as a device: catalogue identifiers, electrical
 * ratings, tuning ranges, sampling times, scaling factors and supported encoder types. Rated and
 * maximum currents each sit next to a default value and characteristic data. The calculate and
 * reset methods return void, so their effect can only land in the controller's own state.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IController : IDevice
    {
        double? AmplificationIncrement { get; set; }

        double? AmplificationMaximum { get; set; }

        double? AmplificationMinimum { get; set; }

        int CacosId { get; set; }

        string CacosTypeCode { get; set; }

        int? Commutation { get; set; }

        double? ConversionFactorPositionController { get; set; }

        double? ConversionFactorSpeedController { get; set; }

        int? CurrentControlStructure { get; set; }

        double? DeadTimeControlLoop { get; set; }

        double? EfficiencyLoadVoltage { get; set; }

        string Family { get; set; }

        int Id { get; set; }

        string IdentCode { get; }

        int IdentificationId { get; }

        double? InternalResistance { get; set; }

        double? LoadVoltage { get; set; }

        double? MaximumCurrent { get; set; }

        /// <summary>
        /// Each entry extends the common characteristic fields with a current-squared-times-time
        /// value, the same kind of value CalculateMaximumCurrent takes as its second argument.
        /// </summary>
        List<IMaximumCurrentCharacteristic> MaximumCurrentCharacteristics { get; set; }

        double? MaximumCurrentDefault { get; set; }

        /// <summary>
        /// Nullable, so a controller can carry no motor type at all.
        /// </summary>
        MotorType? MotorType { get; set; }

        string Name { get; set; }

        int? OutputSpeedControl { get; set; }

        string PartNumber { get; set; }

        double? RatedCurrent { get; set; }

        /// <summary>
        /// A single characteristic, unlike the list used for maximum current; CalculateRatedCurrent
        /// takes only a PWM frequency.
        /// </summary>
        ICharacteristic RatedCurrentCharacteristic { get; set; }

        double? RatedCurrentDefault { get; set; }

        Boolean Released { get; set; }

        int? SalesStatus { get; set; }

        double? SamplingTimeCurrent { get; set; }

        double? SamplingTimePosition { get; set; }

        double? SamplingTimeVelocity { get; set; }

        int? SapCacosId { get; set; }

        double? ScalingFactorCurrent { get; set; }

        double? ScalingFactorPosition { get; set; }

        double? ScalingFactorPositionController { get; set; }

        double? ScalingFactorRotation { get; set; }

        double? ScalingFactorSpeedController { get; set; }

        int? SpeedControlStructure { get; set; }

        bool SupportsEnDatEncoder { get; set; }

        bool SupportsHiperfaceEncoder { get; set; }

        bool SupportsMultiTurnEncoder { get; set; }

        bool SupportsResolverEncoder { get; set; }

        bool SupportsSingleTurnEncoder { get; set; }

        double? TimeConstantIncrement { get; set; }

        double? TimeConstantMaximum { get; set; }

        double? TimeConstantMinimum { get; set; }

        double? TimeLimitMaximumPower { get; set; }

        /// <summary>
        /// TypeCode and IdentCode are get-only here, so code holding this contract can read them
        /// but not change them.
        /// </summary>
        string TypeCode { get; }
        
        int? ControllerImageId { get; set; }

        /// <summary>
        /// Returns nothing, so a caller reads the outcome back from the controller's properties.
        /// </summary>
        void CalculateMaximumCurrent(double pwmFrequency, double currentSquaredTimesTime);

        void CalculateRatedCurrent(double pwmFrequency);

        IController Clone();

        bool Equals(object obj);

        void ResetCurrentsToDefaults();
    }
}
