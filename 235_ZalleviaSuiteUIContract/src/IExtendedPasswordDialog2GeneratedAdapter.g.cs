using Zallevia.Plugin.Hosting.HelperClasses;
using System;using System.AddIn.Pipeline;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;namespace Zallevia.SuiteUI.Contract.Dialog{/// <summary>The generated adapter for the IExtendedPasswordDialog2 from the contract assembly.</summary>
	public class IExtendedPasswordDialog2GeneratedAdapter : IExtendedPasswordDialog2, IDisposable, IGeneratedTypesBase {

	            /// <summary>Gets or sets the contract handle of the remote pipeline object.</summary>
 private ContractHandle _handle;
	            /// <summary>Gets the service type library of the generated type.</summary>
 private ServiceTypeLibrary _serviceLibrary;
	            /// <summary>Gets or sets the remote pipeline object.</summary>
 private IExtendedPasswordDialog2GeneratedRemoteObject _remoteObject;
	/// <summary>Initializes a new instance of the <see cref="IExtendedPasswordDialog2GeneratedAdapter"/> class.</summary>
	/// <param name="remoteObject">The remote object.</param>
	/// <param name="serviceLibrary">The service type library.</param>
 public IExtendedPasswordDialog2GeneratedAdapter(IExtendedPasswordDialog2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
	
	
	                /// <summary>Disposes the remote object.</summary>
                public void Dispose()
                {                    _remoteObject.Dispose_56182074();
                }


					            /// <summary>Gets the ImageData property of the IExtendedPasswordDialog2.</summary>
			public Byte[] ImageData
			{
				get { return _remoteObject.ImageData; }
			}
		            /// <summary>Gets or sets the Password property of the IExtendedPasswordDialog2.</summary>
			public string Password
			{
				get { return _remoteObject.Password; }
				set { _remoteObject.Password = value; }
			}
		            /// <summary>Gets or sets the Username property of the IExtendedPasswordDialog2.</summary>
			public string Username
			{
				get { return _remoteObject.Username; }
				set { _remoteObject.Username = value; }
			}
		            /// <summary>Gets the Message property of the IExtendedPasswordDialog2.</summary>
			public string Message
			{
				get { return _remoteObject.Message; }
			}
		            /// <summary>Gets the Caption property of the IExtendedPasswordDialog2.</summary>
			public string Caption
			{
				get { return _remoteObject.Caption; }
			}
		            /// <summary>Gets the Icon property of the IExtendedPasswordDialog2.</summary>
			public Nullable<DialogIcon> Icon
			{
				get { return _remoteObject.Icon; }
			}
		            /// <summary>Gets the IsCloseButtonVisible property of the IExtendedPasswordDialog2.</summary>
			public bool IsCloseButtonVisible
			{
				get { return _remoteObject.IsCloseButtonVisible; }
			}
				/// <summary>Determines whether the remote pipeline object is valid.</summary>
				/// <returns><c>true</c> if the remote pipeline object is valid; otherwise, <c>false</c>.</returns>
				        public bool IsGeneratedPipeElementValid()
	{
        return _remoteObject != null;
	}

        /// <summary>Destroys and disposes the remote object.</summary>
        public void Destroy()
        {
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{
			}
            _remoteObject = null;
		}

        /// <summary>Destructor of the generated adapter.</summary>
        ~IExtendedPasswordDialog2GeneratedAdapter()
        {
            Destroy();
        }}}
