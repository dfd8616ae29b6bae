/*
 * Exposes a local IProgressDialog to the other side as a ContractBase object. Method calls and
 * property reads and writes go straight to the wrapped dialog. For each remote event object that
 * the adapter side registers, it creates an event adapter, keeps it in a per-event dictionary and
 * subscribes the adapter's Handler to the dialog's event; unregistering uses the stored adapter to
 * unsubscribe. When the last lifetime token is revoked, OnFinalRevoke stops sponsoring the
 * object's remoting lease and cancels it.
 */
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using System.Reflection;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.Contract.Dialog
{
// ReSharper disable once CheckNamespace
    public class IProgressDialogGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        /// This is null only when the object was constructed with null.
        /// IProgressDialogObjectCreator0 then discards the object through
        /// IsGeneratedPipeElementValid.
        /// </summary>
        private IProgressDialog _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;


        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read here. baseObject
        /// is stored as given.
        /// </summary>
        public IProgressDialogGeneratedRemoteObject(IProgressDialog baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;


            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public void CancelProgress_1101109742()
        {
            _baseObject.CancelProgress();
        }

        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }

        /// <summary>
        /// Holds the adapter created for each registered remote event object. Unsubscribing needs
        /// the Handler of that same adapter instance, because a Handler taken from a fresh adapter
        /// has a different target and would remove nothing.
        /// </summary>
        private readonly Dictionary<CompletedIProgressDialogEventGeneratedRemoteObject, CompletedIProgressDialogEventGeneratedAdapter> _CompletedIProgressDialogDictionary = new Dictionary<CompletedIProgressDialogEventGeneratedRemoteObject, CompletedIProgressDialogEventGeneratedAdapter>();
        public void RegisterCompletedIProgressDialogEvent(CompletedIProgressDialogEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new CompletedIProgressDialogEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same remote event object is
            // registered twice, and it does so before a second subscription is made.
            _CompletedIProgressDialogDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.Completed += adapter.Handler;

        }

        public void UnregisterCompletedIProgressDialogEvent(CompletedIProgressDialogEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            // An unknown remote event object leaves adapter null, and the call returns without
            // changing anything.
            _CompletedIProgressDialogDictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
            if (adapter == null) { return; }
            
            // The handler is unsubscribed from the dialog first, and the entry is removed
            // afterwards.
            _baseObject.Completed -= adapter.Handler;
            _CompletedIProgressDialogDictionary.Remove(eventGeneratedRemoteObject);

        }
        /// <summary>
        /// Same bookkeeping as the Completed dictionary, for PropertyChanged.
        /// </summary>
        private readonly Dictionary<PropertyChangedIProgressDialogEventGeneratedRemoteObject, PropertyChangedIProgressDialogEventGeneratedAdapter> _PropertyChangedIProgressDialogDictionary = new Dictionary<PropertyChangedIProgressDialogEventGeneratedRemoteObject, PropertyChangedIProgressDialogEventGeneratedAdapter>();
        public void RegisterPropertyChangedIProgressDialogEvent(PropertyChangedIProgressDialogEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new PropertyChangedIProgressDialogEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // As with Completed, adding a remote event object that is already registered throws
            // before the dialog gets a second subscription.
            _PropertyChangedIProgressDialogDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;

        }

        public void UnregisterPropertyChangedIProgressDialogEvent(PropertyChangedIProgressDialogEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            _PropertyChangedIProgressDialogDictionary.TryGetValue(eventGeneratedRemoteObject, out var adapter);
            if (adapter == null) { return; }
            
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedIProgressDialogDictionary.Remove(eventGeneratedRemoteObject);

        }


        /// <summary>
        /// The properties are plain pass-throughs with no dispatching. Each runs on whatever thread
        /// the remote call arrives on.
        /// </summary>
        public string Caption
        {
            get
            {
                return _baseObject.Caption;
            }
            set
            {
                _baseObject.Caption = value;
            }
        }
        
        public string Message
        {
            get
            {
                return _baseObject.Message;
            }
            set
            {
                _baseObject.Message = value;
            }
        }
        
        public bool IsProgressVisible
        {
            get
            {
                return _baseObject.IsProgressVisible;
            }
            set
            {
                _baseObject.IsProgressVisible = value;
            }
        }
        
        public double ProgressPercent
        {
            get
            {
                return _baseObject.ProgressPercent;
            }
            set
            {
                _baseObject.ProgressPercent = value;
            }
        }
        
        public bool IsCancelPossible
        {
            get
            {
                return _baseObject.IsCancelPossible;
            }
            set
            {
                _baseObject.IsCancelPossible = value;
            }
        }
        
        public bool HasCompleted
        {
            get
            {
                return _baseObject.HasCompleted;
            }
            set
            {
                _baseObject.HasCompleted = value;
            }
        }
        

        /// <summary>
        /// For an object built by IProgressDialogObjectCreator0 this is true, because the creator
        /// passes only a non-null dialog.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// ContractBase calls this when the last lifetime token has been revoked. The base work
        /// runs first, and then the lease is taken down.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // A null lease skips both the unregister step and the cancel step.
            var lease = (ILease)GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    // Removes this object as a sponsor of its own lease. Any exception is
                    // swallowed so that the cancel step below still runs.
                    lease.Unregister(this);
                }
                catch
                {
                }

                /*
                 * This is done because in .NET 3.5 the ILease interface doesn't define the Cancel method. 
                 * This gets especially important if EndInvoke is blocked some seconds then used to be 30 seconds.
                 * Which violates the time constraints of the generated Code.
                 */
                var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .FirstOrDefault(info => info.Name == "Cancel");
                // The method is looked up by name among the non-public instance methods. If the
                // lease type has none, the null-conditional call does nothing.
                cancelMethodInfo?.Invoke(lease, null);
            }

        }
    }
}
