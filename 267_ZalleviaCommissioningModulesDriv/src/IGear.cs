using System.Numerics;

namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IGear : IDevice
    {
        /// <summary>
        /// Gets or sets the cacos identifier.
        /// </summary>
        /// <value>
        /// The cacos identifier.
        /// </value>
        int? CacosId { get; set; }

        /// <summary>
        /// Gets or sets the data identifier.
        /// DEPRECATED: not used anymore, only kept because OmsGetSystemTrace SRP
        /// </summary>
        // ReSharper disable once InconsistentNaming
        [System.Obsolete("DataId should be not used anymore!")]
        int DataId { get; set; }

        /// <summary>
        /// Gets or sets the design.
        /// </summary>
        string Design { get; set; }

        /// <summary>
        /// Gets or sets the efficiency.
        /// </summary>
        /// <value>
        /// The efficiency.
        /// </value>
        double? Efficiency { get; set; }

        /// <summary>
        /// Gets or sets the numerator.
        /// </summary>
        BigInteger Numerator { get; set; }

        /// <summary>
        /// Gets or sets the denominator.
        /// </summary>
        BigInteger Denominator { get; set; }

        /// <summary>
        /// Gets or sets the ratio.
        /// The reduction ratio (numerator divided by denominator).
        /// </summary>
        double GearRatio { get; set; }

        /// <summary>
        /// Gets the family.
        /// </summary>
        /// <value>
        /// The family.
        /// </value>
        string Family { get; }

        /// <summary>
        /// Gets or sets the reduction as string.
        /// </summary>
        /// <value>
        /// The reduction as string.
        /// </value>
        string GearRatioToken { get; set; }

        /// <summary>
        /// Gets or sets the unique identifier as in the database.
        /// </summary>
        /// <value>The unique identifier.</value>
        int Id { get; set; }

        /// <summary>
        /// Gets or sets the ident code.
        /// </summary>
        /// <value>The ident code.</value>
        string IdentCode { get; set; }

        /// <summary>
        /// Gets or sets the identification identifier.
        /// </summary>
        int? IdentificationId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is integrated.
        /// Integrated means the gear is bought and assembled usage at the Zallevia factory
        /// and is shipped together with a motor and axis as one packaged component.
        /// </summary>
        bool Integrated { get; set; }

        /// <summary>
        /// Gets or sets the maximum rotary speed.
        /// </summary>
        double? MaximumRotarySpeed { get; set; }

        /// <summary>
        /// Gets or sets the mechanical connections.
        /// </summary>
        /// <value>
        /// The mechanical connections.
        /// </value>
        int? MechanicalConnections { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia motor.
        /// </summary>
        /// <value>
        /// The moment of inertia motor.
        /// </value>
        double? MomentOfInertiaMotor { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the part number.
        /// </summary>
        /// <value>The part number.</value>
        string PartNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is released.
        /// </summary>
        /// <value><c>true</c> if released; otherwise, <c>false</c>.</value>
        bool Released { get; set; }

        /// <summary>
        /// Gets or sets the sales status.
        /// </summary>
        /// <value>The sales status.</value>
        int? SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the sap cacos identifier.
        /// </summary>
        int? SapCacosId { get; set; }

        /// <summary>
        /// Gets or sets the speed dependent friction torque.
        /// </summary>
        double? SpeedDependentFrictionTorque { get; set; }

        /// <summary>
        /// Gets or sets the static friction.
        /// </summary>
        /// <value>
        /// The static friction.
        /// </value>
        double? StaticFriction { get; set; }

        /// <summary>
        /// Gets or sets the torque.
        /// </summary>
        /// <value>The torque.</value>
        double? Torque { get; set; }

        /// <summary>
        /// Gets or sets the torsional stiffness.
        /// </summary>
        /// <value>
        /// The torsional stiffness.
        /// </value>
        double? TorsionalStiffness { get; set; }

        /// <summary>
        /// Gets or sets the type code.
        /// </summary>
        string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the GearImageId needed for OMS.
        /// </summary>
        int? GearImageId { get; set; }

        /// <summary>
        /// Gets or sets the alpha maximum.
        /// </summary>
        double? AlphaMax { get; set; }

        /// <summary>
        /// Keine Verwendung: Übergang zur dynamischen Reibung.
        /// </summary>
        double? TransitionToDynamicFriction { get; set; }

        /// <summary>
        /// Getriebereibung
        /// </summary>
        double? TorqueFriction { get; set; }
    }
}
