/*
 * Base for output page controls that bind to the online axis. InitSP runs the base setup and then
 * LinkOnlineAxisIndex. CleanupSP runs UnlinkOnlineAxisIndex before the base cleanup, undoing the
 * link in reverse order. Subclasses override the two empty hooks to bind and unbind their
 * variables and event handlers, so each binding made in one hook should be undone in the other.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
	public class OnlineAxisUserControl : CmmxBaseUserControl
	{
		private System.ComponentModel.IContainer components = null;

		public OnlineAxisUserControl()
		{
			InitializeComponent();
		}

		protected override void InitSP()
		{
			base.InitSP();
			LinkOnlineAxisIndex();
		}

		protected override void CleanupSP()
		{
			UnlinkOnlineAxisIndex();
			base.CleanupSP();
		}

		#region Variable linking
		/// <summary>
		/// Empty by default; runs only after base.InitSP has finished.
		/// </summary>
		protected virtual void LinkOnlineAxisIndex()
		{
		}

		protected virtual void UnlinkOnlineAxisIndex()
		{
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OnlineAxisUserControl
			// 
			this.Name = "OnlineAxisUserControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
