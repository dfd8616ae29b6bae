/*
 * Derives a diagnosis-list page view model that adds no members, so all behaviour is inherited
 * from DiagnosisListPageViewModel.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis;
using Zallevia.Tool.Sdk.MessageBoxService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Diagnosis
{
    public class DesignerDiagnosisListPageViewModel : DiagnosisListPageViewModel
    {
    }
}
