using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for mounting kit page functionalities
    /// </summary>
    public class CmmtAsMountingKitPageViewModel :
        MountingKitPageViewModel
    {  }
}
