/*
 * Shows one position trigger as a 24-pixel-wide column of twelve check boxes, from top to bottom:
 * four position switches, four rotor position switches and four cam switches. Setting Index binds
 * the boxes to that trigger's parameters and enables only the cam box whose number matches the
 * trigger. The groups exclude each other. Checking a position or rotor box clears the trigger's
 * cam flag, checking a cam box clears all eight switch values, and EnableRotorPositionSwitches
 * disables the rotor boxes while any position box is checked. InitSP subscribes to the rotor
 * switches' Active parameters so that rotor availability follows them, and CleanupSP removes those
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// Summary description for PositionTriggerControl.
	/// </summary>
	public class PositionTriggerControl : CmmpAsUserControl
	{
		/// <summary>
		/// Fills the control and holds all twelve boxes at fixed 24-pixel vertical steps.
		/// </summary>
		private EditorSDK.Forms.Panel panelPnlBase;

		/// <summary>
		/// Checked follows the shown trigger's entry once Index is set, and Enabled follows the
		/// global PositionSwitches[n].Active through the EnabledVar bound in InitSP.
		/// </summary>
		private EditorSDK.Forms.CheckBox checkBoxPositionSwitch1;
		private EditorSDK.Forms.CheckBox checkBoxPositionSwitch2;
		private EditorSDK.Forms.CheckBox checkBoxPositionSwitch3;
		private EditorSDK.Forms.CheckBox checkBoxPositionSwitch4;

		/// <summary>
		/// Rotor boxes have no EnabledVar binding, and only EnableRotorPositionSwitches sets their
		/// Enabled state.
		/// </summary>
		private EditorSDK.Forms.CheckBox checkBoxRotorPositionSwitch4;
		private EditorSDK.Forms.CheckBox checkBoxRotorPositionSwitch3;
		private EditorSDK.Forms.CheckBox checkBoxRotorPositionSwitch2;
		private EditorSDK.Forms.CheckBox checkBoxRotorPositionSwitch1;
		/// <summary>
		/// Cam boxes have no EnabledChanged handler, so SetCamSwitch has to uncheck them itself
		/// before disabling them.
		/// </summary>
		private EditorSDK.Forms.CheckBox checkBoxCamSwitch1;
		private EditorSDK.Forms.CheckBox checkBoxCamSwitch2;
		private EditorSDK.Forms.CheckBox checkBoxCamSwitch3;
		private EditorSDK.Forms.CheckBox checkBoxCamSwitch4;

		/// <summary>
		/// Trigger number last passed to Index, which the handlers use to address Triggers[index].
		/// It stays 0 until Index is set.
		/// </summary>
		private int index;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PositionTriggerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// All four boxes of a group share one help bookmark.
			this.checkBoxPositionSwitch1.HelpInfo.Bookmark = "PositionSwitch";
			this.checkBoxPositionSwitch2.HelpInfo.Bookmark = "PositionSwitch";
			this.checkBoxPositionSwitch3.HelpInfo.Bookmark = "PositionSwitch";
			this.checkBoxPositionSwitch4.HelpInfo.Bookmark = "PositionSwitch";

			this.checkBoxRotorPositionSwitch4.HelpInfo.Bookmark = "RotorPositionSwitch";
			this.checkBoxRotorPositionSwitch3.HelpInfo.Bookmark = "RotorPositionSwitch";
			this.checkBoxRotorPositionSwitch2.HelpInfo.Bookmark = "RotorPositionSwitch";
			this.checkBoxRotorPositionSwitch1.HelpInfo.Bookmark = "RotorPositionSwitch";

			this.checkBoxCamSwitch1.HelpInfo.Bookmark = "CamSwitch";
			this.checkBoxCamSwitch2.HelpInfo.Bookmark = "CamSwitch";
			this.checkBoxCamSwitch3.HelpInfo.Bookmark = "CamSwitch";
			this.checkBoxCamSwitch4.HelpInfo.Bookmark = "CamSwitch";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelPnlBase = new EditorSDK.Forms.Panel();
			this.checkBoxCamSwitch4 = new EditorSDK.Forms.CheckBox();
			this.checkBoxCamSwitch3 = new EditorSDK.Forms.CheckBox();
			this.checkBoxCamSwitch2 = new EditorSDK.Forms.CheckBox();
			this.checkBoxCamSwitch1 = new EditorSDK.Forms.CheckBox();
			this.checkBoxRotorPositionSwitch4 = new EditorSDK.Forms.CheckBox();
			this.checkBoxRotorPositionSwitch3 = new EditorSDK.Forms.CheckBox();
			this.checkBoxRotorPositionSwitch2 = new EditorSDK.Forms.CheckBox();
			this.checkBoxRotorPositionSwitch1 = new EditorSDK.Forms.CheckBox();
			this.checkBoxPositionSwitch4 = new EditorSDK.Forms.CheckBox();
			this.checkBoxPositionSwitch3 = new EditorSDK.Forms.CheckBox();
			this.checkBoxPositionSwitch2 = new EditorSDK.Forms.CheckBox();
			this.checkBoxPositionSwitch1 = new EditorSDK.Forms.CheckBox();
			this.panelPnlBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelPnlBase
			// 
			this.panelPnlBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPnlBase.Controls.Add(this.checkBoxCamSwitch4);
			this.panelPnlBase.Controls.Add(this.checkBoxCamSwitch3);
			this.panelPnlBase.Controls.Add(this.checkBoxCamSwitch2);
			this.panelPnlBase.Controls.Add(this.checkBoxCamSwitch1);
			this.panelPnlBase.Controls.Add(this.checkBoxRotorPositionSwitch4);
			this.panelPnlBase.Controls.Add(this.checkBoxRotorPositionSwitch3);
			this.panelPnlBase.Controls.Add(this.checkBoxRotorPositionSwitch2);
			this.panelPnlBase.Controls.Add(this.checkBoxRotorPositionSwitch1);
			this.panelPnlBase.Controls.Add(this.checkBoxPositionSwitch4);
			this.panelPnlBase.Controls.Add(this.checkBoxPositionSwitch3);
			this.panelPnlBase.Controls.Add(this.checkBoxPositionSwitch2);
			this.panelPnlBase.Controls.Add(this.checkBoxPositionSwitch1);
			this.panelPnlBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPnlBase.Location = new System.Drawing.Point(0, 0);
			this.panelPnlBase.Name = "panelPnlBase";
			this.panelPnlBase.Size = new System.Drawing.Size(24, 304);
			this.panelPnlBase.TabIndex = 0;
			// 
			// checkBoxCamSwitch4
			// 
			this.checkBoxCamSwitch4.CheckedVarLink = null;
			this.checkBoxCamSwitch4.Location = new System.Drawing.Point(4, 280);
			this.checkBoxCamSwitch4.Name = "checkBoxCamSwitch4";
			this.checkBoxCamSwitch4.Size = new System.Drawing.Size(16, 24);
			this.checkBoxCamSwitch4.TabIndex = 11;
			this.checkBoxCamSwitch4.CheckedChanged += new EventHandler(CamSwitchCheckedChanged);
			// 
			// checkBoxCamSwitch3
			// 
			this.checkBoxCamSwitch3.CheckedVarLink = null;
			this.checkBoxCamSwitch3.Location = new System.Drawing.Point(4, 256);
			this.checkBoxCamSwitch3.Name = "checkBoxCamSwitch3";
			this.checkBoxCamSwitch3.Size = new System.Drawing.Size(16, 24);
			this.checkBoxCamSwitch3.TabIndex = 10;
			this.checkBoxCamSwitch3.CheckedChanged += new EventHandler(CamSwitchCheckedChanged);
			// 
			// checkBoxCamSwitch2
			// 
			this.checkBoxCamSwitch2.CheckedVarLink = null;
			this.checkBoxCamSwitch2.Location = new System.Drawing.Point(4, 232);
			this.checkBoxCamSwitch2.Name = "checkBoxCamSwitch2";
			this.checkBoxCamSwitch2.Size = new System.Drawing.Size(16, 24);
			this.checkBoxCamSwitch2.TabIndex = 9;
			this.checkBoxCamSwitch2.CheckedChanged += new EventHandler(CamSwitchCheckedChanged);
			// 
			// checkBoxCamSwitch1
			// 
			this.checkBoxCamSwitch1.CheckedVarLink = null;
			this.checkBoxCamSwitch1.Location = new System.Drawing.Point(4, 208);
			this.checkBoxCamSwitch1.Name = "checkBoxCamSwitch1";
			this.checkBoxCamSwitch1.Size = new System.Drawing.Size(16, 24);
			this.checkBoxCamSwitch1.TabIndex = 8;
			this.checkBoxCamSwitch1.CheckedChanged += new EventHandler(CamSwitchCheckedChanged);
			// 
			// checkBoxRotorPositionSwitch4
			// 
			this.checkBoxRotorPositionSwitch4.CheckedVarLink = null;
			this.checkBoxRotorPositionSwitch4.Location = new System.Drawing.Point(4, 176);
			this.checkBoxRotorPositionSwitch4.Name = "checkBoxRotorPositionSwitch4";
			this.checkBoxRotorPositionSwitch4.Size = new System.Drawing.Size(16, 24);
			this.checkBoxRotorPositionSwitch4.TabIndex = 7;
			this.checkBoxRotorPositionSwitch4.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxRotorPositionSwitch4.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxRotorPositionSwitch3
			// 
			this.checkBoxRotorPositionSwitch3.CheckedVarLink = null;
			this.checkBoxRotorPositionSwitch3.Location = new System.Drawing.Point(4, 152);
			this.checkBoxRotorPositionSwitch3.Name = "checkBoxRotorPositionSwitch3";
			this.checkBoxRotorPositionSwitch3.Size = new System.Drawing.Size(16, 24);
			this.checkBoxRotorPositionSwitch3.TabIndex = 6;
			this.checkBoxRotorPositionSwitch3.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxRotorPositionSwitch3.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxRotorPositionSwitch2
			// 
			this.checkBoxRotorPositionSwitch2.CheckedVarLink = null;
			this.checkBoxRotorPositionSwitch2.Location = new System.Drawing.Point(4, 128);
			this.checkBoxRotorPositionSwitch2.Name = "checkBoxRotorPositionSwitch2";
			this.checkBoxRotorPositionSwitch2.Size = new System.Drawing.Size(16, 24);
			this.checkBoxRotorPositionSwitch2.TabIndex = 5;
			this.checkBoxRotorPositionSwitch2.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxRotorPositionSwitch2.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxRotorPositionSwitch1
			// 
			this.checkBoxRotorPositionSwitch1.CheckedVarLink = null;
			this.checkBoxRotorPositionSwitch1.Location = new System.Drawing.Point(4, 104);
			this.checkBoxRotorPositionSwitch1.Name = "checkBoxRotorPositionSwitch1";
			this.checkBoxRotorPositionSwitch1.Size = new System.Drawing.Size(16, 24);
			this.checkBoxRotorPositionSwitch1.TabIndex = 4;
			this.checkBoxRotorPositionSwitch1.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxRotorPositionSwitch1.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxPositionSwitch4
			// 
			this.checkBoxPositionSwitch4.CheckedVarLink = null;
			this.checkBoxPositionSwitch4.Location = new System.Drawing.Point(4, 72);
			this.checkBoxPositionSwitch4.Name = "checkBoxPositionSwitch4";
			this.checkBoxPositionSwitch4.Size = new System.Drawing.Size(16, 24);
			this.checkBoxPositionSwitch4.TabIndex = 3;
			this.checkBoxPositionSwitch4.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxPositionSwitch4.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxPositionSwitch3
			// 
			this.checkBoxPositionSwitch3.CheckedVarLink = null;
			this.checkBoxPositionSwitch3.Location = new System.Drawing.Point(4, 48);
			this.checkBoxPositionSwitch3.Name = "checkBoxPositionSwitch3";
			this.checkBoxPositionSwitch3.Size = new System.Drawing.Size(16, 24);
			this.checkBoxPositionSwitch3.TabIndex = 2;
			this.checkBoxPositionSwitch3.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxPositionSwitch3.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxPositionSwitch2
			// 
			this.checkBoxPositionSwitch2.CheckedVarLink = null;
			this.checkBoxPositionSwitch2.Location = new System.Drawing.Point(4, 24);
			this.checkBoxPositionSwitch2.Name = "checkBoxPositionSwitch2";
			this.checkBoxPositionSwitch2.Size = new System.Drawing.Size(16, 24);
			this.checkBoxPositionSwitch2.TabIndex = 1;
			this.checkBoxPositionSwitch2.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxPositionSwitch2.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// checkBoxPositionSwitch1
			// 
			this.checkBoxPositionSwitch1.CheckedVarLink = null;
			this.checkBoxPositionSwitch1.Location = new System.Drawing.Point(4, 0);
			this.checkBoxPositionSwitch1.Name = "checkBoxPositionSwitch1";
			this.checkBoxPositionSwitch1.Size = new System.Drawing.Size(16, 24);
			this.checkBoxPositionSwitch1.TabIndex = 0;
			this.checkBoxPositionSwitch1.EnabledChanged += new EventHandler(OnEnabledChanged);
			this.checkBoxPositionSwitch1.CheckedChanged += new EventHandler(OnCheckedChanged);
			// 
			// PositionTriggerControl
			// 
			this.Controls.Add(this.panelPnlBase);
			this.Name = "PositionTriggerControl";
			this.Size = new System.Drawing.Size(24, 304);
			this.panelPnlBase.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void InitSP()
		{
			base.InitSP();

			// The global switch's Active flag decides availability, whichever trigger is shown.
			this.checkBoxPositionSwitch1.EnabledVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[0].Active.FullName;
			this.checkBoxPositionSwitch2.EnabledVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[1].Active.FullName;
			this.checkBoxPositionSwitch3.EnabledVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[2].Active.FullName;
			this.checkBoxPositionSwitch4.EnabledVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches[3].Active.FullName;

			// Rotor availability also depends on the position group, so it is recomputed from
			// these events rather than bound through EnabledVar.
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[0].Active.ValueChanged += new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[1].Active.ValueChanged += new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[2].Active.ValueChanged += new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[3].Active.ValueChanged += new EventHandler(RotorPositionSwitch_ValueChanged);
			// Computes the initial state once, after subscribing, so later parameter changes only
			// update it.
			EnableRotorPositionSwitches();
		}

		protected override void CleanupSP()
		{
			// Delegates compare by target and method, so a new EventHandler removes the one added
			// in InitSP.
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[0].Active.ValueChanged -= new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[1].Active.ValueChanged -= new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[2].Active.ValueChanged -= new EventHandler(RotorPositionSwitch_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[3].Active.ValueChanged -= new EventHandler(RotorPositionSwitch_ValueChanged);

			base.CleanupSP();
		}

		public int Index
		{
			set
			{
				// Stored so that the checked-changed handlers can write to the same trigger.
				this.index = (int)value;
				this.checkBoxPositionSwitch1.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].PositionSwitches[0].FullName;
				this.checkBoxPositionSwitch2.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].PositionSwitches[1].FullName;
				this.checkBoxPositionSwitch3.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].PositionSwitches[2].FullName;
				this.checkBoxPositionSwitch4.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].PositionSwitches[3].FullName;

				this.checkBoxRotorPositionSwitch1.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].RotorPositionSwitches[0].FullName;
				this.checkBoxRotorPositionSwitch2.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].RotorPositionSwitches[1].FullName;
				this.checkBoxRotorPositionSwitch3.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].RotorPositionSwitches[2].FullName;
				this.checkBoxRotorPositionSwitch4.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].RotorPositionSwitches[3].FullName;

				// Clears every cam box first, so that after a trigger change only the matching box
				// is enabled.
				this.checkBoxCamSwitch1.Enabled = false;
				this.checkBoxCamSwitch2.Enabled = false;
				this.checkBoxCamSwitch3.Enabled = false;
				this.checkBoxCamSwitch4.Enabled = false;

				// For example, a value of 2 enables checkBoxCamSwitch3 and binds it to
				// Triggers[2].CamSwitchActive. Values outside 0 to 3 leave all four cam boxes
				// disabled, and this setter does not bind any of them.
				switch (value)
				{
					case 0:
						this.checkBoxCamSwitch1.Enabled = true;
						this.checkBoxCamSwitch1.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].CamSwitchActive.FullName;
						break;
					case 1:
						this.checkBoxCamSwitch2.Enabled = true;
						this.checkBoxCamSwitch2.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].CamSwitchActive.FullName;
						break;
					case 2:
						this.checkBoxCamSwitch3.Enabled = true;
						this.checkBoxCamSwitch3.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].CamSwitchActive.FullName;
						break;
					case 3:
						this.checkBoxCamSwitch4.Enabled = true;
						this.checkBoxCamSwitch4.CheckedVar = Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[value].CamSwitchActive.FullName;
						break;
					default:
						break;
				}
			}
		}

		#region RotorPostionSwitch handling
		private bool IsPositionSwichGroupChecked
		{
			get
			{
				// The non-short-circuit | reads all four boxes, and the result is true if any one
				// is checked.
				return
					checkBoxPositionSwitch1.Checked |
					checkBoxPositionSwitch2.Checked |
					checkBoxPositionSwitch3.Checked |
					checkBoxPositionSwitch4.Checked;
			}
		}

		private bool IsRotorPositionSwichGroupChecked
		{
			get
			{
				return
					checkBoxRotorPositionSwitch1.Checked |
					checkBoxRotorPositionSwitch2.Checked |
					checkBoxRotorPositionSwitch3.Checked |
					checkBoxRotorPositionSwitch4.Checked;
			}
		}

		private bool IsRotorPositionSwitchActive(int index)
		{
			// With no service provider, the switch counts as inactive, which keeps its rotor box
			// disabled.
			if (this.ServiceProvider == null)
			{
				return false;
			}

			return Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches[index].Active.Value;
		}

		private void EnableRotorPositionSwitches()
		{
			// For example, if position box 2 is checked, enabled is false, all four rotor boxes
			// are disabled, and OnEnabledChanged unchecks them.
			bool enabled = !IsPositionSwichGroupChecked;
			this.checkBoxRotorPositionSwitch1.Enabled = enabled & IsRotorPositionSwitchActive(0);
			this.checkBoxRotorPositionSwitch2.Enabled = enabled & IsRotorPositionSwitchActive(1);
			this.checkBoxRotorPositionSwitch3.Enabled = enabled & IsRotorPositionSwitchActive(2);
			this.checkBoxRotorPositionSwitch4.Enabled = enabled & IsRotorPositionSwitchActive(3);

			// When the cam function is not used, the cam boxes keep the state set by Index or
			// SetCamSwitch.
			if (Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value)
			{
				EnableCamSwitches(!IsPositionSwichGroupChecked && !IsRotorPositionSwichGroupChecked);
			}
		}
		#endregion

		/// <summary>
		/// Only the cam box of the trigger given by Index is changed, so the boxes of other triggers
		/// stay disabled whatever is passed.
		/// </summary>
		private void EnableCamSwitches(bool enabled)
		{
			// A null CheckedVar means Index has not bound this box, so it is left as it is.
			if (this.index == 0 && this.checkBoxCamSwitch1.CheckedVar != null)
			{
				this.checkBoxCamSwitch1.Enabled = enabled;
			}

			if (this.index == 1 && this.checkBoxCamSwitch2.CheckedVar != null)
			{
				this.checkBoxCamSwitch2.Enabled = enabled;
			}

			if (this.index == 2 && this.checkBoxCamSwitch3.CheckedVar != null)
			{
				this.checkBoxCamSwitch3.Enabled = enabled;
			}

			if (this.index == 3 && this.checkBoxCamSwitch4.CheckedVar != null)
			{
				this.checkBoxCamSwitch4.Enabled = enabled;
			}
		}

		private void OnCheckedChanged(object sender, EventArgs e)
		{
			if (sender is EditorSDK.Forms.CheckBox)
			{
				EditorSDK.Forms.CheckBox sendingCheckbox = sender as EditorSDK.Forms.CheckBox;
				// Only checking a box clears the trigger's cam flag, while unchecking it just
				// recomputes availability.
				if (sendingCheckbox.Checked == true)
				{
					Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].CamSwitchActive.Value = false;
				}
			}

			// This can disable rotor boxes, and their OnEnabledChanged then unchecks them, which
			// re-enters this handler with Checked false, so the cam flag is not touched again.
			EnableRotorPositionSwitches();
		}

		private void RotorPositionSwitch_ValueChanged(object sender, EventArgs e)
		{
			EnableRotorPositionSwitches();
		}

		private void OnEnabledChanged(object sender, EventArgs e)
		{
			// A box that can no longer be changed does not stay checked.
			if (((Zallevia.EditorSDK.Forms.CheckBox)(sender)).Enabled == false)
			{
				((Zallevia.EditorSDK.Forms.CheckBox)(sender)).Checked = false;
			}
		}
		#region CamSwitchhandling
		/// <summary>
		/// The number counts from 1, unlike Index, and any number other than 1 to 4 is ignored.
		/// </summary>
		public void SetCamSwitch(int number, bool value)
		{
			switch (number)
			{
				case 1:
					// Unchecks before disabling, because no EnabledChanged handler does this for
					// cam boxes.
					if (value == false)
					{
						this.checkBoxCamSwitch1.Checked = false;
					}
					this.checkBoxCamSwitch1.Enabled = value;
					break;
				case 2:
					if (value == false)
					{
						this.checkBoxCamSwitch2.Checked = false;
					}
					this.checkBoxCamSwitch2.Enabled = value;
					break;
				case 3:
					if (value == false)
					{
						this.checkBoxCamSwitch3.Checked = false;
					}
					this.checkBoxCamSwitch3.Enabled = value;
					break;
				case 4:
					if (value == false)
					{
						this.checkBoxCamSwitch4.Checked = false;
					}
					this.checkBoxCamSwitch4.Enabled = value;
					break;
			}
		}
		private void CamSwitchCheckedChanged(object sender, EventArgs e)
		{
		  if (sender is EditorSDK.Forms.CheckBox)
		  {
			  EditorSDK.Forms.CheckBox sendingCheckbox = sender as EditorSDK.Forms.CheckBox;
			  // Unchecking a cam box leaves the switch values unchanged.
			  if (sendingCheckbox.Checked == true)
			  {
				  // Clears the four entries of each list, one for each box in the position and
				  // rotor groups.
				  for (int i = 0; i < 4; i++)
				  {
					  Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].PositionSwitches[i].Value = false;
					  Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers[index].RotorPositionSwitches[i].Value = false;
				  }
			  }
	  	}
		}
		#endregion
	}
}
