/*
 * Adds the third page interface level on top of Page2Wrapper, forwarding the size minimums, the
 * attribute list and attribute writes to the wrapped page through SafeInvoke with IPage3 as the
 * target type.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;
namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class Page3Wrapper : Page2Wrapper, IPage3
    {
        public Page3Wrapper(IPage3 page, WrapperContext context)
            : base(page, context)
        {
        }
        public int MinHeight => SafeInvoke<IPage3, int>(page => page.MinHeight);

        public int MinWidth => SafeInvoke<IPage3, int>(page => page.MinWidth);

        /// <summary>
        /// The sequence the wrapped page returns is passed back as is; nothing is buffered or
        /// enumerated here.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Attributes => SafeInvoke<IPage3, IEnumerable<KeyValuePair<string, string>>>(page => page.Attributes);

        public void SetAttribute(string key, string value) => SafeInvoke<IPage3>(page => page.SetAttribute(key, value));
    }
}
