using System;
using System.Runtime.InteropServices;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Specifies how the nodes of a provider are expanded.
	/// </summary>
	public enum PropertyViewNodeExpansionType {
		/// <summary>expand all nodes</summary>
		[ReleasedEnumMember]EXPAND_ALL = 0,
		/// <summary>collapse all nodes</summary>
		[ReleasedEnumMember]COLLAPSE_ALL = 1,
		/// <summary>restore the previous expansion state</summary>
		[ReleasedEnumMember]EXPAND_AS_BEFORE = 2
	}

	/// <summary>
	/// Represents a model provider for the model of the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewModelProvider {

		/// <summary>
		/// gets the name for the provider.
		/// </summary>
		string ProviderName { get; }

		/// <summary>
		/// Gets nodes of the tree structure which should be displayed in the property view.
		/// If no node is selected (empty list in ChangeSelection) the array is empty.
		/// </summary>
		IPropertyViewNode[] PropertyRootNodes { get; }
	
		/// <summary>
		/// Gets the comparer for the tree structure.
		/// </summary>
		IPropertyViewComparer PropertyComparer { get;}

		/// <summary>
		/// Gets the filter for the tree structure.
		/// </summary>
		IPropertyViewFilter PropertyFilter {get;}

		/// <summary>
		/// Is called after the data of the corresponding model have been changed.
		/// Event arguments are formed, so that all changed nodes are contained in them.
		/// It must be called explicitly by the model provider.
		/// </summary>
		event PropertyViewModelEventHandler ChangedProperties;
	}

	/// <summary>
	/// Represents a model provider for the model of the property view client with category filter.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewModelProvider2 : IPropertyViewModelProvider {

		/// <summary>
		/// true for expert, false for standard
		/// </summary>
		bool ShowExpert { get;}

		/// <summary>
		/// select a category to show, type of categories depend on the provider
		/// </summary>
		string CategoryFilter { get;set;}


		/// <summary>
		/// Returns the name of the default category
		/// </summary>
		string DefaultCategory{ get;}
	}

	/// <summary>
	/// Represents a model provider for the model of the property view client with category filter.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewModelProvider3 : IPropertyViewModelProvider2 {
		/// <summary>
		/// Gets the persistence guid for the provider.
		/// </summary>
		System.Guid PersistenceGuid { get; }

		/// <summary>
		/// Gets the expansion type of the provider.
		/// </summary>
		PropertyViewNodeExpansionType ExpansionType { get; }

		/// <summary>
		/// Gets the expansion state by a given guid.
		/// </summary>
		/// <param name="persistenceGuid">a guid sent by the provider himself</param>
		/// <returns>array of strings, which identifies a item</returns>
		string[] GetExpandedNodes(Guid persistenceGuid);

		/// <summary>
		/// Sets the expansion state by a given guid.
		/// </summary>
		/// <param name="persistenceGuid">a guid sent by the provider himself</param>
		/// <param name="expandedNodes">array of strings, which identifies a item</param>
		void SetExpandedNodes(Guid persistenceGuid, string[] expandedNodes);
	}

	/// <summary>
	/// If true, provider uses an own OnlineHelpViewer and sets the events onlinehelpopen, closed if necessary.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewModelProvider4: IPropertyViewModelProvider3 
	{
		/// <summary>
		/// When true, the provider manages its own online help viewer and raises the open and
		/// closed notifications itself. Declared on a separate interface so existing providers of
		/// the earlier versions need not implement it; callers have to test for this interface
		/// before reading the flag.
		/// </summary>
		bool UseProviderOnlineHelp { get; }
	}
}
