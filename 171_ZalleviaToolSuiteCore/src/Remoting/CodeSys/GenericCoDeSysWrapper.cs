/*
 * Forwards each member of IGenericCoDeSys to the wrapped instance, routing every call through the
 * base class's SafeInvoke.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    [ExcludeFromCodeCoverage]
    internal class GenericCoDeSysWrapper : LoggingWrapper<IGenericCoDeSys>, IGenericCoDeSys
    {
        public GenericCoDeSysWrapper(IGenericCoDeSys wrappedObject, WrapperContext context) : base(wrappedObject, context)
        {
        }

        public T GetInstance<T>() => SafeInvoke(cds => cds.GetInstance<T>());

        public CoDeSysState State => SafeInvoke(cds => cds.State);

        /// <summary>
        /// Implemented explicitly, so ActionReported is reachable only through an IGenericCoDeSys
        /// reference, not through the wrapper's own type.
        /// </summary>
        IEventSource<ICoDeSys, string> IGenericCoDeSys.ActionReported => SafeInvoke(cds => cds.ActionReported);
    }
}
