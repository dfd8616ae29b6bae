using Zallevia.Plugin.Hosting.HelperClasses;
using System;using System.AddIn.Pipeline;using Zallevia.Plugin.Annotations;using Zallevia.Plugin.Contract;using Zallevia.Plugin.Contract.Services;namespace Zallevia.SuiteUI.Contract.Dialog{/// <summary>The event generated adapter for the ClosingRequired event from the ICustomDialog2 in the contract assembly.</summary>
    public class ClosingRequiredICustomDialog2EventGeneratedAdapter {

	            /// <summary>Gets the wrapped object of the generated adapter.</summary>
 private readonly ClosingRequiredICustomDialog2EventGeneratedRemoteObject _wrappedObject;
	            /// <summary>Gets the service type library of the generated adapter.</summary>
 private readonly ServiceTypeLibrary _serviceLibrary;
	            /// <summary>Gets the contract handle of the generated adapter.</summary>
 private ContractHandle _handle;
	/// <summary>Initializes a new instance of the <see cref="ClosingRequiredICustomDialog2EventGeneratedAdapter"/> class.</summary>
	/// <param name="wrappedObject">The wrapped object.</param>
	/// <param name="serviceLibrary">The service type library.</param>
 public ClosingRequiredICustomDialog2EventGeneratedAdapter(ClosingRequiredICustomDialog2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{            _wrappedObject = wrappedObject;
        _serviceLibrary = serviceLibrary;
	                    if (wrappedObject != null)
                    {
                        _handle = new ContractHandle(wrappedObject);
                    }
		}

	/// <summary>Adapter for the event-handler of the generated event.</summary>
	/// <param name="sender">The sender.</param>
	/// <param name="args">The arguments.</param>
				public void Handler(object sender, System.EventArgs args)
			{                _wrappedObject.Invoke(args);
			}}}
