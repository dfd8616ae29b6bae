/*
 * Builds a translation table for a list of language codes, defaulting to English, German, Chinese
 * and Japanese; both constructors then call Init.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
	public partial class CMMOBaseTranslationTable : Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable
	{
		/// <summary>
		/// constructor
		/// </summary>
		public CMMOBaseTranslationTable()
			: base(new string[] {"EN", "DE", "ZH", "JA"})
		{
			Init();
		}

		/// <summary>
		/// constructor
		/// </summary>
		public CMMOBaseTranslationTable(string[] languages)
			: base(languages)
		{
			// Runs the same Init as the default constructor, on the caller's language list.
			Init();
		}
	}
}
