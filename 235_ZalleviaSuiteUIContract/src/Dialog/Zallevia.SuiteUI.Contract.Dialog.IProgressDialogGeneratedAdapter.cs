/*
 * Presents an IProgressDialogGeneratedRemoteObject as a local IProgressDialog. Every method,
 * property accessor and event accessor does its work inside _generatedRemoteObjectWrapper.Invoke,
 * and that wrapper is built from the service library's exception logger and out-of-process
 * exception handler. Properties are forwarded with one call per get or set and nothing is cached.
 * Event subscriptions are tracked in per-event dictionaries that map each local delegate to the
 * remote event object registered for it, so a later remove can unregister exactly that object.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    public class IProgressDialogGeneratedAdapter : IProgressDialog, IGeneratedTypesBase
    {
        /// <summary>
        /// This is null if the constructor was given null. IsGeneratedPipeElementValid then reports
        /// false, and IProgressDialogObjectCreator0 discards the adapter.
        /// </summary>
        private IProgressDialogGeneratedRemoteObject _generatedRemoteObject;
        private GeneratedRemoteObjectWrapper _generatedRemoteObjectWrapper;
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// serviceLibrary is dereferenced here and must not be null. generatedRemoteObject may be
        /// null: the wrapper is still built, and the null is detected only by
        /// IsGeneratedPipeElementValid.
        /// </summary>
        public IProgressDialogGeneratedAdapter(IProgressDialogGeneratedRemoteObject generatedRemoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _generatedRemoteObject = generatedRemoteObject;
            _serviceLibrary = serviceLibrary;

            _generatedRemoteObjectWrapper = new GeneratedRemoteObjectWrapper(generatedRemoteObject, serviceLibrary.ExceptionLoggerService,
                serviceLibrary.OutOfProcessExceptionHandler);


        }

        

        /// <summary>
        /// This only forwards to the remote CancelProgress_1101109742. No local state changes.
        /// </summary>
        public void CancelProgress()
        {
            _generatedRemoteObjectWrapper.Invoke(() =>
            {
                _generatedRemoteObject.CancelProgress_1101109742();
            });
        }

        /// <summary>
        /// This disposes the dialog behind the remote object through Dispose_56182074. It leaves
        /// the local event dictionaries untouched, so delegates added earlier stay recorded.
        /// </summary>
        public void Dispose()
        {
            _generatedRemoteObjectWrapper.Invoke(() =>
            {
                _generatedRemoteObject.Dispose_56182074();
            });
        }
        public event EventHandler Completed
        {
            add
            {
                _generatedRemoteObjectWrapper.Invoke(() =>
                {
                    // The check and the Add run inside one Invoke call, so the dictionary holds at
                    // most one remote event object per delegate. Delegates compare by target and
                    // method, so two separately created delegates for the same method on the same
                    // instance count as the same key.
                    if (_EventDictionary_CompletedIProgressDialogEvent.ContainsKey(value))
                    {
                        return;
                    }
                    // Unlike the PropertyChanged accessor, this one stores and registers the
                    // remote event object without asking IsGeneratedPipeElementValid.
                    var generatedRemoteEvent = new CompletedIProgressDialogEventGeneratedRemoteObject(value, _serviceLibrary);
                    // Adding the same delegate twice is ignored above, inside the wrapper, and the
                    // second registration never reaches the remote side.
                    _EventDictionary_CompletedIProgressDialogEvent.Add(value, generatedRemoteEvent);
                    _generatedRemoteObject.RegisterCompletedIProgressDialogEvent(generatedRemoteEvent);
                });
            }
            remove
            {
                _generatedRemoteObjectWrapper.Invoke(() =>
                {
                    // TryGetValue leaves eventHandlerContract null for a delegate that was never
                    // added, so removing an unknown handler does nothing.
                    _EventDictionary_CompletedIProgressDialogEvent.TryGetValue(value, out var eventHandlerContract);
                    if (eventHandlerContract == null) { return; }
                
                    // This passes the same remote event object that add registered, because the
                    // remote side finds its event adapter by that object. It is unregistered
                    // remotely first and then dropped from the dictionary.
                    _generatedRemoteObject.UnregisterCompletedIProgressDialogEvent((CompletedIProgressDialogEventGeneratedRemoteObject)eventHandlerContract);
                    _EventDictionary_CompletedIProgressDialogEvent.Remove(value);
                });
            }
        }
        /// <summary>
        /// Keyed by the caller's delegate. Each value is the remote event object created for that
        /// delegate in the add accessor.
        /// </summary>
        private readonly Dictionary<EventHandler, CompletedIProgressDialogEventGeneratedRemoteObject> _EventDictionary_CompletedIProgressDialogEvent = new Dictionary<EventHandler, CompletedIProgressDialogEventGeneratedRemoteObject>();
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _generatedRemoteObjectWrapper.Invoke(() =>
                {
                    if (_EventDictionary_PropertyChangedIProgressDialogEvent.ContainsKey(value))
                    {
                        return;
                    }
                    var generatedRemoteEvent = new PropertyChangedIProgressDialogEventGeneratedRemoteObject(value, _serviceLibrary);
                    // An invalid remote event object is dropped without being stored or
                    // registered. A later remove of the same delegate then finds nothing and
                    // returns.
                    if (!generatedRemoteEvent.IsGeneratedPipeElementValid())
                    {
                        return;
                    }
                    _EventDictionary_PropertyChangedIProgressDialogEvent.Add(value, generatedRemoteEvent);
                    _generatedRemoteObject.RegisterPropertyChangedIProgressDialogEvent(generatedRemoteEvent);
                });
            }
            remove
            {
                _generatedRemoteObjectWrapper.Invoke(() =>
                {
                    _EventDictionary_PropertyChangedIProgressDialogEvent.TryGetValue(value, out var eventHandlerContract);
                    if (eventHandlerContract == null) { return; }
                
                    _generatedRemoteObject.UnregisterPropertyChangedIProgressDialogEvent((PropertyChangedIProgressDialogEventGeneratedRemoteObject)eventHandlerContract);
                    _EventDictionary_PropertyChangedIProgressDialogEvent.Remove(value);
                });
            }
        }
        private readonly Dictionary<PropertyChangedEventHandler, PropertyChangedIProgressDialogEventGeneratedRemoteObject> _EventDictionary_PropertyChangedIProgressDialogEvent = new Dictionary<PropertyChangedEventHandler, PropertyChangedIProgressDialogEventGeneratedRemoteObject>();

        public string Caption
        {
            get
            {
                // Each get and each set is a separate call through the wrapper to the remote
                // object. For example, reading Caption twice makes two remote reads.
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.Caption);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.Caption = value);
            }
        }
        
        
        public string Message
        {
            get
            {
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.Message);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.Message = value);
            }
        }
        
        
        public bool IsProgressVisible
        {
            get
            {
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.IsProgressVisible);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.IsProgressVisible = value);
            }
        }
        
        
        public double ProgressPercent
        {
            get
            {
                // The value passes through unchanged in both directions. No range is checked or
                // clamped here.
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.ProgressPercent);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.ProgressPercent = value);
            }
        }
        
        
        public bool IsCancelPossible
        {
            get
            {
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.IsCancelPossible);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.IsCancelPossible = value);
            }
        }
        
        
        public bool HasCompleted
        {
            get
            {
                return _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.HasCompleted);
            }
            set
            {
                _generatedRemoteObjectWrapper.Invoke(() => _generatedRemoteObject.HasCompleted = value);
            }
        }
        
        

        /// <summary>
        /// This checks only that a remote object was supplied. It does not contact the remote side.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _generatedRemoteObject != null;
        }
    }
}
