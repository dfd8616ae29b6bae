/*
 * Adds the AutoFocus flag of IItemDetailService2 to the item detail wrapper. The flag is read from
 * the wrapped service through SafeInvoke on each access rather than cached.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class ItemDetailService2Wrapper : ItemDetailServiceWrapper, IItemDetailService2
    {
        public ItemDetailService2Wrapper(IItemDetailService2 itemDetailService, WrapperContext context)
            : base(itemDetailService, context)
        {
        }

        public bool AutoFocus
        {
            get { return SafeInvoke<IItemDetailService2, bool>(itemDetailService => itemDetailService.AutoFocus); }
        }
    }
}
