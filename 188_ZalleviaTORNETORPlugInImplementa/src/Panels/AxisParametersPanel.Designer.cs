namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	partial class AxisParametersPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// AxisParametersPanel
			// 
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "AxisParametersPanel";
			this.Size = new System.Drawing.Size(1433, 575);
			this.ResumeLayout(false);
		}
	}
}
