/*
 * Exposes an IStandardWorkspace2 instance across the add-in pipeline as a ContractBase. Property
 * reads and writes go straight to the wrapped workspace. Sidebar lists and pages are turned into
 * remote objects through the service library, so only contract types cross the boundary. For each
 * of the two events, every incoming event remote object is paired with a new event adapter whose
 * Handler is attached to the wrapped workspace. The dictionaries keep that pairing so the same
 * adapter can be detached later, and lease cleanup runs after the last contract handle is revoked.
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
/// This is the remote object for the IStandardWorkspace2 interface used by the host to give a view into this class from other AppDomains.
/// It contains the whole logic delegating to the real class.
/// </summary>
public class IStandardWorkspace2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
    private Zallevia.SuiteUI.Contract.ToolView.IStandardWorkspace2 _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    
    //Dictionaries for Event Handling
    private readonly Dictionary< SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject,  SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter>  _SelectedSidebarsChangedIStandardWorkspace2Dictionary = new Dictionary< SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject,  SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter>();
    /// <summary>
    /// Like the dictionary above, this is keyed by the remote object instance passed to Register,
    /// so one remote object maps to exactly one subscribed adapter.
    /// </summary>
    private readonly Dictionary< SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject,  SidebarsChangedIStandardWorkspace2EventGeneratedAdapter>  _SidebarsChangedIStandardWorkspace2Dictionary = new Dictionary< SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject,  SidebarsChangedIStandardWorkspace2EventGeneratedAdapter>();

	


    /// <summary>
    /// The dispatcher is read from serviceLibrary here, so a null serviceLibrary fails at
    /// construction rather than on first use.
    /// </summary>
    public IStandardWorkspace2GeneratedRemoteObject(Zallevia.SuiteUI.Contract.ToolView.IStandardWorkspace2 baseObject, ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }

    #region methods for handling events

    public void RegisterSelectedSidebarsChangedIStandardWorkspace2Event( SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         // The adapter is recorded before it is subscribed so Unregister can later find this exact
         // Handler. Registering the same remote object twice throws from Dictionary.Add before a
         // second subscription is made.
         SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter adapter = new  SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        _SelectedSidebarsChangedIStandardWorkspace2Dictionary.Add(eventGeneratedRemoteObject, adapter);
        _baseObject.SelectedSidebarsChanged += adapter.Handler;
    }

    public void UnregisterSelectedSidebarsChangedIStandardWorkspace2Event( SelectedSidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         SelectedSidebarsChangedIStandardWorkspace2EventGeneratedAdapter adapter = null;
        // A remote object that was never registered or was already removed leaves adapter null,
        // and the call returns without touching the event.
        _SelectedSidebarsChangedIStandardWorkspace2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
		if(adapter == null) 
		{
		    return;
		}
		
        // Only the stored adapter can be removed here, because a delegate matches by its target
        // instance and method; a newly made adapter would not match.
        _baseObject.SelectedSidebarsChanged -= adapter.Handler;
        _SelectedSidebarsChangedIStandardWorkspace2Dictionary.Remove(eventGeneratedRemoteObject);
    }

    public void RegisterSidebarsChangedIStandardWorkspace2Event( SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         SidebarsChangedIStandardWorkspace2EventGeneratedAdapter adapter = new  SidebarsChangedIStandardWorkspace2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        _SidebarsChangedIStandardWorkspace2Dictionary.Add(eventGeneratedRemoteObject, adapter);
        // SidebarsChanged is attached through a cast to IStandardWorkspace, while
        // SelectedSidebarsChanged is attached on the IStandardWorkspace2 reference itself.
        IStandardWorkspace baseObjectEventTemp = (IStandardWorkspace)_baseObject;
        baseObjectEventTemp.SidebarsChanged += adapter.Handler;
    }

    public void UnregisterSidebarsChangedIStandardWorkspace2Event( SidebarsChangedIStandardWorkspace2EventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         SidebarsChangedIStandardWorkspace2EventGeneratedAdapter adapter = null;
        _SidebarsChangedIStandardWorkspace2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
		if(adapter == null) 
		{
		    return;
		}
		
        // Uses the same cast as Register, so the handler is removed from the same event it was
        // added to.
        IStandardWorkspace baseObjectEventTemp = (IStandardWorkspace)_baseObject;
        baseObjectEventTemp.SidebarsChanged -= adapter.Handler;
        _SidebarsChangedIStandardWorkspace2Dictionary.Remove(eventGeneratedRemoteObject);
    }

	#endregion

    #region delegating methods
    /// <summary>
    /// Guid values pass through unchanged in both directions.
    /// </summary>
    public System.Guid SelectedLeftSidebar { get { return _baseObject.SelectedLeftSidebar; } set { _baseObject.SelectedLeftSidebar = value; }}

    public System.Guid SelectedRightSidebar { get { return _baseObject.SelectedRightSidebar; } set { _baseObject.SelectedRightSidebar = value; }}

    /// <summary>
    /// ToList takes a snapshot of the sidebars at the moment of the read. Each element becomes an
    /// ISidebar remote object through the service library, and the second converter turns items
    /// coming back through the list contract into adapters.
    /// </summary>
    public System.AddIn.Contract.IListContract<object> LeftSidebars { get { return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.ISidebar, object>(_baseObject.LeftSidebars.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject)); }}

    public System.AddIn.Contract.IListContract<object> RightSidebars { get { return CollectionAdapters.ToIListContract<Zallevia.SuiteUI.Contract.ToolView.ISidebar, object>(_baseObject.RightSidebars.ToList(), realValue => (object)_serviceLibrary.CreateRemoteObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.SuiteUI.Contract.ToolView.ISidebar>(generatedRemoteObject)); }}

    /// <summary>
    /// StartPage and PageNavigation are not stored; on each read they are wrapped by their creator
    /// helpers using the service library.
    /// </summary>
    public object StartPage { get { return IPageObjectCreator0.CreateGeneratedRemoteObject(_baseObject.StartPage, _serviceLibrary); }}

    public object PageNavigation { get { return IPageNavigationObjectCreator0.CreateGeneratedRemoteObject(_baseObject.PageNavigation, _serviceLibrary); }}

    #endregion

	#region IGeneratedTypesBase implementation

	/// <summary>
	/// True while a wrapped workspace is set.
	/// </summary>
	public bool IsGeneratedPipeElementValid() { return _baseObject != null; }

	#endregion

	#region Final Destruction

	/// <summary>
	/// Called after the last contract handle is revoked. The base call runs first, then the
	/// object's remoting lease is released.
	/// </summary>
	protected override void OnFinalRevoke()
	{
		base.OnFinalRevoke();

		ILease lease = (ILease)GetLifetimeService();
		if (lease != null)
		{
			try
			{
				// A failure to unregister is swallowed so the Cancel step below still runs.
				lease.Unregister(this);
			}
			catch { /* don't care */ }

			// Cancel is looked up by name among the non-public instance methods of the lease's
			// runtime type and is invoked with no arguments only when found. If the type has no
			// such method, the lease is left as it is.
			MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lease, null);

		}
	}

	#endregion
}
}
