/*
 * Carries a System.Action<TContract> across the pipeline: Invoke receives the item as an untyped
 * remote object, turns it into a TContract adapter through the service library and runs the
 * action.
 */
using System;
using System.AddIn.Pipeline;
using System.Runtime.ExceptionServices;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.ComponentData.Contract
{
public class IItemListinitActionGeneratedRemoteObject0<TContract> : System.AddIn.Pipeline.ContractBase where TContract: Zallevia.ComponentData.Contract.IItemBase
{
  private readonly System.Action<TContract> _wrappedObject;
	private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
  public IItemListinitActionGeneratedRemoteObject0(System.Action<TContract> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
  {
    _wrappedObject = wrappedObject;
	  _serviceLibrary = serviceLibrary;
  }

	public void Invoke(object p0)
	{
		// A null action makes Invoke a no-op and skips the conversion too.
		_wrappedObject?.Invoke(_serviceLibrary.CreateAdapterObject<TContract>(p0));
	}
}
}
