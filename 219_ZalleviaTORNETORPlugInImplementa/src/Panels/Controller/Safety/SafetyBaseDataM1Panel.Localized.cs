/*
 * Shows a safety-module panel with a confirm button that is enabled only while the device reports
 * online and ModuleChangeDetected returns true. Selecting the panel subscribes to changes of the
 * device Online flag and sets the button state. Deselection and CleanupSP unsubscribe the same
 * handler. A click checks Online again before calling ConfirmModule.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.Common.Translation;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Safety
{
	/// <summary>
	/// Safety Slot M1 Panel.
	/// </summary>
	public class SafetyBaseDataM1Panel : SafetyBasePanel
	{
		#region SafetyBasePanel members

		private Zallevia.EditorSDK.Forms.Button buttonConfirmModule;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot3;
		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelControllerDescription;
		/// <summary>
		/// Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanelOptionSlot3 = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelControllerDescription = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.buttonConfirmModule = new Zallevia.EditorSDK.Forms.Button();
			this.SuspendLayout();
			// 
			// valuePanelOptionSlot3
			// 
			this.valuePanelOptionSlot3.BackColor = System.Drawing.SystemColors.Control;
			this.valuePanelOptionSlot3.Command = null;
			this.valuePanelOptionSlot3.Editable = false;
			this.valuePanelOptionSlot3.EnumBinding = true;
			this.valuePanelOptionSlot3.LabelText = "valuePanelOptionSlot3";
			this.valuePanelOptionSlot3.LabelWidth = 144;
			this.valuePanelOptionSlot3.LinkedVar = null;
			this.valuePanelOptionSlot3.Location = new System.Drawing.Point(14, 49);
			this.valuePanelOptionSlot3.MaxValue = 0D;
			this.valuePanelOptionSlot3.MinValue = 0D;
			this.valuePanelOptionSlot3.Name = "valuePanelOptionSlot3";
			this.valuePanelOptionSlot3.Size = new System.Drawing.Size(408, 24);
			this.valuePanelOptionSlot3.TabIndex = 81;
			this.valuePanelOptionSlot3.TabStop = false;
			this.valuePanelOptionSlot3.UnitTranslate = false;
			this.valuePanelOptionSlot3.UnitWidth = 20;
			this.valuePanelOptionSlot3.ValueBackColor = System.Drawing.Color.Yellow;
			this.valuePanelOptionSlot3.ValueText = "";
			this.valuePanelOptionSlot3.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// valuePanelControllerDescription
			// 
			this.valuePanelControllerDescription.Command = null;
			this.valuePanelControllerDescription.Editable = false;
			this.valuePanelControllerDescription.LabelText = "valuePanelControllerDescription";
			this.valuePanelControllerDescription.LabelWidth = 144;
			this.valuePanelControllerDescription.LinkedVar = null;
			this.valuePanelControllerDescription.Location = new System.Drawing.Point(14, 19);
			this.valuePanelControllerDescription.MaxValue = 0D;
			this.valuePanelControllerDescription.MinValue = 0D;
			this.valuePanelControllerDescription.Name = "valuePanelControllerDescription";
			this.valuePanelControllerDescription.Size = new System.Drawing.Size(408, 24);
			this.valuePanelControllerDescription.TabIndex = 80;
			this.valuePanelControllerDescription.TabStop = false;
			this.valuePanelControllerDescription.UnitTranslate = false;
			this.valuePanelControllerDescription.UnitWidth = 20;
			this.valuePanelControllerDescription.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelControllerDescription.ValueText = "";
			this.valuePanelControllerDescription.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelControllerDescription.ValueTranslate = false;
			// 
			// buttonConfirmModule
			// 
			this.buttonConfirmModule.Command = null;
			this.buttonConfirmModule.Location = new System.Drawing.Point(14, 89);
			this.buttonConfirmModule.MouseDownCommand = null;
			this.buttonConfirmModule.MouseUpCommand = null;
			this.buttonConfirmModule.Name = "buttonConfirmModule";
			this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
			this.buttonConfirmModule.TabIndex = 84;
			this.buttonConfirmModule.Text = "buttonConfirmModule";
			this.buttonConfirmModule.Click += new System.EventHandler(this.buttonConfirmModule_Click);
			// 
			// SafetyBaseDataM1Panel
			// 
			this.Controls.Add(this.buttonConfirmModule);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "SafetyBaseDataM1Panel";
			this.Size = new System.Drawing.Size(917, 808);
			this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
			this.ResumeLayout(false);
		}
		public SafetyBaseDataM1Panel()
		{
			//
			// Required for Designer support
			//
			InitializeComponent();
		}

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

		public override void OnSelection()
		{
			base.OnSelection();

			// add events
			this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);

			// initalize control status
			SetModuleChangeButtonState();
		}

		/// <summary>
		/// Unsubscribing with a new delegate instance still works, because delegates compare equal
		/// by target and method.
		/// </summary>
		public override void OnDeselection()
		{
			// remove events
			this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);

			base.OnDeselection();
		}

		/// <summary>
		/// Also detaches the Online handler, so cleanup without a prior deselection leaves no
		/// subscription behind.
		/// </summary>
		protected override void CleanupSP()
		{
			// remove events
			this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);

			base.CleanupSP();
		}

		protected override void SetupTranslations()
		{
			base.SetupTranslations();

			// apply translations
			this.buttonConfirmModule.TranslationKey = this.Translations.SafetyConfirmModuleButton.ID;
		}

		protected override void SetupHelp()
		{
			base.SetupHelp();

			// set static help info
			this.HelpInfo.HelpFile = this.GetType().Name;
			// Reuses the button's translation key as its help bookmark, so the key assigned in
			// SetupTranslations decides the bookmark.
			this.buttonConfirmModule.HelpInfo.Bookmark = this.buttonConfirmModule.TranslationKey;
		}

		/// <summary>
		/// Recomputes the button state on every change of the Online flag, whichever way it
		/// changes.
		/// </summary>
		private void Online_ValueChanged(object sender, EventArgs e)
		{
			SetModuleChangeButtonState();
		}

		private void buttonConfirmModule_Click(object sender, EventArgs e)
		{
			// Online is read again at click time, so a click does nothing if the device went
			// offline after the button was enabled.
			bool online = this.Params.Drives.Device.Status.Online.Value;

			if (online)
			{
				// do the module change confirmation
				ConfirmModule();
			}
		}

		private void SetModuleChangeButtonState()
		{
			// Both conditions must hold: online but with no module change detected leaves the
			// button disabled.
			this.buttonConfirmModule.Enabled = this.Params.Drives.Device.Status.Online.Value && ModuleChangeDetected();
		}

		#endregion
	}
}
