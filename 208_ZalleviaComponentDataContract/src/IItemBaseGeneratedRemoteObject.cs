/*
 * Wraps a local IItemBase so its members can cross a pipeline boundary. Value-typed Index and Id
 * pass through as is, while ParameterSet and PropertyChanged are turned into remote objects by the
 * object creators and returned as object, for IItemBaseGeneratedAdapter to wrap again on the other
 * side. When the last lifetime token is revoked, OnFinalRevoke unregisters this object from its
 * lease and invokes the lease's non-public Cancel method if reflection finds one.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Lifetime;
using System.Reflection;

namespace Zallevia.ComponentData.Contract
{
public class IItemBaseGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
	private IItemBase _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
	public IItemBaseGeneratedRemoteObject(IItemBase baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
		_uiDispatcher = serviceLibrary.DispatcherService;
	}

	public object ParameterSet
	{
		get
		{
	  return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet, _serviceLibrary);
		}
	}

	public int Index
	{
		get
		{
	  return _baseObject.Index;
		}
	}

	public System.Guid Id
	{
		get
		{
	  return _baseObject.Id;
		}
	}

	public object PropertyChanged
	{
		get
		{
	  // Requires the wrapped item to implement IRemoteNotifyPropertyChanged<IItemBase>; otherwise
	  // the cast throws InvalidCastException.
	  return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, System.String>((object)((Zallevia.ComponentData.Contract.IRemoteNotifyPropertyChanged<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).PropertyChanged, _serviceLibrary);
		}
	}

	public bool IsGeneratedPipeElementValid()
	{
		return _baseObject != null;
	}

	protected override void OnFinalRevoke()
	{
	  base.OnFinalRevoke();

	  var lease = GetLifetimeService() as ILease;
	  if (lease == null) return;

	  try { lease.Unregister(this); } catch { }

	  var method = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
	  method?.Invoke(lease, new object[]{});
	}

#pragma warning disable 169
#pragma warning restore 169
}
}
