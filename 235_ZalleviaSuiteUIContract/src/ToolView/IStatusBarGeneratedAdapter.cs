using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the adapter class used by the host application side to work with the original interface.
/// It uses the communication as defined in the contract to call the remote object of the AddIn.
/// The methods of the interface are delegated through the contract, the events are attached and passed through the contract.
/// </summary>
public class IStatusBarGeneratedAdapter : IStatusBar, IGeneratedTypesBase
{
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    
    private IStatusBarGeneratedRemoteObject _remoteObject;
    
    //Dictionaries for Event Handling
    private Dictionary<PropertyChangedEventHandler, PropertyChangedIStatusBarEventGeneratedRemoteObject> _PropertyChangedIStatusBarDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedIStatusBarEventGeneratedRemoteObject>();

    
    /// <summary>
    /// A null remote object gives a null handle. Destroy then relies on its catch, and every member
    /// call would throw.
    /// </summary>
    public IStatusBarGeneratedAdapter(IStatusBarGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
        _remoteObject = remoteObject;
        _serviceLibrary = serviceLibrary;
        _handle = remoteObject == null ? null : new ContractHandle((IContract)remoteObject);
    }

    #region delegating methods
    public void Dispose()
    {
        _remoteObject.Dispose_56182074();
    }
    #endregion


    //events:
	#region events implementation

    public event PropertyChangedEventHandler PropertyChanged
    {
        add {
			if (_PropertyChangedIStatusBarDictionary.ContainsKey(value))
			{
				return;
			}
			 // A new remote object is made for each handler added and is keyed by that handler.
			 // Adding the same delegate twice is ignored.
			 PropertyChangedIStatusBarEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIStatusBarEventGeneratedRemoteObject(this,value, _serviceLibrary);
			_PropertyChangedIStatusBarDictionary.Add(value, eventGeneratedRemoteObject);
            // Registration goes through SafeInvoke, so the local map entry exists even if the
            // remote call did not succeed.
            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => {_remoteObject.RegisterPropertyChangedIStatusBarEvent(eventGeneratedRemoteObject); });
        }
        remove
        {
			 PropertyChangedIStatusBarEventGeneratedRemoteObject eventGeneratedRemoteObject =null;
			_PropertyChangedIStatusBarDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
			
			// Removing a handler that was never added does nothing.
			if(eventGeneratedRemoteObject == null)
			{
				return;
			}
			// The remote side is unregistered first, then the map entry is removed and the event
			// remote object is disposed, which releases its lease.
			Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => {_remoteObject.UnregisterPropertyChangedIStatusBarEvent(eventGeneratedRemoteObject); });
			_PropertyChangedIStatusBarDictionary.Remove(value);
            (eventGeneratedRemoteObject as IDisposable)?.Dispose();
        }
    }

	#endregion
    #region properties
        
    public System.String Text
    {
        get { return _remoteObject.Text; }
    }

    public StatusBarStyle StatusBarStyle
    {
        get { return _remoteObject.StatusBarStyle; }
    }

    #endregion
	#region IGeneratedTypesBase implementation

	public bool IsGeneratedPipeElementValid() { return _remoteObject != null; }

	/// <summary>
	/// Disposing the handle revokes the lifetime token. Failures are swallowed because the other
	/// side may already be gone. Afterwards IsGeneratedPipeElementValid returns false.
	/// </summary>
	public void Destroy()
	{
		try
		{
			_handle.Dispose();
		}
		catch (Exception)
		{
			//If the pipeline is already dead...
		}
        _remoteObject = null;
	}
	#endregion
	
	#region Destructor

	/// <summary>
	/// The finalizer also releases the handle, so a forgotten adapter does not keep the remote
	/// object alive.
	/// </summary>
	~IStatusBarGeneratedAdapter() 
	{
		Destroy();
	}

	#endregion
}
}
