namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Defines constants that indicate the type of Codesys device.
    /// </summary>
    public static class CodesysDeviceTypes
    {
        /// <summary>
        /// Defines constants that indicate for given device type if it can be used as AP master or AP slave.
        /// </summary>
        public static class ApBus
        {
            /// <summary>
            /// This is an AP Master device type.
            /// </summary>
            public const int ApMaster = 0x8341;

            /// <summary>
            /// This is an AP Slave device type.
            /// </summary>
            public const int ApSlave = 0x8342;
        }

        /// <summary>
        /// Defines constants that indicate for given device type if it can be used as EtherCAT master or EtherCAT slave.
        /// </summary>
        public static class EtherCat
        {
            /// <summary>
            /// This is an EtherCAT Master device type.
            /// </summary>
            public const int EtherCatMaster = 0x40;

            /// <summary>
            /// This is an EtherCAT Slave device type.
            /// </summary>
            public const int EtherCatSlave = 0x41;

            /// <summary>
            /// This is an EtherCAT Module device type.
            /// </summary>
            public const int EtherCatModule = 0x44;
        }
    }
}
