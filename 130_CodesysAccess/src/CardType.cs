namespace CodesysAccess
{
    /// <summary>
    /// CC-Link IE Field optional card type enumeration
    /// </summary>
    public enum CardType
    {
        /// <summary>
        /// EtherNet/IP, 4, Ethernet
        /// </summary>
        A_4E_V,

        /// <summary>
        /// EtherNet/IP, 4, Ethernet, 4, Astex
        /// </summary>
        A_4E4A_V,

        /// <summary>
        /// EtherCAT, 4, Ethernet, 4, Astex
        /// </summary>
        A_4E4A_A,

        /// <summary>
        /// EtherCAT, 4, Astex
        /// </summary>
        A_4A_V,

        /// <summary>
        /// EtherCAT, 16, Ethernet
        /// </summary>
        D_16E,

        /// <summary>
        /// Profinet, 8, Ethernet, 8, Astex
        /// </summary>
        D_8E8A_NP_2,

        /// <summary>
        /// Profinet, 6, Ethernet, 8, Astex
        /// </summary>
        D_6E8A_PN_2,

        /// <summary>
        /// EtherNet/IP, 14, Astex
        /// </summary>
        D_14A_2,

        /// <summary>
        /// DeviceNet, 2, Guardsignals
        /// </summary>
        C_2G2,

        /// <summary>
        /// Sercos, 2, Synchrolink
        /// </summary>
        S_2S1,

        /// <summary>
        /// DeviceNet, 2, Guardsignals
        /// </summary>
        C_2G1,

        /// <summary>
        /// EtherNet/IP, 4, Ethernet
        /// </summary>
        E_4E_T_P1,

        /// <summary>
        /// EtherNet/IP, 6, Ethernet
        /// </summary>
        E_6E_T_P2,

        /// <summary>
        /// PROFIBUS-DP, 12
        /// </summary>
        F_PB_S_V1_12,

        /// <summary>
        /// PROFIBUS-DP, 32
        /// </summary>
        F_PB_S_V1_32,

        /// <summary>
        /// PROFIBUS-DP, 64
        /// </summary>
        F_PB_S_V1_64,

        /// <summary>
        /// Members have no explicit values, so they count up from 0 in declaration order and this
        /// one is 16. Adding or reordering members shifts the number of every later member, which
        /// changes any card type kept as an integer. New members belong after this one.
        /// </summary>
        F_PB_V1
    }
}
