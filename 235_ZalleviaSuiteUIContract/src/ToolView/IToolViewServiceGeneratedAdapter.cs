using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Services;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the adapter class used by the host application side to work with the original interface.
/// It uses the communication as defined in the contract to call the remote object of the AddIn.
/// The methods of the interface are delegated through the contract, the events are attached and passed through the contract.
/// </summary>
public class IToolViewServiceGeneratedAdapter : IToolViewService, IGeneratedTypesBase
{
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    
    private IToolViewServiceGeneratedRemoteObject _remoteObject;
    
    //Dictionaries for Event Handling
    private Dictionary<EventHandler, ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject> _ContextCollectionChangedIToolViewServiceDictionary = new Dictionary<EventHandler, ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject>();

    
    /// <summary>
    /// A null remote object is accepted, but then every member call throws and Destroy relies on
    /// its catch.
    /// </summary>
    public IToolViewServiceGeneratedAdapter(IToolViewServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
        _remoteObject = remoteObject;
        _serviceLibrary = serviceLibrary;
        _handle = remoteObject == null ? null : new ContractHandle((IContract)remoteObject);
    }

    #region delegating methods
	/// <summary>
	/// The completion source is created on this side and handed over to the remote side, which
	/// completes it. The returned task finishes when the remote InitializeAsync finishes.
	/// </summary>
	public System.Threading.Tasks.Task InitializeAsync()
	{
		try 
		{
			Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
			completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
            _remoteObject.InitializeAsync(completionSource);
            return completionSource.Task;
          } 
          catch(System.NullReferenceException ex) // catching exception thrown by IsNull check if AddIn is already terminated
          { 
              // After Destroy the returned Task is faulted with the error.
              return System.Threading.Tasks.Task.FromException(ex);
          }
	}

    /// <summary>
    /// Calls the suffixed contract method, and the suffix must match the name on the remote object.
    /// </summary>
    public void ContextChanged(System.String navigationUrl)
    {
        _remoteObject.ContextChanged_19113316(navigationUrl);
    }

    public void LostContext()
    {
        _remoteObject.LostContext_1113979202();
    }

    public void Dispose()
    {
        _remoteObject.Dispose_56182074();
    }
    #endregion


    //events:
	#region events implementation

    public event EventHandler ContextCollectionChanged
    {
        add {
			if (_ContextCollectionChangedIToolViewServiceDictionary.ContainsKey(value))
			{
				return;
			}
			 // One remote object per handler, keyed by the delegate. Adding the same delegate
			 // twice is ignored.
			 ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject = new ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject(this,value, _serviceLibrary);
			_ContextCollectionChangedIToolViewServiceDictionary.Add(value, eventGeneratedRemoteObject);
            // Because SafeInvoke is used, the map entry stays even if the remote registration
            // failed.
            Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => {_remoteObject.RegisterContextCollectionChangedIToolViewServiceEvent(eventGeneratedRemoteObject); });
        }
        remove
        {
			 ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject =null;
			_ContextCollectionChangedIToolViewServiceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
			
			if(eventGeneratedRemoteObject == null)
			{
				return;
			}
			// The remote side is unregistered before local cleanup. The remote object is then
			// disposed so its lease is released.
			Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => {_remoteObject.UnregisterContextCollectionChangedIToolViewServiceEvent(eventGeneratedRemoteObject); });
			_ContextCollectionChangedIToolViewServiceDictionary.Remove(value);
            (eventGeneratedRemoteObject as IDisposable)?.Dispose();
        }
    }

	#endregion
    #region properties
        
    public IEnumerable<IContextView> Contexts
    {
        // Each element is wrapped in an adapter. The conversion back creates remote objects for
        // values that are written through the list.
        get { return CollectionAdapters.ToIList<object, Zallevia.SuiteUI.Contract.ToolView.IContextView>(_remoteObject.Contexts, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(generatedRemoteObject), adapter => (object) _serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(adapter)); }
    }

    #endregion
	#region IGeneratedTypesBase implementation

	public bool IsGeneratedPipeElementValid() { return _remoteObject != null; }

	/// <summary>
	/// Disposes the handle so the remote object can be collected. A dead pipeline is tolerated.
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

	~IToolViewServiceGeneratedAdapter() 
	{
		Destroy();
	}

	#endregion
}
}
