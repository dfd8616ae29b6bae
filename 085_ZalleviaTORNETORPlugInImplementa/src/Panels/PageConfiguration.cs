using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
	/// <summary>
	/// The configuration for pages that access the repository.
	/// </summary>
	public class PageConfiguration : DrivesMainPageConfiguration {
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the PageConfiguration class.
		/// </summary>
		/// <param name="repositoryFactory">The repository factory object.</param>
		public PageConfiguration(RepositoryFactory repositoryFactory) {
			// The factory is stored without a null check, so a missing factory only surfaces when
			// a page first asks for a repository.
			RepositoryFactory = repositoryFactory;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the RepositoryFactory.
		/// </summary>
		public RepositoryFactory RepositoryFactory { get; }

		#endregion
	}
}
