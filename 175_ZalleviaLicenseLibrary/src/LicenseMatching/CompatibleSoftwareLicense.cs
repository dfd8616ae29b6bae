namespace Zallevia.LicenseLibrary.LicenseMatching
{
    /// <summary>
    /// CompatibleSoftwareLicense
    /// </summary>
    public class CompatibleSoftwareLicense
    {
        /// <summary>
        /// ID of this software license.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Type description of this software license.
        ///  </summary>
        public string TypeDescription { get; set; }

        /// <summary>
        /// Software license type
        /// </summary>
        public string MaterialType { get; set; }
    }
}
