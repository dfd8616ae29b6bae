/*
 * Groups integer device type constants by bus: the AP bus master and slave, and the EtherCAT
 * master, slave and module.
 */
namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public static class CodesysDeviceTypes
    {
        public static class ApBus
        {
            public const int ApMaster = 33601;
            public const int ApSlave = 33602;
        }

        public static class EtherCat
        {
            public const int EtherCatMaster = 64;
            public const int EtherCatSlave = 65;
            public const int EtherCatModule = 68;
        }
    }
}
