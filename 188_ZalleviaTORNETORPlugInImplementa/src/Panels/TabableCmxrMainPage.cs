using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Super class for all tabbed input panels in this plug-in.
	/// </summary>
	public class TabableCmxrMainPage : TabableDrivesMainPage
	{
		/// <summary>
		/// Set only between InitSP and CleanupSP; null outside that window, so derived pages must
		/// not read it earlier or later.
		/// </summary>
		protected ICMXRC2VarsT Params { get; private set; }

		protected override void InitSP()
		{
			base.InitSP();
			// Base init runs first so ServiceProvider is ready before the variables are fetched.
			this.Params = VariableAccess.GetVariables(this.ServiceProvider);
		}

		protected override void CleanupSP()
		{
			// Cleared before the base cleanup, mirroring the order in InitSP.
			Params = null;
			base.CleanupSP();
		}

		/// <summary>
		/// Provides access to the translation table for typed access
		/// </summary>
		protected CMXRC2TranslationTable Translations
		{
			get { return (CMXRC2TranslationTable)ServiceProvider.TransTable; }
		}

	}
}
