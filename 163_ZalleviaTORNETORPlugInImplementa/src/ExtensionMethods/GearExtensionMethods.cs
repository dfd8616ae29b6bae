using Gear = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Gear;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ExtensionMethods
{
    using System.Numerics;
    using Zallevia.ClosedLoopSimulation.Contracts;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

    /// <summary>
    /// Adapts catalogue gear data to IGear.
    /// </summary>
    internal static class GearExtensionMethods
    {
        public static IGear Convert(this Gear gear)
        {
            return new ClosedLoopGear(gear);
        }

        internal class ClosedLoopGear : IGear
        {
            /// <summary>
            /// Only the connection count, stiffness and motor-side inertia are copied. Numerator
            /// and Denominator therefore stay at BigInteger zero, and Ratio stays at 0.0, for every
            /// converted gear.
            /// </summary>
            public ClosedLoopGear(Gear gear)
            {
                MechanicalConnections = gear.MechanicalConnections;
                TorsionalStiffness = gear.TorsionalStiffness;
                MomentOfInertiaMotor = gear.MomentOfInertiaMotor;
            }

            public int? MechanicalConnections { get; }
            public double? TorsionalStiffness { get; }
            public BigInteger Numerator { get; }
            public BigInteger Denominator { get; }
            public double? MomentOfInertiaMotor { get; }
            public double Ratio { get; }
        }
    }
}
