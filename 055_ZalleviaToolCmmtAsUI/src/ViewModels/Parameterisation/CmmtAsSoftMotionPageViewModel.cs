using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for soft motion page functionalities
    /// </summary>
    public class
        CmmtAsSoftMotionPageViewModel : SoftMotionPageViewModel
    { }
}
