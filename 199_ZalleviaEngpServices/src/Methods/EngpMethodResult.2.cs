using System;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engp.Services.Methods
{
    /// <summary>
    /// Base implementation for <see cref="IEngpMethodResult{TData}"/>
    /// </summary>
    [Serializable]
    [IgnoreType]
    public class EngpMethodResult<TData> : EngpMethodResult, IEngpMethodResult<TData>
    {
        /// <inheritdoc/>
        public TData Data { get; set; }
    }
}
