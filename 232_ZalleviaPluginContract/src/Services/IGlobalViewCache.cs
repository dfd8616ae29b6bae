/*
 * Contract for the static ServiceTypeLibrary.GlobalViewCache; each lookup receives the conversion
 * function for its input.
 */
using System;

namespace Zallevia.Plugin.Contract.Services
{
    public interface IGlobalViewCache
    {
        TView GetCachedContractToView<TView, TContract>(TContract contract, Func<TContract, TView> contractToViewFunc);

        TContract GetCachedViewToContract<TView, TContract>(TView view, Func<TView, TContract> viewToContractFunc);
    }
}
