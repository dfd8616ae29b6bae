/*
 * Asks whether a motion should start now and returns the DialogResult: OK from the start button,
 * Cancel from the cancel button. InitSP sets the translation keys and title, and OnPaint draws the
 * system exclamation icon beside the message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	/// <summary>
	/// Dialog asking whether a motion should be started now.
	/// </summary>
	public class StartMotionDialog : CMAXBaseDialog
	{
		#region constructor/destructor stuff
		private Zallevia.EditorSDK.Forms.Button btnCancel;
		private Zallevia.EditorSDK.Forms.Label lblMessage;
		private Zallevia.EditorSDK.Forms.Button btnStartNow;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StartMotionDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnStartNow = new Zallevia.EditorSDK.Forms.Button();
			this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
			this.lblMessage = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// btnStartNow
			// 
			this.btnStartNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStartNow.Command = null;
			this.btnStartNow.HelpInfo.Bookmark = "StartNowButton";
			this.btnStartNow.Location = new System.Drawing.Point(192, 48);
			this.btnStartNow.MouseDownCommand = null;
			this.btnStartNow.MouseUpCommand = null;
			this.btnStartNow.Name = "btnStartNow";
			this.btnStartNow.Size = new System.Drawing.Size(104, 23);
			this.btnStartNow.TabIndex = 0;
			this.btnStartNow.Text = "Start now";
			this.btnStartNow.Click += new System.EventHandler(this.btnStartNow_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Command = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.HelpInfo.Bookmark = "CancelButton";
			this.btnCancel.Location = new System.Drawing.Point(304, 48);
			this.btnCancel.MouseDownCommand = null;
			this.btnCancel.MouseUpCommand = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(104, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblMessage.Location = new System.Drawing.Point(64, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(344, 32);
			this.lblMessage.TabIndex = 2;
			this.lblMessage.TextVarLink = null;
			this.lblMessage.TextWrap = true;
			// 
			// StartMotionDialog
			// 
			this.AcceptButton = this.btnStartNow;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(418, 79);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnStartNow);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.Bookmark = "StartMotionDialog";
			this.HelpInfo.HelpFile = "StartMotionDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartMotionDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Start now?";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// initialize the service provider references.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			lblMessage.TranslationKey = Translations.MessageBoxStartMotionMessage.ID;
			btnStartNow.TranslationKey = Translations.MessageBoxStartNowButton.ID;
			btnCancel.TranslationKey = Translations.Cancel.ID;
			Text = Translations.MessageBoxStartMotionTitle.TranslatedMsg;
		}
		#endregion

		#region Protected Methods and Event Handling
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			// A 32x32 box at (16,12) sits left of lblMessage, which starts at x=64.
			Rectangle rect = new Rectangle(16,12,32,32);
			Graphics g = e.Graphics;
			g.DrawIconUnstretched(SystemIcons.Exclamation, rect);
		}

		public static new DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider provider)
		{
			using (StartMotionDialog dlg = new StartMotionDialog()) 
			{
				dlg.ServiceProvider = provider;
				// The modal return value is ignored and DialogResult is read instead. Closing
				// through the title bar leaves Cancel there.
				dlg.ShowDialog(owner);
				return dlg.DialogResult;
			}
		}

		/// <summary>
		/// btnStartNow has no DialogResult set in the designer, so this handler sets OK itself.
		/// Because it is the AcceptButton, Enter triggers it too.
		/// </summary>
		private void btnStartNow_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion
	}
}
