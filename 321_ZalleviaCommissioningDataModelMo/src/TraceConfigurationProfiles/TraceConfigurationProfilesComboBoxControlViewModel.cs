/*
 * A WPF view model for a grouped combo box of trace configuration profiles. It mirrors the
 * profiles of an ITraceConfigurationProfilesManager as TraceConfigurationProfileViewModel items by
 * listening to the manager's change event, and adds, removes or rebuilds items to match. The items
 * are shown through a ListCollectionView grouped by category. Selecting an item applies its
 * profile to the active trace configuration, after a Yes/No dialog when nothing was selected
 * before. The reverse path runs through EqualToActiveTraceConfigurationCallbackAction, which
 * selects the item matching the active configuration without applying it again. Initialize must
 * run first to fetch the manager; SuspendAsync drops the manager and ResumeAsync fetches it again.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.CustomEventArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles.ViewModels;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfigurationProfiles
{
   /// <summary>
   /// Both dependencies are factories that are invoked on demand, so either may be missing or
   /// return null; each such case quietly turns off the matching feature.
   /// </summary>
   public class TraceConfigurationProfilesComboBoxControlViewModel :
      ObservableBase,
      ISuspendableViewModel,
      INeedHostDialogService,
      INeedInitialization,
      INeedTraceConfigurationProfilesManager
   {
      #region Private members

      private bool _isInitialized;
      private bool _isSuspended;
      /// <summary>
      /// Raised while the collection view is being rebuilt, so that selection writes the combo box
      /// makes during that window are ignored by the SelectedTraceConfigurationProfileViewModel
      /// setter.
      /// </summary>
      private bool _traceConfigurationProfileWrapperListCollectionViewChanges;

      #endregion Private members

      #region Private methods

      /// <summary>
      /// Returns all <see cref="TraceConfigurationProfileViewModel.Category"/>s of <see cref="TraceConfigurationProfileViewModels"/>.
      /// </summary>
      /// <returns>All <see cref="TraceConfigurationProfileViewModel.Category"/>s of <see cref="TraceConfigurationProfileViewModels"/>.</returns>
      protected IEnumerable<string>? GetAvailableGroups()
      {
         // Returns null while no collection exists yet; otherwise the distinct category names,
         // evaluated lazily each time it is enumerated. This method is passed to each
         // user-deletable item view model.
         return TraceConfigurationProfileViewModels?.Select(x => x.Category.Value).Distinct();
      }

      /// <summary>
      /// Handed to each item view model as its delete callback; it asks for confirmation, then
      /// deletes through the manager.
      /// </summary>
      private void DeleteProfile(TraceConfigurationProfileViewModel? profileViewModel)
      {
         // Predefined profiles can never be deleted, and a null request is ignored.
         if (profileViewModel == null || profileViewModel.Type == TraceConfigurationProfileType.Predefined)
         {
            return;
         }

         // Runs on a background task so that awaiting the dialog does not block the caller; the
         // task is not awaited, and the method returns at once.
         _ = Task.Run(async () =>
         {
            var hostDialogService = HostDialogService?.Invoke();
            int? dialogResult = null;
            if (hostDialogService != null)
            {
               dialogResult = await hostDialogService.ShowMessageDialogAsync(
                  string.Format(LocalizedTexts.TraceConfigurationProfileDeleteProfileDialogMessage, profileViewModel.Name.Value),
                  string.Format(LocalizedTexts.TraceConfigurationProfileDeleteProfileDialogHeader, profileViewModel.Name.Value),
                  DialogIcon.Question, DialogButtons.YesNo);
            }

            // A null result means no dialog service was available, and the profile is deleted
            // without asking. Example: No returns a result other than Yes, so nothing is deleted.
            if (dialogResult == null || dialogResult == (int)DialogResult.Yes)
            {
               TraceConfigurationProfilesManager?.Invoke()?.DeleteTraceConfigurationProfile(
                  profileViewModel.Profile);
            }
         });
      }

      #endregion Private methods

      #region Properties

      /// <summary>
      /// Gets the service to get the <see cref="ITraceConfigurationProfilesManager"/> instance, it is an optional dependency.
      /// If no service is provided then no <see cref="ITraceConfigurationProfilesManager"/> would be available on this view model.
      /// </summary>
      public Func<ITraceConfigurationProfilesManager?>? TraceConfigurationProfilesManager { get; set; }

      /// <inheritdoc cref="INeedHostDialogService.HostDialogService"/>
      public Func<IToolHostDialogService?>? HostDialogService { get; set; }

      private TraceConfigurationProfileViewModel? _selectedTraceConfigurationProfileViewModel;

      /// <summary>
      /// The selected <see cref="TraceConfigurationProfileViewModel"/>.
      /// </summary>
      public TraceConfigurationProfileViewModel? SelectedTraceConfigurationProfileViewModel
      {
         get => _selectedTraceConfigurationProfileViewModel;
         set
         {
            // Setting the same item again, or any write made while the collection view is being
            // rebuilt, changes nothing and raises no notification.
            if (Equals(value, _selectedTraceConfigurationProfileViewModel) ||
                _traceConfigurationProfileWrapperListCollectionViewChanges)
            {
               return;
            }

            var oldSelectedTraceConfigurationProfileWrapper = _selectedTraceConfigurationProfileViewModel;
            _selectedTraceConfigurationProfileViewModel = value;
            OnPropertyChanged(nameof(SelectedTraceConfigurationProfileViewModel));
            SelectedTraceConfigurationProfileViewModelChanged();

            // Applies the profile only for a real profile and only when the user made the change.
            // Writes from the active-configuration callback set InBackwardsUpdate and are skipped,
            // and null never triggers an apply.
            if (value?.Profile != null && !InBackwardsUpdate)
            {
               _ = Task.Run(async () =>
               {
                  var hostDialogService = HostDialogService?.Invoke();
                  int? dialogResult = null;
                  // The confirmation dialog appears only when nothing was selected before.
                  // Example: switching from profile A to B leaves dialogResult null, so B is
                  // applied directly.
                  if (hostDialogService != null && oldSelectedTraceConfigurationProfileWrapper == null)
                  {
                     dialogResult = await hostDialogService.ShowMessageDialogAsync(
                        string.Format(LocalizedTexts.TraceConfigurationProfileSelectProfileDialogMessage,
                           value.Profile.Name.Value),
                        LocalizedTexts.TraceConfigurationProfileSelectProfileDialogHeader,
                        DialogIcon.Question, DialogButtons.YesNo);
                  }

                  if (dialogResult == null || dialogResult == (int)DialogResult.Yes)
                  {
                     TraceConfigurationProfilesManager?.Invoke()?.ApplyTraceConfigurationProfilesToActiveTraceConfiguration(
                        value.Profile);
                  }
                  else
                  {
                     // When the user declines, the selection is reset to null directly on the
                     // field, which avoids a second pass through this setter and its apply logic.
                     _selectedTraceConfigurationProfileViewModel = null;
                     OnPropertyChanged(nameof(SelectedTraceConfigurationProfileViewModel));
                     SelectedTraceConfigurationProfileViewModelChanged();
                  }
               });
            }
         }
      }

      /// <summary>
      /// Called after each selection change, including the reset after a declined dialog.
      /// </summary>
      protected virtual void SelectedTraceConfigurationProfileViewModelChanged()
      {
         // Provides an extension point when this member has changed
      }

      /// <summary>
      /// Gets or sets whenever the view model is updated in a backwards direction.
      /// </summary>
      private bool InBackwardsUpdate { get; set; }

      /// <summary>
      /// The grouped view the combo box binds to; it wraps TraceConfigurationProfileViewModels and
      /// is replaced each time that collection is replaced.
      /// </summary>
      private ListCollectionView? _traceConfigurationProfileWrapperListCollectionView;

      public ListCollectionView? TraceConfigurationProfileWrapperListCollectionView
      {
         get => _traceConfigurationProfileWrapperListCollectionView;
         private set
         {
            if (Equals(value, _traceConfigurationProfileWrapperListCollectionView))
            {
               return;
            }

            _traceConfigurationProfileWrapperListCollectionView = value;
            OnPropertyChanged(nameof(TraceConfigurationProfileWrapperListCollectionView));

            // After a new view is published, the active-configuration callback is queued so that
            // the fresh view selects the item matching the active configuration.
            _ = Task.Run(() =>
            {
               ApplicationDispatcher.InvokeOnMainThread(EqualToActiveTraceConfigurationCallbackAction);
            });
         }
      }

      private ObservableCollection<TraceConfigurationProfileViewModel>? _traceConfigurationProfileViewModels;

      /// <summary>
      /// Gets the <see cref="ObservableCollection{T}"/> of <see cref="TraceConfigurationProfileViewModel"/>s that are currently added to the <see cref="TraceConfigurationProfilesManagerInstance"/>.
      /// </summary>
      protected ObservableCollection<TraceConfigurationProfileViewModel>? TraceConfigurationProfileViewModels
      {
         get => _traceConfigurationProfileViewModels;
         private set
         {
            if (Equals(value, _traceConfigurationProfileViewModels))
            {
               return;
            }

            _traceConfigurationProfileViewModels = value;

            // A new collection gets a new grouped view, built on the main thread because
            // ListCollectionView belongs to the UI thread.
            if (value != null)
            {
               ApplicationDispatcher.InvokeOnMainThread(() =>
               {
                  // The flag is set around the view swap so that selection writes the combo box
                  // makes while it rebinds do not clear or apply a profile.
                  _traceConfigurationProfileWrapperListCollectionViewChanges = true;
                  TraceConfigurationProfileWrapperListCollectionView = new ListCollectionView(value);
                  // Grouping goes by the Category.Value property path of each item, which gives
                  // one combo box group per category name.
                  TraceConfigurationProfileWrapperListCollectionView?.GroupDescriptions?.Add(
                     new PropertyGroupDescription("Category.Value"));
                  _traceConfigurationProfileWrapperListCollectionViewChanges = false;
               });
            }
            else
            {
               TraceConfigurationProfileWrapperListCollectionView = null;
            }

            OnPropertyChanged(nameof(TraceConfigurationProfileViewModels));
         }
      }

      /// <summary>
      /// Backing field of the manager whose profiles are mirrored; the setter keeps the change
      /// event subscription attached to exactly this instance.
      /// </summary>
      private ITraceConfigurationProfilesManager? _traceConfigurationProfilesManagerInstance;

      /// <summary>
      /// Gets the instance of the <see cref="ITraceConfigurationProfilesManager"/> this component refers to.
      /// </summary>
      protected ITraceConfigurationProfilesManager? TraceConfigurationProfilesManagerInstance
      {
         get => _traceConfigurationProfilesManagerInstance;
         private set
         {
            if (Equals(value, _traceConfigurationProfilesManagerInstance))
            {
               return;
            }

            // The old manager is detached from the event before the new one is attached, so events
            // from a replaced manager no longer reach this view model.
            if (_traceConfigurationProfilesManagerInstance != null)
            {
               _traceConfigurationProfilesManagerInstance.TraceConfigurationProfilesChanged -=
                  HandleTraceConfigurationProfilesChanged;

               DeregisterTraceConfigurationProfilesManager(_traceConfigurationProfilesManagerInstance);
            }

            _traceConfigurationProfilesManagerInstance = value;

            if (_traceConfigurationProfilesManagerInstance != null)
            {
               _traceConfigurationProfilesManagerInstance.TraceConfigurationProfilesChanged +=
                  HandleTraceConfigurationProfilesChanged;

               RegisterTraceConfigurationProfilesManager(_traceConfigurationProfilesManagerInstance);
            }

            // A null argument asks for a full rebuild from the new manager. When the new value is
            // null, that rebuild returns early, and the current items stay as they are.
            HandleTraceConfigurationProfilesChanged(this, null);

            OnPropertyChanged(nameof(TraceConfigurationProfilesManagerInstance));
         }
      }

      /// <summary>
      /// Called before the old manager is replaced.
      /// </summary>
      protected virtual void DeregisterTraceConfigurationProfilesManager(
         ITraceConfigurationProfilesManager traceConfigurationProfilesManagerInstance)
      {
         // Provides an extension point when the traceConfigurationProfilesManager is being removed
      }

      /// <summary>
      /// Called after a new manager has been assigned and subscribed, and before the full rebuild.
      /// </summary>
      protected virtual void RegisterTraceConfigurationProfilesManager(
         ITraceConfigurationProfilesManager traceConfigurationProfilesManagerInstance)
      {
         // Provides an extension point when the traceConfigurationProfilesManager has been assigned
      }

      /// <summary>
      /// Handles changes of the <see cref="ITraceConfigurationProfilesManager.TraceConfigurationProfiles"/> in the <see cref="TraceConfigurationProfilesManagerInstance"/>.
      /// </summary>
      private void HandleTraceConfigurationProfilesChanged(object? sender,
         TraceConfigurationProfilesChangedEventArgs? e)
      {
         // Changes to the complete traceconfiguration profiles collection??? => Update complete collection
         if (e == null)
         {
            CompleteTraceConfigurationProfilesUpdate();
            return;
         }

         // Changes to the predefined traceconfiguration profiles??? => Update predefined traceconfiguration profiles
         if (e is PredefinedTraceConfigurationProfilesChangedEventArgs)
         {
            PredefinedTraceConfigurationProfilesUpdate();
            return;
         }

         // Profiles were removed/added??? => Update complete collection
         if (e.RemovedTraceConfigurationProfiles == null && e.AddedTraceConfigurationProfiles == null)
         {
            CompleteTraceConfigurationProfilesUpdate();
            return;
         }

         // Delete trace channel profiles
         var profilesToRemove = e.RemovedTraceConfigurationProfiles;
         // Removal runs before addition. A profile listed in both is removed first and then added
         // back as a fresh view model, because AddTraceChannelProfiles skips only profiles that
         // are still present.
         RemoveTraceChannelProfiles(profilesToRemove);

         // Add trace channel profiles
         var profilesToAdd = e.AddedTraceConfigurationProfiles;
         AddTraceChannelProfiles(profilesToAdd);
      }

      /// <summary>
      /// Removes all <see cref="TraceConfigurationProfileViewModel"/>s which reference to <see cref="ITraceConfigurationProfile"/>s in the given <paramref name="profilesToRemove"/>.
      /// </summary>
      /// <param name="profilesToRemove">The <see cref="IEnumerable{T}"/> of <see cref="ITraceConfigurationProfile"/>s to find <see cref="TraceConfigurationProfileViewModel"/>s to remove.</param>
      private void RemoveTraceChannelProfiles(IEnumerable<ITraceConfigurationProfile>? profilesToRemove)
      {
         // The matching items are copied into a list before removal starts, so the loop never
         // enumerates the collection it changes. Profiles are matched with Contains against the
         // item's Profile reference.
         if (profilesToRemove == null)
         {
            return;
         }

         // Get the appropriate trace channel profiles from the ComboBoxItems
         var wrappersToRemove = TraceConfigurationProfileViewModels?
            .Where(x => profilesToRemove.Contains(x.Profile))
            .ToList();

         if (wrappersToRemove == null)
         {
            return;
         }

         // Remove trace channel profiles from the ComboBoxItems
         RemoveViewModels(wrappersToRemove);
      }

      /// <summary>
      /// Removes the given <see cref="TraceConfigurationProfileViewModel"/>s from the <see cref="TraceConfigurationProfileViewModels"/>.
      /// </summary>
      /// <param name="wrappersToRemove">The <see cref="TraceConfigurationProfileViewModel"/>s to remove.</param>
      private void RemoveViewModels(List<TraceConfigurationProfileViewModel> wrappersToRemove)
      {
         // Off the dispatcher thread, the method posts itself to the dispatcher and returns. The
         // returned operation is discarded, so the caller does not wait for the removal.
         if (!ApplicationDispatcher.Current.CheckAccess())
         {
            _ = ApplicationDispatcher.Current.InvokeAsync(() => { RemoveViewModels(wrappersToRemove); });

            return;
         }

         foreach (var profileViewModel in wrappersToRemove)
         {
            profileViewModel.PropertyChanged -= HandleTraceConfigurationProfileViewModelPropertyChanged;

            // The selection is cleared before its item is removed. The setter sees a null profile
            // and applies nothing.
            if (SelectedTraceConfigurationProfileViewModel == profileViewModel)
            {
               SelectedTraceConfigurationProfileViewModel = null;
            }

            TraceConfigurationProfileViewModels!.Remove(profileViewModel);
            // Each item is unsubscribed and removed before it is disposed, so a disposed item
            // raises no refresh.
            profileViewModel.Dispose();
         }
      }

      /// <summary>
      /// Creates for each <see cref="ITraceConfigurationProfile"/> in the given <paramref name="profilesToAdd"/> a <see cref="TraceConfigurationProfileViewModel"/> and adds them to the <see cref="TraceConfigurationProfileViewModels"/>.
      /// </summary>
      /// <param name="profilesToAdd">The <see cref="IEnumerable{T}"/> of <see cref="ITraceConfigurationProfile"/>s to add.</param>
      private void AddTraceChannelProfiles(IEnumerable<ITraceConfigurationProfile>? profilesToAdd)
      {
         // With no collection yet, the first batch becomes the collection itself, and each item is
         // subscribed for category changes. Without a collection, items are not filtered for
         // duplicates.
         if (profilesToAdd == null)
         {
            return;
         }

         // When view models are null then create the view models with the profiles to add
         if (TraceConfigurationProfileViewModels == null)
         {
            TraceConfigurationProfileViewModels =
               new ObservableCollection<TraceConfigurationProfileViewModel>(profilesToAdd.Select(x =>
               {
                  var wrapper = new TraceConfigurationProfileViewModel(x, EqualToActiveTraceConfigurationCallbackAction,
                     DeleteProfile, GetAvailableGroups);
                  wrapper.PropertyChanged += HandleTraceConfigurationProfileViewModelPropertyChanged;
                  return wrapper;
               }));

            return;
         }

         // Get the appropriate trace channel profiles which are not already in the ViewModels and add them to the ViewModels
         var wrappersToAdd = profilesToAdd
            .Where(profileToAdd =>
               TraceConfigurationProfileViewModels.Any(wrapper => wrapper.Profile == profileToAdd) == false)
            .Select(x =>
               new TraceConfigurationProfileViewModel(x, EqualToActiveTraceConfigurationCallbackAction,
                  DeleteProfile, GetAvailableGroups));

         // The Where and Select are lazy, so they run inside AddViewModels on the dispatcher
         // thread, while the collection grows. Example: if profile A is absent and listed twice,
         // the first A is added, and the second finds it and is skipped.
         AddViewModels(wrappersToAdd);
      }

      /// <summary>
      /// Adds the given <see cref="TraceConfigurationProfileViewModel"/>s to the <see cref="TraceConfigurationProfileViewModels"/>.
      /// </summary>
      /// <param name="wrappersToAdd">The <see cref="TraceConfigurationProfileViewModel"/>s to add.</param>
      private void AddViewModels(IEnumerable<TraceConfigurationProfileViewModel> wrappersToAdd)
      {
         // Unlike removal, addition uses a blocking Invoke, so the caller returns only after the
         // items are in the collection.
         if (!ApplicationDispatcher.Current.CheckAccess())
         {
            ApplicationDispatcher.Current.Invoke(() => { AddViewModels(wrappersToAdd); });

            return;
         }

         foreach (var profileViewModel in wrappersToAdd)
         {
            // Each added item is subscribed so that a category change regroups the view.
            profileViewModel.PropertyChanged += HandleTraceConfigurationProfileViewModelPropertyChanged;
            TraceConfigurationProfileViewModels!.Add(profileViewModel);
         }
      }

      /// <summary>
      /// This callback should change the selected <see cref="TraceConfigurationProfileViewModel"/> to the <see cref="TraceConfigurationProfileViewModel"/> where the.
      /// <see cref="TraceConfigurationProfileViewModel.EqualToActiveTraceConfiguration"/> is <see langword="true"/>.
      /// </summary>
      private void EqualToActiveTraceConfigurationCallbackAction()
      {
         // InBackwardsUpdate marks the selection below as a reflection of the active
         // configuration, so the setter does not apply the profile again or show a dialog. The
         // first item whose EqualToActiveTraceConfiguration is true wins; with none, the selection
         // becomes null.
         InBackwardsUpdate = true;
         ApplicationDispatcher.InvokeOnMainThread(() =>
         {
            SelectedTraceConfigurationProfileViewModel =
               TraceConfigurationProfileViewModels?.FirstOrDefault(x =>
                  x.EqualToActiveTraceConfiguration);
            // Also moves the view's current item so that the combo box follows the new selection.
            TraceConfigurationProfileWrapperListCollectionView.MoveCurrentTo(
               SelectedTraceConfigurationProfileViewModel);
         });
         InBackwardsUpdate = false;
      }

      /// <summary>
      /// Only updates the view models with the predefined profiles.
      /// </summary>
      private void PredefinedTraceConfigurationProfilesUpdate()
      {
         var traceConfigurationProfilesManagerInstance = TraceConfigurationProfilesManagerInstance;

         if (traceConfigurationProfilesManagerInstance == null)
         {
            return;
         }

         // Only predefined profiles are taken. They are built without the delete and group
         // callbacks and are not subscribed to PropertyChanged. The Select is lazy, so the view
         // models are created only when the collection is filled below.
         var viewModelWrapperFromProfiles = traceConfigurationProfilesManagerInstance.TraceConfigurationProfiles?
            .Where(x => x.Type == TraceConfigurationProfileType.Predefined)
            .Select(x =>
               new TraceConfigurationProfileViewModel(x, EqualToActiveTraceConfigurationCallbackAction, null, null));

         // When view models are null then create the view models with the profiles
         if (TraceConfigurationProfileViewModels == null)
         {
            if (viewModelWrapperFromProfiles != null)
            {
               TraceConfigurationProfileViewModels = new ObservableCollection<TraceConfigurationProfileViewModel>(viewModelWrapperFromProfiles);
            }
         }
         else
         {
            // Delete wrapper which are predefined,
            // because they will be only overridden by the profiles and not updated!
            foreach (var wrapper in TraceConfigurationProfileViewModels.ToList())
            {
               if (wrapper.Type == TraceConfigurationProfileType.Predefined)
               {
                  wrapper.Dispose();
                  TraceConfigurationProfileViewModels.Remove(wrapper);
               }
            }

            // Add wrapper which reference predefined profiles
            // because they will be only overridden by the profiles and not updated!
            if (viewModelWrapperFromProfiles != null)
            {
               foreach (var wrapper in viewModelWrapperFromProfiles)
               {
                  TraceConfigurationProfileViewModels.Add(wrapper);
               }
            }
         }
      }

      /// <summary>
      /// Updates the view models.
      /// </summary>
      private void CompleteTraceConfigurationProfilesUpdate()
      {
         var traceConfigurationProfilesManagerInstance = TraceConfigurationProfilesManagerInstance;

         if (traceConfigurationProfilesManagerInstance == null)
         {
            return;
         }

         // Lazy: one view model is built per profile only when the new collection enumerates this
         // sequence, and each is subscribed for category changes.
         var viewModelWrapperFromProfiles = traceConfigurationProfilesManagerInstance.TraceConfigurationProfiles?.Select(x =>
         {
            var wrapper = new TraceConfigurationProfileViewModel(x, EqualToActiveTraceConfigurationCallbackAction,
               DeleteProfile, GetAvailableGroups);
            wrapper.PropertyChanged += HandleTraceConfigurationProfileViewModelPropertyChanged;
            return wrapper;
         });

         // Dispose compex collection
         if (TraceConfigurationProfileViewModels != null)
         {
            // The old items are unsubscribed and disposed before the replacement collection is
            // assigned. Assigning it also rebuilds the grouped view.
            foreach (var wrapper in TraceConfigurationProfileViewModels)
            {
               wrapper.PropertyChanged -= HandleTraceConfigurationProfileViewModelPropertyChanged;
               wrapper.Dispose();
            }
         }

         // Create new complex collection
         if (viewModelWrapperFromProfiles != null)
         {
            TraceConfigurationProfileViewModels =
               new ObservableCollection<TraceConfigurationProfileViewModel>(viewModelWrapperFromProfiles);
         }
      }

      private void HandleTraceConfigurationProfileViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
      {
         // A null or empty property name signals that every property changed. That case, and a
         // category change, refresh the view so that the item moves to its new group.
         if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(TraceConfigurationProfileViewModel.Category))
         {
            TraceConfigurationProfileWrapperListCollectionView.Refresh();
         }
      }

      #endregion Properties

      #region Implementation of INeedInitialization

      /// <summary>
      /// Set once by Initialize; it has no path back to false.
      /// </summary>
      public bool IsInitialized
      {
         get => _isInitialized;
         private set
         {
            if (value == _isInitialized)
            {
               return;
            }

            _isInitialized = value;
            OnPropertyChanged(nameof(IsInitialized));
         }
      }

      /// <summary>
      /// Assigns the <see cref="TraceConfigurationProfilesManagerInstance"/> and sets <see cref="IsInitialized"/> to <see langword="true"/>.
      /// </summary>
      public void Initialize()
      {
         // Runs only once; later calls do nothing, even after a suspend.
         if (IsInitialized)
         {
            return;
         }

         // Assigning the manager subscribes to it and rebuilds the items from its current
         // profiles.
         TraceConfigurationProfilesManagerInstance = TraceConfigurationProfilesManager?.Invoke();

         IsInitialized = true;
         // Initialization counts as a resume, so a later SuspendAsync takes effect.
         IsSuspended = false;
      }

      #endregion Implementation of INeedInitialization

      #region Implementation of ISuspendableViewModel

      public bool IsSuspended
      {
         get => _isSuspended;
         private set
         {
            if (value == _isSuspended)
            {
               return;
            }

            _isSuspended = value;
            OnPropertyChanged(nameof(IsSuspended));
         }
      }

      public Task ResumeAsync()
      {
         // Only a suspended view model resumes; otherwise nothing changes.
         if (!IsSuspended)
         {
            return Task.CompletedTask;
         }

         // The manager is fetched again from the factory, which may return a different instance
         // than before the suspend.
         TraceConfigurationProfilesManagerInstance = TraceConfigurationProfilesManager?.Invoke();
         IsSuspended = false;

         return Task.CompletedTask;
      }

      public Task SuspendAsync()
      {
         // Only a running view model suspends; a second call does nothing.
         if (IsSuspended)
         {
            return Task.CompletedTask;
         }

         // Clearing the manager unsubscribes from its change event, so no profile changes are
         // mirrored while suspended, while the current items stay as they are.
         TraceConfigurationProfilesManagerInstance = null;
         IsSuspended = true;

         return Task.CompletedTask;
      }

      #endregion Implementation of ISuspendableViewModel
   }
}
