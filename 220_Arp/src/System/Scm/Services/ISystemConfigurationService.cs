using Arp.Base.Rsc.Commons;
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Scm.Services
{
    /// <summary>
    /// Feature Id is the key used in FeatureChangeSet, so both fields share the same 64 character
    /// limit.
    /// </summary>
    [WbmAttribute]
    public struct Feature
    {
        [MaxStringSize(64)]
        public string Id;

        [MaxStringSize(128)]
        public string Name;

        [MaxStringSize(512)]
        public string Description;

        public bool DefaultValue;

        public bool IsEnabled;
    }

    /// <summary>
    /// Lists of ids to enable and to disable; each id is limited to 64 characters.
    /// </summary>
    [WbmAttribute]
    public struct FeatureChangeSet
    {
        [MaxStringSize(64)]
        public string[] enableFeatureIds;

        [MaxStringSize(64)]
        public string[] disableFeatureIds;
    }

    /// <summary>
    /// Marked Secure, so calls go through the secured channel; feature changes may reboot the
    /// device.
    /// </summary>
    [RscService("Arp")]
    [Secure]
    [WbmAttribute]
    public interface ISystemConfigurationService
    {
        /// <summary>
        /// Returns the available features.
        /// </summary>
        /// <param name="group">The name of the group from which we send it.</param>
        /// <returns>All available features.</returns>
        [RscMethod(1)]
        Feature[] GetFeatures([MaxStringSize(64)] string group);

        /// <summary>
        /// Allows to change features.
        /// </summary>
        /// <param name="changeSet">The changeSet to be applied.</param>
        /// <param name="reboot">If the device shall be rebooted in order for the changes to be applied.</param>
        /// <returns>False if the service is not able to store the new configuration.</returns>
        [RscMethod(2)]
        bool Reconfigure(FeatureChangeSet changeSet, [MaxStringSize(64)] string group, bool reboot);

        /// <summary>
        /// Allows to set the current project directory, where to look for the _install folder (Factory App)
        /// This function is called when the Factory App enters the DIAG_MODE.
        /// </summary>
        [RscMethod(3)]
        bool SetCurrentProjectDirectory([MaxStringSize(512)] string currentProjectDirectory);

        /// <summary>
        /// Performs a factory reset of all JSON files.
        /// </summary>
        [RscMethod(4)]
        void RestoreFactoryDefaults();
    }
}
