namespace Zallevia.Engp.Contract
{
    using System;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// ENGP Service Result without evaluation of service specific return codes.
    /// </summary>
    /// <typeparam name="TData">The type of the data.</typeparam>
    [IgnoreType]
    [Serializable]
    public class EngpServiceResult<TData> : EngpServiceResult, IEngpServiceResult<TData>
    {
        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        public TData Data { get; set; }
    }
}
