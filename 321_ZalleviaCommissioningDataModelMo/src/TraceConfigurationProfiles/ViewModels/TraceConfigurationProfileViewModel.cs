/*
 * Wraps one trace configuration profile for display in a profile list. The Profile setter manages
 * the subscription to the profile's change events, which are relayed as this object's
 * notifications, and a whole-object change rebuilds the channel row wrappers. For profiles other
 * than the active configuration, and only when a delete action is supplied, it offers a rename
 * command that opens a name-and-category wizard and a remove command that hands itself to the
 * delete action. Disposing releases the subscription, the wrappers and the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.Wizards;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.ViewModels
{
    public class TraceConfigurationProfileViewModel : ObservableBase
    {
        /// <summary>
        /// Invoked each time the profile reports that its equality to the active configuration
        /// changed.
        /// </summary>
        private Action _equalToActiveTraceConfigurationCallbackAction;
        private ITraceConfigurationProfile _profile;
        private List<TraceChannelRowProfileViewModel> _traceChannelRowProfileWrappers;

        public TraceConfigurationProfileViewModel(
            ITraceConfigurationProfile profile, 
            Action equalToActiveTraceConfigurationCallbackAction,
            Action<TraceConfigurationProfileViewModel> deleteProfileAction,
            Func<IEnumerable<string>> getGroupsFunction)
        {
            // Assigning through the setter subscribes and builds the wrappers; the commands are
            // still null here, so their invalidation is skipped.
            this.Profile = profile ?? throw new ArgumentNullException(nameof(profile));

            this._equalToActiveTraceConfigurationCallbackAction = equalToActiveTraceConfigurationCallbackAction ??
                                                                  throw new ArgumentNullException(nameof(equalToActiveTraceConfigurationCallbackAction));

            // For the active configuration, or without a delete action, both commands stay null,
            // so bindings must cope with missing commands.
            if (this.Profile.Type == TraceConfigurationProfileType.ActiveTraceConfiguration || deleteProfileAction == null)
            {
                return;
            }

            this.RenameProfileCommand = new RelayCommand(o =>
            {
                if (this.Profile == null ||
                    this.Profile.Type == TraceConfigurationProfileType.ActiveTraceConfiguration)
                {
                    return;
                }

                // Same clear-then-replace pattern as the menu bar, so the view sees the old wizard
                // removed before the new one appears.
                this.RenameProfileWizard = null;
                this.RenameProfileWizard = new AddActiveTraceConfigurationAsProfileWizard(
                    (category, name) =>
                    {
                        // Writes only reach user profiles; for any other profile type the setters
                        // ignore the values.
                        this.Category = (LocalizedString)category;
                        this.Name = (LocalizedString)name;
                    },
                    getGroupsFunction?.Invoke()?.Distinct(),
                    this.Category.Value,
                    this.Name.Value){ShowWizard = true};
            }, () => this.Profile != null &&
                     this.Profile.Type !=
                     TraceConfigurationProfileType.ActiveTraceConfiguration);

            this.RemoveProfileCommand = new RelayCommand(o =>
            {
                // The delete action is known to be non-null here because construction returned
                // early otherwise.
                deleteProfileAction(this);
            }, () => this.Profile != null &&
                     this.Profile.Type !=
                     TraceConfigurationProfileType.ActiveTraceConfiguration);
        }

        public RelayCommand RemoveProfileCommand { get; }
        public RelayCommand RenameProfileCommand { get; }

        private AddActiveTraceConfigurationAsProfileWizard _renameProfileWizard;

        public AddActiveTraceConfigurationAsProfileWizard RenameProfileWizard
        {
            get => _renameProfileWizard;
            set
            {
                if (Equals(value, _renameProfileWizard))
                    return;

                _renameProfileWizard = value;
                OnPropertyChanged(nameof(RenameProfileWizard));
            }
        }

        public LocalizedString Name
        {
            // Never returns null: without a profile an empty localized string is returned.
            get => Profile?.Name ?? new LocalizedString();
            set
            {
                // Raises no notification itself; the change is expected to come back through the
                // profile's own event under the name "Name".
                if (Profile is IUserTraceConfigurationProfile userTraceConfigurationProfile)
                {
                    userTraceConfigurationProfile.Name = value;
                }
            }
        }

        public LocalizedString Category
        {
            get => Profile?.Category ?? new LocalizedString();
            set
            {
                if (Profile is IUserTraceConfigurationProfile userTraceConfigurationProfile)
                {
                    userTraceConfigurationProfile.Category = value;
                }
            }
        }

        public string PluginName => Profile?.PluginName;

        /// <summary>
        /// Reports the assembly profile type when no profile is set.
        /// </summary>
        public TraceConfigurationProfileType Type => Profile?.Type ?? TraceConfigurationProfileType.AssemblyTraceConfiguration;

        public bool EqualToActiveTraceConfiguration => Profile?.EqualToActiveTraceConfiguration ?? false;

        public List<TraceChannelRowProfileViewModel> TraceChannelRowProfileWrappers
        {
            get => _traceChannelRowProfileWrappers;
            private set
            {
                if (Equals(value, _traceChannelRowProfileWrappers))
                    return;

                _traceChannelRowProfileWrappers = value;
                OnPropertyChanged(nameof(TraceChannelRowProfileWrappers));
            }
        }

        public ITraceConfigurationProfile Profile
        {
            get => _profile;
            protected set
            {
                // Unsubscribes from the old profile before replacing it, so its later changes no
                // longer reach this object.
                if (this._profile != null)
                {
                    _profile.PropertyChanged -= HandlePropertyChanged;
                }

                _profile = value;

                if (this._profile != null)
                {
                    _profile.PropertyChanged += HandlePropertyChanged;
                }

                this.RenameProfileCommand?.InvalidateCanExecuteAsync();
                this.RemoveProfileCommand?.InvalidateCanExecuteAsync();

                // A null property name stands for "everything changed", which forces the wrappers
                // to be rebuilt and every binding to refresh.
                HandlePropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(null));
            }
        }

        private void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // On a whole-object change the old wrappers are disposed and new ones built; with no
            // profile or no rows the list becomes null.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                this.TraceChannelRowProfileWrappers?.ForEach(x => x.Dispose());
                this.TraceChannelRowProfileWrappers =
                    this.Profile?.TraceChannelRowProfiles?.Select(x => new TraceChannelRowProfileViewModel(x))
                        .ToList();

                OnPropertyChanged(null);
            }

            // Relies on the profile raising property names identical to this class's property
            // names; other names are ignored.
            if (e.PropertyName == nameof(this.EqualToActiveTraceConfiguration))
            {
                OnPropertyChanged(nameof(EqualToActiveTraceConfiguration));
                // The owner's callback runs after this object's own notification, so handlers
                // reading the property see the new value.
                _equalToActiveTraceConfigurationCallbackAction?.Invoke();
            };

            if (e.PropertyName == nameof(this.Name))
            {
                OnPropertyChanged(nameof(Name));
            }
            if (e.PropertyName == nameof(this.Category))
            {
                OnPropertyChanged(nameof(Category));
            }
            // A type change can turn the commands on or off, so both are re-evaluated.
            if (e.PropertyName == nameof(this.Type))
            {
                this.RenameProfileCommand?.InvalidateCanExecuteAsync();
                this.RemoveProfileCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// Clearing Profile unsubscribes and runs the rebuild with no profile, which disposes the
        /// wrappers and nulls the list, so the following assignment is already a no-op.
        /// </summary>
        protected override void DisposeManaged()
        {
            this._equalToActiveTraceConfigurationCallbackAction = null;
            this.Profile = null;
            this.TraceChannelRowProfileWrappers = null;
            base.DisposeManaged();
        }
    }
}
