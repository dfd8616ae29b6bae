using System;
using System.Runtime.CompilerServices;
using Zallevia.Common.Contract.Log;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface ILogging : IDisposable
    {
        /// <summary>
        /// CallerMemberName fills in the calling member's name, not its type name, unless the
        /// caller passes one.
        /// </summary>
        ILogAdapter GetLogger([CallerMemberName] string declaringTypeName = null);
    }
}
