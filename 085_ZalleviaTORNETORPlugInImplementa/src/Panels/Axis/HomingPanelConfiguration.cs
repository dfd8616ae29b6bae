/*
 * Carries homing panel settings: the repository factory handed to the axis page base, and a flag
 * fixed at construction that tells whether encoder settings can be saved.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Axis
{
    /// <summary>
    /// Configuration of home panel
    /// </summary>
    public class HomingPanelConfiguration : AxisPageConfiguration
    {
        public HomingPanelConfiguration(RepositoryFactory repositoryFactory, bool saveEncoderSettingsSupported)
            : base(repositoryFactory)
        {
            SaveEncoderSettingsSupported = saveEncoderSettingsSupported;
        }

        public bool SaveEncoderSettingsSupported { get; }
    }
}
