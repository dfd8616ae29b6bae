using System.Drawing;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    /// <summary>
    /// Configuration for CmmxBaseConfigurationPanel
    /// </summary>
    public class ConfigurationPanelConfiguration : AxisPageConfiguration
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationPanelConfiguration"/> class.
        /// </summary>
        /// <param name="repositoryFactory">The repository factory for database access.</param>
        /// <param name="controllerPicture">controller picture.</param>
        /// <param name="logic">The CMMX logic.</param>
        /// <param name="loadVoltageSupported">Is Loadvoltage supported by CPX terminal.</param>
        public ConfigurationPanelConfiguration(RepositoryFactory repositoryFactory, Image controllerPicture, CmmxBaseLogic logic, bool loadVoltageSupported)
            : base(repositoryFactory)
        {
            // Holds the arguments unchanged for the settings page. Nothing here checks them, so a
            // null picture or logic reaches the page as null.
            ControllerPicture = controllerPicture;
            Logic = logic;
            // Tells the page whether the CPX terminal supports load voltage. It is fixed when the
            // object is built and cannot change later.
            LoadVoltageSupported = loadVoltageSupported;
        }

        /// <summary>
        /// Gets the controller picture.
        /// </summary>
        public Image ControllerPicture { get; }

        public bool LoadVoltageSupported { get; }

        public CmmxBaseLogic Logic { get; }

	}
}
