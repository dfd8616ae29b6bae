/*
 * Extends the profile combo box view model with menu bar commands to save the active trace
 * configuration as a profile, rename the selected profile, and remove it. The add and rename
 * commands each build a new single-step wizard and publish it through a property, which the view
 * binds to show it. Removal asks for confirmation on a background task and then deletes through
 * the inherited profiles manager factory. Registering a manager subscribes to its
 * configured-channels event, and both that event and selection changes re-evaluate the commands'
 * can-execute state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.ViewModels;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles
{
    public class TraceConfigurationProfilesMenuBarControlViewModel : TraceConfigurationProfilesComboBoxControlViewModel, INeedDataModelManager
    {
        /// <summary>
        /// Backing field for the wizard shown by the add command; replaced on every execution.
        /// </summary>
        private IWizard _addActiveTraceConfigurationAsProfileWizard;
        private IWizard _renameCurrentSelectedProfileWizard;

        public TraceConfigurationProfilesMenuBarControlViewModel()
        {
            // The manager is resolved only when the wizard applies, not when it opens, so a
            // manager swapped in meanwhile still receives the new profile.
            AddActiveTraceConfigurationAsProfileCommand = new RelayCommand(o =>
            {
                // Clearing first makes the setter raise a change with null before the new wizard
                // arrives, so a bound view drops the previous wizard even when the new one takes
                // its place.
                AddActiveTraceConfigurationAsProfileWizard = null;
                AddActiveTraceConfigurationAsProfileWizard = new AddActiveTraceConfigurationAsProfileWizard(
                    (category, name) =>
                    {
                        var traceConfigurationProfilesManager = TraceConfigurationProfilesManager?.Invoke();
                        // The wizard reports category first and name second, while the manager
                        // takes name first, so the arguments are swapped here; with no manager the
                        // result is dropped.
                        traceConfigurationProfilesManager?.AddActiveTraceConfigurationToInstanceTraceConfigurationProfiles(
                            name, category);
                    },
                    GetAvailableGroups(),
                    LocalizedTexts.TraceConfigurationProfileWizardDefaultCategoryText,
                    LocalizedTexts.TraceConfigurationProfileWizardDefaultNameText) {ShowWizard = true};
            }, () =>
            {
                // Saving is only offered while the active configuration has configured channels,
                // as reported by the registered manager instance.
                return this.TraceConfigurationHasConfiguredTraceChannels;
            });

            // Removal is offered only for a selected profile that is not the active configuration
            // itself; the same rule is checked again inside the delete routine.
            RemoveCurrentSelectedProfileCommand = new RelayCommand(o =>
            {
                DeleteProfile(this.SelectedTraceConfigurationProfileViewModel);
            }, () => this.SelectedTraceConfigurationProfileViewModel != null &&
                     this.SelectedTraceConfigurationProfileViewModel.Type !=
                     TraceConfigurationProfileType.ActiveTraceConfiguration);

            RenameCurrentSelectedProfileCommand = new RelayCommand(o =>
            {
                // Repeats the can-execute rule because Execute can be called without consulting
                // CanExecute first.
                if (this.SelectedTraceConfigurationProfileViewModel == null ||
                    this.SelectedTraceConfigurationProfileViewModel.Type ==
                    TraceConfigurationProfileType.ActiveTraceConfiguration)
                {
                    return;
                }

                var selectedProfileViewModel = this.SelectedTraceConfigurationProfileViewModel;
                RenameCurrentSelectedProfileWizard = null;
                RenameCurrentSelectedProfileWizard = new AddActiveTraceConfigurationAsProfileWizard(
                    (category, name) =>
                    {
                        // Runs when the wizard applies; it writes to the profile that was selected
                        // when the wizard opened.
                        selectedProfileViewModel.Category = (LocalizedString)category;
                        selectedProfileViewModel.Name = (LocalizedString)name;
                    },
                    this.TraceConfigurationProfileViewModels?.Select(x => x.Category.Value)?.Distinct(),
                    this.SelectedTraceConfigurationProfileViewModel.Category.Value,
                    this.SelectedTraceConfigurationProfileViewModel.Name.Value) {ShowWizard = true};
            }, () => this.SelectedTraceConfigurationProfileViewModel != null &&
                     this.SelectedTraceConfigurationProfileViewModel.Type !=
                     TraceConfigurationProfileType.ActiveTraceConfiguration);
        }

        /// <summary>
        /// Both button visibility flags default to true, and their setters raise a change only when
        /// the value actually differs.
        /// </summary>
        private bool _showRenameCurrentSelectedProfileButton = true;

        public bool ShowRenameCurrentSelectedProfileButton
        {
            get => _showRenameCurrentSelectedProfileButton;
            set
            {
                if (value == _showRenameCurrentSelectedProfileButton)
                    return;

                _showRenameCurrentSelectedProfileButton = value;
                OnPropertyChanged(nameof(ShowRenameCurrentSelectedProfileButton));
            }
        }

        private bool _showRemoveCurrentSelectedProfileButton = true;

        public bool ShowRemoveCurrentSelectedProfileButton
        {
            get => _showRemoveCurrentSelectedProfileButton;
            set
            {
                if (value == _showRemoveCurrentSelectedProfileButton)
                    return;

                _showRemoveCurrentSelectedProfileButton = value;
                OnPropertyChanged(nameof(ShowRemoveCurrentSelectedProfileButton));
            }
        }

        /// <summary>
        /// False whenever no manager instance is registered.
        /// </summary>
        public bool TraceConfigurationHasConfiguredTraceChannels =>
            TraceConfigurationProfilesManagerInstance?.TraceConfigurationHasConfiguredTraceChannels ?? false;

        public IWizard AddActiveTraceConfigurationAsProfileWizard
        {
            get => _addActiveTraceConfigurationAsProfileWizard;
            set
            {
                _addActiveTraceConfigurationAsProfileWizard = value;
                OnPropertyChanged(nameof(AddActiveTraceConfigurationAsProfileWizard));
            }
        }

        public RelayCommand AddActiveTraceConfigurationAsProfileCommand { get; }
        public RelayCommand RemoveCurrentSelectedProfileCommand { get; }

        public IWizard RenameCurrentSelectedProfileWizard
        {
            get => _renameCurrentSelectedProfileWizard;
            set
            {
                _renameCurrentSelectedProfileWizard = value;
                OnPropertyChanged(nameof(RenameCurrentSelectedProfileWizard));
            }
        }

        public RelayCommand RenameCurrentSelectedProfileCommand { get; }

        /// <summary>
        /// Factory set from outside through the manager injection interface.
        /// </summary>
        public Func<IDataModelManager> DataModelManager { get; set; }

        /// <summary>
        /// Returns at once: the confirmation and the deletion run on a thread-pool task, so the
        /// profile may disappear after the caller has moved on.
        /// </summary>
        private void DeleteProfile(TraceConfigurationProfileViewModel profileViewModel)
        {
            if (profileViewModel == null ||
                profileViewModel.Type == TraceConfigurationProfileType.ActiveTraceConfiguration)
            {
                return;
            }

            Task.Run(async () =>
            {
                var hostDialogService = HostDialogService?.Invoke();
                // Stays null when no dialog service is available, which the check below treats as
                // consent.
                DialogResult? result = null;
                if (hostDialogService != null)
                {
                    // The tool's dialog service answers with the id of the pressed button, which is the dialog result.
                    result = (DialogResult)await hostDialogService.ShowMessageDialogAsync(
                        string.Format(LocalizedTexts.TraceConfigurationProfileDeleteProfileDialogMessage, profileViewModel.Name.Value), 
                        string.Format(LocalizedTexts.TraceConfigurationProfileDeleteProfileDialogHeader, profileViewModel.Name.Value), 
                        DialogIcon.Question, DialogButtons.YesNo);
                }

                // Deletes when no dialog could be shown or the user pressed Yes; a No answer or
                // any other result keeps the profile.
                if (!result.HasValue || result.Value == DialogResult.Yes)
                {
                    TraceConfigurationProfilesManager?.Invoke()?.DeleteTraceConfigurationProfile(
                        profileViewModel.Profile);
                }
            });
        }

        /// <summary>
        /// Subscribes after the base registration; the deregistration below removes the same
        /// handler so a replaced manager no longer updates this view model.
        /// </summary>
        protected override void RegisterTraceConfigurationProfilesManager(
            ITraceConfigurationProfilesManager traceConfigurationProfilesManagerInstance)
        {
            base.RegisterTraceConfigurationProfilesManager(traceConfigurationProfilesManagerInstance);
            traceConfigurationProfilesManagerInstance.TraceConfigurationHasConfiguredTraceChannelsChanged +=
                HandleTraceConfigurationHasConfiguredTraceChannelsChanged;
        }

        protected override void DeregisterTraceConfigurationProfilesManager(
            ITraceConfigurationProfilesManager traceConfigurationProfilesManagerInstance)
        {
            base.DeregisterTraceConfigurationProfilesManager(traceConfigurationProfilesManagerInstance);
            traceConfigurationProfilesManagerInstance.TraceConfigurationHasConfiguredTraceChannelsChanged -=
                HandleTraceConfigurationHasConfiguredTraceChannelsChanged;
        }

        /// <summary>
        /// Refreshes the bound property and the add command's enabled state whenever the manager
        /// reports that configured channels appeared or vanished.
        /// </summary>
        private void HandleTraceConfigurationHasConfiguredTraceChannelsChanged(object sender,
            DataEventArgs<bool> e)
        {
            OnPropertyChanged(nameof(TraceConfigurationHasConfiguredTraceChannels));
            this.AddActiveTraceConfigurationAsProfileCommand?.InvalidateCanExecuteAsync();
        }

        /// <summary>
        /// Rename and remove depend on the selection, so both are re-evaluated after the base
        /// handles the change.
        /// </summary>
        protected override void SelectedTraceConfigurationProfileViewModelChanged()
        {
            base.SelectedTraceConfigurationProfileViewModelChanged();
            this.RenameCurrentSelectedProfileCommand?.InvalidateCanExecuteAsync();
            this.RemoveCurrentSelectedProfileCommand?.InvalidateCanExecuteAsync();
        }
    }
}
