/*
 * Borderless popup form, kept out of the taskbar, that hosts one inner control and places itself
 * against a parent control. ShowDropDown and CloseDropDown toggle a private show flag, so repeated
 * calls do nothing. Opening raises DropDownOpen, then sizes and places the form, shows it and
 * focuses it. Closing reactivates the owner, hides the form and raises DropDownClosed. Escape and
 * Enter close it according to DropDownFlags, losing activation closes it too, and every command
 * key is also offered to CmdKey subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	[Flags()]
	public enum DropDownFlags 
	{
		CloseOnEscape=0x1, 
		CloseOnEnter=0x2,
		CloseOnMouseDeactivate=0x4,
	}

	/// <summary>
	/// Summary description for ctlDropDown.
	/// </summary>
	public class DropDown : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelContainer;
		private bool show=false;
		private System.Drawing.Point startLocation = new Point(0, 0);
		private DropDownFlags flags = DropDownFlags.CloseOnEscape | DropDownFlags.CloseOnEnter;

		private System.Windows.Forms.Control parentControl;
		private System.Windows.Forms.Control innerControl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DropDown()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor first because the InnerControl setter needs
		/// panelContainer, which InitializeComponent creates.
		/// </summary>
		public DropDown(System.Windows.Forms.Control innerControl, System.Windows.Forms.Control parentControl, System.Windows.Forms.Form owner) : this()
		{
			Owner = owner;
			InnerControl = innerControl;
			ParentControl = parentControl;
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelContainer = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelContainer
			// 
			this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(144, 176);
			this.panelContainer.TabIndex = 0;
			// 
			// DropDown
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(144, 176);
			this.ControlBox = false;
			this.Controls.Add(this.panelContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DropDown";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ctlDropDownCustom";
			this.ResumeLayout(false);

		}
		#endregion

		public System.Windows.Forms.Control ParentControl
		{
			get
			{
				return parentControl;
			}

			set
			{
				parentControl = value;
			}
		}

		public System.Windows.Forms.Control InnerControl
		{
			get
			{
				return innerControl;
			}

			set
			{
				// Clearing first keeps at most one inner control in the panel; assigning null just
				// empties it.
				panelContainer.Controls.Clear();
				innerControl = value;
				if (innerControl != null)
				{
					panelContainer.Controls.Add(innerControl);
				}
			}
		}

		public DropDownFlags DropDownFlags
		{
			get
			{
				return flags;
			}

			set
			{
				flags = value;
			}
		}

		public void ShowDropDown()
		{
			if (show)
				return;

			if (ParentControl == null)
				throw new System.ApplicationException("ParentControl is null");
			
			if (Owner == null)
				throw new System.ApplicationException("Owner is null");

			show = true;

			OnDropDownOpen(EventArgs.Empty);
		}

		public void CloseDropDown()
		{
			if (!show)
				return;
			
			// Cleared before OnDropDownClosed because Owner.Activate deactivates this form. The
			// resulting OnDeactivate call to CloseDropDown must find show already false and
			// return.
			show = false;
			OnDropDownClosed(EventArgs.Empty);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			// Keeps the form exactly as wide as the inner control; the nested SizeChanged raised
			// by this assignment finds the widths equal and stops.
			if (innerControl != null && innerControl.Width != this.Width)
				this.Width = innerControl.Width;
		}

		private void UpdateLocation()
		{	
			if (innerControl != null)
			{
				innerControl.Refresh();
				// Widens the inner control to at least the parent's width (a parent of 120 and an
				// inner control of 100 give 120); the form then takes the inner control's size.
				innerControl.Width = Math.Max(parentControl.Width, innerControl.Width);
				innerControl.Location = new Point(0,0);
				this.Size = innerControl.Size;
			}
			else
			{
				this.Size = parentControl.Size;
			}

			Rectangle clientRect = parentControl.RectangleToScreen(parentControl.ClientRectangle);
  
			// Do screen stuff...
			Screen myScreen = Screen.FromControl(parentControl);
			int iScreenLeftTop  = myScreen.Bounds.X;
			int iScreenLeftBottom = myScreen.Bounds.X + myScreen.Bounds.Width;
			int iScreenBottom = myScreen.Bounds.Y + myScreen.Bounds.Height; 

			// We have to work out locations for the drop down portion of the combo...
			int dropDownWidth = this.Width;
			int dropDownHeight = this.Height;

			// iScreenLeftTop holds the screen's left edge and iScreenLeftBottom its right edge.
			// Example: on a screen from 0 to 1024, a parent at X 900 that is 100 wide and a popup
			// 200 wide give 1100, which exceeds 1024. If the parent's top-right point is on this
			// screen, the popup starts at 1000 - 200 = 800.
			if ((clientRect.X + dropDownWidth) <= iScreenLeftBottom)
			{
				// start at our left-hand edge
				if (clientRect.X < iScreenLeftTop)
				{
					startLocation.X = iScreenLeftTop;	
				}
				else
				{
					startLocation.X = clientRect.X;
				}
			}
			else
			{			
				if (Screen.FromPoint(new Point(clientRect.X + clientRect.Width, clientRect.Y)).Equals(myScreen))
				{
					// Start at our right hand edge 
					startLocation.X = clientRect.Right - dropDownWidth;
				}
				else
				{
					startLocation.X = iScreenLeftBottom - dropDownWidth;
				}
			}

			// Check our vertical sizing
			if ((clientRect.Bottom + dropDownHeight) <= iScreenBottom)
			{
				// use the default location of below this control
				startLocation.Y = clientRect.Bottom - 1;
			}
			else
			{
				// put it on top of this control
				startLocation.Y = (clientRect.Y - dropDownHeight) + 1;
			}
			
			this.Location = startLocation;
		}

		public delegate void CmdKeyEventHander(object sender, CmdKeyEventArgs m);

		public event CmdKeyEventHander CmdKey;

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((flags & DropDownFlags.CloseOnEscape) == DropDownFlags.CloseOnEscape)
			{
				if (keyData == Keys.Escape)
				{
					DialogResult = DialogResult.Cancel;
					CloseDropDown();
				}
			}

			if ((flags & DropDownFlags.CloseOnEnter) == DropDownFlags.CloseOnEnter)
			{
				if (keyData == Keys.Return)
				{
					DialogResult = DialogResult.OK;
					CloseDropDown();
				}
			}

			// Escape and Enter still reach CmdKey subscribers after any close; a subscriber that
			// sets Ret to true marks the key as handled.
			if (OnCmdKey(ref msg, keyData))
				return true;

			return base.ProcessCmdKey (ref msg, keyData);
		}

		protected virtual bool OnCmdKey(ref Message msg, Keys keyData)
		{
			if (CmdKey != null)
			{
				CmdKeyEventArgs args = new CmdKeyEventArgs(msg, keyData);
				CmdKey(this, args);
				// Copies back whatever message the subscriber left in the args.
				msg = args.Msg;
				return args.Ret;
			}

			return false;
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate (e);
			CloseDropDown();
		}

		protected virtual void OnDropDownOpen(EventArgs e)
		{
			// Raised before UpdateLocation, so sizes changed by handlers are used when placing the
			// form.
			if (DropDownOpen != null)
				DropDownOpen(this, e);
			
			UpdateLocation();

			Show();
			Focus();
		}

		protected virtual void OnDropDownClosed(EventArgs e)
		{
			Owner.Activate();
			Hide();

			if (DropDownClosed != null)
				DropDownClosed(this, e);
		}

		public event EventHandler DropDownOpen;
		public event EventHandler DropDownClosed;
	}
}
