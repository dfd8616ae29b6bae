using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for Modulo page functionalities
    /// </summary>
    public class CmmtAsModuloPageViewModel : ModuloPageViewModel
    { }
}
