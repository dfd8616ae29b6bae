namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.MotorData
{
    partial class MotorDataPage
    {
        private System.ComponentModel.IContainer components;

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
            this.SuspendLayout();
            // 
            // MotorDataPage
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorDataPage";
            this.Size = new System.Drawing.Size(1500, 585);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
