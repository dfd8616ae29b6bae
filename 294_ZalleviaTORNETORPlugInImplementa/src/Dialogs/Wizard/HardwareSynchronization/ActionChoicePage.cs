/*
 * Lets the user pick one hardware synchronization action for the current axis using five radio
 * buttons, all bound to that axis's HardwareSynchronization.Action variable. Each time the page
 * becomes active, a fresh ConfigurationComparer checks the detected hardware, the device
 * configuration and the project. The page then enables only the choices that fit the result and
 * the password state, and may set GoOffline. InitSP subscribes to changes of Action so the wizard
 * buttons follow the selection, and CleanupSP removes that subscription again. On Next, three of
 * the actions jump straight to CompletePage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Parameterization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization
{
    public class ActionChoicePage : AxisInternalWizardPage
    {
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonLoadDeviceConfiguration;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonAcceptDetectedData;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonUpdateSerialNumbers;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonDownloadOptions;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonReconfigure;
        /// <summary>
        /// Container that owns the five radio buttons created in InitializeComponent, so Dispose
        /// can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public ActionChoicePage()
        {
            InitializeComponent();

            // The page and each button get their own bookmark in the same help file, so context
            // help opens the matching section.
            HelpInfo.HelpFile = "HardwareSynchronizationWizard";
            HelpInfo.Bookmark = "ActionChoicePage";

            radioButtonLoadDeviceConfiguration.HelpInfo.Bookmark = "ActionChoicePageLoadDeviceConfiguration";
            radioButtonAcceptDetectedData.HelpInfo.Bookmark = "ActionChoicePageAcceptDetectedData";
            radioButtonUpdateSerialNumbers.HelpInfo.Bookmark = "ActionChoicePageUpdateSerialNumbers";
            radioButtonDownloadOptions.HelpInfo.Bookmark = "ActionChoicePageDownloadOptions";
            radioButtonReconfigure.HelpInfo.Bookmark = "ActionChoicePageReconfigure";
        }

        /// <summary>
        /// Disposes the designer container, and with it the radio buttons registered there, before
        /// the base page cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.radioButtonLoadDeviceConfiguration = new Zallevia.EditorSDK.Forms.RadioButton(components);
			this.radioButtonAcceptDetectedData = new Zallevia.EditorSDK.Forms.RadioButton(components);
			this.radioButtonUpdateSerialNumbers = new Zallevia.EditorSDK.Forms.RadioButton(components);
			this.radioButtonDownloadOptions = new Zallevia.EditorSDK.Forms.RadioButton(components);
			this.radioButtonReconfigure = new Zallevia.EditorSDK.Forms.RadioButton(components);
			this.SuspendLayout();
			this.Banner.Size = new System.Drawing.Size(592, 64);
			// 
			// radioButtonLoadDeviceConfiguration
			// 
			this.radioButtonLoadDeviceConfiguration.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.radioButtonLoadDeviceConfiguration.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonLoadDeviceConfiguration.Location = new System.Drawing.Point(72, 72);
			this.radioButtonLoadDeviceConfiguration.Name = "radioButtonLoadDeviceConfiguration";
			this.radioButtonLoadDeviceConfiguration.Size = new System.Drawing.Size(512, 58);
			this.radioButtonLoadDeviceConfiguration.TabIndex = 1;
			this.radioButtonLoadDeviceConfiguration.Text = "Load device configuration";
			this.radioButtonLoadDeviceConfiguration.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonLoadDeviceConfiguration.TranslationKey = null;
			// 
			// radioButtonAcceptDetectedData
			// 
			this.radioButtonAcceptDetectedData.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.radioButtonAcceptDetectedData.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonAcceptDetectedData.Location = new System.Drawing.Point(72, 136);
			this.radioButtonAcceptDetectedData.Name = "radioButtonAcceptDetectedData";
			this.radioButtonAcceptDetectedData.Size = new System.Drawing.Size(512, 58);
			this.radioButtonAcceptDetectedData.TabIndex = 3;
			this.radioButtonAcceptDetectedData.Text = "Accept detected data";
			this.radioButtonAcceptDetectedData.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonAcceptDetectedData.TranslationKey = null;
			// 
			// radioButtonUpdateSerialNumbers
			// 
			this.radioButtonUpdateSerialNumbers.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.radioButtonUpdateSerialNumbers.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonUpdateSerialNumbers.Location = new System.Drawing.Point(72, 200);
			this.radioButtonUpdateSerialNumbers.Name = "radioButtonUpdateSerialNumbers";
			this.radioButtonUpdateSerialNumbers.Size = new System.Drawing.Size(512, 58);
			this.radioButtonUpdateSerialNumbers.TabIndex = 5;
			this.radioButtonUpdateSerialNumbers.Text = "Update serial numbers";
			this.radioButtonUpdateSerialNumbers.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonUpdateSerialNumbers.TranslationKey = null;
			// 
			// radioButtonDownloadOptions
			// 
			this.radioButtonDownloadOptions.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.radioButtonDownloadOptions.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonDownloadOptions.Location = new System.Drawing.Point(72, 264);
			this.radioButtonDownloadOptions.Name = "radioButtonDownloadOptions";
			this.radioButtonDownloadOptions.Size = new System.Drawing.Size(512, 58);
			this.radioButtonDownloadOptions.TabIndex = 7;
			this.radioButtonDownloadOptions.Text = "Download options";
			this.radioButtonDownloadOptions.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonDownloadOptions.TranslationKey = null;
			// 
			// radioButtonReconfigure
			// 
			this.radioButtonReconfigure.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.radioButtonReconfigure.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonReconfigure.Location = new System.Drawing.Point(72, 328);
			this.radioButtonReconfigure.Name = "radioButtonReconfigure";
			this.radioButtonReconfigure.Size = new System.Drawing.Size(512, 58);
			this.radioButtonReconfigure.TabIndex = 9;
			this.radioButtonReconfigure.Text = "Reconfigure";
			this.radioButtonReconfigure.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButtonReconfigure.TranslationKey = null;
			// 
			// ActionChoicePage
			// 
			this.Controls.Add(this.radioButtonReconfigure);
			this.Controls.Add(this.radioButtonDownloadOptions);
			this.Controls.Add(this.radioButtonUpdateSerialNumbers);
			this.Controls.Add(this.radioButtonAcceptDetectedData);
			this.Controls.Add(this.radioButtonLoadDeviceConfiguration);
			this.Name = "ActionChoicePage";
			this.Size = new System.Drawing.Size(592, 403);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.ActionChoicePageSetActive);
			this.WizardNext += new WizardPageEventHandler(this.ActionChoicePageWizardNext);
			this.Controls.SetChildIndex(this.radioButtonLoadDeviceConfiguration, 0);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.radioButtonAcceptDetectedData, 0);
			this.Controls.SetChildIndex(this.radioButtonUpdateSerialNumbers, 0);
			this.Controls.SetChildIndex(this.radioButtonDownloadOptions, 0);
			this.Controls.SetChildIndex(this.radioButtonReconfigure, 0);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs the per-page setup: banner texts, group indices, translation keys and the
        /// subscription to Action.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            Banner.TitleTranslationKey = Translations.WizardHardwareSynchronizationActionChoiceTitle.ID;
            Banner.SubtitleTranslationKey = Translations.WizardHardwareSynchronizationActionChoiceSubTitle.ID;
            // GroupIndex values are not in screen order; Update serial numbers gets 1 although it
            // is third from the top.
            radioButtonLoadDeviceConfiguration.GroupIndex = 2;
            radioButtonAcceptDetectedData.GroupIndex = 3;
            radioButtonUpdateSerialNumbers.GroupIndex = 1;
            radioButtonDownloadOptions.GroupIndex = 4;
            radioButtonReconfigure.GroupIndex = 5;
            // These keys replace the null TranslationKey values assigned in InitializeComponent.
            radioButtonLoadDeviceConfiguration.TranslationKey = Translations.WizardHardwareSynchronizationChoiceLoadDeviceConfiguration.ID;
            radioButtonAcceptDetectedData.TranslationKey = Translations.WizardHardwareSynchronizationChoiceAdoptDetectedHardware.ID;
            radioButtonUpdateSerialNumbers.TranslationKey = Translations.WizardHardwareSynchronizationChoiceUpdateSerialNumbers.ID;
            radioButtonDownloadOptions.TranslationKey = Translations.WizardHardwareSynchronizationChoiceDownloadOptions.ID;
            radioButtonReconfigure.TranslationKey = Translations.WizardHardwareSynchronizationChoiceReconfigure.ID;

            // Keeps the wizard buttons in step with every change of Action; CleanupSP must remove
            // this same handler from the same axis variable.
            Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action.ValueChanged += this.ActionValueChanged;
        }

        protected override void CleanupSP()
        {
            Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action.ValueChanged -= this.ActionValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// Recomputes availability on every activation, so returning to this page reflects the
        /// current hardware state.
        /// </summary>
        private void ActionChoicePageSetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ConfigurationComparer configurationComparer = new ConfigurationComparer(ServiceProvider, AxisIndex);
            // The new device configuration is refreshed before any of the comparison queries below
            // are asked.
            configurationComparer.UpdateNewDeviceConfiguration();

            // Linking all five buttons to one variable makes the checked button write its action
            // into Action.
            radioButtonLoadDeviceConfiguration.GroupVarLink = Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action;
            radioButtonAcceptDetectedData.GroupVarLink = Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action;
            radioButtonUpdateSerialNumbers.GroupVarLink = Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action;
            radioButtonDownloadOptions.GroupVarLink = Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action;
            radioButtonReconfigure.GroupVarLink = Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action;

            //Password entered
            bool TORNETORPasswordEnteredCorrect = Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect.Value;

            // Three options start disabled and are re-enabled only by the checks below.
            // Reconfigure simply follows the password. Load device configuration is not changed
            // here.
            radioButtonAcceptDetectedData.Enabled = false;
            radioButtonUpdateSerialNumbers.Enabled = false;
            radioButtonDownloadOptions.Enabled = false;
            radioButtonReconfigure.Enabled = TORNETORPasswordEnteredCorrect;

            // Only one branch of this chain can apply. Example: detected hardware equals the
            // device configuration but the serial numbers differ, so Update serial numbers is
            // offered and Accept detected data stays disabled.
            if (!configurationComparer.IsNothingDetected() &&
                configurationComparer.AreDetectedAndDeviceConfigurationsEqual() &&
                !configurationComparer.AreSerialNumbersEqual())
            {
                radioButtonUpdateSerialNumbers.Enabled = TORNETORPasswordEnteredCorrect;
            }
            else if (configurationComparer.AreDetectedAndDeviceActuatorsEqual() &&
                !configurationComparer.AreDetectedAndDeviceConfigurationsEqual())
            {
                radioButtonAcceptDetectedData.Enabled = TORNETORPasswordEnteredCorrect;
            }

            // Independent of the chain above, so Download options can be enabled together with
            // Update serial numbers.
            if (configurationComparer.AreDetectedAndDeviceActuatorsEqual() &&
                configurationComparer.AreDetectedAndDeviceConfigurationsEqual() &&
                configurationComparer.AreOnlyDeviceAndProjectConfigurationsOptionsDifferent())
            {
                radioButtonDownloadOptions.Enabled = TORNETORPasswordEnteredCorrect;
            }

            // Requests going offline whenever something is detected and either the configuration
            // or the serial numbers differ; nothing here sets it back to false.
            if (!configurationComparer.IsNothingDetected() &&
                (!configurationComparer.AreDetectedAndDeviceConfigurationsEqual() || !configurationComparer.AreSerialNumbersEqual()))
            {
                Params.CMAX.Axis[AxisIndex].HardwareSynchronization.GoOffline.Value = true;
            }

            // The Action value may already be set when the page opens, so the buttons are set from
            // it right away.
            UpdateWizardButtons();
        }

        /// <summary>
        /// Sends three actions directly to CompletePage; for any other value e.NewPage is left as
        /// the wizard's default.
        /// </summary>
        private void ActionChoicePageWizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
        {
            switch (Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action.Value)
            {
                case CMAXVarsT.HardwareSynchronizationActionEnum.UpdateSerialNumbers:
                case CMAXVarsT.HardwareSynchronizationActionEnum.AcceptDetectedData:
                case CMAXVarsT.HardwareSynchronizationActionEnum.DownloadOptions:
                    e.NewPage = "CompletePage";
                    break;
            }
        }

        private void ActionValueChanged(object sender, EventArgs e)
        {
            UpdateWizardButtons();
        }

        /// <summary>
        /// Reconfigure continues with Next, the other four actions can finish at once, and any
        /// other value, such as no selection, leaves only Cancel.
        /// </summary>
        private void UpdateWizardButtons()
        {
            switch (Params.CMAX.Axis[AxisIndex].HardwareSynchronization.Action.Value)
            {
                case CMAXVarsT.HardwareSynchronizationActionEnum.UpdateSerialNumbers:
                case CMAXVarsT.HardwareSynchronizationActionEnum.LoadDeviceConfiguration:
                case CMAXVarsT.HardwareSynchronizationActionEnum.AcceptDetectedData:
                case CMAXVarsT.HardwareSynchronizationActionEnum.DownloadOptions:
                    SetWizardButtons(WizardButtons.Cancel | WizardButtons.Finish);
                    break;
                case CMAXVarsT.HardwareSynchronizationActionEnum.Reconfigure:
                    SetWizardButtons(WizardButtons.Cancel | WizardButtons.Next);
                    break;
                default:
                    SetWizardButtons(WizardButtons.Cancel);
                    break;
            }
        }
    }
}
