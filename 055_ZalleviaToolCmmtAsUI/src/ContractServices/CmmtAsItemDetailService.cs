using System.Composition;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.Tool.Drives.UIBase.ContractServices;

namespace Zallevia.Tool.CmmtAs.UI.ContractServices
{
    /// <inheritdoc />
    [Export(typeof(IItemDetailService))]
    [Shared]
    public class CmmtAsItemDetailService : ItemDetailService
    {
    }
}
