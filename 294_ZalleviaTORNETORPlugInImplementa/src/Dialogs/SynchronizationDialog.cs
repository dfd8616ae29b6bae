/*
 * Lets the user pick download, upload, sync or cancel for aligning data and returns the pick as a
 * DataSynchronizationAction. The caller supplies the message as a translation key, while InitSP
 * translates the buttons and title. Each action button stores its action and closes the form. The
 * static ShowDialog ignores the DialogResult and returns Action, so any other way of closing
 * reports the field's initial Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Constants;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	/// <summary>
	/// Dialog letting the user choose how project and device data are synchronized.
	/// </summary>
	public class SynchronizationDialog : CMAXBaseDialog
	{
		/// <summary>
		/// Only btnCancel has a DialogResult. The three action buttons close the form from their
		/// click handlers.
		/// </summary>
		private Zallevia.EditorSDK.Forms.Button btnCancel;
		private Zallevia.EditorSDK.Forms.Label lblMessage;
		private Zallevia.EditorSDK.Forms.Button btnUpload;
		private Zallevia.EditorSDK.Forms.Button btnDownload;
		private Zallevia.EditorSDK.Forms.Button btnSync;

		// member variable
		private CMAXConstants.DataSynchronizationAction m_action = CMAXConstants.DataSynchronizationAction.Cancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SynchronizationDialog()
		{
			//
			// Required for Windows Form Designer support
			//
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
			this.btnUpload = new Zallevia.EditorSDK.Forms.Button();
			this.btnDownload = new Zallevia.EditorSDK.Forms.Button();
			this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
			this.lblMessage = new Zallevia.EditorSDK.Forms.Label();
			this.btnSync = new Zallevia.EditorSDK.Forms.Button();
			this.SuspendLayout();
			// 
			// btnUpload
			// 
			this.btnUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpload.Command = null;
			this.btnUpload.HelpInfo.Bookmark = "UploadButton";
			this.btnUpload.Location = new System.Drawing.Point(152, 72);
			this.btnUpload.MouseDownCommand = null;
			this.btnUpload.MouseUpCommand = null;
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(80, 23);
			this.btnUpload.TabIndex = 1;
			this.btnUpload.Text = "Upload";
			this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
			// 
			// btnDownload
			// 
			this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDownload.Command = null;
			this.btnDownload.HelpInfo.Bookmark = "DownloadButton";
			this.btnDownload.Location = new System.Drawing.Point(72, 72);
			this.btnDownload.MouseDownCommand = null;
			this.btnDownload.MouseUpCommand = null;
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(80, 23);
			this.btnDownload.TabIndex = 0;
			this.btnDownload.Text = "Download";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Command = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.HelpInfo.Bookmark = "CancelButton";
			this.btnCancel.Location = new System.Drawing.Point(320, 72);
			this.btnCancel.MouseDownCommand = null;
			this.btnCancel.MouseUpCommand = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(64, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(344, 56);
			this.lblMessage.TabIndex = 7;
			this.lblMessage.TextVarLink = null;
			this.lblMessage.TextWrap = true;
			// 
			// btnSync
			// 
			this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSync.Command = null;
			this.btnSync.HelpInfo.Bookmark = "ComparisonButton";
			this.btnSync.Location = new System.Drawing.Point(232, 72);
			this.btnSync.MouseDownCommand = null;
			this.btnSync.MouseUpCommand = null;
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(80, 23);
			this.btnSync.TabIndex = 2;
			this.btnSync.Text = "Sync";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// SynchronizationDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(410, 103);
			this.Controls.Add(this.btnSync);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.btnUpload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.Bookmark = "SynchronizationDialog";
			this.HelpInfo.HelpFile = "SynchronizationDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SynchronizationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SynchronizationDialog";
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Defaults to Cancel through m_action's initializer, so closing without an action button
		/// reports Cancel.
		/// </summary>
		public CMAXConstants.DataSynchronizationAction Action
		{
			get { return m_action; }
			set { m_action = value; }
		}

		/// <summary>
		/// Passes straight through to lblMessage, so setting it before showing decides which
		/// translated message appears.
		/// </summary>
		public string MessageTranslationKey
		{
			get { return lblMessage.TranslationKey; }
			set { lblMessage.TranslationKey = value; }
		}

		#endregion

		#region Protected Methods
		/// <summary>
		/// initialize the service provider references.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			btnUpload.TranslationKey = Translations.MessageBoxSynchronizationButtonUpload.ID;
			btnDownload.TranslationKey = Translations.MessageBoxSynchronizationButtonDownload.ID;
			btnSync.TranslationKey = Translations.MessageBoxSynchronizationButtonSync.ID;
			btnCancel.TranslationKey = Translations.Cancel.ID;

			Text = Translations.MessageBoxSynchronizationTitle.TranslatedMsg;
		}
		#endregion

		#region Public Methods
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			// Same 32x32 spot as in the start-motion dialog, left of lblMessage at x=64.
			Rectangle rectangle = new Rectangle(16,12,32,32);
			Graphics graphics = e.Graphics;

			graphics.DrawIconUnstretched(SystemIcons.Exclamation, rectangle);
		}

		public static new CMAXConstants.DataSynchronizationAction ShowDialog(
			System.Windows.Forms.IWin32Window owner, 
			Zallevia.EditorSDK.IEditorServiceProvider provider, string messageTranslationKey)
		{		
			using(SynchronizationDialog dialog = new SynchronizationDialog())
			{
				dialog.ServiceProvider = provider;
				dialog.MessageTranslationKey = messageTranslationKey;
				// The DialogResult is discarded because the chosen action is carried by Action,
				// which is read before the using block disposes the dialog.
				dialog.ShowDialog(owner);
				return dialog.Action;
			}
		}

		#endregion	// Public Methods

		#region Event Handling

		/// <summary>
		/// The action buttons have no DialogResult, so each handler records its action and then
		/// calls Close explicitly.
		/// </summary>
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			Action = CMAXConstants.DataSynchronizationAction.Download;
			Close();
		}

		private void btnUpload_Click(object sender, System.EventArgs e)
		{
			Action = CMAXConstants.DataSynchronizationAction.Upload;
			Close();
		}

		private void btnSync_Click(object sender, System.EventArgs e)
		{
			Action = CMAXConstants.DataSynchronizationAction.Sync;
			Close();
		}

		#endregion
	}
}
