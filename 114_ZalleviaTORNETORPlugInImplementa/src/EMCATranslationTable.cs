/*
 * Creates a drives translation table for a list of language codes: each constructor hands the list
 * to the base class, then calls Init.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.Cmmo;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public partial class EMCATranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Defaults to English, German, Chinese and Japanese.
        /// </summary>
        public EMCATranslationTable()
            : base(new[] {"EN", "DE", "ZH", "JA"})
        {
            // Runs after the base constructor has received the language list.
            this.Init();
        }

        public EMCATranslationTable(string[] languages)
            : base(languages)
        {
            this.Init();
        }
    }
}
