/*
 * Exposes a wrapped content entry as an action entry. Action() does nothing itself: it hands the
 * base class's SafeInvoke a delegate that calls Action on the wrapped object, viewed as
 * IActionContentEntry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    public class ActionContentEntryWrapper : BaseContentEntryWrapper, IActionContentEntry
    {
        public ActionContentEntryWrapper(IBaseContentEntry wrappedObject, WrapperContext context) : base(wrappedObject, context)
        {
        }

        public void Action()
        {
            SafeInvoke<IActionContentEntry>(entry => entry.Action());
        }
    }
}
