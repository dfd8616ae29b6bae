/*
 * Adapts a remote dialog-service object into the local dialog-service interfaces, versions one
 * through five, so a single instance serves callers of any of them. Each dialog method creates a
 * completion source bound to the service library, wraps interface arguments as remote objects,
 * hands both to _remoteObject and returns the source's task. The two events map each subscribed
 * handler to a per-handler remote wrapper, so removing a handler unregisters and disposes the same
 * wrapper that was registered. Destroy, also run by the finalizer, releases the contract handle
 * taken in the constructor and clears _remoteObject, after which dialog calls fail through their
 * NullReferenceException catch.
 */
namespace Zallevia.SuiteUI.Contract.Dialog {
    public class IHostDialogService5GeneratedAdapter : Zallevia.SuiteUI.Contract.Dialog.IHostDialogService5, Zallevia.SuiteUI.Contract.Dialog.IHostDialogService4, Zallevia.SuiteUI.Contract.Dialog.IHostDialogService3, Zallevia.SuiteUI.Contract.Dialog.IHostDialogService2, Zallevia.SuiteUI.Contract.Dialog.IHostDialogService, System.IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Null after Destroy or when constructed with null. Every dialog method, Dispose and each
        /// event accessor dereference it.
        /// </summary>
        private IHostDialogService5GeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed handler to the wrapper made for it, so remove can unregister and
        /// dispose that exact wrapper. Keys follow delegate equality: the same method on the same
        /// target counts as one handler, so subscribing it twice registers once.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, DialogOpeningIHostDialogService5EventGeneratedRemoteObject> _DialogOpeningIHostDialogService5Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, DialogOpeningIHostDialogService5EventGeneratedRemoteObject>();
        /// <summary>
        /// Plays the same role for DialogClosed handlers as the dictionary above does for
        /// DialogOpening.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, DialogClosedIHostDialogService5EventGeneratedRemoteObject> _DialogClosedIHostDialogService5Dictionary = new System.Collections.Generic.Dictionary<System.EventHandler, DialogClosedIHostDialogService5EventGeneratedRemoteObject>();

        public IHostDialogService5GeneratedAdapter(IHostDialogService5GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The contract handle keeps the remote contract alive for as long as this adapter
            // holds it. When no remote object is given, no handle is made, so the constructor
            // never throws on null. In that case every call later fails with a null reference, and
            // the catch turns that into a faulted task (a null task where callers check for null).
            _handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(((System.AddIn.Contract.IContract)(remoteObject))) : null;
        }

        /// <summary>
        /// Every dialog method follows this pattern. It builds a completion source bound to the
        /// service library, gives it to the remote object with the arguments, and returns its task
        /// at once. The task finishes only when that source is completed. The catch covers any
        /// NullReferenceException in the block, not just a null _remoteObject, and turns it into a
        /// faulted task. Other exception types reach the caller.
        /// </summary>
        public System.Threading.Tasks.Task<System.ValueTuple<Zallevia.SuiteUI.Contract.Dialog.DialogResult, string>> ShowPasswordDialogAsync(string message, string caption, Zallevia.SuiteUI.Contract.Dialog.DialogIcon icon) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string)> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string)>(_serviceLibrary);
                _remoteObject.ShowPasswordDialogAsync(message, caption, icon, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<System.ValueTuple<Zallevia.SuiteUI.Contract.Dialog.DialogResult, string>>(ex);
            }
        }

        /// <summary>
        /// The password-dialog object is wrapped through the service library before crossing to the
        /// remote side. A null dialog is passed on as null rather than wrapped.
        /// </summary>
        public System.Threading.Tasks.Task<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string, string)> ShowExtendedPasswordDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IExtendedPasswordDialog extendedPasswordDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string, string)> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string, string)>(_serviceLibrary);
                _remoteObject.ShowExtendedPasswordDialogAsync(extendedPasswordDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.IExtendedPasswordDialogObjectCreator0.CreateGeneratedRemoteObject(extendedPasswordDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<(Zallevia.SuiteUI.Contract.Dialog.DialogResult, string, string)>(ex);
            }
        }

        /// <summary>
        /// This overload takes a second button array for buttons whose choice is not remembered.
        /// Unlike most siblings, it returns null instead of a faulted task on
        /// NullReferenceException, so callers must check the task for null before awaiting it.
        /// </summary>
        public System.Threading.Tasks.Task<int> ShowMessageDialogAsync(string message, string caption, Zallevia.SuiteUI.Contract.Dialog.DialogIcon icon, System.Guid dialogId, Zallevia.SuiteUI.Contract.Dialog.DialogButton[] buttons, Zallevia.SuiteUI.Contract.Dialog.DialogButton[] nonRememberableButtons) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<int> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, nonRememberableButtons, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException _) {
                return null;
            }
        }

        /// <summary>
        /// ToList copies the result strings when the call is made, so later changes to the caller's
        /// sequence do not reach the remote side. The custom dialog is wrapped like the other
        /// dialog objects.
        /// </summary>
        public System.Threading.Tasks.Task<string> ShowCustomDialogAsync(Zallevia.SuiteUI.Contract.Dialog.ICustomDialog customDialog, System.Guid dialogId, System.Func<string> dialogResultAction, System.Collections.Generic.IEnumerable<string> nonRememberableResults) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<string>(_serviceLibrary);
                // The result callback is wrapped even when it is null. The sequence of results is
                // copied into a list and converted to a list contract, with each string marshalled
                // through the service library in both directions. A null sequence is passed as null.
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), dialogId, new IHostDialogService4dialogResultActionGeneratedRemoteObject1(dialogResultAction, _serviceLibrary), nonRememberableResults == null ? null : System.AddIn.Pipeline.CollectionAdapters.ToIListContract(System.Linq.Enumerable.ToList(nonRememberableResults), (string realValue) => ((object)(_serviceLibrary.CreateRemoteObject<string>(realValue))), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject)), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<string>(ex);
            }
        }

        /// <summary>
        /// The last parameter alone separates this from the other six-argument overload. A bool
        /// selects this one, returning Task&lt;int?&gt;, while a button array selects the
        /// Task&lt;int&gt; one.
        /// </summary>
        public System.Threading.Tasks.Task<System.Nullable<int>> ShowMessageDialogAsync(string message, string caption, Zallevia.SuiteUI.Contract.Dialog.DialogIcon icon, System.Guid dialogId, Zallevia.SuiteUI.Contract.Dialog.DialogButton[] buttons, bool isReturningSavedResult) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Nullable<int>> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<System.Nullable<int>>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, isReturningSavedResult, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<System.Nullable<int>>(ex);
            }
        }

        /// <summary>
        /// The result callback is wrapped in a different remote object type than in the
        /// sequence-taking overload. It is still created when the callback is null.
        /// </summary>
        public System.Threading.Tasks.Task<string> ShowCustomDialogAsync(Zallevia.SuiteUI.Contract.Dialog.ICustomDialog customDialog, System.Guid dialogId, System.Func<string> dialogResultAction, bool isReturningSavedResult) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<string>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), dialogId, new IHostDialogService4dialogResultActionGeneratedRemoteObject3(dialogResultAction, _serviceLibrary), isReturningSavedResult, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<string>(ex);
            }
        }

        /// <summary>
        /// This is the three-argument form with neither saved-result flag nor excluded results. Its
        /// callback wrapper is another distinct type, and it is also built for a null callback.
        /// </summary>
        public System.Threading.Tasks.Task<string> ShowCustomDialogAsync(Zallevia.SuiteUI.Contract.Dialog.ICustomDialog customDialog, System.Guid dialogId, System.Func<string> dialogResultAction) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<string> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<string>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), dialogId, new IHostDialogService3dialogResultActionGeneratedRemoteObject0(dialogResultAction, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<string>(ex);
            }
        }

        /// <summary>
        /// Same as the four-argument overload below plus a dialog id. A NullReferenceException here
        /// yields a faulted task, not null.
        /// </summary>
        public System.Threading.Tasks.Task<int> ShowMessageDialogAsync(string text, string caption, Zallevia.SuiteUI.Contract.Dialog.DialogIcon icon, System.Guid dialogId, Zallevia.SuiteUI.Contract.Dialog.DialogButton[] buttons) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<int> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(text, caption, icon, dialogId, buttons, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<int>(ex);
            }
        }

        /// <summary>
        /// The remote side completes a bool source, and its Task&lt;bool&gt; is returned as a plain
        /// Task, so the bool value is never exposed. A NullReferenceException yields null rather
        /// than a faulted task.
        /// </summary>
        public System.Threading.Tasks.Task ShowCustomDialogAsync(Zallevia.SuiteUI.Contract.Dialog.ICustomDialog customDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException _) {
                return null;
            }
        }

        /// <summary>
        /// This is the only message overload without a dialog id. Like the button-array overload
        /// above, it returns null on NullReferenceException.
        /// </summary>
        public System.Threading.Tasks.Task<int> ShowMessageDialogAsync(string text, string caption, Zallevia.SuiteUI.Contract.Dialog.DialogIcon icon, Zallevia.SuiteUI.Contract.Dialog.DialogButton[] buttons) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<int> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(text, caption, icon, buttons, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException _) {
                return null;
            }
        }

        /// <summary>
        /// Open and save both wrap the IFileDialog with the same object creator. Both return null
        /// on NullReferenceException, so callers must null-check the task.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.SuiteUI.Contract.Dialog.DialogResult> ShowOpenFileDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IFileDialog openFileDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult>(_serviceLibrary);
                _remoteObject.ShowOpenFileDialogAsync(openFileDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.IFileDialogObjectCreator0.CreateGeneratedRemoteObject(openFileDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException _) {
                return null;
            }
        }

        /// <summary>
        /// Identical to the open-file path except for the remote method it calls.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.SuiteUI.Contract.Dialog.DialogResult> ShowSaveFileDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IFileDialog saveFileDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult>(_serviceLibrary);
                _remoteObject.ShowSaveFileDialogAsync(saveFileDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.IFileDialogObjectCreator0.CreateGeneratedRemoteObject(saveFileDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException _) {
                return null;
            }
        }

        /// <summary>
        /// Unlike the two file dialogs, a NullReferenceException here produces a faulted task.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.SuiteUI.Contract.Dialog.DialogResult> ShowFolderBrowserDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IFolderBrowserDialog folderBrowserDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.SuiteUI.Contract.Dialog.DialogResult>(_serviceLibrary);
                _remoteObject.ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.IFolderBrowserDialogObjectCreator0.CreateGeneratedRemoteObject(folderBrowserDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException<Zallevia.SuiteUI.Contract.Dialog.DialogResult>(ex);
            }
        }

        /// <summary>
        /// The progress dialog is wrapped for the remote side. The bool completion source's task is
        /// returned as a plain Task that carries no value.
        /// </summary>
        public System.Threading.Tasks.Task ShowProgressDialogAsync(Zallevia.SuiteUI.Contract.Dialog.IProgressDialog progressDialog) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ShowProgressDialogAsync(progressDialog == null ? null : Zallevia.SuiteUI.Contract.Dialog.IProgressDialogObjectCreator0.CreateGeneratedRemoteObject(progressDialog, _serviceLibrary), taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view) {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The view reference is passed as it is, with no wrapping through the service
                // library, unlike the dialog interface arguments.
                _remoteObject.ShowOverlayPageAsync(view, taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public System.Threading.Tasks.Task HideOverlayPageAsync() {
            try {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> taskCompletionSource = null;
                taskCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // Only the completion source goes to the remote side. A null _remoteObject after
                // Destroy yields a faulted task.
                _remoteObject.HideOverlayPageAsync(taskCompletionSource);
                return taskCompletionSource.Task;
            } catch (System.NullReferenceException ex) {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        public void Dispose() {
            // This forwards disposal to the remote object but keeps the handle and _remoteObject.
            // It does not suppress finalization, so the finalizer still runs Destroy later. There
            // is no catch here, so calling it after Destroy throws NullReferenceException to the
            // caller.
            _remoteObject.Dispose_56182074();
        }

        public event System.EventHandler DialogOpening {
            add {
                // Dictionary.ContainsKey throws ArgumentNullException for a null key, so
                // subscribing a null handler throws here before anything is registered.
                if (_DialogOpeningIHostDialogService5Dictionary.ContainsKey(value)) {
                    return;
                }
                // The wrapper receives this adapter, which becomes the sender every subscriber
                // sees.
                DialogOpeningIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject = new DialogOpeningIHostDialogService5EventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A handler that is already subscribed is ignored. In that case the host
                // registration below never happens.
                _DialogOpeningIHostDialogService5Dictionary.Add(value, eventGeneratedRemoteObject);
                // The entry is recorded before registering with the remote service. Remove relies
                // on that entry to find the wrapper it must unregister.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDialogOpeningIHostDialogService5Event(eventGeneratedRemoteObject));
            }
            remove {
                // TryGetValue leaves the out value null for a handler that was never added, so
                // such a remove ends with no remote call. A null handler throws
                // ArgumentNullException here.
                _DialogOpeningIHostDialogService5Dictionary.TryGetValue(value, out DialogOpeningIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                // The order is: unregister with the remote service first, then drop the entry,
                // then dispose the wrapper. Disposing clears the wrapper's handler, so an Invoke
                // arriving afterwards does nothing.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDialogOpeningIHostDialogService5Event(eventGeneratedRemoteObject));
                _DialogOpeningIHostDialogService5Dictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }

        public event System.EventHandler DialogClosed {
            add {
                // Same duplicate check as DialogOpening: a repeated handler is neither wrapped nor
                // registered a second time.
                if (_DialogClosedIHostDialogService5Dictionary.ContainsKey(value)) {
                    return;
                }
                DialogClosedIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject = new DialogClosedIHostDialogService5EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _DialogClosedIHostDialogService5Dictionary.Add(value, eventGeneratedRemoteObject);
                // As with DialogOpening, the dictionary entry exists before the remote
                // registration is attempted.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterDialogClosedIHostDialogService5Event(eventGeneratedRemoteObject));
            }
            remove {
                // A handler that was never subscribed gives a null wrapper and returns without
                // contacting the remote service.
                _DialogClosedIHostDialogService5Dictionary.TryGetValue(value, out DialogClosedIHostDialogService5EventGeneratedRemoteObject eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                // Same unregister, remove, dispose order as DialogOpening, so the wrapper's
                // handler is cleared only after the remote side has been told.
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterDialogClosedIHostDialogService5Event(eventGeneratedRemoteObject));
                _DialogClosedIHostDialogService5Dictionary.Remove(value);
                (eventGeneratedRemoteObject as System.IDisposable)?.Dispose();
            }
        }

        public bool IsGeneratedPipeElementValid() {
            // After Destroy, or when built with a null remote object, this returns false, and
            // every dialog call returns a faulted or a null task.
            return (_remoteObject != null);
        }

        public void Destroy() {
            try {
                // Disposing the handle ends this adapter's hold on the remote contract. Any
                // exception is swallowed, including the NullReferenceException when the adapter
                // was built without a remote object and so has no handle.
                _handle.Dispose();
            } catch (System.Exception) {
            }
            // This is cleared after the handle, so IsGeneratedPipeElementValid turns false and
            // later dialog calls take their NullReferenceException path.
            _remoteObject = null;
        }

        ~IHostDialogService5GeneratedAdapter() {
            // This runs Destroy when the adapter is collected, releasing the contract handle even
            // if Destroy was never called directly.
            Destroy();
        }
    }
}
