using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms
{
    /// <summary>
    /// Summary description for ProgressWindow.
    /// </summary>
	public class ProgressWindow : System.Windows.Forms.Form
	{
		#region Class ProgressWindow

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.ProgressBar progressBar;
		private System.ComponentModel.Container components = null;

		#region Constructor Destructor

		/// <summary>
		/// Conctructor
		/// </summary>
		public ProgressWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Triggers the monitor to show that an action is happending.
		/// </summary>
		public void Progress()
		{
			if (progressBar.Value == 100)
			{
				progressBar.Value = 0;
			}
			else
			{
				progressBar.Value += 1;
			}

			Invalidate();
			Update();
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(8, 8);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(280, 23);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 0;
            // 
            // ProgressWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(296, 38);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProgressWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Starting Editor...";
            this.ResumeLayout(false);

		}
        #endregion

		#endregion
	}
}
