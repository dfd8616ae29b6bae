/*
 * Adapts a database Gear record to the closed-loop IGear contract. The gear factor is kept both as
 * an exact BigInteger numerator and denominator and as a double ratio.
 */
using System.Numerics;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
{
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
            /// Copies the connections, the torsional stiffness, the motor inertia and the gear
            /// factor from the gear record.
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
