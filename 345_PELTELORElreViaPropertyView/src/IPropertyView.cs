using System;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents the user interface of the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyView {

		/// <summary>
		/// Adds a property model provider to the property view.
		/// </summary>
		/// <param name="propertyModelProvider">provider for model for the view</param>
		void SetPropertyModelProvider(object propertyModelProvider);

		/// <summary>
		/// Updates the model of the property view if the underlying data has changed.
		/// The provider must have called ChangedProperties event before
		/// </summary>
		void UpdateModel();

		/// <summary>
		/// If no node provider is set, node is a empty list and view will be cleared.
		/// Else ChangeSelection (of the node provider) is invoked with the given array of objects.
		/// </summary>
		/// <param name="nodes">array objects for node-selection, who node provider knows</param>
		[Obsolete("ChangeSelection from interface IPropertyView should not be used anymore. Use ChangeSelection from interface IPropertyViewEx2!")]
		void ChangeSelection(object[] nodes);
	}
}
