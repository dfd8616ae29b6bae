/*
 * Presents an ISidebar whose event subscriptions, disposal and property reads all pass to a
 * wrapped sidebar through SafeInvoke from LoggingWrapper. Sidebar2Wrapper derives from it and adds
 * members by naming ISidebar2 in its calls.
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
    internal class SidebarWrapper : LoggingWrapper<ISidebar>, ISidebar
    {
        public SidebarWrapper(ISidebar sidebar, WrapperContext context) : base(sidebar, context)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add {SafeInvoke(sidebar => sidebar.PropertyChanged += value);}
            remove {SafeInvoke(sidebar => sidebar.PropertyChanged -= value);}
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual so a subclass can extend disposal; the disposing flag is not read, and this call
        /// forwards Dispose to the wrapped sidebar.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            SafeInvoke(sidebar => sidebar.Dispose());
        }

        public Guid Id => SafeInvoke(sidebar => sidebar.Id);
        public string Name => SafeInvoke(sidebar => sidebar.Name);
        public string IconKey => SafeInvoke(sidebar => sidebar.IconKey);
        public string ToolTip => SafeInvoke(sidebar => sidebar.ToolTip);
        public bool IsVisible => SafeInvoke(sidebar => sidebar.IsVisible);
        public ViewReference Content => SafeInvoke(sidebar => sidebar.Content);
    }
}
