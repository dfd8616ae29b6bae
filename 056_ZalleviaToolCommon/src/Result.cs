/*
 * Holds a success flag and a localized message; the generic form adds a data payload.
 */
using System;
using Zallevia.Tool.Common.Interfaces;
using Zallevia.Tool.Common.Interfaces.Types;

namespace Zallevia.Tool.Common
{
    [Serializable]
    public class Result : IResult
    {
        public bool Successful { get; set; }
        public LocalizedString Message { get; set; }
    }

    [Serializable]
    public class Result<TData> : Result, IResult<TData>
    {
        public TData Data { get; set; }
    }
}
