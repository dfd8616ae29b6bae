using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// The panel shown when there are no option cards configured.
    /// </summary>
    public class NoCardsPanel : DrivesMainPage
	{
		#region Constructor & Destructor

		/// <summary>
		/// The constructor for the panel.
		/// </summary>
		public NoCardsPanel()
		{
			// Needed for Windows Form Designer support
			InitializeComponent();

		    labelHelpText.TranslationKey = "OptionCards_NoCardsText";
		}

		/// <summary>
		/// The destructor for the panel.
		/// </summary>
		/// <param name="disposing">Determines if all components should be disposed.</param>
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

		#endregion
        
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor.
		/// The Forms designer might not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelHelpText = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // labelHelpText
            // 
            this.labelHelpText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHelpText.Location = new System.Drawing.Point(0, 0);
            this.labelHelpText.Name = "labelHelpText";
            this.labelHelpText.Size = new System.Drawing.Size(1086, 604);
            this.labelHelpText.TabIndex = 0;
            this.labelHelpText.Text = "labelHelpText";
            this.labelHelpText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHelpText.TextWrap = true;
            // 
            // NoCardsPanel
            // 
            this.Controls.Add(this.labelHelpText);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "NoCardsPanel";
            this.Size = new System.Drawing.Size(1086, 604);
            this.ResumeLayout(false);

		}
		#endregion

        #region Variables

        // The components container
        private System.ComponentModel.Container components = null;
        private Zallevia.EditorSDK.Forms.Label labelHelpText;

        #endregion
	}
}
