/*
 * Wraps a domain Clutch in a ClosedLoopClutch that implements the simulation IClutch contract.
 * Unlike the other converters, it accepts a null clutch and fills in fixed default values instead.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods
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
                // With no clutch, inertia 0.1, torsional stiffness 7500 and damping 0 are used and
                // both pole values stay null, so callers get an IClutch with the first two values
                // set either way.
                if (clutch == null)
                {
                    MomentOfInertia = 0.1;
                    TorsionalStiffness = 7500;
                    MomentOfInertiaPole = null;
                    TorsionalStiffnessPole = null;
                    Damping = 0;
                }
                else
                {
                    MomentOfInertia = clutch.MomentOfInertia;
                    TorsionalStiffness = clutch.TorsionalStiffness;
                    MomentOfInertiaPole = clutch.MomentOfInertiaPole;
                    TorsionalStiffnessPole = clutch.TorsionalStiffnessPole;
                    Damping = clutch.Damping;
                }
            }

            /// <summary>
            /// These two are non-nullable, so every instance carries a value for them.
            /// </summary>
            public double MomentOfInertia { get; }
            public double TorsionalStiffness { get; }

            public double? MomentOfInertiaPole { get; }

            public double? TorsionalStiffnessPole { get; }

            public double? Damping { get; }
        }
    }
}
