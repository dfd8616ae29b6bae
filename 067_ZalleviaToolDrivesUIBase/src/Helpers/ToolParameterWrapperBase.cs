/*
 * Bindable state for one tool parameter, identified by its address, that turns messenger
 * broadcasts into a toast notification, a project-saved flag and an online flag. Assigning
 * Messenger moves the four subscriptions from the old messenger to the new one and then asks it
 * for the current saved state. Failure messages are filtered by parameter address and shown as a
 * header and text. A background task hides the toast after three seconds. Derived classes supply
 * validity and warnings and react through OnlineStateChanged, while Dispose clears Messenger to
 * drop every subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public abstract class ToolParameterWrapperBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Incoming failure messages may concern any parameter, so only those whose address equals
        /// this one raise a toast.
        /// </summary>
        private readonly ParameterAddress _parameterAddress;
        private bool _isProjectSaved;

        public ToolParameterWrapperBase(ParameterAddress parameterAddress,
            ITranslationContainer translationContainer)
        {
            TranslationContainer = translationContainer;
            _parameterAddress = parameterAddress;
        }


        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregister from the outgoing messenger with the same handlers used at
                // registration, so that after a swap only the new messenger delivers to this
                // instance.
                _messenger?.Deregister<DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>>>(
                    MessageTypeDefines.LogicSingleParameterCouldNotBeWritten,
                    SingleParameterCouldNotBeWrittenMethod);
                _messenger?.Deregister<DataMessageArgs<KeyValuePair<ParameterIdentifier, string>>>(
                    MessageTypeDefines.DataModelToolParameterBindableValueTextCouldNotBeAppliedAndGotReseted,
                    ToolParameterBindableValueTextCouldNotBeAppliedAndGotResetedMethod);
                _messenger?.Deregister<BoolMessageArgs>(
                    MessageTypeDefines.DataModelSavedChanged,
                    DataModelSavedChangedMethod);
                _messenger?.Deregister<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged,
                    LogicConnectionStateChangedMethod);

                // Assigning null leaves no subscriptions, which is what Dispose relies on.
                _messenger = value;

                _messenger?.Register<DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>>>(
                    MessageTypeDefines.LogicSingleParameterCouldNotBeWritten,
                    SingleParameterCouldNotBeWrittenMethod);
                _messenger?.Register<DataMessageArgs<KeyValuePair<ParameterIdentifier, string>>>(
                    MessageTypeDefines.DataModelToolParameterBindableValueTextCouldNotBeAppliedAndGotReseted,
                    ToolParameterBindableValueTextCouldNotBeAppliedAndGotResetedMethod);
                _messenger?.Register<BoolMessageArgs>(
                    MessageTypeDefines.DataModelSavedChanged,
                    (DataModelSavedChangedMethod));
                _messenger?.Register<ChangedDataMessageArgs<LogicOnlineState>>(
                    MessageTypeDefines.LogicConnectionStateChanged,
                    LogicConnectionStateChangedMethod);

                // Seeds IsProjectSaved before any DataModelSavedChanged broadcast arrives; the
                // reply goes to DataModelSavedRequestMethod.
                _messenger?.SendRequest<bool>(MessageTypeDefines.DataModelSavedRequest, new RequestMessageArgs<bool>(DataModelSavedRequestMethod,
                    LoggingLevel.Debug, $"{GetType().Name}: data model saved request"));
            }
        }

        private ITranslationContainer _translationContainer;

        public ITranslationContainer TranslationContainer
        {
            get => _translationContainer;
            set
            {
                _translationContainer = value;
                OnPropertyChanged(nameof(TranslationContainer));
            }
        }
        /// <summary>
        /// The message payload is ignored; the state is read again through the IsOnline request
        /// before derived classes are told.
        /// </summary>
        private void LogicConnectionStateChangedMethod(
            DataMessageArgs<LogicOnlineState> dataMessageArgs)
        {
            OnPropertyChanged(nameof(IsOnline));
            OnlineStateChanged(IsOnline);
        }
        private void ToolParameterBindableValueTextCouldNotBeAppliedAndGotResetedMethod(
            DataMessageArgs<KeyValuePair<ParameterIdentifier, string>> dataMessageArgs)
        {
            // The text is formatted even when the args are null, with empty placeholders, but a
            // toast is shown only for non-null args.
            var notificationText =
                string.Format(Translation.ToolParameterWrapperBaseParameterNotAppliedText,
                    dataMessageArgs?.Data.Key, dataMessageArgs?.Data.Value);
            if (dataMessageArgs != null)
                ShowToastNotification(dataMessageArgs.Data.Key.ParameterAddress,
                    Translation.ToolParameterWrapperBaseErrorApplyingValueText, notificationText);
        }

        private void SingleParameterCouldNotBeWrittenMethod(
            DataMessageArgs<KeyValuePair<MethodReturnCode, ParameterIdentifier>> dataMessageArgs)
        {
            // The pair is keyed by return code, so the parameter identifier is passed first and
            // the code second to match the placeholder order.
            var notificationText = string.Format(Translation.ToolParameterWrapperBaseParameterNotWrittenText,
                dataMessageArgs?.Data.Value,
                dataMessageArgs?.Data.Key); //would mean: writing the parameter to the device has failed.
            if (dataMessageArgs != null)
                ShowToastNotification(dataMessageArgs.Data.Value.ParameterAddress,
                    Translation.ToolParameterWrapperBaseErrorWritingValueText, notificationText);
        }

        private void ShowToastNotification(ParameterAddress value, string notificationHeader, string notificationText)
        {
            // Equals is used so that address types with value equality match across instances.
            if (!Equals(value, _parameterAddress))
                return;
            NotificationHeader = notificationHeader;
            NotificationText = notificationText;
            ShowNotification = true;
            // The toast is shown without waiting; the continuation runs only if the hide task
            // throws. Nothing cancels an earlier hide, so failures at 0 s and 2 s leave the second
            // toast visible for only 1 s.
            Task.Run(SleepTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        public virtual void TaskExceptionHandler(Task task)
        {
            // Nothing is logged when the messenger or its logger is null.
            Messenger?.Logger?.Fatal(task.Exception?.InnerException?.ToString());
        }

        private void SleepTask()
        {
            Thread.Sleep(3000);
            // Runs on a thread-pool thread, so this PropertyChanged is raised off the calling
            // thread.
            ShowNotification = false;
        }

        public bool IsOnline
        {
            get
            {
                // Stays false when Messenger is null or the callback has not run by the time the
                // request returns, because the result is taken only from the captured local.
                var isOnline = false;
                Messenger?.SendRequest(MessageTypeDefines.LogicConnectionStateRequest,
                    new RequestMessageArgs<LogicOnlineState>(onlineState =>
                    {
                        // Only OnlineVerbose and Online count as online; every other state reads
                        // as offline.
                        isOnline = onlineState == LogicOnlineState.OnlineVerbose ||
                                   onlineState == LogicOnlineState.Online;
                    }, LoggingLevel.None, "Logic Connection State Request"));
                return isOnline;
            }
        }

        private bool _showNotification;

        private string _notificationText;

        public string NotificationText
        {
            get => _notificationText;
            set
            {
                _notificationText = value;
                OnPropertyChanged(nameof(NotificationText));
            }
        }

        private string _notificationHeader;

        /// <summary>
        /// Called after PropertyChanged for IsOnline, with a freshly requested value.
        /// </summary>
        protected abstract void OnlineStateChanged(bool isOnline);

        public string NotificationHeader
        {
            get => _notificationHeader;
            set
            {
                _notificationHeader = value;
                OnPropertyChanged(nameof(NotificationHeader));
            }
        }

        public bool ShowNotification
        {
            get => _showNotification;
            set
            {
                _showNotification = value;
                OnPropertyChanged(nameof(ShowNotification));
            }
        }

        public bool IsProjectSaved
        {
            get => _isProjectSaved;
            set
            {
                _isProjectSaved = value;
                OnPropertyChanged(nameof(IsProjectSaved));
            }
        }

        public abstract bool HasWarnings { get; }

        public abstract bool IsValid { get; }

        /// <summary>
        /// Reply callback for the saved-state request sent when Messenger is assigned.
        /// </summary>
        private void DataModelSavedRequestMethod(bool obj)
        {
            IsProjectSaved = obj;
        }

        private void DataModelSavedChangedMethod(BoolMessageArgs boolMessageArgs)
        {
            // Later saved-state changes arrive here and overwrite the value seeded by the request.
            IsProjectSaved = boolMessageArgs.Value;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass nameof explicitly; CallerMemberName fills in the name only for calls
        /// without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
            // Goes through the Messenger setter so that all four handlers are deregistered, and no
            // new request is sent because the new value is null.
            Messenger = null;
        }
    }
}
