/*
 * A live parameter: its owning element, its string id and its untyped value.
 */
namespace Zallevia.ApplicationModel.Contract
{
    public interface ICtrParameter
    {
        ICtrApplicationElement Element { get; }
        string Id { get; }
        object Value { get; }
    }
}
