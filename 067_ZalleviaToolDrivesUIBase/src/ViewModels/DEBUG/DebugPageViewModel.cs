/*
 * Backs a debug page whose commands show save or open dialogs through the host dialog service.
 * Depending on the command, the chosen file receives CSV exports, binary exports or a new key
 * pair, or it feeds CSV copy-paste data back into the logic. Each command obtains the current
 * logic object by invoking LogicRequestDelegate when it runs. Subclasses supply the CSV factories,
 * the navigation keys and the wrapped tool parameters. On resume the page recomputes three
 * parameter counts that the view binds to.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad;
using Zallevia.Tool.Drives.LogicBase.Messenger;
using Zallevia.Tool.Drives.LogicBase.Services;
using Zallevia.Tool.Drives.LogicBase.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Services;
using Zallevia.Tool.Drives.UIBase.Views.Dialogs;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Windows.Data;
using Zallevia.Tool.Drives.Interfaces.AmplifierLogic;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.LogicBase.Communication;
using Zallevia.Tool.Drives.LogicBase.FileHandlers;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using JetBrains.Annotations;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    /// <summary>
    /// Abstract because the CSV handlers, the navigation keys and every bound parameter wrapper
    /// come from a device-specific subclass. Most BasePageViewModel hooks are left empty here.
    /// </summary>
    [UsedImplicitly]
    public abstract class DebugPageViewModel : BasePageViewModel
    {
        private ListCollectionView _testStructure;
        private object _triggerTypeValue;
        private object _triggerEventValue;

        public DebugPageViewModel()
        {
            // Every command is created once in the constructor and exposed through a get-only
            // property, so bindings never see the command instance change.
            TestGoToParameterListRelayCommand = new RelayCommand(a =>
            {
                // Builds a relative URI from the subclass keys. For example, keys "P" and "L" give
                // "local:P/L". The returned navigation task is not awaited.
                NavigationService.NavigateToAsync(new Uri("local:" + ParametrationNavigationKey + '/' + ListNavigationKey));
            });
            OpenDiffWindowCommand = new RelayCommand(a =>
            {
                // The reply callback is empty, so the button the user chooses is discarded.
                Messenger.SendRequest(MessageTypeDefines.ShowUserSyncConfiguration, new RequestMessageArgs<ButtonState>(result => { }, LoggingLevel.Info, "Ask User"));
            });
            SaveDeviceData = new RelayCommand(a =>
            {
                // The dialog and the file write run on a thread-pool thread. The Wait on the
                // dialog task therefore blocks that worker thread and not the thread that ran the
                // command.
                Task.Run(() =>
                {
                    FileDialog saveFileDialog = new FileDialog()
                    {
                        Multiselect = false,
                    };
                    var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                    result.Wait();
                    // Only Ok and Yes lead to a write. Every other dialog result leaves the file
                    // system untouched.
                    switch (result.Result)
                    {
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                            File.WriteAllText(saveFileDialog.FileName, CreateCsvDeviceParametersData().Content());
                            break;
                    }
                });
            });
            SaveInternalData = new RelayCommand(a =>
            {
                Task.Run(() =>
                {
                    FileDialog saveFileDialog = new FileDialog()
                    {
                        Multiselect = false,
                    };
                    var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                    result.Wait();
                    switch (result.Result)
                    {
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                            // If the delegate is null, no file is written.
                            if (LogicRequestDelegate != null)
                            {
                                // The delegate is invoked at the moment of saving, so the export
                                // reflects the logic state as it is after the dialog closes.
                                File.WriteAllText(saveFileDialog.FileName, new CsvInternalParametersData1_0(LogicRequestDelegate.Invoke(), Messenger).Content());
                            }
                            break;
                    }
                });
            });

            SaveCopyPasteToolData = new RelayCommand(a =>
            {
                Task.Run(() =>
                {
                    FileDialog saveFileDialog = new FileDialog()
                    {
                        Multiselect = false,
                    };
                    var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                    result.Wait();
                    switch (result.Result)
                    {
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                        case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                            // The factory receives the chosen file name before the content is
                            // produced, and the same name is then used as the write target.
                            File.WriteAllText(saveFileDialog.FileName, CreateCsvCopyPasteToolData(saveFileDialog.FileName).Content());
                            break;
                    }
                });
            });

            LoadCopyPasteToolData = new RelayCommand(a =>
            {
                // Unlike the save commands, this command does not use Task.Run. The dialog and the
                // parsing run on the thread that executed the command, and Wait blocks that thread
                // until the dialog closes.
                FileDialog openFileDialog = new FileDialog()
                {
                    Multiselect = false,
                };
                var result = HostDialogService.ShowOpenFileDialogAsync(openFileDialog);
                result.Wait();
                switch (result.Result)
                {
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                        // The reader is disposed once the data has been parsed.
                        using (StreamReader streamReader = File.OpenText(openFileDialog.FileName))
                        {
                        // The controller handler comes from the subclass factory. The internal
                        // handler reads the tool values lazily through a lambda.
                        var controllerCopyPasteCsvHandler = CreateControllerCopyPasteCsvHander();

                        var internalCopyPasteCsvHandler =
                            new InternalCopyPasteCsvHandler(() => LogicRequestDelegate?.Invoke()?.GetToolValueList());

                        // Every logic accessor is passed as a lambda that re-invokes
                        // LogicRequestDelegate, so the parser always reaches the logic object
                        // current at each call. When the delegate or its result is null, the tree
                        // state falls back to its default and the list accessors yield null.
                        CsvCopyPasteToolData.ParseAndSetDataSetValues(Messenger,
                            LogicRequestDelegate?.Invoke()?.DataTreeState ?? default,
                            streamReader,
                            controllerCopyPasteCsvHandler,
                            deviceName => LogicRequestDelegate?.Invoke()?.SetDefaultDeviceXmlFile(deviceName, Zallevia.Tool.Drives.Interfaces.Logic.DeviceFileChangeReason.CopyPaste) == true,
                            () => LogicRequestDelegate?.Invoke()?.GetDataList(false),
                            internalCopyPasteCsvHandler,
                            () => LogicRequestDelegate?.Invoke()?.GetToolValueList());
                        }

                        break;
                }
            });

            // The filter and the default extension limit the dialog to .pck files. This command,
            // like the .par export and key-pair commands, waits synchronously for the dialog.
            ExportPckCommand = new RelayCommand(a =>
            {
                FileDialog saveFileDialog = new FileDialog()
                {
                    Multiselect = false,
                    Filter = "PCK-File | *.pck",
                    DefaultExt = "pck"
                };
                var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                result.Wait();
                switch (result.Result)
                {
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                        // The out value of the export is discarded. A null export, whether from a
                        // missing logic object or from the export itself, writes no file.
                        var bin = LogicRequestDelegate?.Invoke()?.GetPckExport(null, out _);
                        if (bin != null)
                        {
                            File.WriteAllBytes(saveFileDialog.FileName, bin);
                        }
                        break;
                }
            });

            ExportParCommand = new RelayCommand(a =>
            {
                FileDialog saveFileDialog = new FileDialog()
                {
                    Multiselect = false,
                    Filter = "PAR-File | *.par",
                    DefaultExt = "par"
                };
                var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                result.Wait();
                switch (result.Result)
                {
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                        // Follows the same rules as the .pck export: the out value is discarded
                        // and a null result skips the write.
                        var bin = LogicRequestDelegate?.Invoke()?.GetParExport(null, out _);
                        if (bin != null)
                        {
                            File.WriteAllBytes(saveFileDialog.FileName, bin);
                        }
                        break;
                }
            });
            CreateCertCommand = new RelayCommand(a =>
            {
                FileDialog saveFileDialog = new FileDialog()
                {
                    Multiselect = false,
                    Filter = "private-File | *.private",
                    DefaultExt = "private"
                };
                var result = HostDialogService.ShowSaveFileDialogAsync(saveFileDialog);
                result.Wait();
                switch (result.Result)
                {
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Ok:
                    case Zallevia.SuiteUI.Contract.Dialog.DialogResult.Yes:
                        // Only the chosen file name goes to MakeKeyPair, which decides what files
                        // it produces from that name.
                        SignAndVerify.MakeKeyPair(saveFileDialog.FileName);
                        break;
                }
            });
        }
        #region Command Line Commands

        public RelayCommand TestGoToParameterListRelayCommand { get; }

        public RelayCommand OpenDiffWindowCommand { get; }

        public RelayCommand SaveDeviceData { get; }
        public RelayCommand SaveInternalData { get; }

        public RelayCommand SaveCopyPasteToolData { get; }

        public RelayCommand LoadCopyPasteToolData { get; }

        public RelayCommand ExportPckCommand { get; }

        public RelayCommand CreateCertCommand { get; }

        public RelayCommand ExportParCommand { get; }

        #endregion

        #region Copy Paste
        /// <summary>
        /// Subclasses provide the device-specific CSV handler and data objects used by the save and
        /// load commands above.
        /// </summary>
        protected abstract ControllerCopyPasteCsvHandler CreateControllerCopyPasteCsvHander();
        protected abstract CsvCopyPasteToolData CreateCsvCopyPasteToolData(string fileName);
        protected abstract CsvDeviceParametersData CreateCsvDeviceParametersData();
        #endregion

        #region Navigation IDs
        /// <summary>
        /// Combined by the navigation command into the target URI, so each must be a valid URI path
        /// segment.
        /// </summary>
        protected abstract string ParametrationNavigationKey { get; }
        protected abstract string ListNavigationKey { get; }
        #endregion

        #region Overrides of BasePageViewModel

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
            // The tool count uses GetDataList(false) and the operator counts use
            // GetDataList(true). Each missing link in the chain yields 0 rather than an exception.
            TotalToolParameterCount = LogicRequestDelegate?.Invoke()?.GetDataList(false)?.Count ?? 0;
            // The delegate is invoked again here, so the two lists may come from different logic
            // instances if the delegate result changes between calls.
            var parameterList = LogicRequestDelegate?.Invoke()?.GetDataList(true);
            TotalOperatorParameterCount = parameterList?.Count ?? 0;
            // Null entries and entries not flagged as user-writeable are skipped. For example, a
            // list of five with one null and two writeable entries gives an operator count of 5
            // and a writable count of 2.
            TotalOperatorWritableParameterCount = parameterList?.Where(x => x?.IsUserWriteable ?? false).Count() ?? 0;
        }

        private int _totalOperatorWritableParameterCount;
        /// <summary>
        /// Each setter raises PropertyChanged on every assignment, even when the value is
        /// unchanged, so every resume refreshes the bound counts.
        /// </summary>
        public int TotalOperatorWritableParameterCount
        {
            get => _totalOperatorWritableParameterCount;
            set
            {
                _totalOperatorWritableParameterCount = value;
                OnPropertyChanged(nameof(TotalOperatorWritableParameterCount));
            }
        }
        private int _totalOperatorParameterCount;
        public int TotalOperatorParameterCount
        {
            get => _totalOperatorParameterCount;
            set
            {
                _totalOperatorParameterCount = value;
                OnPropertyChanged(nameof(TotalOperatorParameterCount));
            }
        }
        private int _totalToolParameterCount;
        public int TotalToolParameterCount
        {
            get => _totalToolParameterCount;
            set
            {
                _totalToolParameterCount = value;
                OnPropertyChanged(nameof(TotalToolParameterCount));
            }
        }
        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        /// <summary>
        /// Returns null, not an empty sequence, for both the fast and the urgent additional address
        /// sets.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override System.Collections.Generic.IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
        #endregion

#pragma warning disable 1591
        /// <summary>
        /// Abstract wrappers for bound tool parameters. The four-fold groups indexed 0 to 3 give
        /// the view one property per cam channel.
        /// </summary>
        public abstract WritableToolParameterWrapper ActualUnit { get; set; }
        public abstract WritableToolParameterWrapper X1A { get; set; }
        public abstract WritableToolParameterWrapper X1C { get; set; }
        public abstract WritableToolValueWrapper ActiveRole { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamCharacteristics0 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamCharacteristics1 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamCharacteristics2 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamCharacteristics3 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingFunction0 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingFunction1 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingFunction2 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingFunction3 { get; set; }
        public abstract WritableToolParameterWrapper ActiveLowerCamLimit0 { get; set; }
        public abstract WritableToolParameterWrapper ActiveLowerCamLimit1 { get; set; }
        public abstract WritableToolParameterWrapper ActiveLowerCamLimit2 { get; set; }
        public abstract WritableToolParameterWrapper ActiveLowerCamLimit3 { get; set; }
        public abstract WritableToolParameterWrapper ActiveUpperCamLimit0 { get; set; }
        public abstract WritableToolParameterWrapper ActiveUpperCamLimit1 { get; set; }
        public abstract WritableToolParameterWrapper ActiveUpperCamLimit2 { get; set; }
        public abstract WritableToolParameterWrapper ActiveUpperCamLimit3 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingTime0 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingTime1 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingTime2 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamSwitchingTime3 { get; set; }
        public abstract WritableToolParameterWrapper ActiveCamControllerMode { get; set; }
        public abstract ToolParameterWrapper DeviceIpAddressWrapper { get; set; }
#pragma warning restore 1591
    }
}
