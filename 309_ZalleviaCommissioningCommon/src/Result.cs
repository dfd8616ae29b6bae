/*
 * Serializable carriers for an operation outcome: a success flag with an optional message, and a
 * generic variant adding a Data payload. Parameterless constructors and public setters let both be
 * created empty and filled later.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces;

namespace Zallevia.Commissioning.Common
{
    [Serializable]
    public class Result : IResult
    {
        public Result()
        {
        }

        public Result(bool successful, string message = null)
        {
            Successful = successful;
            Message = message;
        }

        public bool Successful { get; set; }
        public string Message { get; set; }
    }

    [Serializable]
    public class Result<TData> : Result, IResult<TData>
    {
        public Result()
        {
        }

        public Result(bool successful, TData data, string message = null) : base(successful, message)
        {
            Data = data;
        }

        public TData Data { get; set; }
    }
}
