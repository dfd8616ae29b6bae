using System;
using System.Threading.Tasks;

namespace Zallevia.SuiteFundamentals.Logic.NavigationService
{
    /// <summary>
    /// Abstraction of navigation logic
    /// </summary>
    public interface INavigator
    {
        /// <summary>
        /// Navigate to contents identified by the uri. The source should
        /// contain the information in the handling navigator.
        /// </summary>
        /// <param name="uri">The uri that contains some information needed
        /// for navigation.</param>
        /// <returns>A task that can be awaited.</returns>
        Task NavigateToAsync(Uri uri);
    }
}
