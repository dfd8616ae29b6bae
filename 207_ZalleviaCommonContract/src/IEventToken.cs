/*
 * Guid-identified synchronous subscription; Invoke delivers one sender and argument pair.
 */
using System;

namespace Zallevia.Common.Contract
{
    public interface IEventToken<in TSender, in TArgs> : IIdentity<Guid>
    {
        void Invoke(TSender sender, TArgs args);
    }
}
