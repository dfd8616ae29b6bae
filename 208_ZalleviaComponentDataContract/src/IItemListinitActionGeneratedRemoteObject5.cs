/*
 * Wraps a local Action<TContract> as a contract object, which Insert_8637072 receives and wraps in
 * adapter 5. When that adapter calls Invoke, the incoming object is turned back into TContract
 * with CreateAdapterObject and handed to the action.
 */
using System;
using System.AddIn.Pipeline;
using System.Windows;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    public class IItemListinitActionGeneratedRemoteObject5<TContract> : ContractBase where TContract : IItemBase
    {
        private readonly Action<TContract> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IItemListinitActionGeneratedRemoteObject5(Action<TContract> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(Object p0)
        {
            // A null action makes this call do nothing, and because of the null-conditional call
            // the conversion is not run either.
            _wrappedObject?.Invoke(_serviceLibrary.CreateAdapterObject<TContract>(p0));
        }
    }
}
