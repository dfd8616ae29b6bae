namespace Zallevia.CECC.IOLink.Device
{
    /// <summary>
    /// ProcessData
    /// </summary>
    public enum ProcessData
    {
        /// <summary>
        /// 2Byte
        /// </summary>
        Byte2,

        /// <summary>
        /// 4Byte
        /// </summary>
        Byte4,

        /// <summary>
        /// 8Byte
        /// </summary>
        Byte8,

        /// <summary>
        /// 16Byte
        /// </summary>
        Byte16,

        /// <summary>
        /// 32Byte
        /// </summary>
        Byte32
    }
}
