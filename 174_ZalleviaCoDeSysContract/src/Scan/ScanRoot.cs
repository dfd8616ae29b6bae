/*
 * Immutable pair of an int device type and an unsigned module instance, used as the root of a
 * scan.
 */
namespace Zallevia.CoDeSys.Contract.Scan
{
    public struct ScanRoot
    {
        public ScanRoot(int deviceType, uint moduleInstance)
        {
            DeviceType = deviceType;
            ModuleInstance = moduleInstance;
        }

        public int DeviceType { get; }

        public uint ModuleInstance { get; }
    }
}
