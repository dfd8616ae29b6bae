/*
 * Forwards each item, converted by CreateRemoteObject, to the wrapped callback; a null callback
 * makes Invoke do nothing.
 */
namespace Zallevia.ComponentData.Contract
{
    public sealed partial class IItemListinitActionGeneratedAdapter0<TContract> where TContract : IItemBase
    {
        public void Invoke(TContract p0)
        {
            _wrappedObject?.Invoke(_serviceLibrary.CreateRemoteObject(p0));
        }
    }
}
