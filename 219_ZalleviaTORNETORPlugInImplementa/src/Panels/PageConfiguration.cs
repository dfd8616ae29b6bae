using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
    /// <summary>
    /// Base class for all configurations.
    /// </summary>
    public class PageConfiguration : DrivesMainPageConfiguration
    {
        /// <summary>
        /// The repository factory.
        /// </summary>
        private RepositoryFactory repositoryFactory;

        /// <summary>
        /// Initializes a new instance of the PageConfiguration class.
        /// </summary>
        /// <param name="repositoryFactory">The repository factory.</param>
        public PageConfiguration(RepositoryFactory repositoryFactory)
        {
            // Stored as given, with no null check; a null factory only fails later when a page
            // asks for a repository.
            RepositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// Gets the repository factory.
        /// </summary>
        public RepositoryFactory RepositoryFactory
        {
            // Every page built from this configuration reads the same factory instance.
            get { return repositoryFactory; }
            private set { repositoryFactory = value; }
        }
    }
}
