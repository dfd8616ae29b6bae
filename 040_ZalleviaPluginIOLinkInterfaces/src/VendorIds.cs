namespace Zallevia.Plugin.IOLink.Interfaces
{
    /// <summary>
    /// Known IO-Link vendor identifiers.
    /// </summary>
    public static class VendorIds
    {
        /// <summary>
        /// The vendor id of the device maker.
        /// </summary>
        public const ushort Zallevia = 333;
    }
}
