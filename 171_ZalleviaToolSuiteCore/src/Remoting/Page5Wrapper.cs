/*
 * Tops the wrapper chain with the fifth page interface level and forwards only the notification
 * tooltip text, while the constructor hands the page unchanged up through Page4Wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Page5Wrapper : Page4Wrapper, IPage5
    {
        public Page5Wrapper(IPage5 page, WrapperContext context)
            : base(page, context)
        {
        }

        public string PageNotificationToolTip => SafeInvoke<IPage5, string>(page => page.PageNotificationToolTip);
    }
}
