using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
	/// <summary>
	/// Container page for an axis's digital I/O: a common tab plus an option-card tab that is shown
	/// only while that axis's option slot holds an I/O extension.
	/// </summary>
	public class DigitalIOPanel : TabableAxisPage
	{
		private TabableDrivesMainPage.TabablePage optionCard;

		#region Constructors

		/// <summary>
		/// Constructor only used by Designer!
		/// </summary>
		public DigitalIOPanel()
		{
			InitializeComponent();
		}

		public DigitalIOPanel(AxisPageConfiguration configuration)
			: base(configuration)
		{
			InitializeComponent();
		}

		#endregion Constructors

		#region Overrides

		/// <summary>
		/// Is called on Init
		/// </summary>
		protected override void InitSP()
		{
			base.InitSP();

			this.AddTabPage(Translations.InterfaceDigitalPageCommon.ID, typeof(DigitalPanel), this.PageConfiguration);
			// The option-card tab handle is kept so UpdateOptionCard can toggle its visibility
			// later.
			this.optionCard = this.AddTabPage(Translations.InterfaceDigitalPageOptionCard.ID, typeof(DigitalOptionCardPanel), this.PageConfiguration);

			this.HelpInfo.HelpFile = this.GetType().Name;

			// Create registration on variable value changed event
			Params.Cmmx.Configuration.OptionSlot0.ValueChanged += new EventHandler(OptionSlotValueChanged);
			// Both slots are watched on every axis page, because either slot changing may affect
			// this page; the axis index filter is applied in UpdateOptionCard.
			Params.Cmmx.Configuration.OptionSlot1.ValueChanged += new EventHandler(OptionSlotValueChanged);

			// Initialize page 
			UpdateOptionCard();
		}

		/// <summary>
		/// Is called when the program cleans up the plug-in
		/// </summary>
		protected override void CleanupSP()
		{
			// Remove registration of variable value changed event
			Params.Cmmx.Configuration.OptionSlot0.ValueChanged -= new EventHandler(OptionSlotValueChanged);
			// Removal with a new delegate of the same method and target detaches the handler added
			// in InitSP, so the variables stop holding this page after cleanup.
			Params.Cmmx.Configuration.OptionSlot1.ValueChanged -= new EventHandler(OptionSlotValueChanged);

			base.CleanupSP();
		}

		#endregion Overrides


		#region Private

		/// <summary>
		/// Is called when variables 'Params.Cmmx.Configuration.OptionSlot0 or Params.Cmmx.Configuration.OptionSlot1' changed
		/// </summary>
		private void OptionSlotValueChanged(object sender, EventArgs e)
		{
			// Value-changed events may arrive off the UI thread; UpdateOptionCard marshals itself
			// when needed.
			UpdateOptionCard();
		}

		/// <summary>
		/// Method to update the page 
		/// </summary>
		private void UpdateOptionCard()
		{
			// When called from another thread, the update is re-posted to the form's UI thread and
			// this call returns without touching controls.
			if (this.ParentForm != null && this.ParentForm.InvokeRequired == true)
			{
				this.ParentForm.BeginInvoke(new MethodInvoker(UpdateOptionCard));
			}
			else
			{
				// Without a service provider the page is not initialised yet, so visibility is
				// left unchanged.
				if (this.ServiceProvider != null)
				{
					// Axis 0 follows slot 0 and axis 1 follows slot 1; any other axis index leaves
					// the tab hidden.
					bool enabled =
						(this.AxisIndex == 0 && Params.Cmmx.Configuration.OptionSlot0.Value == CMMXBaseVarsT.ConfigurationOptionSlotEnum.IOExtension) ||
						(this.AxisIndex == 1 && Params.Cmmx.Configuration.OptionSlot1.Value == CMMXBaseVarsT.ConfigurationOptionSlotEnum.IOExtension);

					this.optionCard.Visible = enabled;
				}
			}
		}

		#endregion Private

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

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
			// DigitalIOPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "DigitalIOPanel";
			this.Size = new System.Drawing.Size(953, 856);
			this.ResumeLayout(false);

		}

		#endregion Component Designer generated code
	}
}
