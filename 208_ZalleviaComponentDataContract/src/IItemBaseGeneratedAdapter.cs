/*
 * Presents a pipeline remote object as an IItemBase on the receiving side. Index and Id are read
 * through directly, while ParameterSet and PropertyChanged come back as untyped objects and are
 * wrapped in adapters by the object creators on every read. A ContractHandle taken in the
 * constructor keeps the remote object alive until Destroy, called explicitly or from the
 * finalizer, disposes it and clears the reference; after that IsGeneratedPipeElementValid reports
 * false.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Zallevia.ComponentData.Contract
{
public class IItemBaseGeneratedAdapter : Zallevia.ComponentData.Contract.IItemBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
	private System.AddIn.Pipeline.ContractHandle _handle;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	// Generated remote object
	private IItemBaseGeneratedRemoteObject _remoteObject;
	public IItemBaseGeneratedAdapter(IItemBaseGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_remoteObject = remoteObject;
		_serviceLibrary = serviceLibrary;
		// Remote object might be null.
		_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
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

	public bool IsGeneratedPipeElementValid()
	{
		return _remoteObject != null;
	}

	public void Destroy()
	{
		try
		{
			// With a null remote object the handle is null, and the resulting exception, like any
			// from Dispose, is swallowed so the reference is still cleared.
			_handle.Dispose();
		}
		catch (Exception) { }
		_remoteObject = null;
	}

	~IItemBaseGeneratedAdapter()
	{
		Destroy();
	}
}
}
