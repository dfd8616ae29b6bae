/*
 * Answers two messenger requests by showing a modal dialog and passing the user's choice back
 * through the request's AnswerMethod. Setting Messenger moves both request handlers from the old
 * messenger to the new one. A device-mismatch request shows a dialog and maps the button pressed
 * to a ConnectActions value. A parameter-comparison request keeps only the entries from the
 * constructor's callback whose online and project texts differ. It answers WriteToDevice at once
 * when no entry differs, and otherwise shows a comparison dialog whose result selects the
 * ConflictResolution. Both handlers wait synchronously on the dialog task before returning.
 */
using System;
using System.Linq;
using System.Windows;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.IOLink.UI.Dialogs.Views;
using Zallevia.Plugin.IOLink.UI.Dialogs.ViewModels;
using CommonInterfacesUtility = Zallevia.Commissioning.PlugInEssentials.Interfaces;

namespace Zallevia.Plugin.IOLink
{
    internal sealed class DialogRequestManager : INeedMessenger, INeedDialogManager, INeedDataModelManager, INeedHostDialogService
    {
        /// <summary>
        /// Invoked on every parameter-comparison request, so the entries are read fresh each time
        /// rather than cached.
        /// </summary>
        private readonly Func<System.Collections.Generic.IEnumerable<IParameterComparisonEntry>> _getParameterComparisonEntries;

        private IMessenger _messenger;

        public DialogRequestManager(Func<System.Collections.Generic.IEnumerable<IParameterComparisonEntry>> getParameterComparisonEntries)
        {
            // A null callback is rejected here so the comparison handler can call it without a
            // check.
            _getParameterComparisonEntries = getParameterComparisonEntries ?? throw new ArgumentNullException(nameof(getParameterComparisonEntries));
        }
        /// <summary>
        /// Resolved on every request. If the factory is null or returns null, no dialog is shown
        /// and that request is never answered.
        /// </summary>
        public Func<IDialogManager> DialogManager { get; set; }

        public IMessenger Messenger
        {
            get => _messenger;
            // Deregistering from the old messenger first stops it from delivering to this
            // instance, and re-assigning the same messenger does not register the handlers twice.
            // Assigning null only detaches the handlers.
            set
            {
                _messenger?.DeregisterRequest(MessageTypes.OnlineFeatures.ShowParameterComparisonDialog, OnShowParametersComparisonDialog);
                _messenger?.DeregisterRequest(MessageTypes.OnlineFeatures.ShowDeviceMismatchDialog, OnShowDeviceMismatchDialog);
                _messenger = value;

                _messenger?.RegisterRequest(MessageTypes.OnlineFeatures.ShowDeviceMismatchDialog, OnShowDeviceMismatchDialog);
                _messenger?.RegisterRequest(MessageTypes.OnlineFeatures.ShowParameterComparisonDialog, OnShowParametersComparisonDialog);
            }
        }

        public Func<IDataModelManager> DataModelManager { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }


        /// <summary>
        /// A request whose arguments do not carry DeviceMismatchData is ignored and gets no answer.
        /// </summary>
        private void OnShowDeviceMismatchDialog(object sender, RequestMessageArgs<ConnectActions> messageArgs)
        {
            if (messageArgs is not RequestMessageWithDataArgs<ConnectActions, DeviceMismatchData> inputArguments) return;

            // The callback receives a getter for the dialog's view model. It subscribes to
            // Finished before initializing the data, so the answer is sent from the Finished
            // handler.
            DialogManager?.Invoke()?.ShowCustomDialogAsync<DeviceMismatchDialogView, DeviceMismatchDialogViewModel>(getModel =>
            {
                // If the getter yields another type, no Finished handler is attached and the
                // request stays unanswered.
                if (getModel() is not DeviceMismatchDialogViewModel deviceMismatchDialogViewModel) return;

                deviceMismatchDialogViewModel.Finished += DeviceMismatchDialogFinished;
                deviceMismatchDialogViewModel.InitializeData(inputArguments.SendData);

                void DeviceMismatchDialogFinished(object s, CommonInterfacesUtility.Base.CustomEventArgs.ObjectEventArgs e)
                {
                    // Unsubscribing first makes the handler run at most once for each dialog and
                    // releases the view model's reference to this closure.
                    deviceMismatchDialogViewModel.Finished -= DeviceMismatchDialogFinished;

                    // Assumes e.Object holds a boxed ButtonState; any other payload makes the cast
                    // throw InvalidCastException.
                    var dialogButtonClickType = (CommonInterfacesUtility.Enumerations.ButtonState)e.Object;

                    // Any button other than Abort, No or Yes keeps the device offline.
                    ConnectActions action = ConnectActions.StayOffline;

                    // For example, pressing No answers Connect, pressing Yes answers
                    // ApplyAndConnect, and Abort or Cancel both leave StayOffline.
                    switch (dialogButtonClickType)
                    {
                        case CommonInterfacesUtility.Enumerations.ButtonState.Abort:
                            action = ConnectActions.StayOffline;
                            break;

                        case CommonInterfacesUtility.Enumerations.ButtonState.No:
                            action = ConnectActions.Connect;
                            break;

                        case CommonInterfacesUtility.Enumerations.ButtonState.Yes:
                            action = ConnectActions.ApplyAndConnect;
                            break;
                    }

                    // With a null AnswerMethod the choice is silently dropped.
                    inputArguments.AnswerMethod?.Invoke(action);
                }
            }).Wait();
        }

        /// <summary>
        /// Requests without ParameterComparisonDeviceData in their arguments are ignored and get no
        /// answer.
        /// </summary>
        private void OnShowParametersComparisonDialog(object sender, RequestMessageArgs<ConflictResolution> requestMessageArgs)
        {
            if (requestMessageArgs is not RequestMessageWithDataArgs<ConflictResolution, ParameterComparisonDeviceData>
                inputArguments) return;

            var parameterComparisonEntries = _getParameterComparisonEntries();
            // ToArray enumerates the callback's result once, so the emptiness check and the dialog
            // both see the same snapshot.
            var mismatchingParameterComparisonData = parameterComparisonEntries
                .Where(HasMismatch)
                .ToArray();

            //App defaults to WriteToDevice as Conflict resolution
            var conflictResolution = ConflictResolution.WriteToDevice;

            // With no differing entry there is nothing to resolve, so the default answer is sent
            // without opening a dialog.
            if (!mismatchingParameterComparisonData.Any())
            {
                inputArguments.AnswerMethod?.Invoke(conflictResolution);
                return;
            }

            // The dialog receives only the mismatching entries, not the full list.
            DialogManager?.Invoke()?.ShowCustomDialogAsync<ParametersComparisonDialogView, ParametersComparisonDialogViewModel>(getModel =>
            {
                if (getModel() is not ParametersComparisonDialogViewModel compareDialogViewModel) return;

                compareDialogViewModel.Finished += CompareDialogViewModelFinished;

                var sendData = inputArguments.SendData;
                // The last argument is passed as null.
                compareDialogViewModel.InitializeData(mismatchingParameterComparisonData, sendData.DeviceName,
                    sendData.DeviceType, sendData.IpAddress, sendData.ProductKey, sendData.FirmwareVersion,
                    sendData.VersionInfo, null);
                void CompareDialogViewModelFinished(object s, CommonInterfacesUtility.Base.CustomEventArgs.ObjectEventArgs e)
                {
                    compareDialogViewModel.Finished -= CompareDialogViewModelFinished;

                    // Write and any other unlisted result keep the project value; Read picks the
                    // device value and Abort aborts.
                    switch ((ParametersComparisonDialogResultValue)e.Object)
                    {
                        case ParametersComparisonDialogResultValue.Read:
                            conflictResolution = ConflictResolution.ReadFromDevice;
                            break;
                        case ParametersComparisonDialogResultValue.Abort:
                            conflictResolution = ConflictResolution.Abort;
                            break;
                    }

                    // conflictResolution is the captured local that started as WriteToDevice, so
                    // any result not matched by the switch answers with that default.
                    inputArguments.AnswerMethod?.Invoke(conflictResolution);
                }
            }).Wait();
        }

        /// <summary>
        /// Uses static object.Equals, so two null texts count as equal, while null against an empty
        /// string is a mismatch. Strings compare ordinally and case-sensitively, so "1.0" against
        /// "1,0" is a mismatch.
        /// </summary>
        private static bool HasMismatch(IParameterComparisonEntry parameterComparisonEntry)
        {
            return !Equals(parameterComparisonEntry.OnlineValueText, parameterComparisonEntry.ProjectValueText);
        }
    }
}
