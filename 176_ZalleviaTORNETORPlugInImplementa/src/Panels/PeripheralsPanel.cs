/*
 * Builds the peripherals configuration tab page, with one overview tab followed by one tab for
 * each of five device slots. InitSP creates the tabs and subscribes to each device's name-changing
 * event, and CleanupSP removes those subscriptions. Whenever a name changes, tab visibility and
 * titles are refreshed: a slot with no name is hidden, and a named slot shows its name as the tab
 * title.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Tracing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// panel for io configuration
	/// </summary>
	public class PeripheralsPanel : TabableCmxrMainPage
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Both loops index DeviceList by this fixed bound of 5, so DeviceList needs at least five
		/// entries or an index exception follows.
		/// </summary>
		private TabablePage[] devices = new TabablePage[5];

		public PeripheralsPanel()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP();

			// initialize overview
			base.AddTabPage("PeripheralsOverview", typeof(PeripheralsOverviewPanel));

			// add device configurattion tabs
			for(int i = 0; i < devices.Length; i++)
			{
				// Each tab is first titled with the device's current name and is given a
				// configuration wrapping that device entry; it is kept so its visibility can be
				// toggled later.
				devices[i] = base.AddTabPage(
					Params.Cmxr.Peripheral.DeviceList[i].DeviceName.Value,
					typeof(PeripheralsDevicePanel),
					new PeripheralDeviceConfiguration(Params.Cmxr.Peripheral.DeviceList[i]));
			}

			// subscribe to device name ValueChanging 
			// -> update titles of the tabs
			foreach(CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry in Params.Cmxr.Peripheral.DeviceList)
			{
				deviceEntry.DeviceName.ValueChanging += new Variable.VariableChangingEventHandler(this.CopDeviceNames_ValueChanging);
			}

			// Runs once here so the initial visibility matches the names before any change event
			// fires.
			this.UpdateTabsVisibility();
		}

		protected override void CleanupSP()
		{
			foreach(CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry in Params.Cmxr.Peripheral.DeviceList)
			{
				// Removal works even with a newly created delegate, because delegates compare
				// equal by target and method.
				deviceEntry.DeviceName.ValueChanging -= new Variable.VariableChangingEventHandler(this.CopDeviceNames_ValueChanging);
			}
		
			base.CleanupSP();
		}

		private void CopDeviceNames_ValueChanging(object sender, VariableChangingEventArgs e)
		{
			// BeginInvoke queues the refresh on the control's thread, so the names are read after
			// this handler has returned rather than during the change notification.
			this.BeginInvoke(new MethodInvoker(this.UpdateTabsVisibility));
		}

		private void UpdateTabsVisibility()
		{
			for(int i = 0; i < devices.Length; i++)
			{
				string deviceName = Params.Cmxr.Peripheral.DeviceList[i].DeviceName.Value;
				// A null or empty name hides the tab, for example "" gives Visible = false.
				this.devices[i].Visible = (deviceName != null && deviceName.Length > 0);
				this.devices[i].TitleTranslationKey = deviceName;
			}
		}


		// ---
		// copy and paste handling
		// ---

		public override CopyPasteVariable[] GetCopyVariables()
		{
			return null; 
		}

		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
		}
	}
}
