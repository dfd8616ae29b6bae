/*
 * Hosts an issue-correction control as an overlay page and closes that overlay when the control
 * raises Applied or when the cancel command runs. Initialize creates the control view model,
 * subscribes to Applied and only then hands it to ResolveNeeds. ResolveNeeds must therefore be set
 * before Initialize, and HostDialogService before either close path runs.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.IssueCorrection;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.IssueCorrection
{
    public class IssueCorrectionAssistantViewModel : OverlayPageViewModelBase, INeedResolveNeedsMethod, INeedHostDialogService
    {
        private IssueCorrectionControlViewModel _issueCorrectionControlViewModel;

        public IssueCorrectionAssistantViewModel()
        {
            CancelCommand = new RelayCommand(OnCancel);
        }

        public RelayCommand CancelCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Always false, so this page never shows an issue counter.
        /// </summary>
        public bool ShowIssueCounter { get => false; }

        public IssueCorrectionControlViewModel IssueCorrectionControlViewModel
        {
            get => _issueCorrectionControlViewModel;
            set
            {
                // Setting the same instance again skips the assignment and raises no
                // PropertyChanged.
                if (Equals(value, _issueCorrectionControlViewModel))
                {
                    return;
                }

                _issueCorrectionControlViewModel = value;
                OnPropertyChanged(nameof(IssueCorrectionControlViewModel));
            }
        }

        protected override void Initialize()
        {
            IssueCorrectionControlViewModel = new IssueCorrectionControlViewModel();
            IssueCorrectionControlViewModel.Applied += HideIssueCorrectionAssistant;

            // Applied is already wired when the needs of the new control view model are resolved.
            ResolveNeeds(IssueCorrectionControlViewModel);
        }

        private void OnCancel(object obj)
        {
            // Cancel takes the same path as Applied, so both close the overlay the same way.
            HideIssueCorrectionAssistant(this, EventArgs.Empty);
        }

        private void HideIssueCorrectionAssistant(object sender, EventArgs e)
        {
            // The returned task is not awaited, so this handler does not wait for the overlay to
            // close.
            HostDialogService().HideOverlayPageAsync();
        }

        public Action<object> ResolveNeeds { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
