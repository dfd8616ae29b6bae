/*
 * Null-object IGenericCoDeSys: State always reports Disconnected, while GetInstance and
 * ActionReported throw ServiceNotAvailableException, which the REST exception filter answers with
 * HTTP 400.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;

namespace Zallevia.ToolSuite.Rest.Utils.DummyServices
{
    class DummyGenericCodesys : IGenericCoDeSys
    {
        public T GetInstance<T>()
        {
            throw new ServiceNotAvailableException("IGenericCoDeSys not available (DummyGenericCodesys)");
        }

        public CoDeSysState State => CoDeSysState.Disconnected;

        IEventSource<ICoDeSys, string> IGenericCoDeSys.ActionReported => throw new ServiceNotAvailableException("IGenericCoDeSys not available (DummyGenericCodesys)");
    }
}
