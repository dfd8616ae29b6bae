using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for homing page functionalities
    /// </summary>
    public class CmmtAsHomingPageViewModel : HomingPageViewModel
    { }
}
