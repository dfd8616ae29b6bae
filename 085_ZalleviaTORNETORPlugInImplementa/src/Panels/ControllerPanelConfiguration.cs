using System.Drawing;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
	/// <summary>
	/// The configuration for the ControllerPanel class.
	/// </summary>
	public class ControllerPanelConfiguration : DrivesMainPageConfiguration {
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the ControllerPanelConfiguration class.
		/// </summary>
		/// <param name="controllerPicture">The picture of the controller.</param>
		public ControllerPanelConfiguration(Image controllerPicture)
			: base() {
			// The picture is stored as given: it is not copied and a null image is accepted, so
			// the caller keeps ownership and must not dispose it while the page uses it.
			ControllerPicture = controllerPicture;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the controller picture.
		/// </summary>
		public Image ControllerPicture { get; }

		#endregion
	}
}
