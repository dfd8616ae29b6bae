namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    /// <summary>
    /// Describes a clutch (Metallbalgkupplung).
    /// </summary>
    public interface IClutch : IDevice
    {
        /// <summary>
        /// Gets or sets the cacos identifier.
        /// </summary>
        /// <value>
        /// The cacos identifier.
        /// </value>
        int? CacosId { get; set; }

        /// <summary>
        /// Gets or sets the type of the clutch.
        /// </summary>
        /// <value>
        /// The type of the clutch.
        /// </value>
        ClutchType ClutchType { get; set; }

        /// <summary>
        /// Gets or sets the Damping.
        /// </summary>
        /// <value>
        /// The Damping.
        /// </value>
        double? Damping { get; set; }

        /// <summary>
        /// Gets or sets the module of elasticity.
        /// </summary>
        /// <value>
        /// The module of elasticity.
        /// </value>
        double? EModule { get; set; }

        /// <summary>
        /// Gets or sets the friction torque.
        /// </summary>
        /// <value>
        /// The friction torque.
        /// </value>
        double? FrictionTorque { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        int Id { get; set; }

        /// <summary>
        /// Gets or sets the maximum eccentricity.
        /// </summary>
        /// <value>
        /// The maximum eccentricity.
        /// </value>
        double? MaximumEccentricity { get; set; }

        /// <summary>
        /// Gets or sets the maximum nominal length.
        /// </summary>
        /// <value>
        /// The maximum nominal length.
        /// </value>
        double? MaximumNominalLength { get; set; }

        /// <summary>
        /// Gets or sets the maximum speed.
        /// </summary>
        /// <value>
        /// The maximum speed.
        /// </value>
        double? MaximumRotarySpeed { get; set; }

        /// <summary>
        /// Gets or sets the maximum tension.
        /// </summary>
        /// <value>
        /// The maximum tension.
        /// </value>
        double? MaximumTension { get; set; }

        /// <summary>
        /// Gets or sets the minimum nominal length.
        /// </summary>
        /// <value>
        /// The minimum nominal length.
        /// </value>
        double? MinimumNominalLength { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia.
        /// </summary>
        /// <value>
        /// The moment of inertia.
        /// </value>
        double MomentOfInertia { get; set; }

        /// <summary>
        /// Gets or sets the moment of inertia pole.
        /// </summary>
        /// <value>
        /// The moment of inertia pole.
        /// </value>
        double? MomentOfInertiaPole { get; set; }

        /// <summary>
        /// Gets or sets the name of the clutces.
        /// </summary>
        /// <value>
        /// The name of the clutces.
        /// </value>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the outer diameter.
        /// </summary>
        /// <value>
        /// The outer diameter.
        /// </value>
        double? OuterDiameter { get; set; }

        /// <summary>
        ///  Gets or sets a value indicating whether [parallel mount].
        /// </summary>
        bool ParallelMount { get; set; }

        /// <summary>
        /// Gets or sets the permissible torque.
        /// </summary>
        /// <value>
        /// The permissible torque.
        /// </value>
        double? PermissibleTorque { get; set; }

        /// <summary>
        /// Gets or sets the sales status.
        /// </summary>
        /// <value>
        /// The sales status.
        /// </value>
        int? SalesStatus { get; set; }

        /// <summary>
        /// Gets or sets the second moment of area.
        /// </summary>
        /// <value>
        /// The second moment of area.
        /// </value>
        double? SecondMomentOfArea { get; set; }

        /// <summary>
        /// Gets or sets the shaft mass.
        /// </summary>
        /// <value>
        /// The shaft mass.
        /// </value>
        double? ShaftMass { get; set; }

        /// <summary>
        /// Gets or sets the torsional stiffness.
        /// </summary>
        /// <value>
        /// The torsional stiffness.
        /// </value>
        double TorsionalStiffness { get; set; }

        /// <summary>
        /// Gets or sets the torsional stiffness pole.
        /// </summary>
        /// <value>
        /// The torsional stiffness pole.
        /// </value>
        double? TorsionalStiffnessPole { get; set; }

        /// <summary>
        /// Gets or sets the alpha maximum.
        /// </summary>
        double? AlphaMax { get; set; }

        bool Equals(object obj);
    }
}
