using System;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages
{

    public partial class ConfigurationPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.configurationPanel = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel();
            this.SuspendLayout();
            // 
            // configurationPanel
            // 
            this.configurationPanel.BackColor = System.Drawing.SystemColors.Control;
            this.configurationPanel.Command = null;
            this.configurationPanel.HelpInfo.Bookmark = "";
            this.configurationPanel.HelpInfo.HelpFile = "ConfigurationPanel";
            this.configurationPanel.LinkedVar = null;
            this.configurationPanel.Location = new System.Drawing.Point(3, 3);
            this.configurationPanel.MinimumSize = new System.Drawing.Size(600, 130);
            this.configurationPanel.Name = "configurationPanel";
            this.configurationPanel.Size = new System.Drawing.Size(600, 130);
            this.configurationPanel.TabIndex = 0;
            this.configurationPanel.ConfigurationChanging += new System.EventHandler<Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.Classes.ConfigurationChangingEventArgs>(this.ConfigurationPanel_ConfigurationChanging);
            this.configurationPanel.ConfigurationChanged += new System.EventHandler(this.ConfigurationPanel_ConfigurationChanged);
            // 
            // ConfigurationPage
            // 
            this.AutoSize = true;
            this.Controls.Add(this.configurationPanel);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ConfigurationPage";
            this.Size = new System.Drawing.Size(1500, 886);
            this.Controls.SetChildIndex(this.configurationPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Component Designer generated code

	    private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.ConfigurationPanel configurationPanel;
    }
}
