namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers
{
    /// <summary>
    /// Provides different safety falt response bit informations 
    /// </summary>
    internal static class SF_SFR_Bits
    {
        /// <summary>
        /// Each field is a single-bit mask, so a fault response word can be tested with (value
        /// &amp; mask) != 0 and several masks can be combined with |.
        /// </summary>
        internal static uint STO = 1;    // bit 0)
        internal static uint SS1 = 1 << 1;  // bit 1)
        internal static uint SS2 = 1 << 2;  // bit 2)
        internal static uint SOS = 1 << 3;  // bit 3)
        internal static uint SLS = 1 << 4;  // bit 4)
        internal static uint SLT = 1 << 5;  // bit 5)
        internal static uint SLP = 1 << 6;  // bit 6)
        /// <summary>
        /// The BitN fields name bits that have no named response here. They are kept so that every
        /// bit of the 32-bit word has a mask.
        /// </summary>
        internal static uint Bit7 = 1 << 7; // bit 7)
        internal static uint Bit8 = 1 << 8; // bit 8)
        internal static uint Bit9 = 1 << 9; // bit 9)
        internal static uint Bit10 = 1 << 10; // bit 10)
        internal static uint Bit11 = 1 << 11; // bit 11)
        internal static uint SDlp = 1 << 12; // bit 12)
        internal static uint SDln = 1 << 13; // bit 13)
        internal static uint Bit14 = 1 << 14; // bit 14)
        internal static uint SSM = 1 << 15; // bit 15)
        internal static uint Bit16 = 1 << 16; // bit 16)
        internal static uint Bit17 = 1 << 17; // bit 17)
        internal static uint Bit18 = 1 << 18; // bit 18)
        internal static uint Bit19 = 1 << 19; // bit 19)
        internal static uint Bit20 = 1 << 20; // bit 20)
        internal static uint Bit21 = 1 << 21; // bit 21)
        internal static uint Bit22 = 1 << 22; // bit 22)
        internal static uint Bit23 = 1 << 23; // bit 23)
        internal static uint SBR = 1 << 24; // bit 24)
        internal static uint SBT = 1 << 25; // bit 25)
        internal static uint SBC = 1 << 26; // bit 26)
        internal static uint SSR = 1 << 27; // bit 27)
        internal static uint SLI = 1 << 28; // bit 28)
        /// <summary>
        /// From bit 29 on, the shift uses an unsigned 1U. Bit 31 in particular would not fit a
        /// signed int constant, so the uint form keeps the top masks in range.
        /// </summary>
        internal static uint SMS = 1U << 29; // bit 29)
        internal static uint Bit30 = 1U << 30; // bit 30)
        internal static uint Bit31 = 1U << 31; // bit 31)
    }
}
