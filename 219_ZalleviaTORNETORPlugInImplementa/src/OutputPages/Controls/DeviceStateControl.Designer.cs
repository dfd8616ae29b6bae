namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    partial class DeviceStateControl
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.Size = new System.Drawing.Size(376, 216);
            // 
            // DeviceStateControl
            // 
            this.HelpInfo.HelpFile = "DynamicDataUserControl";
            this.Name = "DeviceStateControl";
            this.Size = new System.Drawing.Size(376, 216);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
