/*
 * Shows a one-line summary of the active drive configuration in a four-column table, with title
 * labels in the top row and value labels in the bottom row. The table is rebuilt from scratch
 * whenever a controller, motor, axis or gear value changes. InitSP subscribes to those values and
 * to the language index, then fills the panel once; CleanupSP removes the same handlers.
 * UpdateData asks the drive system repository which kind of drive the selected motor and axis form
 * and picks one of five layouts. When no motor is selected, it instead shows the no-configuration
 * label and a link that sends the commands to open the configuration page and the configuration
 * wizard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.EditorSDK;
using Zallevia.Common.Translation;
using Label = Zallevia.EditorSDK.Forms.Label;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// User control for displaying the actual configuration data.
    /// </summary>
    public class ConfigurationInfoPanel : CmmoBaseUserControl
    {
        /// <summary>
        /// Holds only the labels built by the Update methods; every rebuild disposes its children
        /// and replaces them.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private Label labelNoConfiguration;
        private LinkLabel linkLabelConfigure;
        /// <summary>
        /// Designer container, disposed in Dispose(bool) together with anything registered in it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Both fonts are static, so every panel instance and every dynamic label shares them and
        /// they are created once rather than per label. Titles use the smaller regular font and
        /// values the larger bold one.
        /// </summary>
        private static readonly Font TitleLabelFont = new Font("Microsoft Sans Serif", 7.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
        private static readonly Font ValueLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);

        /// <summary>
        /// Initializes a new ConfigurationInfoPanel instance.
        /// </summary>
        public ConfigurationInfoPanel()
        {
            // Builds only the fixed controls; the table stays empty until InitSP calls UpdateData.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes Service Provider specific parts of the ConfigurationInfoPanel.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Any change to a shown description or to either gear term rebuilds the whole table
            // through UpdateData; both gear terms share one handler.
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged += ControllerDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.MotorDescription.ValueChanged += MotorDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.AxisDescription.ValueChanged += AxisDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.TotalGear.Denominator.ValueChanged += TotalGear_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.TotalGear.Numerator.ValueChanged += TotalGear_ValueChanged;
            // A language change only refreshes the link text, because the link label holds plain
            // text instead of a translation key.
            Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;

            // Fills the panel once at start, since the handlers fire only on later changes.
            UpdateData();
            UpdateTranslations();
        }

        /// <summary>
        /// Releases all resources used submitted to the Service Provider.
        /// </summary>
        protected override void CleanupSP()
        {
            // Removes exactly the handlers added in InitSP before the base cleanup runs, so the
            // shared parameters stop calling into this panel.
            Params.CmmoBase.Runtime.Configuration.ControllerDescription.ValueChanged -= ControllerDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.MotorDescription.ValueChanged -= MotorDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.AxisDescription.ValueChanged -= AxisDescription_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.TotalGear.Denominator.ValueChanged -= TotalGear_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.TotalGear.Numerator.ValueChanged -= TotalGear_ValueChanged;
            Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;
            base.CleanupSP();
        }

        /// <summary>
        /// OnPaint override.
        /// </summary>
        /// <param name="e">The PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Both pens are created on each paint and disposed by the using blocks.
            using (Pen grayPen = new Pen(Color.FromArgb(128, 128, 128)))
            using (Pen whitePen = new Pen(Color.White))
            {
                // Draws a gray line over a white one along the two bottom pixel rows. With the
                // designer height of 40 they land on y = 38 and y = 39, just below the
                // 38-pixel-high table.
                e.Graphics.DrawLine(grayPen, 0, this.Height - 2, this.Width, this.Height - 2);
                e.Graphics.DrawLine(whitePen, 0, this.Height - 1, this.Width, this.Height - 1);
            }
        }

        /// <summary>
        /// Setups all translation keys.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // The no-configuration label is translated through its key, while the link label gets
            // the translated text directly. That is why UpdateTranslations must set the link text
            // again on each language change.
            labelNoConfiguration.TranslationKey = Translations.ConfigurationPanelNoConfiguration.ID;
            linkLabelConfigure.Text = Translations.ConfigurationPanelCreate.TranslatedMsg;
        }

        /// <summary>
        /// Updates the displayed data when the controller description changes.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void ControllerDescription_ValueChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Updates the displayed data when the motor description changes.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void MotorDescription_ValueChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Updates the displayed data when the axis description changes.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void AxisDescription_ValueChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Updates the displayed data when the total gear changes.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void TotalGear_ValueChanged(object sender, EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Events variable instance raised due to value changes
        /// of current language index by editor,
        /// scanner or some other background service.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs e)
        {
            UpdateTranslations();
        }

        /// <summary>
        /// Open the ConfigurationWizard by user interaction.
        /// </summary>
        /// <param name="sender">the event source</param>
        /// <param name="e">the event arguments</param>
        private void LinkLabelConfigure_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Open ConfigurationParametersPage
            ServiceProvider.SendCommand("OpenConfigurationParameterPage", CommandEventArgs.Empty);

            // Open configuration wizard
            ServiceProvider.SendCommand("ShowConfigurationWizard", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Updates the displayed configuration data depending on the drive system.
        /// </summary>
        private void UpdateData()
        {
            // The layout is chosen from the motor and axis type IDs of the data configuration,
            // while the shown texts come from the runtime configuration descriptions; -1 marks a
            // missing selection.
            int motorId = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
            int axisId = Params.CmmoBase.Data.Configuration.Axis.TypeID.Value;

            // The table is rebuilt only when both IDs are set; if just the axis ID is -1, the
            // table keeps whatever it showed before.
            if (motorId != -1 && axisId != -1)
            {
                DriveSystem driveSystem = this.GetDriveSystem(motorId, axisId);

                // Each drive kind gets its own set of columns; an ID outside the five listed kinds
                // falls back to the motor-axis layout.
                switch (driveSystem.Id)
                {
                    case (int)DriveSystemEnum.MotorAxisCombination:
                        this.UpdateMotorAxisCombination();
                        break;

                    case (int)DriveSystemEnum.AxisMotorUnit:
                        this.UpdateAxisMotorUnit();
                        break;

                    case (int)DriveSystemEnum.DirectDrive:
                        this.UpdateDirectDrive();
                        break;

                    case (int)DriveSystemEnum.SpecialDrive:
                        this.UpdateSpecialDrive();
                        break;

                    case (int)DriveSystemEnum.MotorUnit:
                        this.UpdateMotorUnit();
                        break;
                    default:
                        this.UpdateMotorAxisCombination();
                        break;
                }
            }

            // The hint label and the link depend only on the motor ID. With motorId -1 both show;
            // otherwise both hide, whatever the axis ID is.
            labelNoConfiguration.Visible = motorId == -1;
            linkLabelConfigure.Visible = motorId == -1;
        }

        /// <summary>
        /// Gets the DriveSystem based on the selected motor and axis.
        /// </summary>
        /// <param name="motorId">The motor id.</param>
        /// <param name="axisId">The axis id.</param>
        /// <returns>The DriveSystem (MotorAxisCombination, AxisMotorUnit, DirectDrive, SpecialDrive or MotorUnit).</returns>
        private DriveSystem GetDriveSystem(int motorId, int axisId)
        {
            // This lookup runs on every UpdateData call, so each changed value, including each of
            // the two gear terms, causes one repository query.
            return RepositoryFactory.GetDriveSystemRepository().GetDriveSystemByMotorAndAxisId(motorId, axisId, false);
        }

        /// <summary>
        /// Updates UI elements with translations.
        /// </summary>
        private void UpdateTranslations()
        {
            // Only the link label needs this, since it holds plain text rather than a translation
            // key.
            linkLabelConfigure.Text = Translations.ConfigurationPanelCreate.TranslatedMsg;
        }

        /// <summary>
        /// Removes the dynamic created controls from the TableLayoutPanel.
        /// </summary>
        private void CleanupTableLayoutPanel()
        {
            // Children are copied out first because disposing a WinForms control removes it from
            // its parent's collection, which would break an enumeration over
            // tableLayoutPanel.Controls.
            List<IDisposable> lstRemove = new List<IDisposable>();
            foreach (Control child in this.tableLayoutPanel.Controls)
            {
                lstRemove.Add(child);
            }

            // Clear detaches the controls without disposing them, so the copied list is what lets
            // them be disposed afterwards.
            this.tableLayoutPanel.Controls.Clear();

            foreach (IDisposable item in lstRemove)
            {
                Control ctrl = (Control)item;
                ctrl.Dispose();
            }
        }

        /// <summary>
        /// Updates the UI for MotorAxisCombination.
        /// </summary>
        private void UpdateMotorAxisCombination()
        {
            // Four columns: controller, motor, axis and gear, each with its title in row 0 and its
            // value in row 1.
            this.CleanupTableLayoutPanel();

            Label value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonController.ID), 0, 0);
            this.tableLayoutPanel.Controls.Add(value, 0, 1);

            value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value;
            // A description that is itself a key in the translation table is shown translated
            // through that key; any other description is shown as it is.
            if (ServiceProvider.TransTable.Contains(value.Text))
            {
                value.Translate = true;
                value.TranslationKey = value.Text;
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonMotor.ID), 1, 0);
            this.tableLayoutPanel.Controls.Add(value, 1, 1);

            value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.AxisDescription.Value;
            if (ServiceProvider.TransTable.Contains(value.Text))
            {
                value.Translate = true;
                value.TranslationKey = value.Text;
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonAxis.ID), 2, 0);
            this.tableLayoutPanel.Controls.Add(value, 2, 1);

            value = this.CreateValueLabel();
            // The gear is shown as the numerator, a colon, then the denominator, formatted with
            // the current culture; for example, 3 and 1 give "3 : 1".
            value.Text = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", this.Params.CmmoBase.Runtime.Configuration.TotalGear.Numerator.Value, this.Params.CmmoBase.Runtime.Configuration.TotalGear.Denominator.Value);
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonGear.ID), 3, 0);
            this.tableLayoutPanel.Controls.Add(value, 3, 1);
        }

        /// <summary>
        /// Updates the UI for AxisMotorUnit.
        /// </summary>
        private void UpdateAxisMotorUnit()
        {
            // Three columns: controller, the combined axis-motor text and gear.
            this.CleanupTableLayoutPanel();

            Label value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonController.ID), 0, 0);
            this.tableLayoutPanel.Controls.Add(value, 0, 1);

            value = this.CreateValueLabel();
            string axisDescription = this.Params.CmmoBase.Runtime.Configuration.AxisDescription.Value;
            // Unlike the other layouts, the axis text is translated once into Text instead of
            // setting a translation key, because the motor part is appended to the same string. A
            // later language change therefore leaves this label in the old language until
            // UpdateData runs again.
            if (ServiceProvider.TransTable.Contains(axisDescription))
            {
                value.Text = ServiceProvider.TransTable.Translate(axisDescription);
            }
            else
            {
                value.Text = axisDescription;
            }

            string motorDescription = this.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value;
            // The prefix test uses the untranslated axis description. For axes starting with
            // either prefix only the axis is shown; otherwise the motor follows in parentheses, so
            // axis "Axis1" and motor "Motor1" give "Axis1 (Motor1)".
            if (!axisDescription.StartsWith("EPCO") && !axisDescription.StartsWith("ERMO"))
            {
                if (ServiceProvider.TransTable.Contains(motorDescription))
                {
                    value.Text += " (";
                    value.Text += ServiceProvider.TransTable.Translate(motorDescription);
                    value.Text += ")";
                }
                else
                {
                    value.Text += " (";
                    value.Text += motorDescription;
                    value.Text += ")";
                }
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonAxisMotorUnit.ID), 1, 0);
            this.tableLayoutPanel.Controls.Add(value, 1, 1);

            value = this.CreateValueLabel();
            value.Text = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", this.Params.CmmoBase.Runtime.Configuration.TotalGear.Numerator.Value, this.Params.CmmoBase.Runtime.Configuration.TotalGear.Denominator.Value);
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonGear.ID), 2, 0);
            this.tableLayoutPanel.Controls.Add(value, 2, 1);
        }

        /// <summary>
        /// Updates the UI for DirectDrive.
        /// </summary>
        private void UpdateDirectDrive()
        {
            // Two columns: controller, then the axis description under the direct-drive title; no
            // motor or gear is shown.
            this.CleanupTableLayoutPanel();

            Label value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonController.ID), 0, 0);
            this.tableLayoutPanel.Controls.Add(value, 0, 1);

            value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.AxisDescription.Value;
            if (ServiceProvider.TransTable.Contains(value.Text))
            {
                value.Translate = true;
                value.TranslationKey = value.Text;
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonDirectDrive.ID), 1, 0);
            this.tableLayoutPanel.Controls.Add(value, 1, 1);
        }

        /// <summary>
        /// Updates the UI for SpecialDrive.
        /// </summary>
        private void UpdateSpecialDrive()
        {
            // Two columns: controller, then the motor description under the special-drive title;
            // no axis or gear is shown.
            this.CleanupTableLayoutPanel();

            Label value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.ControllerDescription.Value;
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonController.ID), 0, 0);
            this.tableLayoutPanel.Controls.Add(value, 0, 1);

            value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value;
            if (ServiceProvider.TransTable.Contains(value.Text))
            {
                value.Translate = true;
                value.TranslationKey = value.Text;
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonSpecialDrive.ID), 1, 0);
            this.tableLayoutPanel.Controls.Add(value, 1, 1);
        }

        /// <summary>
        /// Updates the UI for MotorUnit.
        /// </summary>
        private void UpdateMotorUnit()
        {
            // Three columns: the motor under the motor-unit title, then axis and gear; unlike the
            // other layouts, no controller column is shown.
            this.CleanupTableLayoutPanel();

            Label value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value;
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonMotorUnit.ID), 0, 0);
            this.tableLayoutPanel.Controls.Add(value, 0, 1);

            value = this.CreateValueLabel();
            value.Text = this.Params.CmmoBase.Runtime.Configuration.AxisDescription.Value;
            if (ServiceProvider.TransTable.Contains(value.Text))
            {
                value.Translate = true;
                value.TranslationKey = value.Text;
            }

            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonAxis.ID), 1, 0);
            this.tableLayoutPanel.Controls.Add(value, 1, 1);

            value = this.CreateValueLabel();
            value.Text = string.Format(CultureInfo.CurrentCulture, "{0} : {1}", this.Params.CmmoBase.Runtime.Configuration.TotalGear.Numerator.Value, this.Params.CmmoBase.Runtime.Configuration.TotalGear.Denominator.Value);
            this.tableLayoutPanel.Controls.Add(this.CreateTitleLabel(Translations.CommonGear.ID), 2, 0);
            this.tableLayoutPanel.Controls.Add(value, 2, 1);
        }

        /// <summary>
        /// Creates a new blue title label based on Translation key to use in the TableLayoutPanel.
        /// </summary>
        /// <param name="translationKey">The translation key.</param>
        /// <returns>The new label instance.</returns>
        private Label CreateTitleLabel(string translationKey)
        {
            // Title labels get their text only through the translation key resolved with the
            // ServiceProvider; no Text is set here.
            Label label = new Label();
            label.AutoSize = true;
            label.Font = TitleLabelFont;
            label.ForeColor = Color.FromArgb(0, 145, 220);
            // The right margin spaces the columns apart; the color matches the configuration link.
            label.Margin = new Padding(0, 0, 15, 0);
            label.ServiceProvider = ServiceProvider;
            label.Translate = true;
            label.TranslationKey = translationKey;

            return label;
        }

        /// <summary>
        /// Creates a new value label to use in the TableLayoutPanel.
        /// </summary>
        /// <returns>The new label instance.</returns>
        private Label CreateValueLabel()
        {
            // Value labels start untranslated; callers set Text and turn on translation only for
            // descriptions found in the translation table.
            Label label = new Label();
            label.AutoSize = true;
            label.Font = ValueLabelFont;
            label.ForeColor = SystemColors.ControlText;
            // A top margin of 3 and a right margin of 20 offset each value from the title above it
            // and from the next column.
            label.Margin = new Padding(0, 3, 20, 0);
            label.ServiceProvider = ServiceProvider;

            return label;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The dynamic labels are not held in components. They are disposed by
            // CleanupTableLayoutPanel or along with the table as its child controls, and the
            // static fonts are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.labelNoConfiguration = new Label();
            this.linkLabelConfigure = new LinkLabel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel.Size = new Size(600, 38);
            this.tableLayoutPanel.TabIndex = 9;
            // 
            // labelNoConfiguration
            // 
            this.labelNoConfiguration.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelNoConfiguration.DisplayFormat.ReadOnly = false;
            this.labelNoConfiguration.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelNoConfiguration.ForeColor = Color.Black;
            this.labelNoConfiguration.Location = new Point(0, 0);
            this.labelNoConfiguration.Name = "labelNoConfiguration";
            this.labelNoConfiguration.Size = new Size(200, 38);
            this.labelNoConfiguration.TabIndex = 0;
            this.labelNoConfiguration.Text = "Kein Antrieb konfiguriert";
            this.labelNoConfiguration.TextAlign = ContentAlignment.MiddleLeft;
            this.labelNoConfiguration.TextVarLink = null;
            // 
            // linkLabelConfigure
            // 
            this.linkLabelConfigure.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.linkLabelConfigure.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.linkLabelConfigure.ForeColor = Color.FromArgb(0, 145, 220);
            this.linkLabelConfigure.LinkColor = Color.FromArgb(0, 145, 220);
            this.linkLabelConfigure.Location = new Point(200, 0);
            this.linkLabelConfigure.Name = "linkLabelConfigure";
            this.linkLabelConfigure.Size = new Size(400, 38);
            this.linkLabelConfigure.TabIndex = 0;
            this.linkLabelConfigure.TabStop = true;
            this.linkLabelConfigure.Text = "Neue Antriebskonfiguration erstellen...";
            this.linkLabelConfigure.TextAlign = ContentAlignment.MiddleLeft;
            this.linkLabelConfigure.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelConfigure_LinkClicked);
            // 
            // ConfigurationInfoPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.labelNoConfiguration);
            this.Controls.Add(this.linkLabelConfigure);
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(10);
            this.Name = "ConfigurationInfoPanel";
            this.Size = new Size(600, 40);
            this.ResumeLayout(false);
        }
    }
}
