/*
 * Presents a remote item list as an IItemList<TContract, TData> on the receiving side of a
 * pipeline. Every call forwards to the matching suffixed method of IItemListGeneratedRemoteObject,
 * converting arguments outward and results back. Single TData values pass through
 * _serviceLibrary.CreateRemoteObject, init actions are wrapped in numbered
 * IItemListinitActionGeneratedRemoteObject types, and returned items become TContract through
 * CreateAdapterObject, or through the global view cache when TContract is exactly
 * FrameworkElement. Returned collections are wrapped by CollectionAdapters.ToIList, while counts,
 * booleans, ids and exported data cross unchanged. The ContractHandle keeps the remote list alive
 * until Destroy.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract
{
public class IItemListGeneratedAdapter<TContract, TData> : Zallevia.ComponentData.Contract.IItemList<TContract, TData>, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase where TContract : Zallevia.ComponentData.Contract.IItemBase
{
	/// <summary>
	/// Holds a lifetime token on the remote list; null when the constructor receives a null remote
	/// object.
	/// </summary>
	private System.AddIn.Pipeline.ContractHandle _handle;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	// Generated remote object
	private IItemListGeneratedRemoteObject<TContract, TData> _remoteObject;
	/// <summary>
	/// serviceLibrary is stored for every later conversion but not dereferenced here, so a null
	/// only fails on first use.
	/// </summary>
	public IItemListGeneratedAdapter(IItemListGeneratedRemoteObject<TContract, TData> remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_remoteObject = remoteObject;
		_serviceLibrary = serviceLibrary;
		// Remote object might be null.
		_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null;
	}
	/// <summary>
	/// The Add overloads differ only in how the new entry is described; each returns the remote
	/// result converted to TContract.
	/// </summary>
	public TContract Add(System.Guid id, System.Action<TContract> initAction)
	{
		// Exact type comparison: only a TContract equal to FrameworkElement takes this branch, and
		// a subclass goes through CreateAdapterObject. The remote result is then cast to
		// INativeHandleContract, so a result of any other type throws InvalidCastException.
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			// Conversion goes through the static GlobalViewCache shared by every adapter, with
			// FrameworkElementAdapters.ContractToViewAdapter passed in as the converter from
			// INativeHandleContract to FrameworkElement.
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Add_79930242(id, new IItemListinitActionGeneratedRemoteObject0<TContract>(initAction, _serviceLibrary)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			// The init action is wrapped in IItemListinitActionGeneratedRemoteObject0 so the
			// remote side can call it; that wrapper turns the item it receives back into TContract
			// before running initAction. A null initAction is allowed, and the wrapper then does
			// nothing.
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Add_79930242(id, new IItemListinitActionGeneratedRemoteObject0<TContract>(initAction, _serviceLibrary)));
		}
	}

	public TContract Add(System.Action<TContract> initAction)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Add_1632947040(new IItemListinitActionGeneratedRemoteObject1<TContract>(initAction, _serviceLibrary)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			// Each overload taking an action has its own numbered wrapper type: 0 and 1 for Add, 4
			// and 5 for Insert.
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Add_1632947040(new IItemListinitActionGeneratedRemoteObject1<TContract>(initAction, _serviceLibrary)));
		}
	}

	public TContract Add(TData data)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Add_1956016746((object)_serviceLibrary.CreateRemoteObject<TData>(data)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			// The single TData value is converted with CreateRemoteObject<TData> before it is
			// passed to the remote list.
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Add_1956016746((object)_serviceLibrary.CreateRemoteObject<TData>(data)));
		}
	}

	public System.Collections.Generic.IEnumerable<TContract> AddRange(TData[] data)
	{
		// The TData array is handed to AddRange_1286609734 as is, without per-element
		// CreateRemoteObject conversion. The result is wrapped by ToIList, a view over the
		// returned contract rather than a copy, which converts an element to TContract via
		// CreateAdapterObject when it is read and back via CreateRemoteObject when a TContract is
		// written.
		return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.AddRange_1286609734(data), new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
	}

	/// <summary>
	/// The Insert overloads mirror the Add overloads with a leading index, which is forwarded
	/// without any check here.
	/// </summary>
	public TContract Insert(int index, System.Guid id, System.Action<TContract> initAction)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Insert_653367922(index, id, new IItemListinitActionGeneratedRemoteObject4<TContract>(initAction, _serviceLibrary)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Insert_653367922(index, id, new IItemListinitActionGeneratedRemoteObject4<TContract>(initAction, _serviceLibrary)));
		}
	}

	public TContract Insert(int index, System.Action<TContract> initAction)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Insert_8637072(index, new IItemListinitActionGeneratedRemoteObject5<TContract>(initAction, _serviceLibrary)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Insert_8637072(index, new IItemListinitActionGeneratedRemoteObject5<TContract>(initAction, _serviceLibrary)));
		}
	}

	public TContract Insert(int index, TData data)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Insert_1933194038(index, (object)_serviceLibrary.CreateRemoteObject<TData>(data)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Insert_1933194038(index, (object)_serviceLibrary.CreateRemoteObject<TData>(data)));
		}
	}

	/// <summary>
	/// Same conversion scheme as AddRange: the array crosses unconverted and the result is a
	/// ToIList view.
	/// </summary>
	public System.Collections.Generic.IEnumerable<TContract> InsertRange(int index, TData[] data)
	{
		return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.InsertRange_1603493032(index, data), new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
	}

	/// <summary>
	/// Removal, move, clear and containment calls pass ids, indexes and the boolean result straight
	/// through; no adapter state changes.
	/// </summary>
	public bool Remove(System.Guid id)
	{
		return _remoteObject.Remove_525503137(id);
	}

	public bool Remove(int index)
	{
		return _remoteObject.Remove_1335622553(index);
	}

	public bool RemoveRange(int index, int count)
	{
		return _remoteObject.RemoveRange_1745100160(index, count);
	}

	public bool RemoveMany(System.Guid[] ids)
	{
		return _remoteObject.RemoveMany_963805072(ids);
	}

	/// <summary>
	/// Replace converts the new value like Add(TData) and returns the remote result as TContract.
	/// </summary>
	public TContract Replace(int index, TData data)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.Replace_1366109317(index, (object)_serviceLibrary.CreateRemoteObject<TData>(data)), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.Replace_1366109317(index, (object)_serviceLibrary.CreateRemoteObject<TData>(data)));
		}
	}

	public System.Collections.Generic.IEnumerable<TContract> ReplaceRange(int index, TData[] data)
	{
		return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.ReplaceRange_1351898693(index, data), new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
	}

	/// <summary>
	/// The ValueTuple array is forwarded as is, so each TData inside it crosses without
	/// CreateRemoteObject conversion.
	/// </summary>
	public System.Collections.Generic.IEnumerable<TContract> ReplaceMany(System.ValueTuple<System.Guid, TData>[] items)
	{
		return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.ReplaceMany_1874250885(items), new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
	}

	public bool Move(int oldIndex, int newIndex)
	{
		return _remoteObject.Move_14306204(oldIndex, newIndex);
	}

	public void Clear()
	{
		_remoteObject.Clear_154393090();
	}

	public TContract GetItem(int index)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetItem_1731058122(index), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.GetItem_1731058122(index));
		}
	}

	/// <summary>
	/// Differs from GetItem only in the remote method called; whatever comes back, including a
	/// null, is fed into CreateAdapterObject or, for FrameworkElement, into the view cache the same
	/// way.
	/// </summary>
	public TContract GetItemOrDefault(int index)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetItemOrDefault_1726630158(index), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.GetItemOrDefault_1726630158(index));
		}
	}

	/// <summary>
	/// Lookup by Guid uses separate remote methods from lookup by index but the same conversion
	/// branches.
	/// </summary>
	public TContract GetItem(System.Guid id)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetItem_219958602(id), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.GetItem_219958602(id));
		}
	}

	public TContract GetItemOrDefault(System.Guid id)
	{
		if (typeof(TContract) == typeof(System.Windows.FrameworkElement))
		{
			return (TContract)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetItemOrDefault_2133156450(id), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
		}
		else
		{
			return _serviceLibrary.CreateAdapterObject<TContract>(_remoteObject.GetItemOrDefault_2133156450(id));
		}
	}

	public System.Collections.Generic.IEnumerable<TContract> GetItems(System.Guid[] ids)
	{
		return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.GetItems_353342774(ids), new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
	}

	public bool ContainsItem(System.Guid id)
	{
		return _remoteObject.ContainsItem_205071909(id);
	}

	/// <summary>
	/// ExportData returns the remote list's List&lt;TData&gt; and ImportData forwards the sequence,
	/// both without per-item conversion.
	/// </summary>
	public System.Collections.Generic.List<TData> ExportData()
	{
		return _remoteObject.ExportData_834737185();
	}

	public void ImportData(System.Collections.Generic.IEnumerable<TData> data)
	{
		_remoteObject.ImportData_1283449717(data);
	}

	/// <summary>
	/// Parent is adapted as an IItemBase through IItemBaseObjectCreator0 on every read.
	/// </summary>
	public Zallevia.ComponentData.Contract.IItemBase Parent
	{
		get
		{
			return (Zallevia.ComponentData.Contract.IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
		}
	}

	public System.Collections.Generic.IEnumerable<TContract> Items
	{
		get
		{
	  // Each read calls the remote Items and builds a new ToIList wrapper around the result.
	  return System.AddIn.Pipeline.CollectionAdapters.ToIList(_remoteObject.Items, new System.Converter<object, TContract>((object generatedRemoteObject) => (TContract)_serviceLibrary.CreateAdapterObject<TContract>(generatedRemoteObject)), new System.Converter<TContract, object>((TContract adapter) => (object)_serviceLibrary.CreateRemoteObject<TContract>(adapter)));
		}
	}

	public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>> Changing
	{
		get
		{
	  // Changing and Changed are adapted with the list base type as sender and
	  // ItemListEventArgs<TContract> as payload, and a new adapter is requested on every read.
	  return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(_remoteObject.Changing, _serviceLibrary);
		}
	}

	public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>> Changed
	{
		get
		{
	  return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IItemListBase<TContract, TData>, Zallevia.ComponentData.Contract.ItemListEventArgs<TContract>>(_remoteObject.Changed, _serviceLibrary);
		}
	}

	public int Count
	{
		get
		{
			return _remoteObject.Count;
		}
	}

	/// <summary>
	/// False once Destroy has cleared the remote reference; afterwards every forwarding member
	/// throws NullReferenceException.
	/// </summary>
	public bool IsGeneratedPipeElementValid()
	{
		return _remoteObject != null;
	}

	public void Destroy()
	{
		try
		{
			// Releases the lifetime token; any exception, including the one from a null handle, is
			// ignored so _remoteObject is still cleared.
			_handle.Dispose();
		}
		catch (Exception) { }
		_remoteObject = null;
	}

	/// <summary>
	/// Runs Destroy on finalization so the token is released even when no caller invokes Destroy.
	/// </summary>
	~IItemListGeneratedAdapter()
	{
		Destroy();
	}
}
}
