using System.Drawing;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a renderer for the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewRenderer {
		/// <summary>
		/// This method is called when the property view should be rendered.
		/// </summary>
		/// <param name="nodeDescription">a descriptor of a node</param>
		/// <param name="nColumnIndex">index of column which should be rendered (0..2)</param>
		/// <param name="g">graphics for the drawing</param>
		void DrawCell(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g);

		/// <summary>
		/// Called by the property view client to find out if the cell is inplace-editable.
		/// </summary>
		/// <param name="nodeDescription">a descriptor of a node</param>
		/// <param name="nColumnIndex">index of column which should be rendered (0..2)</param>
		/// <param name="g">graphics for computation</param>
		/// <returns>rectangle, which is empty if it can't be edited inplace, else non-zero rectangle</returns>
		Rectangle GetEditableArea(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g);

		/// <summary>
		/// calculates the optimal width
		/// </summary>
		/// <param name="nodeDescription">a descriptor of a node</param>
		/// <param name="nColumnIndex">index of column which should be rendered (0..2)</param>
		/// <param name="g">graphics for computation</param>
		/// <returns>preferred width</returns>
		int GetPreferredWidth(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, Graphics g);
		
		/// <summary>
		/// gets the string for copy&amp;paste
		/// </summary>
		/// <param name="nodeDescription">a descriptor of a node</param>
		/// <param name="nColumnIndex">index of column which should be rendered (0..2)</param>
		/// <returns>string for copy&amp;paste</returns>
		string GetStringRepresentation(IPropertyViewNodeDescription nodeDescription, int nColumnIndex);
	}
}
