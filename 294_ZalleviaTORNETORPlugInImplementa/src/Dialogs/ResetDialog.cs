/*
 * Asks the user which data to reset and turns the choice into a ResetType. InitSP applies
 * translation keys and the title, enables the axis option only when the device is offline or the
 * plugin has write access, and runs the selection handler once so labels, icons and the reset
 * button match the radio buttons. The reset button maps the checked radio button to m_resetType.
 * The static ShowDialog returns that value only when the dialog closed with OK, and ResetNothing
 * otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.Common.Translation;

using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Constants;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Parameters;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
	/// <summary>
	/// Dialog shown if a device is reset. There is choice to reset the device or axis data.
	/// </summary>
	public class ResetDialog : CMAXBaseDialog
	{
		#region constructor/destructor stuff
		/// <summary>
		/// Both radio buttons are wired to checkedChanged, so every selection change refreshes the
		/// description labels, notice icons and reset button.
		/// </summary>
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonResetAxisData;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonResetDeviceData;
		private Zallevia.EditorSDK.Forms.Label labelDescriptionResetAxisData;
		private Zallevia.EditorSDK.Forms.Label labelDescriptionResetDeviceData;
		/// <summary>
		/// noticeIcon sits beside the axis description and noticeIcon1 beside the device
		/// description; updateButtons shows each one only while its radio button is checked.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon noticeIcon;
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon noticeIcon1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.Button buttonCancel;
		private Zallevia.EditorSDK.Forms.Button buttonResetData;

		public ResetDialog()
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
			this.components = new System.ComponentModel.Container();
			this.radioButtonResetAxisData = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonResetDeviceData = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.buttonCancel = new Zallevia.EditorSDK.Forms.Button();
			this.buttonResetData = new Zallevia.EditorSDK.Forms.Button();
			this.labelDescriptionResetAxisData = new Zallevia.EditorSDK.Forms.Label();
			this.labelDescriptionResetDeviceData = new Zallevia.EditorSDK.Forms.Label();
			this.noticeIcon = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
			this.noticeIcon1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NoticeIcon();
			this.SuspendLayout();
			// 
			// radioButtonResetAxisData
			// 
			this.radioButtonResetAxisData.HelpInfo.Bookmark = "ResetAxisDataButton";
			this.radioButtonResetAxisData.Location = new System.Drawing.Point(24, 16);
			this.radioButtonResetAxisData.Name = "radioButtonResetAxisData";
			this.radioButtonResetAxisData.Size = new System.Drawing.Size(448, 24);
			this.radioButtonResetAxisData.TabIndex = 14;
			this.radioButtonResetAxisData.Text = "ResetAxisData";
			this.radioButtonResetAxisData.TranslationKey = null;
			this.radioButtonResetAxisData.CheckedChanged += new System.EventHandler(this.checkedChanged);
			// 
			// radioButtonResetDeviceData
			// 
			this.radioButtonResetDeviceData.HelpInfo.Bookmark = "ResetDeviceDataButton";
			this.radioButtonResetDeviceData.Location = new System.Drawing.Point(24, 96);
			this.radioButtonResetDeviceData.Name = "radioButtonResetDeviceData";
			this.radioButtonResetDeviceData.Size = new System.Drawing.Size(448, 24);
			this.radioButtonResetDeviceData.TabIndex = 15;
			this.radioButtonResetDeviceData.Text = "ResetDeviceData";
			this.radioButtonResetDeviceData.TranslationKey = null;
			this.radioButtonResetDeviceData.CheckedChanged += new System.EventHandler(this.checkedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Command = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.HelpInfo.Bookmark = "Cancel";
			this.buttonCancel.Location = new System.Drawing.Point(344, 176);
			this.buttonCancel.MouseDownCommand = null;
			this.buttonCancel.MouseUpCommand = null;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(152, 24);
			this.buttonCancel.TabIndex = 37;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// buttonResetData
			// 
			this.buttonResetData.Command = null;
			this.buttonResetData.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonResetData.HelpInfo.Bookmark = "Okay";
			this.buttonResetData.Location = new System.Drawing.Point(184, 176);
			this.buttonResetData.MouseDownCommand = null;
			this.buttonResetData.MouseUpCommand = null;
			this.buttonResetData.Name = "buttonResetData";
			this.buttonResetData.Size = new System.Drawing.Size(152, 24);
			this.buttonResetData.TabIndex = 36;
			this.buttonResetData.Text = "Reset data";
			this.buttonResetData.Click += new System.EventHandler(this.okayButton_Click);
			// 
			// labelDescriptionResetAxisData
			// 
			this.labelDescriptionResetAxisData.Location = new System.Drawing.Point(80, 48);
			this.labelDescriptionResetAxisData.Name = "labelDescriptionResetAxisData";
			this.labelDescriptionResetAxisData.Size = new System.Drawing.Size(392, 37);
			this.labelDescriptionResetAxisData.TabIndex = 38;
			this.labelDescriptionResetAxisData.Text = "Description";
			this.labelDescriptionResetAxisData.TextVarLink = null;
			this.labelDescriptionResetAxisData.TextWrap = true;
			// 
			// labelDescriptionResetDeviceData
			// 
			this.labelDescriptionResetDeviceData.Location = new System.Drawing.Point(80, 128);
			this.labelDescriptionResetDeviceData.Name = "labelDescriptionResetDeviceData";
			this.labelDescriptionResetDeviceData.Size = new System.Drawing.Size(392, 37);
			this.labelDescriptionResetDeviceData.TabIndex = 39;
			this.labelDescriptionResetDeviceData.Text = "Description";
			this.labelDescriptionResetDeviceData.TextVarLink = null;
			this.labelDescriptionResetDeviceData.TextWrap = true;
			// 
			// noticeIcon
			// 
			this.noticeIcon.Location = new System.Drawing.Point(40, 48);
			this.noticeIcon.Name = "noticeIcon";
			this.noticeIcon.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Information;
			this.noticeIcon.Size = new System.Drawing.Size(32, 32);
			this.noticeIcon.TabIndex = 45;
			// 
			// noticeIcon1
			// 
			this.noticeIcon1.Location = new System.Drawing.Point(40, 128);
			this.noticeIcon1.Name = "noticeIcon1";
			this.noticeIcon1.Notice = Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.Notice.Information;
			this.noticeIcon1.Size = new System.Drawing.Size(32, 32);
			this.noticeIcon1.TabIndex = 46;
			// 
			// ResetDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(506, 206);
			this.Controls.Add(this.noticeIcon1);
			this.Controls.Add(this.noticeIcon);
			this.Controls.Add(this.labelDescriptionResetDeviceData);
			this.Controls.Add(this.labelDescriptionResetAxisData);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonResetData);
			this.Controls.Add(this.radioButtonResetDeviceData);
			this.Controls.Add(this.radioButtonResetAxisData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpInfo.Bookmark = "ResetDialog";
			this.HelpInfo.HelpFile = "ResetDialog";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResetDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ResetDialog";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Public Enumerations & Properties
		/// <summary>
		/// Resetting of device or axis data
		/// </summary>
		public enum ResetType
		{
			/// <summary>
			/// Do not reset any data
			/// </summary>
			ResetNothing,

			/// <summary>
			/// Reset device data
			/// </summary>
			ResetDeviceData,

			/// <summary>
			/// Reset axis X data
			/// </summary>
			ResetAxisX,

			/// <summary>
			/// Reset axis Y data
			/// </summary>
			ResetAxisY,

			/// <summary>
			/// Reset axes XY data
			/// </summary>
			ResetAxisXY,
		}

		/// <summary>
		/// Returns the Kind of reset that was chosen when the dialog closed.
		/// </summary>
		public ResetType ChosenResetType
		{
			// m_resetType keeps its default ResetNothing (the first enum member, value 0) until
			// okayButton_Click assigns it.
			get {return m_resetType;}
		}

		// member variable
		private ResetType m_resetType;
		#endregion

		#region Protected Methods
		/// <summary>
		/// initialize the service provider references.
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP ();

			//init translation stuff
			radioButtonResetAxisData.TranslationKey = Translations.ResetDialogRadioButtonResetAxisData.ID;
			radioButtonResetDeviceData.TranslationKey = Translations.ResetDialogRadioButtonResetDeviceData.ID;
			labelDescriptionResetAxisData.TranslationKey = Translations.ResetDialogDescriptionResetAxisData.ID;
			labelDescriptionResetDeviceData.TranslationKey = Translations.ResetDialogDescriptionResetDeviceData.ID;
			buttonResetData.TranslationKey = Translations.ResetDialogResetData.ID;
			buttonCancel.TranslationKey = Translations.Cancel.ID;
			Text = Translations.ResetDialogTitle.TranslatedMsg;

			//make user decide only if it's an offline configuration or he has write access
			radioButtonResetAxisData.Enabled = (!((IDrivesVarsT) Params).Drives.Device.Status.Online.Value || ((IDrivesVarsT) Params).Drives.Plugin.Status.WriteAccess.Value);
			// No CheckedChanged event has fired yet at this point, so the handler is called by
			// hand to set the initial enabled and visible states. The axis option above is
			// disabled only when the device is online and write access is off.
			checkedChanged(radioButtonResetAxisData, new EventArgs());
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// buttonCancel also carries DialogResult.Cancel, so the static ShowDialog sees a non-OK
		/// result and returns ResetNothing.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void okayButton_Click(object sender, System.EventArgs e)
		{
			// Device data is tested first. Of the axis values, this handler only ever produces
			// ResetAxisX. ResetNothing is the fallback when neither radio button is checked, even
			// though the result is still OK.
			if (radioButtonResetDeviceData.Checked)
			{
				// reset only device data/parameters
				m_resetType = ResetType.ResetDeviceData;
			}
			else if (radioButtonResetAxisData.Checked)
			{
				// reset axis data
				m_resetType = ResetType.ResetAxisX;

			}
			else
				m_resetType = ResetType.ResetNothing;
			// The result is set explicitly so that the static ShowDialog, which compares against
			// OK, returns ChosenResetType.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void checkedChanged(object sender, System.EventArgs e)
		{
			updateButtons();
		}
		#endregion

		#region private Methods

		// updates Button visible and Enable status
		private void updateButtons()
		{
			//activate the belonging description text
			labelDescriptionResetAxisData.Enabled = radioButtonResetAxisData.Checked;
			// The reset button is enabled only while one of the two radio buttons is checked.
			noticeIcon.Visible = radioButtonResetAxisData.Checked;
			
			labelDescriptionResetDeviceData.Enabled = radioButtonResetDeviceData.Checked;
			noticeIcon1.Visible = radioButtonResetDeviceData.Checked;

			//activate the reset-button
			
			buttonResetData.Enabled = (radioButtonResetDeviceData.Checked|| radioButtonResetAxisData.Checked);
		}
		#endregion

		#region Public methods

		/// <summary>
		/// create and show the Dialog.
		/// </summary>
		/// <returns>ResetType</returns>
		public static new ResetType ShowDialog(System.Windows.Forms.IWin32Window owner, Zallevia.EditorSDK.IEditorServiceProvider provider)
		{		
			using(ResetDialog dialog = new ResetDialog())
			{
				dialog.ServiceProvider = provider;
				// Any result other than OK, such as Cancel or closing the window, gives
				// ResetNothing. ChosenResetType is read inside the using block, before the dialog
				// is disposed.
				if (dialog.ShowDialog(owner)==DialogResult.OK)
					return dialog.ChosenResetType;
				return ResetType.ResetNothing;
			}
		}	
		#endregion
	}
}
