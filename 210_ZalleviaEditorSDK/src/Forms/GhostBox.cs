/************************************************************************
GhostBox TM
************************************************************************/
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for GhostBox.
	/// </summary>
	public class GhostBox : GroupBox
	{
		public GhostBox()
		{
			// Assigned through base because the overriding Text setter discards every value, so
			// this caption cannot be changed.
			base.Text = "GhostBox TM";
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Border and caption are drawn only in the designer; at run time nothing is painted
			// here beyond the background.
			if (this.DesignMode)
			{
				base.OnPaint (e);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (this.DesignMode)
			{
				pevent.Graphics.Clear(Color.GhostWhite);
			}
			else
			{
				base.OnPaintBackground (pevent);
			}
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
			}
		}
	}
}
