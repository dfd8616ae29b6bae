/*
 * Presents page navigation through LoggingWrapper, forwarding the link list, the selected link,
 * two change events and disposal to the wrapped navigation object via SafeInvoke. It keeps no
 * state, so the selection and the link list are always those of the wrapped object at the moment
 * of the call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class PageNavigationWrapper : LoggingWrapper<IPageNavigation>, IPageNavigation
    {
        public PageNavigationWrapper(IPageNavigation pageNavigation, WrapperContext context)
            : base(pageNavigation, context)
        {
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing flag is ignored and no disposed state is kept, so every Dispose call,
        /// including a repeated one, is forwarded to the wrapped navigation object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            SafeInvoke(pageNavigation => pageNavigation.Dispose());
        }
        public IEnumerable<IPageLink> Links => SafeInvoke(pageNavigation => pageNavigation.Links);

        public IPageLink SelectedLink
        {
            get => SafeInvoke(pageNavigation => pageNavigation.SelectedLink);
            // The assigned link goes to the wrapped object as given; it is not unwrapped or
            // checked here.
            set => SafeInvoke(pageNavigation => pageNavigation.SelectedLink = value);
        }

        public event EventHandler LinksUpdated
        {
            add => SafeInvoke(pageNavigation => pageNavigation.LinksUpdated += value);
            remove => SafeInvoke(pageNavigation => pageNavigation.LinksUpdated -= value);
        }
        public event EventHandler SelectedLinkChanged
        {
            add => SafeInvoke(pageNavigation => pageNavigation.SelectedLinkChanged += value);
            remove => SafeInvoke(pageNavigation => pageNavigation.SelectedLinkChanged -= value);
        }
    }
}
