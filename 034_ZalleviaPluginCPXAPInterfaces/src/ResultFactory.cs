/*
 * Builds Result and Result<T> instances with Successful already set, so callers never set it by
 * hand; a success carries data, while an error carries a message, data, or a status paired with a
 * default payload.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    public static class ResultFactory
    {
        public static IResult<T> Success<T>(T data)
        {
            return new Result<T>
                {
                    Data       = data,
                    Successful = true
                };
        }

        /// <summary>
        /// Pairs a status with the payload, e.g. Success(true, list) gives Data.Item1 == true and
        /// Data.Item2 == list.
        /// </summary>
        public static IResult<Tuple<TStatus, TData>> Success<TStatus, TData>(TStatus success, TData data)
        {
            return new Result<Tuple<TStatus, TData>>
                {
                    Data       = new Tuple<TStatus, TData>(success, data),
                    Successful = true
                };
        }

        public static IResult Error(string message)
        {
            return new Result
                {
                    Message    = message,
                    Successful = false
                };
        }

        public static IResult<T> Error<T>(LocalizedString? message)
        {
            // A null message falls back to the LocalizedString default.
            return new Result<T>
                {
                    Message    = message ?? default,
                    Successful = false
                };
        }

        public static IResult<Tuple<TStatus, TData>> Error<TStatus, TData>(TStatus errorData)
        {
            // The payload slot holds default(TData), such as null for a reference type; only Item1
            // carries the error status.
            return new Result<Tuple<TStatus, TData>>
                {
                    Data       = new Tuple<TStatus, TData>(errorData, default),
                    Successful = false
                };
        }

        public static IResult<T> Error<T>(T data)
        {
            return new Result<T>
                {
                    Data       = data,
                    Successful = false
                };
        }
    }
}
