using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Super class for all input panels in this plug-in.
	/// </summary>
	public class CmxrMainPage : DrivesMainPage
	{
		/// <summary>
		/// Provides access to global variables for typed access
		/// </summary>
		protected ICMXRC2VarsT Params
		{
			// Cast is unchecked; GlobalVariables must be an ICMXRC2VarsT or this throws
			// InvalidCastException.
			get { return (ICMXRC2VarsT)ServiceProvider.GlobalVariables; }
		}

		/// <summary>
		/// Provides access to the translation table for typed access
		/// </summary>
		protected CMXRC2TranslationTable Translations
		{
			// Same rule: the translation table must be a CMXRC2TranslationTable or the cast
			// throws.
			get { return (CMXRC2TranslationTable)ServiceProvider.TransTable; }
		}
	}
}
