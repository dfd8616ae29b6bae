/*
 * Inherits all behaviour of the CMMT_AS_MP compatibility manager unchanged and adds no members.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.EMCT.Managers
{
    internal class CompatibilityManager : CMMT_AS_MP.Managers.CompatibilityManager
    {
        public CompatibilityManager()
        {
            
        }
    }
}
