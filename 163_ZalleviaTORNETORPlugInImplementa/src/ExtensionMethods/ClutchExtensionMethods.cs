/*
 * Wraps a database clutch record as the closed-loop simulation's IClutch by copying its five
 * values into read-only properties in the constructor; Convert is the entry point, and a null
 * clutch throws NullReferenceException there.
 */
using Clutch = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Clutch;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ExtensionMethods
{
    using Zallevia.ClosedLoopSimulation.Contracts;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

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
            /// Inertia and stiffness are non-nullable here, while the pole values and damping may
            /// stay null.
            /// </summary>
            public double MomentOfInertia { get; }
            public double TorsionalStiffness { get; }
            public double? MomentOfInertiaPole { get; }
            public double? TorsionalStiffnessPole { get; }
            public double? Damping { get; }
        }
    }
}
