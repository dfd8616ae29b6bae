using System;
using Zallevia.Common.Logging;
using EDT = Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using SWF = System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// Dialog asking whether the data shall be reset to the default values.
    /// </summary>
    public partial class DataResetDialog : CmmoBaseDialog
    {
        /// <summary>
        /// Initializes a new instance of the DataResetDialog class.
        /// </summary>
        public DataResetDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [reset record table].
        /// </summary>
        /// <value><c>true</c> if [reset record table]; otherwise, <c>false</c>.</value>
        public bool ResetRecordTable { get; set; }

        /// <summary>
        /// Setups the data binding.
        /// </summary>
        protected override void SetupDataBinding()
        {
        }

        /// <summary>
        /// Sets up the translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            // Text is set directly to the translated message, while the controls get keys that are
            // resolved later.
            Text = Translations.DialogDataResetDialogTitle.TranslatedMsg;
            checkBoxDeletePositionTable.TranslationKey = Translations.DialogDataResetDialogDeletePositionTable.ID;

            buttonOK.TranslationKey = Translations.DialogDataResetDialogOk.ID;
            buttonCancel.TranslationKey = Translations.DialogDataResetDialogCancel.ID;
            buttonHelp.TranslationKey = Translations.DialogDataResetDialogHelp.ID;
        }

        /// <summary>
        /// Sets up help functions
        /// </summary>
        protected override void SetupHelp()
        {
            // The help file is assigned before the base call, and the control bookmarks after it.
            HelpInfo.HelpFile = "ResetDataDialog";

            base.SetupHelp();

            checkBoxDeletePositionTable.HelpInfo.Bookmark = "checkBoxDeletePositionTable";

            buttonOK.HelpInfo.Bookmark = "OK";
            buttonCancel.HelpInfo.Bookmark = "Cancel";
            buttonHelp.HelpInfo.Bookmark = "Help";
        }

        /// <summary>
        /// Shows the Change Axis Motor Unit Dialog.
        /// </summary>
        /// <param name="owner">The owner of the dialog.</param>
        /// <param name="provider">the Editor Service Provider interface.</param>
        /// <returns>The result of the dialog.</returns>
        public SWF.DialogResult ShowDialogAxisMotorUnitChanged(SWF.IWin32Window owner, IEditorServiceProvider provider)
        {
            // ResetRecordTable is set on this instance, not on the dialog that is shown, so
            // callers must read it from the object they called this method on.
            ResetRecordTable = false;
            // A fresh dialog is created for each call, so the checkbox always starts unchecked and
            // the labels hold only this call's texts.
            using (DataResetDialog dialog = new DataResetDialog())
            {
                // The service provider is assigned before the translation keys are read, so
                // Translations comes from the provider rather than the local fallback table.
                dialog.ServiceProvider = provider;

                dialog.labelMessageText.TranslationKey = dialog.Translations.DialogDataResetDialogChangingPlanarSurfaceGantry.ID;
                dialog.labelResetText.TranslationKey = dialog.Translations.DialogDataResetDialogResetAllPages.ID;

                SWF.DialogResult result = dialog.ShowDialog(owner);
                // The checkbox state is copied whatever the result, including Cancel; callers
                // should check the returned result before acting on ResetRecordTable.
                ResetRecordTable = dialog.checkBoxDeletePositionTable.Checked;
                return result;
            }
        }

        /// <summary>
        /// Shows the Control Interface Changed Dialog.
        /// </summary>
        /// <param name="owner">The owner of the dialog.</param>
        /// <param name="provider">the Editor Service Provider interface.</param>
        /// <returns>The result of the dialog.</returns>
        public SWF.DialogResult ShowDialogControlInterfaceChanged(SWF.IWin32Window owner, IEditorServiceProvider provider)
        {
            ResetRecordTable = false;
            using (DataResetDialog dialog = new DataResetDialog())
            {
                // Force this checkbox unchecked: Control interface affects only I/O and fieldbus, which
                // don't need to update the displayed record table.
                dialog.checkBoxDeletePositionTable.Enabled = false;
                dialog.ServiceProvider = provider;

                dialog.labelMessageText.TranslationKey = dialog.Translations.DialogDataResetDialogChangingControlInterface.ID;
                dialog.labelResetText.TranslationKey = dialog.Translations.DialogDataResetDialogResetFieldbus.ID;

                SWF.DialogResult result = dialog.ShowDialog(owner);
                // Always false here because the checkbox was disabled while unchecked.
                ResetRecordTable = dialog.checkBoxDeletePositionTable.Checked;
                return result;
            }
        }

        /// <summary>
        /// Shows the Intermediate Circuit Voltage Changed Dialog.
        /// </summary>
        /// <param name="owner">The owner of the dialog.</param>
        /// <param name="provider">the Editor Service Provider interface.</param>
        /// <returns>The result of the dialog.</returns>
        public SWF.DialogResult ShowDialogIntermediateCircuitVoltageChanged(SWF.IWin32Window owner, IEditorServiceProvider provider)
        {
            ResetRecordTable = false;
            using (DataResetDialog dialog = new DataResetDialog())
            {
                dialog.ServiceProvider = provider;

                dialog.labelMessageText.TranslationKey = dialog.Translations.DialogDataResetDialogChangingIntermediateCircuitVoltage.ID;
                dialog.labelResetText.TranslationKey = dialog.Translations.DialogDataResetDialogResetAllPages.ID;

                SWF.DialogResult result = dialog.ShowDialog(owner);
                ResetRecordTable = dialog.checkBoxDeletePositionTable.Checked;
                return result;
            }
        }

        /// <summary>
        /// The cancel button click event.
        /// </summary>
        /// <param name="sender">the call back event source.</param>
        /// <param name="e">the call back event object.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // no exception handling here to allow non data base independend functionality

            // close without saving
            DialogResult = SWF.DialogResult.Cancel;
            // DialogResult is set before Close so that ShowDialog returns Cancel.
            Close();
        }

        /// <summary>
        /// The ok button click event.
        /// </summary>
        /// <param name="sender">the call back event source.</param>
        /// <param name="e">the call back event object.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The designer also gives buttonOK a DialogResult of Cancel; this handler overrides it
            // with OK before closing, so OK is returned only through this handler.
            DialogResult = SWF.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The help button click event.
        /// </summary>
        /// <param name="sender">the call back event source.</param>
        /// <param name="e">the call back event object.</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // no exception handling here to allow non data base independend functionality
            ServiceProvider.Help.ShowHelp(this);
        }
    }
}
