/*
 * Exposes a local IItem<TData> to a pipeline as a ContractBase whose public methods carry numeric
 * suffixes, matching the names IItemGeneratedAdapter<TData> calls. Each member casts the wrapped
 * item to the interface that declares it, such as IExportData<TData>, IImportData<TData>,
 * INotificationControl<IItemBase> or IRemoteNotifyPropertyChanged<IItemBase>, and invokes it.
 * Reference-typed members like ParameterSet and the two event sources are converted to remote
 * objects and returned as object. OnFinalRevoke detaches the lease once the last lifetime token is
 * revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Lifetime;
using System.Reflection;

namespace Zallevia.ComponentData.Contract
{
public class IItemGeneratedRemoteObject<TData> : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
{
	private IItem<TData> _baseObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
	public IItemGeneratedRemoteObject(IItem<TData> baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
		_uiDispatcher = serviceLibrary.DispatcherService;
	}

	public TData ExportData_629192087()
	{
		// Each of these casts throws InvalidCastException if the wrapped item does not implement
		// the target interface, and a null wrapped item raises NullReferenceException at the call.
		return ((Zallevia.ComponentData.Contract.IExportData<TData>)_baseObject).ExportData();
	}

	public void ImportData_2031516940(TData data)
	{
		((Zallevia.ComponentData.Contract.IImportData<TData>)_baseObject).ImportData(data);
	}

	public void SuspendEvents_2126954578()
	{
		((Zallevia.ComponentData.Contract.INotificationControl<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).SuspendEvents();
	}

	public void ResumeEvents_1366330371()
	{
		((Zallevia.ComponentData.Contract.INotificationControl<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).ResumeEvents();
	}

	public object ParameterSet
	{
		get
		{
	  return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.IItem<TData>)_baseObject).ParameterSet, _serviceLibrary);
		}
	}

	public int Index
	{
		get
		{
	  return ((Zallevia.ComponentData.Contract.IItem<TData>)_baseObject).Index;
		}
	}

	public System.Guid Id
	{
		get
		{
	  return ((Zallevia.ComponentData.Contract.IItem<TData>)_baseObject).Id;
		}
	}

	public object PropertyChanged
	{
		get
		{
	  return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, System.String>((object)((Zallevia.ComponentData.Contract.IRemoteNotifyPropertyChanged<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).PropertyChanged, _serviceLibrary);
		}
	}

	public bool EventsSuspended
	{
		get
		{
	  return ((Zallevia.ComponentData.Contract.INotificationControl<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).EventsSuspended;
		}
	}

	public object EventControlChanged
	{
		get
		{
	  // EventControlChanged carries a bool payload, so the creator is instantiated with
	  // System.Boolean where PropertyChanged uses System.String.
	  return Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<Zallevia.ComponentData.Contract.IItemBase, System.Boolean>((object)((Zallevia.ComponentData.Contract.INotificationControl<Zallevia.ComponentData.Contract.IItemBase>)_baseObject).EventControlChanged, _serviceLibrary);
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

	  // Cancel is found by name among the lease's non-public instance methods; if the runtime
	  // lease type has none, nothing further happens.
	  var method = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
	  method?.Invoke(lease, new object[]{});
	}

#pragma warning disable 169
#pragma warning restore 169
}
}
