using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    /// <summary>
    ///     Application Model for record table page functionalities
    /// </summary>
    public class CmmtAsRecordTablePageViewModel : RecordTablePageViewModel
    { }
}
