using System;
using Zallevia.Common.Contract;
using Zallevia.Engp.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engp.Services.Methods
{
    /// <summary>
    /// Base implementation for <see cref="IEngpMethodResult"/>
    /// </summary>
    [Serializable]
    [IgnoreType]
    public class EngpMethodResult : Result, IEngpMethodResult
    {
        /// <inheritdoc/>
        public byte[] Request { get; set; }

        /// <inheritdoc/>
        public byte[] Response { get; set; }

        /// <inheritdoc/>
        public EngpMethodAddress MethodAddress { get; set; }

        /// <inheritdoc/>
        public EngpAck AckCode { get; set; }
    }
}
