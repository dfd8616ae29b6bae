namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    using System.Windows.Forms;

    partial class RecordTablePage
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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

            base.AutoScroll = false;

            this.HelpInfo.Bookmark = string.Empty;
            this.HelpInfo.HelpFile = null;
            this.Name = "RecordTablePage";
            this.Size = new System.Drawing.Size(1546, 1018);
            
            this.ResumeLayout(false);
        }
        #endregion
    }
}
