using System;using System.AddIn.Pipeline;using System.Collections.Concurrent;using System.Collections.Generic;using System.Linq;using System.Runtime.Remoting.Lifetime;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>The generated remote object for the IExtendedPasswordDialog from the contract assembly.</summary>
    public class IExtendedPasswordDialogGeneratedRemoteObject :
        ContractBase,
        IGeneratedTypesBase
    {
        #region Fields
        /// <summary>Gets the base object of the generated type.</summary>
        private IExtendedPasswordDialog _baseObject;

        /// <summary>Gets the service type library of the generated type.</summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>Gets the ui dispatcher of the service type library.</summary>
        private readonly IDispatcherService _uiDispatcher;
        #endregion

        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="IExtendedPasswordDialogGeneratedRemoteObject"/> class.</summary>
        /// <param name="baseObject">The base object.</param>
        /// <param name="serviceLibrary">The service type library.</param>
        public IExtendedPasswordDialogGeneratedRemoteObject(IExtendedPasswordDialog baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #endregion

        #region Methods
        /// <summary>Disposes the remote object.</summary>
        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }
    #endregion

    #region Properties

            /// <summary>Gets or sets the Password property of the IExtendedPasswordDialog.</summary>
            public string Password
            {
                get { return _baseObject.Password; }
                set { _baseObject.Password = value; }
            }

            /// <summary>Gets or sets the Username property of the IExtendedPasswordDialog.</summary>
            public string Username
            {
                get { return _baseObject.Username; }
                set { _baseObject.Username = value; }
            }

            /// <summary>Gets the Message property of the IExtendedPasswordDialog.</summary>
            public string Message
            {
                get { return _baseObject.Message; }
            }

            /// <summary>Gets the Caption property of the IExtendedPasswordDialog.</summary>
            public string Caption
            {
                get { return _baseObject.Caption; }
            }

            /// <summary>Gets the Icon property of the IExtendedPasswordDialog.</summary>
            public Nullable<DialogIcon> Icon
            {
                get { return _baseObject.Icon; }
            }

            /// <summary>Gets the IsCloseButtonVisible property of the IExtendedPasswordDialog.</summary>
            public bool IsCloseButtonVisible
            {
                get { return _baseObject.IsCloseButtonVisible; }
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
