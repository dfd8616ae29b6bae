/*
 * Builds a drive translation table for a language list, defaulting to EN, DE, ZH and JA, and calls
 * Init once the base constructor has taken the languages.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        public CMAXTranslationTable() : base(new string[] { "EN", "DE", "ZH", "JA" })
        {
            Init();
        }

        /// <summary>
        /// The caller's language array goes to the base constructor unchanged.
        /// </summary>
        public CMAXTranslationTable(string[] languages)
          : base(languages)
        {
            Init();
        }
    }
}
