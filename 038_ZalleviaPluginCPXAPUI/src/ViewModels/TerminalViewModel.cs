/*
 * Presents a device manager's devices as a terminal of UI modules and keeps the two in step in
 * both directions. Initialize builds one module per device in device order, and a device-to-module
 * map links each pair. Device list changes are replayed onto Modules on the main thread. Device
 * address and name changes are copied to the module, and module renames are written back to the
 * device. Selection state drives a set of relay commands: edit commands need a writable terminal,
 * while forcing vacuum modules needs a read-only one. Configuration export, import, copy and apply
 * are handed to ModuleConfigurationSerializer using each selected device's data model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Dialog;
using Zallevia.Plugin.CPX_AP.UI.Views.Dialog;
using Zallevia.Plugin.UI.Controls.Helper;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.Terminal;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Module = Zallevia.Plugin.UI.Controls.Terminal.Module;
using ModuleCollection = Zallevia.Plugin.UI.Controls.Terminal.ModuleCollection;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ToolSuite.SDK.Collections;

using Zallevia.Common.Contract.Log;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels
{
    public class TerminalViewModel : PageViewModelBase, INeedDeviceManager, INeedOnlineDeviceManager, INeedDeviceFactory, INeedDataModelManager, INeedHostDialogService, INeedDialogManager
    {
        /// <summary>
        /// Pairs each device with the module built for it in CreateModule. Module-to-device lookups
        /// scan this map with Equals, and the device event handlers index it directly, so a device
        /// missing here makes those indexers throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<IApDevice, Module> _deviceModules;
        private static ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(TerminalViewModel));
        private ILazyRequest<IDeviceManager> _deviceManager;

        private bool _isItemCutOrCopied;
        private bool _isReadOnly;

        private ObservableCollection<Module> _multiSelectedModules;
        private Module _selectedModule;

        public TerminalViewModel()
        {
            _deviceModules = new Dictionary<IApDevice, Module>();

            // Double-click, export, import, configuration copy/apply and force each get an execute
            // delegate and a predicate. The cut, copy, paste and shift commands get no execute
            // delegate here, only their enablement predicates.
            DoubleClickModuleCommand =
                new RelayCommand(OnDoubleClickModuleCommand, IsOpeningModuleAllowed);

            ExportConfigurationCommand = new RelayCommand(ExportModuleConfigurationAsync, IsConfigurationExportAllowed);
            ImportConfigurationCommand = new RelayCommand(ImportModuleConfigurationAsync, IsConfigurationImportAllowed);
            CopyConfigurationCommand = new RelayCommand(CopyModuleConfiguration, CanCopyModuleConfiguration);
            ApplyConfigurationCommand = new RelayCommand(ApplyModuleConfiguration, CanApplyModuleConfiguration);
            ForceMultipleModulesCommand =
                new RelayCommand(async o => await ForceMultipleModulesAsync(o), CanForceMultipleModules);

            DeleteModuleCommand = new RelayCommand(OnDeleteModule, CanManipulateTerminalConfiguration);
            CutModuleCommand = new RelayCommand(CanExecute: CanManipulateTerminalConfiguration);
            CopyModuleCommand = new RelayCommand(CanExecute: CanManipulateTerminalConfiguration);

            PasteModuleCommand = new RelayCommand(CanExecute: CanPasteModule);
            ShiftModuleLeftCommand = new RelayCommand(CanExecute: CanShiftModuleLeft);
            ShiftModuleRightCommand = new RelayCommand(CanExecute: CanShiftModuleRight);

            // PasteModuleAction and TerminalConfigurationChanged are get-only and start as null,
            // so these += lines give each one exactly this handler.
            PasteModuleAction += OnModulePasted;
            TerminalConfigurationChanged += OnTerminalConfigurationChanged;

            ModuleNameEditEndingCommand = new RelayCommand(ModuleNameEditEnding);

            // The lambda reads OnValidateTerminalConfigurationChangeAction at drop time, so a
            // validator assigned after construction is still used.
            OnModuleDropValidationAction = dropValidationData =>
            {
                OnValidateTerminalConfigurationChangeAction(dropValidationData);
            };
        }

        public IModuleConfigurationSerializer ModuleConfigurationSerializer { private get; set; }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                // Returning early on an unchanged value avoids redundant notifications and command
                // re-evaluation.
                if (_isReadOnly == value)
                {
                    return;
                }
                _isReadOnly = value;
                OnPropertyChanged(nameof(IsReadOnly));
                // ShowConfigurationLockedInfoBox is announced as well, so bindings re-read it
                // whenever read-only mode flips.
                OnPropertyChanged(nameof(ShowConfigurationLockedInfoBox));
                // Every command predicate that depends on IsReadOnly is re-evaluated. Edit
                // commands turn off in read-only mode, while the force command turns on.
                InvalidateCommands();
            }
        }

        public bool IsItemCutOrCopied
        {
            get => _isItemCutOrCopied;
            set
            {
                if (_isItemCutOrCopied == value)
                {
                    return;
                }
                _isItemCutOrCopied = value;
                OnPropertyChanged(nameof(IsItemCutOrCopied));
                // The paste command depends on this flag, so its enablement is refreshed through
                // InvalidateCommands.
                InvalidateCommands();
            }
        }

        private bool IsOpeningModuleAllowed()
        {
            // Uses only MultiSelectedModules. SelectedModule is not consulted, so a single
            // highlighted module without a one-item multi-selection cannot be opened.
            return IsExactlyOneModuleSelected();
        }

        public bool ShowConfigurationLockedInfoBox { get; set; }

        public Action<int> ModuleDoubleClickedAction { get; set; }

        public Action<int, IModule> OnInsertModuleAction { get; set; }

        public Action<int, IModule> OnReplaceModuleAction { get; set; }

        public Action<int> ModuleDeletedAction { get; set; }

        public Action<int, int> ModuleMovedAction { get; set; }

        public Action<TerminalConfigurationChangeValidationData> OnModuleDropValidationAction { get; set; }

        public Action<TerminalConfigurationChangeValidationData> OnValidateTerminalConfigurationChangeAction { get; set; }

        public Module SelectedModule
        {
            get => _selectedModule;
            set
            {
                if (value == _selectedModule) return;
                _selectedModule = value;
                OnPropertyChanged(nameof(SelectedModule));
                InvalidateCommands();
            }
        }

        /// <summary>
        /// Most command predicates read this collection rather than SelectedModule. Null and empty
        /// both count as no selection.
        /// </summary>
        public ObservableCollection<Module> MultiSelectedModules
        {
            get => _multiSelectedModules;
            set
            {
                if (_multiSelectedModules != value)
                {
                    _multiSelectedModules = value;
                    OnPropertyChanged(nameof(MultiSelectedModules));
                    InvalidateCommands();
                }
            }
        }

        public RelayCommand DeleteModuleCommand { get; }

        public RelayCommand ShiftModuleLeftCommand { get; }

        public RelayCommand ShiftModuleRightCommand { get; }

        public RelayCommand CopyModuleCommand { get; }

        public RelayCommand PasteModuleCommand { get; }

        public RelayCommand CutModuleCommand { get; }

        public RelayCommand DoubleClickModuleCommand { get; }

        public RelayCommand ExportConfigurationCommand { get; }

        public RelayCommand ImportConfigurationCommand { get; }

        public RelayCommand CopyConfigurationCommand { get; }

        public RelayCommand ApplyConfigurationCommand { get; }

        public RelayCommand ForceMultipleModulesCommand { get; }

        public Action<IEnumerable<IModule>> TerminalConfigurationChanged { get; }

        public Action<int, IModule> PasteModuleAction { get; }

        public ModuleCollection Modules { get; private set; }

        public System.Func<IDataModelManager> DataModelManager { get; set; }

        public ILazyRequest<IDeviceFactory> DeviceFactory { get; set; }

        public ILazyRequest<IDeviceManager> DeviceManager
        {
            get => _deviceManager;
            set
            {
                if (_deviceManager == value)
                {
                    return;
                }

                // Reading Value resolves the lazy request. The handler is removed from the old
                // manager before the new one is hooked, so at most one manager drives
                // OnDeviceConfigurationChanged.
                if (_deviceManager?.Value != null)
                {
                    _deviceManager.Value.ConfigurationChanged -= OnDeviceConfigurationChanged;
                }
                _deviceManager = value;
                if (_deviceManager?.Value != null)
                {
                    _deviceManager.Value.ConfigurationChanged += OnDeviceConfigurationChanged;
                }
            }
        }

        public System.Func<IDialogManager> DialogManager { get; set; }

        public System.Func<IToolHostDialogService> HostDialogService { get; set; }

        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager { get; set; }

        public RelayCommand ModuleNameEditEndingCommand { get; }

        /// <summary>
        /// Clears both the single and the multi-selection; each setter refreshes command
        /// enablement.
        /// </summary>
        public void ResetSelection()
        {
            SelectedModule = null;
            MultiSelectedModules = null;
        }

        /// <summary>
        /// Walks Modules and, for each position, uses the reference module at the same index as the
        /// source of slot state. Every reference must be a Module, because Cast throws otherwise,
        /// and there must be at least as many references as modules. For each module, IsSlotIn is
        /// copied first. Modules without a placeholder stop there. Modules whose reference has no
        /// slot-in get their slot cleared. Any other module is slotted onto the module to its left,
        /// e.g. the module at index 3 is slotted onto the module at index 2.
        /// </summary>
        public void UpdateTerminalPlaceholderModules(IEnumerable<IModule> referenceModules)
        {
            var newModuleArray = referenceModules.Cast<Module>().ToArray();

            foreach (var module in Modules)
            {
                var referenceModule = newModuleArray.ElementAt(Modules.IndexOf(module));
                if (module.IsSlotIn != referenceModule.IsSlotIn)
                {
                    module.IsSlotIn = referenceModule.IsSlotIn;
                }

                if (module.Placeholder == null)
                {
                    continue;
                }

                if (referenceModule.HasSlotIn == false)
                {
                    module.ClearSlot();
                    continue;
                }

                module.SetSlot(Modules[Modules.IndexOf(module) - 1]);
            }
        }

        /// <summary>
        /// Resolves both modules to their devices. It then serializes the source device's data
        /// model together with its index in the data model manager, and pastes that data into the
        /// target device's data model.
        /// </summary>
        private void OnModulePasted(int targetIndex, IModule source)
        {
            var target = Modules[targetIndex];

            var sourceDevice = GetDeviceFromModule(source);
            var targetDevice = GetDeviceFromModule(target);

            var sourceDataModel = sourceDevice.DeviceDataModel;
            var sourceDataModelIndex = DataModelManager().IndexOf(sourceDataModel);

            var copyData =
                ModuleConfigurationSerializer.CopyModuleConfiguration(sourceDataModel,
                    sourceDataModelIndex);

            ModuleConfigurationSerializer.PasteModuleConfiguration(copyData, sourceDataModel,
                targetDevice.DeviceDataModel, out var failedItems);
        }

        /// <summary>
        /// Broadcasts the full module list to messenger subscribers as a TerminalPlaceholderChanged
        /// message. Nothing is sent when no messenger is attached.
        /// </summary>
        private void OnTerminalConfigurationChanged(IEnumerable<IModule> allModules)
        {
            Messenger?.Send(
                MessageTypes.TerminalPlaceholderChanged,
                this,
                new DataMessageArgs<IEnumerable<IModule>>(allModules));
        }

        /// <summary>
        /// Returns null for a null module or for one that is not in the map. Callers that
        /// dereference the result need a registered module.
        /// </summary>
        public IApDevice GetDeviceFromModule(IModule module)
        {
            if (module != null)
            {
                foreach (var item in _deviceModules)
                {
                    if (Equals(module, item.Value))
                    {
                        return item.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The base class gets the key first. A bare Escape clears only SelectedModule and leaves
        /// the multi-selection in place.
        /// </summary>
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            if (modifierKeys == ModifierKeys.None && dataKey == Key.Escape)
            {
                SelectedModule = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Device list indices match Modules indices because both are built and changed in the same
        /// order. Each change is therefore replayed on Modules by index on the main thread. Only
        /// the first item of an Add or Remove is handled, and Replace is ignored.
        /// </summary>
        private void OnDeviceConfigurationChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                switch (args.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                    {
                        var targetIndex = args.NewStartingIndex;
                        // The new module is registered in the map and hooked to events before it
                        // is inserted, so handlers fired by the insert can already resolve it.
                        var device = (IApDevice)args.NewItems[0];
                        var module = CreateModule(device);

                        Messenger?.Logger?.Info(
                            $"Adding module: {module.OrderCode} at index: {targetIndex} to terminal.");

                        Modules.Insert(targetIndex, module);
                        break;
                    }
                    case NotifyCollectionChangedAction.Remove:
                    {
                        var device = (IApDevice)args.OldItems[0];

                        // When the removed module is a slot-in, the slot of the device now found
                        // at the same index in the device list is cleared. Its events are then
                        // dropped.
                        if (_deviceModules[device].IsSlotIn)
                        {
                            var deviceInUse = DeviceManager.Value.Devices[
                                args.OldStartingIndex];
                            _deviceModules[deviceInUse].ClearSlot();
                        }

                        Modules.RemoveAt(args.OldStartingIndex);
                        DeregisterDeviceEvents(device);
                        break;
                    }
                    case NotifyCollectionChangedAction.Move:
                        // A move to the same index is skipped, so no redundant collection change
                        // is raised.
                        if (args.OldStartingIndex != args.NewStartingIndex)
                        {
                            Modules.Move(args.OldStartingIndex, args.NewStartingIndex);
                        }

                        break;
                    case NotifyCollectionChangedAction.Replace:
                        break;
                }
            });
        }

        /// <summary>
        /// Builds Modules in the device manager's order, one CreateModule call per device. This
        /// index alignment is what OnDeviceConfigurationChanged relies on. DeviceManager must be
        /// set before this runs.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            var modules = new List<Module>();

            foreach (var device in DeviceManager.Value.Devices)
            {
                modules.Add(CreateModule(device));
            }

            Modules = new ModuleCollection(modules);
        }

        /// <summary>
        /// Reports deletions through ModuleDeletedAction by index and updates the map; Modules
        /// itself is not changed here. For a module holding a slot-in, the occupying module's index
        /// is reported and its map entry removed first. The module's own index follows, and both
        /// indices are read while Modules still holds both modules.
        /// </summary>
        private void RemoveModule(Module module)
        {
            //Check for main module.
            if (module.SlotIn != null)
            {
                var occupyingSegment = Modules.IndexOf(module.SlotIn as Module);
                ModuleDeletedAction?.Invoke(occupyingSegment);
                _deviceModules.Remove(x => Equals(x.Value, module.SlotIn));
            }

            module.PropertyChanged -= Module_PropertyChanged;

            var deletedSegment = Modules.IndexOf(module);
            ModuleDeletedAction?.Invoke(deletedSegment);

            _deviceModules.Remove(x => Equals(x.Value, module));
        }

        /// <summary>
        /// Dictionary.Add throws if the same device is converted twice, so each device must be
        /// passed once while it stays registered.
        /// </summary>
        private Module CreateModule(IApDevice device)
        {
            var module = device.ToModule();
            module.PropertyChanged += Module_PropertyChanged;
            RegisterDeviceEvents(device);
            _deviceModules.Add(device, module);
            return module;
        }

        /// <summary>
        /// Only Name changes matter here. They are forwarded as the same module/name tuple that the
        /// rename command receives, so edits made by binding and by command take one path back to
        /// the device.
        /// </summary>
        private void Module_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Module.Name))
            {
                if (sender is Module changedModule)
                {
                    var eventArgs = new Tuple<Module, string>(changedModule, changedModule.Name);
                    ModuleNameEditEnding(eventArgs);
                }
            }
        }

        /// <summary>
        /// Accepts either a slot index or a Module, which is turned into its index. Any other
        /// parameter is ignored. ModuleDoubleClickedAction is invoked without a null check.
        /// </summary>
        private void OnDoubleClickModuleCommand(object obj)
        {
            if (obj is int i)
            {
                ModuleDoubleClickedAction(i);
                return;
            }

            if (obj is Module module)
            {
                ModuleDoubleClickedAction(Modules.IndexOf(module));
            }
        }

        private void ModuleNameEditEnding(object commandParameter)
        {
            var module = (commandParameter as Tuple<Module, string>)?.Item1;
            var name = (commandParameter as Tuple<Module, string>)?.Item2;
            // First throws InvalidOperationException when the module is not in the map. The lookup
            // compares by reference, unlike the Equals used elsewhere.
            var device = _deviceModules.First(x => x.Value == module).Key;

            // The rename is written to the device on the main thread. A null, empty or
            // whitespace-only name restores the device's DefaultName. Any other name is stored as
            // entered, without trimming.
            ApplicationDispatcher.InvokeOnMainThread(() =>
            {
                device.Name = string.IsNullOrWhiteSpace(name?.Trim()) ? device.DefaultName : name;
            });
        }

        private bool CanManipulateTerminalConfiguration()
        {
            return !IsReadOnly && IsExactlyOneModuleSelected();
        }

        private bool CanPasteModule()
        {
            return CanManipulateTerminalConfiguration() && IsItemCutOrCopied;
        }

        private bool CanShiftModuleRight()
        {
            // Moving right is blocked for the last module, e.g. with four modules the one at index
            // 3 cannot move right.
            return CanManipulateTerminalConfiguration() && !(Modules.IndexOf(SelectedModule) == Modules.Count - 1);
        }

        private bool CanShiftModuleLeft()
        {
            // Moving left is blocked only for the module at index 0.
            return CanManipulateTerminalConfiguration() && !(Modules.IndexOf(SelectedModule) == 0);
        }

        /// <summary>
        /// An explicit Module parameter wins over the current selection.
        /// </summary>
        private void OnDeleteModule(object obj)
        {
            var module = GetSelectedModule();
            if (obj is Module moduleToDelete)
            {
                module = moduleToDelete;
            }
            RemoveModule(module);
        }

        /// <summary>
        /// Prefers SelectedModule and otherwise falls back to the first multi-selected module.
        /// Returns null when neither is set.
        /// </summary>
        private Module GetSelectedModule()
        {
            if (SelectedModule == null && (MultiSelectedModules == null || MultiSelectedModules.Count == 0))
            {
                return null;
            }

            var moduleToExport = SelectedModule ?? MultiSelectedModules[0];
            return moduleToExport;
        }

        private bool IsConfigurationExportAllowed()
        {
            return IsExactlyOneModuleSelected();
        }

        /// <summary>
        /// Exports the data model of the device behind the selected module. Any failure, including
        /// a missing device, is caught and logged so that it does not leave this async void method.
        /// </summary>
        private async void ExportModuleConfigurationAsync(object obj)
        {
            try
            {
                var moduleToExportDataModel = GetDeviceFromModule(GetSelectedModule()).DeviceDataModel;
                await ModuleConfigurationSerializer.SaveModuleConfigurationAsync(moduleToExportDataModel);
            }
            catch (Exception ex)
            {
                Logger.Error($"Export failed due to:{ex.Message}");
            }
        }

        private bool IsConfigurationImportAllowed()
        {
            return !IsReadOnly && IsAtLeastOneModuleSelected();
        }

        /// <summary>
        /// Loads one configuration into the data models of all multi-selected modules at once.
        /// </summary>
        private async void ImportModuleConfigurationAsync(object obj)
        {
            await ModuleConfigurationSerializer.LoadModuleConfigurationAsync(
                MultiSelectedModules.Select(module => GetDeviceFromModule(module).DeviceDataModel).ToArray());
        }

        private bool CanCopyModuleConfiguration()
        {
            return !IsReadOnly && IsExactlyOneModuleSelected();
        }

        /// <summary>
        /// Places the selected device's parameters in the serializer's clipboard.
        /// ApplyModuleConfiguration later pastes them to other modules.
        /// </summary>
        private void CopyModuleConfiguration(object obj)
        {
            var device = GetDeviceFromModule(GetSelectedModule());
            ModuleConfigurationSerializer.CopyModuleParameters(device.DeviceDataModel);
        }


        private bool CanApplyModuleConfiguration()
        {
            // Besides a writable terminal and a non-empty selection, the serializer must accept
            // the copied parameters for every selected data model.
            return !IsReadOnly && IsAtLeastOneModuleSelected() && CopiedConfigurationCompatible();
        }

        private void ApplyModuleConfiguration(object obj)
        {
            ModuleConfigurationSerializer.PasteModuleParameters(
                MultiSelectedModules.Select(module => GetDeviceFromModule(module).DeviceDataModel).ToArray());
        }

        /// <summary>
        /// Unlike the edit commands, forcing requires read-only mode. A null selection makes the
        /// lifted comparison false. Every selected module's device must be a vacuum device.
        /// </summary>
        private bool CanForceMultipleModules()
        {
            return IsReadOnly && MultiSelectedModules?.Count >= 1 &&
                   MultiSelectedModules.All(m => GetDeviceFromModule(m).IsVacuumDevice());
        }

        private async Task ForceMultipleModulesAsync(object obj)
        {
            // When no dialog service is set, result is null and the comparison below fails, so the
            // method returns without forcing.
            var result = HostDialogService?.Invoke().ShowMessageDialogAsync(
                LocalizedTexts.CPX_AP_Ctrls_Terminal_Force_Multiple_ConfirmDlg_Message,
                LocalizedTexts.CPX_AP_Ctrls_Terminal_Force_Multiple_ConfirmDlg_Title,
                DialogIcon.Information, Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtons.OkCancel).ResultEx();

            if (result != (int)DialogResult.Ok)
            {
                return; // Aborted by the user.
            }
            // Filled by the internal method, then handed to the summary dialog.
            var moduleList = new List<VacuumSaveInfoCustomDialogViewModel.ModuleDialogModelEntry>();

            await ForceMultipleModulesInternalAsync(moduleList);

            //Display Finsish Info dialog with more details.
            await DialogManager().ShowCustomDialogAsync<VacuumSaveInfoCustomDialogView,
                VacuumSaveInfoCustomDialogViewModel>(
                getModel => {
                    ((VacuumSaveInfoCustomDialogViewModel)getModel())
                        .Initialize(moduleList);
                });
        }

        /// <summary>
        /// All selected modules are processed concurrently through Task.WhenAll. Each one adds an
        /// entry after its online lookup completes, so entries follow completion order, not
        /// selection order, and every module gets an entry even when it is offline. Only successful
        /// connections have their command channel saved permanently, with suction and ejection both
        /// off.
        /// </summary>
        private async Task ForceMultipleModulesInternalAsync(List<VacuumSaveInfoCustomDialogViewModel.ModuleDialogModelEntry> moduleList)
        {
            await Task.WhenAll(MultiSelectedModules.Select(async module =>
            {
                var device = GetDeviceFromModule(module);
                var channels = device.Channels.ToList();
                var commandChannel = channels.GetChannel(VacuumDeviceOperations.CommandChannelId);
                var statusChannel = channels.GetChannel(VacuumDeviceOperations.StatusChannelId);

                var connectionResult = await OnlineDeviceManager.Value.GetOnlineDeviceAsync(device);
                moduleList.Add(new VacuumSaveInfoCustomDialogViewModel.ModuleDialogModelEntry(device.ApAddress , module.Name, statusChannel));
                if (connectionResult.Successful)
                {
                    VacuumDeviceOperations.SavePermanently(connectionResult.Data,
                        commandChannel.ChannelDefinition, isSucking: false, isEjecting: false, deviceName: module.Name);
                }
            }));
        }

        /// <summary>
        /// Asks the serializer whether the clipboard parameters fit the data models of all
        /// multi-selected modules. A null selection is kept out by the preceding checks in
        /// CanApplyModuleConfiguration.
        /// </summary>
        private bool CopiedConfigurationCompatible()
        {
            return ModuleConfigurationSerializer.CanPasteModuleParameters(MultiSelectedModules
                .Select(module => GetDeviceFromModule(module).DeviceDataModel).ToArray());
        }

        private bool IsExactlyOneModuleSelected()
        {
            if (MultiSelectedModules == null)
            {
                return false;
            }

            if (MultiSelectedModules.Count != 1)
            {
                return false;
            }
            return true;
        }

        private bool IsAtLeastOneModuleSelected()
        {
            return MultiSelectedModules != null && MultiSelectedModules.Count >= 1;
        }

        /// <summary>
        /// Re-evaluates the enablement of all twelve selection- and mode-dependent commands.
        /// ModuleNameEditEndingCommand has no predicate and is left out.
        /// </summary>
        private void InvalidateCommands()
        {
            DeleteModuleCommand.InvalidateCanExecuteAsync();
            CutModuleCommand.InvalidateCanExecuteAsync();
            CopyModuleCommand.InvalidateCanExecuteAsync();
            PasteModuleCommand.InvalidateCanExecuteAsync();
            ShiftModuleLeftCommand.InvalidateCanExecuteAsync();
            ShiftModuleRightCommand.InvalidateCanExecuteAsync();
            ExportConfigurationCommand.InvalidateCanExecuteAsync();
            ImportConfigurationCommand.InvalidateCanExecuteAsync();
            CopyConfigurationCommand.InvalidateCanExecuteAsync();
            ApplyConfigurationCommand.InvalidateCanExecuteAsync();
            DoubleClickModuleCommand.InvalidateCanExecuteAsync();
            ForceMultipleModulesCommand.InvalidateCanExecuteAsync();
        }

        private void RegisterDeviceEvents(IApDevice device)
        {
            // Removing the handler first keeps a device that is registered again from getting a
            // second subscription.
            DeregisterDeviceEvents(device);
            device.PropertyChanged += DeviceOnPropertyChanged;
        }

        private void DeregisterDeviceEvents(IApDevice device)
        {
            device.PropertyChanged -= DeviceOnPropertyChanged;
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            // Clipboard changes anywhere in the host can invalidate the copied configuration,
            // which affects the paste and apply commands.
            base.Messenger.Register<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.Messenger.Deregister<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
        }

        private void HandleClipboardChanged(object sender, MessageArgs args)
        {
            // Commands are re-evaluated only when the serializer reports that its stored contents
            // were invalidated.
            if (ModuleConfigurationSerializer.InvalidateClipboardContents())
            {
                InvalidateCommands();
            }
        }

        /// <summary>
        /// Mirrors the device's ApAddress and Name onto its module, the reverse of the rename path
        /// through ModuleNameEditEnding. Other property changes are ignored.
        /// </summary>
        private void DeviceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Equals(e.PropertyName, nameof(IApDevice.ApAddress)))
            {
                var device = (IApDevice)sender;
                _deviceModules[device].ApAddress = device.ApAddress;
                return;
            }

            if (Equals(e.PropertyName, nameof(IApDevice.Name)))
            {
                var device = (IApDevice)sender;
                _deviceModules[device].Name = device.Name;
            }
        }
    }
}
