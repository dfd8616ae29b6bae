/*
 * Mutable, serializable implementations of IResult and IResult<TData>: settable success flag and
 * localized message, with Result<TData> adding settable data.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    [Serializable]
    [IgnoreType]
    public class Result : IResult
    {
        public bool Successful { get; set; }
        public LocalizedString Message { get; set; }
    }

    [Serializable]
    [IgnoreType]
    public class Result<TData> : Result, IResult<TData>
    {
        public TData Data { get; set; }
    }
}
