using System;
using System.Drawing;

namespace Zallevia.EditorSDK.Forms.Grid
{
	public partial class DataCell
	{
		/// <summary>Background colour of the cell (from its visual model).</summary>
		public Color BackColor
		{
			get { return VisualModel != null ? VisualModel.BackColor : SystemColors.Window; }
			set
			{
				// on a copy of the visual model, which other cells share
				var model = (SourceGrid2.VisualModels.IVisualModel)VisualModel.Clone(false);
				model.BackColor = value;
				VisualModel = model;
				Invalidate();
			}
		}

		/// <summary>
		/// The linked variable's value or validity changed: the cell repaints (on the grid's thread).
		/// </summary>
		private void Variable_ValidOrValueChanged(object sender, EventArgs e)
		{
			SourceGrid2.GridVirtual grid = base.Grid;
			if (grid == null || grid.IsDisposed) return;
			if (grid.InvokeRequired)
				grid.BeginInvoke(new EventHandler(Variable_ValidOrValueChanged), new object[] { sender, e });
			else
				Invalidate();
		}
	}
}
