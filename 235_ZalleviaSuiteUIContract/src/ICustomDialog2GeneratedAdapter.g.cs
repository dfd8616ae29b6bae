using Zallevia.Plugin.Hosting.HelperClasses;
using System;using System.AddIn.Pipeline;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;namespace Zallevia.SuiteUI.Contract.Dialog{/// <summary>The generated adapter for the ICustomDialog2 from the contract assembly.</summary>
	public class ICustomDialog2GeneratedAdapter : ICustomDialog2, IDisposable, IGeneratedTypesBase {

	            /// <summary>Gets or sets the contract handle of the remote pipeline object.</summary>
 private ContractHandle _handle;
	            /// <summary>Gets the service type library of the generated type.</summary>
 private ServiceTypeLibrary _serviceLibrary;
	            /// <summary>Gets or sets the remote pipeline object.</summary>
 private ICustomDialog2GeneratedRemoteObject _remoteObject;
	
	            /// <summary>Gets the event dictionary.</summary>
 private System.Collections.Generic.Dictionary<System.EventHandler, ClosingRequiredICustomDialog2EventGeneratedRemoteObject> _ClosingRequiredICustomDialog2Dictionary = new  System.Collections.Generic.Dictionary<System.EventHandler, ClosingRequiredICustomDialog2EventGeneratedRemoteObject>();
	/// <summary>Initializes a new instance of the <see cref="ICustomDialog2GeneratedAdapter"/> class.</summary>
	/// <param name="remoteObject">The remote object.</param>
	/// <param name="serviceLibrary">The service type library.</param>
 public ICustomDialog2GeneratedAdapter(ICustomDialog2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
	                public void FireClosingRequired()
                {                    _remoteObject.FireClosingRequired_1013648525();                }
	
	                /// <summary>Disposes the remote object.</summary>
                public void Dispose()
                {                    _remoteObject.Dispose_56182074();
                }

	public event System.EventHandler ClosingRequired
			{
				add
				{		if (_ClosingRequiredICustomDialog2Dictionary.ContainsKey(value))			{				return;			}		var eventGeneratedRemoteObject = new ClosingRequiredICustomDialog2EventGeneratedRemoteObject(this, value, _serviceLibrary);		_ClosingRequiredICustomDialog2Dictionary.Add(value, eventGeneratedRemoteObject);			Env.SafeInvoke(() => _remoteObject.RegisterClosingRequiredICustomDialog2Event(eventGeneratedRemoteObject));
}remove
				{			  _ClosingRequiredICustomDialog2Dictionary.TryGetValue(value, out var eventGeneratedRemoteObject);			if (eventGeneratedRemoteObject == null)			{				return;			}			Env.SafeInvoke(() => _remoteObject.UnregisterClosingRequiredICustomDialog2Event(eventGeneratedRemoteObject));						 _ClosingRequiredICustomDialog2Dictionary.Remove(value);			(eventGeneratedRemoteObject as IDisposable)?.Dispose();
}			}

				            /// <summary>Gets the DialogStyle property of the ICustomDialog2.</summary>
			public DialogStyle DialogStyle
			{
				get { return _remoteObject.DialogStyle; }
			}
		            /// <summary>Gets the Icon property of the ICustomDialog2.</summary>
			public DialogIcon Icon
			{
				get { return _remoteObject.Icon; }
			}
		            /// <summary>Gets or sets the Caption property of the ICustomDialog2.</summary>
			public string Caption
			{
				get { return _remoteObject.Caption; }
				set { _remoteObject.Caption = value; }
			}
		            /// <summary>Gets or sets the Content property of the ICustomDialog2.</summary>
			public Zallevia.SuiteUI.Contract.ViewReference Content
			{
				get { return _remoteObject.Content; }
				set { _remoteObject.Content = value; }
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
        ~ICustomDialog2GeneratedAdapter()
        {
            Destroy();
        }}}
