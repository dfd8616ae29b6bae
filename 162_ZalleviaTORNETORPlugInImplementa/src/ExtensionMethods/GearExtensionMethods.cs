using System.Numerics;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    internal static class GearExtensionMethods
    {
        /// <summary>
        /// Wraps a database Gear for the simulation; gear must not be null.
        /// </summary>
        public static IGear Convert(this Gear gear)
        {
            return new ClosedLoopGear(gear);
        }

        internal class ClosedLoopGear : IGear
        {
            /// <summary>
            /// Only the connection count, the torsional stiffness and the motor inertia are taken
            /// from gear.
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
