/*
 * Compare dialog. It lists user-writeable parameters whose project and device values differ and
 * offers to read from the device, write to the device or stay offline. Initialisation starts a
 * background load that builds comparing wrappers with project-side and device-side unit
 * definitions and exposes them as a view sorted by ParameterIdentifier. Parameters not present in
 * the firmware are grouped separately under a single header, through Headers and Children.
 * Disposal disposes the wrappers this class created.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Enums;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels
{
    public abstract class CompareDialogPageViewModel : BaseDialogViewModel
    {
        private bool _isLoading;
        private ListCollectionView _parameterItems;
        private bool _hasParameterThatAreNotPresentInFirmware;
        private ListCollectionView _toolParameterThatAreNotPartOfFirmwareItems;
        private CompareResultWrapper _compare;

        /// <summary>
        /// These hold the single header and its entries for parameters missing from the firmware.
        /// They are assigned only when such parameters exist.
        /// </summary>
        private List<IsHeaderMarker> _headers;
        private List<IsHeaderContentMarker> _children;

        public CompareDialogPageViewModel()
        {
            // Each command ends the dialog through Finished, passing a ButtonState that tells the
            // caller which transfer direction was chosen.
            ReadCommand = new RelayCommand(a => { OnFinished(new ObjectEventArgs(ButtonState.DeviceToProject)); });
            WriteCommand = new RelayCommand(a => { OnFinished(new ObjectEventArgs(ButtonState.ProjectToDevice)); });
            StayOfflineCommand = new RelayCommand(a => { OnFinished(new ObjectEventArgs(ButtonState.StayOffline)); });
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged();
            }
        }

        public ListCollectionView ParameterItems
        {
            get => _parameterItems;
            set
            {
                _parameterItems = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand WriteCommand { get; }

        public RelayCommand ReadCommand { get; }

        public RelayCommand StayOfflineCommand { get; }

        protected override void DisposeAsync()
        {
            // DisposeAsync disposes the wrappers but leaves Headers and Children assigned.
            DisposeParameterWrappers(ParameterItems);
            ToolParameterThatAreNotPartOfFirmware?.ToList().ForEach(x => x?.Dispose());
        }

        protected override void InitialiseAsync()
        {
            // InitialiseAsync returns as soon as the load is started, so the base sets
            // IsInitialised while the load may still be running. IsLoading is what tracks the
            // actual load.
            LoadAsync();
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        private static void DisposeParameterWrappers(ListCollectionView oldParameterItems)
        {
            if (oldParameterItems != null)
            {
                // Items in the view that are not ToolParameterComparingWrapper are skipped, and a
                // null view does nothing.
                foreach (var item in oldParameterItems)
                {
                    (item as ToolParameterComparingWrapper)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Subclasses supply the device name address, whose parameter is compared even outside data
        /// storage 1. They also supply the active user unit address, whose parameter gets its own
        /// row and sets the units used on both sides.
        /// </summary>
        protected abstract ParameterAddress DeviceNameParameterAddress { get; }

        protected abstract ParameterAddress ActiveUserUnitParameterAddress { get; }

        public string ComparingDialogTitle => HasParameterThatAreNotPresentInFirmware
            ? Translation.CompareDialogPageInfoTextWithMissingParameters
            : Translation.CompareDialogPageInfoText;

        public bool HasParameterThatAreNotPresentInFirmware
        {
            get => _hasParameterThatAreNotPresentInFirmware;

            set
            {
                _hasParameterThatAreNotPresentInFirmware = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ComparingDialogTitle));
                // The commands are asked to re-evaluate whether they can execute whenever the
                // missing-parameter state changes.
                WriteCommand?.InvalidateCanExecute();
                ReadCommand?.InvalidateCanExecute();
            }
        }

        public ObservableCollection<ToolParameterComparingWrapper> DiferencesBetweenProjectAndDevice
        {
            get;
            set;
        }

        public ObservableCollection<ToolParameterComparingWrapper> ToolParameterThatAreNotPartOfFirmware
        {
            get;
            set;
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void LoadAsync()
        {
            IsLoading = true;
            // Only a faulted load reaches TaskExceptionHandler; a load that completes normally has
            // no continuation.
            Task.Run(LoadAsyncTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void LoadAsyncTask()
        {
            // Only user-writeable parameters are considered. If LogicRequestDelegate is null, this
            // and the flag below come out null and false. The Where is deferred, so each later
            // query enumerates the returned list again.
            var onlineParameters = LogicRequestDelegate?.Invoke()
                .GetDataList(true)
                .Where(toolParameter => toolParameter.IsUserWriteable);

            HasParameterThatAreNotPresentInFirmware = onlineParameters?.Any(x => x.IsNotPartOfFirmware) ?? false;

            // A parameter is kept only when its project and online values differ and it is in the
            // firmware. It must also be in data storage 1 or be the device name. For example, a
            // differing parameter in storage 2 is dropped unless its address equals
            // DeviceNameParameterAddress.
            var notSyncedAndNotDeviceNameParameters = onlineParameters?
                .Where(toolParameter => !toolParameter.AreProjectAndOnlineValueEqual())
                .Where(toolParameter => toolParameter.DataStorageId == 1 ||
                                        object.Equals(toolParameter.ParameterIdentifier.ParameterAddress, DeviceNameParameterAddress))
                .Where(toolParameter => !toolParameter.IsNotPartOfFirmware);

            // Wrappers from an earlier load are disposed before the references are dropped, so a
            // reload does not leave them undisposed.
            DisposeParameterWrappers(ParameterItems);
            DisposeParameterWrappers(ToolParameterThatAreNotPartOfFirmwareItems);
            ToolParameterThatAreNotPartOfFirmware?.ToList().ForEach(x => x?.Dispose());
            ToolParameterThatAreNotPartOfFirmware = null;

            ParameterItems = null;
            ToolParameterThatAreNotPartOfFirmwareItems = null;

            // This is null only when there was no delegate; the empty view state set just above is
            // then kept.
            if (notSyncedAndNotDeviceNameParameters == null)
            {
                IsLoading = false;
                return;
            }

            var activeUserUnit = LogicRequestDelegate?.Invoke().GetToolParameter(ActiveUserUnitParameterAddress, false);

            // Each wrapper gets two unit definitions. The project side is based on the active
            // unit's project value and the device side on its online value. The parameter's own
            // selected definition is passed alongside.
            var toolParameterComparingWrappers = notSyncedAndNotDeviceNameParameters.Select(
                x => new ToolParameterComparingWrapper(x,
                    UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(x.PhysicalQuantity,
                        activeUserUnit?.ProjectValue as EnumEntry, x?.SelectedPhysicalUnitDefinition),
                    UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(x.PhysicalQuantity,
                        activeUserUnit?.OnlineValue as EnumEntry, x?.SelectedPhysicalUnitDefinition),
                    TranslationContainer, x.ComponentPath)).ToList();

            // The active user unit row is added whenever its address is among the user-writeable
            // parameters, even if its two values are equal.
            var isActiveUserUnitWrittable =
                onlineParameters.Any(x => object.Equals(x.ParameterIdentifier.ParameterAddress, ActiveUserUnitParameterAddress));

            if (isActiveUserUnitWrittable)
            {
                // Index 0 is its place in the collection only; the view built below reorders rows
                // by ParameterIdentifier.
                toolParameterComparingWrappers.Insert(0,
                    new ToolParameterComparingWrapper(activeUserUnit,
                        UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(activeUserUnit.PhysicalQuantity,
                            activeUserUnit?.ProjectValue as EnumEntry, activeUserUnit?.SelectedPhysicalUnitDefinition),
                        UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(activeUserUnit.PhysicalQuantity,
                            activeUserUnit?.OnlineValue as EnumEntry, activeUserUnit?.SelectedPhysicalUnitDefinition),
                        TranslationContainer, new FullComponentPath(0, "f", 0, "", 0)));
            }

            DiferencesBetweenProjectAndDevice = new ObservableCollection<ToolParameterComparingWrapper>(toolParameterComparingWrappers);

            // Parameters missing from the firmware are listed whether or not their values differ,
            // all under one component path titled with the translated ParametersNotAvailable text.
            if (HasParameterThatAreNotPresentInFirmware)
            {
                var notPartOfFirmwareOnlineParameters = onlineParameters.Where(x => x.IsNotPartOfFirmware);

                var parentContentPath = new FullComponentPath(0, Translation.ParametersNotAvailable, 0, string.Empty, 0);

                var listWithParameters = notPartOfFirmwareOnlineParameters.Select(
                    x => new ToolParameterComparingWrapper(x,
                        UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(x.PhysicalQuantity,
                            activeUserUnit?.ProjectValue as EnumEntry, x?.SelectedPhysicalUnitDefinition),
                        UserUnitHelper.UserUnitEnumToPhysicalUnitDefinition(x.PhysicalQuantity,
                            activeUserUnit?.OnlineValue as EnumEntry, x?.SelectedPhysicalUnitDefinition),
                        TranslationContainer, parentContentPath)).ToList();

                ToolParameterThatAreNotPartOfFirmware =
                    new ObservableCollection<ToolParameterComparingWrapper>(listWithParameters);

                var missingTitleWrapper =
                    new CompareResultWrapper(ToolParameterThatAreNotPartOfFirmware, parentContentPath) {IsExpanded = false};

                // When the content list is empty, Headers and Children keep the values from any
                // earlier load.
                if (missingTitleWrapper.ContentList != null && missingTitleWrapper.ContentList.Any())
                {
                    Headers = new List<IsHeaderMarker>();
                    Headers.Add(missingTitleWrapper);
                    Children = new List<IsHeaderContentMarker>();
                    Children.AddRange(missingTitleWrapper.ContentList);
                }
            }


            // Raised explicitly because Headers and Children may not have been reassigned in this
            // pass.
            OnPropertyChanged(nameof(Children));
            OnPropertyChanged(nameof(Headers));

            // The view wraps the collection assigned just above, and it is published only after
            // sorting is set up.
            var listCollectionView = new ListCollectionView(DiferencesBetweenProjectAndDevice);
            var sortDescription = new SortDescription(nameof(IToolParameter.ParameterIdentifier),
                ListSortDirection.Ascending);
            listCollectionView.SortDescriptions.Add(sortDescription);

            ParameterItems = listCollectionView;

            IsLoading = false;
        }

        public ListCollectionView ToolParameterThatAreNotPartOfFirmwareItems
        {
            get => _toolParameterThatAreNotPartOfFirmwareItems;
            set
            {
                _toolParameterThatAreNotPartOfFirmwareItems = value;
                OnPropertyChanged();
            }
        }

        public List<IsHeaderMarker> Headers
        {
            get => _headers;
            set
            {
                _headers = value;
                OnPropertyChanged();
            }
        }

        public List<IsHeaderContentMarker> Children
        {
            get => _children;
            set
            {
                _children = value;
                OnPropertyChanged();
            }
        }
    }
}
