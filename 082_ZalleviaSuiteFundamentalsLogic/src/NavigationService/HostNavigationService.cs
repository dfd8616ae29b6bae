using System;
using System.Threading.Tasks;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.SuiteFundamentals.Logic.NavigationService
{
    /// <summary>
    /// Routes navigation requests to a navigator chosen by the address scheme.
    /// </summary>
    public class HostNavigationService : INavigationService, IDisposable
    {
        #region Fields

        private INavigator _helpNavigator;

        #endregion

        #region Properties

        public INavigator HelpNavigator
        {
            get { return _helpNavigator; }
            set { _helpNavigator = value; }
        }

        public INavigator LocalNavigator { get; set; }

        /// <summary>
        /// Gets or sets the navigator of the component view.
        /// </summary>
        public INavigator ComponentNavigator { get; set; }

        public INavigator BackstageNavigator { get; set; }

        #endregion

        #region INavigationService methods

        /// <summary>
        /// Navigate to contents identified by the uri. The uri should contain
        /// the information in the handling navigator.
        /// </summary>
        /// <param name="uri">The uri that contains some information needed for
        /// navigation.</param>
        /// <returns>A task that can be awaited.</returns>
        public Task NavigateToAsync(Uri uri)
        {
            //Check for existing navigators
            if (uri.Scheme.Equals("help") && HelpNavigator != null)
            {
                // The scheme comparison is exact and ordinal, and Uri normalises schemes to lower
                // case, so "HELP:" still matches.
                return HelpNavigator.NavigateToAsync(uri);
            }

            if (uri.Scheme.Equals("local") && LocalNavigator != null)
            {
                return LocalNavigator.NavigateToAsync(uri);
            }

            if (uri.Scheme.Equals("component") && ComponentNavigator != null)
            {
                return ComponentNavigator.NavigateToAsync(uri);
            }

            if (uri.Scheme.Equals("backstage") && BackstageNavigator != null)
            {
                return BackstageNavigator.NavigateToAsync(uri);
            }

            // A request with an unknown scheme, or whose navigator is not set, completes without
            // doing anything and without an error.
            return Task.CompletedTask;
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds nothing to release; it is virtual so subclasses can add their own cleanup.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
