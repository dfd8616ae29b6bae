using System;using System.AddIn.Pipeline;using System.Collections.Concurrent;using System.Collections.Generic;using System.Linq;using System.Runtime.Remoting.Lifetime;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;

namespace Zallevia.SuiteUI.Contract.Dialog
{
    /// <summary>The generated remote object for the IFileDialog from the contract assembly.</summary>
    public class IFileDialogGeneratedRemoteObject :
        ContractBase,
        IGeneratedTypesBase
    {
        #region Fields
        /// <summary>Gets the base object of the generated type.</summary>
        private IFileDialog _baseObject;

        /// <summary>Gets the service type library of the generated type.</summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>Gets the ui dispatcher of the service type library.</summary>
        private readonly IDispatcherService _uiDispatcher;
        #endregion

        #region Constructor
        /// <summary>Initializes a new instance of the <see cref="IFileDialogGeneratedRemoteObject"/> class.</summary>
        /// <param name="baseObject">The base object.</param>
        /// <param name="serviceLibrary">The service type library.</param>
        public IFileDialogGeneratedRemoteObject(IFileDialog baseObject, ServiceTypeLibrary serviceLibrary)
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

            /// <summary>Gets or sets the AddExtension property of the IFileDialog.</summary>
            public bool AddExtension
            {
                get { return _baseObject.AddExtension; }
                set { _baseObject.AddExtension = value; }
            }

            /// <summary>Gets or sets the CheckFileExists property of the IFileDialog.</summary>
            public bool CheckFileExists
            {
                get { return _baseObject.CheckFileExists; }
                set { _baseObject.CheckFileExists = value; }
            }

            /// <summary>Gets or sets the CheckPathExists property of the IFileDialog.</summary>
            public bool CheckPathExists
            {
                get { return _baseObject.CheckPathExists; }
                set { _baseObject.CheckPathExists = value; }
            }

            /// <summary>Gets or sets the DefaultExt property of the IFileDialog.</summary>
            public string DefaultExt
            {
                get { return _baseObject.DefaultExt; }
                set { _baseObject.DefaultExt = value; }
            }

            /// <summary>Gets or sets the FileName property of the IFileDialog.</summary>
            public string FileName
            {
                get { return _baseObject.FileName; }
                set { _baseObject.FileName = value; }
            }

            /// <summary>Gets or sets the FileNames property of the IFileDialog.</summary>
            public string[] FileNames
            {
                get { return _baseObject.FileNames; }
                set { _baseObject.FileNames = value?.ToArray(); }
            }

            /// <summary>Gets or sets the Filter property of the IFileDialog.</summary>
            public string Filter
            {
                get { return _baseObject.Filter; }
                set { _baseObject.Filter = value; }
            }

            /// <summary>Gets or sets the InitialDirectory property of the IFileDialog.</summary>
            public string InitialDirectory
            {
                get { return _baseObject.InitialDirectory; }
                set { _baseObject.InitialDirectory = value; }
            }

            /// <summary>Gets or sets the Title property of the IFileDialog.</summary>
            public string Title
            {
                get { return _baseObject.Title; }
                set { _baseObject.Title = value; }
            }

            /// <summary>Gets or sets the Multiselect property of the IFileDialog.</summary>
            public bool Multiselect
            {
                get { return _baseObject.Multiselect; }
                set { _baseObject.Multiselect = value; }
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
