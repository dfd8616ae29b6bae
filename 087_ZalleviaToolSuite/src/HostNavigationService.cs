/*
 * Routes a URI to one of six navigators by its scheme: help, html, local, component, backstage or
 * suite. Uri.Scheme is always lower case, so the case-sensitive Equals still matches a URI written
 * as "HELP:x". A scheme with no match, or whose navigator is unset, yields a completed task and
 * nothing happens. A null uri throws at the first check.
 */
using System;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.ToolSuite
{

	public class HostNavigationService :  INavigationService, IDisposable
    {
        private INavigator _helpNavigator;

        public INavigator HelpNavigator
        {
            get { return _helpNavigator; }
        
            
            set {  _helpNavigator = value; }
        }

        public INavigator LocalNavigator { get; set; }
        public INavigator ComponentNavigator { get; set; }
        public INavigator BackstageNavigator { get; set; }
        public INavigator SuiteNavigator { get; set; }

        public INavigator HtmlNavigator { get; set; }

        /// <summary>
        /// The checks run in a fixed order and the first matching navigator is the one awaited.
        /// </summary>
        public Task NavigateToAsync(Uri uri)
        {
            if (uri.Scheme.Equals("help") && HelpNavigator != null) { return HelpNavigator.NavigateToAsync(uri); }

            if (uri.Scheme.Equals("html") && HtmlNavigator != null) { return HtmlNavigator.NavigateToAsync(uri); }

            if (uri.Scheme.Equals("local") && LocalNavigator != null) { return LocalNavigator.NavigateToAsync(uri); }

            if (uri.Scheme.Equals("component") && ComponentNavigator != null) { return ComponentNavigator.NavigateToAsync(uri); }

            if (uri.Scheme.Equals("backstage") && BackstageNavigator != null) { return BackstageNavigator.NavigateToAsync(uri); }

            if (uri.Scheme.Equals("suite") && SuiteNavigator != null) { return SuiteNavigator.NavigateToAsync(uri); }

            return Task.CompletedTask;
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing here; derived classes can override this to free their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        #endregion
    }
}
