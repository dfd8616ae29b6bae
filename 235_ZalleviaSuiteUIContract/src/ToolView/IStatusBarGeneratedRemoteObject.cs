/*
 * Exposes an IStatusBar instance across the add-in pipeline: Text and StatusBarStyle are read
 * straight from the wrapped status bar, and Dispose_56182074 forwards to its Dispose.
 * PropertyChanged subscriptions arrive as event remote objects. Each one gets an adapter whose
 * Handler is attached through INotifyPropertyChanged and wraps the arguments in
 * SerializeablePropertyChangedEventArgs before passing them back. The dictionary pairs each remote
 * object with its adapter so unregistering detaches the same delegate, and lease cleanup runs
 * after the last handle is revoked.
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
using System.ComponentModel;
using System.Windows;
using System.Resources;
using System.Windows.Threading;
namespace Zallevia.SuiteUI.Contract.ToolView
{
/// <summary>
/// This is the remote object for the IStatusBar interface used by the host to give a view into this class from other AppDomains.
/// It contains the whole logic delegating to the real class.
/// </summary>
public class IStatusBarGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
    private IStatusBar _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly IDispatcherService _uiDispatcher;
    
    //Dictionaries for Event Handling
    private readonly Dictionary<PropertyChangedIStatusBarEventGeneratedRemoteObject, PropertyChangedIStatusBarEventGeneratedAdapter> _PropertyChangedIStatusBarDictionary = new Dictionary<PropertyChangedIStatusBarEventGeneratedRemoteObject, PropertyChangedIStatusBarEventGeneratedAdapter>();

	


    public IStatusBarGeneratedRemoteObject(IStatusBar baseObject, ServiceTypeLibrary serviceLibrary)
    {
        _baseObject = baseObject;
        _serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }

    #region methods for handling events

    public void RegisterPropertyChangedIStatusBarEvent(PropertyChangedIStatusBarEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         // One adapter per remote object; Dictionary.Add throws if that remote object is already
         // registered, before anything is attached.
         PropertyChangedIStatusBarEventGeneratedAdapter adapter = new PropertyChangedIStatusBarEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
        _PropertyChangedIStatusBarDictionary.Add(eventGeneratedRemoteObject, adapter);
        // The cast throws InvalidCastException when the wrapped status bar does not implement
        // INotifyPropertyChanged.
        INotifyPropertyChanged baseObjectEventTemp = (INotifyPropertyChanged)_baseObject;
        baseObjectEventTemp.PropertyChanged += adapter.Handler;
    }

    public void UnregisterPropertyChangedIStatusBarEvent(PropertyChangedIStatusBarEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
         PropertyChangedIStatusBarEventGeneratedAdapter adapter = null;
        // Unknown remote objects are ignored by the null check below; a null key makes TryGetValue
        // throw ArgumentNullException.
        _PropertyChangedIStatusBarDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
		if(adapter == null) 
		{
		    return;
		}
		
        INotifyPropertyChanged baseObjectEventTemp = (INotifyPropertyChanged)_baseObject;
        // Detaches the stored adapter's Handler, the only delegate that matches the one attached
        // in Register, then drops the pairing.
        baseObjectEventTemp.PropertyChanged -= adapter.Handler;
        _PropertyChangedIStatusBarDictionary.Remove(eventGeneratedRemoteObject);
    }

	#endregion

    #region delegating methods
    /// <summary>
    /// Called from the host adapter's Dispose; it disposes the wrapped status bar, not this remote
    /// object.
    /// </summary>
    public void Dispose_56182074()
    {
        _baseObject.Dispose();
    }
    #endregion

    #region properties
        
    public System.String Text
    {
        get { return _baseObject.Text; }
    }

    public StatusBarStyle StatusBarStyle
    {
        get { return _baseObject.StatusBarStyle; }
    }

    #endregion
	#region IGeneratedTypesBase implementation

	/// <summary>
	/// True while a wrapped status bar is set.
	/// </summary>
	public bool IsGeneratedPipeElementValid() { return _baseObject != null; }

	#endregion

	#region Final Destruction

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

			// Same lease release as the other remote objects: unregister while ignoring failures,
			// then invoke a non-public Cancel method on the lease if its runtime type has one.
			MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lease, null);

		}
	}

	#endregion
}
}
