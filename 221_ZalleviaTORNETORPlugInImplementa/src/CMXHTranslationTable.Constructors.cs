/*
 * Builds the translation table from a language list, either four default codes or the caller's
 * array, which the base receives before Init runs.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        public CMXHTranslationTable()
            : base(new string[] { "EN", "DE", "ZH", "JA" })
        {
            Init();
        }

        /// <summary>
        /// Does no check of its own on the array before handing it to the base.
        /// </summary>
        public CMXHTranslationTable(string[] languages)
            : base(languages)
        {
            Init();
        }
    }
}
