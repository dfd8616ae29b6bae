/*
 * Result that adds an EngtReturnCode to the Successful and Message values from its base. From
 * overwrites these three on the current instance from another one, and CopyFrom returns a new
 * instance filled the same way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engt.Contract
{
    [Serializable]
    [IgnoreType]
    [SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
    public class EngtResult : Result, IEngtResultVoid
    {
        public int EngtReturnCode { get; set; }

        public void From(EngtResult engtResult)
        {
            // A null argument throws NullReferenceException at this first member access.
            Successful = engtResult.Successful;
            EngtReturnCode = engtResult.EngtReturnCode;
            Message = engtResult.Message;
        }

        public EngtResult CopyFrom(EngtResult engtResult)
        {
            EngtResult result = new EngtResult();
            result.From(engtResult);

            return result;
        }
    }
}
