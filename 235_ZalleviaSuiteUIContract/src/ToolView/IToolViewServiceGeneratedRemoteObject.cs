/*
 * Exposes an IToolViewService instance across the add-in pipeline. ContextChanged_19113316,
 * LostContext_1113979202 and Dispose_56182074 forward straight to the wrapped service.
 * InitializeAsync reports its outcome through a completion source supplied by the host adapter,
 * and Contexts is converted into a list contract of remote objects. ContextCollectionChanged
 * subscriptions are paired with event adapters in a dictionary so the same delegate can be
 * detached later, and lease cleanup runs after the last contract handle is revoked.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Reflection;
using Zallevia.Plugin.Contract.Services;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Resources;
using System.Windows.Threading;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the remote object for the IToolViewService interface used by the host to give a view into this class from other AppDomains.
/// It contains the whole logic delegating to the real class.
/// </summary>
public class IToolViewServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
    private IToolViewService _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    
    //Dictionaries for Event Handling
    private readonly Dictionary<ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject, ContextCollectionChangedIToolViewServiceEventGeneratedAdapter> _ContextCollectionChangedIToolViewServiceDictionary = new Dictionary<ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject, ContextCollectionChangedIToolViewServiceEventGeneratedAdapter>();

	


    public IToolViewServiceGeneratedRemoteObject(IToolViewService baseObject, ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }

    #region methods for handling events

    public void RegisterContextCollectionChangedIToolViewServiceEvent(ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         // One adapter per remote object; Dictionary.Add throws if that remote object is already
         // registered, before any handler is attached.
         ContextCollectionChangedIToolViewServiceEventGeneratedAdapter adapter = new ContextCollectionChangedIToolViewServiceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        _ContextCollectionChangedIToolViewServiceDictionary.Add(eventGeneratedRemoteObject, adapter);
        // From now on, raising ContextCollectionChanged calls the adapter's Handler. It passes the
        // EventArgs to the remote object's Invoke, which calls the host handler with the host
        // adapter as sender.
        _baseObject.ContextCollectionChanged += adapter.Handler;
    }

    public void UnregisterContextCollectionChangedIToolViewServiceEvent(ContextCollectionChangedIToolViewServiceEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         ContextCollectionChangedIToolViewServiceEventGeneratedAdapter adapter = null;
        _ContextCollectionChangedIToolViewServiceDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
		// Returns quietly for a remote object that was never registered or was already removed.
		if(adapter == null) 
		{
		    return;
		}
		
        // Must use the stored adapter, since only its Handler delegate equals the one attached in
        // Register.
        _baseObject.ContextCollectionChanged -= adapter.Handler;
        _ContextCollectionChangedIToolViewServiceDictionary.Remove(eventGeneratedRemoteObject);
    }

	#endregion

    #region delegating methods
	/// <summary>
	/// No value crosses back as a return. The base service's InitializeAsync is handed as a lambda
	/// to ExecuteTask together with the host's completion source, and the host adapter returns that
	/// source's Task to its caller.
	/// </summary>
	public void InitializeAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
	{
	    Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InitializeAsync(), completionSource, _serviceLibrary);
	}

    public void ContextChanged_19113316(System.String navigationUrl)
    {
        _baseObject.ContextChanged(navigationUrl);
    }

    public void LostContext_1113979202()
    {
        _baseObject.LostContext();
    }

    public void Dispose_56182074()
    {
        _baseObject.Dispose();
    }
    #endregion

    #region properties
        
    public System.AddIn.Contract.IListContract<object> Contexts
    {
        // Contexts is copied with ToList on each read, so later changes to the service's
        // collection do not show in a list contract already handed out. Each element becomes an
        // IContextView remote object through the service library.
        get { return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.IContextView, object>(_baseObject.Contexts.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.IContextView>(generatedRemoteObject)); }
    }

    #endregion
	#region IGeneratedTypesBase implementation

	/// <summary>
	/// True while a wrapped service is set.
	/// </summary>
	public bool IsGeneratedPipeElementValid() { return _baseObject != null; }

	#endregion

	#region Final Destruction

	/// <summary>
	/// Runs once the last contract handle is revoked. It releases the remoting lease by
	/// unregistering this object, ignoring failures, and then calls a non-public Cancel method on
	/// the lease when reflection finds one.
	/// </summary>
	protected override void OnFinalRevoke()
	{
		base.OnFinalRevoke();

		ILease lease = (ILease)GetLifetimeService();
		if (lease != null)
		{
			try
			{
				lease.Unregister(this);
			}
			catch { /* don't care */ }

			MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lease, null);

		}
	}

	#endregion
}
}
