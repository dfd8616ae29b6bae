using Zallevia.Plugin.Hosting.HelperClasses;
using System;using System.AddIn.Pipeline;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;namespace Zallevia.SuiteUI.Contract.Dialog{/// <summary>The generated adapter for the IFileDialog from the contract assembly.</summary>
	public class IFileDialogGeneratedAdapter : IFileDialog, IDisposable, IGeneratedTypesBase {

	            /// <summary>Gets or sets the contract handle of the remote pipeline object.</summary>
 private ContractHandle _handle;
	            /// <summary>Gets the service type library of the generated type.</summary>
 private ServiceTypeLibrary _serviceLibrary;
	            /// <summary>Gets or sets the remote pipeline object.</summary>
 private IFileDialogGeneratedRemoteObject _remoteObject;
	/// <summary>Initializes a new instance of the <see cref="IFileDialogGeneratedAdapter"/> class.</summary>
	/// <param name="remoteObject">The remote object.</param>
	/// <param name="serviceLibrary">The service type library.</param>
 public IFileDialogGeneratedAdapter(IFileDialogGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
	
	
	                /// <summary>Disposes the remote object.</summary>
                public void Dispose()
                {                    _remoteObject.Dispose_56182074();
                }

					            /// <summary>Gets or sets the AddExtension property of the IFileDialog.</summary>
			public bool AddExtension
			{
				get { return _remoteObject.AddExtension; }
				set { _remoteObject.AddExtension = value; }
			}
		            /// <summary>Gets or sets the CheckFileExists property of the IFileDialog.</summary>
			public bool CheckFileExists
			{
				get { return _remoteObject.CheckFileExists; }
				set { _remoteObject.CheckFileExists = value; }
			}
		            /// <summary>Gets or sets the CheckPathExists property of the IFileDialog.</summary>
			public bool CheckPathExists
			{
				get { return _remoteObject.CheckPathExists; }
				set { _remoteObject.CheckPathExists = value; }
			}
		            /// <summary>Gets or sets the DefaultExt property of the IFileDialog.</summary>
			public string DefaultExt
			{
				get { return _remoteObject.DefaultExt; }
				set { _remoteObject.DefaultExt = value; }
			}
		            /// <summary>Gets or sets the FileName property of the IFileDialog.</summary>
			public string FileName
			{
				get { return _remoteObject.FileName; }
				set { _remoteObject.FileName = value; }
			}
		            /// <summary>Gets or sets the FileNames property of the IFileDialog.</summary>
			public string[] FileNames
			{
				get { return _remoteObject.FileNames; }
				set { _remoteObject.FileNames = value; }
			}
		            /// <summary>Gets or sets the Filter property of the IFileDialog.</summary>
			public string Filter
			{
				get { return _remoteObject.Filter; }
				set { _remoteObject.Filter = value; }
			}
		            /// <summary>Gets or sets the InitialDirectory property of the IFileDialog.</summary>
			public string InitialDirectory
			{
				get { return _remoteObject.InitialDirectory; }
				set { _remoteObject.InitialDirectory = value; }
			}
		            /// <summary>Gets or sets the Title property of the IFileDialog.</summary>
			public string Title
			{
				get { return _remoteObject.Title; }
				set { _remoteObject.Title = value; }
			}
		            /// <summary>Gets or sets the Multiselect property of the IFileDialog.</summary>
			public bool Multiselect
			{
				get { return _remoteObject.Multiselect; }
				set { _remoteObject.Multiselect = value; }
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
        ~IFileDialogGeneratedAdapter()
        {
            Destroy();
        }}}
