/*
 * Describes a gear whose ratio is held twice: as BigInteger numerator and denominator, and as a
 * separately stored double GearRatio. Optional friction, stiffness, speed and torque values
 * complete it. The public constructor sets only identity, the ratio terms and the integrated flag,
 * and everything else is filled through setters. Id and DataId share one storage, and Clone
 * returns a shallow copy.
 */
using System;
using System.Numerics;
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Gear : IGear
    {
        /// <summary>
        /// Because it is protected, only derived types can create an empty gear; all properties
        /// keep their defaults.
        /// </summary>
        protected Gear()
        {
        }

        /// <summary>
        /// The long ratio terms widen to BigInteger without loss. GearRatio is not computed from
        /// them and stays 0 until it is set.
        /// </summary>
        public Gear(int identificationId, string name, long numerator, long denominator, int? cacosId, bool integrated)
        {
            IdentificationId = identificationId;
            Name = name;
            Numerator = numerator;
            Denominator = denominator;
            CacosId = cacosId;
            Integrated = integrated;
        }

        [Obsolete("Use DataId or IdentificationID instead. Id is mapped with DataId.")]
        public int Id
        {
            // Reads and writes DataId, so a value set through either property is visible through
            // both.
            get { return DataId; }
            set { DataId = value; }
        }

        [Obsolete("DataId should be not used anymore!")]
        public int DataId { get; set; }

        public int? IdentificationId { get; set; }

        public string TypeCode { get; set; }
        public string Name { get; set; }
        public string IdentCode { get; set; }
        public string PartNumber { get; set; }
        public BigInteger Denominator { get; set; }
        public double GearRatio { get; set; }
        /// <summary>
        /// Returns Design under another name.
        /// </summary>
        public string Family { get { return Design; } }
        public int? SapCacosId { get; set; }
        public int? CacosId { get; set; }
        public bool Integrated { get; set; }

        public bool Released { get; set; }
        public double? Efficiency { get; set; }
        public BigInteger Numerator { get; set; }
        public double? Torque { get; set; }
        public double? MaximumRotarySpeed { get; set; }
        public int? MechanicalConnections { get; set; }
        public double? TorsionalStiffness { get; set; }
        public double? SpeedDependentFrictionTorque { get; set; }
        public double? MomentOfInertiaMotor { get; set; }
        public double? StaticFriction { get; set; }
        public string Design { get; set; }
        public string GearRatioToken { get; set; }
        public int? SalesStatus { get; set; }
        public int? GearImageId { get; set; }
        public double? AlphaMax { get; set; }
        public double? TransitionToDynamicFriction { get; set; }
        public double? TorqueFriction { get; set; }
    
        public IGear Clone()
        {
            // BigInteger is a struct, so the clone gets its own numerator and denominator; strings
            // are shared but immutable.
            return (IGear)MemberwiseClone();
        }
}
}
