/*
 * Base for this drive family's firmware wizard pages, giving them typed access to the provider's
 * translation table and global variables. Both properties cast on every access and throw
 * InvalidCastException if the provider's objects are of other types.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.PlugObjects;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs.Wizard.FirmwareDownload
{
	public class CmmpAsFirmwareDownloadWizardPage : FirmwareDownloadWizardPage
	{
        protected CMMPASTranslationTable Translations
        {
            get
            {
                return (CMMPASTranslationTable)this.ServiceProvider.TransTable;
            }
        }

		protected ICMMPASVarsT Params
		{
			get
			{
				return (ICMMPASVarsT)this.ServiceProvider.GlobalVariables; 
			}
		}
	}
}
