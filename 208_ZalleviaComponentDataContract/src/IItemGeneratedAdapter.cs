/*
 * Gives the receiving side of a pipeline an IItem<TData> backed by an
 * IItemGeneratedRemoteObject<TData>. Methods forward to the remote object's suffixed counterparts,
 * so ExportData calls ExportData_629192087, and TData values pass unchanged in both directions.
 * ParameterSet, PropertyChanged and EventControlChanged are wrapped in fresh adapters on each
 * read. The ContractHandle holds the remote object alive until Destroy, run explicitly or by the
 * finalizer, releases it; after that every forwarding member throws NullReferenceException.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Zallevia.ComponentData.Contract
{
public class IItemGeneratedAdapter<TData> : Zallevia.ComponentData.Contract.IItem<TData>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
	private System.AddIn.Pipeline.ContractHandle _handle;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	// Generated remote object
	private IItemGeneratedRemoteObject<TData> _remoteObject;
	public IItemGeneratedAdapter(IItemGeneratedRemoteObject<TData> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_remoteObject = remoteObject;
		_serviceLibrary = serviceLibrary;
		// Remote object might be null.
		_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
	}
	public TData ExportData()
	{
		return _remoteObject.ExportData_629192087();
	}

	public void ImportData(TData data)
	{
		_remoteObject.ImportData_2031516940(data);
	}

	public void SuspendEvents()
	{
		_remoteObject.SuspendEvents_2126954578();
	}

	public void ResumeEvents()
	{
		_remoteObject.ResumeEvents_1366330371();
	}

	public Zallevia.ComponentData.Contract.IParameterSet ParameterSet
	{
		get
		{
			return (Zallevia.ComponentData.Contract.IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet, _serviceLibrary);
		}
	}

	public int Index
	{
		get
		{
			return _remoteObject.Index;
		}
	}

	public System.Guid Id
	{
		get
		{
			return _remoteObject.Id;
		}
	}

	public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, string> PropertyChanged
	{
		get
		{
	  return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.String>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemBase, System.String>(_remoteObject.PropertyChanged, _serviceLibrary);
		}
	}

	public bool EventsSuspended
	{
		get
		{
			return _remoteObject.EventsSuspended;
		}
	}

	public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, bool> EventControlChanged
	{
		get
		{
	  // Uses the bool payload form of the event source creator, where PropertyChanged carries a
	  // string.
	  return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>(_remoteObject.EventControlChanged, _serviceLibrary);
		}
	}

	public bool IsGeneratedPipeElementValid()
	{
		return _remoteObject != null;
	}

	public void Destroy()
	{
		try
		{
			// Throws and is ignored when the adapter was built with a null remote object, because
			// _handle stays null then.
			_handle.Dispose();
		}
		catch (Exception) { }
		_remoteObject = null;
	}

	~IItemGeneratedAdapter()
	{
		Destroy();
	}
}
}
