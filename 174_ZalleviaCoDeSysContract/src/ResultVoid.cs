/*
 * An error list with no value; null errors become a new empty array. The static Default is the
 * zero struct, whose Errors is null.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    [Serializable]
    public struct ResultVoid
    {
        public static ResultVoid Default;

        public ResultVoid(params string[] errors)
        {
            Errors = errors ?? new string[0];
        }

        public string[] Errors { get; }
    }
}
