using System;
using Zallevia.Common.Contract.Log;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public interface ILogging : IDisposable
    {
        /// <summary>
        /// Without a name, the logger is named after the calling member's declaring type.
        /// </summary>
        ILogAdapter GetLogger(string declaringTypeName = null);
    }
}
