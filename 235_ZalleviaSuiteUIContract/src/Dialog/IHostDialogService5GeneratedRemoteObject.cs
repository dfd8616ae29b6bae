/*
 * Exposes a dialog service across an add-in boundary. Each method forwards one call to the wrapped
 * IHostDialogService5, cast to the interface (IHostDialogService, 3 or 4) that declares the
 * overload being served. Arguments that are contract objects become local adapters through the
 * service library before the call. The call and its completion source then go to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. Event registration maps each remote
 * callback object to the adapter it subscribed, so that exact handler can be removed later, and
 * OnFinalRevoke tears down the remoting lease once the last lifetime token is gone.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// Receiving side of the dialog contract: it holds the real service and the ServiceTypeLibrary
    /// that every argument conversion and ExecuteTask call in this class reuses.
    /// </summary>
    [GeneratedTypes]
    public class IHostDialogService5GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// Every forwarding method calls into this object, so it must be set before any of them
        /// runs.
        /// </summary>
        private IHostDialogService5 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here; baseObject
        /// is stored as given, even when null.
        /// </summary>
        public IHostDialogService5GeneratedRemoteObject(IHostDialogService5 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        private readonly IDispatcherService _uiDispatcher;

        #region Methods

        #region IHostDialogService5

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowPasswordDialogAsync([SerializeableRemoteParameter]string message, [SerializeableRemoteParameter]string caption, [SerializeableRemoteParameter]DialogIcon icon, RemoteCompletionSource<ValueTuple<DialogResult, string>> completionSource)
        {
            // Plain values pass straight through; the method returns void, so the caller gets the
            // dialog result and text only through completionSource, which goes to ExecuteTask with
            // the call.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowPasswordDialogAsync(message, caption, icon), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowExtendedPasswordDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object extendedPasswordDialog, RemoteCompletionSource<ValueTuple<DialogResult, string, string>> completionSource)
        {
            // The dialog description arrives as a contract object typed object; a non-null value
            // is wrapped in a local IExtendedPasswordDialog adapter, and null is passed on as
            // null.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowExtendedPasswordDialogAsync(extendedPasswordDialog == null ? null : (IExtendedPasswordDialog)IExtendedPasswordDialogObjectCreator0.CreateGeneratedAdapter(extendedPasswordDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowMessageDialogAsync([SerializeableRemoteParameter]string message, [SerializeableRemoteParameter]string caption, [SerializeableRemoteParameter]DialogIcon icon, [SerializeableRemoteParameter]Guid dialogId, [SerializeableRemoteParameter]DialogButton[] buttons, [SerializeableRemoteParameter]DialogButton[] nonRememberableButtons, RemoteCompletionSource<int> completionSource)
        {
            // The cast to IHostDialogService4 selects which ShowMessageDialogAsync overload runs.
            // This one takes the non-rememberable buttons array and completes with an int, while
            // the overload taking isReturningSavedResult completes with a nullable int.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService4)_baseObject).ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, nonRememberableButtons), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowCustomDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object customDialog, [SerializeableRemoteParameter]Guid dialogId, [Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]IHostDialogService4dialogResultActionGeneratedRemoteObject1 dialogResultAction, [Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]IListContract<object> nonRememberableResults, RemoteCompletionSource<string> completionSource)
        {
            // Three conversions happen first. The custom dialog becomes an ICustomDialog adapter,
            // and null stays null. The remote callback is wrapped in an adapter whose Invoke
            // method group serves as the result delegate. The contract list is exposed through
            // CollectionAdapters.ToIList as a list of strings: the first lambda turns each
            // contract item into a string, and the second turns a string back into a remote
            // object.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService4)_baseObject).ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary), dialogId, new IHostDialogService4dialogResultActionGeneratedAdapter1(dialogResultAction, _serviceLibrary).Invoke, CollectionAdapters.ToIList<object, string>(nonRememberableResults, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => (object)_serviceLibrary.CreateRemoteObject<string>(adapter))), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowMessageDialogAsync([SerializeableRemoteParameter]string message, [SerializeableRemoteParameter]string caption, [SerializeableRemoteParameter]DialogIcon icon, [SerializeableRemoteParameter]Guid dialogId, [SerializeableRemoteParameter]DialogButton[] buttons, [SerializeableRemoteParameter]bool isReturningSavedResult, RemoteCompletionSource<int?> completionSource)
        {
            // Same IHostDialogService4 message call as the one with non-rememberable buttons, but
            // the completion value is int? for the isReturningSavedResult variant.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService4)_baseObject).ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, isReturningSavedResult), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowCustomDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object customDialog, [SerializeableRemoteParameter]Guid dialogId, [Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]IHostDialogService4dialogResultActionGeneratedRemoteObject3 dialogResultAction, [SerializeableRemoteParameter]bool isReturningSavedResult, RemoteCompletionSource<string> completionSource)
        {
            // Like the other IHostDialogService4 custom-dialog overload, but with
            // isReturningSavedResult in place of the non-rememberable results list.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService4)_baseObject).ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary), dialogId, new IHostDialogService4dialogResultActionGeneratedAdapter3(dialogResultAction, _serviceLibrary).Invoke, isReturningSavedResult), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowCustomDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object customDialog, [SerializeableRemoteParameter]Guid dialogId, [Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]IHostDialogService3dialogResultActionGeneratedRemoteObject0 dialogResultAction, RemoteCompletionSource<string> completionSource)
        {
            // IHostDialogService3 form: only the dialog, its id and the result callback are
            // forwarded.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService3)_baseObject).ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary), dialogId, new IHostDialogService3dialogResultActionGeneratedAdapter0(dialogResultAction, _serviceLibrary).Invoke), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowMessageDialogAsync([SerializeableRemoteParameter]string text, [SerializeableRemoteParameter]string caption, [SerializeableRemoteParameter]DialogIcon icon, [SerializeableRemoteParameter]Guid dialogId, [SerializeableRemoteParameter]DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            // IHostDialogService3 form of the message dialog: it takes dialogId but neither the
            // saved-result flag nor non-rememberable buttons.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService3)_baseObject).ShowMessageDialogAsync(text, caption, icon, dialogId, buttons), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowCustomDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object customDialog, RemoteCompletionSource<bool> completionSource)
        {
            // Base IHostDialogService overload with no dialog id; its completion value is a bool.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowMessageDialogAsync([SerializeableRemoteParameter]string text, [SerializeableRemoteParameter]string caption, [SerializeableRemoteParameter]DialogIcon icon, [SerializeableRemoteParameter]DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            // Message overload without dialogId, so the call goes through the base
            // IHostDialogService interface.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowMessageDialogAsync(text, caption, icon, buttons), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowOpenFileDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object openFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            // The file dialog contract becomes a local IFileDialog adapter; null passes through as
            // null.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowOpenFileDialogAsync(openFileDialog == null ? null : (IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(openFileDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowSaveFileDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object saveFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            // Same IFileDialogObjectCreator0 conversion as the open-file method, forwarded to
            // ShowSaveFileDialogAsync instead.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowSaveFileDialogAsync(saveFileDialog == null ? null : (IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(saveFileDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowFolderBrowserDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object folderBrowserDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            // The folder browser description is converted by IFolderBrowserDialogObjectCreator0
            // before the call.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : (IFolderBrowserDialog)IFolderBrowserDialogObjectCreator0.CreateGeneratedAdapter(folderBrowserDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>Executed on the remote host.</summary>
        [return: SerializeableRemoteResult]
        public void ShowProgressDialogAsync([Zallevia.Plugin.Hosting.HelperClasses.RemoteParameter]object progressDialog, RemoteCompletionSource<bool> completionSource)
        {
            // The progress dialog becomes a local IProgressDialog adapter, so the service works
            // with it through that interface.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowProgressDialogAsync(progressDialog == null ? null : (IProgressDialog)IProgressDialogObjectCreator0.CreateGeneratedAdapter(progressDialog, _serviceLibrary)), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// ViewReference is handed to the base service without any conversion.
        /// </summary>
        public void ShowOverlayPageAsync(ViewReference view, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowOverlayPageAsync(view), completionSource, _serviceLibrary);
        }

        /// <summary>
        /// Takes nothing but the completion source, which still carries a bool result.
        /// </summary>
        public void HideOverlayPageAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).HideOverlayPageAsync(), completionSource, _serviceLibrary);
        }


        /// <summary>Executed on the remote host.</summary>
        [AllowNonGeneratedCode]
        public void Dispose_56182074()
        {
            ((IDisposable)_baseObject).Dispose();
        }


        #endregion IHostDialogService5
        #endregion Methods

        #region Events

        #region IHostDialogService5

        //Host event DialogOpening not exposed for IHostDialogService5, because DialogOpening from HostDialogService.IHostDialogService2 was used

        private readonly Dictionary<DialogOpeningIHostDialogService5EventGeneratedRemoteObject, DialogOpeningIHostDialogService5EventGeneratedAdapter> _DialogOpeningIHostDialogService5Dictionary = new Dictionary<DialogOpeningIHostDialogService5EventGeneratedRemoteObject, DialogOpeningIHostDialogService5EventGeneratedAdapter>();

        /// <summary>
        /// Wraps the remote callback in an adapter and subscribes the adapter's Handler to
        /// DialogOpening. The dictionary entry is added first, so registering the same callback
        /// object twice makes Dictionary.Add throw ArgumentException before a second subscription
        /// is made.
        /// </summary>
        public void RegisterDialogOpeningIHostDialogService5Event(DialogOpeningIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new DialogOpeningIHostDialogService5EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // The adapter is kept so Unregister can remove the very Handler delegate that was
            // added; a Handler from a new adapter instance would not match and would leave the
            // subscription in place.
            _DialogOpeningIHostDialogService5Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((IHostDialogService2)_baseObject).DialogOpening += adapter.Handler;
        }

        /// <summary>
        /// Callback objects that were never registered, or were already removed, find no adapter
        /// and return without changing anything.
        /// </summary>
        public void UnregisterDialogOpeningIHostDialogService5Event(DialogOpeningIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            _DialogOpeningIHostDialogService5Dictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
            if (adapter == null)
            {
                return;
            }

            ((IHostDialogService2)_baseObject).DialogOpening -= adapter.Handler;
            // The entry is dropped only after unsubscribing, so if unsubscribing throws, the
            // adapter stays recorded.
            _DialogOpeningIHostDialogService5Dictionary.Remove(eventGeneratedRemoteObject);
        }

        //Host event DialogClosed not exposed for IHostDialogService5, because DialogClosed from HostDialogService.IHostDialogService2 was used

        private readonly Dictionary<DialogClosedIHostDialogService5EventGeneratedRemoteObject, DialogClosedIHostDialogService5EventGeneratedAdapter> _DialogClosedIHostDialogService5Dictionary = new Dictionary<DialogClosedIHostDialogService5EventGeneratedRemoteObject, DialogClosedIHostDialogService5EventGeneratedAdapter>();

        /// <summary>
        /// Same pattern as the DialogOpening registration, for DialogClosed; a duplicate callback
        /// object throws from Dictionary.Add before any subscription.
        /// </summary>
        public void RegisterDialogClosedIHostDialogService5Event(DialogClosedIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new DialogClosedIHostDialogService5EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DialogClosedIHostDialogService5Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((IHostDialogService2)_baseObject).DialogClosed += adapter.Handler;
        }

        /// <summary>
        /// Mirror of the DialogOpening unregistration: unknown callback objects are ignored, and
        /// known ones are unsubscribed, then dropped from the dictionary.
        /// </summary>
        public void UnregisterDialogClosedIHostDialogService5Event(DialogClosedIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            _DialogClosedIHostDialogService5Dictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
            if (adapter == null)
            {
                return;
            }

            ((IHostDialogService2)_baseObject).DialogClosed -= adapter.Handler;
            _DialogClosedIHostDialogService5Dictionary.Remove(eventGeneratedRemoteObject);
        }


        #endregion IHostDialogService5
        #endregion Events

        #region IGeneratedTypesBase

        /// <summary>
        /// True while a base service is held; a null baseObject passed to the constructor makes
        /// this false.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Runs once the contract's last lifetime token has been revoked. After the base handling,
        /// the object removes itself as sponsor of its own remoting lease, ignoring any exception
        /// from that step. It then calls the lease's non-public Cancel method, found by reflection.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            
            // Without a lease there is nothing to unregister or cancel.
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }

            try
            {
                // ContractBase implements ISponsor, so this removes the object from the sponsors
                // the lease consults on renewal.
                lease.Unregister(this);
            }
            catch
            {

            }

            // The lookup matches by name only, on the lease's runtime type; if no such method
            // exists, cancelMethod is null and the call is skipped.
            var cancelMethod = lease.GetType()
                .GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }

        #endregion
    }
}
