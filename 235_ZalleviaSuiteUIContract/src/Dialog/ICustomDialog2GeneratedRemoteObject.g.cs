using System;using System.AddIn.Pipeline;using System.Collections.Concurrent;using System.Collections.Generic;using System.Linq;using System.Runtime.Remoting.Lifetime;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>The generated remote object for the ICustomDialog2 from the contract assembly.</summary>
    public class ICustomDialog2GeneratedRemoteObject :
        ContractBase,
        IGeneratedTypesBase
    {
        #region Fields
        /// <summary>Gets the base object of the generated type.</summary>
        private ICustomDialog2 _baseObject;

        /// <summary>Gets the service type library of the generated type.</summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>Gets the ui dispatcher of the service type library.</summary>
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>Gets the event dictionary.</summary>
        private readonly Dictionary<ClosingRequiredICustomDialog2EventGeneratedRemoteObject, ClosingRequiredICustomDialog2EventGeneratedAdapter> _ClosingRequiredICustomDialog2Dictionary = new Dictionary<ClosingRequiredICustomDialog2EventGeneratedRemoteObject, ClosingRequiredICustomDialog2EventGeneratedAdapter>();
        #endregion

        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="ICustomDialog2GeneratedRemoteObject"/> class.</summary>
        /// <param name="baseObject">The base object.</param>
        /// <param name="serviceLibrary">The service type library.</param>
        public ICustomDialog2GeneratedRemoteObject(ICustomDialog2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #endregion

        #region Methods
        /// <summary>Fires the ClosingRequired event of the ICustomDialog2.</summary>
        public void FireClosingRequired_1013648525()
        {
            _baseObject.FireClosingRequired();
        }

        /// <summary>Disposes the remote object.</summary>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }

        /// <summary>Registers the ClosingRequired event to the ICustomDialog2 event.</summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void RegisterClosingRequiredICustomDialog2Event(ClosingRequiredICustomDialog2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var handler = new ClosingRequiredICustomDialog2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ClosingRequiredICustomDialog2Dictionary.Add(eventGeneratedRemoteObject, handler);
            _baseObject.ClosingRequired += handler.Handler;
        }

        /// <summary>Unregisters the ClosingRequired event from the ICustomDialog2 event.</summary>
        /// <param name="eventGeneratedRemoteObject">The event generated remote object.</param>
        public void UnregisterClosingRequiredICustomDialog2Event(ClosingRequiredICustomDialog2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            _ClosingRequiredICustomDialog2Dictionary.TryGetValue(eventGeneratedRemoteObject, out var handler);
            if (handler == null) return;
            _baseObject.ClosingRequired -= handler.Handler;
            _ClosingRequiredICustomDialog2Dictionary.Remove(eventGeneratedRemoteObject);
        }
    #endregion

    #region Properties

            /// <summary>Gets the DialogStyle property of the ICustomDialog2.</summary>
            public DialogStyle DialogStyle
            {
                get { return _baseObject.DialogStyle; }
            }

            /// <summary>Gets the Icon property of the ICustomDialog2.</summary>
            public DialogIcon Icon
            {
                get { return _baseObject.Icon; }
            }

            /// <summary>Gets or sets the Caption property of the ICustomDialog2.</summary>
            public string Caption
            {
                get { return _baseObject.Caption; }
                set { _baseObject.Caption = value; }
            }

            /// <summary>Gets or sets the Content property of the ICustomDialog2.</summary>
            public ViewReference Content
            {
                get { return _baseObject.Content; }
                set { _baseObject.Content = value; }
            }
    #endregion

    #region IGeneratedTypesBase Members
        /// <summary>Determines whether the remote pipeline object is valid.</summary>
        /// <returns><c>true</c> if the remote pipeline object is valid; otherwise, <c>false</c>.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
    #endregion

        /// <summary>Called when the pipeline is about to be revoked.</summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lease = (ILease)GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch {
                    // if no Unregister Method is exists we want to cancel pending calls.
                }
                var method = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                method?.Invoke(lease, null);
            }
        }
    }
}
