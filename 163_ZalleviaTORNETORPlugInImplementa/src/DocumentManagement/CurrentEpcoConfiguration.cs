using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Current Configuration of the Epco
    /// </summary>
    public class CurrentEpcoConfiguration
    {
        /// <summary>
        /// Gets or sets the configuration of the Epco
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Gets or sets the mass of the Epco
        /// </summary>
        public double Mass { get; set; }
    }
}
