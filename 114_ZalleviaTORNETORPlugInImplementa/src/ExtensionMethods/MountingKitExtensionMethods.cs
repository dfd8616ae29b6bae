/*
 * Adapts a database MountingKit to the closed-loop IMountingKit contract by converting its clutch
 * with the clutch adapter and fixing the reduction at 1.0.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods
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
                // A kit whose Clutch is null makes the clutch adapter throw
                // NullReferenceException.
                Clutch = mountingKit.Clutch.Convert();
                Reduction = 1.0;
            }

            public IClutch Clutch { get; }
            public double Reduction { get; }
        }
    }
}
