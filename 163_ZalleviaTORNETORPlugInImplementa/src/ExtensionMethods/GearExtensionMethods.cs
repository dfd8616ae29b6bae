/*
 * Adapts a database gear record to the simulation's IGear, copying its values into read-only
 * properties once at conversion through Convert.
 */
using Gear = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Gear;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ExtensionMethods
{
    using System.Numerics;
    using Zallevia.ClosedLoopSimulation.Contracts;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

    internal static class GearExtensionMethods
    {
        /// <summary>
        /// A null gear throws NullReferenceException in the constructor.
        /// </summary>
        public static IGear Convert(this Gear gear)
        {
            return new ClosedLoopGear(gear);
        }

        internal class ClosedLoopGear : IGear
        {
            /// <summary>
            /// Copies the connection count, stiffness, motor-side inertia and the gear factor
            /// (numerator, denominator and their ratio).
            /// </summary>
            public ClosedLoopGear(Gear gear)
            {
                MechanicalConnections = gear.MechanicalConnections;
                TorsionalStiffness = gear.TorsionalStiffness;
                MomentOfInertiaMotor = gear.MomentOfInertiaMotor;
                Numerator = gear.Factor.Numerator;
                Denominator = gear.Factor.Denominator;
                Ratio = gear.Factor.ToDouble();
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
