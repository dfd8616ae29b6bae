/*
 * Wraps an IItemListinitActionGeneratedRemoteObject0 so it can be called as an action on
 * TContract, converting the argument to a remote object first.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Zallevia.ComponentData.Contract
{
public partial class IItemListinitActionGeneratedAdapter0<TContract> where TContract: Zallevia.ComponentData.Contract.IItemBase
{
	private System.AddIn.Pipeline.ContractHandle _handle;
	private readonly IItemListinitActionGeneratedRemoteObject0<TContract> _wrappedObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	public IItemListinitActionGeneratedAdapter0(IItemListinitActionGeneratedRemoteObject0<TContract> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
	{
		_wrappedObject = wrappedObject;
		_serviceLibrary = serviceLibrary;
		if (wrappedObject != null)
		{
			_handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
		}
	}

	public void Invoke(TContract p0)
	{
		// When the wrapped object is null the call is skipped and CreateRemoteObject is not
		// evaluated.
		_wrappedObject?.Invoke(_serviceLibrary.CreateRemoteObject<TContract>(p0));
	}
}
}
