/*
 * Subclass of the shared diagnosis list page that adds nothing.
 */
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class CmmtAsDiagnosisListPageViewModel : DiagnosisListPageViewModel
    {
    }
}
