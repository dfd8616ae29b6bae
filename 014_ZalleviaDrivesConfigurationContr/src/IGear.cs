using System;
using System.Numerics;

namespace Zallevia.Drives.Configuration.Contract
{
    public interface IGear : IDevice
    {
        // Friction and acceleration values of the gear (the domain class holds them) the limit and loss formulas of the
        // drives logic read.
        double? TorqueFriction { get; set; }

        double? TransitionToDynamicFriction { get; set; }

        double? AlphaMax { get; set; }

        int? CacosId { get; set; }

        /// <summary>
        /// This field is only for backward compatibilty. In the past it was used to identity a gear.
        /// </summary>
        [Obsolete("DataId should be not used anymore!")]
        int DataId { get; set; }

        string Design { get; set; }

        double? Efficiency { get; set; }  // [%]

        /// <summary>
        /// Gets or sets the gear numerator.
        /// </summary>
        BigInteger Numerator { get; set; }

        /// <summary>
        /// Gets or sets the gear denominator.
        /// </summary>
        BigInteger Denominator { get; set; }

        /// <summary>
        /// Gets or sets the gear ratio.
        /// </summary>
        double GearRatio { get; set; }

        string Family { get; }

        string GearRatioToken { get; set; }

        int Id { get; set; }

        string IdentCode { get; set; }

        int? IdentificationId { get; set; }

        bool Integrated { get; set; }

        double? MaximumRotarySpeed { get; set; }

        int? MechanicalConnections { get; set; }

        double? MomentOfInertiaMotor { get; set; }

        string Name { get; set; }

        string PartNumber { get; set; }

        bool Released { get; set; }

        int? SalesStatus { get; set; }

        int? SapCacosId { get; set; }

        double? SpeedDependentFrictionTorque { get; set; }

        double? StaticFriction { get; set; }

        double? Torque { get; set; }

        double? TorsionalStiffness { get; set; }

        string TypeCode { get; set; }
        
        int? GearImageId { get; set; }

        IGear Clone();

        bool Equals(object obj);
    }
}
