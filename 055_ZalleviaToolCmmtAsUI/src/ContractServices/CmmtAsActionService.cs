using System.Composition;
using Zallevia.Shortcuts.Contract.ActionService;
using Zallevia.Tool.Drives.UIBase.ContractServices;

namespace Zallevia.Tool.CmmtAs.UI.ContractServices
{
    /// <inheritdoc />
    [Export(typeof(IActionService))]
    [Shared]
    public class CmmtAsActionService : ActionService
    {
    }
}
