using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.UI.Codesys
{
    public interface INeedCodesysViewManager
    {
        ILazyRequest<ICodesysViewManager> CodesysViewManager { get; set; }
    }
}
