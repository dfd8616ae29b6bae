using System;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// This is the EXCM plugin's translation table
    /// </summary>
    public partial class EXCMTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// A standard constructor
        /// </summary>
        public EXCMTranslationTable()
            : base(new string[] { "EN", "DE" })
        {
            // Runs after the base constructor has stored the English and German language list, so
            // entries are filled in for those languages.
            Init();
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="languages">The languages</param>
        protected EXCMTranslationTable(String[] languages)
            : base(languages)
        {
            // Derived tables supply their own language list; entries are then filled in for those
            // languages instead of the defaults.
            Init();
        }
    }
}
