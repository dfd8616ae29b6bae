using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.ViewModels.Control;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Control
{
    /// <inheritdoc />
    public class CmmtAsMethodsListPageViewModel : MethodsListPageViewModel
    {
    }
}
