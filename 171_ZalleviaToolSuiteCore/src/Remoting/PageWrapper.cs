/*
 * Presents an IPage that forwards every event subscription, disposal and property read to a
 * wrapped page through the SafeInvoke helper inherited from LoggingWrapper. The wrapper keeps no
 * page state of its own, so each property read goes to the wrapped page again and reflects its
 * current values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class PageWrapper : LoggingWrapper<IPage>, IPage
    {
        public PageWrapper(IPage page, WrapperContext context) : base(page, context)
        {
        }

        /// <summary>
        /// Handlers are attached to the wrapped page's event rather than stored here, so removing
        /// one needs the same delegate instance that was added.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add {SafeInvoke(page => page.PropertyChanged += value);}
            remove {SafeInvoke(page => page.PropertyChanged -= value);}
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            SafeInvoke(page => page.Dispose());
        }

        public Guid Id => SafeInvoke(page => page.Id);
        public string Name => SafeInvoke(page => page.Name);
        public string IconKey => SafeInvoke(page => page.IconKey);
        public bool IsUndockAllowed => SafeInvoke(page => page.IsUndockAllowed);
        public ViewReference ContentHeader => SafeInvoke(page => page.ContentHeader);
        public ViewReference Content => SafeInvoke(page => page.Content);
        public PageStatus Status => SafeInvoke(page => page.Status);
        public string StatusMessage => SafeInvoke(page => page.StatusMessage);
        public int IssueCount => SafeInvoke(page => page.IssueCount);
    }
}
