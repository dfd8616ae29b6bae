namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Homing
{
	public partial class HomingPage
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
			this.SuspendLayout();
			// 
			// HelpInfo 
			// 
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			// 
			// HomingPage
			// 
			this.Name = "HomingPage";
			this.Size = new System.Drawing.Size(1500, 886);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
