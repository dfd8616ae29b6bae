/*
 * Guid-identified subscription whose InvokeAsync delivers one sender and argument pair.
 */
using System;
using System.Threading.Tasks;

namespace Zallevia.Common.Contract
{
    public interface IAsyncEventToken<in TSender, in TArgs> : IIdentity<Guid>
    {
        Task InvokeAsync(TSender sender, TArgs args);
    }
}
