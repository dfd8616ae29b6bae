/*
 * Shows a device status panel, an optimize panel and a demo mode panel side by side as one output
 * page. When the service provider is set up, the demo mode panel is bound to the first axis's demo
 * mode parameter. Tab selection and deselection are passed on to the optimize and demo mode
 * panels. Leaving the page also stops a running demo sequence.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
	using System.Windows.Forms;
	using System.Drawing;

    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

    using Zallevia.TORNETOR.PlugInImplementation.CMAX;
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

	//==============================================================================
	// Abstract:
	// This class is the optimize page of CMAX.
	// It is displayed in the TORNETOR as output page.
	//==============================================================================
	public class Optimize : CMAXOutputPage, ITabSelection
	{
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OptimizeUserControl optimizeUserControl;
		/// <summary>
		/// Unlike the other two panels, this one gets no selection or deselection calls from this
		/// page; it is only created and placed.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl deviceStatusUserControl;
		private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DemoModeControl demoMode;

		#region --- Constructors/Destructors ---

		//----------------------------------------------------- Optimize::Optimize ---
		//
		// Abstract:
		//  This is the standard constructor.
		//
		//----------------------------------------------------------------------------
		public Optimize()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// HelpInfo
			this.HelpInfo.HelpFile = "OptimizeUserControl";
			this.HelpInfo.Bookmark = "OutputPageOptimize";
		}

		#endregion


		#region --- Functions ---

		//---------------------------------------------------- Optimize::InitSP ---
		//
		// Abstract:
		//		Initialize the service provider.
		//
		//--------------------------------------------------------------------------
		protected override void InitSP()
		{
			base.InitSP();
			// Runs after the base initialization and binds only axis index 0's demo mode
			// parameter.
			demoMode.DemoModeParameter = Params.CMAX.Axis[0].DemoMode;
		}

		#endregion

		#region --- From ITabSelection ---

		//----------------------------------------------------- Optimize::OnSelection ---
		//
		// Abstract:
		//		On selction of this output page.
		//
		//-------------------------------------------------------------------------------
		public void OnSelection()
		{
			SimulateMouseDown();
			optimizeUserControl.OnSelection();
			demoMode.OnSelection();
		}


		//----------------------------------------------------- Optimize::OnDeselection ---
		//
		// Abstract:
		//		On deselction of this output page.
		//
		//-------------------------------------------------------------------------------
		public void OnDeselection()
		{
			// A demo sequence still running when the page is left is stopped; any other motion
			// mode is left as it is.
			if (Params.Runtime.DeviceStatus.Motion.Mode.Value == CMAXVarsT.MotionModeEnum.DemoSequence) ServiceProvider.SendCommand("StopCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
			optimizeUserControl.OnDeselection();
			demoMode.OnDeselection();
		}
		#endregion

		#region --- From ICyclicCommand ---

		public string[] GetCyclicCommands()
		{
			// This array pairs by index with the one from GetCyclicIntervals, so "UploadOptimize"
			// repeats with interval 1000.
			return new string[] { "UploadOptimize" };
		}

		public int[] GetCyclicIntervals()
		{
			return new int[] { 1000 };
		}

		#endregion

		#region --- From IValidation ---

		//--------------------------------------------------- ::IsValid ---------
		//
		// Abstract:
		//	Checks, if the values are valid.
		//
		//-----------------------------------------------------------------------
		public bool IsValid()
		{
			return true;
		}
		#endregion

		/// <summary>
		/// The panels start at x = 4, 430 and 788 with widths 420, 352 and 220, so 6-pixel gaps
		/// separate them; AutoScroll lets the 1062-wide page scroll when shown narrower.
		/// </summary>
		private void InitializeComponent()
		{
			this.deviceStatusUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DeviceStatusControl();
			this.optimizeUserControl = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OptimizeUserControl();
			this.demoMode = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.DemoModeControl();
			this.SuspendLayout();
			// 
			// deviceStatusUserControl
			// 
			this.deviceStatusUserControl.Command = null;
			this.deviceStatusUserControl.HelpInfo.Bookmark = "";
			this.deviceStatusUserControl.HelpInfo.HelpFile = "DeviceStatusUserControl";
			this.deviceStatusUserControl.LinkedVar = null;
			this.deviceStatusUserControl.Location = new System.Drawing.Point(4, 0);
			this.deviceStatusUserControl.Name = "deviceStatusUserControl";
			this.deviceStatusUserControl.Size = new System.Drawing.Size(420, 216);
			this.deviceStatusUserControl.TabIndex = 3;
			// 
			// optimizeUserControl
			// 
			this.optimizeUserControl.Command = null;
			this.optimizeUserControl.HelpInfo.Bookmark = "";
			this.optimizeUserControl.HelpInfo.HelpFile = "OptimizeUserControl";
			this.optimizeUserControl.LinkedVar = null;
			this.optimizeUserControl.Location = new System.Drawing.Point(430, 0);
			this.optimizeUserControl.Name = "optimizeUserControl";
			this.optimizeUserControl.Size = new System.Drawing.Size(352, 216);
			this.optimizeUserControl.TabIndex = 1;
			// 
			// demoMode
			// 
			this.demoMode.Command = null;
			this.demoMode.HelpInfo.Bookmark = "";
			this.demoMode.HelpInfo.HelpFile = "DemoModeUserControl";
			this.demoMode.LinkedVar = null;
			this.demoMode.Location = new System.Drawing.Point(788, 0);
			this.demoMode.Name = "demoMode";
			this.demoMode.Size = new System.Drawing.Size(220, 216);
			this.demoMode.TabIndex = 2;
			// 
			// Optimize
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.demoMode);
			this.Controls.Add(this.optimizeUserControl);
			this.Controls.Add(this.deviceStatusUserControl);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.Events.GotFocusEvent = false;
			this.HelpInfo.Events.MouseDownEvent = true;
			this.HelpInfo.HelpFile = null;
			this.Name = "Optimize";
			this.Size = new System.Drawing.Size(1062, 251);
			this.ResumeLayout(false);

		}
	}
}
