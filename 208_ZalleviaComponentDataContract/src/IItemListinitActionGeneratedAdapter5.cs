/*
 * Lets the item list call a far-side init callback as a plain Action<TContract>. Invoke converts
 * the item with CreateRemoteObject and passes it to remote object 5, which Insert_8637072
 * supplies.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    public class IItemListinitActionGeneratedAdapter5<TContract> where TContract : IItemBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote contract for as long as this adapter lives; it
        /// stays null when no callback was given.
        /// </summary>
        private ContractHandle _handle;
        private readonly IItemListinitActionGeneratedRemoteObject5<TContract> _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;

        public IItemListinitActionGeneratedAdapter5(IItemListinitActionGeneratedRemoteObject5<TContract> wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                // The explicit cast throws InvalidCastException if the wrapped object does not
                // implement IContract.
                _handle = new ContractHandle((IContract)wrappedObject);
            }
        }

        public void Invoke(TContract p0)
        {
            // When there is no callback, the null-conditional call skips the CreateRemoteObject
            // conversion as well.
            _wrappedObject?.Invoke(_serviceLibrary.CreateRemoteObject(p0));
        }
    }
}
