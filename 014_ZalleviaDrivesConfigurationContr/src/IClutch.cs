/*
 * Contract for clutch data, exposed as a device; most mechanical values are nullable so a clutch
 * can leave them unset.
 */
namespace Zallevia.Drives.Configuration.Contract
{
    public interface IClutch : IDevice
    {
        int? CacosId { get; set; }

        ClutchType ClutchType { get; set; }

        double? Damping { get; set; }

        double? EModule { get; set; }

        double? FrictionTorque { get; set; }

        int Id { get; set; }

        double? MaximumEccentricity { get; set; }

        double? MaximumNominalLength { get; set; }

        double? MaximumRotarySpeed { get; set; }

        double? MaximumTension { get; set; }

        double? MinimumNominalLength { get; set; }

        /// <summary>
        /// Moment of inertia and torsional stiffness are plain doubles, unlike their nullable pole
        /// variants, so they always carry a value and cannot signal missing data with null.
        /// </summary>
        double MomentOfInertia { get; set; }

        double? MomentOfInertiaPole { get; set; }

        string Name { get; set; }

        double? OuterDiameter { get; set; }

        bool ParallelMount { get; set; }

        double? PermissibleTorque { get; set; }

        int? SalesStatus { get; set; }

        double? SecondMomentOfArea { get; set; }

        double? ShaftMass { get; set; }

        double TorsionalStiffness { get; set; }

        double? TorsionalStiffnessPole { get; set; }

        /// <summary>
        /// Declaring Equals makes equality part of the clutch contract; any class already meets it
        /// through object.Equals unless it overrides it.
        /// </summary>
        bool Equals(object obj);
    }
}
