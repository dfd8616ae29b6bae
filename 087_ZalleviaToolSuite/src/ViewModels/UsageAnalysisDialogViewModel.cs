/*
 * Backs a dialog whose OK command only raises the closing request; the two flags are plain
 * settable properties with no change notification of their own.
 */
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ToolSuite.ViewModels
{
    public class UsageAnalysisDialogViewModel : CustomDialogViewModel
    {
        #region Properties

        public ICommand OkCommand { get; }

        public bool IsCloseButtonVisible { get; set; }

        public bool IsParticipationAccepted { get; set; }
        #endregion

        public UsageAnalysisDialogViewModel()
        {
            OkCommand = new RelayCommand(_ => FireClosingRequired());
        }
    }
}
