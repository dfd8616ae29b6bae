namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// Compatibility criteria dictionary item class.
    /// </summary>
    public class CompatibilityCriteria
    {
        #region Fields

        /// <summary>
        /// The key is a translation ID that CMAXFirmwareHeader.CheckCompatibility accepts as its
        /// criteria argument. The variable holds the full name of the matching device parameter.
        /// </summary>
        private readonly string m_versionTranslationKey;
        private readonly string m_versionVariable;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompatibilityCriteria"/> class.
        /// </summary>
        /// <param name="versionTranslationKey">versionTranslationKey</param>
        /// <param name="versionVariable">versionVariable</param>
        public CompatibilityCriteria(string versionTranslationKey, string versionVariable)
        {
            this.m_versionTranslationKey = versionTranslationKey;
            this.m_versionVariable = versionVariable;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the version translation.
        /// </summary>
        public string VersionTranslationKey
        {
            get
            {
                return this.m_versionTranslationKey;
            }
        }

        /// <summary>
        /// Gets the version variable.
        /// </summary>
        public string VersionVariable
        {
            get
            {
                return this.m_versionVariable;
            }
        }

        #endregion
    }
}
