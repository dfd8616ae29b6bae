using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// This interface describes the attributes of a controller.
    /// </summary>
    public interface IController : IDevice
    {
        /// <summary>
        /// Gets or sets the amplification increment.
        /// </summary>
        double? AmplificationIncrement { get; set; }

        /// <summary>
        /// Gets or sets the amplification maximum.
        /// </summary>
        double? AmplificationMaximum { get; set; }

        /// <summary>
        /// Gets or sets the amplification minimum.
        /// </summary>
        double? AmplificationMinimum { get; set; }

        /// <summary>
        /// Gets or sets the cacos identifier.
        /// </summary>
        /// <value>The cacos identifier.</value>
        int CacosId { get; set; }

        /// <summary>
        /// Gets or sets the CACOS type code.
        /// </summary>
        /// <value>The CACOS type code.</value>
        string CacosTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the commutation.
        /// </summary>
        /// <value>
        /// The commutation.
        /// </value>
        int? Commutation { get; set; }

        /// <summary>
        /// Gets or sets the conversion factor measured value position controller.
        /// </summary>
        /// <value>The conversion factor position countroller.</value>
        double? ConversionFactorPositionController { get; set; }

        /// <summary>
        /// Gets or sets the conversion factor measured value speed controller.
        /// </summary>
        /// <value>The conversion factor speed controller.</value>
        double? ConversionFactorSpeedController { get; set; }

        /// <summary>
        /// Gets or sets the current control structure.
        /// </summary>
        /// <value>
        /// The current control structure.
        /// </value>
        int? CurrentControlStructure { get; set; }

        /// <summary>
        /// Gets or sets the dead time control loop.
        /// </summary>
        double? DeadTimeControlLoop { get; set; }

        /// <summary>
        /// Gets or sets the efficiency load voltage.
        /// </summary>
        /// <value>The efficiency load voltage.</value>
        double? EfficiencyLoadVoltage { get; set; }

        /// <summary>
        /// Gets or sets the ECS family.
        /// </summary>
        string Family { get; set; }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        int Id { get; set; }

        /// <summary>
        /// Gets the ident code.
        /// </summary>
        /// <value>The ident code.</value>
        string IdentCode { get; }

        /// <summary>
        /// Gets the identification identifier.
        /// </summary>
        int IdentificationId { get; }

        /// <summary>
        /// Gets or sets the internal resistance.
        /// </summary>
        /// <value>The internal resistance.</value>
        double? InternalResistance { get; set; }

        /// <summary>
        /// Gets or sets the load voltage.
        /// </summary>
        /// <value>The load voltage.</value>
        double? LoadVoltage { get; set; }

        /// <summary>
        /// Gets or sets the maximum current.
        /// </summary>
        /// <value>The maximum current.</value>
        double? MaximumCurrent { get; set; }

        /// <summary>
        /// Gets or sets the maximum current characteristics.
        /// </summary>
        /// <value>The maximum current characteristics.</value>
        IList<IMaximumCurrentCharacteristic> MaximumCurrentCharacteristics { get; set; }

        /// <summary>
        /// Gets the maximum DC current to be used if the motor type is brushless(!) DC.
        /// </summary>
        double? MaximumCurrentDefault { get; set; }

        /// <summary>
        /// Gets or sets the type of the motor.
        /// </summary>
        /// <value>The type of the motor.</value>
        MotorType? MotorType { get; set; }

        /// <summary>
        /// Gets or sets the name of the ECS type as displayed to the end user.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the output speed control.
        /// </summary>
        /// <value>
        /// The output speed control.
        /// </value>
        int? OutputSpeedControl { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        /// <value>The part number.</value>
        string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets the rated current.
        /// </summary>
        /// <value>The rated current.</value>
        double? RatedCurrent { get; set; }

        /// <summary>
        /// Gets or sets the RatedCurrentCharacteristic.
        /// </summary>
        ICharacteristic RatedCurrentCharacteristic { get; set; }

        /// <summary>
        /// Gets the nominal (continuous) DC current to be used.
        /// </summary>
        double? RatedCurrentDefault { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        /// <value><c> true</c> if released; otherwise, <c>false</c>.</value>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the sales status.
        /// </summary>
        /// <value>The sales status.</value>
        int? SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the sampling time current.
        /// </summary>
        /// <value>The sampling time current.</value>
        double? SamplingTimeCurrent { get; set; }

        /// <summary>
        /// Gets or sets the sampling timePosition.
        /// </summary>
        /// <value>The sampling timePosition.</value>
        double? SamplingTimePosition { get; set; }

        /// <summary>
        /// Gets or sets the sampling time speed.
        /// </summary>
        /// <value>The sampling time speed.</value>
        double? SamplingTimeVelocity { get; set; }

        /// <summary>
        /// Gets or sets the SAP cacos identifier.
        /// </summary>
        /// <value>The SAP cacos identifier.</value>
        int? SapCacosId { get; set; }

        /// <summary>
        /// Gets or sets the scaling factor measured value current controller.
        /// </summary>
        /// <value>The scaling factor current.</value>
        double? ScalingFactorCurrent { get; set; }

        /// <summary>
        /// Gets or sets the scaling factor measured value position.
        /// </summary>
        /// <value>
        /// The scaling factor position.
        /// </value>
        double? ScalingFactorPosition { get; set; }

        /// <summary>
        /// Gets or sets the scaling factor measured value position controller.
        /// </summary>
        /// <value>The scaling factor position controller.</value>
        double? ScalingFactorPositionController { get; set; }

        /// <summary>
        /// Gets or sets the scaling factor measured value rotation.
        /// </summary>
        /// <value>
        /// The scaling factor rotation.
        /// </value>
        double? ScalingFactorRotation { get; set; }

        /// <summary>
        /// Gets or sets the scaling factor measured value speed controller.
        /// </summary>
        /// <value>The scaling factor speed controller.</value>
        double? ScalingFactorSpeedController { get; set; }

        /// <summary>
        /// Gets or sets the speed control structure.
        /// </summary>
        /// <value>
        /// The speed control structure.
        /// </value>
        int? SpeedControlStructure { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports EnDat absolute encoder.
        /// </summary>
        bool SupportsEnDatEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports Hiperface encoder.
        /// </summary>
        bool SupportsHiperfaceEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance supports absolute encoder with multiple revolutions.
        /// </summary>
        bool SupportsMultiTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether resolver can be connected.
        /// </summary>
        bool SupportsResolverEncoder { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether single turn encoder is supported.
        /// </summary>
        bool SupportsSingleTurnEncoder { get; set; }

        /// <summary>
        /// Gets or sets the time constant increment.
        /// </summary>
        /// <value>The time constant increment.</value>
        double? TimeConstantIncrement { get; set; }

        /// <summary>
        /// Gets or sets the time constant maximum.
        /// </summary>
        /// <value>The time constant maximum.</value>
        double? TimeConstantMaximum { get; set; }

        /// <summary>
        /// Gets or sets the time constant minimum.
        /// </summary>
        /// <value>The time constant minimum.</value>
        double? TimeConstantMinimum { get; set; }

        /// <summary>
        /// Gets or sets the time limit maximum power.
        /// </summary>
        /// <value>The time limit maximum power.</value>
        double? TimeLimitMaximumPower { get; set; }

        /// <summary>
        /// Gets the type code.
        /// </summary>
        /// <value>The type code.</value>
        string TypeCode { get; }

        /// <summary>
        /// Gets or sets the ControllerImageId.
        /// </summary>
        int? ControllerImageId { get; set; }

        /// <summary>
        /// Gets or sets the ParentIdentCode.
        /// </summary>
        string ParentIdentCode { get; set; }

        /// <summary>
        /// Gets or sets the PulseEnergyChopper.
        /// </summary>
        double? PulseEnergyChopper { get; set; }

        /// <summary>
        /// Gets or sets the PulseEnergyChopperExtern.
        /// </summary>
        double? PulseEnergyChopperExtern { get; set; }

        /// <summary>
        /// Gets or sets the SupportsFieldWeaking.
        /// </summary>
        bool? SupportsFieldWeaking { get; set; }

        /// <summary>
        /// Gets or sets the maximal nominal power of the connected external braking resistor.
        /// </summary>
        double? MaximalNominalPowerExternalBrakingResistor { get; set; }
    }
}
