/*
 * Presents a navigation page link through LoggingWrapper and forwards every IPageLink member to
 * the wrapped link via SafeInvoke, whose interface comes from the base type, so no type argument
 * is written. Reads and writes go straight to the wrapped link, and PropertyChanged subscriptions
 * attach to its event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class PageLinkWrapper : LoggingWrapper<IPageLink>, IPageLink
    {
        public PageLinkWrapper(IPageLink pageLink, WrapperContext context)
            : base(pageLink, context)
        {
        }
        public event PropertyChangedEventHandler PropertyChanged
        {
            add => SafeInvoke(pageLink => pageLink.PropertyChanged += value);
            remove => SafeInvoke(pageLink => pageLink.PropertyChanged -= value);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing flag is not consulted and no disposed state is kept, so each Dispose call
        /// forwards another Dispose to the wrapped link.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            SafeInvoke(pageLink => pageLink.Dispose());
        }
        public Guid Id => SafeInvoke(pageLink => pageLink.Id);

        public string NavigationKey => SafeInvoke(pageLink => pageLink.NavigationKey);

        /// <summary>
        /// Page and Children come back exactly as the wrapped link returns them, without being
        /// wrapped in this class.
        /// </summary>
        public IPage Page => SafeInvoke(pageLink => pageLink.Page);

        public IEnumerable<IPageLink> Children => SafeInvoke(pageLink => pageLink.Children);

        public bool IsExpanded
        {
            get => SafeInvoke(pageLink => pageLink.IsExpanded);
            set => SafeInvoke(pageLink => pageLink.IsExpanded = value);
        }

        public bool IsEnabled
        {
            get => SafeInvoke(pageLink => pageLink.IsEnabled);
            set => SafeInvoke(pageLink => pageLink.IsEnabled = value);
        }
    }
}
