using Zallevia.Plugin.Hosting.HelperClasses;
using System;using System.AddIn.Pipeline;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;namespace Zallevia.SuiteUI.Contract.Dialog{/// <summary>The generated adapter for the IFolderBrowserDialog from the contract assembly.</summary>
	public class IFolderBrowserDialogGeneratedAdapter : IFolderBrowserDialog, IDisposable, IGeneratedTypesBase {

	            /// <summary>Gets or sets the contract handle of the remote pipeline object.</summary>
 private ContractHandle _handle;
	            /// <summary>Gets the service type library of the generated type.</summary>
 private ServiceTypeLibrary _serviceLibrary;
	            /// <summary>Gets or sets the remote pipeline object.</summary>
 private IFolderBrowserDialogGeneratedRemoteObject _remoteObject;
	/// <summary>Initializes a new instance of the <see cref="IFolderBrowserDialogGeneratedAdapter"/> class.</summary>
	/// <param name="remoteObject">The remote object.</param>
	/// <param name="serviceLibrary">The service type library.</param>
 public IFolderBrowserDialogGeneratedAdapter(IFolderBrowserDialogGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

	
	                /// <summary>Disposes the remote object.</summary>
                public void Dispose()
                {                    _remoteObject.Dispose_56182074();
                }

					            /// <summary>Gets or sets the SelectedPath property of the IFolderBrowserDialog.</summary>
			public string SelectedPath
			{
				get { return _remoteObject.SelectedPath; }
				set { _remoteObject.SelectedPath = value; }
			}
		            /// <summary>Gets or sets the InitialDirectory property of the IFolderBrowserDialog.</summary>
			public string InitialDirectory
			{
				get { return _remoteObject.InitialDirectory; }
				set { _remoteObject.InitialDirectory = value; }
			}
		            /// <summary>Gets or sets the Title property of the IFolderBrowserDialog.</summary>
			public string Title
			{
				get { return _remoteObject.Title; }
				set { _remoteObject.Title = value; }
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
        ~IFolderBrowserDialogGeneratedAdapter()
        {
            Destroy();
        }}}
