using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{
	/// <summary>
	/// Class UndockedDialog
	/// Implements a dialog window to
	/// display undocked user controls.
	/// </summary>
	public class UndockedDialog : CmmoBaseDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="UndockedDialog"/> class.
		/// </summary>
		/// <param name="undockedUserControlType"> Type of the undocked user control. </param>
		public UndockedDialog(Type undockedUserControlType) : base()
		{
			// Initialize the controls
			InitializeComponent();

			// Create a new instance of the undocked user control
			Control control = (Control) Activator.CreateInstance(undockedUserControlType);
			control.Location = new System.Drawing.Point(6, 6);

			// Set the help file for the control
			this.SetHelpFile(control, undockedUserControlType);

			// Add the control to the form
			Controls.Add(control);

			// Set size of new dialog to size of user control
			int borderWidth = this.Width - this.ClientRectangle.Width;
			int borderHeight = this.Height - this.ClientRectangle.Height;
			this.Size = new Size(control.Width + borderWidth + 12, control.Height + borderHeight + 12);
		}

    /// <summary>
    /// Initializes a new instance of the <see cref="UndockedDialog"/> class.
    /// </summary>
    /// <param name="undockedUserControlType"> Type of the undocked user control. </param>
    /// <param name="undockedUserControl"> The undocked user control. </param>
    public UndockedDialog(Type undockedUserControlType, UndockableUserControl undockedUserControl)
      : base()
    {
      // Initialize the controls
      InitializeComponent();

      // Fill the dialog with the undocked user control
      undockedUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      undockedUserControl.Dock = DockStyle.Fill;
      undockedUserControl.Location = new System.Drawing.Point(2, 2);

      // Set the help file for the control
      this.SetHelpFile(undockedUserControl, undockedUserControlType);

      // Add the control to the form
      Controls.Add(undockedUserControl);
    }

		protected override void InitSP()
		{
			base.InitSP();

			// Set the text of the window to the device family and the device instance name
			Variant deviceName = ((Variable)this.Params.System.DeviceInstanceName).Value;
			string deviceFamilyShortName = ((DataManager) this.ServiceProvider).Plugin.DeviceFamilyShortName;
			this.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1}", deviceFamilyShortName, deviceName);
		}

    /// <summary>
    /// Sets the help file.
    /// </summary>
    /// <param name="undockedUserControl">The undocked user control.</param>
    /// <param name="undockedUserControlType">The undocked user control type.</param>
    private void SetHelpFile(Control undockedUserControl, Type undockedUserControlType)
    {
      if (undockedUserControlType == typeof(DynamicDataUserControl))
      {
        ((DynamicDataUserControl)undockedUserControl).HelpFile = "OnlinePageOperate";
      }
      else if (undockedUserControlType == typeof(DiagnosticMemoryUserControl))
      {
        ((DiagnosticMemoryUserControl)undockedUserControl).HelpFile = "OnlinePageDiagnosis";
      }
    }

		/// <summary>
		/// Releases resource used by this instance.
		/// </summary>
		/// <param name="disposing">Dispose flag.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.SuspendLayout();
      // 
      // UndockedDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(92, 72);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UndockedDialog";
      this.ShowInTaskbar = false;
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "CMMOBase";
      this.TopMost = false;
      this.ResumeLayout(false);
    }
		#endregion
	}
}
