using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// The arrow button of a custom combo box: draws a combo drop-down button (pressed while the mouse is
	/// down) and carries the help information of its combo.
	/// </summary>
	[ToolboxItem(false)]
	public class DropDownButton : Control, IHelpSupport
	{
		private bool pressed;
		private HelpInfo helpInfo;

		public DropDownButton()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		public HelpInfo HelpInfo
		{
			get
			{
				if (helpInfo == null)
					helpInfo = new HelpInfo(this, DesignMode);
				return helpInfo;
			}
		}

		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}

		internal void SetHelpInfo(HelpInfo helpInfo)
		{
			this.helpInfo = helpInfo;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ButtonState state = !Enabled ? ButtonState.Inactive : (pressed ? ButtonState.Pushed : ButtonState.Normal);
			ControlPaint.DrawComboButton(e.Graphics, ClientRectangle, state);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = e.Button == MouseButtons.Left;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			Invalidate();
			base.OnEnabledChanged(e);
		}
	}
}
