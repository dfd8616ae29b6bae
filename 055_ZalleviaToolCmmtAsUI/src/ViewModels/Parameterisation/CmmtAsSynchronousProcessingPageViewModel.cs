using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for synchronous processing page functionalities
    /// </summary>
    public class CmmtAsSynchronousProcessingPageViewModel : SynchronousProcessingPageViewModel
    { }
}
