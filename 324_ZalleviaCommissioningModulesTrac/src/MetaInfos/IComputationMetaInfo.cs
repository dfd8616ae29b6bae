/*
 * Records which Computation a computed channel applies.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos
{
    public interface IComputationMetaInfo
    {
        Computation Computation { get; }
    }
}
