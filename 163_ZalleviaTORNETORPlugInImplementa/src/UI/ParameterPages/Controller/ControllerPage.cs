/*
 * Container page with two tabs, controller information and network settings. Each tab is
 * registered by a translation key and a page type after the base InitSP has run, and the page's
 * help points at ControllerPage.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.Controller
{
    public class ControllerPage : CmmoBaseTabableMainPage
    {
        private System.ComponentModel.IContainer components;

        public ControllerPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides without calling the base and sets only the help file name.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "ControllerPage";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Each tab is registered with its title key and a page type rather than an instance.
            this.AddTabPage(Translations.ParameterPageController.ID, typeof(ControllerInformationPage));
            this.AddTabPage(Translations.ParameterPageNetworkSettingsTitle.ID, typeof(ControllerNetworkSettingsPage));
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the name, size and an empty help bookmark; the tabs come from InitSP.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerPage
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ControllerPage";
            this.Size = new System.Drawing.Size(1500, 549);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
