/*
 * Converts a database MountingKit into the simulation's IMountingKit, converting its clutch
 * through the clutch converter and fixing the reduction at 1.0.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods
{
    internal static class MountingKitExtensionMethods
    {
        public static IMountingKit Convert(this MountingKit mountingKit)
        {
            return new ClosedLoopMountingKit(mountingKit);
        }

        internal class ClosedLoopMountingKit : IMountingKit
        {
            public ClosedLoopMountingKit(MountingKit mountingKit)
            {
                Clutch = mountingKit.Clutch.Convert();
                // Constant, whatever the source kit holds; nothing from mountingKit feeds it.
                Reduction = 1.0;
            }

            public IClutch Clutch { get; }

            public double Reduction { get; }
        }
    }
}
