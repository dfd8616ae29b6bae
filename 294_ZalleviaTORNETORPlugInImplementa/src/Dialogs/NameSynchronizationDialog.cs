/*
 * A modal dialog shows a device name and a project name next to a warning icon and lets the user
 * choose which side to take, returning that choice as a SynchronizationAction. The static
 * ShowDialog creates the dialog, fills both read-only value panels, runs it modally and reads
 * Action once it closes. The two choice buttons set Action and close the dialog. Cancel, Escape or
 * the title bar close it without touching Action, so the initial Cancel value is returned.
 */
#region using ...
using System;
using System.Drawing;
using System.Windows.Forms;


using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.DialogHelper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
#endregion // using ...

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs 
{
	public class NameSynchronizationDialog : Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.CMAXBaseDialog
	{
		private Zallevia.EditorSDK.Forms.Button btnFromDevice;
		private Zallevia.EditorSDK.Forms.Button btnFromProject;
		private Zallevia.EditorSDK.Forms.Button btnCancel;
		private Zallevia.EditorSDK.Forms.Label lblMessage;
		private Zallevia.EditorSDK.Forms.ValuePanel vpDevice;
		private Zallevia.EditorSDK.Forms.ValuePanel vpProject;

		/// <summary>
		/// Starts as Cancel so every way of closing other than the two choice buttons reports
		/// Cancel.
		/// </summary>
		private CMAXConstants.SynchronizationAction m_action = CMAXConstants.SynchronizationAction.Cancel;

		private System.ComponentModel.Container components = null;

		public NameSynchronizationDialog()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnFromDevice = new Zallevia.EditorSDK.Forms.Button();
			this.btnFromProject = new Zallevia.EditorSDK.Forms.Button();
			this.btnCancel = new Zallevia.EditorSDK.Forms.Button();
			this.vpDevice = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.vpProject = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.lblMessage = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			// 
			// btnFromDevice
			// 
			this.btnFromDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnFromDevice.Command = null;
			this.btnFromDevice.HelpInfo.Bookmark = "FromDeviceButton";
			this.btnFromDevice.Location = new System.Drawing.Point(62, 126);
			this.btnFromDevice.MouseDownCommand = null;
			this.btnFromDevice.MouseUpCommand = null;
			this.btnFromDevice.Name = "btnFromDevice";
			this.btnFromDevice.Size = new System.Drawing.Size(88, 23);
			this.btnFromDevice.TabIndex = 0;
			this.btnFromDevice.Text = "From Device";
			this.btnFromDevice.Click += new System.EventHandler(this.btnFromDevice_Click);
			// 
			// btnFromProject
			// 
			this.btnFromProject.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnFromProject.Command = null;
			this.btnFromProject.HelpInfo.Bookmark = "FromProjectButton";
			this.btnFromProject.Location = new System.Drawing.Point(158, 126);
			this.btnFromProject.MouseDownCommand = null;
			this.btnFromProject.MouseUpCommand = null;
			this.btnFromProject.Name = "btnFromProject";
			this.btnFromProject.Size = new System.Drawing.Size(88, 23);
			this.btnFromProject.TabIndex = 1;
			this.btnFromProject.Text = "From Project";
			this.btnFromProject.Click += new System.EventHandler(this.btnFromProject_Click);

			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Command = null;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.HelpInfo.Bookmark = "CancelButtton";
			this.btnCancel.Location = new System.Drawing.Point(254, 126);
			this.btnCancel.MouseDownCommand = null;
			this.btnCancel.MouseUpCommand = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// vpDevice
			// 
			this.vpDevice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.vpDevice.Command = null;
			this.vpDevice.Editable = false;
			this.vpDevice.HelpInfo.Bookmark = "DeviceValuePanel";
			this.vpDevice.LabelText = "Device:";
			this.vpDevice.LabelWidth = 64;
			this.vpDevice.LinkedVar = null;
			this.vpDevice.Location = new System.Drawing.Point(80, 32);
			this.vpDevice.Name = "vpDevice";
			this.vpDevice.ShowUnit = false;
			this.vpDevice.Size = new System.Drawing.Size(256, 24);
			this.vpDevice.TabIndex = 4;
			this.vpDevice.TabStop = false;
			this.vpDevice.UnitTranslate = false;
			this.vpDevice.UnitWidth = 40;
			this.vpDevice.ValueText = "";
			this.vpDevice.ValueTranslate = false;
			// 
			// vpProject
			// 
			this.vpProject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.vpProject.Command = null;
			this.vpProject.Editable = false;
			this.vpProject.HelpInfo.Bookmark = "ProjectValuePanel";
			this.vpProject.LabelText = "Project:";
			this.vpProject.LabelWidth = 64;
			this.vpProject.LinkedVar = null;
			this.vpProject.Location = new System.Drawing.Point(80, 8);
			this.vpProject.Name = "vpProject";
			this.vpProject.ShowUnit = false;
			this.vpProject.Size = new System.Drawing.Size(256, 24);
			this.vpProject.TabIndex = 5;
			this.vpProject.TabStop = false;
			this.vpProject.UnitTranslate = false;
			this.vpProject.UnitWidth = 40;
			this.vpProject.ValueText = "";
			this.vpProject.ValueTranslate = false;
			// 
			// lblMessage
			// 
			this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblMessage.Location = new System.Drawing.Point(8, 64);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(328, 56);
			this.lblMessage.TabIndex = 7;
			this.lblMessage.TextVarLink = null;
			this.lblMessage.TextWrap = true;
			// 
			// NameSynchronizationDialog
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 159);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.vpProject);
			this.Controls.Add(this.vpDevice);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnFromProject);
			this.Controls.Add(this.btnFromDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "NameSynchronizationDialog";
            this.HelpInfo.HelpFile = "NameSynchronizationDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NameSynchronizationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NameSynchronizationDialog";
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		public CMAXConstants.SynchronizationAction Action
		{
			get { return m_action; }
			set	{ m_action = value; }
		}

		/// <summary>
		/// Backed by the device panel's ValueText rather than a field, so setting it updates the
		/// display directly.
		/// </summary>
		public string DeviceName
		{
			get { return vpDevice.ValueText; }
			set { vpDevice.ValueText = value;  }
		}
		public string ProjectName
		{
			get { return vpProject.ValueText;  }
			set { vpProject.ValueText = value; }
		}
		#endregion // Properties

		#region Methods ------------------------------------------------------
		protected override void InitSP()
		{
			base.InitSP();

			vpDevice.LabelTranslationKey	= Translations.MessageBoxNameSynchronizationLabelDevice.ID;
			vpProject.LabelTranslationKey   = Translations.MessageBoxNameSynchronizationLabelProject.ID;
			lblMessage.TranslationKey		= Translations.MessageBoxNameSynchronizationMessage.ID;

			btnFromDevice.TranslationKey	= Translations.MessageBoxNameSynchronizationButtonFromDevice.ID;
			btnFromProject.TranslationKey	= Translations.MessageBoxNameSynchronizationButtonFromProject.ID;
			btnCancel.TranslationKey        = Translations.Cancel.ID;

            // Only From Project has its enabled state tied to this plugin status variable. From
            // Device and Cancel stay enabled.
            btnFromProject.EnabledVarLink   = Params.Drives.Plugin.Status.TORNETORPasswordEnteredCorrect;
				
			// Replaces the designer placeholder title with the translated one.
			Text  = Translations.MessageBoxNameSynchronizationTitle.TranslatedMsg; 
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// A 32x32 box at the top left, left of the value panels that start at x=80, so the
			// icon does not overlap them.
			Rectangle thmbRect = new Rectangle(16, 12, 32, 32);
			System.Drawing.Graphics g = e.Graphics;      
			g.DrawIconUnstretched(System.Drawing.SystemIcons.Warning, thmbRect);
		}


		public static CMAXConstants.SynchronizationAction ShowDialog(IWin32Window owner, IEditorServiceProvider provider, string deviceName, string projectName)
		{
			using(NameSynchronizationDialog dlg = new NameSynchronizationDialog())
			{
				dlg.ServiceProvider = provider;
				dlg.DeviceName      = deviceName;
				dlg.ProjectName     = projectName;
				dlg.ShowDialog(owner);
				// Action is read after the modal loop ends but before the using block disposes the
				// dialog.
				return dlg.Action;
			}
		}
		#endregion // Methods

		#region Eventhandler
		private void btnFromDevice_Click(object sender, System.EventArgs e)
		{
			Action = CMAXConstants.SynchronizationAction.FromDevice;
			// These buttons set no DialogResult of their own, so callers go by Action rather than
			// by the result of ShowDialog.
			Close();
		}

		private void btnFromProject_Click(object sender, System.EventArgs e)
		{
			Action = CMAXConstants.SynchronizationAction.FromProject;
			Close();
		}
		#endregion // Eventhandler
	}
}
