/*
 * Adds the third content entry list of IItemDetailService4, typed as IBaseContentEntry, to the
 * chain of item detail wrappers. Like the other getters, it calls the wrapped service through
 * SafeInvoke on every read.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class ItemDetailService4Wrapper : ItemDetailService3Wrapper, IItemDetailService4
    {
        public ItemDetailService4Wrapper(IItemDetailService3 itemDetailService, WrapperContext context)
            : base(itemDetailService, context)
        {
        }

        public IEnumerable<IBaseContentEntry> CurrentContentEntries3
        {
            get { return SafeInvoke<IItemDetailService4, IEnumerable<IBaseContentEntry>>(itemDetailService => itemDetailService.CurrentContentEntries3); }
        }
    }
}
