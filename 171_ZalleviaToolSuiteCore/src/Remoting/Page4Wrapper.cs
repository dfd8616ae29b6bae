/*
 * Adds the fourth page interface level, exposing the wrapped page's safety flags and status as
 * read-only values, each fetched on every read through SafeInvoke with IPage4 as the target type.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Page4Wrapper : Page3Wrapper, IPage4
    {
        public Page4Wrapper(IPage4 page, WrapperContext context)
            : base(page, context)
        {
        }

        public bool IsSafety => SafeInvoke<IPage4, bool>(page => page.IsSafety);

        public bool IsSafetyActive => SafeInvoke<IPage4, bool>(page => page.IsSafetyActive);

        public SafetyPageStatus SafetyPageStatus => SafeInvoke<IPage4, SafetyPageStatus>(page => page.SafetyPageStatus);
    }
}
