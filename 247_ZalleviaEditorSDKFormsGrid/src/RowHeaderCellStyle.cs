/*
 * Row header style that creates RowHeader cells with this style's visual model and picks a
 * row-header behavior from the resize flags.
 */
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.BehaviorModels;
using SourceGrid2.Cells.Real;


namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Summary description for RowHeaderCellStyle.
	/// </summary>
	public class RowHeaderCellStyle : HeaderCellStyle
	{
		public RowHeaderCellStyle():base()
		{
		}

		public RowHeaderCellStyle(RowHeaderCellStyle source):base(source)
		{
		}

		public override Cell CreateCell(string headerText)
		{
			Cell cell = new RowHeader(headerText, VisualModel, BModelRowHeader.Default);
			SetBehaviors(cell, false);
			return cell;
		}

		protected override void AddBehaviors()
		{
			// Each flag combination maps to one behavior: width on and height off adds
			// ResizeWidth, both on adds ResizeBoth, and neither adds the plain default.
			if (AllowResizeWidth && !AllowResizeHeight)
				Behaviors.Add(BModelRowHeader.ResizeWidth);
			else if (!AllowResizeWidth && AllowResizeHeight)
				Behaviors.Add(BModelRowHeader.ResizeHeight);
			else if (AllowResizeWidth && AllowResizeHeight)
				Behaviors.Add(BModelRowHeader.ResizeBoth);
			else
				Behaviors.Add(BModelRowHeader.Default);
		}

		public override object Clone()
		{
			return new RowHeaderCellStyle(this);
		}
	}
}
