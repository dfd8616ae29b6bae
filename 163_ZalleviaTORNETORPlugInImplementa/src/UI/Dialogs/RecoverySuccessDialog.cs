using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// This dialog shows a to the user that the data could be restored successfuly, and asks if the user wants to upload the data or cancel.
    /// </summary>
    public partial class RecoverySuccessDialog : CmmoBaseDialog
    {
        #region Constructors

        public RecoverySuccessDialog()
        {
            // Cancel is the default, so closing the window any way other than the upload button
            // reports Cancel to the caller.
            this.Result = RecoverySuccessDialogResult.Cancel;

            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        public RecoverySuccessDialogResult Result { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Method to set all string that are displayed to a specific language.
        /// Called after localization.
        /// </summary>
        protected override void SetupTranslations()
        {
            this.Text = Translations.DialogRestoreDeviceDataSuccessTitle.TranslatedMsg;
            this.labelInformation.TranslationKey = Translations.DialogRestoreDeviceDataSuccessMessage.ID;
            this.buttonUpload.TranslationKey = Translations.DialogRestoreDeviceDataUpload.ID;
            this.buttonCancel.TranslationKey = Translations.DialogRestoreDeviceDataCancel.ID;
        }

        /// <summary>
        /// Method to set up the help system.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "RecoverySuccess";

            this.buttonUpload.HelpInfo.Bookmark = "Upload";
            this.buttonCancel.HelpInfo.Bookmark = "Cancel";
        }

        /// <summary>
        /// Shows the dialog modally and returns the user's choice. The provider is assigned before
        /// ShowDialog so it is in place while the form is shown, and the form is disposed once
        /// Result has been read.
        /// </summary>
        public static RecoverySuccessDialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider)
        {
            using (RecoverySuccessDialog rsd = new RecoverySuccessDialog())
            {
                rsd.ServiceProvider = provider;
                rsd.ShowDialog(owner);
                return rsd.Result;
            }
        }

        /// <summary>
        /// buttonCancel Click handler.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Result = RecoverySuccessDialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// buttonUpload Click handler.
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            // Result is set before Close so the caller can read it after ShowDialog returns.
            this.Result = RecoverySuccessDialogResult.Upload;
            this.Close();
        }

        #endregion Methods
    }
}
