using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for safety page functionalities
    /// </summary>
    public class CmmtAsSafetyPageViewModel : SafetyPageViewModel
    { }
}
