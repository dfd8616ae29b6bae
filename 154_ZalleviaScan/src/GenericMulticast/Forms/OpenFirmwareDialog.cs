using System;
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;

namespace Zallevia.Scan.GenericMulticast.Forms
{
	/// <summary>
	/// Modal Dialog to select firmware files
	/// </summary>
	public class OpenFirmwareDialog : Zallevia.Scan.Forms.OpenFirmwareDialogBase
	{
		#region Private Fields

		private readonly Container components;
		private readonly IFirmwareLoader firmwareLoader;
		private readonly IFirmwareItemInformation firmwareItemInformation;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for the OpenFirmwareDialog.
		/// </summary>
		public OpenFirmwareDialog(IFirmwareCommunicator firmwareCommunicator, IFirmwareLoader firmwareLoader, IEditorServiceProvider serviceProvider)
		{
			InitializeComponent();

			this.firmwareLoader = firmwareLoader;
			// Only the first firmware item's information is shown; the information control is
			// placed into this dialog's own controls.
			this.firmwareItemInformation = firmwareCommunicator.FirmwareFileInformation;
			// copy information tab into dialog panel
			this.firmwareItemInformation.UserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Controls.Add(this.firmwareItemInformation.UserControl);

			UserControl.SetServiceProvider(this, serviceProvider);
			this.ClearTextBoxes();
		}

		#endregion


		#region Private Methods

		#region Base Implementaion

		protected override void OnFileNameChanged(System.Windows.Forms.IWin32Window sender, string fileName)
		{
			// Any load error is swallowed, so an unreadable file just leaves the fields cleared
			// and the base handler still runs.
			try
			{
				// Cleared first so a file that yields no items does not keep the previous file's
				// details on display.
				this.ClearTextBoxes();
				IFirmwareList list = this.firmwareLoader.Load(fileName);
				if(list != null && list.Count > 0)
				{
					// Only the first entry of the list is shown; an entry that is not an
					// IFirmwareItem is skipped.
					IFirmwareItem item = list[0] as IFirmwareItem;
					if (item != null)
					{
						this.firmwareItemInformation.SetFirmwareItem(item);						
					}
				}
			} catch (Exception) {
			}
			base.OnFileNameChanged(sender, fileName);
		}

		#region Cleanup

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"><c>true</c> − when disposing of managed and unmanaged resources of objects, otherwise <c>false</c>;
		/// <c>false</c> − when disposing only of unmanaged resources of objects</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose (disposing);
		}

		#endregion

		#endregion

		#region Form Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OpenFirmwareDialogBase
			// 
			this.Name = "OpenFirmwareDialogBase";
			this.Size = new System.Drawing.Size(184, 384);
			this.ResumeLayout(false);

		}
		#endregion


		#endregion
	}
}
