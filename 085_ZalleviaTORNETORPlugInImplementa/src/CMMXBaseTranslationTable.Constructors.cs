using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    #region public class CMMXBaseTranslationTable : DrivesTranslationTable
    /// <summary>
    /// Implements the resources - this class overrides the default resources adding the plug in specific ones
    /// </summary>
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        #region public constructor
        /// <summary>
        /// constructor initializes with the default languages EN, DE, ZH and JA
        /// </summary>
        public CMMXBaseTranslationTable()
            : base(new string[] { "EN", "DE", "ZH", "JA" })
        {
            // Runs after the base constructor has set up the EN, DE, ZH and JA languages, so the
            // plug-in texts added here are laid on top of the shared drive texts for those
            // languages.
            Init();
        }
        /// <summary>
        /// constructor which takes the languages as a parameter
        /// </summary>
        /// <param name="languages">language codes</param>
        public CMMXBaseTranslationTable(string[] languages)
            : base(languages)
        {
            // Runs only after the base has taken the given language codes, so the plug-in texts
            // are added for exactly that set.
            Init();
        }
        #endregion
    }
    #endregion
}
