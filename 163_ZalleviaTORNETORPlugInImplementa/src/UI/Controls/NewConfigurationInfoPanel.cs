/*
 * Shows, for a new configuration, either a "no drive configured" note with a link to the
 * configuration page or a table of type codes, plus a restart warning when the restart parameter
 * is nonzero. InitSP subscribes to restart-parameter changes and language changes, registers the
 * "UpdateConfigurationPanel" command, and then refreshes the panel once. CleanupSP removes the
 * same handlers and registration. The command rebuilds the type-code table. A parameter change
 * refreshes the restart warning. A language change re-applies translated texts.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Label = Zallevia.EditorSDK.Forms.Label;
using Size = System.Drawing.Size;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// Info panel that is shown in new configurations.
    /// </summary>
    public partial class NewConfigurationInfoPanel : CmmoBaseUserControl
    {
        /// <summary>
        /// Static, so these fonts are shared by every panel instance and by every label that
        /// CreateTitleLabel and CreateValueLabel build.
        /// </summary>
        private static readonly Font TitleLabelFont = new Font("Microsoft Sans Serif", 7.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
        private static readonly Font ValueLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);

        /// <summary>
        /// Constructor.
        /// </summary>
        public NewConfigurationInfoPanel()
        {
            // InitializeComponent must run first because it creates the child controls and sets
            // the designer size of 987x59. The next statement then keeps that width and replaces
            // only the height with 200.
            InitializeComponent();

            // set the new height for that control
            Size = new Size(Size.Width, 200);

            // The designer leaves Icon null, so the warning icon is assigned here.
            iconboxResetData.Icon = SystemIcons.Warning;
        }

        #region Overrides of UserControlHandler

        /// <summary>
        /// The handlers only react to later changes, so the two Update calls at the end bring the
        /// panel in line with the values current at setup.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Value changes
            Params.CmmoBase.Plugin.Configuration.RestartParameter.ValueChanged += RestartParameter_ValueChanged;

            // Translation
            Translations.LanguageChanged += Translations_LanguageChanged;

            // Other code can rebuild the type-code table by sending this command name.
            ServiceProvider.RegCommandHandler("UpdateConfigurationPanel", UpdateConfigurationPanel);

            // Update the TypeCode
            UpdateRestartRequired();
            UpdateTypeCode();
        }

        /// <summary>
        /// Each subscription and the registration from InitSP is removed with the same handler. The
        /// base cleanup runs last, mirroring InitSP calling the base first.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmoBase.Plugin.Configuration.RestartParameter.ValueChanged -= RestartParameter_ValueChanged;
            Translations.LanguageChanged -= Translations_LanguageChanged;

            ServiceProvider.UnregCommandHandler("UpdateConfigurationPanel", UpdateConfigurationPanel);

            base.CleanupSP();
        }

        #endregion

        #region Overrides of UserControl

        /// <summary>
        /// Draws two one-pixel lines along the bottom edge, gray then white. With a height of 200
        /// they land on rows 198 and 199.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // draw additional borders
            using (var grayPen = new Pen(Color.FromArgb(128, 128, 128)))
                e.Graphics.DrawLine(grayPen, 0, Height - 2, Width, Height - 2);
            using (var whitePen = new Pen(Color.White))
                e.Graphics.DrawLine(whitePen, 0, Height - 1, Width, Height - 1);
        }

        /// <summary>
        /// The label gets a key and resolves its own text. The link and text box get fixed strings,
        /// so UpdateTranslations re-applies them when the language changes.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            labelNoConfiguration.TranslationKey = Translations.ConfigurationPanelNoPortalConfiguration.ID;
            linkLabelConfigure.Text             = Translations.ConfigurationPanelGotoConfigurationPage.TranslatedMsg;
            textBoxRestart.Text                 = Translations.ConfigurationPanelLabelRestart.TranslatedMsg;
        }

        #endregion

        #region Event Handlers

        private void RestartParameter_ValueChanged(object sender, EventArgs e)
        {
            UpdateRestartRequired();
        }

        /// <summary>
        /// The panel does not open the page itself; it only sends the command.
        /// </summary>
        private void LinkLabelConfigure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ServiceProvider.SendCommand("OpenConfigurationParameterPage", CommandEventArgs.Empty);
        }

        private void Translations_LanguageChanged(object sender, EventArgs e)
        {
            UpdateTranslations();
        }

        private void UpdateConfigurationPanel(string command, CommandEventArgs e)
        {
            UpdateTypeCode();
        }

        #endregion

        /// <summary>Whether the link to the configuration page stays hidden (also without a configuration).</summary>
        public bool HideLinkLabelConfigure { get; set; }

        #region Methods

        /// <summary>
        /// Rebuilds the table on every call. An invalid Excm size shows the note, with the link
        /// unless HideLinkLabelConfigure is set at call time. Otherwise both are hidden and two
        /// columns are filled, each with its title in row 0 and its value in row 1.
        /// </summary>
        private void UpdateTypeCode()
        {
            CleanupTableLayoutPanel();

            // check for a valid controller
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value ==
                CMMOBaseVarsT.ExcmSizesEnum.InvalidEnumEntry)
            {
                linkLabelConfigure.Visible  = !HideLinkLabelConfigure;
                labelNoConfiguration.Visible = true;
            }
            else
            {
                linkLabelConfigure.Visible  = false;
                labelNoConfiguration.Visible = false;

                string typeCode = TypeCodes.GetCmxhTypeCode(Protocol.Ea, Io.Pnp);
             
                // controller title label
                var controllerTitleLabel = CreateTitleLabel(Translations.ControllerTypeLabel.ID);

                // typecode label
                var controllerTypeCodeLabel = CreateValueLabel();
                controllerTypeCodeLabel.Text    = typeCode;

                // The designer gives the table three columns; only columns 0 and 1 are filled
                // here.
                tableLayoutPanel.Controls.Add(controllerTitleLabel, 0, 0);
                tableLayoutPanel.Controls.Add(controllerTypeCodeLabel, 0, 1);

                // PlanarSurfaceGantry title label
                var excmSizeTitleLabel = CreateTitleLabel(Translations.PlanarSurfaceGantryTypeLabel.ID);

                // PlanarSurfaceGantry value label
                var excmSizeLabel = CreateValueLabel();
                excmSizeLabel.Text    = Params.CmmoBase.Runtime.Configuration.ExcmTypeCode.Value;

                tableLayoutPanel.Controls.Add(excmSizeTitleLabel, 1, 0);
                tableLayoutPanel.Controls.Add(excmSizeLabel, 1, 1);
            }
        }

        /// <summary>
        /// Controls are collected first, then cleared, then disposed, so the collection is not
        /// altered while it is being enumerated.
        /// </summary>
        private void CleanupTableLayoutPanel()
        {
            var disposables = new List<IDisposable>();
            foreach (Control control in tableLayoutPanel.Controls)
            {
                disposables.Add(control);
            }

            tableLayoutPanel.Controls.Clear();
            foreach (var disposable in disposables)
                disposable.Dispose();
        }

        /// <summary>
        /// Title labels get Translate and a translation key, so their text follows the language.
        /// Their right margin is 15, against 30 for value labels.
        /// </summary>
        private Label CreateTitleLabel(string translationKey)
        {
            var label = new Label();
            label.AutoSize   = true;
            label.Font       = TitleLabelFont;
            label.ForeColor  = Color.FromArgb(0, 145, 220);
            label.Margin     = new Padding(0, 4, 15, 0);
            label.ServiceProvider = ServiceProvider;
            label.Translate  = true;
            label.TranslationKey = translationKey;

            return label;
        }

        /// <summary>
        /// Value labels receive raw Text from the caller and are not translated. The wider right
        /// margin separates one column from the next.
        /// </summary>
        private Label CreateValueLabel()
        {
            var label = new Label();
            label.AutoSize   = true;
            label.Font       = ValueLabelFont;
            label.ForeColor  = SystemColors.ControlText;
            label.Margin     = new Padding(0, 0, 30, 0);
            label.ServiceProvider = ServiceProvider;

            return label;
        }

        /// <summary>
        /// Any nonzero parameter value means a restart is required. UpdateTranslations runs first
        /// because the tooltip text depends on that value.
        /// </summary>
        private void UpdateRestartRequired()
        {
            bool restartRequired = (int)Params.CmmoBase.Plugin.Configuration.RestartParameter.Value != 0;
                
            UpdateTranslations();
            iconboxResetData.Visible = restartRequired;
            textBoxRestart.Visible = restartRequired;
        }

        private void UpdateTranslations()
        {
            linkLabelConfigure.Text = Translations.ConfigurationPanelGotoConfigurationPage.TranslatedMsg;
            textBoxRestart.Text = Translations.ConfigurationPanelLabelRestart.TranslatedMsg;

            // Only ErrorManagement selects the error-management hint. Every other value, including
            // zero while the box is hidden, selects the control-interface hint.
            textBoxRestart.ToolTipText = Params.CmmoBase.Plugin.Configuration.RestartParameter.Value == CMMOBaseVarsT.RestartParametersEnum.ErrorManagement
                                             ? Translations.ConfigurationPanelHintRestartErrorManagement.TranslatedMsg
                                             : Translations.ConfigurationPanelHintRestartControlInterface.TranslatedMsg;

            // Forces an immediate repaint so the new text shows at once.
            textBoxRestart.Update();
        }

        #endregion
    }
}
