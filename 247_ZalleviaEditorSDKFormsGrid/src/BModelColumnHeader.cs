using SourceGrid2.BehaviorModels;

namespace Zallevia.EditorSDK.Forms.Grid
{
	/// <summary>
	/// Column header behaviors of the grid: sorting on click, with the resize edge the header style allows.
	/// </summary>
	public class BModelColumnHeader : ColumnHeader
	{
		public static readonly BModelColumnHeader SortHeader = new BModelColumnHeader(null);
		public static readonly BModelColumnHeader SortResizeHeader = new BModelColumnHeader(Resize.ResizeWidth);
		public static readonly BModelColumnHeader SortResizeHeightHeader = new BModelColumnHeader(Resize.ResizeHeight);
		public static readonly BModelColumnHeader SortResizeBothHeader = new BModelColumnHeader(Resize.ResizeBoth);
		public static readonly BModelColumnHeader NoSortNoResizeHeader = new BModelColumnHeader(null, false);

		public BModelColumnHeader(Resize resize)
			: this(resize, true)
		{
		}

		/// <summary>A header that sorts on click or not, with the resize edge given (null: none).</summary>
		public BModelColumnHeader(Resize resize, bool sortable)
			: base(sortable, null, null, resize, SourceGrid2.BehaviorModels.Button.Default)
		{
		}
	}
}
