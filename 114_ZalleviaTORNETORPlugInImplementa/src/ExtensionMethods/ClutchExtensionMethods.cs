/*
 * Adapts a database Clutch record to the closed-loop IClutch contract by copying its five values
 * into a ClosedLoopClutch when Convert is called.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
{
    internal static class ClutchExtensionMethods
    {
        /// <summary>
        /// A null clutch throws NullReferenceException at the first read in the constructor.
        /// </summary>
        public static IClutch Convert(this Clutch clutch)
        {
            return new ClosedLoopClutch(clutch);
        }

        internal class ClosedLoopClutch : IClutch
        {
            public ClosedLoopClutch(Clutch clutch)
            {
                // MomentOfInertia and TorsionalStiffness are non-nullable here, while the pole
                // values and Damping may stay null.
                MomentOfInertia = clutch.MomentOfInertia;
                TorsionalStiffness = clutch.TorsionalStiffness;
                MomentOfInertiaPole = clutch.MomentOfInertiaPole;
                TorsionalStiffnessPole = clutch.TorsionalStiffnessPole;
                Damping = clutch.Damping;
            }

            public double MomentOfInertia { get; }
            public double TorsionalStiffness { get; }
            public double? MomentOfInertiaPole { get; }
            public double? TorsionalStiffnessPole { get; }
            public double? Damping { get; }
        }
    }
}
