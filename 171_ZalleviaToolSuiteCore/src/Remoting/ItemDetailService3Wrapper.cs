/*
 * Adds the second content entry list of IItemDetailService3 on top of the AutoFocus wrapper. The
 * getter asks the wrapped service through SafeInvoke on every read, so each read returns what the
 * service currently gives.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class ItemDetailService3Wrapper : ItemDetailService2Wrapper, IItemDetailService3
    {
        public ItemDetailService3Wrapper(IItemDetailService3 itemDetailService, WrapperContext context)
            : base(itemDetailService, context)
        {
        }

        public IEnumerable<ContentEntry2> CurrentContentEntries2
        {
            get
            {
                return SafeInvoke<IItemDetailService3, IEnumerable<ContentEntry2>>(
                    itemDetailService =>
                    itemDetailService.CurrentContentEntries2);
            }
        }
    }
}
