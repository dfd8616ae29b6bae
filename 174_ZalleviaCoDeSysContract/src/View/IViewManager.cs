using System;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Common interface which describes the handling with views in the application
	/// </summary>
	public interface IViewManager : IBaseObject
	{
		/// <summary>
		/// Returns all views in this viewmanager of a specific type
		/// </summary>
		/// <typeparam name="T">Type of the requested views</typeparam>
		IEnumerable<T> GetViews<T>() where T : class, ICdsView;

		/// <summary>
		/// Returns the view identified by its instance guid in the requested type
		/// </summary>
		/// <typeparam name="T">Type of the requested view</typeparam>
		/// <param name="instanceGuid">GUID of the requested view</param>
		T GetView<T>(Guid instanceGuid) where T : class, ICdsView;

		/// <summary>
		/// Currently loaded views
		/// </summary>
		int ViewCount { get; }
	}
}
