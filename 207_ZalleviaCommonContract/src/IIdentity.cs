/*
 * Exposes an Id of type T; the event sources and tokens use Guid ids.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    [IgnoreType]
    public interface IIdentity<out T>
    {
        T Id { get; }
    }
}
