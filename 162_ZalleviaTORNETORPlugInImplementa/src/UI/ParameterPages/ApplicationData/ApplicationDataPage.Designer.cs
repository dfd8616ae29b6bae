namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData
{
    partial class ApplicationDataPage
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method to support the designer. Do not
        /// change the contents of this method in the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ApplicationDataPage
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ApplicationDataPage";
            this.Size = new System.Drawing.Size(1500, 480);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
