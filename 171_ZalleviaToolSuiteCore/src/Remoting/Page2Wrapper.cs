/*
 * Extends the page wrapper with the second page interface level. Every property and event accessor
 * forwards to the wrapped page by handing a lambda to SafeInvoke, whose IPage2 type argument picks
 * the interface the lambda runs against. No state is kept here, so each get reads the wrapped page
 * afresh and each set goes straight through.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Page2Wrapper : PageWrapper, IPage2
    {
        public Page2Wrapper(IPage2 page, WrapperContext context)
            : base(page, context)
        {
        }
        public bool IsUndocked
        {
            get => SafeInvoke<IPage2, bool>(page => page.IsUndocked);
            set => SafeInvoke<IPage2>(page => page.IsUndocked = value);
        }
        public int ErrorCount
        {
            get => SafeInvoke<IPage2, int>(page => page.ErrorCount);
            set => SafeInvoke<IPage2>(page => page.ErrorCount = value);
        }
        public int WarningCount
        {
            get => SafeInvoke<IPage2, int>(page => page.WarningCount);
            set => SafeInvoke<IPage2>(page => page.WarningCount = value);
        }
        public int InfoCount
        {
            get => SafeInvoke<IPage2, int>(page => page.InfoCount);
            set => SafeInvoke<IPage2>(page => page.InfoCount = value);
        }
        /// <summary>
        /// Handlers are attached directly to the wrapped page's event, so removing one needs the
        /// same delegate instance that was added.
        /// </summary>
        public event EventHandler ContentHeaderRefresh
        {
            add => SafeInvoke<IPage2>(page => page.ContentHeaderRefresh += value);
            remove => SafeInvoke<IPage2>(page => page.ContentHeaderRefresh -= value);
        }
    }
}
