// The CMMO-ST, EMCA, CMMS-ST and CMMP-AS plug-ins' configuration pages and the panels of their wizard steps. The
// configuration panel shows the chosen controller (in the plug-in's summary panel) and runs the configuration wizard: its
// steps show the plug-ins' panels one after another (each loads its values from the configuration and saves them back),
// and the wizard's configuration is taken when the page that handles ConfigurationChanging does not cancel it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.WizardSteps
{
    /// <summary>A step of the configuration wizard: the panel it shows and the step after it (null: the last).</summary>
    public class ConfigurationStep
    {
        public string TitleTranslationKey { get; set; }

        /// <summary>The panel (a ConfigurationWizardUserControl) of the step.</summary>
        public Type WizardControlType { get; set; }

        public Type NextWizardStepType { get; set; }
    }

    /// <summary>
    /// The step after the controller: the drive system (motor and axis) is taken as the configuration holds it; the
    /// plug-ins give no panel of their own for it, so the wizard ends here.
    /// </summary>
    public class DriveSystemDecisionStep : ConfigurationStep
    {
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes
{
    /// <summary>The configuration the wizard ends with; Cancel keeps the present one.</summary>
    public class ConfigurationChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ConfigurationChangingEventArgs(Configuration newConfiguration)
        {
            NewConfiguration = newConfiguration;
        }

        public Configuration NewConfiguration { get; private set; }
    }

    /// <summary>What the wizard shows beside its steps.</summary>
    public class WizardOptions
    {
        /// <summary>The parts of a configuration loaded into the wizard before it starts (the EMCA loads them from a file).</summary>
        public enum PreloadedValue
        {
            Controller,
            Motor,
            MotorGearRatio,
            Axis
        }

        private readonly System.Collections.Generic.List<PreloadedValue> preloadedValues = new System.Collections.Generic.List<PreloadedValue>();

        /// <summary>Whether the wizard warns that the closed loop of a user-defined axis is not simulated.</summary>
        public bool ShowClosedLoopWarningForUserDefinedAxes { get; set; }

        /// <summary>Whether the wizard lets the user choose the axis setup (alone or with a connecting shaft).</summary>
        public bool SupportsAxisSetup { get; set; }

        /// <summary>The parts the wizard starts with as loaded (cleared when the wizard closes).</summary>
        public System.Collections.Generic.List<PreloadedValue> PreloadedValues
        {
            get { return preloadedValues; }
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls
{
    /// <summary>
    /// A labelled selection of a wizard panel, bound to a variable (the editor's combo panel); its box shows a colour of
    /// its own while not focused (NotFocusedBackColor, null: the default).
    /// </summary>
    public class ComboBoxPanel : Zallevia.EditorSDK.Forms.ComboPanel
    {
        /// <summary>The command the panel sends when the selection changes (null: none).</summary>
        public string Command { get; set; }

        /// <summary>A variable the panel follows beside its value (null: none).</summary>
        public Zallevia.EditorSDK.Data.Variable LinkedVar { get; set; }

        /// <summary>The text of the selection.</summary>
        public string ValueText
        {
            get { return SelectedItem != null ? SelectedItem.ToString() : string.Empty; }
            set { }
        }

        /// <summary>The width of the label (the designer gives it as a float).</summary>
        public new float LabelWidth
        {
            get { return base.LabelWidth; }
            set { base.LabelWidth = (int)value; }
        }

        private System.Drawing.Color? notFocusedBackColor;

        public System.Drawing.Color? NotFocusedBackColor
        {
            get { return notFocusedBackColor; }
            set
            {
                notFocusedBackColor = value;
                BackColor = value ?? System.Drawing.SystemColors.Control;
            }
        }
    }

    /// <summary>A panel of a wizard step (or the summary of a configuration): it shows and edits part of the configuration.</summary>
    public class ConfigurationWizardUserControl : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>The configuration the panel shows and changes.</summary>
        public Configuration Configuration { get; set; }

        /// <summary>Whether the panel offers the search by part number (FindDevice).</summary>
        public bool SupportsPartNumber { get; set; }

        private bool nextEnabled = true;

        /// <summary>Whether the panel's values let the wizard go on (its Next button).</summary>
        public bool NextEnabled
        {
            get { return nextEnabled; }
            set
            {
                nextEnabled = value;
                EventHandler changed = NextEnabledChanged;
                if (changed != null) changed(this, EventArgs.Empty);
            }
        }

        public event EventHandler NextEnabledChanged;

        protected virtual void SetupDataBinding()
        {
        }

        protected virtual void SetupTranslations()
        {
        }

        protected virtual void SetupHelp()
        {
        }

        /// <summary>Shows the configuration's values.</summary>
        protected virtual void LoadValues()
        {
        }

        /// <summary>Writes the shown values into the configuration.</summary>
        protected virtual void SaveValues()
        {
        }

        /// <summary>The panel's variables exist once the service provider is set: bound, translated, given their help.</summary>
        protected override void InitSP()
        {
            base.InitSP();
            SetupDataBinding();
            SetupTranslations();
            SetupHelp();
        }

        /// <summary>The panel is shown (the wizard reaches its step, or the summary shows the configuration).</summary>
        public virtual void Entering()
        {
        }

        /// <summary>Shows the configuration's values (the wizard calls it when the panel's step is reached).</summary>
        public void Load()
        {
            LoadValues();
        }

        /// <summary>Writes the panel's values into the configuration (the wizard calls it when the step is left).</summary>
        public void Save()
        {
            SaveValues();
        }

        /// <summary>Searches the database for the user's input and shows the devices found; false if none is found.</summary>
        public bool Search(string pattern)
        {
            IList<ISearchResult<IDevice>> results = FindDevice(pattern);
            if (results == null || results.Count == 0) return false;
            ApplySearchResult(results);
            return true;
        }

        protected virtual IList<ISearchResult<IDevice>> FindDevice(string pattern)
        {
            return new List<ISearchResult<IDevice>>();
        }

        protected virtual void ApplySearchResult(IList<ISearchResult<IDevice>> searchResults)
        {
        }

        /// <summary>The id of the first controller found for the user's input; -1 if none is found.</summary>
        protected int FindController(string pattern)
        {
            using (var deviceBroker = Configuration.DeviceBrokerFactory.GetControllerDeviceBroker())
            {
                var searchResults = deviceBroker.GetDevice(pattern);
                return searchResults != null && searchResults.Count > 0 ? searchResults[0].Device.Id : -1;
            }
        }

        /// <summary>The devices found, as the wizard lists them.</summary>
        protected static IList<ISearchResult<IDevice>> PrepareSearchResults<T>(IList<ISearchResult<T>> searchResults) where T : class, IDevice
        {
            var prepared = new List<ISearchResult<IDevice>>();
            if (searchResults == null) return prepared;
            foreach (ISearchResult<T> result in searchResults)
            {
                prepared.Add(new SearchResult<IDevice>(result.Device, result.SearchText));
            }
            return prepared;
        }

        /// <summary>The device of the search result at the index (null if there is none or it is of another kind).</summary>
        protected static T ApplySearchResult<T>(IList<ISearchResult<IDevice>> searchResults, int index) where T : class, IDevice
        {
            return searchResults != null && index >= 0 && index < searchResults.Count ? searchResults[index].Device as T : null;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard
{
    /// <summary>The configuration wizard: the steps' panels one after another on a copy of the configuration.</summary>
    public class ConfigurationWizardForm : Form
    {
        private readonly Zallevia.EditorSDK.IEditorServiceProvider serviceProvider;
        private readonly Panel stepPanel = new Panel { Dock = DockStyle.Fill };
        private readonly Button nextButton = new Button { Text = "Next >", DialogResult = DialogResult.None };
        private readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private ConfigurationStep step;
        private ConfigurationWizardUserControl stepControl;

        public ConfigurationWizardForm(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, Configuration configuration, ConfigurationStep initialStep)
        {
            this.serviceProvider = serviceProvider;
            Configuration = configuration;
            Size = new System.Drawing.Size(660, 420);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(nextButton);
            Controls.Add(stepPanel);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            nextButton.Click += (sender, e) => Next();
            ShowStep(initialStep);
        }

        /// <summary>The configuration the steps change.</summary>
        public Configuration Configuration { get; private set; }

        /// <summary>The panel of the step shown.</summary>
        public ConfigurationWizardUserControl StepControl
        {
            get { return stepControl; }
        }

        /// <summary>Saves the shown step's values and shows the next step; after the last one the wizard closes with OK.</summary>
        public void Next()
        {
            if (stepControl != null) stepControl.Save();
            ConfigurationStep next = step != null && step.NextWizardStepType != null ? (ConfigurationStep)Activator.CreateInstance(step.NextWizardStepType) : null;
            if (next == null || next.WizardControlType == null)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            ShowStep(next);
        }

        private void ShowStep(ConfigurationStep newStep)
        {
            step = newStep;
            stepPanel.Controls.Clear();
            if (stepControl != null) stepControl.Dispose();
            stepControl = null;
            if (step == null || step.WizardControlType == null) return;
            Text = serviceProvider != null && serviceProvider.TransTable != null && step.TitleTranslationKey != null
                ? serviceProvider.TransTable.Translate(step.TitleTranslationKey)
                : step.TitleTranslationKey;
            stepControl = (ConfigurationWizardUserControl)Activator.CreateInstance(step.WizardControlType);
            stepControl.NextEnabledChanged += (sender, e) => nextButton.Enabled = ((ConfigurationWizardUserControl)sender).NextEnabled;
            nextButton.Enabled = stepControl.NextEnabled;
            stepControl.Configuration = Configuration;
            stepControl.Dock = DockStyle.Fill;
            stepPanel.Controls.Add(stepControl);
            stepControl.ServiceProvider = serviceProvider;
            stepControl.Load();
            stepControl.Entering();
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI
{
    /// <summary>
    /// The configuration of the project (the plug-in's summary panel shows it) and the wizard that changes it. The
    /// page loads the project's configuration into Configuration and takes a changed one on ConfigurationChanged.
    /// </summary>
    public class ConfigurationPanel : Zallevia.EditorSDK.Forms.UserControl
    {
        private RepositoryFactory repositoryFactory;
        private ConfigurationWizardUserControl summaryPanel;
        private Type customSummaryPanelType;
        private Label invalidConfigurationLabel;
        private bool configurationChangeable = true;
        private readonly Button changeButton = new Button { Text = "...", Dock = DockStyle.Bottom, Name = "changeButton" };

        public ConfigurationPanel()
        {
            Configuration = new Configuration();
            WizardOptions = new Classes.WizardOptions();
            Controls.Add(changeButton);
            changeButton.Click += (sender, e) => ShowConfigurationWizardDialog();
        }

        /// <summary>The project's configuration.</summary>
        public Configuration Configuration { get; private set; }

        public RepositoryFactory RepositoryFactory
        {
            get { return repositoryFactory; }
            set
            {
                repositoryFactory = value;
                Configuration.RepositoryFactory = value;
            }
        }

        /// <summary>The plug-in's panel that shows the configuration (a ConfigurationWizardUserControl).</summary>
        public Type CustomSummaryPanelType
        {
            get { return customSummaryPanelType; }
            set
            {
                customSummaryPanelType = value;
                if (summaryPanel != null)
                {
                    Controls.Remove(summaryPanel);
                    summaryPanel.Dispose();
                    summaryPanel = null;
                }
            }
        }

        /// <summary>The first step of the wizard.</summary>
        public ConfigurationStep InitialWizardStep { get; set; }

        public Classes.WizardOptions WizardOptions { get; private set; }

        public Configuration.LinearMeasurementSystems LinearMeasurementSystem
        {
            get { return Configuration.LinearMeasurementSystem; }
            set { Configuration.LinearMeasurementSystem = value; }
        }

        public Configuration.RotativeMeasurementSystems RotativeMeasurementSystem { get; set; }

        /// <summary>Whether the wizard may change the configuration (the device is offline).</summary>
        public bool ConfigurationChangeable
        {
            get { return configurationChangeable; }
            set
            {
                configurationChangeable = value;
                changeButton.Enabled = value;
            }
        }

        /// <summary>The wizard ends with a new configuration; the handler may cancel it.</summary>
        public event EventHandler<ConfigurationChangingEventArgs> ConfigurationChanging;

        /// <summary>The configuration was changed.</summary>
        public event EventHandler ConfigurationChanged;

        /// <summary>Shows the configuration in the summary panel (the page loads it first).</summary>
        public void ShowSummary()
        {
            if (customSummaryPanelType == null || ServiceProvider == null || Configuration.Virgin) return;
            if (summaryPanel == null)
            {
                summaryPanel = (ConfigurationWizardUserControl)Activator.CreateInstance(customSummaryPanelType);
                summaryPanel.Configuration = Configuration;
                summaryPanel.Dock = DockStyle.Fill;
                Controls.Add(summaryPanel);
                summaryPanel.ServiceProvider = ServiceProvider;
            }
            if (invalidConfigurationLabel != null) invalidConfigurationLabel.Visible = false;
            summaryPanel.Visible = true;
            summaryPanel.Entering();
        }

        /// <summary>
        /// Shows the configuration the project stores when the database no longer holds its components (or it was made by
        /// another plug-in version): the stored descriptions in place of the summary.
        /// </summary>
        public void ShowInvalidConfiguration(string motorDescription, string motorGearFactor, bool motorBrake, bool motorEncoder,
                                             string axisDescription, string axisExternalGearFactor, string axisParallelMount,
                                             Version configurationVersion, Version plugInVersion)
        {
            if (summaryPanel != null) summaryPanel.Visible = false;
            if (invalidConfigurationLabel == null)
            {
                invalidConfigurationLabel = new Label { Dock = DockStyle.Fill, Name = "invalidConfigurationLabel" };
                Controls.Add(invalidConfigurationLabel);
            }
            invalidConfigurationLabel.Text = string.Join(Environment.NewLine, new[]
            {
                "Motor: " + motorDescription + " (gear " + motorGearFactor + ", brake " + motorBrake + ", encoder " + motorEncoder + ")",
                "Axis: " + axisDescription + " (external gear " + axisExternalGearFactor + ", parallel mount " + axisParallelMount + ")",
                "Configuration " + configurationVersion + ", plug-in " + plugInVersion
            });
            invalidConfigurationLabel.Visible = true;
        }

        /// <summary>Runs the wizard on a copy of the configuration and takes the result (ChangeConfiguration).</summary>
        public void ShowConfigurationWizardDialog()
        {
            if (!ConfigurationChangeable || InitialWizardStep == null) return;
            Configuration copy = Configuration.Clone();
            copy.Uncommitted = true;
            using (var wizard = new ConfigurationWizardForm(ServiceProvider, copy, InitialWizardStep))
            {
                if (wizard.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    ChangeConfiguration(wizard.Configuration);
                }
            }
        }

        /// <summary>
        /// Takes the configuration unless a ConfigurationChanging handler cancels it; true if taken (ConfigurationChanged
        /// is raised then).
        /// </summary>
        public bool ChangeConfiguration(Configuration newConfiguration)
        {
            var args = new ConfigurationChangingEventArgs(newConfiguration);
            EventHandler<ConfigurationChangingEventArgs> changing = ConfigurationChanging;
            if (changing != null) changing(this, args);
            if (args.Cancel) return false;
            newConfiguration.Uncommitted = false;
            Configuration = newConfiguration;
            if (summaryPanel != null) summaryPanel.Configuration = newConfiguration;
            EventHandler changed = ConfigurationChanged;
            if (changed != null) changed(this, EventArgs.Empty);
            ShowSummary();
            return true;
        }
    }
}
