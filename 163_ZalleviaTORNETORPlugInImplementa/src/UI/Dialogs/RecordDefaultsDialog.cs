using System;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
    /// <summary>
    /// This dialog defines default values to use when creating new records.
    /// </summary>
    public partial class RecordDefaultsDialog : CmmoBaseDialog
    {
        /// <summary>
        /// Constructor for class RecordDefaultsDialog.
        /// Initialize all GUI components of this dialog
        /// </summary>
        public RecordDefaultsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Implement this method to set up databinding.
        /// This method is always called after InitializeComponent.
        /// Use it to set the LinkedVar of user controls.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // Each panel edits the matching default variable. This runs after InitializeComponent,
            // which creates the panels.
            valuePanelVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity;

            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration;

            valuePanelJerk.LimitedValueVarLink = Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk;
        }

        /// <summary>
        /// Implement this method to set up required unit types of all user controls.
        /// This method is always called after SetupDataBinding.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            this.valuePanelVelocity.UnitType = "Velocity";
            this.valuePanelAcceleration.UnitType = "Acceleration";
            this.valuePanelJerk.UnitType = "Jerk";
        }

        /// <summary>
        /// Method to set all string that are displayed to a specific language.
        /// Called after localization.
        /// </summary>
        protected override void SetupTranslations()
        {
            // The title is localized through a Translator bound to the form's Text property, not
            // through a TranslationKey as the buttons are.
            Translator transDialog = new Translator(this, "Text") { TransTable = Translations, TranslationKey = Translations.DialogRecordDefaultsDialogTitle.ID };
            this.buttonReset.TranslationKey = Translations.DialogRecordDefaultsDialogReset.ID;
            this.buttonOK.TranslationKey = Translations.DialogRecordDefaultsDialogOK.ID;
            this.buttonCancel.TranslationKey = Translations.DialogRecordDefaultsDialogCancel.ID;
            this.buttonHelp.TranslationKey = Translations.DialogRecordDefaultsDialogHelp.ID;
            valuePanelVelocity.LabelTranslationKey = Translations.DialogRecordDefaultsDialogVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.DialogRecordDefaultsDialogAcceleration.ID;
            valuePanelJerk.LabelTranslationKey = Translations.DialogRecordDefaultsDialogJerk.ID;
        }

        /// <summary>
        /// Method to set up the help system.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "RecordDefaultsDialog";

            // The value panels take Bookmark directly, while the buttons set it through HelpInfo.
            this.valuePanelAcceleration.Bookmark = "Acceleration";
            this.valuePanelVelocity.Bookmark = "Velocity";
            this.valuePanelJerk.Bookmark = "Jerk";
            this.buttonReset.HelpInfo.Bookmark = "buttonReset";
            this.buttonOK.HelpInfo.Bookmark = "buttonOK";
            this.buttonCancel.HelpInfo.Bookmark = "buttonCancel";
        }

        /// <summary>
        /// The dialog subscribes to validity changes on all three defaults so the OK button follows
        /// them. UpdateOkButton is called once here because no event fires for the values already
        /// present.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.ValidChanged += DefaultsVarValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.ValidChanged += DefaultsVarValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.ValidChanged += DefaultsVarValueChanged;
            UpdateOkButton();
        }

        /// <summary>
        /// This mirrors InitSP and runs before the base cleanup. Without it the default variables
        /// would keep this dialog referenced and would keep calling UpdateOkButton after the dialog
        /// is gone.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.ValidChanged -= DefaultsVarValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.ValidChanged -= DefaultsVarValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.ValidChanged -= DefaultsVarValueChanged;

            base.CleanupSP();
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The dialog does not reset any values itself. It sends the command by name, so this
            // string must match the name the command handler registers.
            base.ServiceProvider.SendCommand("ResetRecordTableDefaults", CommandEventArgs.Empty);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ServiceProvider.Help.ShowHelp(this);
        }

        private void DefaultsVarValueChanged(object sender, EventArgs e)
        {
            UpdateOkButton();
        }

        private void UpdateOkButton()
        {
            // OK is enabled only while all three defaults are valid. Cancel is always enabled, so
            // the dialog can still be left with invalid values.
            buttonOK.Enabled = Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Valid &&
                                Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Valid &&
                                Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Valid;
        }
    }
}
