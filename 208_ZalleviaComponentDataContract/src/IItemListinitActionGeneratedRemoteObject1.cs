/*
 * Same shape as IItemListinitActionGeneratedRemoteObject0, used by the Add overload that takes
 * only an init action.
 */
using System;
using System.AddIn.Pipeline;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.ComponentData.Contract
{
  /// <summary>
  /// Wraps an action for use in a pipeline.
  /// </summary>
public class IItemListinitActionGeneratedRemoteObject1<TContract> : System.AddIn.Pipeline.ContractBase where TContract: Zallevia.ComponentData.Contract.IItemBase
{
  private readonly System.Action<TContract> _wrappedObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
  public IItemListinitActionGeneratedRemoteObject1(System.Action<TContract> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
  {
    _wrappedObject = wrappedObject;
	  _serviceLibrary = serviceLibrary;
  }

	public void Invoke(object p0)
	{
		// p0 arrives untyped and is adapted to TContract by CreateAdapterObject before the action
		// runs; with a null action neither step happens.
		_wrappedObject?.Invoke(_serviceLibrary.CreateAdapterObject<TContract>(p0));
	}
}
}
