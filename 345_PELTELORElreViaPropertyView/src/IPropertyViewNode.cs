using System;
using System.Runtime.InteropServices;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a node in the tree structure of the model provider.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNode {

		/// <summary>
		/// Remove all child nodes.
		/// </summary>
		void RemoveAllChilds();

		/// <summary>
		/// add a child node.
		/// </summary>
		/// <param name="node">new child</param>
		void AppendChild(IPropertyViewNode node);

		/// <summary>
		/// Returns the child node with the given name.
		/// </summary>
		/// <param name="stName">name of the child node</param>
		/// <returns>child node or null</returns>
		IPropertyViewNode GetChild(string stName);

		/// <summary>
		/// gets or sets the item of this node.
		/// </summary>
		IPropertyViewItem Item { get; set;}

		/// <summary>
		/// gets or sets the parent node.
		/// </summary>
		IPropertyViewNode ParentNode { get; set; }

		/// <summary>
		/// gets the zero-based index of this node in the parent node.
		/// </summary>
		int Index { get; }

		/// <summary>
		/// gets the number of child nodes.
		/// </summary>
		int ChildCount { get; }
	}

	/// <summary>
	/// Represents a node in the tree structure of the model provider with indexed access.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNode2 : IPropertyViewNode {	

		/// <summary>
		/// Returns the child node with the given index.
		/// </summary>
		/// <param name="iIndex">index of the child node</param>
		/// <returns>child node</returns>
		IPropertyViewNode GetChild(int iIndex);
	}

	/// <summary>
	/// Represents a node in the tree structure of the model provider with indexed access.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNode3 : IPropertyViewNode2 {	

		/// <summary>
		/// Optional additional information, used for the filter
		/// </summary>
		int SortFlag { get; set;}

		/// <summary>
		/// Gets an unique Id of this node
		/// </summary>
		string GetId();
		/// <summary>
		/// Sets an unique Id of this node
		/// </summary>
		/// <param name="stId">unique Id</param>
		void SetId(string stId);
	}
}
