using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	/// <summary>
	/// Implements <see cref="IPageValidator"/> to check for validity of main and output pages.
	/// Cancels validation, if page is <see cref="IAxisPage"/>.
	/// </summary>
	public class AxisPageValidator : IPageValidator
	{
		/// <summary>
		/// Checks the main page validity. Returns true, if the page is a <see cref="IAxisPage"/>.
		/// </summary>
		/// <param name="mainPage">The current main page.</param>
		/// <returns>True, if the page is valid or is handled elsewhere.</returns>
		public bool IsMainPageValid(DrivesMainPage mainPage)
		{
			// A null page has nothing to check and counts as valid, so navigation is never blocked
			// by a missing page.
			if (mainPage != null)
			{
				var iPage = mainPage as IAxisPage;
				// Axis pages are reported valid here and left to their own validation, so the
				// standard IsValid check never runs for them.
				if (iPage != null) return true; // is IAxisPage -> do not use this standard validation
				return mainPage.IsValid();
			}
			return true;
		}

		/// <summary>
		/// Checks the output page validity. Always returns true.
		/// </summary>
		/// <param name="outputPage">The current output page.</param>
		/// <returns>Always true.</returns>
		public bool IsOutputPageValid(DrivesOutputTabPage outputPage)
		{
			// Output pages never block navigation; any check on them would have to be added here.
			return true;
		}
	}
}
