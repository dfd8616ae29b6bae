/*
 * Plain data holder for a shaft clutch: inertia and stiffness, optional pole, friction, limit and
 * geometry values, and a ClutchType. MountingKit reads ParallelMount through its Clutch property
 * to report parallel mounting.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class Clutch : IClutch
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public double MomentOfInertia { get; set; }
        public double TorsionalStiffness { get; set; }
        public int? CacosId { get; set; }
        public bool ParallelMount { get; set; }
        public double? MomentOfInertiaPole { get; set; }
        public double? TorsionalStiffnessPole { get; set; }
        public double? FrictionTorque { get; set; }
        public double? PermissibleTorque { get; set; }
        public double? MaximumRotarySpeed { get; set; }
        public double? EModule { get; set; }
        public double? SecondMomentOfArea { get; set; }
        public double? ShaftMass { get; set; }
        public double? MaximumTension { get; set; }
        public double? OuterDiameter { get; set; }
        public double? MaximumEccentricity { get; set; }
        public int? SalesStatus { get; set; }
        /// <summary>
        /// The nominal length range is stored as given; nothing here checks that the minimum is at
        /// or below the maximum.
        /// </summary>
        public double? MinimumNominalLength { get; set; }
        public double? MaximumNominalLength { get; set; }
        public ClutchType ClutchType { get; set; }
        public double? Damping { get; set; }

        public string IdentCode { get; }
        public string PartNumber { get; }
    }
}
