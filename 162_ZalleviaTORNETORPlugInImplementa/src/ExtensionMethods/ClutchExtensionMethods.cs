/*
 * Converts a database Clutch into the simulation's IClutch by copying its five values into a
 * ClosedLoopClutch, a read-only snapshot that keeps no reference to the source.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    internal static class ClutchExtensionMethods
    {
        public static IClutch Convert(this Clutch clutch)
        {
            return new ClosedLoopClutch(clutch);
        }

        internal class ClosedLoopClutch : IClutch
        {
            public ClosedLoopClutch(Clutch clutch)
            {
                MomentOfInertia = clutch.MomentOfInertia;
                TorsionalStiffness = clutch.TorsionalStiffness;
                MomentOfInertiaPole = clutch.MomentOfInertiaPole;
                TorsionalStiffnessPole = clutch.TorsionalStiffnessPole;
                Damping = clutch.Damping;
            }

            /// <summary>
            /// MomentOfInertia and TorsionalStiffness are plain doubles and always hold a value;
            /// the pole values and damping may be null and are copied as they are.
            /// </summary>
            public double MomentOfInertia { get; }

            public double TorsionalStiffness { get; }

            public double? MomentOfInertiaPole { get; }

            public double? TorsionalStiffnessPole { get; }
            public double? Damping { get; }
        }
    }
}
