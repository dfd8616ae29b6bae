using System.Drawing;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a description for a node.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNodeDescription {
		
		/// <summary>Gets the localized name</summary>
		object Value{ get;} 

		/// <summary>Gets the bounds of the view</summary>
		Rectangle Bounds{ get;} 

		/// <summary>Gets the font</summary>
		Font Font{ get;} 

		/// <summary>Gets the background color for every cell</summary>
		Color BackColor{ get;} 

		/// <summary>Gets the foreground color for every cell</summary>
		Color ForeColor{ get;} 

		/// <summary>Gets the horizontal alignment of every cell</summary>
		HorizontalAlignment Alignment{ get;} 
	}

	/// <summary>
	/// Represents a description for a node.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNodeDescription2 : IPropertyViewNodeDescription {

		/// <summary>Gets the bounds of the view</summary>
		Rectangle ViewBounds{ get;}
	}
}
