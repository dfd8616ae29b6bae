using System;
using System.Collections;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Handler for changes of the property view model.
	/// </summary>
	public delegate void PropertyViewModelEventHandler(object sender, PropertyViewModelEventArgs e);

	/// <summary>
	/// Contains the changed nodes and corresponding values.
	/// </summary>
	public class PropertyViewModelEventArgs : EventArgs {
		/// <summary>
		/// Both references are kept exactly as passed, with no copy and no null check. The nodes
		/// and values are not checked to have matching counts.
		/// </summary>
		IPropertyViewNode[] _changedNodes;
		ArrayList _values;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="changedNodes">changed nodes</param>
		/// <param name="values">values of the changed nodes</param>
		public PropertyViewModelEventArgs(IPropertyViewNode[] changedNodes, ArrayList values) {
			_changedNodes = changedNodes;
			_values = values;
		}

		/// <summary>
		/// gets the changed nodes
		/// </summary>
		public IPropertyViewNode[] Nodes {
			get { return _changedNodes; }
		}

		/// <summary>
		/// gets the values of the changed nodes
		/// </summary>
		public ArrayList Values {
			// The returned list is the instance passed in, so a handler that changes it affects
			// every later handler.
			get { return _values; }
		}

	}
}
