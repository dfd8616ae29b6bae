/*
 * Injects the ICoDeSys service through a lazy wrapper; its Value may be null.
 */
using Zallevia.CoDeSys.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;

    public interface INeedCodesys
    {
        ILazyRequest<ICoDeSys> Codesys { get; set; }
    }
}
