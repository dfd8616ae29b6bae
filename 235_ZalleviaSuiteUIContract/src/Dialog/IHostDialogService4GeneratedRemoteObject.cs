/*
 * Exposes a host dialog service across the add-in boundary. Each public dialog method wraps one
 * call on the base object in a lambda and hands it, with the caller's RemoteCompletionSource, to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. Inside that lambda, dialog arguments that
 * arrive as plain objects become adapters through the ObjectCreator classes, and callbacks become
 * adapter Invoke delegates. Event subscriptions are tracked per remote event object in two
 * dictionaries, so unregistering detaches the exact handler that was attached. OnFinalRevoke
 * unregisters and cancels any remaining lifetime lease.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Plugin.Contract.Services;
using System.Linq;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>
    /// The overloads are told apart by their parameter lists. Those for the IHostDialogService3 and
    /// IHostDialogService members cast _baseObject to pick the member of that interface.
    /// </summary>
    public class IHostDialogService4GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IHostDialogService4 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        
        public IHostDialogService4GeneratedRemoteObject(IHostDialogService4 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // serviceLibrary must not be null, because its DispatcherService is read here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public void ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons, RemoteCompletionSource<int> completionSource)
        {
            // Every argument is passed on as received, with no adapter conversion.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => _baseObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, nonRememberableButtons)), completionSource, _serviceLibrary);
        }
        
        public void ShowCustomDialogAsync(object customDialog, Guid dialogId, IHostDialogService4dialogResultActionGeneratedRemoteObject1 dialogResultAction, IListContract<object> nonRememberableResults, RemoteCompletionSource<string> completionSource)
        {
            // A null customDialog stays null; otherwise it is wrapped through
            // ICustomDialogObjectCreator0. The result callback becomes the Invoke method of a new
            // adapter. nonRememberableResults becomes a list view whose two converters map each
            // element between its contract form and string, and the base object sees it as
            // IEnumerable<string>. All of this sits inside the lambda, so the conversion happens
            // when the lambda runs, not when this method is called.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => _baseObject.ShowCustomDialogAsync((customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)), dialogId, new IHostDialogService4dialogResultActionGeneratedAdapter1(dialogResultAction, _serviceLibrary).Invoke, (IEnumerable<string>)CollectionAdapters.ToIList<object, string>(nonRememberableResults, new Converter<object, string>((generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)), new Converter<string, object>((adapter) => (object)_serviceLibrary.CreateRemoteObject<string>(adapter))))), completionSource, _serviceLibrary);
        }
        
        public void ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, bool isReturningSavedResult, RemoteCompletionSource<System.Nullable<int>> completionSource)
        {
            // This overload differs from the first by taking isReturningSavedResult instead of a
            // second button array, and its completion source takes a nullable int.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => _baseObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, isReturningSavedResult)), completionSource, _serviceLibrary);
        }
        
        public void ShowCustomDialogAsync(object customDialog, Guid dialogId, IHostDialogService4dialogResultActionGeneratedRemoteObject3 dialogResultAction, bool isReturningSavedResult, RemoteCompletionSource<string> completionSource)
        {
            // Uses the same dialog and callback conversions as the list-based overload, with a
            // bool flag in place of the result list.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => _baseObject.ShowCustomDialogAsync((customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)), dialogId, new IHostDialogService4dialogResultActionGeneratedAdapter3(dialogResultAction, _serviceLibrary).Invoke, isReturningSavedResult)), completionSource, _serviceLibrary);
        }
        
        public void ShowCustomDialogAsync(object customDialog, Guid dialogId, IHostDialogService3dialogResultActionGeneratedRemoteObject0 dialogResultAction, RemoteCompletionSource<string> completionSource)
        {
            // The cast selects the IHostDialogService3 member. If the object does not implement
            // that interface, the cast throws InvalidCastException when the lambda runs.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService3)_baseObject).ShowCustomDialogAsync((customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)), dialogId, new IHostDialogService3dialogResultActionGeneratedAdapter0(dialogResultAction, _serviceLibrary).Invoke)), completionSource, _serviceLibrary);
        }
        
        public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService3)_baseObject).ShowMessageDialogAsync(text, caption, icon, dialogId, buttons)), completionSource, _serviceLibrary);
        }
        
        public void ShowCustomDialogAsync(object customDialog, RemoteCompletionSource<bool> completionSource)
        {
            // Only the dialog needs converting here, because the IHostDialogService overloads take
            // no dialog id or callback.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowCustomDialogAsync((customDialog == null ? null : (ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)))), completionSource, _serviceLibrary);
        }
        
        public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowMessageDialogAsync(text, caption, icon, buttons)), completionSource, _serviceLibrary);
        }
        
        public void ShowOpenFileDialogAsync(object openFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            // Open and save dialogs both go through IFileDialogObjectCreator0.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowOpenFileDialogAsync((openFileDialog == null ? null : (IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(openFileDialog, _serviceLibrary)))), completionSource, _serviceLibrary);
        }
        
        public void ShowSaveFileDialogAsync(object saveFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowSaveFileDialogAsync((saveFileDialog == null ? null : (IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(saveFileDialog, _serviceLibrary)))), completionSource, _serviceLibrary);
        }
        
        public void ShowFolderBrowserDialogAsync(object folderBrowserDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            // Folder-browser and progress dialogs each have their own creator, and a null argument
            // stays null as in the other methods.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowFolderBrowserDialogAsync((folderBrowserDialog == null ? null : (IFolderBrowserDialog)IFolderBrowserDialogObjectCreator0.CreateGeneratedAdapter(folderBrowserDialog, _serviceLibrary)))), completionSource, _serviceLibrary);
        }
        
        public void ShowProgressDialogAsync(object progressDialog, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowProgressDialogAsync((progressDialog == null ? null : (IProgressDialog)IProgressDialogObjectCreator0.CreateGeneratedAdapter(progressDialog, _serviceLibrary)))), completionSource, _serviceLibrary);
        }
        
        public void ShowOverlayPageAsync(ViewReference view, RemoteCompletionSource<bool> completionSource)
        {
            // The ViewReference is passed on as is, with no adapter conversion.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).ShowOverlayPageAsync(view)), completionSource, _serviceLibrary);
        }
        
        public void HideOverlayPageAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask((() => ((IHostDialogService)_baseObject).HideOverlayPageAsync()), completionSource, _serviceLibrary);
        }
        
        /// <summary>
        /// Disposes the base object through IDisposable. A base object that does not implement
        /// IDisposable throws InvalidCastException, and a null one throws NullReferenceException.
        /// </summary>
        public void Dispose_56182074()
        {
            ((IDisposable)_baseObject).Dispose();
        }
        
        /// <summary>
        /// Each dictionary maps a registered remote event object to the adapter whose Handler was
        /// attached for it, so unregistering can detach that same handler.
        /// </summary>
        private readonly Dictionary<DialogOpeningIHostDialogService4EventGeneratedRemoteObject, DialogOpeningIHostDialogService4EventGeneratedAdapter> _DialogOpeningIHostDialogService4Dictionary = new Dictionary<DialogOpeningIHostDialogService4EventGeneratedRemoteObject, DialogOpeningIHostDialogService4EventGeneratedAdapter>();
        private readonly Dictionary<DialogClosedIHostDialogService4EventGeneratedRemoteObject, DialogClosedIHostDialogService4EventGeneratedAdapter> _DialogClosedIHostDialogService4Dictionary = new Dictionary<DialogClosedIHostDialogService4EventGeneratedRemoteObject, DialogClosedIHostDialogService4EventGeneratedAdapter>();
        
        public void RegisterDialogOpeningIHostDialogService4Event(DialogOpeningIHostDialogService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new DialogOpeningIHostDialogService4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add throws ArgumentException for an object that is already registered, and
            // ArgumentNullException for null, before the handler is attached, so a duplicate never
            // attaches a second handler.
            _DialogOpeningIHostDialogService4Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((IHostDialogService2)_baseObject).DialogOpening += adapter.Handler;
        }
        
        public void UnregisterDialogOpeningIHostDialogService4Event(DialogOpeningIHostDialogService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DialogOpeningIHostDialogService4EventGeneratedAdapter adapter;
            // An unknown or already removed object leaves adapter null, and the call returns
            // without doing anything; a null key makes TryGetValue throw ArgumentNullException.
            _DialogOpeningIHostDialogService4Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null) return;
            
            ((IHostDialogService2)_baseObject).DialogOpening -= adapter.Handler;
            // The entry is removed only after the handler is detached. The -= above finds the
            // attached handler because delegates made from the same adapter method compare equal.
            _DialogOpeningIHostDialogService4Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public void RegisterDialogClosedIHostDialogService4Event(DialogClosedIHostDialogService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // Follows the same register pattern as DialogOpening, using the closed event and its
            // own dictionary.
            var adapter = new DialogClosedIHostDialogService4EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DialogClosedIHostDialogService4Dictionary.Add(eventGeneratedRemoteObject, adapter);
            ((IHostDialogService2)_baseObject).DialogClosed += adapter.Handler;
        }
        
        public void UnregisterDialogClosedIHostDialogService4Event(DialogClosedIHostDialogService4EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DialogClosedIHostDialogService4EventGeneratedAdapter adapter;
            // As with DialogOpening, an unregistered object makes this return without changing
            // anything.
            _DialogClosedIHostDialogService4Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null) return;
            
            ((IHostDialogService2)_baseObject).DialogClosed -= adapter.Handler;
            _DialogClosedIHostDialogService4Dictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            // Nothing in this class reassigns _baseObject after construction, so this reports only
            // whether a base object was supplied.
            return _baseObject != null;
        }
        /// <summary>
        /// ContractBase calls this once the last lifetime token is revoked, and the base
        /// implementation runs before the lease cleanup below.
        /// </summary>
        protected override void OnFinalRevoke()
        {
        
            base.OnFinalRevoke();
        
        
        // Make sure that if our lifetime service does exist that it disconnects. This can still
        // happen if a crash occurs on our side but not on the other side:
            ILease lifetimeService = (ILease)GetLifetimeService();
            if (lifetimeService != null)
            {
                try
                {
                    lifetimeService.Unregister(this);
                }
                catch
                {
                    // Ignore errors due to lease manager not existing.
                }

                // The lease's runtime type is searched by reflection for a non-public instance
                // method named Cancel. The first match is invoked with no arguments, and nothing
                // happens if there is none. Unlike Unregister, exceptions from this call are not
                // caught.
                var method = lifetimeService.GetType().GetMethods(
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .FirstOrDefault(info => info.Name == "Cancel");
                method?.Invoke(lifetimeService, null);
            }

        }
        

}
}
