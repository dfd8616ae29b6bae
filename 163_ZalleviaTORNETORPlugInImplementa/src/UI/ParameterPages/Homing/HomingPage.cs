using System;
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Homing
{
    /// <summary>
    /// HomingPage
    /// </summary>
    public class HomingPage : CmmoBaseTabableMainPage
    {
        #region Windows Forms Designer generated code

        /// <summary>
        /// container
        /// </summary>
        private IContainer components;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="HomingPage"/> class.
        /// </summary>
        public HomingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup the help.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "Homing";
        }

        /// <summary>
        /// Initializes SP
        /// </summary>
        protected override void InitSP()
        {
            // Call base implementation first.
            base.InitSP();
            // Tabs are added after the base initialisation; their order here sets the order in
            // which the tabs appear.
            AddTabPage(Translations.ParameterPageHomingMethod.ID, typeof(HomingMethodPage));
            AddTabPage(Translations.ParameterPageHomingSettings.ID, typeof(HomingSettingsPage));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            // Only designer components are disposed here; everything else is left to the base
            // page.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated code
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "HomingPage";
            this.Size = new System.Drawing.Size(1500, 886);
            this.ResumeLayout(false);
        }
    }
}
