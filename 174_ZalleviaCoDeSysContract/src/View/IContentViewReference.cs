using System;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Common interface for all objects which describe a view, which can be shown in the Cds application
	/// </summary>
	public interface IContentViewReference
	{
		/// <summary>
		/// GUID of the contentview
		/// </summary>
		Guid ContentViewGuid { get; }
	}
}
