/*
 * Answers ShowParameterComparisonDialog requests from the messenger. It opens the parameters
 * comparison dialog and passes the user's result back through the request's answer callback. The
 * dialog's view model is filled with the comparison entries from the request, plus device details
 * from the injected managers: the main engineering component's device, its online counterpart, the
 * connection string, the product key and firmware texts, and this assembly's version. The handler
 * blocks until ShowCustomDialogAsync completes, through WaitEx, and it also blocks on the
 * online-device lookup.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper
{
#region Usings

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Reflection;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.ComponentData.Contract;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
    using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;
    using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
    using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
    using Zallevia.Tool.Contract;
    using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
    using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
    
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations;
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.ViewModels;
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Views;
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
    using Zallevia.Plugin.CPX_AP.Interfaces;
    using Zallevia.ToolSuite.SDK.Threading;

#endregion // Usings

    internal sealed class ShowDialogRequestManager : INeedMessenger, INeedDialogManager, INeedDeviceComponentConfigurationManager, INeedDeviceConnectionServiceManager, INeedOnlineDeviceManager, INeedComponentManager
    {
        private IMessenger _messenger;

        /// <inheritdoc />
        [Export(typeof(IMessenger))]
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // De-register from the messenger.
                _messenger?.DeregisterRequest(MessageTypes.ShowParameterComparisonDialog, ShowParametersComparisonDialog);

                // This setter does not check for the same instance. Assigning the current
                // messenger again removes the handler and then adds it back.
                _messenger = value;
                
                _messenger?.RegisterRequest(MessageTypes.ShowParameterComparisonDialog, ShowParametersComparisonDialog);
            }
        }

        private void ShowParametersComparisonDialog(object sender, RequestMessageArgs<ParametersComparisonDialogResultValue> input)
        {
            // Only requests that carry an IEnumerable<IParameterComparisonEntry> are handled. Any
            // other request returns without an answer, so its answer callback never runs.
            if (input is not RequestMessageWithDataArgs<ParametersComparisonDialogResultValue, IEnumerable<IParameterComparisonEntry>> inputArguments)
            {
                return;
            }

            // If DialogManager is null or returns null, no dialog is shown and the request gets no
            // answer. WaitEx at the end of the call blocks the handler until the dialog task
            // finishes.
            DialogManager?.Invoke()?.ShowCustomDialogAsync<ParametersComparisonDialogView, ParametersComparisonDialogViewModel>(getModel =>
            {
                // The model factory must return this view model type. If it returns anything else,
                // the dialog opens without data and the request gets no answer.
                if (getModel.Invoke() is not ParametersComparisonDialogViewModel compareDialogViewModel)
                {
                    return;
                }

                void OnDialogClosed(object s, ObjectEventArgs e)
                {
                    // The handler removes itself, so the answer is sent only once, on the first
                    // Finished event. The explicit cast throws if e.Object holds a value of
                    // another type.
                    compareDialogViewModel.Finished -= OnDialogClosed;
                    inputArguments.AnswerMethod?.Invoke((ParametersComparisonDialogResultValue)e.Object);
                }

                compareDialogViewModel.Finished += OnDialogClosed;

                // The device is found by the main engineering component's Id. The online device
                // lookup then blocks through .Result until it completes.
                var engComponent = DeviceComponentConfigurationManager.Value.MainEngineeringComponent;
                var device = DeviceComponentConfigurationManager.Value.GetDevice(engComponent.Id);
                var getOnlineDeviceResult = OnlineDeviceManager.Value.GetOnlineDeviceAsync(device).Result;
                // The connection string, product key and firmware texts use null-propagation, so a
                // missing manager, service or online item passes null to the view model instead of
                // throwing.
                compareDialogViewModel.InitializeData(inputArguments.SendData,
                                                      device.DisplayName,
                                                      device.OrderCode,
                                                      DeviceConnectionServiceManager?.Value?.DeviceConnectionService?.ConnectionString.Value,
                                                      device.ProductKeyParameter?.OnlineItem?.BindableValueText,
                                                      device.FirmwareVersionParameter?.OnlineItem?.BindableValueText,
                                                      Assembly.GetExecutingAssembly().GetName().Version,
                                                      enableIdentifyMode =>
                                                      {
                                                          // Turning identification on or off takes effect only
                                                          // if the online-device lookup succeeded. Otherwise
                                                          // the toggle is ignored. Wait() blocks until the
                                                          // device has acted on it.
                                                          if (getOnlineDeviceResult.Successful)
                                                          {
                                                              getOnlineDeviceResult.Data.EnableIdentificationAsync(enableIdentifyMode).Wait();
                                                          }
                                                      });
            }).WaitEx();
        }

        /// <inheritdoc />
        [ExportEx(typeof(ILazyRequest<IDeviceComponentConfigurationManager>))]
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager
        {
            get;
            set;
        }

        /// <inheritdoc />
        [ExportEx(typeof(ILazyRequest<IDeviceConnectionServiceManager>))]
        public ILazyRequest<IDeviceConnectionServiceManager> DeviceConnectionServiceManager
        {
            get;
            set;
        }

        /// <inheritdoc />
        [ExportEx(typeof(ILazyRequest<IOnlineDeviceManager>))]
        public ILazyRequest<IOnlineDeviceManager> OnlineDeviceManager
        {
            get;
            set;
        }

        /// <inheritdoc />
        [ExportEx(typeof(ILazyRequest<IComponentManager>))]
        public ILazyRequest<IComponentManager> ComponentManager { get; set; }

        /// <inheritdoc />
        [Export(typeof(Func<IDialogManager>))]
        public Func<IDialogManager> DialogManager { get; set; }
    }
}
