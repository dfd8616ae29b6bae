using System;
using System.AddIn.Pipeline;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

using System.Collections.Generic;
using System.Linq;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class IHostDialogService3GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IHostDialogService3 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        private readonly Dictionary<DialogOpeningIHostDialogService3EventGeneratedRemoteObject, DialogOpeningIHostDialogService3EventGeneratedAdapter> _DialogOpeningIHostDialogService3Dictionary =
            new Dictionary<DialogOpeningIHostDialogService3EventGeneratedRemoteObject, DialogOpeningIHostDialogService3EventGeneratedAdapter>();

        private readonly Dictionary<DialogClosedIHostDialogService3EventGeneratedRemoteObject, DialogClosedIHostDialogService3EventGeneratedAdapter> _DialogClosedIHostDialogService3Dictionary =
            new Dictionary<DialogClosedIHostDialogService3EventGeneratedRemoteObject, DialogClosedIHostDialogService3EventGeneratedAdapter>();


        public IHostDialogService3GeneratedRemoteObject(IHostDialogService3 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void ShowCustomDialogAsync(object customDialog, Guid dialogId, IHostDialogService3dialogResultActionGeneratedRemoteObject0 dialogResultAction, RemoteCompletionSource<string> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<string>(() => _baseObject.ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)(ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)), dialogId, (new IHostDialogService3dialogResultActionGeneratedAdapter0(dialogResultAction, _serviceLibrary).Invoke)), completionSource, _serviceLibrary);
        }

        public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<int>(() => _baseObject.ShowMessageDialogAsync(text, caption, icon, dialogId, buttons), completionSource, _serviceLibrary);
        }

        public void ShowCustomDialogAsync(object customDialog, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialog)(ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary))), completionSource, _serviceLibrary);
        }

        public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<int>(() => ((IHostDialogService)_baseObject).ShowMessageDialogAsync(text, caption, icon, buttons), completionSource, _serviceLibrary);
        }

        public void ShowOpenFileDialogAsync(object openFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<DialogResult>(() => ((IHostDialogService)_baseObject).ShowOpenFileDialogAsync(openFileDialog == null ? null : (IFileDialog)(IFileDialogObjectCreator0.CreateGeneratedAdapter(openFileDialog, _serviceLibrary))), completionSource, _serviceLibrary);
        }

        public void ShowSaveFileDialogAsync(object saveFileDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<DialogResult>(() => ((IHostDialogService)_baseObject).ShowSaveFileDialogAsync(saveFileDialog == null ? null : (IFileDialog)(IFileDialogObjectCreator0.CreateGeneratedAdapter(saveFileDialog, _serviceLibrary))), completionSource, _serviceLibrary);
        }

        public void ShowFolderBrowserDialogAsync(object folderBrowserDialog, RemoteCompletionSource<DialogResult> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<DialogResult>(() => ((IHostDialogService)_baseObject).ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : (IFolderBrowserDialog)(IFolderBrowserDialogObjectCreator0.CreateGeneratedAdapter(folderBrowserDialog, _serviceLibrary))), completionSource, _serviceLibrary);
        }

        public void ShowProgressDialogAsync(object progressDialog, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowProgressDialogAsync(progressDialog == null ? null : (IProgressDialog)(IProgressDialogObjectCreator0.CreateGeneratedAdapter(progressDialog, _serviceLibrary))), completionSource, _serviceLibrary);
        }

        public void ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view, RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).ShowOverlayPageAsync(view), completionSource, _serviceLibrary);
        }

        public void HideOverlayPageAsync(RemoteCompletionSource<bool> completionSource)
        {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IHostDialogService)_baseObject).HideOverlayPageAsync(), completionSource, _serviceLibrary);
        }

        public void Dispose_56182074()
        {
            ((IDisposable)_baseObject).Dispose();
        }

        #region Implementation of Events
        public void RegisterDialogOpeningIHostDialogService3Event(DialogOpeningIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var wrappingAdapter = new DialogOpeningIHostDialogService3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DialogOpeningIHostDialogService3Dictionary.Add(eventGeneratedRemoteObject, wrappingAdapter);
            ((IHostDialogService2)_baseObject).DialogOpening += wrappingAdapter.Handler;
        }

        public void UnregisterDialogOpeningIHostDialogService3Event(DialogOpeningIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DialogOpeningIHostDialogService3EventGeneratedAdapter wrappingAdapter;
            _DialogOpeningIHostDialogService3Dictionary.TryGetValue(eventGeneratedRemoteObject, out wrappingAdapter);
            if (wrappingAdapter == null) return;

            ((IHostDialogService2)_baseObject).DialogOpening -= wrappingAdapter.Handler;
            _DialogOpeningIHostDialogService3Dictionary.Remove(eventGeneratedRemoteObject);
        }

        public void RegisterDialogClosedIHostDialogService3Event(DialogClosedIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var wrappingAdapter = new DialogClosedIHostDialogService3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _DialogClosedIHostDialogService3Dictionary.Add(eventGeneratedRemoteObject, wrappingAdapter);
            ((IHostDialogService2)_baseObject).DialogClosed += wrappingAdapter.Handler;
        }

        public void UnregisterDialogClosedIHostDialogService3Event(DialogClosedIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            DialogClosedIHostDialogService3EventGeneratedAdapter wrappingAdapter;
            _DialogClosedIHostDialogService3Dictionary.TryGetValue(eventGeneratedRemoteObject, out wrappingAdapter);
            if (wrappingAdapter == null) return;

            ((IHostDialogService2)_baseObject).DialogClosed -= wrappingAdapter.Handler;
            _DialogClosedIHostDialogService3Dictionary.Remove(eventGeneratedRemoteObject);
        }
        #endregion

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetimeService == null) return;

            try
            {
                lifetimeService.Unregister(this);
            }
            catch
            {
                // ignored
            }

            var method = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lifetimeService, null);
        }
    }

    public class DialogOpeningIHostDialogService4EventGeneratedAdapter
    {
        private readonly DialogOpeningIHostDialogService4EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public DialogOpeningIHostDialogService4EventGeneratedAdapter(DialogOpeningIHostDialogService4EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null) { _handle = new ContractHandle(wrappedObject); }
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke((System.EventArgs)args);
        }
    }

    public class DialogClosedIHostDialogService4EventGeneratedAdapter
    {
        private readonly DialogClosedIHostDialogService4EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public DialogClosedIHostDialogService4EventGeneratedAdapter(DialogClosedIHostDialogService4EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null) { _handle = new ContractHandle(wrappedObject); }
        }

        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke((System.EventArgs)args);
        }
    }

    public class IHostDialogService4GeneratedAdapter : IHostDialogService4, IHostDialogService3, IHostDialogService2, IHostDialogService, System.IDisposable, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IHostDialogService4GeneratedRemoteObject _remoteObject;

        private readonly Dictionary<EventHandler, DialogOpeningIHostDialogService4EventGeneratedRemoteObject> _DialogOpeningIHostDialogService4Dictionary =
            new Dictionary<EventHandler, DialogOpeningIHostDialogService4EventGeneratedRemoteObject>();

        private readonly Dictionary<EventHandler, DialogClosedIHostDialogService4EventGeneratedRemoteObject> _DialogClosedIHostDialogService4Dictionary =
            new Dictionary<EventHandler, DialogClosedIHostDialogService4EventGeneratedRemoteObject>();

        public IHostDialogService4GeneratedAdapter(IHostDialogService4GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons)
        {
            try
            {
                RemoteCompletionSource<int> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, nonRememberableButtons, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public Task<String> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<String> dialogResultAction, IEnumerable<String> nonRememberableResults)
        {
            try
            {
                RemoteCompletionSource<String> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<String>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary)), dialogId, new IHostDialogService4dialogResultActionGeneratedRemoteObject1(dialogResultAction, _serviceLibrary), nonRememberableResults == null ? null : CollectionAdapters.ToIListContract(nonRememberableResults.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<String>(generatedRemoteObject)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<String>(ex);
            }
        }

        public Task<System.Nullable<Int32>> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, bool isReturningSavedResult)
        {
            try
            {
                RemoteCompletionSource<System.Nullable<Int32>> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<System.Nullable<Int32>>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, isReturningSavedResult, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<System.Nullable<Int32>>(ex);
            }
        }

        public Task<String> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<String> dialogResultAction, bool isReturningSavedResult)
        {
            try
            {
                RemoteCompletionSource<String> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<String>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary)), dialogId, new IHostDialogService4dialogResultActionGeneratedRemoteObject3(dialogResultAction, _serviceLibrary), isReturningSavedResult, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<String>(ex);
            }
        }

        public Task<String> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<String> dialogResultAction)
        {
            try
            {
                RemoteCompletionSource<String> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<String>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary)), dialogId, new IHostDialogService3dialogResultActionGeneratedRemoteObject0(dialogResultAction, _serviceLibrary), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<String>(ex);
            }
        }

        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons)
        {
            try
            {
                RemoteCompletionSource<int> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(text, caption, icon, dialogId, buttons, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<int>(ex);
            }
        }

        #region Implementation of 'Zallevia.SuiteUI.Contract.IHostDialogService'
        public Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            try
            {
                RemoteCompletionSource<bool> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ShowCustomDialogAsync(customDialog == null ? null : (ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public Task<Int32> ShowMessageDialogAsync(String text, String caption, DialogIcon icon, DialogButton[] buttons)
        {
            try
            {
                RemoteCompletionSource<int> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
                _remoteObject.ShowMessageDialogAsync(text, caption, icon, buttons, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
        {
            try
            {
                RemoteCompletionSource<DialogResult> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
                _remoteObject.ShowOpenFileDialogAsync(openFileDialog == null ? null : (IFileDialogObjectCreator0.CreateGeneratedRemoteObject(openFileDialog, _serviceLibrary)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
        {
            try
            {
                RemoteCompletionSource<DialogResult> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
                _remoteObject.ShowSaveFileDialogAsync(saveFileDialog == null ? null : (IFileDialogObjectCreator0.CreateGeneratedRemoteObject(saveFileDialog, _serviceLibrary)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException)
            {
                return null;
            }
        }

        public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
        {
            try
            {
                RemoteCompletionSource<DialogResult> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
                _remoteObject.ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : (IFolderBrowserDialogObjectCreator0.CreateGeneratedRemoteObject(folderBrowserDialog, _serviceLibrary)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<DialogResult>(ex);
            }
        }

        public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            try
            {
                RemoteCompletionSource<bool> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ShowProgressDialogAsync(progressDialog == null ? null : (IProgressDialogObjectCreator0.CreateGeneratedRemoteObject(progressDialog, _serviceLibrary)), hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        public Task ShowOverlayPageAsync(ViewReference view)
        {
            try
            {
                RemoteCompletionSource<bool> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ShowOverlayPageAsync(view, hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        public Task HideOverlayPageAsync()
        {
            try
            {
                RemoteCompletionSource<bool> hostReturnTypeTempCompletionSource1 = null;
                hostReturnTypeTempCompletionSource1 = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.HideOverlayPageAsync(hostReturnTypeTempCompletionSource1);
                return hostReturnTypeTempCompletionSource1.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }
        #endregion

        #region Implementation of 'System.IDisposable'
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }
        #endregion

        #region Implementation of 'Zallevia.SuiteUI.Contract.IHostDialogService2' events
        public event System.EventHandler DialogOpening
        {
            add
            {
                if (_DialogOpeningIHostDialogService4Dictionary.ContainsKey(value))
                {
                    return;
                }
                var adapter = new DialogOpeningIHostDialogService4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _DialogOpeningIHostDialogService4Dictionary.Add(value, adapter);

                Env.SafeInvoke(() => _remoteObject.RegisterDialogOpeningIHostDialogService4Event(adapter));
            }
            remove
            {
                DialogOpeningIHostDialogService4EventGeneratedRemoteObject adapter;
                _DialogOpeningIHostDialogService4Dictionary.TryGetValue(value, out adapter);
                if (adapter == null) return;

                Env.SafeInvoke(() => _remoteObject.UnregisterDialogOpeningIHostDialogService4Event(adapter));
                _DialogOpeningIHostDialogService4Dictionary.Remove(value);
                (adapter as IDisposable)?.Dispose();
            }
        }

        public event System.EventHandler DialogClosed
        {
            add
            {
                if (_DialogClosedIHostDialogService4Dictionary.ContainsKey(value))
                {
                    return;
                }
                var adapter = new DialogClosedIHostDialogService4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _DialogClosedIHostDialogService4Dictionary.Add(value, adapter);

                Env.SafeInvoke(() => _remoteObject.RegisterDialogClosedIHostDialogService4Event(adapter));
            }
            remove
            {
                DialogClosedIHostDialogService4EventGeneratedRemoteObject adapter;
                _DialogClosedIHostDialogService4Dictionary.TryGetValue(value, out adapter);
                if (adapter == null) return;

                Env.SafeInvoke(() => _remoteObject.UnregisterDialogClosedIHostDialogService4Event(adapter));
                _DialogClosedIHostDialogService4Dictionary.Remove(value);
                (adapter as IDisposable)?.Dispose();
            }
        }
        #endregion

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignore
            }

            _remoteObject = null;
        }

        ~IHostDialogService4GeneratedAdapter()
        {
            Destroy();
        }
    }

    #region FunctionObjects
    public class IHostDialogService4dialogResultActionGeneratedRemoteObject1 : ContractBase
    {
        private readonly Func<String> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IHostDialogService4dialogResultActionGeneratedRemoteObject1(Func<String> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            String result;
            result = _wrappedObject?.Invoke();
            if (result == null) result = null;
            return result;
        }
    }

    public class IHostDialogService4dialogResultActionGeneratedAdapter1
    {
        private ContractHandle _handle;
        private readonly IHostDialogService4dialogResultActionGeneratedRemoteObject1 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IHostDialogService4dialogResultActionGeneratedAdapter1(IHostDialogService4dialogResultActionGeneratedRemoteObject1 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null) { _handle = new ContractHandle(wrappedObject); }
        }

        public String Invoke()
        {
            String result;
            result = _wrappedObject?.Invoke();
            if (result == null) result = null;
            return result;
        }
    }

    public class IHostDialogService4dialogResultActionGeneratedRemoteObject3 : ContractBase
    {
        private readonly Func<String> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IHostDialogService4dialogResultActionGeneratedRemoteObject3(Func<String> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public System.String Invoke()
        {
            String result;
            result = _wrappedObject?.Invoke();
            if (result == null) result = null;
            return result;
        }
    }

    public class IHostDialogService4dialogResultActionGeneratedAdapter3
    {
        private ContractHandle _handle;
        private readonly IHostDialogService4dialogResultActionGeneratedRemoteObject3 _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IHostDialogService4dialogResultActionGeneratedAdapter3(IHostDialogService4dialogResultActionGeneratedRemoteObject3 wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null) { _handle = new ContractHandle(wrappedObject); }
        }

        public String Invoke()
        {
            String result;
            result = _wrappedObject?.Invoke();
            if (result == null) result = null;
            return result;
        }
    }
    #endregion
}
