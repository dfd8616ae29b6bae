namespace Zallevia.LicenseLibrary.LicenseMatching
{
    /// <summary>
    /// Defines a device that is compatible to a software license.
    /// </summary>
    public class CompatibleDevice
    {
        /// <summary>
        /// Id (=Sales code) of the device
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Type description of a device
        /// </summary>
        public string TypeDescription { get; set; }

        /// <summary>
        /// Material type
        /// </summary>
        public string MaterialType { get; set; }
    }
}
