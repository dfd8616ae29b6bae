using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Interface;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    /// <summary>
    /// Base for the CMXR dialogs, giving them the parameter set and the translation table.
    /// </summary>
    public class CmxrBaseDialog : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.BaseDialog
    {
        /// <summary>
		/// Parameter and Variables provider.
		/// </summary>
        protected ICMXRC2VarsT Params { get; private set; }

		/// <summary>
		/// Initialize plugin service provider
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();
			// Params is valid only between InitSP and CleanupSP; it is cleared again before the
			// base cleanup runs.
			this.Params = Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.VariableAccess.GetVariables(this.ServiceProvider);
		}

		/// <summary>
		/// Clean up plugin service provider
		/// </summary>
		protected override void CleanupSP()
		{
			this.Params = null;
			base.CleanupSP();
		}

        #region Helper Properties

        /// <summary>
        /// Returns a reference to the Translation Table
        /// </summary>
        protected Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2TranslationTable Translations
        {
            get
            {
                // The cast assumes the service provider's translation table is the CMXR table; any
                // other table type throws.
                return (Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2TranslationTable)this.ServiceProvider.TransTable;
            }
        }

        #endregion
    }
    
}
