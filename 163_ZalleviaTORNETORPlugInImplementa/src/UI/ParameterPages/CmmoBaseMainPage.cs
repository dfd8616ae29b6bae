using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Esdk = Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Base for non-tabbed parameter pages. Its controls are disabled while no device configuration
    /// is present, unless a derived page sets DependsOnConfiguration to false.
    /// </summary>
    public class CmmoBaseMainPage : DrivesMainPage
    {
        /// <summary>
        /// The CmmoBase specific goto-page translation table
        /// </summary>
        private readonly CMMOBaseTranslationTable translationTable;

        /// <summary>
        /// Accessor to a Global Variables of ServieProvider as CmmoBase Global Variables
        /// </summary>
        /// <value>The params.</value>
        protected ICMMOBaseVarsT Params
        {
            // The cast throws InvalidCastException if the global variables are not an
            // ICMMOBaseVarsT, so this page only works with a CmmoBase service provider.
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }
        /// <summary>
        /// Gets the translations.
        /// </summary>
        /// <value>The translations.</value>
        protected CMMOBaseTranslationTable Translations
        {
            get { return (CMMOBaseTranslationTable)ServiceProvider.TransTable; }
        }
        protected RepositoryFactory  RepositoryFactory
        {
            // The cast assumes the service provider is a CmmoBaseDataManager; any other provider
            // type throws here.
            get { return ((CmmoBaseDataManager)this.ServiceProvider).RepositoryFactory; }
        }

        /// <summary>
        /// When <see langword="true"/> controls of this MainPage are only enabled onece a correct 
        /// configuration has been performed.<br />
        /// </summary>
        /// <remarks>
        /// SIDE-NOTE: when using the setup data hotline for a long time, a hotline based translation table and special controls you could let
        /// the controls always be enabled and do the database access and correct it on your own.
        /// </remarks>
        /// <value>
        /// 	<c>true</c> when the controls depend on the configuration, <c>false</c> otherwise.
        /// </value>
        protected bool DependsOnConfiguration { private get; set; }

        /// <summary>Whether the page shows the panel that tells of a missing configuration (the configuration page itself doesn't).</summary>
        protected bool ConfigurationInfoPanelVisible { get; set; }

        /// <summary>
        /// Parametrised constructor for designer
        /// </summary>
        public CmmoBaseMainPage()
        {
            InitializeComponent();
            // On by default, so derived pages must opt out explicitly to stay enabled before a
            // configuration exists.
            DependsOnConfiguration = true;
        }

        /// <summary>
        /// Inits the plug-in data controls.
        /// </summary>
        protected override void InitSP()
        {
            // Help is set up before base initialisation, and the binding, unit, translation and
            // tooltip hooks run after it.
            SetupHelp();

            base.InitSP();
            
            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
            SetupToolTips();

            // Re-evaluates the enabled state whenever the configuration flag changes; CleanupSP
            // removes this handler again.
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged += ConfigurationPresent_ValueChanged;

            // Sets the initial state, because ValueChanged only fires on later changes.
            UpdateEnabled();
        }

        protected override void CleanupSP()
        {
            // Unsubscribes so the page is not kept alive or updated by the variable after cleanup.
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged -= ConfigurationPresent_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Handles the ValueChanged event of the configuration_present variable.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConfigurationPresent_ValueChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// Add some specific controls to the main page
        /// </summary>
        protected virtual void SetupDataBinding()
        {
        }

        /// <summary>
        /// If a controls valuebinding did not setup a unit system, it have to be done here!
        /// </summary>
        protected virtual void SetupUnitTypes()
        {
        }

        /// <summary>
        /// Goto-mapping has to do be setted up here, if not easy done in ValueBinding
        /// </summary>
        protected virtual void SetupTranslations()
        {
        }

        /// <summary>
        /// This special setup function covers the adding of HelpFile and Bookmarks to
        /// all big windows-containers including the tabpages.
        /// </summary>
        protected virtual void SetupHelp()
        {
        }

        /// <summary>
        /// Setups the tool tips, if not setted up in the variablebinding.
        /// </summary>
        protected virtual void SetupToolTips()
        {
        }

        /// <summary>
        /// Updates the controls enabled state.
        /// </summary>
        private void UpdateEnabled()
        {
            // True when the page ignores the configuration or a configuration is present;
            // otherwise every control is disabled.
            bool tempValue = !DependsOnConfiguration || Params.CmmoBase.Runtime.Configuration.Present.Value;

            SetEnabled(Controls, tempValue);
        }

        /// <summary>
        /// sets the property enabled of all controls on this page
        /// </summary>
        /// <param name="controlCollection">The current control collection.</param>
        /// <param name="value">OTrue to enable, Fals to disable controls.</param>
        private void SetEnabled(Control.ControlCollection controlCollection, bool value)
        {
            foreach (Control control in controlCollection)
            {
                // The new-configuration info panel always stays enabled, and its children are not
                // visited, so they keep their own state.
                if (control is NewConfigurationInfoPanel)
                {
                    control.Enabled = true;
                }
                else
                {
                    // Recurses into every nested control, so containers and their children get the
                    // same state.
                    control.Enabled = value;

                    if (control.Controls.Count >= 0)
                    {
                        SetEnabled(control.Controls, value);
                    }
                }
            }
        }

        /// <summary>
        /// Writes each copied value into the global variable with the same name. Entries with a
        /// null name are skipped.
        /// </summary>
        protected void PasteValuesIntoVariables(CopyPasteVariable[] copyPasteVariables)
        {

            // A fresh map is made on every call, so duplicate checks never carry over between
            // pastes.
            _valueMap = new Hashtable();

            string variableName;
            foreach (CopyPasteVariable cPvariable in copyPasteVariables)
            {
                variableName = cPvariable.VariableName;
                if (variableName != null && !_valueMap.ContainsKey(variableName))
                {
                    ServiceProvider.GlobalVariables[variableName].Value = (Esdk.Data.Variant)cPvariable.VariableValue;
                    _valueMap.Add(variableName, cPvariable.VariableValue);
                }
            }
        }


        Hashtable _valueMap;







        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // CmmoBaseMainPage
            //
            DoubleBuffered = true;
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            Name = "CmmoBaseMainPage";
            Size = new Size(1588, 681);

            ResumeLayout(false);
        }

        #endregion
    }
}
