namespace Zallevia.Scan.Protocol.Talteto.Multicast
{
    // Defines the enum for the hardware type IDs.
    public enum HardwareTypeIds
    {
        /// <summary>
        /// Explicit values start at 1; an ID of 0 matches no member.
        /// </summary>
        CECX_X_M1 = 1,

        CECX_X_C1 = 2,

        CMXR_C2 = 3,
    }
}
